/*
 * Two routines that work on one object whose address arrives in register 4. Both use the
 * CpuContext register file and emulated RAM, with register 29 as the stack pointer and register 31
 * as the return address. sub_00330070 calls sub_00338260 on the object and writes a fixed set of
 * fields. It clears the sub-blocks at offsets 1344, 1376, 1392 and 1476, starts the 1412 block
 * with sub_00350EA0, and keeps the result of sub_004127D8 at offset 1512. sub_00330240 rewrites
 * the words at offsets 0, 24 and 896, then walks the node chains at 1392 and 1376 using the flag
 * words the first routine sets to 1. It passes the contents of offsets 1340, 1492, 1496, 1512 and
 * 1476 to further calls and ends with sub_00338358.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Source PS2 address: 00330070
        public static unsafe void sub_00330070(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the body is skipped entirely; the
            // constant is this routine's own address 0x00330070 written in decimal.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(3342448u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            // A 64-byte frame is opened by lowering register 29. Registers 16 and 17 are saved as
            // full 128-bit values and register 31 as 64 bits, matching the reloads just before the
            // return.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
            (*ctx).SetU64(31, 3342472ul);
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // Register 16 keeps the object address across every call, copied from argument
            // register 4 by adding register 0, which serves as the zero source throughout.
            // sub_00338260 is called with register 4 still holding that address.
            sub_00338260(ctx, ram);
            (*ctx).SetS32(17, 1);
            (*ctx).SetS32(3, 5111808);
            (*ctx).SetS32(2, 5111808);
            (*ctx).SetS32(4, 5111808);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -21040);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -20912);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -20968);
            // The words at offsets 24, 0 and 896 come from one shared upper value, 5111808, plus
            // -21040, -20912 and -20968. sub_00330240 writes the same three values back to the
            // same offsets. Register 17 holds 1 from here on as a constant.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24u, (*ctx).GetU32(3));
            (*ctx).SetS32(5, (*ctx).GetS32(16) + 1376);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(4));
            (*ctx).SetS32(3, (*ctx).GetS32(16) + 1392);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 896u, (*ctx).GetU32(2));
            (*ctx).SetS32(4, (*ctx).GetS32(16) + 1412);
            // Registers 5 and 3 point at the sub-blocks at offsets 1376 and 1392; each gets words
            // +0 and +4 zeroed and word +8 set to 1. sub_00330240 reads +4 as the head of a node
            // chain and re-reads +8 on every step to decide whether to act on a node.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1376u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 8u, (*ctx).GetU32(17));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1392u, (*ctx).GetU32(0));
            (*ctx).SetU64(31, 3342552ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 8u, (*ctx).GetU32(17));
            // Register 4 is object + 1412 here, so sub_00350EA0 works on that sub-block;
            // sub_00330240 later passes the same address to sub_00350EB8.
            sub_00350EA0(ctx, ram);
            // The three words of the sub-block at 1476 are zeroed, +0 here and +8 and +4 through
            // register 4. Meanwhile a fixed bit pattern goes into FPU register 0 for the store at
            // offset 1308.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1476u, (*ctx).GetU32(0));
            (*ctx).SetS32(4, (*ctx).GetS32(16) + 1476);
            (*ctx).SetS32(1, 1114636288);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).SetS32(2, -65536);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(0));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(0));
            (*ctx).SetS32(3, -1);
            // Offsets 1292 and 1508 get all ones in their low 32 bits. -65536 is 0xFFFF0000, ORing
            // 65535 fills the low half, and register 3 is set to -1.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1292u, (*ctx).GetU32(2));
            (*ctx).SetS32(8, (*ctx).GetS32(16) + 1344);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1508u, (*ctx).GetU32(3));
            (*ctx).SetS32(9, -1073807360);
            (*ctx).SetU64(9, (*ctx).GetU64(9) | 65535ul);
            (*ctx).SetU64(9, (*ctx).GetU64(9) << 2);
            (*ctx).SetU64(9, (*ctx).GetU64(9) | 3ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1308u, (*ctx).GetFpuBits(0));
            (*ctx).SetS32(10, -1073807360);
            (*ctx).SetU64(10, (*ctx).GetU64(10) | 65535ul);
            (*ctx).SetU64(10, (*ctx).GetU64(10) << 3);
            (*ctx).SetU64(10, (*ctx).GetU64(10) | 7ul);
            // The low word at 1264 is zeroed before the 64-bit read of 1264 below, so the masks
            // can only change the upper word at 1268. sub_00330240 tests this low word and calls
            // sub_00330550 only when it is nonzero.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1264u, (*ctx).GetU32(0));
            (*ctx).SetS32(11, -1073807360);
            (*ctx).SetU64(11, (*ctx).GetU64(11) | 65535ul);
            (*ctx).SetU64(11, (*ctx).GetU64(11) << 6);
            (*ctx).SetU64(11, (*ctx).GetU64(11) | 63ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 912u, (*ctx).GetU32(0));
            (*ctx).SetS32(12, -1073807360);
            (*ctx).SetU64(12, (*ctx).GetU64(12) | 65535ul);
            (*ctx).SetU64(12, (*ctx).GetU64(12) << 4);
            (*ctx).SetU64(12, (*ctx).GetU64(12) | 15ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1388u, (*ctx).GetU32(0));
            (*ctx).SetS32(13, -1073807360);
            (*ctx).SetU64(13, (*ctx).GetU64(13) | 65535ul);
            (*ctx).SetU64(13, (*ctx).GetU64(13) << 5);
            (*ctx).SetU64(13, (*ctx).GetU64(13) | 31ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1408u, (*ctx).GetU32(0));
            (*ctx).SetS32(4, 5832704);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1340u, (*ctx).GetU32(0));
            (*ctx).SetS32(5, -1046282240);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1404u, (*ctx).GetU32(0));
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -16576);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1296u, (*ctx).GetU32(0));
            (*ctx).SetU64(5, (*ctx).GetU64(5) | 38141ul);
            // Registers 4 to 7 are being loaded as arguments for sub_004127D8: an address from
            // 5832704 - 16576, a fixed bit pattern in register 5, and zero in registers 6 and 7.
            // sub_00330240 passes the same register 4 and 5 values, with register 6 set to 1, to
            // sub_0040DD78 when offset 1512 is nonzero.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1300u, (*ctx).GetU32(0));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Register 8 points at the sub-block at 1344, and its words +0 through +16 are all
            // cleared.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(8) + 8u, (*ctx).GetU32(0));
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1344u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(8) + 4u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(8) + 12u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(8) + 16u, (*ctx).GetU32(0));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
            (*ctx).SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 1264u));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 116u));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(9));
            // FPU register 0 now holds zero bits copied from register 0, so offsets 1436, 1432,
            // 1428 and 1452 are cleared through the FPU path.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1436u, (*ctx).GetFpuBits(0));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(10));
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 768ul);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(11));
            // The word at offset 116 keeps its other bits, and bits 8 and 9 (768) are set.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 116u, (*ctx).GetU32(3));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(12));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1432u, (*ctx).GetFpuBits(0));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(13));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1428u, (*ctx).GetFpuBits(0));
            // The 64-bit value at 1264 has all five masks ANDed in, so bits 32 through 36 end
            // clear.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 1264u, (*ctx).GetU64(2));
            // Offsets 1276, 1284 and 1464 get 1 from register 17; the stores that follow clear the
            // remaining fields.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1276u, (*ctx).GetU32(17));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1284u, (*ctx).GetU32(17));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 916u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1272u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1280u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1288u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1312u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1452u, (*ctx).GetFpuBits(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1464u, (*ctx).GetU32(17));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1456u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1468u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1492u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1496u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1500u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1504u, (*ctx).GetU32(0));
            (*ctx).SetU64(31, 3342884ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1460u, (*ctx).GetU32(0));
            sub_004127D8(ctx, ram);
            // sub_004127D8's result in register 2 is kept at offset 1512. Register 2 is then set
            // to the object address as this routine's result before the saved registers and the
            // frame are restored.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1512u, (*ctx).GetU32(2));
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            // Control returns through the dispatcher, using the return address reloaded into
            // register 31.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        // Source PS2 address: 00330240
        public static unsafe void sub_00330240(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // Same entry check as above, here with this routine's address 0x00330240.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(3342912u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
            (*ctx).SetS32(2, 5111808);
            // A 144-byte frame holds registers 16 to 23 as 128-bit values from +128 down to +16,
            // and register 31 at +0. Register 17 keeps the object address from register 4, and
            // register 16 keeps the second argument from register 5.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(17));
            (*ctx).SetS32(3, 5111808);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(16));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(18));
            (*ctx).SetS32(4, 5111808);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(19));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -21040);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(20));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -20968);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(21));
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -20912);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(22));
            (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(23));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
            // The same three values that sub_00330070 writes go back to offsets 24, 896 and 0
            // before any call runs.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 24u, (*ctx).GetU32(2));
            (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1264u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 896u, (*ctx).GetU32(3));
            // Only a nonzero low word at 1264 is used as a pointer. The word at its +28 goes in
            // register 5, and sub_00330550 is called with the object in register 4.
            bool cond_2 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0u, (*ctx).GetU32(4));
            if (!cond_2)
            {
                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 28u));
                (*ctx).SetU64(31, 3343016ul);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_00330550(ctx, ram);
            }
            (*ctx).SetS32(18, (*ctx).GetS32(17) + 1392);
            (*ctx).SetU64(23, (*ctx).GetU64(16) & 1ul);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
            (*ctx).SetU64(22, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetS32(19, (*ctx).GetS32(17) + 1376);
            (*ctx).SetS32(20, (*ctx).GetS32(17) + 1476);
            // Registers 18 to 21 hold the addresses of sub-blocks 1392, 1376, 1476 and 1412, and
            // register 22 also holds 1392. Register 23 keeps bit 0 of the second argument for the
            // final branch. Register 3 gets the chain head from 1392+4, and an empty chain skips
            // the loop.
            bool cond_3 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(21, (*ctx).GetS32(17) + 1412);
            if (!cond_3)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                // Each node is two words: +0 is a payload pointer and +4 the next node. The flag
                // at 1392+8 is re-read every pass, and calls happen only while it is nonzero.
                // Register 16 carries the next pointer across the call, and a zero next pointer
                // ends the walk.
                while (true)
                {
                    (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
                    bool cond_14 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                    if (!cond_14)
                    {
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0u));
                        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                        // The call target comes from the payload's first word, W. The word at W+12
                        // is the function address, and the signed 16-bit value at W+8 is added to
                        // the payload pointer to form register 4. For example, a payload at 0x1000
                        // with offset 8 calls with register 4 = 0x1008.
                        uint functionAddress_15 = (*ctx).GetU32(3);
                        (*ctx).SetU64(31, 3343088ul);
                        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(functionAddress_15, ctx, ram);
                    }
                    (*ctx).SetU64(3, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) break;
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                }
            }
            (*ctx).SetU64(31, 3343108ul);
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // sub_003DD0C0 is given the 1392 sub-block after the walk; it is called on that block
            // again near the end.
            sub_003DD0C0(ctx, ram);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1340u));
            // A nonzero word at 1340 is passed in register 4 to sub_004525B8 and then zeroed, so a
            // second pass finds nothing there.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
            }
            else
            {
                (*ctx).SetU64(31, 3343128ul);
                sub_004525B8(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1340u, (*ctx).GetU32(0));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
            }
            if (!((*ctx).GetU64(3) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
                // The 1376 chain uses the same node layout and the same flag test. Here
                // sub_00115A88 is called with the payload in register 4 and 3 in register 5, and
                // zero payloads are skipped.
                while (true)
                {
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
                    bool cond_19 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                    if (!cond_19)
                    {
                        bool cond_20 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                        (*ctx).SetU64(3, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        if (!cond_20)
                        {
                            (*ctx).SetU64(31, 3343180ul);
                            (*ctx).SetS32(5, 3);
                            sub_00115A88(ctx, ram);
                        }
                    }
                    (*ctx).SetU64(3, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) break;
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
                }
            }
            (*ctx).SetU64(31, 3343200ul);
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // sub_003DD0C0 now handles the 1376 block.
            sub_003DD0C0(ctx, ram);
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1492u));
            bool cond_24 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            (*ctx).SetS32(6, 1);
            // Offsets 1492 and 1496 are each passed in register 5 to sub_0040DE70, with a fixed
            // address in register 4 and 1 in register 6, and then zeroed; a zero field is skipped.
            // The address used for 1496 is the same 5832704 - 16576 used for 1512.
            if (!cond_24)
            {
                (*ctx).SetS32(4, 5767168);
                (*ctx).SetU64(31, 3343224ul);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 21856);
                sub_0040DE70(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1492u, (*ctx).GetU32(0));
            }
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1496u));
            bool cond_25 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, 5832704);
            if (!cond_25)
            {
                (*ctx).SetS32(6, 1);
                (*ctx).SetU64(31, 3343252ul);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -16576);
                sub_0040DE70(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 1496u, (*ctx).GetU32(0));
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1512u));
            bool cond_26 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, 5832704);
            // For 1512, sub_0040DD78 receives the register 4 and 5 values that sub_00330070 gave
            // sub_004127D8, with register 6 set to 1. The field itself is not cleared here.
            if (!cond_26)
            {
                (*ctx).SetS32(5, -1046282240);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -16576);
                (*ctx).SetU64(5, (*ctx).GetU64(5) | 38141ul);
                (*ctx).SetU64(31, 3343288ul);
                (*ctx).SetS32(6, 1);
                sub_0040DD78(ctx, ram);
            }
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1476u));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4u));
            (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1u : 0u);
            // Registers 3 and 4 start as the words at 1476+0 and 1476+4. When the first is below
            // the second (unsigned compare), register 3 steps by 4 until a test finds it no longer
            // below, and no memory is touched. For example, 0x100 and 0x108: 0x104 passes the
            // test, 0x108 does not, and register 3 ends at 0x10C.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 0u));
            }
            else
            {
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                bool cond_30;
                do
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1u : 0u);
                    cond_30 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                }
                while (cond_30);
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 0u));
            }
            // Register 4 is reloaded from 1476+0, and a nonzero value goes to sub_003C0540.
            // Register 5 is set to 2 on both paths for the next call.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(5, 2);
            }
            else
            {
                (*ctx).SetU64(31, 3343356ul);
                sub_003C0540(ctx, ram);
                (*ctx).SetS32(5, 2);
            }
            (*ctx).SetU64(31, 3343368ul);
            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            // sub_00350EB8 gets the 1412 block and 2, then sub_003DD0C0 runs a second time on the
            // 1392 and 1376 blocks.
            sub_00350EB8(ctx, ram);
            (*ctx).SetU64(31, 3343376ul);
            (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
            sub_003DD0C0(ctx, ram);
            (*ctx).SetU64(31, 3343384ul);
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            sub_003DD0C0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3343396ul);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // sub_00338358 gets the object in register 4 and zero in register 5.
            sub_00338358(ctx, ram);
            // Only when bit 0 of the second argument was set does sub_003BD250's result go in
            // register 4, with the object in register 5, for sub_003BFF60. Register 16 is reloaded
            // from the frame before the test and again after those calls, so it holds the saved
            // value on both paths.
            bool cond_37 = (*ctx).GetU64(23) == (*ctx).GetU64(0);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
            if (!cond_37)
            {
                (*ctx).SetU64(31, 3343412ul);
                sub_003BD250(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3343424ul);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_003BFF60(ctx, ram);
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
            }
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
            // All saved registers and register 31 come back from the frame, and the 144 bytes are
            // released before the dispatcher return.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
