/*
 * Builds 8-byte output records and some object fields from a table of 56-byte source entries, for
 * the object whose address arrives in $4. It first calls sub_00437B20 and then sub_004098B0 with
 * the incoming $4/$5. If sub_004098B0 returns zero, the function ends with $2 = 0; otherwise it
 * returns $2 = 1. The object holds an entry count byte at +0, a pointer to source entries at +48
 * and a pointer to records at +108; a first loop fills each record from its entry, and a second
 * loop ORs slot flags into the halfword at +80 and sets record byte 6. It then derives the
 * halfword at +82 from the first entry, flags the second entry when there are at least two, and,
 * when bit value 8 of +80 is set, writes scaled copies of six floats into +84..+104.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
#pragma warning disable CS0219, CS1717, CA1806

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works only on registers in ctx and guest memory in ram: $4 is the object address, $5 an
    /// address whose first byte is passed on, and the result leaves in $2.
    /// </summary>
    public static unsafe void sub_0042ACC0(CpuContext* ctx, byte* ram)
    {
        // If RuntimeDispatcher.CheckEntry returns true, the body does not run at all.
        if (RuntimeDispatcher.CheckEntry(0x0042ACC0, ctx, ram)) return;
        // Opens a 48-byte frame: $16 goes at +32 and $17 at +16 (128 bits each), and $31 at +0;
        // all three are restored from the same slots before returning.
        ctx-> SetS32(29, ctx-> GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 32, ctx-> GetVec(16)); // sq $16,32($29)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 16, ctx-> GetVec(17)); // sq $17,16($29)
        // $16 keeps the object address and $17 the second argument for the rest of the function,
        // since the calls below may overwrite $4 and $5.
        ctx-> SetU64(16, ctx-> GetU64(4) + ctx-> GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29), ctx-> GetU64(31)); // sd $31,0($29)
        // $31 gets the address following the call as the return address the callee sees;
        // sub_00437B20 receives $4 and $5 exactly as they came in.
        ctx-> SetU64(31, 0x42acdc);
        ctx-> SetU64(17, ctx-> GetU64(5) + ctx-> GetU64(0));
        sub_00437B20(ctx, ram);
        // $4 and $5 are reloaded from the saved copies, so sub_004098B0 gets the same two
        // arguments even if the first call changed them.
        ctx-> SetU64(4, ctx-> GetU64(16) + ctx-> GetU64(0));
        ctx-> SetU64(31, 0x42ace8);
        ctx-> SetU64(5, ctx-> GetU64(17) + ctx-> GetU64(0));
        sub_004098B0(ctx, ram);
        // A zero result from sub_004098B0 ends the function at once with $2 = 0, and no object
        // field is written.
        if (ctx-> GetU64(2) == ctx-> GetU64(0))
        {
            ctx-> SetU64(2, ctx-> GetU64(0) + ctx-> GetU64(0));
            goto L_0042B49C;
        }
        // The halfword at +80 starts as the +8 halfword masked with 32351; every later step only
        // ORs more bits into it.
        ctx-> SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx-> GetU32(16) + 8)); // lhu $2,8($16)
        // sub_004309F8 is called with $4 = object + 108 (the address of the record pointer field,
        // not the pointer it holds), $5 = first byte at the second argument, and $6 = 0.
        ctx-> SetS32(4, ctx-> GetS32(16) + 108);
        ctx-> SetU64(6, ctx-> GetU64(0) + ctx-> GetU64(0));
        ctx-> SetU64(2, ctx-> GetU64(2) & 32351);
        Ps2Memory.Write16(ctx, ram, ctx-> GetU32(16) + 80, (ushort)(ctx-> GetU32(2))); // sh $2,80($16)
        ctx-> SetU64(31, 0x42ad10);
        ctx-> SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(17))); // lbu $5,0($17)
        sub_004309F8(ctx, ram);
        // Reads the count byte at +0. With a count of 0, both loops are skipped and control goes
        // straight to the +82 step.
        ctx-> SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(16))); // lbu $2,0($16)
        ctx-> SetU64(8, ctx-> GetU64(0) + ctx-> GetU64(0));
        if (ctx-> GetU64(2) == ctx-> GetU64(0))
        {
            goto L_0042AFC4;
        }
        // $f1 gets a fixed float bit pattern used as the loop's multiplier, and $9 = 255 is the
        // clamp ceiling. $7 steps through source entries by 56 and $6 through records by 8.
        ctx-> SetS32(1, 1124073472);
        ctx-> SetFpuBits(1, ctx-> GetU32(1)); // mtc1 $1,$f1
        ctx-> SetS32(9, 255);
        ctx-> SetU64(6, ctx-> GetU64(0) + ctx-> GetU64(0));
        ctx-> SetU64(7, ctx-> GetU64(0) + ctx-> GetU64(0));
    // First loop, one pass per entry i: source S = [+48] + 56*i and record R = [+108] + 8*i. Both
    // base pointers are re-read from the object on every access.
    L_0042AD7C:
        ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 48));
        ctx-> SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 108));
        ctx-> SetS32(2, ctx-> GetS32(2) + ctx-> GetS32(7));
        // R[5] = S[25] shifted left by 3 and truncated to a byte; for example 0x25 becomes 0x128,
        // which is stored as 0x28.
        ctx-> SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(2) + 25)); // lbu $3,25($2)
        ctx-> SetS32(4, ctx-> GetS32(4) + ctx-> GetS32(6));
        ctx-> SetS32(3, ctx-> GetS32(3) << 3);
        Ps2Memory.Write8(ctx, ram, ctx-> GetU32(4) + 5, (byte)(ctx-> GetU32(3))); // sb $3,5($4)
        ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 48));
        ctx-> SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 108));
        ctx-> SetS32(2, ctx-> GetS32(2) + ctx-> GetS32(7));
        // R[0] copies S[15] unchanged.
        ctx-> SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(2) + 15)); // lbu $5,15($2)
        ctx-> SetS32(4, ctx-> GetS32(4) + ctx-> GetS32(6));
        Ps2Memory.Write8(ctx, ram, ctx-> GetU32(4), (byte)(ctx-> GetU32(5))); // sb $5,0($4)
        ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 48));
        ctx-> SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 108));
        ctx-> SetS32(3, ctx-> GetS32(3) + ctx-> GetS32(7));
        // R[7] is the inverse of bit value 16 of S[14]: S[14] = 0x10 gives 0, and 0x00 gives 1.
        ctx-> SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(3) + 14)); // lbu $2,14($3)
        ctx-> SetS32(4, ctx-> GetS32(4) + ctx-> GetS32(6));
        ctx-> SetS32(2, (int)((uint)(ctx-> GetS32(2)) >> 4));
        ctx-> SetU64(2, ctx-> GetU64(2) ^ 1);
        ctx-> SetU64(2, ctx-> GetU64(2) & 1);
        Ps2Memory.Write8(ctx, ram, ctx-> GetU32(4) + 7, (byte)(ctx-> GetU32(2))); // sb $2,7($4)
        ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 48));
        ctx-> SetS32(3, ctx-> GetS32(3) + ctx-> GetS32(7));
        // Bit value 4 of S[14] selects between a computed level and a plain 0 for R's halfword at
        // +2.
        ctx-> SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(3) + 14)); // lbu $2,14($3)
        ctx-> SetU64(2, ctx-> GetU64(2) & 4);
        if (ctx-> GetU64(2) != ctx-> GetU64(0))
        {
            goto L_0042AEA0;
        }
        ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 108));
        goto L_0042AF00;
    L_0042AEA0:
        ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx-> GetU32(3) + 16)); // lwc1 $f0,16($3)
        ctx-> F[0] = Ps2Float.Mul(ctx-> F[0], ctx-> F[1]);
        ctx-> SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx-> F[0])); // cvt.w.s $f2,$f0
        ctx-> SetS32(3, (int)(ctx-> GetFpuBits(2)));
        bool entryNegative = ctx-> GetS64(3) < 0;
        ctx-> SetU64(2, ctx-> GetS64(3) < 256 ? 1UL : 0UL);
        if (entryNegative)
        {
            goto L_0042AEDC;
        }
        ctx-> SetU64(4, ctx-> GetU64(9) + ctx-> GetU64(0));
        if (ctx-> GetU64(2) != 0)
        {
            ctx-> SetU64(4, ctx-> GetU64(3));
        }
        goto L_0042AEE4;
    L_0042AEDC:
        ctx-> SetU64(4, ctx-> GetU64(0) + ctx-> GetU64(0));
    L_0042AEE4:
        ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 108));
        // Stores level << 4 | 11; for example 300 clamps to 255 and gives 4091, and 0 gives 11. A
        // disabled entry gets 0 instead, so the low bits tell the two cases apart.
        ctx-> SetS32(2, ctx-> GetS32(4) << 4);
        ctx-> SetU64(2, ctx-> GetU64(2) | 11);
        ctx-> SetS32(3, ctx-> GetS32(3) + ctx-> GetS32(6));
        Ps2Memory.Write16(ctx, ram, ctx-> GetU32(3) + 2, (ushort)(ctx-> GetU32(2))); // sh $2,2($3)
        goto L_0042AF08;
    L_0042AF00:
        ctx-> SetS32(2, ctx-> GetS32(2) + ctx-> GetS32(6));
        Ps2Memory.Write16(ctx, ram, ctx-> GetU32(2) + 2, (ushort)(ctx-> GetU32(0))); // sh $0,2($2)
    L_0042AF08:
        ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 48));
        // R[4] becomes 5 when bit value 8 of S[14] is set, else 3.
        ctx-> SetS32(5, 3);
        ctx-> SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 108));
        ctx-> SetS32(2, ctx-> GetS32(2) + ctx-> GetS32(7));
        ctx-> SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(2) + 14)); // lbu $3,14($2)
        ctx-> SetU64(3, ctx-> GetU64(3) & 8);
        if (ctx-> GetU64(3) == ctx-> GetU64(0))
        {
            goto L_0042AF58;
        }
        ctx-> SetS32(5, 5);
    L_0042AF58:
        ctx-> SetS32(4, ctx-> GetS32(4) + ctx-> GetS32(6));
        Ps2Memory.Write8(ctx, ram, ctx-> GetU32(4) + 4, (byte)(ctx-> GetU32(5))); // sb $5,4($4)
        // Advances the counter $8 by 1, the source offset by 56 and, after the compare, the record
        // offset by 8. R[6] is cleared here so the second loop can set it.
        ctx-> SetS32(8, ctx-> GetS32(8) + 1);
        ctx-> SetS32(7, ctx-> GetS32(7) + 56);
        ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 108));
        ctx-> SetS32(2, ctx-> GetS32(2) + ctx-> GetS32(6));
        Ps2Memory.Write8(ctx, ram, ctx-> GetU32(2) + 6, (byte)(ctx-> GetU32(0))); // sb $0,6($2)
        // The count byte is re-read for every signed compare. Since the count was nonzero, this
        // do-while loop runs at least once and stops after count passes.
        ctx-> SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(16))); // lbu $2,0($16)
        ctx-> SetU64(2, ctx-> GetS64(8) < ctx-> GetS64(2) ? 1UL : 0UL);
        ctx-> SetS32(6, ctx-> GetS32(6) + 8);
        if (ctx-> GetU64(2) != ctx-> GetU64(0))
        {
            goto L_0042AD7C;
        }
        ctx-> SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(16))); // lbu $2,0($16)
    // Second loop over j in $5, starting at 0, with $7 again stepping the source offset by 56. $8,
    // $10, $9, $11 and $12 hold the constants 1, 1, 4, 3 and 2 used for compares and stores.
    L_0042AFC4:
        ctx-> SetU64(5, ctx-> GetU64(0) + ctx-> GetU64(0));
        if (ctx-> GetU64(2) == ctx-> GetU64(0))
        {
            goto L_0042B11C;
        }
        ctx-> SetS32(8, 1);
        ctx-> SetS32(12, 2);
        ctx-> SetS32(11, 3);
        ctx-> SetS32(10, 1);
        ctx-> SetS32(9, 4);
        ctx-> SetU64(7, ctx-> GetU64(0) + ctx-> GetU64(0));
    L_0042B014:
        bool firstSlot = ctx-> GetU64(5) == ctx-> GetU64(8);
        ctx-> SetS32(2, (int)((uint)(ctx-> GetS32(5)) >> 31));
        if (!firstSlot)
        {
            goto L_0042B068;
        }
        ctx-> SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx-> GetU32(16) + 80)); // lhu $2,80($16)
        ctx-> SetU64(2, ctx-> GetU64(2) | 32);
        Ps2Memory.Write16(ctx, ram, ctx-> GetU32(16) + 80, (ushort)(ctx-> GetU32(2))); // sh $2,80($16)
        ctx-> SetS32(2, (int)((uint)(ctx-> GetS32(5)) >> 31));
    L_0042B068:
        ctx-> SetS32(2, ctx-> GetS32(5) + ctx-> GetS32(2));
        ctx-> SetS32(2, ctx-> GetS32(2) >> 1);
        ctx-> SetS32(2, ctx-> GetS32(2) << 1);
        ctx-> SetS32(2, ctx-> GetS32(5) - ctx-> GetS32(2));
        // The slot flag in $6 is 640 for even j and 768 for odd j. The fallback of 0 would be kept
        // only for a remainder other than 0 or 1.
        bool evenSlot = ctx-> GetU64(2) == ctx-> GetU64(0);
        ctx-> SetU64(6, ctx-> GetU64(0) + ctx-> GetU64(0));
        if (evenSlot)
        {
            goto L_0042B0B0;
        }
        if (ctx-> GetU64(2) != ctx-> GetU64(8))
        {
            goto L_0042B0A0;
        }
        ctx-> SetS32(6, 768);
        goto L_0042B0B4;
    L_0042B0A0:
        ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 48));
        goto L_0042B0BC;
    L_0042B0B0:
        ctx-> SetS32(6, 640);
    L_0042B0B4:
        ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 48));
    L_0042B0BC:
        ctx-> SetS32(2, ctx-> GetS32(2) + ctx-> GetS32(7));
        // S[26] decides what the slot does. A value of 2 ORs the slot flag into +80 and sets R[6]
        // = 1; a value of 3 ORs it and sets R[6] = 4; any other value leaves both alone. For
        // example, j = 2 with S[26] = 3 ORs 640 and writes 4.
        ctx-> SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(2) + 26)); // lbu $2,26($2)
        if (ctx-> GetU64(2) == ctx-> GetU64(12))
        {
            ctx-> SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx-> GetU32(16) + 80)); // lhu $2,80($16)
            goto L_0042B170;
        }
        if (ctx-> GetU64(2) == ctx-> GetU64(11))
        {
            ctx-> SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx-> GetU32(16) + 80)); // lhu $2,80($16)
            goto L_0042B174;
        }
        ctx-> SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(16))); // lbu $2,0($16)
        goto L_0042B1B4;
    L_0042B170:
        ctx-> SetS32(4, (int)(ctx-> GetU32(5)) << 3);
        ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 108));
        ctx-> SetU64(2, ctx-> GetU64(6) | ctx-> GetU64(2));
        ctx-> SetS32(3, ctx-> GetS32(3) + ctx-> GetS32(4));
        Ps2Memory.Write16(ctx, ram, ctx-> GetU32(16) + 80, (ushort)(ctx-> GetU32(2))); // sh $2,80($16)
        Ps2Memory.Write8(ctx, ram, ctx-> GetU32(3) + 6, (byte)(ctx-> GetU32(10))); // sb $10,6($3)
        goto L_0042B1B0;
    L_0042B174:
        ctx-> SetS32(4, (int)(ctx-> GetU32(5)) << 3);
        ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 108));
        ctx-> SetU64(2, ctx-> GetU64(6) | ctx-> GetU64(2));
        ctx-> SetS32(3, ctx-> GetS32(3) + ctx-> GetS32(4));
        Ps2Memory.Write16(ctx, ram, ctx-> GetU32(16) + 80, (ushort)(ctx-> GetU32(2))); // sh $2,80($16)
        Ps2Memory.Write8(ctx, ram, ctx-> GetU32(3) + 6, (byte)(ctx-> GetU32(9))); // sb $9,6($3)
    L_0042B1B0:
        ctx-> SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(16))); // lbu $2,0($16)
    L_0042B1B4:
        ctx-> SetS32(5, ctx-> GetS32(5) + 1);
        ctx-> SetU64(2, ctx-> GetS64(5) < ctx-> GetS64(2) ? 1UL : 0UL);
        ctx-> SetS32(7, ctx-> GetS32(7) + 56);
        if (ctx-> GetU64(2) != ctx-> GetU64(0))
        {
            goto L_0042B014;
        }
    L_0042B11C:
        ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 48));
        ctx-> SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(3) + 14)); // lbu $2,14($3)
        ctx-> SetU64(2, ctx-> GetU64(2) & 4);
        ctx-> SetU64(4, ctx-> GetU64(16) + ctx-> GetU64(0));
        if (ctx-> GetU64(2) == ctx-> GetU64(0))
        {
            goto L_0042B260;
        }
        ctx-> SetU64(31, 0x42af24);
        ctx-> SetU64(5, ctx-> GetU64(0) + ctx-> GetU64(0));
        sub_00409AA8(ctx, ram);
        if (ctx-> GetU64(2) == ctx-> GetU64(0))
        {
            goto L_0042B260;
        }
        ctx-> SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 48));
        // Applies the same scaling and 0..255 clamp as the first loop to the first entry's float
        // at +16, with 255 as a literal, and stores level << 4 | 11.
        ctx-> SetS32(1, 1124073472);
        ctx-> SetFpuBits(1, ctx-> GetU32(1)); // mtc1 $1,$f1
        ctx-> SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx-> GetU32(2) + 16)); // lwc1 $f0,16($2)
        ctx-> F[0] = Ps2Float.Mul(ctx-> F[0], ctx-> F[1]);
        ctx-> SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx-> F[0])); // cvt.w.s $f1,$f0
        ctx-> SetS32(3, (int)(ctx-> GetFpuBits(1)));
        bool levelNegative = ctx-> GetS64(3) < 0;
        ctx-> SetU64(2, ctx-> GetS64(3) < 256 ? 1UL : 0UL);
        if (levelNegative)
        {
            goto L_0042B24C;
        }
        ctx-> SetS32(4, 255);
        if (ctx-> GetU64(2) != 0)
        {
            ctx-> SetU64(4, ctx-> GetU64(3));
        }
        goto L_0042B250;
    L_0042B24C:
        ctx-> SetU64(4, ctx-> GetU64(0) + ctx-> GetU64(0));
    L_0042B250:
        ctx-> SetS32(2, ctx-> GetS32(4) << 4);
        ctx-> SetU64(2, ctx-> GetU64(2) | 11);
        Ps2Memory.Write16(ctx, ram, ctx-> GetU32(16) + 82, (ushort)(ctx-> GetU32(2))); // sh $2,82($16)
        goto L_0042B374;
    L_0042B260:
        Ps2Memory.Write16(ctx, ram, ctx-> GetU32(16) + 82, (ushort)(ctx-> GetU32(0))); // sh $0,82($16)
    L_0042B374:
        ctx-> SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx-> GetU32(16))); // lbu $2,0($16)
        ctx-> SetU64(2, ctx-> GetU64(2) < 2 ? 1UL : 0UL);
        if (ctx-> GetU64(2) == ctx-> GetU64(0))
        {
            goto L_0042B380;
        }
        ctx-> SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx-> GetU32(16) + 80)); // lhu $2,80($16)
        goto L_0042B388;
    L_0042B380:
        ctx-> SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 48));
        ctx-> SetS32(3, ctx-> GetS32(3) + 56);
        ctx-> SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx-> GetU32(3) + 12)); // lhu $2,12($3)
        ctx-> SetU64(2, ctx-> GetU64(2) | 512);
        Ps2Memory.Write16(ctx, ram, ctx-> GetU32(3) + 12, (ushort)(ctx-> GetU32(2))); // sh $2,12($3)
        ctx-> SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx-> GetU32(16) + 80)); // lhu $2,80($16)
    L_0042B388:
        ctx-> SetU64(2, ctx-> GetU64(2) & 8);
        bool noScale = ctx-> GetU64(2) == ctx-> GetU64(0);
        ctx-> SetS32(2, 1);
        if (noScale)
        {
            goto L_0042B49C;
        }
        // The same fixed float multiplier scales six floats: +32, +36 and +40 go to +84, +88 and
        // +92, and +16, +20 and +24 go to +96, +100 and +104. The source floats are left
        // unchanged.
        ctx-> SetS32(1, 1124073472);
        ctx-> SetFpuBits(0, ctx-> GetU32(1)); // mtc1 $1,$f0
        ctx-> SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 32)); // lwc1 $f2,32($16)
        ctx-> SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 36)); // lwc1 $f5,36($16)
        ctx-> SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 40)); // lwc1 $f6,40($16)
        ctx-> F[2] = Ps2Float.Mul(ctx-> F[2], ctx-> F[0]);
        ctx-> SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 16)); // lwc1 $f3,16($16)
        ctx-> F[5] = Ps2Float.Mul(ctx-> F[5], ctx-> F[0]);
        ctx-> SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 20)); // lwc1 $f4,20($16)
        ctx-> F[6] = Ps2Float.Mul(ctx-> F[6], ctx-> F[0]);
        ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16) + 24)); // lwc1 $f1,24($16)
        ctx-> F[3] = Ps2Float.Mul(ctx-> F[3], ctx-> F[0]);
        ctx-> F[4] = Ps2Float.Mul(ctx-> F[4], ctx-> F[0]);
        Ps2Memory.Write32(ctx, ram, ctx-> GetU32(16) + 84, (uint)(ctx-> GetFpuBits(2))); // swc1 $f2,84($16)
        ctx-> F[1] = Ps2Float.Mul(ctx-> F[1], ctx-> F[0]);
        Ps2Memory.Write32(ctx, ram, ctx-> GetU32(16) + 88, (uint)(ctx-> GetFpuBits(5))); // swc1 $f5,88($16)
        Ps2Memory.Write32(ctx, ram, ctx-> GetU32(16) + 92, (uint)(ctx-> GetFpuBits(6))); // swc1 $f6,92($16)
        Ps2Memory.Write32(ctx, ram, ctx-> GetU32(16) + 96, (uint)(ctx-> GetFpuBits(3))); // swc1 $f3,96($16)
        Ps2Memory.Write32(ctx, ram, ctx-> GetU32(16) + 104, (uint)(ctx-> GetFpuBits(1))); // swc1 $f1,104($16)
        Ps2Memory.Write32(ctx, ram, ctx-> GetU32(16) + 100, (uint)(ctx-> GetFpuBits(4))); // swc1 $f4,100($16)
    L_0042B49C:
        ctx-> SetVec(16, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 32)); // lq $16,32($29)
        ctx-> SetVec(17, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 16)); // lq $17,16($29)
        ctx-> SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29))); // ld $31,0($29)
        ctx-> SetS32(29, ctx-> GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx-> GetU32(31));
    }
}
