/*
 * Carries out one guest routine on the register file in ctx and the byte array ram. It takes a
 * pointer in register 4 (kept in 18), a record pointer in register 6 (kept in 19) and another
 * pointer in register 5 (kept in 20). It picks a working object and derives a rank from the
 * record's type byte. It then writes rank, codes and flag bits into the state block whose address
 * sits at offset 272 of that object, calling helpers and function pointers along the way. Apart
 * from the entry-check return and an unmatched jump-table target, every path leaves through the
 * shared epilogue at L30 or L31 with 1 or -1 in register 2.
 */
#pragma warning disable CS0219, CS0164, CS8456
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// No managed value is returned. The result goes to guest register 2, and callers see it only
    /// through ctx.
    /// </summary>
    public static unsafe void sub_002262B0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, nothing else runs: no frame is built, so
        // neither the epilogue nor OnReturn is reached.
        if (RuntimeDispatcher.CheckEntry(0x002262B0, ctx, ram)) return;
        // Opens a 128-byte frame on the guest stack (register 29). Registers 16 to 21 are saved as
        // full 128-bit values at offsets 112, 96, 80, 64, 48 and 32. Offsets 0, 4 and 8 later
        // serve as a three-word scratch record, and the restores at L30/L31 must use the same
        // offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -128);  // 002262B0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));  // 002262B0: sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));  // 002262B4: sq
        // Adding register 0, which the code treats as zero everywhere, makes this a plain copy.
        // The first argument is parked in register 18 so it survives the calls below; registers 19
        // and 20 receive arguments 6 and 5 the same way.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));  // 002262B8
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));  // 002262B8: sq
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));  // 002262BC
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));  // 002262BC: sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));  // 002262C0: sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));  // 002262C4: sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));  // 002262C8: sd
        // Bit 0 of the record's first halfword chooses the working object held in register 21.
        // When set, the object comes from sub_00255750; when clear, the first argument itself is
        // used.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19)));  // 002262CC
        ctx->SetU64(2, ctx->GetU64(2) & 1);  // 002262CC
        bool reg_eq_388 = ctx->GetU64(2) == ctx->GetU64(0);  // 002262D0
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));  // 002262D4
        if (!reg_eq_388)
        {
            // Arguments for sub_00255750 are the word at offset 180 of the first argument and the
            // sign-extended halfword at offset 4 of the register-20 pointer. L11 builds the same
            // pair again.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180));  // 002262D8
            // Register 31 receives the guest address just past the call site (2253556 is
            // 0x2262F4). Each later SetU64(31, …) before a call follows the same rule.
            ctx->SetU64(31, 2253556);  // 002262D8
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4));  // 002262DC
            sub_00255750(ctx, ram);  // 002262DC
            // A non-zero result from the lookup becomes the working object, and processing
            // continues at L0. A zero result takes the fallback below instead.
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));  // 002262E4
            bool reg_eq_391 = ctx->GetU64(21) == ctx->GetU64(0);  // 002262E4
            ctx->SetS32(4, 5308416);  // 002262E8
            if (!reg_eq_391)
            {
                goto L0;
            }
            // Fallback for a failed lookup: 1 is stored at 0x50A900. That address is 0x510000 plus
            // 4294945024, and the 32-bit unsigned addition wraps, which amounts to subtracting
            // 22272. Code 21 then goes to L15.
            ctx->SetS32(2, 1);  // 002262F0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));  // 002262F0
            ctx->SetS32(3, 21);  // 002262F4
            // The word at offset 80 of the first argument points to a table. At L15 its offset 56
            // supplies a signed adjustment and its offset 60 a function address.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));  // 00226300
            ctx->SetS32(5, 21);  // 00226304
            goto L15;  // 00226300
        }
        // With bit 0 clear, the first argument is the working object. A null argument ends the
        // routine at once with result 1, before anything is written.
        ctx->SetU64(21, ctx->GetU64(18) + ctx->GetU64(0));  // 00226308
        bool reg_eq_395 = ctx->GetU64(21) == ctx->GetU64(0);  // 00226308
        ctx->SetS32(2, 1);  // 0022630C
        if (reg_eq_395)
        {
            goto L30;
        }
    L0:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 276));  // 00226314
        ctx->SetS32(3, 1749745664);  // 00226318
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 272));  // 0022631C
        ctx->SetU64(3, ctx->GetU64(3) | 55827);  // 00226320
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));  // 00226324
        uint __funcPtr0;
        // The full 64-bit signed product is split into LO and HI, each half sign-extended from 32
        // bits, as the multiply unit would leave them. Only the low 32 bits go on to the
        // arithmetic shift by 2. A zero result returns 1 through L29 before the state block is
        // touched.
        long product_3869 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);  // 00226324
        ctx->LO = (ulong)(int)product_3869;
        ctx->HI = (ulong)(int)(product_3869 >> 32);
        ctx->SetS32(2, (int)product_3869);  // 0022632C
        ctx->SetS32(2, ctx->GetS32(2) >> 2);  // 00226330
        bool reg_eq_401 = ctx->GetU64(2) == ctx->GetU64(0);  // 00226334
        ctx->SetS32(3, 9);  // 00226338
        if (reg_eq_401)
        {
            goto L29;
        }
        // The type code is the high byte of the signed halfword at offset 2 of the record. Masking
        // with 0xFF00 and shifting right by 8 always leaves 0 to 255, even for a negative
        // halfword; for example, 0x0712 gives 7. The same extraction recurs before the jump table
        // and at L10.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 2));  // 00226340
        ctx->SetU64(2, ctx->GetU64(2) & 65280);  // 00226344
        ctx->SetS32(4, ctx->GetS32(2) >> 8);  // 0022634C
        bool reg_eq_405 = ctx->GetU64(4) == ctx->GetU64(3);  // 00226350
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 2));  // 00226354
        // This branch maps the type code to a rank in register 3: 9 gives 3, 4 gives 2, 10 gives
        // 0, and every other code gives 1. Every route then loads the word at offset 16 of the
        // state block into register 2.
        if (!reg_eq_405)
        {
            ctx->SetU64(2, ctx->GetS64(4) < 10L ? 1ul : 0ul);  // 0022635C
            bool reg_eq_407 = ctx->GetU64(2) == ctx->GetU64(0);  // 0022635C
            ctx->SetS32(2, 4);  // 00226360
            if (!reg_eq_407)
            {
                bool reg_eq_408 = ctx->GetU64(4) == ctx->GetU64(2);  // 00226368
                ctx->SetS32(3, 1);  // 00226368
                if (reg_eq_408)
                {
                    goto L1;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));  // 00226370
                goto L3;  // 00226370
            }
            ctx->SetS32(2, 10);  // 00226378
            bool reg_eq_410 = ctx->GetU64(4) == ctx->GetU64(2);  // 00226378
            ctx->SetS32(3, 1);  // 0022637C
            if (!reg_eq_410)
            {
                goto L2;
            }
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));  // 00226384
            goto L2;  // 00226384
        L1:
            ctx->SetS32(3, 2);  // 0022638C
            goto L2;  // 0022638C
        }
        ctx->SetS32(3, 3);  // 00226390
    L2:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));  // 00226390
    L3:
        bool reg_eq_414 = ctx->GetU64(2) == ctx->GetU64(0);  // 00226398
        // Register 16 takes the low byte of the offset-2 halfword. It is used below as a sub-kind,
        // as an adjusted count and as a table index.
        ctx->SetU64(16, ctx->GetU64(5) & 255);  // 0022639C
        // If the offset-16 word is non-zero and the new rank is strictly below the stored rank at
        // offset 68, the stored rank is kept. In that case 40 is ORed into offset 72 and the
        // routine returns 1. The exception is a register-16 value other than -1 together with a
        // non-zero halfword at offset 4 of the record: that returns 1 without the OR.
        if (!reg_eq_414)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68));  // 002263A4
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1ul : 0ul);  // 002263AC
            bool reg_eq_417 = ctx->GetU64(2) == ctx->GetU64(0);  // 002263AC
            ctx->SetS32(2, -1);  // 002263B0
            if (!reg_eq_417)
            {
                bool reg_eq_418 = ctx->GetU64(16) == ctx->GetU64(2);  // 002263B8
                if (reg_eq_418)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72));  // 002263C0
                }
                else
                {
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4));  // 002263C8
                    bool reg_eq_420 = ctx->GetU64(2) == ctx->GetU64(0);  // 002263C8
                    ctx->SetS32(2, 1);  // 002263D0
                    if (!reg_eq_420)
                    {
                        goto L30;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72));  // 002263D8
                }
                ctx->SetU64(2, ctx->GetU64(2) | 40);  // 002263E0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(2));  // 002263E4
                goto L29;  // 002263E4
            }
        }
        // Otherwise the new rank overwrites offset 68. If register 16 equals -1, or the record's
        // offset-4 halfword is zero, sub_001E1B80 is called with the state block and 0 and the
        // routine returns 1. All other cases continue at L4 with the flags halfword from offset 6.
        ctx->SetS32(2, -1);  // 002263EC
        bool reg_eq_424 = ctx->GetU64(16) == ctx->GetU64(2);  // 002263EC
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68, ctx->GetU32(3));  // 002263F0
        if (!reg_eq_424)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4));  // 002263F8
            bool reg_eq_425 = ctx->GetU64(2) == ctx->GetU64(0);  // 002263F8
            if (!reg_eq_425)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 6));  // 00226400
                goto L4;
            }
        }
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // 00226400
        ctx->SetU64(31, 2253820);  // 00226404
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // 00226408
        sub_001E1B80(ctx, ram);  // 00226408
        ctx->SetS32(2, 1);  // 00226410
        goto L30;  // 00226410
    L4:
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 12);  // 00226418
        ctx->SetU64(2, ctx->GetU64(2) & 1);  // 0022641C
        bool reg_eq_432 = ctx->GetU64(2) == ctx->GetU64(0);  // 00226420
        if (!reg_eq_432)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 114));  // 00226428
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));  // 0022642C
        }
        // After sub_001E1C00 runs on the state block, offset 72 is reset to 4 and offset 92
        // receives the 32-bit pattern placed in FPU register 0. The table cases below may
        // overwrite either field.
        ctx->SetU64(31, 2253860);  // 00226430
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // 00226434
        sub_001E1C00(ctx, ram);  // 00226434
        ctx->SetS32(1, 1066991616);  // 0022643C
        ctx->SetU64(1, ctx->GetU64(1) | 39322);  // 00226440
        ctx->SetFpuBits(0, ctx->GetU32(1));  // 00226444
        ctx->SetS32(2, 4);  // 00226448
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(2));  // 0022644C
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92, ctx->GetFpuBits(0));  // 00226450
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 2));  // 00226454
        ctx->SetU64(2, ctx->GetU64(2) & 65280);  // 00226458
        ctx->SetS32(2, ctx->GetS32(2) >> 8);  // 00226460
        // Type codes 2 to 13 index a 12-entry word table at 0x4BA3A0 (0x4C0000 minus 23648), at
        // position (code - 2) * 4; code 5, for example, reads 0x4BA3AC. The unsigned compare also
        // rejects codes 0 and 1, whose difference wraps to a huge value. Codes outside the range
        // skip straight to L10.
        ctx->SetS32(4, ctx->GetS32(2) + -2);  // 00226464
        ctx->SetU64(3, ctx->GetU64(4) < 12ul ? 1ul : 0ul);  // 00226468
        bool reg_eq_444 = ctx->GetU64(3) == ctx->GetU64(0);  // 00226468
        ctx->SetS32(2, 4980736);  // 0022646C
        if (!reg_eq_444)
        {
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);  // 00226474
            ctx->SetS32(2, ctx->GetS32(2) + -23648);  // 00226478
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // 0022647C
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // 002264B8
            __funcPtr0 = ctx->GetU32(4);  // 002264B8
            // The table word is matched against six guest addresses, each mapped to a label. Any
            // other value goes to RuntimeDispatcher.JumpIndirect, and the routine returns at once
            // without its epilogue.
            if (__funcPtr0 <= 2254008) switch (__funcPtr0) {
            case 2253936: goto L5;
            case 2253972: goto L6;
            case 2254008: goto L7;
            } else switch (__funcPtr0) {
            case 2254040: goto L8;
            case 2254048: goto L9;
            case 2254068: goto L10;
            }
            // Indirect jump target
            RuntimeDispatcher.JumpIndirect(__funcPtr0, ctx, ram); return;
        L5:
            ctx->SetS32(2, ctx->GetS32(16) + -15);  // 002264D4
            ctx->SetU64(2, ctx->GetU64(2) < 4ul ? 1ul : 0ul);  // 002264D8
            bool reg_eq_456 = ctx->GetU64(2) == ctx->GetU64(0);  // 002264D8
            ctx->SetS32(2, 13);  // 002264DC
            if (!reg_eq_456)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(2));  // 002264E4
            }
            ctx->SetS32(1, 1069547520);  // 002264E8
            ctx->SetFpuBits(0, ctx->GetU32(1));  // 002264EC
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92, ctx->GetFpuBits(0));  // 002264F0
            goto L10;  // 002264F0
        L6:
            ctx->SetS32(2, ctx->GetS32(16) + -70);  // 002264F8
            ctx->SetU64(2, ctx->GetU64(2) < 2ul ? 1ul : 0ul);  // 002264FC
            bool reg_eq_460 = ctx->GetU64(2) == ctx->GetU64(0);  // 002264FC
            ctx->SetS32(2, 13);  // 00226500
            if (!reg_eq_460)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(2));  // 00226508
            }
            ctx->SetS32(1, 1069547520);  // 0022650C
            ctx->SetFpuBits(0, ctx->GetU32(1));  // 00226510
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92, ctx->GetFpuBits(0));  // 00226514
            goto L10;  // 00226514
        L7:
            ctx->SetU64(2, ctx->GetS64(16) < 20L ? 1ul : 0ul);  // 0022651C
            bool reg_eq_462 = ctx->GetU64(2) == ctx->GetU64(0);  // 0022651C
            ctx->SetS32(2, 16);  // 00226520
            if (!reg_eq_462)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(2));  // 00226528
                goto L10;  // 00226528
            }
            ctx->SetS32(2, 13);  // 00226530
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(2));  // 00226534
            goto L10;  // 00226534
        L8:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(0));  // 0022653C
            goto L10;  // 0022653C
        L9:
            ctx->SetS32(1, 1069547520);  // 00226540
            ctx->SetFpuBits(0, ctx->GetU32(1));  // 00226544
            ctx->SetS32(2, 13);  // 00226548
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(2));  // 0022654C
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92, ctx->GetFpuBits(0));  // 00226550
        }
    L10:
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 2));  // 00226554
        ctx->SetS32(3, 7);  // 00226558
        ctx->SetU64(2, ctx->GetU64(2) & 65280);  // 0022655C
        ctx->SetS32(4, ctx->GetS32(2) >> 8);  // 00226564
        bool reg_eq_471 = ctx->GetU64(4) == ctx->GetU64(3);  // 00226568
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 2));  // 0022656C
        if (!reg_eq_471)
        {
            goto L19;
        }
        ctx->SetU64(3, ctx->GetU64(5) & 255);  // 00226574
        ctx->SetS32(4, 1);  // 00226578
        bool reg_eq_473 = ctx->GetU64(3) == ctx->GetU64(4);  // 00226578
        ctx->SetS32(2, 5308416);  // 0022657C
        if (!reg_eq_473)
        {
            ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1ul : 0ul);  // 00226584
            bool reg_eq_475 = ctx->GetU64(2) == ctx->GetU64(0);  // 00226584
            ctx->SetS32(2, 2);  // 00226588
            if (!reg_eq_475)
            {
                bool reg_eq_476 = ctx->GetU64(3) == ctx->GetU64(0);  // 00226590
                ctx->SetS32(2, 1);  // 00226590
                if (reg_eq_476)
                {
                    goto L11;
                }
                // Register 16 is restored here, ahead of the rest of the epilogue, because L31
                // skips the restore done at L30.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // 00226598
                goto L31;  // 00226598
            }
            bool reg_eq_478 = ctx->GetU64(3) == ctx->GetU64(2);  // 002265A0
            ctx->SetS32(2, 1);  // 002265A0
            if (reg_eq_478)
            {
                goto L14;
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // 002265A8
            goto L31;  // 002265A8
        L11:
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4));  // 002265B0
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180));  // 002265B4
            goto L17;  // 002265B0
        }
        // Sub-kind 1 treats the signed halfword at offset 4 of the register-20 pointer as a
        // 1-based index. The list's begin and end pointers sit at the address stored at 0x50A6AC
        // (0x510000 plus 4294944428, wrapped). The count is (end - begin) >> 2: with begin B and
        // end B+12 the count is 3, and index 2 reads the word at B+4. An index of zero or below,
        // or above the count, yields null.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4));  // 002265B8
        bool reg_leq_482 = ctx->GetS64(4) <= 0L;  // 002265BC
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428));  // 002265C0
        if (!reg_leq_482)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // 002265C8
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));  // 002265D0
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));  // 002265D8
            ctx->SetS32(2, ctx->GetS32(2) >> 2);  // 002265DC
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(4) ? 1ul : 0ul);  // 002265E0
            bool reg_eq_485 = ctx->GetU64(2) == ctx->GetU64(0);  // 002265E0
            ctx->SetS32(2, ctx->GetS32(4) + -1);  // 002265E4
            if (reg_eq_485)
            {
                goto L12;
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // 002265EC
        goto L13;  // 002265EC
    L12:
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);  // 002265F4
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));  // 002265F8
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // 002265FC
    L13:
        bool reg_eq_489 = ctx->GetU64(2) == ctx->GetU64(0);  // 00226600
        if (!reg_eq_489)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));  // 00226608
            bool reg_eq_490 = ctx->GetU64(5) == ctx->GetU64(0);  // 00226608
            ctx->SetS32(2, 1);  // 0022660C
            if (!reg_eq_490)
            {
                goto L18;
            }
        }
        ctx->SetS32(2, 1);  // 00226614
        goto L30;  // 00226614
    L14:
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19)));  // 0022661C
        ctx->SetU64(3, ctx->GetU64(3) & 2016);  // 00226620
        ctx->SetS32(16, (int)ctx->GetU32(3) >>> 1);  // 00226624
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 6));  // 00226628
        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0ul);  // 0022662C
        bool reg_eq_503 = ctx->GetU64(2) == ctx->GetU64(0);  // 0022662C
        ctx->SetS32(2, 5308416);  // 00226630
        if (!reg_eq_503)
        {
            goto L16;
        }
        ctx->SetS32(3, 52);  // 00226634
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024, ctx->GetU32(4));  // 00226634
        ctx->SetS32(5, 52);  // 00226638
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));  // 00226640
    L15:
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 72, (ushort)ctx->GetU32(3));  // 00226640
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));  // 00226648
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));  // 0022664C
        __funcPtr0 = ctx->GetU32(3);  // 00226650
        ctx->SetU64(31, 2254316);  // 00226654
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // 00226654
        RuntimeDispatcher.CallIndirect(__funcPtr0, ctx, ram);  // 00226654
        ctx->SetS32(2, -1);  // 00226670
        goto L30;  // 00226670
    L16:
        ctx->SetU64(31, 2254332);  // 00226678
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));  // 0022667C
        sub_001E38D0(ctx, ram);  // 0022667C
        ctx->SetS32(3, (int)ctx->GetU32(16) << 1);  // 00226680
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180));  // 00226688
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // 0022668C
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));  // 00226694
    L17:
        ctx->SetU64(31, 2254356);  // 00226698
        sub_00255750(ctx, ram);  // 00226698
        bool reg_eq_520 = ctx->GetU64(2) == ctx->GetU64(0);  // 002266A0
        if (reg_eq_520)
        {
            ctx->SetS32(2, 1);  // 002266D8
            goto L30;  // 002266D8
        }
        ctx->SetU64(31, 2254372);  // 002266AC
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));  // 002266AC
        sub_001D9E48(ctx, ram);  // 002266B4
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // 002266B8
    L18:
        ctx->SetU64(31, 2254384);  // 002266C4
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // 002266C8
        sub_001E1B00(ctx, ram);  // 002266C8
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 6));  // 002266D0
        goto L24;  // 002266D0
    L19:
        ctx->SetS32(2, 9);  // 002266E0
        bool reg_eq_528 = ctx->GetU64(4) == ctx->GetU64(2);  // 002266E0
        ctx->SetS32(4, (int)ctx->GetU32(5) >>> 8);  // 002266E4
        if (reg_eq_528)
        {
            ctx->SetU64(2, ctx->GetS64(16) < 20L ? 1ul : 0ul);  // 002266EC
            bool reg_eq_530 = ctx->GetU64(2) == ctx->GetU64(0);  // 002266EC
            ctx->SetS32(4, (int)ctx->GetU32(5) >>> 8);  // 002266F0
            if (!reg_eq_530)
            {
                ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 6));  // 002266F8
                goto L23;  // 002266F8
            }
        }
        // Every other type builds a scratch record at the stack pointer: word 0 holds a key, word
        // 4 starts at zero, and word 8 holds an entry address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));  // 00226700
        ctx->SetU64(2, ctx->GetU64(4) < 14ul ? 1ul : 0ul);  // 00226704
        bool reg_eq_533 = ctx->GetU64(2) == ctx->GetU64(0);  // 00226704
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // 00226708
        // Codes below 14 index a table of 8-byte entries at 0x4924C8 (0x490000 plus 9416); code 3,
        // for example, lands on 0x4924E0. The entry counts only if its first word equals the code,
        // in which case the code and the entry address fill words 0 and 8. A miss, or a code of 14
        // or more, leaves both words zero.
        if (!reg_eq_533)
        {
            ctx->SetS32(2, 4784128);  // 0022670C
            ctx->SetS32(3, (int)ctx->GetU32(4) << 3);  // 00226710
            ctx->SetS32(2, ctx->GetS32(2) + 9416);  // 00226714
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // 00226718
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // 0022671C
            bool reg_eq_536 = ctx->GetU64(2) == ctx->GetU64(4);  // 0022671C
            if (!reg_eq_536)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(0));  // 00226724
                goto L20;  // 00226724
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));  // 0022672C
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));  // 00226730
            goto L21;  // 00226730
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(0));  // 00226738
    L20:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));  // 0022673C
    L21:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));  // 00226740
        bool reg_eq_539 = ctx->GetU64(4) == ctx->GetU64(0);  // 00226740
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // 00226744
        if (!reg_eq_539)
        {
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4));  // 0022674C
            ctx->SetS32(2, -1);  // 00226750
            bool reg_eq_541 = ctx->GetU64(3) == ctx->GetU64(2);  // 00226750
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4));  // 00226754
            if (!reg_eq_541)
            {
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(16));  // 0022675C
                goto L22;  // 0022675C
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // 00226760
        bool reg_eq_542 = ctx->GetU64(2) == ctx->GetU64(0);  // 00226760
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // 00226768
        if (reg_eq_542)
        {
            bool reg_leq_543 = ctx->GetS64(16) < 0L;  // 0022676C
            ctx->SetU64(2, ctx->GetS64(16) < 19L ? 1ul : 0ul);  // 00226770
            if (!reg_leq_543)
            {
                bool reg_eq_545 = ctx->GetU64(2) == ctx->GetU64(0);  // 00226778
                ctx->SetS32(2, 4980736);  // 0022677C
                if (!reg_eq_545)
                {
                    ctx->SetS32(3, (int)ctx->GetU32(16) << 1);  // 00226784
                    ctx->SetS32(2, ctx->GetS32(2) + -14024);  // 00226788
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // 0022678C
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));  // 002267C0
                    goto L22;  // 002267C0
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // 00226798
        }
    L22:
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);  // 002267AC
        ctx->SetS32(16, ctx->GetS32(2) >> 16);  // 002267B0
        bool reg_eq_548 = ctx->GetU64(16) == ctx->GetU64(0);  // 002267B4
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));  // 002267B8
        if (reg_eq_548)
        {
            // Both branches clear words 0 and 8. If word 4 is non-zero, they call the function at
            // offset 28 of the table it points to, passing word 4 plus that table's signed
            // offset-24 halfword, and then clear word 4. After that, word 4 is checked again.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));  // 002267BC
            bool reg_eq_549 = ctx->GetU64(5) == ctx->GetU64(0);  // 002267C4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));  // 002267C8
            if (!reg_eq_549)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // 002267D0
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // 002267D4
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));  // 002267D8
                __funcPtr0 = ctx->GetU32(2);  // 002267DC
                ctx->SetU64(31, 2254620);  // 002267E0
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // 002267E0
                RuntimeDispatcher.CallIndirect(__funcPtr0, ctx, ram);  // 002267E0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));  // 002267FC
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));  // 00226800
            bool reg_eq_553 = ctx->GetU64(5) == ctx->GetU64(0);  // 00226800
            ctx->SetS32(2, 1);  // 00226804
            if (reg_eq_553)
            {
                goto L30;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // 0022680C
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // 00226810
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));  // 00226814
            __funcPtr0 = ctx->GetU32(2);  // 00226818
            ctx->SetU64(31, 2254656);  // 0022681C
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // 0022681C
            RuntimeDispatcher.CallIndirect(__funcPtr0, ctx, ram);  // 0022681C
            ctx->SetS32(2, 1);  // 00226838
            goto L30;  // 00226838
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));  // 00226840
        bool reg_eq_561 = ctx->GetU64(5) == ctx->GetU64(0);  // 00226844
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));  // 00226848
        if (!reg_eq_561)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // 00226850
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // 00226854
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));  // 00226858
            __funcPtr0 = ctx->GetU32(2);  // 0022685C
            ctx->SetU64(31, 2254696);  // 00226860
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // 00226860
            RuntimeDispatcher.CallIndirect(__funcPtr0, ctx, ram);  // 00226860
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));  // 0022687C
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));  // 00226880
        bool reg_eq_565 = ctx->GetU64(5) == ctx->GetU64(0);  // 00226880
        if (reg_eq_565)
        {
            ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 6));  // 00226888
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // 00226890
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // 00226894
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));  // 00226898
            __funcPtr0 = ctx->GetU32(2);  // 0022689C
            ctx->SetU64(31, 2254732);  // 002268A0
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // 002268A0
            RuntimeDispatcher.CallIndirect(__funcPtr0, ctx, ram);  // 002268A0
            ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 6));  // 002268BC
        }
    L23:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // 002268C8
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // 002268CC
        ctx->SetS32(6, 1);  // 002268D0
        ctx->SetS32(7, (int)ctx->GetU32(7) >>> 10);  // 002268D4
        ctx->SetU64(31, 2254760);  // 002268D8
        ctx->SetU64(7, ctx->GetU64(7) & 1);  // 002268D8
        sub_001E1A98(ctx, ram);  // 002268DC
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 6));  // 002268E4
    L24:
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 13);  // 002268E8
        ctx->SetU64(2, ctx->GetU64(2) & 1);  // 002268EC
        bool reg_eq_586 = ctx->GetU64(2) == ctx->GetU64(0);  // 002268F0
        ctx->SetS32(3, 500);  // 002268F4
        if (!reg_eq_586)
        {
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 114));  // 002268FC
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // 00226900
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // 00226904
            ctx->SetU64(2, ctx->GetS64(0) < ctx->GetS64(6) ? 1ul : 0ul);  // 00226908
            ctx->SetU64(31, 2254804);  // 00226908
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(6, ctx->GetU64(3));  // 00226914
            }
            sub_001E1B68(ctx, ram);  // 00226914
        }
        ctx->SetU64(31, 2254812);  // 00226918
        // The byte at offset 6 of the record goes to sub_001F5270, and its result is stored at
        // offset 60 of the state block.
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 6));  // 0022691C
        sub_001F5270(ctx, ram);  // 0022691C
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60, ctx->GetU32(2));  // 00226924
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 6));  // 00226928
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 9);  // 0022692C
        ctx->SetU64(2, ctx->GetU64(2) & 1);  // 00226930
        bool reg_eq_600 = ctx->GetU64(2) == ctx->GetU64(0);  // 00226934
        ctx->SetS32(2, 4784128);  // 00226938
        // Bit 9 of the flags fills offset 64 of the state block, and a clear bit zeroes offset 64.
        // The lookup repeats the L19–L22 scheme for the fixed code 1: the entry at 0x4924D0 counts
        // only if its first word is 1.
        if (!reg_eq_600)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));  // 0022693C
            ctx->SetS32(2, ctx->GetS32(2) + 9416);  // 00226940
            ctx->SetS32(3, 1);  // 00226944
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));  // 00226948
            bool reg_eq_604 = ctx->GetU64(4) == ctx->GetU64(3);  // 00226948
            ctx->SetS32(2, ctx->GetS32(2) + 8);  // 0022694C
            if (reg_eq_604)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));  // 00226950
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));  // 00226954
                goto L25;  // 00226954
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));  // 0022695C
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));  // 00226960
        L25:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));  // 00226964
            bool reg_eq_608 = ctx->GetU64(4) == ctx->GetU64(0);  // 00226964
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // 00226968
            if (!reg_eq_608)
            {
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4));  // 0022696C
                ctx->SetS32(2, -1);  // 00226970
                bool reg_eq_610 = ctx->GetU64(3) == ctx->GetU64(2);  // 00226970
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4));  // 00226974
                if (!reg_eq_610)
                {
                    ctx->SetS32(2, ctx->GetS32(4) + 3);  // 0022697C
                    goto L26;  // 0022697C
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // 00226980
            bool reg_eq_611 = ctx->GetU64(2) == ctx->GetU64(0);  // 00226980
            if (!reg_eq_611)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // 00226BA8
                goto L26;  // 00226BA8
            }
            ctx->SetS32(2, 4980736);  // 00226988
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294953278));  // 0022698C
        L26:
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);  // 00226BAC
            ctx->SetS32(2, ctx->GetS32(2) >> 16);  // 00226BB0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetU32(2));  // 00226BB8
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));  // 00226BBC
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));  // 00226BC0
            bool reg_eq_615 = ctx->GetU64(5) == ctx->GetU64(0);  // 00226BC0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));  // 00226BC4
            if (!reg_eq_615)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // 00226BCC
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // 00226BD0
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));  // 00226BD4
                __funcPtr0 = ctx->GetU32(2);  // 00226BD8
                ctx->SetU64(31, 2254984);  // 00226BDC
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // 00226BDC
                RuntimeDispatcher.CallIndirect(__funcPtr0, ctx, ram);  // 00226BDC
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));  // 00226BF8
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));  // 00226BFC
            bool reg_eq_619 = ctx->GetU64(5) == ctx->GetU64(0);  // 00226BFC
            if (reg_eq_619)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 6));  // 00226C04
                goto L27;  // 00226C04
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // 00226C0C
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // 00226C10
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));  // 00226C14
            __funcPtr0 = ctx->GetU32(2);  // 00226C18
            ctx->SetU64(31, 2255020);  // 00226C1C
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // 00226C1C
            RuntimeDispatcher.CallIndirect(__funcPtr0, ctx, ram);  // 00226C1C
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 6));  // 00226C38
            goto L27;  // 00226C38
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetU32(0));  // 00226C40
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 6));  // 00226C44
    L27:
        ctx->SetS32(3, -1);  // 00226C48
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 8);  // 00226C4C
        ctx->SetU64(2, ctx->GetU64(2) & 1);  // 00226C50
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96, ctx->GetU32(2));  // 00226C54
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4));  // 00226C58
        if (!(ctx->GetU64(5) == ctx->GetU64(3)))
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 6));  // 00226C60
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // 00226C68
            ctx->SetU64(31, 2255076);  // 00226C6C
            ctx->SetS32(5, -1);  // 00226C70
            sub_001E1B80(ctx, ram);  // 00226C70
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 192));  // 00226C78
            goto L28;
        }
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 11);  // 00226C7C
        ctx->SetU64(2, ctx->GetU64(2) & 1);  // 00226C80
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 2255108);  // 00226C88
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // 00226C8C
            sub_001E1BB8(ctx, ram);  // 00226C8C
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 192));  // 00226C94
            goto L28;
        }
        ctx->SetU64(31, 2255124);  // 00226C9C
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // 00226CA0
        sub_001E1B80(ctx, ram);  // 00226CA0
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 192));  // 00226CA8
    L28:
        ctx->SetU64(31, 2255136);  // 00226CAC
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 180));  // 00226CAC
        sub_00255588(ctx, ram);  // 00226CB4
    L29:
        ctx->SetS32(2, 1);  // 00226CB8
    L30:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // 00226CBC
    L31:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));  // 00226CC0
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // 00226CC4
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // 00226CC8
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // 00226CCC
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // 00226CD0
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));  // 00226CD4
        ctx->SetS32(29, ctx->GetS32(29) + 128);  // 00226CD8
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // 00226CDC
    }
}
