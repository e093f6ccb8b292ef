using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Contains recompiled MIPS functions as static C# methods.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Builds five object pairs in a 0x280-byte frame from the argument in a0 (kept in s3) and
        /// the word at 0x50A6A0 (kept in s4). It queries their flags and returns a code in v0: 0 or
        /// one of 1 to 8. Every temporary built here is released before returning, unless the jump
        /// table hands control to the dispatcher.
        /// </summary>
        public static unsafe void sub_00319158(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry address, none of the body runs, so no frame is
            // pushed and nothing has to be restored.
            if (RuntimeDispatcher.CheckEntry(0x319158, ctx, ram)) return;
            // 00319158: addiu $sp,$sp,-0x280
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x280));
            // 0031915c: lui $v0,0x51
            ctx->SetS32(2, (int)((int)(int)0x00510000));
            // 00319160: sq $s1,0x260($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000260u), ctx->GetVec(17));
            // 00319164: sq $s3,0x240($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000240u), ctx->GetVec(19));
            // 00319168: lui $s1,0x51
            ctx->SetS32(17, (int)((int)(int)0x00510000));
            // 0031916c: sq $s4,0x230($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000230u), ctx->GetVec(20));
            // 00319170: addiu $s1,$s1,0x7a9
            ctx->SetS32(17, (int)((int)(int)(ctx->GetS32(17) + 0x000007A9)));
            // 00319174: daddu $s3,$a0,$zero
            ctx->SetU64(19, (ulong)(ctx->GetU64(4) + (ulong)(ctx->GetU64(0))));
            // 00319178: lw $s4,-0x5960($v0)
            ctx->SetS32(20, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(uint)ctx->GetU32(2) + (uint)0xFFFFA6A0u))));
            // 0031917c: daddu $a0,$sp,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + (ulong)(ctx->GetU64(0))));
            // 00319180: sq $s0,0x270($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000270u), ctx->GetVec(16));
            // 00319184: sq $s2,0x250($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000250u), ctx->GetVec(18));
            // 00319188: daddu $a2,$s1,$zero
            ctx->SetU64(6, (ulong)(ctx->GetU64(17) + (ulong)(ctx->GetU64(0))));
            // 0031918c: sq $s5,0x220($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000220u), ctx->GetVec(21));
            // 00319190: daddu $a1,$s3,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + (ulong)(ctx->GetU64(0))));
            // 00319194: sq $s6,0x210($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000210u), ctx->GetVec(22));
            // 00319198: daddu $s5,$zero,$zero
            ctx->SetU64(21, (ulong)((ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0)))));
            // 0031919c: sq $s7,0x200($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000200u), ctx->GetVec(23));
            // 003191a0: sq $fp,0x1f0($sp)
            Ps2Memory.Write128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x000001F0u), ctx->GetVec(30));
            // 003191a4: sd $ra,0x1e0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x000001E0u), ctx->GetU64(31));
            // 003191a8: jal 0x00248d10
            ctx->SetU64(31, 3248560);
            // 003191ac: daddu $s6,$zero,$zero
            ctx->SetU64(22, (ulong)((ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0)))));
            // The delay-slot clear of s6 runs before the call, as on the hardware. s5 and s6 are
            // callee-saved, so both stay zero across every call until the flag checks set them.
            sub_00248D10(ctx, ram);
            // 003191b0: addiu $a0,$sp,0x10
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x00000010));
            // 003191b4: daddu $a2,$sp,$zero
            ctx->SetU64(6, (ulong)(ctx->GetU64(29) + (ulong)(ctx->GetU64(0))));
            // 003191b8: jal 0x001c5470
            ctx->SetU64(31, 3248576);
            // 003191bc: daddu $a1,$s4,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + (ulong)(ctx->GetU64(0))));
            // Each base object (at sp+0x00, 0x50, 0xA0, 0xF0, 0x140) is built from s3 and s1 plus
            // 0, -6, +9, +0xC or -9. That gives 0x5107A9, 0x5107A3, 0x5107B2, 0x5107B5 and
            // 0x5107A0. Its partner 0x10 higher is then filled from s4 and that base.
            sub_001C5470(ctx, ram);
            // 003191c0: addiu $s0,$sp,0x50
            ctx->SetS32(16, (int)((int)ctx->GetS32(29) + (int)0x00000050));
            // 003191c4: addiu $a2,$s1,-0x6
            ctx->SetS32(6, (int)((int)ctx->GetS32(17) + unchecked((int)0xFFFFFFFA)));
            // 003191c8: daddu $a0,$s0,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // 003191cc: jal 0x00248d10
            ctx->SetU64(31, 3248596);
            // 003191d0: daddu $a1,$s3,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + (ulong)(ctx->GetU64(0))));
            sub_00248D10(ctx, ram);
            // 003191d4: addiu $a0,$sp,0x60
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x00000060));
            // 003191d8: daddu $a2,$s0,$zero
            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // 003191dc: jal 0x001c5470
            ctx->SetU64(31, 3248612);
            // 003191e0: daddu $a1,$s4,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + (ulong)(ctx->GetU64(0))));
            sub_001C5470(ctx, ram);
            // 003191e4: addiu $s0,$sp,0xa0
            ctx->SetS32(16, (int)((int)ctx->GetS32(29) + (int)0x000000A0));
            // 003191e8: addiu $a2,$s1,0x9
            ctx->SetS32(6, (int)((int)ctx->GetS32(17) + (int)0x00000009));
            // 003191ec: daddu $a0,$s0,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // 003191f0: jal 0x00248d10
            ctx->SetU64(31, 3248632);
            // 003191f4: daddu $a1,$s3,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + (ulong)(ctx->GetU64(0))));
            sub_00248D10(ctx, ram);
            // 003191f8: addiu $s2,$sp,0xb0
            ctx->SetS32(18, (int)((int)ctx->GetS32(29) + (int)0x000000B0));
            // 003191fc: daddu $a2,$s0,$zero
            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // 00319200: daddu $a1,$s4,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + (ulong)(ctx->GetU64(0))));
            // 00319204: jal 0x001c5470
            ctx->SetU64(31, 3248652);
            // 00319208: daddu $a0,$s2,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + (ulong)(ctx->GetU64(0))));
            sub_001C5470(ctx, ram);
            // 0031920c: addiu $s0,$sp,0xf0
            ctx->SetS32(16, (int)((int)ctx->GetS32(29) + (int)0x000000F0));
            // 00319210: addiu $a2,$s1,0xc
            ctx->SetS32(6, (int)((int)ctx->GetS32(17) + (int)0x0000000C));
            // 00319214: daddu $a0,$s0,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // 00319218: jal 0x00248d10
            ctx->SetU64(31, 3248672);
            // 0031921c: daddu $a1,$s3,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + (ulong)(ctx->GetU64(0))));
            sub_00248D10(ctx, ram);
            // 00319220: addiu $a0,$sp,0x100
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x00000100));
            // 00319224: daddu $a2,$s0,$zero
            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // 00319228: daddu $a1,$s4,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + (ulong)(ctx->GetU64(0))));
            // 0031922c: jal 0x001c5470
            ctx->SetU64(31, 3248692);
            // 00319230: daddu $s7,$a0,$zero
            ctx->SetU64(23, (ulong)(ctx->GetU64(4) + (ulong)(ctx->GetU64(0))));
            // s7 keeps sp+0x100 through later calls because it is callee-saved. The second flag
            // group and the release sequence rely on it.
            sub_001C5470(ctx, ram);
            // 00319234: addiu $s0,$sp,0x140
            ctx->SetS32(16, (int)((int)ctx->GetS32(29) + (int)0x00000140));
            // 00319238: addiu $a2,$s1,-0x9
            ctx->SetS32(6, (int)((int)ctx->GetS32(17) + unchecked((int)0xFFFFFFF7)));
            // 0031923c: daddu $a0,$s0,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // 00319240: jal 0x00248d10
            ctx->SetU64(31, 3248712);
            // 00319244: daddu $a1,$s3,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + (ulong)(ctx->GetU64(0))));
            sub_00248D10(ctx, ram);
            // 00319248: daddu $fp,$s0,$zero
            ctx->SetU64(30, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // 0031924c: addiu $a0,$sp,0x150
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x00000150));
            // 00319250: daddu $a1,$s4,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + (ulong)(ctx->GetU64(0))));
            // 00319254: daddu $s1,$a0,$zero
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + (ulong)(ctx->GetU64(0))));
            // 00319258: jal 0x001c5470
            ctx->SetU64(31, 3248736);
            // 0031925c: daddu $a2,$s0,$zero
            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // From here fp is sp+0x140 and s1 is sp+0x150, so s1 no longer holds 0x5107A9. That is
            // why a2 is rebuilt from scratch further down.
            sub_001C5470(ctx, ram);
            // 00319260: daddu $a0,$s2,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + (ulong)(ctx->GetU64(0))));
            // 00319264: jal 0x001e2ba0
            ctx->SetU64(31, 3248748);
            // 00319268: addiu $a1,$zero,0x10
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000010)));
            // First flag group: mask 0x10 on sp+0xB0. A nonzero result skips the rest and leaves
            // s6 at 0.
            sub_001E2BA0(ctx, ram);
            // 0031926c: bnez $v0,0x319290
            bool bnez_condition = !(ctx->GetU64(2) == (ulong)(0));
            // 00319270: addiu $a0,$sp,0xb0
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x000000B0));
            // The delay slot already reloaded a0 with sp+0xB0, so the mask 0x1 query below checks
            // the same object.
            if (!bnez_condition)
            {
                // 00319274: jal 0x001e2ba0
                ctx->SetU64(31, 3248764);
                // 00319278: addiu $a1,$zero,0x1
                ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000001)));
                sub_001E2BA0(ctx, ram);
                // 0031927c: bnez $v0,0x319290
                bool bnez_condition_1 = !(ctx->GetU64(2) == (ulong)(0));
                // 00319280: daddu $a0,$s1,$zero
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + (ulong)(ctx->GetU64(0))));
                if (!bnez_condition_1)
                {
                    // 00319284: jal 0x001e2ba0
                    ctx->SetU64(31, 3248780);
                    // 00319288: addiu $a1,$zero,0x20
                    ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000020)));
                    // s6 becomes 1 only when all three queries (0x10 and 0x1 on sp+0xB0, 0x20 on
                    // sp+0x150) return zero.
                    sub_001E2BA0(ctx, ram);
                    // 0031928c: sltiu $s6,$v0,0x1
                    ctx->SetU64(22, (ulong)(((ulong)(ctx->GetU64(2)) < (ulong)((long)(int)0x00000001)) ? 1 : 0));
                }
            }
            // 00319290: beqzl $s6,0x3192c8
            bool beqzl_condition = ctx->GetU64(22) == (ulong)(0);
            // This is a branch-likely, so s0 = sp+0x190 runs only when it is taken. The other path
            // sets the same value at its end, so both reach the common code with s0 = sp+0x190.
            if (beqzl_condition)
            {
                // 00319294: addiu $s0,$sp,0x190
                ctx->SetS32(16, (int)((int)ctx->GetS32(29) + (int)0x00000190));
            }
            else
            {
                // 00319298: addiu $a0,$sp,0x10
                ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x00000010));
                // 0031929c: jal 0x001e2ba0
                ctx->SetU64(31, 3248804);
                // 003192a0: addiu $a1,$zero,0x20
                ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000020)));
                // s5 = 2 sits in the delay slot of each ordinary branch, so a nonzero result from
                // either query leaves 2. Only when both are zero does it become 8. After this
                // block s5 is 0, 2 or 8.
                sub_001E2BA0(ctx, ram);
                // 003192a4: bnez $v0,0x3192c4
                bool bnez_condition_2 = !(ctx->GetU64(2) == (ulong)(0));
                // 003192a8: addiu $s5,$zero,0x2
                ctx->SetS32(21, (int)((int)(int)(0 + (int)0x00000002)));
                if (!bnez_condition_2)
                {
                    // 003192ac: addiu $a0,$sp,0xb0
                    ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x000000B0));
                    // 003192b0: jal 0x001e2ba0
                    ctx->SetU64(31, 3248824);
                    // 003192b4: addiu $a1,$zero,0x8
                    ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000008)));
                    sub_001E2BA0(ctx, ram);
                    // 003192b8: bnez $v0,0x3192c4
                    bool bnez_condition_3 = !(ctx->GetU64(2) == (ulong)(0));
                    // 003192bc: addiu $s5,$zero,0x2
                    ctx->SetS32(21, (int)((int)(int)(0 + (int)0x00000002)));
                    if (!bnez_condition_3)
                    {
                        // 003192c0: addiu $s5,$zero,0x8
                        ctx->SetS32(21, (int)((int)(int)(0 + (int)0x00000008)));
                    }
                }
                // 003192c4: addiu $s0,$sp,0x190
                ctx->SetS32(16, (int)((int)ctx->GetS32(29) + (int)0x00000190));
            }
            // 003192c8: lui $a2,0x51
            ctx->SetS32(6, (int)((int)(int)0x00510000));
            // 003192cc: addiu $a2,$a2,0x7a6
            ctx->SetS32(6, (int)((int)(int)(ctx->GetS32(6) + 0x000007A6)));
            // 003192d0: daddu $a0,$s0,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // 003192d4: daddu $a1,$s3,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + (ulong)(ctx->GetU64(0))));
            // 003192d8: jal 0x00248d10
            ctx->SetU64(31, 3248864);
            // 003192dc: daddu $s6,$zero,$zero
            ctx->SetU64(22, (ulong)((ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0)))));
            // A new object is built at sp+0x190 from s3 and 0x5107A6 (0x510000 + 0x7A6). The delay
            // slot clears s6, so the second flag group starts from zero.
            sub_00248D10(ctx, ram);
            // 003192e0: daddu $a1,$s0,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // 003192e4: jal 0x00248c08
            ctx->SetU64(31, 3248876);
            // 003192e8: daddu $a0,$fp,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(30) + (ulong)(ctx->GetU64(0))));
            // The object at sp+0x190 is released right after this call, so this call is its only
            // use.
            sub_00248C08(ctx, ram);
            // 003192ec: daddu $a0,$s0,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // 003192f0: jal 0x00248be0
            ctx->SetU64(31, 3248888);
            // 003192f4: addiu $a1,$zero,0x2
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000002)));
            sub_00248BE0(ctx, ram);
            // 003192f8: addiu $s0,$sp,0x1a0
            ctx->SetS32(16, (int)((int)ctx->GetS32(29) + (int)0x000001A0));
            // 003192fc: daddu $a2,$fp,$zero
            ctx->SetU64(6, (ulong)(ctx->GetU64(30) + (ulong)(ctx->GetU64(0))));
            // 00319300: daddu $a1,$s4,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + (ulong)(ctx->GetU64(0))));
            // 00319304: jal 0x001c5470
            ctx->SetU64(31, 3248908);
            // 00319308: daddu $a0,$s0,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // sp+0x1A0 is derived from the updated sp+0x140 and passed into sp+0x150, then
            // released. The second flag group therefore sees sp+0x150 after this update, while the
            // first group saw it before.
            sub_001C5470(ctx, ram);
            // 0031930c: daddu $a0,$s1,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + (ulong)(ctx->GetU64(0))));
            // 00319310: jal 0x001e2b48
            ctx->SetU64(31, 3248920);
            // 00319314: daddu $a1,$s0,$zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            sub_001E2B48(ctx, ram);
            // 00319318: daddu $a0,$s0,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // 0031931c: jal 0x001e2b20
            ctx->SetU64(31, 3248932);
            // 00319320: addiu $a1,$zero,0x2
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000002)));
            sub_001E2B20(ctx, ram);
            // 00319324: daddu $a0,$s7,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(23) + (ulong)(ctx->GetU64(0))));
            // 00319328: jal 0x001e2ba0
            ctx->SetU64(31, 3248944);
            // 0031932c: addiu $a1,$zero,0x10
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000010)));
            // Second flag group: masks 0x10 and 0x2 on sp+0x100, then 0x20 on sp+0x150. s6 follows
            // the same all-zero rule as before.
            sub_001E2BA0(ctx, ram);
            // 00319330: bnez $v0,0x319354
            bool bnez_condition_4 = !(ctx->GetU64(2) == (ulong)(0));
            // 00319334: daddu $a0,$s7,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(23) + (ulong)(ctx->GetU64(0))));
            if (!bnez_condition_4)
            {
                // 00319338: jal 0x001e2ba0
                ctx->SetU64(31, 3248960);
                // 0031933c: addiu $a1,$zero,0x2
                ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000002)));
                sub_001E2BA0(ctx, ram);
                // 00319340: bnez $v0,0x319354
                bool bnez_condition_5 = !(ctx->GetU64(2) == (ulong)(0));
                // 00319344: daddu $a0,$s1,$zero
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + (ulong)(ctx->GetU64(0))));
                if (!bnez_condition_5)
                {
                    // 00319348: jal 0x001e2ba0
                    ctx->SetU64(31, 3248976);
                    // 0031934c: addiu $a1,$zero,0x20
                    ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000020)));
                    sub_001E2BA0(ctx, ram);
                    // 00319350: sltiu $s6,$v0,0x1
                    ctx->SetU64(22, (ulong)(((ulong)(ctx->GetU64(2)) < (ulong)((long)(int)0x00000001)) ? 1 : 0));
                }
            }
            // 00319354: beqz $s6,0x319384
            bool beqz_condition = ctx->GetU64(22) == (ulong)(0);
            // 00319358: addiu $a0,$sp,0x60
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x00000060));
            // The delay-slot load of sp+0x60 into a0 happens either way, but only this path uses
            // it.
            if (!beqz_condition)
            {
                // 0031935c: jal 0x001e2ba0
                ctx->SetU64(31, 3248996);
                // 00319360: addiu $a1,$zero,0x20
                ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000020)));
                sub_001E2BA0(ctx, ram);
                // 00319364: bnezl $v0,0x319384
                bool bnezl_condition = !(ctx->GetU64(2) == (ulong)(0));
                // Branch-likely: the OR with 1 happens only when the mask 0x20 query on sp+0x60 is
                // nonzero. Otherwise mask 0x4 on sp+0x100 adds 4 when zero and 1 when nonzero.
                // With s6 at 0, s5 gains nothing here.
                if (bnezl_condition)
                {
                    // 00319368: ori $s5,$s5,0x1
                    ctx->SetU64(21, (ulong)(ctx->GetU64(21) | (ulong)((ulong)((long)0x00000001))));
                }
                else
                {
                    // 0031936c: daddu $a0,$s7,$zero
                    ctx->SetU64(4, (ulong)(ctx->GetU64(23) + (ulong)(ctx->GetU64(0))));
                    // 00319370: jal 0x001e2ba0
                    ctx->SetU64(31, 3249016);
                    // 00319374: addiu $a1,$zero,0x4
                    ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000004)));
                    sub_001E2BA0(ctx, ram);
                    // 00319378: beqzl $v0,0x319384
                    bool beqzl_condition_1 = ctx->GetU64(2) == (ulong)(0);
                    if (beqzl_condition_1)
                    {
                        // 0031937c: ori $s5,$s5,0x4
                        ctx->SetU64(21, (ulong)(ctx->GetU64(21) | (ulong)((ulong)((long)0x00000004))));
                    }
                    else
                    {
                        // 00319380: ori $s5,$s5,0x1
                        ctx->SetU64(21, (ulong)(ctx->GetU64(21) | (ulong)((ulong)((long)0x00000001))));
                    }
                }
            }
            // 00319384: beqz $s5,0x3193f0
            bool beqz_condition_1 = ctx->GetU64(21) == (ulong)(0);
            // 00319388: addiu $v1,$s5,-0x1
            ctx->SetS32(3, (int)((int)ctx->GetS32(21) + unchecked((int)0xFFFFFFFF)));
            // The result is s5 as {0,2,8} OR {0,1,4}, which is one of 0, 1, 2, 3, 4, 6, 8, 9 or
            // 12. v1 = s5 - 1 is computed before the zero test, as the delay slot requires.
            bool s0Assigned = false;
            // For any nonzero value this method produces, v1 is at most 11, so the unsigned bound
            // of 12 below always passes. Example: s5 = 6 gives v1 = 5 and entry 0x4D92E0 + 20 =
            // 0x4D92F4.
            if (!beqz_condition_1)
            {
                // 0031938c: sltiu $v0,$v1,0xc
                ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(3)) < (ulong)((long)(int)0x0000000C)) ? 1 : 0));
                // 00319390: beqz $v0,0x3193f0
                bool beqz_condition_2 = ctx->GetU64(2) == (ulong)(0);
                // 00319394: lui $v0,0x4e
                ctx->SetS32(2, (int)((int)(int)0x004E0000));
                // The table base is 0x4E0000 - 0x6D20 = 0x4D92E0, with 12 word entries. They are
                // read from emulated RAM, so the case taken depends on that memory's contents.
                if (!beqz_condition_2)
                {
                    // 00319398: sll $v1,$v1,0x2
                    ctx->SetS32(3, (int)((int)(int)ctx->GetU32(3) << 2));
                    // 0031939c: addiu $v0,$v0,-0x6d20
                    ctx->SetS32(2, (int)((int)(int)(ctx->GetS32(2) + unchecked((int)0xFFFF92E0))));
                    // 003193a0: addu $v1,$v1,$v0
                    ctx->SetS32(3, (int)((int)(int)(ctx->GetS32(3) + (int)(ctx->GetS32(2)))));
                    // 003193a4: lw $a0,0x0($v1)
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(uint)ctx->GetU32(3) + (uint)0x00000000u))));
                    // 003193a8: jr $a0
                    uint jr_target_0 = ctx->GetU32(4);
                    // s0Assigned is set before the switch. Only the 0x3193F0 target clears it, so
                    // that entry falls into the shared zero assignment below.
                    s0Assigned = true;
                    switch (jr_target_0)
                    {
                        // Each case label is a table target. The code run for it is the single s0
                        // assignment at the following word.
                        case 0x003193B0:
                            // 003193b4: addiu $s0,$zero,0x1
                            ctx->SetS32(16, (int)((int)(int)(0 + (int)0x00000001)));
                            break;
                        case 0x003193B8:
                            // 003193bc: addiu $s0,$zero,0x7
                            ctx->SetS32(16, (int)((int)(int)(0 + (int)0x00000007)));
                            break;
                        case 0x003193C0:
                            // 003193c4: addiu $s0,$zero,0x8
                            ctx->SetS32(16, (int)((int)(int)(0 + (int)0x00000008)));
                            break;
                        case 0x003193C8:
                            // 003193cc: addiu $s0,$zero,0x2
                            ctx->SetS32(16, (int)((int)(int)(0 + (int)0x00000002)));
                            break;
                        case 0x003193D0:
                            // 003193d4: addiu $s0,$zero,0x3
                            ctx->SetS32(16, (int)((int)(int)(0 + (int)0x00000003)));
                            break;
                        case 0x003193D8:
                            // 003193dc: addiu $s0,$zero,0x6
                            ctx->SetS32(16, (int)((int)(int)(0 + (int)0x00000006)));
                            break;
                        case 0x003193E0:
                            // 003193e4: addiu $s0,$zero,0x4
                            ctx->SetS32(16, (int)((int)(int)(0 + (int)0x00000004)));
                            break;
                        case 0x003193E8:
                            // 003193ec: addiu $s0,$zero,0x5
                            ctx->SetS32(16, (int)((int)(int)(0 + (int)0x00000005)));
                            break;
                        case 0x003193F0:
                            s0Assigned = false;
                            break;
                        default:
                            // An entry outside the listed addresses is handed to the dispatcher,
                            // and nothing after this switch runs in this method.
                            RuntimeDispatcher.JumpIndirect(jr_target_0, ctx, ram);
                            return;
                    }
                }
            }
            // s0 = 0 when s5 is 0, when v1 is 12 or more, or when the table entry is 0x3193F0.
            if (!s0Assigned)
            {
                // 003193f0: daddu $s0,$zero,$zero
                ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0)))));
            }
            // 003193f4: daddu $a0,$s1,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + (ulong)(ctx->GetU64(0))));
            // 003193f8: jal 0x001e2b20
            ctx->SetU64(31, 3249152);
            // 003193fc: addiu $a1,$zero,0x2
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000002)));
            // Releases run in reverse of construction. Each +0x10 object goes through sub_001E2B20
            // before its base goes through sub_00248BE0, both with 2. The code in s0 survives
            // these calls because s0 is callee-saved.
            sub_001E2B20(ctx, ram);
            // 00319400: daddu $a0,$fp,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(30) + (ulong)(ctx->GetU64(0))));
            // 00319404: jal 0x00248be0
            ctx->SetU64(31, 3249164);
            // 00319408: addiu $a1,$zero,0x2
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000002)));
            sub_00248BE0(ctx, ram);
            // 0031940c: daddu $a0,$s7,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(23) + (ulong)(ctx->GetU64(0))));
            // 00319410: jal 0x001e2b20
            ctx->SetU64(31, 3249176);
            // 00319414: addiu $a1,$zero,0x2
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000002)));
            sub_001E2B20(ctx, ram);
            // 00319418: addiu $a0,$sp,0xf0
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x000000F0));
            // 0031941c: jal 0x00248be0
            ctx->SetU64(31, 3249188);
            // 00319420: addiu $a1,$zero,0x2
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000002)));
            sub_00248BE0(ctx, ram);
            // 00319424: addiu $a0,$sp,0xb0
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x000000B0));
            // 00319428: jal 0x001e2b20
            ctx->SetU64(31, 3249200);
            // 0031942c: addiu $a1,$zero,0x2
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000002)));
            sub_001E2B20(ctx, ram);
            // 00319430: addiu $a0,$sp,0xa0
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x000000A0));
            // 00319434: jal 0x00248be0
            ctx->SetU64(31, 3249212);
            // 00319438: addiu $a1,$zero,0x2
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000002)));
            sub_00248BE0(ctx, ram);
            // 0031943c: addiu $a0,$sp,0x60
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x00000060));
            // 00319440: jal 0x001e2b20
            ctx->SetU64(31, 3249224);
            // 00319444: addiu $a1,$zero,0x2
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000002)));
            sub_001E2B20(ctx, ram);
            // 00319448: addiu $a0,$sp,0x50
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x00000050));
            // 0031944c: jal 0x00248be0
            ctx->SetU64(31, 3249236);
            // 00319450: addiu $a1,$zero,0x2
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000002)));
            sub_00248BE0(ctx, ram);
            // 00319454: addiu $a0,$sp,0x10
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)0x00000010));
            // 00319458: jal 0x001e2b20
            ctx->SetU64(31, 3249248);
            // 0031945c: addiu $a1,$zero,0x2
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000002)));
            sub_001E2B20(ctx, ram);
            // 00319460: daddu $a0,$sp,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + (ulong)(ctx->GetU64(0))));
            // 00319464: jal 0x00248be0
            ctx->SetU64(31, 3249260);
            // 00319468: addiu $a1,$zero,0x2
            ctx->SetS32(5, (int)((int)(int)(0 + (int)0x00000002)));
            // The code moves to v0 only after the last release, since every call may change v0.
            sub_00248BE0(ctx, ram);
            // 0031946c: daddu $v0,$s0,$zero
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))));
            // 00319470: lq $s1,0x260($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000260u)));
            // 00319474: lq $s0,0x270($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000270u)));
            // 00319478: lq $s2,0x250($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000250u)));
            // 0031947c: lq $s3,0x240($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000240u)));
            // 00319480: lq $s4,0x230($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000230u)));
            // 00319484: lq $s5,0x220($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000220u)));
            // 00319488: lq $s6,0x210($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000210u)));
            // 0031948c: lq $s7,0x200($sp)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x00000200u)));
            // 00319490: lq $fp,0x1f0($sp)
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x000001F0u)));
            // 00319494: ld $ra,0x1e0($sp)
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)(uint)ctx->GetU32(29) + (uint)0x000001E0u))));
            // 00319498: jr $ra
            // 0031949c: addiu $sp,$sp,0x280
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)0x00000280));
            // sp is restored (the delay slot of jr $ra) before OnReturn. The reload offsets 0x1E0
            // to 0x270 must match the prologue's saves: ra at 0x1E0, fp at 0x1F0, and s7 down to
            // s0 at 0x200 to 0x270.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
    }
}
