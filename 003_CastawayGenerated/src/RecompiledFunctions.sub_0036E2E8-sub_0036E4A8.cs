using Castaway.Core;
namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /*
        Address: 0x0036E2E8
        */
        public static unsafe void sub_0036E2E8(CpuContext* ctx, byte* ram) {
            // CheckEntry receives this routine's own address (3597032 is 0x0036E2E8). When it
            // returns true, the routine exits before the stack or any register is touched.
            if (RuntimeDispatcher.CheckEntry(3597032u, ctx,ram)) return;
            // 0x0036e2e8: addiu        sp,sp,-0x50
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
            // 0x0036e2ec: sq           s2,0x20(sp)
            Ps2Memory.Write128(ctx,ram,(*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
            // 0x0036e2f0: sq           s0,0x40(sp)
            Ps2Memory.Write128(ctx,ram,(*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
            // 0x0036e2f4: daddu        s2,a0,zero
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x0036e2f8: sq           s1,0x30(sp)
            Ps2Memory.Write128(ctx,ram,(*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
            // 0x0036e2fc: sq           s3,0x10(sp)
            Ps2Memory.Write128(ctx,ram,(*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
            // 0x0036e300: sd           ra,0x0(sp)
            Ps2Memory.Write64(ctx,ram,(*ctx).GetU32(29), (*ctx).GetU64(31));
            // 0x0036e304: lw           v0,0x0(s2)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(18)));
            // 0x0036e308: lw           v1,0x8(s2)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(18) + 8u));
            // 0x0036e30c: sll          v0,v0,0x2
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
            // 0x0036e310: addu         v0,v0,v1
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
            // 0x0036e314: lw           s1,-0x4(v0)
            (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(2) + 4294967292u));
            // 0x0036e318: lw           v1,0x0(s1)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(17)));
            // 0x0036e31c: sra          v1,v1,0x4
            (*ctx).SetS32(3, (*ctx).GetS32(3) >> 4);
            // 0x0036e320: and          v1,v1,0x1
            (*ctx).SetU64(3, (*ctx).GetU64(3) & 1ul);
            // 0x0036e324: xori         v1,v1,0x1
            (*ctx).SetU64(3, (*ctx).GetU64(3) ^ 1ul);
            // 0x0036e328: bne          v1,zero,LAB_0036e418
            bool d = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            // 0x0036e32c: daddu        s3,s1,zero
            (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // The block runs only when bit 4 of the first word of the list's last entry is set.
            // Bit 4 clear skips straight to LAB_0036e418, with s1 still holding that last entry.
            // The s3 = 0 above is the delay slot, so it runs on both paths before this test.
            if (!d) {
                // 0x0036e330: jal          FUN_003a38a0
                (*ctx).SetU64(31, 3597112ul);
                // The result comes back in v0 (register 2). The next step copies it into register
                // 16, where it later becomes the dividend.
                sub_003A38A0(ctx, ram);
                // 0x0036e334: daddu        a0,v0,zero
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // 0x0036e338: jal          FUN_003a8700
                (*ctx).SetU64(31, 3597124ul);
                // 0x0036e33c: daddu        a1,s1,zero
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // The delay-slot write happens before this call, so the callee receives the
                // list's last entry in a0. Its result in v0 becomes the divisor.
                sub_003A8700(ctx, ram);
                // Both operands are taken as unsigned 32-bit values, matching an unsigned divide.
                uint b = (*ctx).GetU32(16);
                uint c = (*ctx).GetU32(2);
                // C# integer division by zero throws, so a zero divisor is handled here instead.
                // It yields LO all ones and HI equal to the dividend. Otherwise, for example, b =
                // 10 and c = 3 give LO = 3 and HI = 1. Both results are sign-extended from 32
                // bits.
                if (c == 0) {
                    (*ctx).LO = 0xFFFFFFFFFFFFFFFFul;
                    (*ctx).HI = (ulong)(int)b;
                } else {
                    (*ctx).LO = (ulong)(int)(b / c);
                    (*ctx).HI = (ulong)(int)(b % c);
                }
                // 0x0036e344: bne          v0,zero,LAB_0036e358
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                    // Break code 7 is raised only for a zero divisor, and only after HI and LO are
                    // already set. If Break returns, s3 takes HI, which is the whole dividend.
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                // 0x0036e348: mfhi         v1
                (*ctx).SetU64(3, (*ctx).HI);
                // 0x0036e350: daddu        s3,v1,zero
                (*ctx).SetU64(19, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            // LAB_0036e358:
            // 0x0036e358: lui          a3,0x4a00
            (*ctx).SetS32(7, 4849664);
            // 0x0036e35c: lw           s0,-0x5f14(a3)
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(7) + 4294964772u));
            // 0x0036e360: beq          s0,zero,LAB_0036e3cc
            bool e = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            // 0x0036e364: lui          v1,0x4a00
            (*ctx).SetS32(3, 4849664);
            // A non-zero head at the global word means a free slot can be reused. It is popped by
            // writing its +12 link back as the new head, and bit 2 of its flags is set. If the
            // second list's count at +4 is below the value at +0, the slot is stored at index
            // count in the array at +8 and count is raised. Otherwise bit 2 is cleared again. The
            // slot's +12 is then overwritten with s3, so the free link is gone. Its +8 word is
            // kept.
            if (!e) {
                // 0x0036e368: lw           v0,0x0(s0)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(16)));
                // 0x0036e36c: lw           a0,0xc(s0)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(16) + 12u));
                // 0x0036e370: lw           a1,-0x19d4(v1)
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(3) + 4294958964u));
                // 0x0036e374: ori          a2,v0,0x4
                (*ctx).SetU64(6, (*ctx).GetU64(2) | 4ul);
                // 0x0036e378: sw           a0,-0x5f14(a3)
                Ps2Memory.Write32(ctx,ram,(*ctx).GetU32(7) + 4294964772u, (*ctx).GetU32(4));
                // 0x0036e37c: sw           a2,0x0(s0)
                Ps2Memory.Write32(ctx,ram,(*ctx).GetU32(16), (*ctx).GetU32(6));
                // 0x0036e380: lw           a0,0x4(a1)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(5) + 4u));
                // 0x0036e384: lw           v0,0x0(a1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(5)));
                // 0x0036e388: slt          v0,a0,v0
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0));
                // 0x0036e38c: beq          v0,zero,LAB_0036e3b4
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                    // 0x0036e390: lw           v0,0x8(a1)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(5) + 8u));
                    // 0x0036e3a0: sll          a3,a0,0x2
                    (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
                    // 0x0036e3a4: addiu        a0,a0,0x1
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                    // 0x0036e3a8: addu         a3,a3,v0
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    // 0x0036e3ac: sw           s0,0x0(a3)
                    Ps2Memory.Write32(ctx,ram,(*ctx).GetU32(3), (*ctx).GetU32(16));
                    // 0x0036e3b0: sw           a0,0x4(a1)
                    Ps2Memory.Write32(ctx,ram,(*ctx).GetU32(5) + 4u, (*ctx).GetU32(4));
                } else {
                    // 0x0036e394: li           v0,-0x5
                    (*ctx).SetS32(2, -5);
                    // 0x0036e398: and          v0,a2,v0
                    (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2));
                    // 0x0036e39c: sw           v0,0x0(s0)
                    Ps2Memory.Write32(ctx,ram,(*ctx).GetU32(16), (*ctx).GetU32(2));
                }
                // LAB_0036e3b4:
                // 0x0036e3b8: sw           s3,0xc(s0)
                Ps2Memory.Write32(ctx,ram,(*ctx).GetU32(16) + 12u, (*ctx).GetU32(19));
                // 0x0036e3bc: daddu        s1,s0,zero
                (*ctx).SetU64(17, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            } else {
                // LAB_0036e3cc:
                // 0x0036e3cc: lui          v0,0x4f40
                (*ctx).SetS32(2, 5439488);
                // 0x0036e3d0: addiu        a1,zero,0x10
                (*ctx).SetS32(5, 16);
                // 0x0036e3d4: jal          FUN_003ad6b8
                (*ctx).SetU64(31, 3597268ul);
                // 0x0036e3d8: lw           a0,-0x4a58(v0)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(2) + 4294940952u));
                // With no free slot, a new object is obtained from this call. It receives a1 = 16
                // and a0 loaded from a global word. The result in v0 becomes s0 and s1.
                sub_003AD6B8(ctx, ram);
                // 0x0036e3dc: daddu        s0,v0,zero
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // 0x0036e3e0: addiu        a1,zero,0x7
                (*ctx).SetS32(5, 7);
                // 0x0036e3e4: daddu        a0,s0,zero
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // 0x0036e3e8: jal          FUN_003acb48
                (*ctx).SetU64(31, 3597288ul);
                // 0x0036e3ec: daddu        s1,s0,zero
                (*ctx).SetU64(17, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // This call gets the new object and 7. Fields +12 (the s3 value) and +8 are
                // written only after it returns, so they replace anything it stored there.
                sub_003ACB48(ctx, ram);
                // 0x0036e3f0: lui          v1,0x5000
                (*ctx).SetS32(3, 5242880);
                // 0x0036e3f4: sw           s3,0xc(s0)
                Ps2Memory.Write32(ctx,ram,(*ctx).GetU32(16) + 12u, (*ctx).GetU32(19));
                // 0x0036e3f8: addiu        v1,v1,-0x6a90
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -27280);
                // 0x0036e3fc: sw           v1,0x8(s0)
                Ps2Memory.Write32(ctx,ram,(*ctx).GetU32(16) + 8u, (*ctx).GetU32(3));
            }
            }
            // LAB_0036e418:
            // 0x0036e418: lw           v0,0x0(s2)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(18)));
            // 0x0036e41c: addiu        s0,zero,0x13e8
            (*ctx).SetS32(16, 5111808);
            // 0x0036e420: blez         v0,LAB_0036e4ac
            bool h = (*ctx).GetS64(2) <= 0L;
            // A count of zero or less skips the handler call and the pop. The object is then
            // simply appended to an empty list.
            if (!h) {
                // 0x0036e424: lw           v1,0x8(s2)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(18) + 8u));
                // 0x0036e428: sll          v0,v0,0x2
                (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                // 0x0036e42c: lui          a1,0x4e00
                (*ctx).SetS32(5, 5111808);
                // 0x0036e430: addiu        a2,s0,-0x1920
                (*ctx).SetS32(6, (*ctx).GetS32(16) + -6424);
                // 0x0036e434: addu         v0,v0,v1
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                // 0x0036e438: addiu        a1,a1,-0x18c0
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -6264);
                // 0x0036e43c: lw           t0,-0x4(v0)
                (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(2) + 4294967292u));
                // 0x0036e440: addiu        a3,zero,0xa0
                (*ctx).SetS32(7, 160);
                // 0x0036e444: lw           v0,0x8(t0)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(8) + 8u));
                // 0x0036e448: lhu          a0,0x10(v0)
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx,ram,(*ctx).GetU32(2) + 16u));
                // 0x0036e44c: lw           v1,0x14(v0)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(2) + 20u));
                // The handler address is captured before the delay slot rewrites a0. The target is
                // taken from the table at the object's +8 word, at offset 0x14.
                uint i = (*ctx).GetU32(3);
                // 0x0036e450: jalr         v1
                (*ctx).SetU64(31, 3597368ul);
                // 0x0036e454: addu         a0,t0,a0
                (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
                // a0 is the object plus the halfword at table offset 0x10. After the call the
                // count is read again from memory, so the decrement applies to whatever value the
                // handler left. s2 survives the call as a saved register.
                RuntimeDispatcher.CallIndirect(i, ctx, ram);
                // 0x0036e458: lw           v0,0x0(s2)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(18)));
                // 0x0036e45c: addiu        v0,v0,-0x1
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                // 0x0036e460: sw           v0,0x0(s2)
                Ps2Memory.Write32(ctx,ram,(*ctx).GetU32(18), (*ctx).GetU32(2));
            }
            // 0x0036e464: lw           v1,0x0(s2)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(18)));
            // 0x0036e468: lui          a1,0x4e00
            (*ctx).SetS32(5, 5111808);
            // 0x0036e46c: lw           a0,0x8(s2)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(18) + 8u));
            // 0x0036e470: addiu        a2,s0,-0x1920
            (*ctx).SetS32(6, (*ctx).GetS32(16) + -6424);
            // 0x0036e474: sll          v0,v1,0x2
            (*ctx).SetS32(2, (int)(*ctx).GetU32(3) << 2);
            // 0x0036e478: addiu        a1,a1,-0x1950
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -6480);
            // 0x0036e47c: addu         v0,v0,a0
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            // 0x0036e480: addiu        v1,v1,0x1
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
            // 0x0036e484: sw           s1,0x0(v0)
            Ps2Memory.Write32(ctx,ram,(*ctx).GetU32(2), (*ctx).GetU32(17));
            // 0x0036e488: addiu        a3,zero,0x8a
            (*ctx).SetS32(7, 138);
            // 0x0036e48c: sw           v1,0x0(s2)
            Ps2Memory.Write32(ctx,ram,(*ctx).GetU32(18), (*ctx).GetU32(3));
            // 0x0036e490: lw           v0,0x8(s1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(17) + 8u));
            // 0x0036e494: lhu          a0,0x8(v0)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx,ram,(*ctx).GetU32(2) + 8u));
            // 0x0036e498: lw           v1,0xc(v0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(2) + 12u));
            // The table's entry at 0x0C is called with a0 adjusted by the halfword at 0x08. The
            // object is already stored at the list's top and the count already raised, so the
            // handler sees it in place.
            uint j = (*ctx).GetU32(3);
            // 0x0036e49c: jalr         v1
            (*ctx).SetU64(31, 3597444ul);
            // 0x0036e4a0: addu         a0,s1,a0
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // The register values the handler leaves are overwritten by the restores below, except
            // v0, v1 and the argument registers.
            RuntimeDispatcher.CallIndirect(j, ctx, ram);
            // lq           s0,0x40(sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx,ram,(*ctx).GetU32(29) + 64u));
            // lq           s1,0x30(sp)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx,ram,(*ctx).GetU32(29) + 48u));
            // lq           s2,0x20(sp)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx,ram,(*ctx).GetU32(29) + 32u));
            // lq           s3,0x10(sp)
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx,ram,(*ctx).GetU32(29) + 16u));
            // ld           ra,0x0(sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx,ram,(*ctx).GetU32(29)));
            // jr           ra
            // addiu        sp,sp,0x50
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
            // OnReturn receives ra as reloaded from the stack, not the value the last handler call
            // left in register 31.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        /*
        Address: 0x0036E4A0
        */
        public static unsafe void sub_0036E4A0(CpuContext* ctx, byte* ram) {
            // Entry here only reports a return to ra and touches no memory.
            if (RuntimeDispatcher.CheckEntry(3597472u, ctx,ram)) return;
            // 0x0036e4a0: sync.l        
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        /*
        Address: 0x0036E4A8
        */
        public static unsafe void sub_0036E4A8(CpuContext* ctx, byte* ram) {
            // This entry only returns to ra.
            if (RuntimeDispatcher.CheckEntry(3597480u, ctx,ram)) return;
            // 0x0036e4ac: jr           ra
            // 0x0036e4b0: nop          
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
    }
}
