/*
 * Two routines that operate on an emulated CPU state (ctx registers) and a flat byte memory (ram),
 * addressed through Ps2Memory. sub_003287B8 builds a 272-byte stack frame and saves registers
 * 16–20, 31 and FPU registers 20–24. It then follows a chain of pointers from a fixed memory base,
 * and may stop early when a pointer is zero. When the chain is complete, it makes one indirect
 * call and then four more, each taking pointers to small float blocks built in the frame. It
 * restores everything and returns through RuntimeDispatcher.OnReturn. sub_00328A40 limits register
 * 6 to at most 64 in register 12 and passes control on to sub_00328A4C.
 */
namespace Castaway.Generated {
    using Castaway.Core;
    using System.Numerics;
    using System.Runtime.Intrinsics;
    using System.Runtime.Intrinsics.X86;
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Register 29 serves as the stack pointer and register 31 as the return address. Register
        /// 5 on entry is kept in register 20, so it survives the five indirect calls, and each call
        /// reads its target from memory reached through that value.
        /// </summary>
        public static unsafe void sub_003287B8(CpuContext* ctx, byte* ram) {
            // When the dispatcher returns true for this address, the whole body is skipped, so no
            // frame is allocated and no register is saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x003287B8u, ctx, ram)) { return; }
    /* 0x003287B8: Addiu */
    (*ctx).SetS32(29, (*ctx).GetS32(29) + -272);
    /* 0x003287BC: Lui */
    (*ctx).SetS32(3, 5308416);
    /* 0x003287C0: Sq */
    Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 144u), (*ctx).GetVec(20));
    /* 0x003287C4: Addiu */
    (*ctx).SetS32(3, (*ctx).GetS32(3) + 19760);
    /* 0x003287C8: Sq */
    Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 208u), (*ctx).GetVec(16));
    /* 0x003287CC: Sq */
    Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 192u), (*ctx).GetVec(17));
    /* 0x003287D0: Sq */
    Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 176u), (*ctx).GetVec(18));
    /* 0x003287D4: Sq */
    Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 160u), (*ctx).GetVec(19));
    /* 0x003287D8: Sd */
    Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29) + 128u), (*ctx).GetU64(31));
    /* 0x003287DC: Swc1 */
    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 256u), (*ctx).GetFpuBits(24));
    /* 0x003287E0: Swc1 */
    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 248u), (*ctx).GetFpuBits(23));
    /* 0x003287E4: Swc1 */
    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 240u), (*ctx).GetFpuBits(22));
    /* 0x003287E8: Swc1 */
    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 232u), (*ctx).GetFpuBits(21));
    /* 0x003287EC: Swc1 */
    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 224u), (*ctx).GetFpuBits(20));
    /* 0x003287F0: Lw */
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 884u)));
    /* 0x003287F4: Beq */
    {
        // Compares with register 0, which the MIPS convention fixes at zero. The base in register
        // 3 is 5308416 + 19760 = 5328176, so the word tested here comes from address 5328176 + 884
        // = 5329060.
        bool taken = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        /* 0x003287F8: Addu */
        (*ctx).SetU64(20, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // Register 20 has already been set from register 5 on both paths, because that step runs
        // whether or not the branch is taken. When the word at base+884 is zero, control goes
        // straight to the restore sequence.
        if (!taken) {
            /* 0x003287FC: Lw */
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 432u)));
            /* 0x00328800: Beq */
            {
                // This tests the pointer loaded from base+432. Restoring register 16 in the
                // following step is safe even if the branch falls through, because the block below
                // writes register 16 again before using it.
                bool taken0 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                /* 0x00328804: Or */
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 208u)));
                // The jump comes after register 16 has already been reloaded from sp+208. L15
                // therefore lies past the second reload at 0x00328A00, so register 16 is not read
                // twice.
                if (taken0) goto L15;
                /* 0x00328808: Lw */
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 20u)));
                /* 0x0032880C: Bne */
                {
                    // Register 7 receives the word at [r3+20] on both outcomes. A nonzero value is
                    // kept and the fallback lookup below is skipped.
                    bool taken1 = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
                    /* 0x00328810: Addu */
                    (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                    // Fallback when [r3+20] is zero: register 7 becomes 0, or else the word at
                    // offset 20 of the object pointed to by [r3+24] when that pointer is nonzero.
                    // The result is the first nonzero value in this chain, or zero.
                    if (!taken1) {
                        /* 0x00328814: Lw */
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 24u)));
                        /* 0x00328818: Beq */
                        {
                            // Register 7 is cleared before the test, so a zero pointer at [r3+24]
                            // leaves register 7 at zero and not at the stale value.
                            bool taken2 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                            /* 0x0032881C: Addu */
                            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            // Only a nonzero secondary pointer is dereferenced; reading offset 20
                            // through it gives the final register 7.
                            if (!taken2) {
                                /* 0x00328820: Lw */
                                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 20u)));
                            }
                        }
                    }
                }
                /* 0x00328824: Lw */
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(7) + 76u)));
                /* 0x00328828: Addu */
                (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                /* 0x0032882C: Addu */
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                /* 0x00328830: Mtc1 */
                (*ctx).SetFpuBits(20, (*ctx).GetU32(0));
                /* 0x00328834: Lh */
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(3) + 16u)));
                /* 0x00328838: Lw */
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 20u)));
                /* 0x0032883C: Lui */
                (*ctx).SetS32(1, 1065353216);
                /* 0x00328840: Mtc1 */
                (*ctx).SetFpuBits(21, (*ctx).GetU32(1));
                // The call target is read from offset 20 of the table entry found at [r7+76]. It
                // is captured before the next two steps, which run ahead of the call, so the
                // target is fixed first.
                uint t1 = (uint)(*ctx).GetU32(2);
                /* 0x00328844: LoadName */
                (*ctx).SetU64(31, 3311692U);
                /* 0x00328848: Addu */
                (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                // Arguments: register 4 = register 7 plus the signed 16-bit value from entry+16,
                // register 5 = the saved register 5, register 6 = 0. Example: register 7 = 0x1000
                // and a halfword of 0xFFF8 give register 4 = 0x1000 − 8 = 0x0FF8. Register 31 was
                // set to 3311692 = 0x0032884C, the address of the next step.
                RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                /* 0x0032884C: Lui */
                (*ctx).SetS32(1, 1051197440);
                /* 0x00328850: Ori */
                (*ctx).SetU64(1, (*ctx).GetU64(1) | 62915UL);
                /* 0x00328854: Mtc1 */
                (*ctx).SetFpuBits(23, (*ctx).GetU32(1));
                /* 0x00328858: Lw */
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 96u)));
                /* 0x0032885C: Lui */
                (*ctx).SetS32(2, 4980736);
                /* 0x00328860: Lwc1 */
                (*ctx).SetFpuBits(24, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 0xfffff970u) /* -1680 */));
                /* 0x00328864: Addiu */
                (*ctx).SetS32(16, (*ctx).GetS32(29) + 32);
                /* 0x00328868: Lh */
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(3) + 408u)));
                /* 0x0032886C: Mov */
                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                /* 0x00328870: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0u), (*ctx).GetFpuBits(20));
                /* 0x00328874: Addiu */
                (*ctx).SetS32(18, (*ctx).GetS32(29) + 64);
                /* 0x00328878: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 4u), (*ctx).GetFpuBits(20));
                /* 0x0032887C: Addiu */
                (*ctx).SetS32(17, (*ctx).GetS32(29) + 16);
                /* 0x00328880: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 16u), (*ctx).GetFpuBits(21));
                /* 0x00328884: Addiu */
                (*ctx).SetS32(19, (*ctx).GetS32(29) + 48);
                /* 0x00328888: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 20u), (*ctx).GetFpuBits(24));
                /* 0x0032888C: Addu */
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                /* 0x00328890: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 32u), (*ctx).GetFpuBits(20));
                /* 0x00328894: Addu */
                (*ctx).SetS32(4, (*ctx).GetS32(20) + (*ctx).GetS32(4));
                /* 0x00328898: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16) + 4u), (*ctx).GetFpuBits(21));
                /* 0x0032889C: Addu */
                (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                /* 0x003288A0: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 68u), (*ctx).GetFpuBits(12));
                /* 0x003288A4: Addu */
                (*ctx).SetU64(7, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                /* 0x003288A8: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 72u), (*ctx).GetFpuBits(12));
                /* 0x003288AC: Addu */
                (*ctx).SetU64(8, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                /* 0x003288B0: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 48u), (*ctx).GetFpuBits(21));
                /* 0x003288B4: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 52u), (*ctx).GetFpuBits(20));
                /* 0x003288B8: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 64u), (*ctx).GetFpuBits(21));
                /* 0x003288BC: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(18) + 12u), (*ctx).GetFpuBits(23));
                /* 0x003288C0: Lw */
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 412u)));
                // Second call: the object pointer is [r20+96], and the target is read at offset
                // 412 with a signed adjustment from offset 408 added to register 20 for register
                // 4. Pointer arguments: register 5 = sp, 6 = sp+16, 7 = sp+32, 8 = sp+48, 9 =
                // sp+64. The blocks hold float bit patterns: sp [f20,f20], sp+16 [f21,f24], sp+32
                // [f20,f21], sp+48 [f21,f20], sp+64 [f21,f20,f20,f23].
                uint t2 = (uint)(*ctx).GetU32(2);
                /* 0x003288C4: LoadName */
                (*ctx).SetU64(31, 3311820U);
                /* 0x003288C8: Addu */
                (*ctx).SetU64(9, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // Register 31 holds 3311820 = 0x003288CC, the address of the step after this call.
                // f24 came from 4980736 − 1680 = 4979056, and f12 was copied from f20 before the
                // call.
                RuntimeDispatcher.CallIndirect(t2, ctx, ram);
                /* 0x003288CC: Lw */
                (*ctx).SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 96u)));
                /* 0x003288D0: Lui */
                (*ctx).SetS32(2, 4980736);
                /* 0x003288D4: Lwc1 */
                (*ctx).SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 0xfffff978u) /* -1672 */));
                /* 0x003288D8: Addiu */
                (*ctx).SetS32(3, (*ctx).GetS32(29) + 96);
                /* 0x003288DC: Lh */
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(10) + 408u)));
                /* 0x003288E0: Addu */
                (*ctx).SetU64(9, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                /* 0x003288E4: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0u), (*ctx).GetFpuBits(20));
                /* 0x003288E8: Addu */
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                /* 0x003288EC: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 4u), (*ctx).GetFpuBits(22));
                /* 0x003288F0: Addu */
                (*ctx).SetS32(4, (*ctx).GetS32(20) + (*ctx).GetS32(4));
                /* 0x003288F4: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 16u), (*ctx).GetFpuBits(21));
                /* 0x003288F8: Addiu */
                (*ctx).SetS32(8, (*ctx).GetS32(29) + 80);
                /* 0x003288FC: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(17) + 4u), (*ctx).GetFpuBits(21));
                /* 0x00328900: Addu */
                (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                /* 0x00328904: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 32u), (*ctx).GetFpuBits(20));
                /* 0x00328908: Addu */
                (*ctx).SetU64(7, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                /* 0x0032890C: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16) + 4u), (*ctx).GetFpuBits(21));
                /* 0x00328910: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 80u), (*ctx).GetFpuBits(21));
                /* 0x00328914: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 84u), (*ctx).GetFpuBits(20));
                /* 0x00328918: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 96u), (*ctx).GetFpuBits(21));
                /* 0x0032891C: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 100u), (*ctx).GetFpuBits(20));
                /* 0x00328920: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 104u), (*ctx).GetFpuBits(20));
                /* 0x00328924: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3) + 12u), (*ctx).GetFpuBits(23));
                /* 0x00328928: Lw */
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(10) + 412u)));
                // The object pointer at [r20+96] and register 2 are loaded again here because the
                // call just made may have changed temporary registers. This call passes register 9
                // = sp+96 with [f21,f20,f20,f23], and register 8 = sp+80 with [f21,f20]. Register
                // 5 (sp) now starts with [f20,f22], where f22 was read from 4980736 − 1672.
                // Register 6 (sp+16) holds [f21,f21].
                uint t3 = (uint)(*ctx).GetU32(2);
                /* 0x0032892C: LoadName */
                (*ctx).SetU64(31, 3311924U);
                /* 0x00328930: Mov */
                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                // Register 31 holds 3311924 = 0x00328934, the next step's address. The copy of f20
                // into f12 runs before the call, so it counts as part of this call's setup.
                RuntimeDispatcher.CallIndirect(t3, ctx, ram);
                /* 0x00328934: Lw */
                (*ctx).SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 96u)));
                /* 0x00328938: Lui */
                (*ctx).SetS32(2, 4980736);
                /* 0x0032893C: Lwc1 */
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 0xfffff96cu) /* -1684 */));
                /* 0x00328940: Addiu */
                (*ctx).SetS32(3, (*ctx).GetS32(29) + 112);
                /* 0x00328944: Lh */
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(10) + 408u)));
                /* 0x00328948: Addu */
                (*ctx).SetU64(9, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                /* 0x0032894C: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 16u), (*ctx).GetFpuBits(0));
                /* 0x00328950: Addu */
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                /* 0x00328954: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0u), (*ctx).GetFpuBits(20));
                /* 0x00328958: Addu */
                (*ctx).SetS32(4, (*ctx).GetS32(20) + (*ctx).GetS32(4));
                /* 0x0032895C: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 4u), (*ctx).GetFpuBits(24));
                /* 0x00328960: Addu */
                (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                /* 0x00328964: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 20u), (*ctx).GetFpuBits(22));
                /* 0x00328968: Addu */
                (*ctx).SetU64(7, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                /* 0x0032896C: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 32u), (*ctx).GetFpuBits(20));
                /* 0x00328970: Addu */
                (*ctx).SetU64(8, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                /* 0x00328974: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16) + 4u), (*ctx).GetFpuBits(21));
                /* 0x00328978: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 48u), (*ctx).GetFpuBits(21));
                /* 0x0032897C: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 52u), (*ctx).GetFpuBits(20));
                /* 0x00328980: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 112u), (*ctx).GetFpuBits(21));
                /* 0x00328984: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 116u), (*ctx).GetFpuBits(20));
                /* 0x00328988: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 120u), (*ctx).GetFpuBits(20));
                /* 0x0032898C: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3) + 12u), (*ctx).GetFpuBits(23));
                /* 0x00328990: Lw */
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(10) + 412u)));
                // Third of the four calls through offset 412. sp+16 now begins with the value read
                // from 4980736 − 1684 and is followed by f22. sp holds [f20,f24]. Register 8
                // returns to sp+48 with [f21,f20], and register 9 = sp+112 holds
                // [f21,f20,f20,f23].
                uint t4 = (uint)(*ctx).GetU32(2);
                /* 0x00328994: LoadName */
                (*ctx).SetU64(31, 3312028U);
                /* 0x00328998: Mov */
                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                // Register 31 holds 3312028 = 0x0032899C. The calls leave the blocks in the frame
                // as they are, so any word not written again keeps the value from an earlier
                // call's setup unless the callee changed it.
                RuntimeDispatcher.CallIndirect(t4, ctx, ram);
                /* 0x0032899C: Lw */
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 96u)));
                /* 0x003289A0: Lui */
                (*ctx).SetS32(2, 4980736);
                /* 0x003289A4: Lwc1 */
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 0xfffff974u) /* -1676 */));
                /* 0x003289A8: Addu */
                (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                /* 0x003289AC: Lh */
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(3) + 408u)));
                /* 0x003289B0: Addu */
                (*ctx).SetU64(7, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                /* 0x003289B4: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0u), (*ctx).GetFpuBits(0));
                /* 0x003289B8: Addu */
                (*ctx).SetU64(8, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                /* 0x003289BC: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 4u), (*ctx).GetFpuBits(24));
                /* 0x003289C0: Addu */
                (*ctx).SetS32(4, (*ctx).GetS32(20) + (*ctx).GetS32(4));
                /* 0x003289C4: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 20u), (*ctx).GetFpuBits(22));
                /* 0x003289C8: Addu */
                (*ctx).SetU64(9, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                /* 0x003289CC: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 16u), (*ctx).GetFpuBits(21));
                /* 0x003289D0: Mov */
                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                /* 0x003289D4: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 32u), (*ctx).GetFpuBits(20));
                /* 0x003289D8: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16) + 4u), (*ctx).GetFpuBits(21));
                /* 0x003289DC: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 64u), (*ctx).GetFpuBits(21));
                /* 0x003289E0: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 48u), (*ctx).GetFpuBits(21));
                /* 0x003289E4: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 52u), (*ctx).GetFpuBits(20));
                /* 0x003289E8: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 68u), (*ctx).GetFpuBits(20));
                /* 0x003289EC: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 72u), (*ctx).GetFpuBits(20));
                /* 0x003289F0: Swc1 */
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(18) + 12u), (*ctx).GetFpuBits(23));
                /* 0x003289F4: Lw */
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 412u)));
                // Last call: sp begins with the value read from 4980736 − 1676, then f24. sp+16
                // holds [f21,f22], sp+32 [f20,f21] and sp+48 [f21,f20]. Register 9 = sp+64 again
                // holds [f21,f20,f20,f23]. The target is again captured before register 5 is set
                // to sp in the step that runs ahead of the call.
                uint t5 = (uint)(*ctx).GetU32(2);
                /* 0x003289F8: LoadName */
                (*ctx).SetU64(31, 3312128U);
                /* 0x003289FC: Addu */
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                // Register 31 holds 3312128 = 0x00328A00, the register 16 reload that follows. The
                // normal path therefore continues into the common restore sequence.
                RuntimeDispatcher.CallIndirect(t5, ctx, ram);
            }
        }
        /* 0x00328A00: Or */
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 208u)));
    // Both the early exit and the fall-through arrive here with register 16 already reloaded from
    // sp+208.
    L15:;
    }
    /* 0x00328A04: Or */
    (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 192u)));
    /* 0x00328A08: Or */
    (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 176u)));
    /* 0x00328A0C: Or */
    (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 160u)));
    /* 0x00328A10: Or */
    (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 144u)));
    /* 0x00328A14: Ld */
    (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 128u)));
    /* 0x00328A18: Lwc1 */
    (*ctx).SetFpuBits(24, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 256u)));
    /* 0x00328A1C: Lwc1 */
    (*ctx).SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 248u)));
    /* 0x00328A20: Lwc1 */
    (*ctx).SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 240u)));
    /* 0x00328A24: Lwc1 */
    (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 232u)));
    /* 0x00328A28: Lwc1 */
    (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 224u)));
    /* 0x00328A2C: Addiu */
    (*ctx).SetS32(29, (*ctx).GetS32(29) + 272);
    // The frame has been released by adding back 272. The value passed is the register 31 reloaded
    // from sp+128, so return addresses written during the calls do not affect where this routine
    // returns.
    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Sets register 12 to the smaller of register 6 and 64, using a signed 64-bit compare,
        /// then passes control on to sub_00328A4C. It does not call OnReturn itself.
        /// </summary>
        public static unsafe void sub_00328A40(CpuContext* ctx, byte* ram) {
            // As in sub_003287B8, a true result from the dispatcher skips the clamp and the
            // hand-off.
            if (RuntimeDispatcher.CheckEntry(0x00328A40u, ctx, ram)) { return; }
    /* 0x00328A40: Slti */
    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(6) < 65L ? 1 : 0));
    /* 0x00328A44: Addiu */
    (*ctx).SetS32(12, 64);
    /* 0x00328A48: Movn */
    if ((*ctx).GetU64(2) != 0) {
        (*ctx).SetU64(12, (*ctx).GetU64(6));
    }
    // Register 2 is left at 1 or 0 as the result of the compare. Examples: register 6 = 30 gives
    // register 12 = 30; 65 or 100 gives 64; −5 gives −5, because the compare is signed and there
    // is no lower bound.
    sub_00328A4C(ctx, ram);
        }
    }
}
