using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // 0x002B1018
        public static unsafe void sub_002B1018(CpuContext* ctx, byte* ram)
        {
            // 2822168 is this routine's own address, 0x002B1018, in decimal. A true result returns
            // before sp or any register is changed.
            if (RuntimeDispatcher.CheckEntry(2822168u, ctx, ram)) return;
            /* addiu sp, sp, -0x270 */
            ctx->SetS32(29, ctx->GetS32(29) + -624);
            /* sq s3, 0x230(sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetVec(19));
            /* sq s0, 0x260(sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608u, ctx->GetVec(16));
            /* sq s1, 0x250(sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592u, ctx->GetVec(17));
            /* sq s2, 0x240(sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetVec(18));
            /* sq s4, 0x220(sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetVec(20));
            /* sd ra, 0x210(sp) */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetU64(31));
            //jal 0x002B4B90
            ctx->SetU64(31, 2822204ul);
            /* addu s3, a0, zero */
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            // On MIPS the instruction after jal runs before the callee, so s3 is set from a0
            // first. ra holds 0x002B103C, the address after the delay slot. s3 is a saved register
            // under the MIPS convention and keeps the object for the rest of the routine.
            sub_002B4B90(ctx, ram);
            /* addu v1, v0, zero */
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            /* addiu v0, zero, 0x4 */
            ctx->SetS32(2, 4);
            // The branch compares v1 with the 4 in v0 before the delay-slot slti overwrites v0, so
            // the equality is captured first. Moved below the slti, it would compare against 0 or
            // 1.
            bool isFour = ctx->GetU64(3) == ctx->GetU64(2);
            /* slti v0, v1, 0x5 */
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 5L) ? 1 : 0));
            // A result of exactly 4 skips the refresh and both follow-up calls and goes straight
            // to the check on the word at 0x240.
            if (!isFour)
            {
                // slti is a signed test, so negative results count as below five and are then
                // compared with 2.
                bool isBelowFive = ctx->GetU64(2) != ctx->GetU64(0);
                /* addiu v0, zero, 0x2 */
                ctx->SetS32(2, 2);
                bool isSix = false;
                if (!isBelowFive)
                {
                    /* addiu v0, zero, 0x6 */
                    ctx->SetS32(2, 6);
                    isSix = ctx->GetU64(3) == ctx->GetU64(2);
                    /* addiu v0, zero, 0x8 */
                    ctx->SetS32(2, 8);
                }
                // The refresh runs unless the sub_002B4B90 result is 2, 4, 6 or 8. v0 holds 2 when
                // the result is below 5 and 8 otherwise, and 4 and 6 are caught earlier. For
                // example, 3 is compared with 2 and runs the block, 5 is compared with 8 and runs
                // it, and 8 skips it.
                if (!isSix && ctx->GetU64(3) != ctx->GetU64(2))
                {
                    /* lw s0, 0x304(s3) */
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 772u));
                    /* lw s1, 0x98(s3) */
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 152u));
                    /* addu a0, s0, zero */
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    //jal 0x004631D0
                    ctx->SetU64(31, 2822268ul);
                    /* addu a1, s1, zero */
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // Argument registers may be overwritten by the callee, so a0 and a1 are set
                    // again from s0 and s1 before the second call. The first result is parked in
                    // s2 for the same reason.
                    sub_004631D0(ctx, ram);
                    /* addu s2, v0, zero */
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    /* addu a1, s1, zero */
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    //jal 0x004631D0
                    ctx->SetU64(31, 2822284ul);
                    /* addu a0, s0, zero */
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_004631D0(ctx, ram);
                    /* addu a0, s0, zero */
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    /* addu a2, s2, zero */
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    /* addu a3, v0, zero */
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                    /* addiu a1, zero, 0x7 */
                    ctx->SetS32(5, 7);
                    //jal 0x00462BB8
                    ctx->SetU64(31, 2822308ul);
                    /* or t0, zero, zero */
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    // The arguments are a0 = word at 0x304, a1 = 7, a2 and a3 = the two
                    // sub_004631D0 results, and t0 = 0. A nonzero result triggers the two calls
                    // below.
                    sub_00462BB8(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        /* lui a0, 0x48A */
                        ctx->SetS32(4, 76152832);
                        //jal 0x002E90C0
                        ctx->SetU64(31, 2822328ul);
                        /* ori a0, a0, 0xE94F */
                        ctx->SetU64(4, ctx->GetU64(4) | 59727ul);
                        // a0 is built as 0x048A0000 | 0xE94F = 0x048AE94F (76212559); the ori in
                        // the delay slot completes it before the call.
                        sub_002E90C0(ctx, ram);
                        //jal 0x002C0150
                        ctx->SetU64(31, 2822336ul);
                        /* addu a0, s3, zero */
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_002C0150(ctx, ram);
                    }
                }
            }
            /* lw s2, 0x240(s3) */
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 576u));
            // A zero word at 0x240 skips every step below except sub_002E94E8.
            if (ctx->GetU64(18) != ctx->GetU64(0))
            {
                /* lw v0, 0x8c(s2) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140u));
                // The zero test reads v0 before the delay-slot lui replaces it with 0x00510000,
                // which the next load uses as its base.
                bool isInactive = ctx->GetU64(2) == ctx->GetU64(0);
                /* lui v0, 0x51 */
                ctx->SetS32(2, 5308416);
                if (!isInactive)
                {
                    /* lui s4, 0x4A */
                    ctx->SetS32(20, 4849664);
                    //jal 0x001E0E90
                    ctx->SetU64(31, 2822372ul);
                    /* lw a0, -0x5980(v0) */
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
                    // The address wraps in 32 bits: 0x00510000 + 0xFFFFA680 gives 0x0050A680, the
                    // same as the −0x5980 offset. a0 is loaded in the delay slot, before the call.
                    sub_001E0E90(ctx, ram);
                    /* addu s1, v0, zero */
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    /* lw v0, -0x682c(s4) */
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294940628u));
                    // The word at 0x004A0000 − 0x682C = 0x004997D4 is compared with the
                    // sub_001E0E90 result. When they are equal, both update blocks are skipped.
                    bool isUnchanged = ctx->GetU64(2) == ctx->GetU64(17);
                    /* addu a0, sp, zero */
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    if (!isUnchanged)
                    {
                        /* addiu a1, sp, 0x8 */
                        ctx->SetS32(5, ctx->GetS32(29) + 8);
                        //jal 0x002631B0
                        ctx->SetU64(31, 2822400ul);
                        /* addiu a2, zero, 0x100 */
                        ctx->SetS32(6, 256);
                        // a0 = sp and a1 = sp+8, with a2 = 256. The buffer stays within the 0x210
                        // bytes of locals below the saved ra, so it does not reach the saved
                        // registers.
                        sub_002631B0(ctx, ram);
                        /* addu a1, sp, zero */
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        /* addu a0, s1, zero */
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        //jal 0x0033EE38
                        ctx->SetU64(31, 2822416ul);
                        /* addu a2, zero, zero */
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0033EE38(ctx, ram);
                        /* lui s0, 0x4D */
                        ctx->SetS32(16, 5046272);
                        /* addu a0, sp, zero */
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        //jal 0x00263310
                        ctx->SetU64(31, 2822432ul);
                        /* addiu s0, s0, -0x6520 */
                        ctx->SetS32(16, ctx->GetS32(16) + -25888);
                        sub_00263310(ctx, ram);
                        /* addu a0, s0, zero */
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        //jal 0x0027BDE0
                        ctx->SetU64(31, 2822444ul);
                        /* addu a1, v0, zero */
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        // a0 = 0x004D0000 − 0x6520 = 0x004C9AE0. a1 is the value sub_00263310
                        // returned for the stack buffer.
                        sub_0027BDE0(ctx, ram);
                        /* lw v0, -0x682c(s4) */
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294940628u));
                    }
                    // v0 is reloaded from 0x004997D4 after the calls instead of reusing the
                    // earlier read. If the calls stored the new value there, the block below is
                    // skipped. On the unchanged path v0 still equals s1 and the test is true.
                    bool isSame = ctx->GetU64(17) == ctx->GetU64(2);
                    /* addiu s0, s2, 0xc0 */
                    ctx->SetS32(16, ctx->GetS32(18) + 192);
                    if (!isSame)
                    {
                        /* lui a1, 0x4D */
                        ctx->SetS32(5, 5046272);
                        /* addiu a1, a1, -0x6678 */
                        ctx->SetS32(5, ctx->GetS32(5) + -26232);
                        /* addu a0, s0, zero */
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        /* addiu a2, zero, 0xc */
                        ctx->SetS32(6, 12);
                        //jal 0x0027CE50
                        ctx->SetU64(31, 2822480ul);
                        /* sw s1, -0x682c(s4) */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294940628u, ctx->GetU32(17));
                        // s1 is stored to 0x004997D4 in the delay slot, before sub_0027CE50 runs,
                        // so the callee already sees it. Both calls get a0 = s2+0xC0 and a2 = 12,
                        // with a1 at 0x004C9988 and then at 0x004C9A88, 0x100 apart.
                        sub_0027CE50(ctx, ram);
                        /* lui a1, 0x4D */
                        ctx->SetS32(5, 5046272);
                        /* addu a0, s0, zero */
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        /* addiu a1, a1, -0x6578 */
                        ctx->SetS32(5, ctx->GetS32(5) + -25976);
                        //jal 0x0027CE50
                        ctx->SetU64(31, 2822500ul);
                        /* addiu a2, zero, 0xc */
                        ctx->SetS32(6, 12);
                        sub_0027CE50(ctx, ram);
                    }
                    /* lw v0, 0x88(s2) */
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136u));
                    // sub_0029B480 runs only when the words at 0x88 and 0x94 are both nonzero, and
                    // it receives the word at 0xBC.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        /* lw v0, 0x94(s2) */
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            //jal 0x0029B480
                            ctx->SetU64(31, 2822532ul);
                            /* lw a0, 0xbc(s2) */
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 188u));
                            sub_0029B480(ctx, ram);
                        }
                    }
                }
            }
            //jal 0x002E94E8
            ctx->SetU64(31, 2822540ul);
            /* addiu a0, s3, 0x254 */
            ctx->SetS32(4, ctx->GetS32(19) + 596);
            // This runs on every path, including a zero word at 0x240 and a result of 4, with a0 =
            // s3 + 0x254.
            sub_002E94E8(ctx, ram);
            /* lq s0, 0x260(sp) */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608u));
            /* lq s1, 0x250(sp) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
            /* lq s2, 0x240(sp) */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
            /* lq s3, 0x230(sp) */
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560u));
            /* lq s4, 0x220(sp) */
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544u));
            /* ld ra, 0x210(sp) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 528u));
            /* jr ra */
            /* addiu sp, sp, 0x270 */
            ctx->SetS32(29, ctx->GetS32(29) + 624);
            // ra and s0–s4 are reloaded relative to sp, so the 0x270 bytes are released only
            // afterwards. They are restored as full 128-bit quads because the registers are 128
            // bits wide; a 64-bit restore would lose the upper halves.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // 0x002B11B0
        public static unsafe void sub_002B11B0(CpuContext* ctx, byte* ram)
        {
            // 2822576 is this routine's own address, 0x002B11B0, in decimal. A true result returns
            // before the frame is built.
            if (RuntimeDispatcher.CheckEntry(2822576u, ctx, ram)) return;
            /* addiu sp, sp, -0x80 */
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            /* sq s2, 0x50(sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            /* sq s4, 0x30(sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            /* addu s2, a0, zero */
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            /* sq s6, 0x10(sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
            /* addiu a0, zero, 0x14 */
            ctx->SetS32(4, 20);
            /* sq s0, 0x70(sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            /* addu s6, a1, zero */
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            /* sq s1, 0x60(sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            /* sq s3, 0x40(sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            /* sq s5, 0x20(sp) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
            /* sd ra, 0x0(sp) */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            /* lw v0, 0xb8(s2) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184u));
            /* lw v1, 0xb0(s2) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 176u));
            /* mult v0, v0, a0 */
            long resLo = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
            // LO and HI are set as mult leaves them, each one 32-bit half sign-extended. For 3 at
            // 0xB8 the product is 60, so LO = 60 and HI = 0; v0 gets only the low half.
            ctx->LO = (ulong)(ulong)(int)resLo;
            ctx->HI = (ulong)(ulong)(int)(resLo >> 32);
            ctx->SetS32(2, (int)resLo);
            /* addu s4, v1, v0 */
            ctx->SetS32(20, ctx->GetS32(3) + ctx->GetS32(2));
            // s4 = word at 0xB0 + 20 × word at 0xB8, the address of a 20-byte entry; for example,
            // 0x00400000 + 3 × 20 = 0x0040003C. A zero address skips everything and returns 0;
            // every other path returns 1.
            bool isEmpty = ctx->GetU64(20) == ctx->GetU64(0);
            /* addu v0, zero, zero */
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isEmpty)
            {
                /* lw v0, 0xa8(s2) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 168u));
                bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
                /* addu s3, zero, zero */
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                // The scan is bottom-tested, so a zero count at 0xA8 must be excluded here, or
                // entry 0 would be read.
                if (!noEntries)
                {
                    /* lw v1, 0xac(s2) */
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 172u));
                    // Pass one counts matches over an array of 4-byte pointers. The count at 0xA8
                    // and the base at 0xAC are re-read every step, since the calls may change
                    // them.
                    while (true)
                    {
                        /* sll v0, s3, 2 */
                        ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                        /* add v0, v0, v1 */
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        /* lw s0, 0x0(v0) */
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
                        /* addu a1, zero, zero */
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!isNull)
                        {
                            //jal 0x001DA240
                            ctx->SetU64(31, 2822692ul);
                            /* addu a0, s0, zero */
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            // A null entry, a nonzero sub_001DA240 result or a null sub_002E8AC8
                            // object all leave a1 at 0, meaning no match.
                            sub_001DA240(ctx, ram);
                            bool isSet = ctx->GetU64(2) != ctx->GetU64(0);
                            /* addu a1, zero, zero */
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!isSet)
                            {
                                //jal 0x002E8AC8
                                ctx->SetU64(31, 2822708ul);
                                /* addu a0, s0, zero */
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_002E8AC8(ctx, ram);
                                /* addu a0, v0, zero */
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                bool noObject = ctx->GetU64(4) == ctx->GetU64(0);
                                /* addu a1, zero, zero */
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!noObject)
                                {
                                    /* lh v1, 0x8a(a0) */
                                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 138u));
                                    /* lh v0, 0x4(s4) */
                                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
                                    // An entry matches when the signed half at 0x8A of the object
                                    // from sub_002E8AC8 equals the type at s4+4. In addition, the
                                    // mask at s4+6 must be zero or share a bit with the flags at
                                    // 0x50. For example, mask 0x0006 with flags 0x0004 matches,
                                    // but flags 0x0001 does not.
                                    if (ctx->GetU64(3) == ctx->GetU64(2))
                                    {
                                        /* lh v0, 0x6(s4) */
                                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 6u));
                                        /* addiu a1, zero, 0x1 */
                                        ctx->SetS32(5, 1);
                                        bool noMask = ctx->GetU64(2) == ctx->GetU64(0);
                                        /* lhu v1, 0x6(s4) */
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 6u));
                                        // The mask is read again with lhu, so the AND uses the
                                        // zero-extended 16 bits; the signed lh before it is only
                                        // tested for zero.
                                        if (!noMask)
                                        {
                                            /* lhu v0, 0x50(a0) */
                                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 80u));
                                            /* and v0, v0, v1 */
                                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                                            if (ctx->GetU64(2) == 0ul)
                                            {
                                                ctx->SetU64(5, ctx->GetU64(0));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // 0xC8 is incremented from whatever value it holds on entry; nothing here
                        // sets it to zero first.
                        if (ctx->GetU64(5) == ctx->GetU64(0))
                        {
                            /* lw v0, 0xa8(s2) */
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 168u));
                        }
                        else
                        {
                            /* lw v0, 0xc8(s2) */
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                            /* addiu v0, v0, 0x1 */
                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                            /* sw v0, 0xc8(s2) */
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 200u, ctx->GetU32(2));
                            /* lw v0, 0xa8(s2) */
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 168u));
                        }
                        /* addiu s3, s3, 0x1 */
                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                        /* sltu v0, s3, v0 */
                        ctx->SetU64(2, (ulong)((ctx->GetU64(19) < ctx->GetU64(2)) ? 1 : 0));
                        // sltu compares as unsigned, so the scan ends once the index reaches the
                        // count at 0xA8.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        /* lw v1, 0xac(s2) */
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 172u));
                    }
                }
                /* lw s0, 0xc8(s2) */
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                bool noMatches = ctx->GetU64(16) == ctx->GetU64(0);
                /* addu s5, zero, zero */
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                // With no matches, no records are allocated, no handler is called, and the routine
                // still returns 1.
                if (!noMatches)
                {
                    /* addiu a0, zero, 0x18 */
                    ctx->SetS32(4, 24);
                    //jal 0x003C0418
                    ctx->SetU64(31, 2822832ul);
                    /* mult a0, s0, a0 */
                    long resLo_0 = (long)ctx->GetS32(16) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(ulong)(int)resLo_0;
                    ctx->HI = (ulong)(ulong)(int)(resLo_0 >> 32);
                    ctx->SetS32(4, (int)resLo_0);
                    // a0 = count × 24 is computed in the delay slot; for example, 3 matches need
                    // 72 bytes. v0 returns the base of the record block.
                    sub_003C0418(ctx, ram);
                    /* addu a0, v0, zero */
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    bool noRecords = ctx->GetU64(16) == ctx->GetU64(0);
                    /* addiu v1, s0, -0x1 */
                    ctx->SetS32(3, ctx->GetS32(16) + -1);
                    if (!noRecords)
                    {
                        /* addiu a1, zero, -0x1 */
                        ctx->SetS32(5, -1);
                        bool moreRecords;
                        // Each pass clears one 24-byte record as six words. v1 counts down from
                        // count−1, and the loop stops once it reaches −1. For 2 records, v1 goes
                        // 1, 0, −1 and two records are cleared.
                        do
                        {
                            /* sw zero, 0x0(v0) */
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            /* addiu v1, v1, -0x1 */
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                            /* sw zero, 0x4(v0) */
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
                            /* sw zero, 0x8(v0) */
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                            /* sw zero, 0xc(v0) */
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
                            /* sw zero, 0x10(v0) */
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0));
                            /* sw zero, 0x14(v0) */
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(0));
                            // The test is taken before v0 advances by 24, matching the delay slot,
                            // and the address still moves on the final pass.
                            moreRecords = ctx->GetU64(3) != ctx->GetU64(5);
                            /* addiu v0, v0, 0x18 */
                            ctx->SetS32(2, ctx->GetS32(2) + 24);
                        } while (moreRecords);
                    }
                    /* lw v0, 0xa8(s2) */
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 168u));
                    /* addu s3, zero, zero */
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    bool noTableEntries = ctx->GetU64(2) == ctx->GetU64(0);
                    /* sw a0, 0xc4(s2) */
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 196u, ctx->GetU32(4));
                    if (!noTableEntries)
                    {
                        /* lw v0, 0xc8(s2) */
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            /* sll v0, s3, 2 */
                            ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                            bool keepFilling;
                            // Pass two repeats the match test and fills records in match order. It
                            // stops when the index reaches the table count at 0xA8 or the slot
                            // count s5 reaches the value at 0xC8. So no more records are written
                            // than that value, and slots not reached stay zeroed.
                            do
                            {
                                /* lw v1, 0xac(s2) */
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 172u));
                                /* addu s1, v0, zero */
                                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                /* add v0, v0, v1 */
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                /* lw s0, 0x0(v0) */
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
                                /* addu a1, zero, zero */
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!isNull)
                                {
                                    //jal 0x001DA240
                                    ctx->SetU64(31, 2822952ul);
                                    /* addu a0, s0, zero */
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_001DA240(ctx, ram);
                                    bool isSet = ctx->GetU64(2) != ctx->GetU64(0);
                                    /* addu a1, zero, zero */
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!isSet)
                                    {
                                        //jal 0x002E8AC8
                                        ctx->SetU64(31, 2822968ul);
                                        /* addu a0, s0, zero */
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_002E8AC8(ctx, ram);
                                        /* addu a0, v0, zero */
                                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                        bool noObject = ctx->GetU64(4) == ctx->GetU64(0);
                                        /* addu a1, zero, zero */
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!noObject)
                                        {
                                            /* lh v1, 0x8a(a0) */
                                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 138u));
                                            /* lh v0, 0x4(s4) */
                                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4u));
                                            if (ctx->GetU64(3) == ctx->GetU64(2))
                                            {
                                                /* lh v0, 0x6(s4) */
                                                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 6u));
                                                /* addiu a1, zero, 0x1 */
                                                ctx->SetS32(5, 1);
                                                bool noMask = ctx->GetU64(2) == ctx->GetU64(0);
                                                /* lhu v1, 0x6(s4) */
                                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 6u));
                                                if (!noMask)
                                                {
                                                    /* lhu v0, 0x50(a0) */
                                                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 80u));
                                                    /* and v0, v0, v1 */
                                                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                                                    if (ctx->GetU64(2) == 0ul)
                                                    {
                                                        ctx->SetU64(5, ctx->GetU64(0));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                bool notMatched = ctx->GetU64(5) == ctx->GetU64(0);
                                /* addiu v1, zero, 0x18 */
                                ctx->SetS32(3, 24);
                                if (!notMatched)
                                {
                                    /* lw v0, 0xac(s2) */
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 172u));
                                    /* mult v1, s5, v1 */
                                    long resLo_1 = (long)ctx->GetS32(21) * (long)ctx->GetS32(3);
                                    ctx->LO = (ulong)(ulong)(int)resLo_1;
                                    ctx->HI = (ulong)(ulong)(int)(resLo_1 >> 32);
                                    ctx->SetS32(3, (int)resLo_1);
                                    /* lw a0, 0xc4(s2) */
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196u));
                                    /* addu v0, s1, v0 */
                                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                                    /* addiu s5, s5, 0x1 */
                                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                                    /* lw s1, 0x0(v0) */
                                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    // The entry is read again after the calls, using the offset
                                    // kept in s1 and a fresh base from 0xAC. If it is now zero,
                                    // the slot index has already advanced, so that record keeps
                                    // its zeroed words.
                                    bool noEntry = ctx->GetU64(17) == ctx->GetU64(0);
                                    /* addu s0, v1, a0 */
                                    ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(4));
                                    // Record layout: +0 is the a1 argument kept in s6, +4 the
                                    // sub_001D9E90 result, +8 the sub_002E8F38 result, +0xC and
                                    // +0x10 zero, +0x14 the entry. The +0x14 and +4 stores sit in
                                    // delay slots, so each happens before the call that follows
                                    // it.
                                    if (!noEntry)
                                    {
                                        /* sw s6, 0x0(s0) */
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(22));
                                        /* addu a0, s1, zero */
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        //jal 0x001D9E90
                                        ctx->SetU64(31, 2823084ul);
                                        /* sw s1, 0x14(s0) */
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(17));
                                        sub_001D9E90(ctx, ram);
                                        /* sw zero, 0xc(s0) */
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
                                        /* addu a0, s1, zero */
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        /* sw zero, 0x10(s0) */
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
                                        //jal 0x002E8F38
                                        ctx->SetU64(31, 2823104ul);
                                        /* sw v0, 0x4(s0) */
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                                        sub_002E8F38(ctx, ram);
                                        bool hasResult = ctx->GetU64(2) != ctx->GetU64(0);
                                        /* sw v0, 0x8(s0) */
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
                                        // When sub_002E8F38 returns zero, +8 gets the fixed word
                                        // 0xD59C7BB5. lui gives 0xD59C0000 sign-extended, ori adds
                                        // 0x7BB5, and only the low 32 bits are stored.
                                        if (!hasResult)
                                        {
                                            /* lui v0, 0xD59C */
                                            ctx->SetS32(2, -711196672);
                                            /* ori v0, v0, 0x7BB5 */
                                            ctx->SetU64(2, ctx->GetU64(2) | 31669ul);
                                            /* sw v0, 0x8(s0) */
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
                                        }
                                    }
                                }
                                /* lw v0, 0xa8(s2) */
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 168u));
                                /* addiu s3, s3, 0x1 */
                                ctx->SetS32(19, ctx->GetS32(19) + 1);
                                /* sltu v0, s3, v0 */
                                ctx->SetU64(2, (ulong)((ctx->GetU64(19) < ctx->GetU64(2)) ? 1 : 0));
                                keepFilling = ctx->GetU64(2) != ctx->GetU64(0);
                                if (keepFilling)
                                {
                                    /* lw v0, 0xc8(s2) */
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                                    /* sltu v0, s5, v0 */
                                    ctx->SetU64(2, (ulong)((ctx->GetU64(21) < ctx->GetU64(2)) ? 1 : 0));
                                    keepFilling = ctx->GetU64(2) != ctx->GetU64(0);
                                    /* sll v0, s3, 2 */
                                    ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                                }
                            } while (keepFilling);
                        }
                    }
                    /* lw v1, 0xa4(s2) */
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 164u));
                    /* addiu v0, zero, 0x1 */
                    ctx->SetS32(2, 1);
                    // The mode at 0xA4 chooses a3. Mode 1 gives 0x002AE468 when the word at
                    // 0x0051513C is nonzero, else 0x002BF420. Mode 2 gives 0x002BF4E8. Any other
                    // value leaves a3 at 0 and skips the call.
                    bool isModeOne = ctx->GetU64(3) == ctx->GetU64(2);
                    /* addu a3, zero, zero */
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!isModeOne)
                    {
                        /* addiu v0, zero, 0x2 */
                        ctx->SetS32(2, 2);
                        bool isModeTwo = ctx->GetU64(3) == ctx->GetU64(2);
                        /* lui v0, 0x2C */
                        ctx->SetS32(2, 2883584);
                        if (isModeTwo)
                        {
                            /* addiu a3, v0, -0xB18 */
                            ctx->SetS32(7, ctx->GetS32(2) + -2840);
                        }
                    }
                    else
                    {
                        /* lui v0, 0x51 */
                        ctx->SetS32(2, 5308416);
                        /* lw v1, 0x513c(v0) */
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20796u));
                        bool isFlagClear = ctx->GetU64(3) == ctx->GetU64(0);
                        /* lui v0, 0x2B */
                        ctx->SetS32(2, 2818048);
                        if (!isFlagClear)
                        {
                            /* addiu a3, v0, -0x1B98 */
                            ctx->SetS32(7, ctx->GetS32(2) + -7064);
                        }
                        else
                        {
                            /* lui v0, 0x2C */
                            ctx->SetS32(2, 2883584);
                            /* addiu a3, v0, -0xBE0 */
                            ctx->SetS32(7, ctx->GetS32(2) + -3040);
                        }
                    }
                    bool noHandler = ctx->GetU64(7) == ctx->GetU64(0);
                    /* addiu a2, zero, 0x18 */
                    ctx->SetS32(6, 24);
                    if (!noHandler)
                    {
                        /* lw a1, 0xc8(s2) */
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                        //jal 0x0047D228
                        ctx->SetU64(31, 2823256ul);
                        /* lw a0, 0xc4(s2) */
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196u));
                        // Called with a0 = record base, a1 = match count, a2 = 24 (the record size
                        // used for the allocation) and a3 from the mode.
                        sub_0047D228(ctx, ram);
                    }
                }
                /* addiu v0, zero, 0x1 */
                ctx->SetS32(2, 1);
            }
            /* lq s0, 0x70(sp) */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            /* lq s1, 0x60(sp) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            /* lq s2, 0x50(sp) */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            /* lq s3, 0x40(sp) */
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            /* lq s4, 0x30(sp) */
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            /* lq s5, 0x20(sp) */
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            /* lq s6, 0x10(sp) */
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            /* ld ra, 0x0(sp) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            /* jr ra */
            /* addiu sp, sp, 0x80 */
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            // The 0x80-byte frame is released only after s0–s6 and ra are reloaded from it, each s
            // register as a full 128-bit quad.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

    }
}
