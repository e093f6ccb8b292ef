/*
 * Both routines work on records whose array pointers are either zero or point just past a 32-bit
 * element count, read at pointer minus 4. sub_001B2DA8 finds the entry whose 16-bit id and 32-bit
 * key match its arguments and takes that entry's signed base value. It then applies id-11
 * threshold gates or id-12 helper calls, any of which can return 0 early. Next it adds weighted
 * amounts from id-9 entries and returns 1 when the total is at least sub_00262AF0's result modulo
 * 100. sub_001B3048 maps an argument in 26..33 through a jump table to a kind and a limit, then
 * searches three parallel byte arrays for a matching element. Arguments and results pass through
 * CpuContext registers, and every exit goes through RuntimeDispatcher.
 */
using Castaway.Core;
namespace Castaway.Generated { public static partial class RecompiledFunctions { public static unsafe void sub_001B2DA8(CpuContext* ctx, byte* ram) {
// When RuntimeDispatcher.CheckEntry reports true for this entry address, the body is skipped
// entirely.
if (RuntimeDispatcher.CheckEntry(1781160u, ctx, ram)) { return; }
// Reserves a 176-byte frame and saves registers 16–23 and 30 as 128-bit values and register 31 as
// 64 bits; bb_001B3738 reloads them from the same offsets, so the two lists must change together.
bb_001B2DA8_entry:
  (*ctx).SetS32(29, (((*ctx).GetS32(29))) + (((-176))));
  (*ctx).SetS32(5, ((int)((*ctx).GetU32(5))) << ((int)((16))));
  // The shifts before and after this store sign-extend register 5 from its low 16 bits (65535
  // becomes -1); that value is the id searched for.
  Ps2Memory.Write128(ctx, ram, ((((*ctx).GetU32(29))) + ((144))), (*ctx).GetVec(17));
  (*ctx).SetS32(5, ((((*ctx).GetS32(5))) >> ((int)((16)))));
  // Registers 17, 22 and 30 copy arguments 4, 6 and 7 for the whole body: 17 is the record read at
  // offsets 76, 80, 84 and 88, 22 is the key and table index, and 30 holds a table pointer at
  // offset 1424.
  Ps2Memory.Write128(ctx, ram, ((((*ctx).GetU32(29))) + ((64))), (*ctx).GetVec(22));
  (*ctx).SetU64(17, ((((*ctx).GetU64(4))) + (((*ctx).GetU64(0)))));
  Ps2Memory.Write128(ctx, ram, ((((*ctx).GetU32(29))) + ((32))), (*ctx).GetVec(30));
  (*ctx).SetU64(22, ((((*ctx).GetU64(6))) + (((*ctx).GetU64(0)))));
  Ps2Memory.Write128(ctx, ram, ((((*ctx).GetU32(29))) + ((160))), (*ctx).GetVec(16));
  (*ctx).SetU64(30, ((((*ctx).GetU64(7))) + (((*ctx).GetU64(0)))));
  Ps2Memory.Write128(ctx, ram, ((((*ctx).GetU32(29))) + ((128))), (*ctx).GetVec(18));
  Ps2Memory.Write128(ctx, ram, ((((*ctx).GetU32(29))) + ((112))), (*ctx).GetVec(19));
  Ps2Memory.Write128(ctx, ram, ((((*ctx).GetU32(29))) + ((96))), (*ctx).GetVec(20));
  Ps2Memory.Write128(ctx, ram, ((((*ctx).GetU32(29))) + ((80))), (*ctx).GetVec(21));
  Ps2Memory.Write128(ctx, ram, ((((*ctx).GetU32(29))) + ((48))), (*ctx).GetVec(23));
  Ps2Memory.Write64(ctx, ram, ((((*ctx).GetU32(29))) + ((16))), (*ctx).GetU64(31));
  (*ctx).SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(17))) + ((76)))))));
  // A zero pointer at record offset 76 leaves the count in register 19 at 0, which ends the search
  // and both later loops at once.
  var t2 = (((*ctx).GetU64(2)) == (((*ctx).GetU64(0))));
  (*ctx).SetU64(19, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  if (!((t2))) {
    goto bb_001B2E80;
  }
  goto bb_001B2E84;

bb_001B2E80:
  (*ctx).SetS32(19, ((int)(Ps2Memory.Read32(ctx, ram, ((((((*ctx).GetU32(2))) + ((4294967292))))))))); goto bb_001B2E84;

bb_001B2E84:
  (*ctx).SetU64(16, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  // The search walks register 16 from 0 and stops at the first entry whose halfword at [76]+2i
  // equals register 5 and whose word at [84]+4i equals register 22; with no match it leaves with
  // register 16 equal to the count.
  var t3 = (((*ctx).GetS64(19)) <= ((0)));
  (*ctx).SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(17))) + ((76)))))));
  if (!((t3))) {
    goto bb_001B2E98;
  }
  goto bb_001B2F38;

bb_001B2E98:
  (*ctx).SetZ32(2, ((uint)((Ps2Memory.Read16(ctx, ram, ((((*ctx).GetU32(6))))))))); var t4 = (((*ctx).GetU64(5)) == (((*ctx).GetU64(2))));
  if (!((t4))) {
    goto bb_001B2EB8;
  }
  goto bb_001B2EAC;

bb_001B2EAC:
  (*ctx).SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(17))) + ((84)))))));
  (*ctx).SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(2))))))));
  var t5 = (((*ctx).GetU64(22)) == (((*ctx).GetU64(3))));
  if (!((t5))) {
    goto bb_001B2EB8;
  }
  goto bb_001B2F38;

bb_001B2EB8:
  (*ctx).SetS32(16, ((((*ctx).GetS32(16))) + ((1))));
  goto bb_001B2ECC;

bb_001B2ECC:
  (*ctx).SetU64(2, (((((((*ctx).GetS64(16))) < (((*ctx).GetS64(19))) ? 1UL : 0UL)))));
  var t6 = (((*ctx).GetU64(2)) == (((*ctx).GetU64(0))));
  (*ctx).SetS32(2, ((int)((((*ctx).GetU32(16))) << ((int)((1))))));
  if (!((t6))) {
    goto bb_001B2EE8;
  }
  goto bb_001B2F38;

bb_001B2EE8:
  (*ctx).SetS32(2, ((((*ctx).GetS32(6))) + (((*ctx).GetS32(2)))));
  (*ctx).SetZ32(3, ((uint)((Ps2Memory.Read16(ctx, ram, ((((*ctx).GetU32(2))))))))); var t7 = (((*ctx).GetU64(5)) == (((*ctx).GetU64(3))));
  if (!((t7))) {
    goto bb_001B2F08;
  }
  goto bb_001B2EFC;

bb_001B2EFC:
  (*ctx).SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(17))) + ((84)))))));
  (*ctx).SetS32(3, ((int)((((*ctx).GetU32(16))) << ((int)((2))))));
  (*ctx).SetS32(2, ((((*ctx).GetS32(2))) + (((*ctx).GetS32(3)))));
  (*ctx).SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(2))))))));
  var t8 = (((*ctx).GetU64(22)) == (((*ctx).GetU64(4))));
  if (!((t8))) {
    goto bb_001B2F08;
  }
  goto bb_001B2F38;

bb_001B2F08:
  (*ctx).SetS32(16, ((((*ctx).GetS32(16))) + ((1))));
  goto bb_001B2ECC;

bb_001B2F38:
  var t9 = (((*ctx).GetU64(6)) == (((*ctx).GetU64(0))));
  (*ctx).SetU64(2, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  // The count is read again here, so an index equal to the count means no match and leads to the
  // return-0 path at bb_001B2FB0.
  if (!((t9))) {
    goto bb_001B2F4C;
  }
  goto bb_001B2FA8;

bb_001B2F4C:
  (*ctx).SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((((((*ctx).GetU32(6))) + ((4294967292))))))))); goto bb_001B2FA8;

bb_001B2FA8:
  var t10 = (((*ctx).GetU64(16)) != (((*ctx).GetU64(2))));
  (*ctx).SetU64(21, ((((*ctx).GetU64(16))) + (((*ctx).GetU64(0)))));
  // Register 21 keeps the matched index; both later loops skip the entry at that index.
  if (((t10))) {
    goto bb_001B2FC8;
  }
  goto bb_001B2FB0;

bb_001B2FB0:
  int t0 = 1;
  (*ctx).SetU64(2, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  // t0 is the constant 1, so this always returns 0 through the restore block.
  if (((t0) != 0)) {
    goto bb_001B3730;
  }
  goto bb_001B2FC8;

bb_001B2FC8:
  (*ctx).SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(17))) + ((80)))))));
  (*ctx).SetS32(3, ((int)((((*ctx).GetU32(21))) << ((int)((1))))));
  (*ctx).SetU64(16, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  (*ctx).SetS32(2, ((((*ctx).GetS32(2))) + (((*ctx).GetS32(3)))));
  var t11 = (((*ctx).GetS64(19)) <= ((0)));
  (*ctx).SetS32(23, ((int)((short)((Ps2Memory.Read16(ctx, ram, ((((*ctx).GetU32(2))))))))));
  // Register 23 now holds the matched entry's signed halfword from [80]+2*index, the running total
  // that the second loop adds to.
  if (!((t11))) {
    goto bb_001B3354;
  }
  goto bb_001B34EC;

bb_001B3354:
  (*ctx).SetU64(2, ((((*ctx).GetU64(3))) + (((*ctx).GetU64(0)))));
  (*ctx).SetS32(20, ((int)((100))));
  // Stack slots 4, 8 and 12 keep the matched index times 2, register 22 times 2, and register 22
  // shifted left 16, and the loop reloads them from there after its calls.
  Ps2Memory.Write32(ctx, ram, ((((*ctx).GetU32(29))) + ((4))), (((*ctx).GetU32(2))));
  (*ctx).SetS32(3, ((int)((((*ctx).GetU32(22))) << ((int)((1))))));
  (*ctx).SetS32(2, ((int)((((*ctx).GetU32(22))) << ((int)((16))))));
  Ps2Memory.Write32(ctx, ram, ((((*ctx).GetU32(29))) + ((8))), (((*ctx).GetU32(3))));
  Ps2Memory.Write32(ctx, ram, ((((*ctx).GetU32(29))) + ((12))), (((*ctx).GetU32(2))));
  (*ctx).SetU64(18, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  goto bb_001B3368;

// First loop: register 18 equals 2*i, advancing with register 16. If the matched entry's id is 11,
// every other entry is checked against a threshold; otherwise only entries whose own id is 12 run
// the two helper calls.
bb_001B3368:
  var t12 = (((*ctx).GetU64(16)) != (((*ctx).GetU64(21))));
  (*ctx).SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(29))) + ((4))))))); if (!((t12))) {
    goto bb_001B3460;
  }
  goto bb_001B3380;

bb_001B3380:
  (*ctx).SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(17))) + ((76)))))));
  (*ctx).SetS32(2, ((((*ctx).GetS32(4))) + (((*ctx).GetS32(3)))));
  (*ctx).SetZ32(3, ((uint)((Ps2Memory.Read16(ctx, ram, ((((*ctx).GetU32(2))))))))); (*ctx).SetS32(2, ((int)((11))));
  var t13 = (((*ctx).GetU64(3)) != (((*ctx).GetU64(2))));
  (*ctx).SetS32(2, ((((*ctx).GetS32(4))) + (((*ctx).GetS32(18)))));
  if (!((t13))) {
    goto bb_001B33C8;
  }
  goto bb_001B33D0;

// Break code 7 is raised only for a zero divisor; register 20 is set to 100 at bb_001B3354 and
// this loop does not change it.
bb_001B33C8:
  if (((*ctx).GetU64(20) == (*ctx).GetU64(0))) { RuntimeDispatcher.Break(ctx, ram, 7u); }
  goto bb_001B33DC;

bb_001B33D0:
  (*ctx).SetZ32(3, ((uint)((Ps2Memory.Read16(ctx, ram, ((((*ctx).GetU32(2))))))))); (*ctx).SetS32(2, ((int)((12))));
  var t14 = (((*ctx).GetU64(3)) != (((*ctx).GetU64(2))));
  if (((t14))) {
    goto bb_001B3460;
  }
  goto bb_001B3400;

// Reads the signed halfword at 108 + 2*register22 in the table at [register30+1424], divides it by
// 100 truncating toward zero, and compares the quotient with entry i's unsigned halfword at
// [88]+2i. For example, 250/100 = 2 against 3 returns 0, while against 2 the loop goes on.
bb_001B33DC:
  (*ctx).SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(30))) + ((1424)))))));
  (*ctx).SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(29))) + ((8)))))));
  (*ctx).SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(17))) + ((88)))))));
  (*ctx).SetS32(3, ((((*ctx).GetS32(3))) + (((*ctx).GetS32(2)))));
  (*ctx).SetS32(2, ((int)((short)((Ps2Memory.Read16(ctx, ram, ((((((*ctx).GetU32(3))) + ((108)))))))))));
  (*ctx).SetS32(4, ((((*ctx).GetS32(4))) + (((*ctx).GetS32(18)))));
  (*ctx).SetZ32(3, ((uint)((Ps2Memory.Read16(ctx, ram, ((((*ctx).GetU32(4)))))))));
  // Signed 32-bit division into LO and HI: a zero divisor gives LO = 1 or -1 by the dividend's
  // sign and HI = dividend, and int.MinValue / -1 gives LO = int.MinValue sign-extended instead of
  // raising the .NET overflow exception.
  var __q1 = ((int)((*ctx).GetS32(2)));
  var __d1 = ((int)((*ctx).GetS32(20)));
  if (__d1 == 0) { (*ctx).LO = (ulong)(__q1 < 0 ? 1L : -1L); (*ctx).HI = (ulong)__q1; }
  else if (__q1 == -2147483648 && __d1 == -1) { (*ctx).LO = 18446744071562067968UL; (*ctx).HI = 0UL; }
  else { (*ctx).LO = (ulong)(__q1 / __d1); (*ctx).HI = (ulong)(__q1 % __d1); }
  (*ctx).SetU64(2, ((*ctx).LO));
  (*ctx).SetU64(2, (((((((*ctx).GetS64(2))) < (((*ctx).GetS64(3))) ? 1UL : 0UL)))));
  var t15 = (((*ctx).GetU64(2)) == (((*ctx).GetU64(0))));
  (*ctx).SetU64(2, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  if (((t15))) {
    goto bb_001B3460;
  }
  // This return-0 exit restores register 16 itself and jumps past bb_001B3730 into the other
  // restores.
  int t1 = 1;
  (*ctx).SetVec(16, (Ps2Memory.Read128(ctx, ram, ((((*ctx).GetU32(29))) + ((160))))));
  if (((t1) != 0)) {
    goto bb_001B3738;
  }
  goto bb_001B33D0;

// For an id-12 entry, the halfword at the stack pointer is zeroed and sub_0024DE38 is called; a
// zero result makes the whole method return 0.
bb_001B3400:
  (*ctx).SetU64(31, ((1781544ul)));
  Ps2Memory.Write16(ctx, ram, ((((*ctx).GetU32(29)))), ((ushort)((*ctx).GetU32(0))));
  sub_0024DE38(ctx, ram);
  (*ctx).SetU64(4, ((((*ctx).GetU64(2))) + (((*ctx).GetU64(0)))));
  var t16 = (((*ctx).GetU64(4)) == (((*ctx).GetU64(0))));
  (*ctx).SetU64(7, ((((*ctx).GetU64(29))) + (((*ctx).GetU64(0)))));
  if (((t16))) {
    goto bb_001B2FB0;
  }
  goto bb_001B3414;

// sub_0024E6C8 gets register 4 = the first call's result, register 5 = register 22 sign-extended
// from 16 bits via slot 12, register 6 = the signed halfword at [88]+2i, and register 7 = the
// address of the zeroed halfword; a zero result returns 0.
bb_001B3414:
  (*ctx).SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(17))) + ((88)))))));
  (*ctx).SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(29))) + ((12)))))));
  (*ctx).SetS32(2, ((((*ctx).GetS32(2))) + (((*ctx).GetS32(18)))));
  (*ctx).SetS32(6, ((int)((short)((Ps2Memory.Read16(ctx, ram, ((((*ctx).GetU32(2))))))))));
  (*ctx).SetU64(31, ((1781580ul)));
  (*ctx).SetS32(5, ((((*ctx).GetS32(3))) >> ((int)((16)))));
  sub_0024E6C8(ctx, ram);
  var t17 = (((*ctx).GetU64(2)) == (((*ctx).GetU64(0))));
  (*ctx).SetU64(2, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  if (((t17))) {
    goto bb_001B3730;
  }
  goto bb_001B3460;

bb_001B3460:
  (*ctx).SetS32(16, ((((*ctx).GetS32(16))) + ((1))));
  goto bb_001B3464;

bb_001B3464:
  (*ctx).SetU64(2, (((((((*ctx).GetS64(16))) < (((*ctx).GetS64(19))) ? 1UL : 0UL)))));
  var t18 = (((*ctx).GetU64(2)) != (((*ctx).GetU64(0))));
  (*ctx).SetS32(18, ((((*ctx).GetS32(18))) + ((2))));
  // Register 18 advances by 2 before this branch whether or not the loop continues, so it stays
  // equal to 2 times register 16.
  if (((t18))) {
    goto bb_001B3368;
  }
  goto bb_001B34EC;

bb_001B34EC:
  var t19 = (((*ctx).GetS64(19)) <= ((0)));
  (*ctx).SetU64(16, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  if (!((t19))) {
    goto bb_001B34FC;
  }
  goto bb_001B3670;

// Second loop: for each entry other than the matched one whose id is 9, (table value / 100) minus
// the entry's threshold at [88]+2i, when positive, is multiplied by the signed halfword at [80]+2i
// and added to register 23. Example: 250/100 = 2, threshold 1 and weight 15 add 15.
bb_001B34FC:
  (*ctx).SetS32(6, ((int)((((*ctx).GetU32(22))) << ((int)((1))))));
  (*ctx).SetS32(9, ((int)((9))));
  (*ctx).SetS32(7, ((int)((100))));
  (*ctx).SetU64(8, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  goto bb_001B3510;

bb_001B3510:
  var t20 = (((*ctx).GetU64(16)) != (((*ctx).GetU64(21))));
  (*ctx).SetS32(5, ((int)((((*ctx).GetU32(16))) << ((int)((1))))));
  if (!((t20))) {
    goto bb_001B3578;
  }
  goto bb_001B3534;

bb_001B3534:
  (*ctx).SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(17))) + ((76)))))));
  (*ctx).SetS32(2, ((((*ctx).GetS32(2))) + (((*ctx).GetS32(5)))));
  (*ctx).SetZ32(3, ((uint)((Ps2Memory.Read16(ctx, ram, ((((*ctx).GetU32(2)))))))));
  var t21 = (((*ctx).GetU64(3)) != (((*ctx).GetU64(9))));
  if (((t21))) {
    goto bb_001B3578;
  }
  goto bb_001B357C;

bb_001B3578:
  (*ctx).SetS32(16, ((((*ctx).GetS32(16))) + ((1))));
  goto bb_001B363C;

bb_001B357C:
  (*ctx).SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(30))) + ((1424)))))));
  // Registers 7 and 8 are 100 and 0 throughout this loop, so this compare is the zero-divisor test
  // for the division below.
  if (((*ctx).GetU64(7) == (*ctx).GetU64(8))) { RuntimeDispatcher.Break(ctx, ram, 7u); }
  goto bb_001B3590;

bb_001B3590:
  (*ctx).SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(17))) + ((88)))))));
  (*ctx).SetS32(3, ((((*ctx).GetS32(3))) + (((*ctx).GetS32(6)))));
  (*ctx).SetS32(2, ((int)((short)((Ps2Memory.Read16(ctx, ram, ((((((*ctx).GetU32(3))) + ((108)))))))))));
  (*ctx).SetS32(4, ((((*ctx).GetS32(4))) + (((*ctx).GetS32(5)))));
  (*ctx).SetZ32(3, ((uint)((Ps2Memory.Read16(ctx, ram, ((((*ctx).GetU32(4)))))))));
  var __q2 = ((int)((*ctx).GetS32(2)));
  var __d2 = ((int)((*ctx).GetS32(7)));
  if (__d2 == 0) { (*ctx).LO = (ulong)(__q2 < 0 ? 1L : -1L); (*ctx).HI = (ulong)__q2; }
  else if (__q2 == -2147483648 && __d2 == -1) { (*ctx).LO = 18446744071562067968UL; (*ctx).HI = 0UL; }
  else { (*ctx).LO = (ulong)(__q2 / __d2); (*ctx).HI = (ulong)(__q2 % __d2); }
  (*ctx).SetU64(2, ((*ctx).LO));
  (*ctx).SetS32(4, ((((*ctx).GetS32(2))) - (((*ctx).GetS32(3)))));
  var t22 = (((*ctx).GetS64(4)) <= ((0)));
  if (!((t22))) {
    goto bb_001B35A4;
  }
  goto bb_001B3578;

bb_001B35A4:
  (*ctx).SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(17))) + ((80)))))));
  (*ctx).SetS32(2, ((((*ctx).GetS32(2))) + (((*ctx).GetS32(5)))));
  (*ctx).SetS32(3, ((int)((short)((Ps2Memory.Read16(ctx, ram, ((((*ctx).GetU32(2))))))))));
  // The full 64-bit product goes to LO and HI, but only its low 32 bits are added to register 23.
  var __mul = ((long)((*ctx).GetS32(3)))*((long)((*ctx).GetS32(4)));
  (*ctx).LO = (ulong)(int)__mul;
  (*ctx).HI = (ulong)(int)((__mul) >> 32);
  (*ctx).SetS32(2, ((int)(__mul)));
  (*ctx).SetS32(23, ((((*ctx).GetS32(2))) + (((*ctx).GetS32(23)))));
  goto bb_001B3578;

bb_001B363C:
  (*ctx).SetU64(2, (((((((*ctx).GetS64(16))) < (((*ctx).GetS64(19))) ? 1UL : 0UL)))));
  var t23 = (((*ctx).GetU64(2)) == (((*ctx).GetU64(0))));
  if (!((t23))) {
    goto bb_001B3510;
  }
  goto bb_001B3670;

bb_001B3670:
  (*ctx).SetU64(31, ((1781756ul)));
  // The unsigned remainder of sub_00262AF0's result by 100 (0..99) goes to HI, and the method
  // returns 1 when register 23 is at least that remainder. Example: a total of 45 against 1234
  // gives 45 ≥ 34, so 1; against 1250 it gives 0.
  sub_00262AF0(ctx, ram);
  (*ctx).SetS32(3, ((int)((100))));
  var __q3 = ((uint)((*ctx).GetU32(2)));
  var __d3 = ((uint)((*ctx).GetU32(3)));
  // A zero divisor in this unsigned form gives LO as all ones and HI as the dividend; the divisor
  // here is the constant 100.
  if (__d3 == 0u) { (*ctx).LO = ulong.MaxValue; (*ctx).HI = (ulong)(int)__q3; }
  else { (*ctx).LO = (ulong)(int)(__q3 / __d3); (*ctx).HI = (ulong)(int)(__q3 % __d3); }
  goto bb_001B3694;

bb_001B3694:
  if (((*ctx).GetU64(3) == (*ctx).GetU64(0))) { RuntimeDispatcher.Break(ctx, ram, 7u); }
  (*ctx).SetU64(2, ((*ctx).HI));
  (*ctx).SetU64(2, (((((((*ctx).GetS64(23))) < (((*ctx).GetS64(2))) ? 1UL : 0UL)))));
  (*ctx).SetU64(2, ((((*ctx).GetU64(2))) ^ ((1))));
  goto bb_001B3730;

// Restores register 16, then falls into the shared restore of the remaining registers, releases
// the 176-byte frame and returns to the address in register 31.
bb_001B3730:
  (*ctx).SetVec(16, (Ps2Memory.Read128(ctx, ram, ((((*ctx).GetU32(29))) + ((160))))));
  goto bb_001B3738;

bb_001B3738:
  (*ctx).SetVec(17, (Ps2Memory.Read128(ctx, ram, ((((*ctx).GetU32(29))) + ((144))))));
  (*ctx).SetVec(18, (Ps2Memory.Read128(ctx, ram, ((((*ctx).GetU32(29))) + ((128))))));
  (*ctx).SetVec(19, (Ps2Memory.Read128(ctx, ram, ((((*ctx).GetU32(29))) + ((112))))));
  (*ctx).SetVec(20, (Ps2Memory.Read128(ctx, ram, ((((*ctx).GetU32(29))) + ((96))))));
  (*ctx).SetVec(21, (Ps2Memory.Read128(ctx, ram, ((((*ctx).GetU32(29))) + ((80))))));
  (*ctx).SetVec(22, (Ps2Memory.Read128(ctx, ram, ((((*ctx).GetU32(29))) + ((64))))));
  (*ctx).SetVec(23, (Ps2Memory.Read128(ctx, ram, ((((*ctx).GetU32(29))) + ((48))))));
  (*ctx).SetVec(30, (Ps2Memory.Read128(ctx, ram, ((((*ctx).GetU32(29))) + ((32))))));
  (*ctx).SetU64(31, (Ps2Memory.Read64(ctx, ram, ((((*ctx).GetU32(29))) + ((16))))));
  (*ctx).SetS32(29, ((((*ctx).GetS32(29))) + (((176)))));
  RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
return;
}
/// <summary>
/// Returns 1 in register 2 when an element of the record in register 4 matches the kind and limit
/// selected by register 5, else 0; with register 5 outside 26..33 the kind and limit stay 0.
/// </summary>
public static unsafe void sub_001B3048(CpuContext* ctx, byte* ram) {
if (RuntimeDispatcher.CheckEntry(1781832u, ctx, ram)) { return; }
bb_001B3048_entry:
  (*ctx).SetS32(3, ((((*ctx).GetS32(5))) + (((-26)))));
  (*ctx).SetU64(8, ((((*ctx).GetU64(4))) + (((*ctx).GetU64(0)))));
  (*ctx).SetU64(7, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  (*ctx).SetU64(2, (((((((*ctx).GetU64(3))) < ((8UL)) ? 1UL : 0UL)))));
  // Register 5 minus 26 is compared unsigned against 8, so values below 26 wrap large and, like
  // values above 33, skip the jump table with registers 7 and 9 still 0.
  var t2 = (((*ctx).GetU64(2)) == (((*ctx).GetU64(0))));
  (*ctx).SetU64(9, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  if (!((t2))) {
    goto bb_001B308C;
  }
  goto bb_001B31D8;

bb_001B308C:
  (*ctx).SetS32(2, ((int)((4915200))));
  (*ctx).SetS32(3, ((int)((((*ctx).GetU32(3))) << ((int)((2))))));
  (*ctx).SetS32(2, ((((*ctx).GetS32(2))) + (((25152)))));
  (*ctx).SetS32(3, ((((*ctx).GetS32(3))) + (((*ctx).GetS32(2)))));
  (*ctx).SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(3))))))));
  // The word at table base + 4*(register5 - 26) is matched against known block addresses; each
  // case sets register 7 to 1, 2, 5, 6, 7 or 8, and two also set register 9 to 1 or 2. An unlisted
  // address goes to RuntimeDispatcher.JumpIndirect and this method returns.
  switch ((*ctx).GetU32(4)) {
    case (uint)(1781884):
      goto bb_001B3160;
    case (uint)(1781892):
      goto bb_001B3178;
    case (uint)(1781900):
      goto bb_001B31C0;
    case (uint)(1781912):
      goto bb_001B3190;
    case (uint)(1781924):
      goto bb_001B313C;
    case (uint)(1781932):
      goto bb_001B3148;
    case (uint)(1781940):
      goto bb_001B31D0;
    case (uint)(1781956):
      goto bb_001B31B0;
  }
  RuntimeDispatcher.JumpIndirect((*ctx).GetU32(4), ctx, ram);
  return;

// Each case block uses a constant-true flag, so it always continues at bb_001B31D8 after setting
// its values.
bb_001B3160:
  int t0 = 1;
  (*ctx).SetS32(7, ((int)((2))));
  if (((t0) != 0)) {
    goto bb_001B31D8;
  }
  goto bb_001B3178;

bb_001B3178:
  int t1 = 1;
  (*ctx).SetS32(7, ((int)((1))));
  if (((t1) != 0)) {
    goto bb_001B31D8;
  }
  goto bb_001B31C0;

bb_001B31C0:
  (*ctx).SetS32(7, ((int)((1))));
  int t3 = 1;
  (*ctx).SetS32(9, ((int)((1))));
  if (((t3) != 0)) {
    goto bb_001B31D8;
  }
  goto bb_001B3190;

bb_001B3190:
  (*ctx).SetS32(7, ((int)((1))));
  int t4 = 1;
  (*ctx).SetS32(9, ((int)((2))));
  if (((t4) != 0)) {
    goto bb_001B31D8;
  }
  goto bb_001B313C;

bb_001B313C:
  int t5 = 1;
  (*ctx).SetS32(7, ((int)((5))));
  if (((t5) != 0)) {
    goto bb_001B31D8;
  }
  goto bb_001B3148;

bb_001B3148:
  int t6 = 1;
  (*ctx).SetS32(7, ((int)((6))));
  if (((t6) != 0)) {
    goto bb_001B31D8;
  }
  goto bb_001B31D0;

bb_001B31D0:
  int t7 = 1;
  (*ctx).SetS32(7, ((int)((7))));
  if (((t7) != 0)) {
    goto bb_001B31D8;
  }
  goto bb_001B32AC;

// Match exit, returning 1; it is entered from bb_001B3208.
bb_001B32AC:
  (*ctx).SetS32(2, ((int)((1))));
  RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
  return;

bb_001B31B0:
  (*ctx).SetS32(7, ((int)((8))));
  goto bb_001B31D8;

// Register 6 is the index and register 5 the byte array at record offset 44, whose count is read
// at pointer minus 4; the bound test runs first, so a null or empty array returns 0.
bb_001B31D8:
  (*ctx).SetU64(6, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  int t8 = 1;
  (*ctx).SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(8))) + ((44)))))));
  if (((t8) != 0)) {
    goto bb_001B3240;
  }
  goto bb_001B31E0;

// An element matches when its byte at [44]+i is 3, its byte at [48]+i equals register 7, and its
// byte at [52]+i is at most register 9. Example: with kind 1 and limit 2, bytes 3, 1, 2 return 1,
// while a third byte of 3 moves on.
bb_001B31E0:
  (*ctx).SetS32(4, ((int)((3))));
  (*ctx).SetZ32(3, ((uint)((Ps2Memory.Read8(ctx, ram, ((((*ctx).GetU32(2))))))))); var t9 = (((*ctx).GetU64(3)) == (((*ctx).GetU64(4))));
  if (!((t9))) {
    goto bb_001B3248;
  }
  goto bb_001B31F4;

bb_001B31F4:
  (*ctx).SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(8))) + ((48)))))));
  (*ctx).SetS32(2, ((((*ctx).GetS32(2))) + (((*ctx).GetS32(6)))));
  (*ctx).SetZ32(3, ((uint)((Ps2Memory.Read8(ctx, ram, ((((*ctx).GetU32(2))))))))); var t10 = (((*ctx).GetU64(7)) == (((*ctx).GetU64(3))));
  if (!((t10))) {
    goto bb_001B3248;
  }
  goto bb_001B3208;

bb_001B3208:
  (*ctx).SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((((*ctx).GetU32(8))) + ((52)))))));
  (*ctx).SetS32(2, ((((*ctx).GetS32(2))) + (((*ctx).GetS32(6)))));
  (*ctx).SetZ32(3, ((uint)((Ps2Memory.Read8(ctx, ram, ((((*ctx).GetU32(2))))))))); (*ctx).SetU64(3, (((((((*ctx).GetS64(9))) < (((*ctx).GetS64(3))) ? 1UL : 0UL)))));
  // The index advances before the branch, so a level above the limit resumes at the next element.
  var t11 = (((*ctx).GetU64(3)) == (((*ctx).GetU64(0))));
  (*ctx).SetS32(6, ((((*ctx).GetS32(6))) + (((1)))));
  if (((t11))) {
    goto bb_001B32AC;
  }
  goto bb_001B3240;

bb_001B3248:
  (*ctx).SetS32(6, ((((*ctx).GetS32(6))) + (((1)))));
  goto bb_001B3240;

bb_001B3240:
  var t12 = (((*ctx).GetU64(5)) == (((*ctx).GetU64(0))));
  (*ctx).SetU64(2, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  if (!((t12))) {
    goto bb_001B323C;
  }
  goto bb_001B3250;

bb_001B323C:
  (*ctx).SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((((((*ctx).GetU32(5))) + ((4294967292))))))))); goto bb_001B3250;

// The count is read again each pass, and register 2 is preset to the current element's address for
// bb_001B31E0.
bb_001B3250:
  (*ctx).SetU64(2, (((((((*ctx).GetS64(6))) < (((*ctx).GetS64(2))) ? 1UL : 0UL)))));
  var t13 = (((*ctx).GetU64(2)) != (((*ctx).GetU64(0))));
  (*ctx).SetS32(2, ((((*ctx).GetS32(5))) + (((*ctx).GetS32(6)))));
  if (((t13))) {
    goto bb_001B31E0;
  }
  (*ctx).SetU64(2, ((((*ctx).GetU64(0))) + (((*ctx).GetU64(0)))));
  // No element matched, so register 2 returns 0.
  RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
  return;
}
} }
