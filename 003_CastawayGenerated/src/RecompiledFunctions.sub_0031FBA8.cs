/*
 * Sets up a large record whose base address arrives in register 4, with a second value arriving in
 * register 5. It works on the ctx register file and emulated RAM, using register 29 as the stack
 * pointer and register 31 as the return address. After a first helper call it stores constants at
 * +0, +24 and +896 and gives five 60-byte records from +1280 to +1520 their defaults. It then
 * fills link fields, chooses two fields by a word reached through the second value, and clears
 * many words up to +1956. Three more helper calls yield a second record, stored at +1836, and the
 * base is returned in register 2.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        // sub_0031FBA8 @ 0x0031FBA8
        public static unsafe void sub_0031FBA8(CpuContext* ctx, byte* ram) {
            // 3275688 is 0x31FBA8, the same number as in the method's name. When CheckEntry
            // returns true, the whole body is skipped, including the stack frame setup and the
            // final dispatch.
            if (RuntimeDispatcher.CheckEntry(3275688, ctx, ram)) return;
            // Reserves a 64-byte frame. The return address is saved at sp+0 (64 bits) and
            // registers 18, 17 and 16 at sp+16, sp+32 and sp+48; all are restored at the end
            // before the frame is released.
            ctx->SetS32(29, (int)((ctx->GetS32(29)) + (-64)));
            // Register 18 is saved before the next line overwrites it with the base, so these two
            // steps must stay in this order.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            // Adding register 0, which the code uses as its zero source, makes this a plain copy.
            // Register 18 holds the base for the whole method, because register 4 is reused as an
            // argument for later calls.
            ctx->SetU64(18, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // The return address slot is written with Write64 and read back with Read64 just
            // before the frame is released.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Sets register 31 to the continuation value before the call, as every call below
            // does; that is why the caller's value had to be saved first.
            ctx->SetU64(31, (ulong)(0x0031FBC8));
            // Register 16 keeps the second value from register 5. It is also stored at +912 and
            // +1828, and +1828 is how it is recovered after register 16 is reused for a helper's
            // result.
            ctx->SetU64(16, (ctx->GetU64(5)) + (ctx->GetU64(0)));
            // Called with registers 4 and 5 still holding the base and the second value. Registers
            // 3 to 5 are rebuilt from scratch right after, so nothing here depends on what the
            // call leaves in them.
            sub_00338260(ctx, ram);        // jal 0x00338260
            // Each upper-half load plus a later signed add builds a 32-bit constant: 0x004E0000 +
            // (-20104) = 0x004DB178, + (-20032) = 0x004DB1C0, and + (-19976) = 0x004DB1F8.
            ctx->SetS32(3, (int)(0x004E0000));
            ctx->SetS32(4, (int)(0x004E0000));
            ctx->SetS32(5, (int)(0x004E0000));
            // 0x3F800000 is the IEEE 754 single-precision bit pattern of 1.0. It passes through
            // register 1 into FPU register 0, whose bits are stored unchanged into the +36 field
            // of the records below.
            ctx->SetS32(1, (int)(0x3F800000));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(3, (int)((ctx->GetS32(3)) + (-20104)));
            ctx->SetS32(4, (int)((ctx->GetS32(4)) + (-20032)));
            ctx->SetS32(5, (int)((ctx->GetS32(5)) + (-19976)));
            // The three constants built above go to +24, +896 and +0 of the base. The record
            // created by the helpers later receives other values at the same three offsets.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 896, ctx->GetU32(4));
            // Register 2 points at the first 60-byte record at +1280. Registers 3, 4, 5, 6 and 9
            // get the next ones at +1340, +1400, +1460, +1520 and +1580, a 60-byte stride.
            ctx->SetS32(2, (int)((ctx->GetS32(18)) + (1280)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(5));
            ctx->SetS32(7, (int)(0x2000));
            // Each record from +1280 to +1520 gets the same defaults: +0 and +8 through +32 zero,
            // +4 = 0x2000 from register 7, +36 = the 1.0 bits, and +40 through +56 zero. The
            // record at +1520 is written in a different order but ends with the same content.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1280, ctx->GetU32(0));
            ctx->SetS32(3, (int)((ctx->GetS32(18)) + (1340)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56, ctx->GetU32(0));
            ctx->SetS32(4, (int)((ctx->GetS32(18)) + (1400)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(7));
            ctx->SetS32(5, (int)((ctx->GetS32(18)) + (1460)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
            ctx->SetS32(6, (int)((ctx->GetS32(18)) + (1520)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
            // Register 9 points at +1580. No record defaults are written there, but the loop below
            // starts 112 bytes past it, and +1820 and +1824 are cleared through it.
            ctx->SetS32(9, (int)((ctx->GetS32(18)) + (1580)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
            // Register 10 holds -1 as the stop value for the counted loop below, and register 8
            // starts at 3.
            ctx->SetS32(10, unchecked((int)(0xFFFFFFFF)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(0));
            ctx->SetS32(8, (int)(0x00000003));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 44, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1340, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 44, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 52, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1400, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1460, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 36, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 44, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 52, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1520, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 36, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 56, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 44, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 52, ctx->GetU32(0));
            // From 3 this step gives 2. The loop then steps 2 → 1 → 0 → -1 and stops when register
            // 8 equals the -1 in register 10. Register 8 is set to 1 later, before it is stored.
            ctx->SetS32(8, (int)((ctx->GetS32(8)) + (-1)));
            for (;;) {
                if ((ctx->GetU64(8)) == (ctx->GetU64(10))) break;
                ctx->SetS32(8, (int)((ctx->GetS32(8)) + (-1)));
            }
            // Register 2 starts at 1580 + 112 = +1692, and register 5 counts 3, 2, 1, 0, so the
            // loop below runs four times.
            ctx->SetS32(2, (int)((ctx->GetS32(9)) + (112)));
            ctx->SetS32(5, (int)(0x00000003));
            // Registers 3, 10, 12, 11 and 4 are reloaded with the record addresses +1280, +1340,
            // +1400, +1460 and +1520, and register 13 with base + 192, since several of those
            // registers were reused above.
            ctx->SetS32(3, (int)((ctx->GetS32(18)) + (1280)));
            ctx->SetS32(10, (int)((ctx->GetS32(18)) + (1340)));
            ctx->SetS32(12, (int)((ctx->GetS32(18)) + (1400)));
            ctx->SetS32(11, (int)((ctx->GetS32(18)) + (1460)));
            ctx->SetS32(4, (int)((ctx->GetS32(18)) + (1520)));
            ctx->SetS32(13, (int)((ctx->GetS32(18)) + (192)));
            // Register 14 points at +924. The only store through it writes FPU bits to +924 + 96 =
            // +1020.
            ctx->SetS32(14, (int)((ctx->GetS32(18)) + (924)));
            ctx->SetS32(6, unchecked((int)(0xFFFFFFFF)));
            bool more;
            // Each pass clears +12 and +28 of a 32-byte step. The passes start at +1692, +1724,
            // +1756 and +1788, so they clear +1704, +1720, +1736, +1752, +1768, +1784, +1800 and
            // +1816.
            do {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
                ctx->SetS32(5, (int)((ctx->GetS32(5)) + (-1)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));
                // The exit test is taken before the pointer advances, but the advance still runs.
                // The fourth pass therefore ends with register 5 at -1 and register 2 at +1820.
                more = (ctx->GetU64(5)) != (ctx->GetU64(6));
                ctx->SetS32(2, (int)((ctx->GetS32(2)) + (32)));
            } while (more);
            // Through register 9, still +1580, these clear +1824 and +1820, the words just past
            // the loop's last step.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 244, ctx->GetU32(0));
            ctx->SetS32(2, (int)(0x2000));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 240, ctx->GetU32(0));
            // Reloads the 1.0 bit pattern into FPU register 0, so +36 of the records rewritten
            // below stays 1.0.
            ctx->SetS32(1, (int)(0x3F800000));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1936, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1952, ctx->GetU32(0));
            // Rewrites the record at +1280 with its defaults, except +0, +12 and +16, which keep
            // their earlier zeros. The stores that follow then set +4 = 0x2000, +20 = base + 192,
            // +32 and +44 = the base, and +8 and +24 = 0. Because +20 and +44 are zeroed first,
            // these link stores must stay after the defaults.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 44, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 52, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1284, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1300, ctx->GetU32(13));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1312, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1324, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1288, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1304, ctx->GetU32(0));
            // The second value is used as an address: the word at its +236 is itself used as an
            // address, and the word at +192 of that address decides the branch.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192)));
            // A nonzero word picks 0x00350000 + (-30056) = 0x00348A98; zero picks 0x00320000 +
            // 4040 = 0x00320FC8. The result is stored at +1320, which is +40 of the record at
            // +1280.
            ctx->SetS32(2, (int)(0x00350000));
            if ((ctx->GetU64(3)) != (ctx->GetU64(0))) {
                ctx->SetS32(2, (int)((ctx->GetS32(2)) + (-30056)));
            } else {
                ctx->SetS32(2, (int)(0x00320000));
                ctx->SetS32(2, (int)((ctx->GetS32(2)) + (4040)));
                // FPU register 0 already holds the 1.0 bits here, so this reload leaves it
                // unchanged.
                ctx->SetS32(1, (int)(0x3F800000));
                ctx->SetFpuBits(0, ctx->GetU32(1));
            }
            // Gives the record at +1520 the same shape as the one at +1280. It gets the defaults
            // except at +0, +12 and +16, then +4 = 0x2000, +20 = base + 192, +32 and +44 = the
            // base, and +8 and +24 zero.
            ctx->SetS32(3, (int)(0x2000));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1320, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1524, ctx->GetU32(3));
            // The word at +1576, which is +56 of this record, was zeroed a few lines above, so the
            // OR with 2 stores back 2.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1576)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1540, ctx->GetU32(13));
            ctx->SetU64(2, (ctx->GetU64(2)) | (0x2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1552, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1576, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1564, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1528, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1544, ctx->GetU32(0));
            // Repeats the same test on the same chain from the second value; the chosen constant
            // goes to +1560, which is +40 of the record at +1520. Here the zero branch does not
            // reload FPU register 0, which the next lines reload anyway.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192)));
            ctx->SetS32(2, (int)(0x00350000));
            if ((ctx->GetU64(3)) != (ctx->GetU64(0))) {
                ctx->SetS32(2, (int)((ctx->GetS32(2)) + (-30056)));
            } else {
                ctx->SetS32(2, (int)(0x00320000));
                ctx->SetS32(2, (int)((ctx->GetS32(2)) + (4040)));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1560, ctx->GetU32(2));
            ctx->SetS32(5, (int)(0x2000));
            // Register 5 holds 0x2000 for the +4 fields of the records at +1340, +1460 and +1400,
            // which are filled next. The steps that build constants are interleaved with those
            // stores.
            ctx->SetS32(1, (int)(0x3F800000));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // The constants built here are 0x00510000 + 19264 = 0x00514B40, 0x00350000 + (-30232)
            // = 0x003489E8, 0x00320000 + 3856 = 0x00320F10 and 0x00320000 + 4600 = 0x003211F8.
            // Register 9 becomes -1 and register 8 becomes 1.
            ctx->SetS32(3, (int)(0x00510000));
            ctx->SetS32(2, (int)(0x00350000));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 36, ctx->GetFpuBits(0));
            ctx->SetS32(9, unchecked((int)(0xFFFFFFFF)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 56, ctx->GetU32(0));
            ctx->SetS32(3, (int)((ctx->GetS32(3)) + (19264)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 8, ctx->GetU32(0));
            ctx->SetS32(2, (int)((ctx->GetS32(2)) + (-30232)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 20, ctx->GetU32(0));
            ctx->SetS32(4, (int)(0x00320000));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 24, ctx->GetU32(0));
            ctx->SetS32(4, (int)((ctx->GetS32(4)) + (3856)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 28, ctx->GetU32(0));
            ctx->SetS32(6, (int)(0x00320000));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 32, ctx->GetU32(0));
            ctx->SetS32(8, (int)(0x00000001));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 40, ctx->GetU32(0));
            ctx->SetS32(6, (int)((ctx->GetS32(6)) + (4600)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 44, ctx->GetU32(0));
            // 0xFFFF0000 OR 0x0000FDFF gives 0xFFFFFDFF, a mask that clears only bit 9 (0x200) of
            // the low word when applied to the flags word below.
            ctx->SetS32(7, unchecked((int)(0xFFFF0000)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 48, ctx->GetU32(0));
            ctx->SetU64(7, (ctx->GetU64(7)) | (0x0000FDFF));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 52, ctx->GetU32(0));
            // Record +1340 gets +8 = -1, +20 = 0x00514B40, +40 = 0x003489E8, +32 and +44 = the
            // base, and +24 = 0, with +4 written as 0x2000 again. Its +0, +12 and +16 keep their
            // earlier zeros.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1348, ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1360, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1380, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1344, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1372, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1384, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1364, ctx->GetU32(0));
            // Record +1460 follows the same pattern: +20 = base + 192, +32 and +44 = the base, +40
            // = 0x00320F10, and +8 and +24 zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 36, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 56, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 44, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 52, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1480, ctx->GetU32(13));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1492, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1500, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1464, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1504, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1468, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1484, ctx->GetU32(0));
            // Record +1400 gets +20 = base + 192, +40 = 0x003211F8, +32 = the base, and +8, +24
            // and +28 zero. Its +44 keeps the zero written just before.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 36, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 4, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 56, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 44, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 52, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1420, ctx->GetU32(13));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1440, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1404, ctx->GetU32(5));
            // Stores 1 at +1868, and the second value from register 16 at both +912 and +1828.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1868, ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 912, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1828, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1424, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1428, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1432, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1408, ctx->GetU32(0));
            // Clears many words between +1832 and +1956, plus +12 and +16 of the base. +1896 gets
            // -1 from register 9 instead, and +1836 is overwritten after the helper calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1840, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1856, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1836, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1860, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1864, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1848, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1844, ctx->GetU32(0));
            // Reads the flags word at +116, sets bit 8 (0x100) and clears bit 9 with the mask in
            // register 7, then writes it back. For example, 0x200 becomes 0x300 and then 0x100,
            // while 0x0 becomes 0x100; other bits of the low word are kept.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116)));
            // This bit pattern goes through FPU register 0 to +1020 via register 14. The records
            // above all took their +36 value before this reload.
            ctx->SetS32(1, (int)(0x39800000));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(2, (ctx->GetU64(2)) | (0x100));
            // +1928 is cleared here and then set to 1 from register 8 just before the call below;
            // the later store is the one that remains.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1928, ctx->GetU32(0));
            ctx->SetU64(2, (ctx->GetU64(2)) & (ctx->GetU64(7)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 116, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1900, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1888, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1832, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1884, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 96, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1872, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1920, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1924, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1876, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1904, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1912, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1948, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1956, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1892, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1896, ctx->GetU32(9));
            // sub_003BD250 is entered with register 4 = 0x00320F10, 5 = 0x2000, 6 = 0x003211F8 and
            // 7 = 0xFFFFFDFF, as left by the steps above. Its result in register 2 becomes
            // register 4 for the next call.
            ctx->SetU64(31, (ulong)(0x0032005C));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1928, ctx->GetU32(8));
            sub_003BD250(ctx, ram);        // jal 0x003BD250
            // The next call gets registers 7 and 8 as zero, 5 = 0x390, 6 = 0x10, and register 4 =
            // the previous call's result.
            ctx->SetU64(7, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetS32(5, (int)(0x00000390));
            ctx->SetS32(6, (int)(0x00000010));
            ctx->SetU64(31, (ulong)(0x00320074));
            ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            sub_003BFC60(ctx, ram);        // jal 0x003BFC60
            // The result is kept in register 16, so the second value it held is read back from
            // +1828 into register 17; this is why it was stored there.
            ctx->SetU64(16, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1828)));
            ctx->SetU64(31, (ulong)(0x00320084));
            ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
            // Called with register 4 = the new record held in register 16.
            sub_0017E4B8(ctx, ram);        // jal 0x0017E4B8
            // The new record gets 0x004E0000 + (-19488) = 0x004DB3E0 at +24, 0x004E0000 + (-19416)
            // = 0x004DB428 at +0, and the second value at +896. The base keeps a link to it at
            // +1836.
            ctx->SetS32(3, (int)(0x004E0000));
            ctx->SetS32(2, (int)(0x004E0000));
            ctx->SetS32(3, (int)((ctx->GetS32(3)) + (-19488)));
            ctx->SetS32(2, (int)((ctx->GetS32(2)) + (-19416)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(3));
            ctx->SetS32(4, (int)(0x00510000));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            // sub_00317018 gets register 4 = 0x00510000 + 15408 = 0x00513C30, register 5 = the
            // base and register 6 = 0.
            ctx->SetU64(5, (ctx->GetU64(18)) + (ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 896, ctx->GetU32(17));
            ctx->SetS32(4, (int)((ctx->GetS32(4)) + (15408)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1836, ctx->GetU32(16));
            ctx->SetU64(31, (ulong)(0x003200B8));
            ctx->SetU64(6, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            sub_00317018(ctx, ram);        // jal 0x00317018
            // The base address is returned in register 2, and +1880 is cleared after the last
            // call.
            ctx->SetU64(2, (ctx->GetU64(18)) + (ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1880, ctx->GetU32(0));
            // Restores registers 16, 17 and 18 and the return address from the frame, then
            // releases its 64 bytes. This must come after every store through register 18, which
            // holds the base until here.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)((ctx->GetS32(29)) + (64)));
            // Passes the restored return address to the dispatcher as the method's last step.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
