global using System;
global using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    // VA: 0x0034e188 (size: 0xb8, 46 insns)
    public static void sub_0034E188(CpuContext* ctx, byte* ram) {
        // 3465608 is this routine's own address 0x34E188. When the runtime claims the entry, the
        // routine returns before touching registers, memory or $29. The 0x70-byte frame holds $31
        // at +0, and 128-bit copies of $21..$16 at +0x10..+0x60. All are reloaded before $29 goes
        // back up by 112. The final word in $20 is written to the address passed in $4 and also
        // returned in $2.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3465608, ctx, ram)) return;
        // 0x0034e188 addiu $29, $29, -0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 0x0034e18c lui $2, 0x51
        ctx->SetS32(2, 5308416);
        // 0x0034e190 sq $18, 0x40($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // 0x0034e194 lui $3, 0x51
        ctx->SetS32(3, 5308416);
        // 0x0034e198 sq $21, 0x10($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        // 0x0034e19c lw $18, -0x5954($2)
        ctx->SetS32(18, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
        // 0x0034e1a0 daddu $21, $4, $0
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0034e1a4 lw $5, 0x4c5c($3)
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 19548u));
        // 0x0034e1a8 sq $17, 0x50($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // 0x0034e1ac daddu $4, $18, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 0x0034e1b0 sq $20, 0x20($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // 0x0034e1b4 sq $16, 0x60($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // 0x0034e1b8 sq $19, 0x30($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // 0x0034e1bc sd $31, 0x0($29)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x0034e1c0 jal $2517a8
        ctx->SetU64(31, 3465672UL);
        // 0x0034e1c4 daddu $20, $0, $0
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // The delay-slot clear of $20 runs before the call, as on the hardware. $31 is 0x34E1C8,
        // the address past the delay slot. $18 holds the word at 0x50A6AC: the uint offset wraps,
        // so 0x510000 + 4294944428 = 0x510000 - 0x5954.
        sub_002517A8(ctx, ram);
        // 0x0034e1c8 daddu $17, $2, $0
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // 0x0034e1cc beq $17, $0, 0x34e214
        bool b_beq = ctx->GetU64(17) == ctx->GetU64(0);
        // 0x0034e1d0 daddu $16, $0, $0
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        // The clear of $16 is a delay slot and runs on both paths. If sub_002517A8 returned 0, the
        // routine stores and returns 0.
        if (!b_beq) {
        // 0x0034e1d4 lui $19, 0x49
        ctx->SetS32(19, 4784128);
        // Both flags live outside the loop because the test after it needs b_beq0.
        bool b_beq0;
        bool b_beq1;
        // Scans indexes from 0 while $16 is below the signed word at 0x4927C4 (0x490000 + 10180).
        // Each pass reads an object pointer from *$17, then a signed 16-bit offset at +0x48 and a
        // routine address at +0x4C. The jalr delay slot is folded in ahead of CallIndirect, so the
        // routine gets $4 = $17 + offset and $5 = the index. The loop repeats while the call
        // returns 0. $16 is incremented on both outcomes, because that add sits in the branch
        // delay slot.
        do {
        // 0x0034e1d8 lw $2, 0x27c4($19)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180u));
        // 0x0034e1dc slt $2, $16, $2
        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
        // 0x0034e1e0 beq $2, $0, 0x34e214
        b_beq0 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x0034e1e4 daddu $5, $16, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // Leaving here means no call returned nonzero within the count, so $20 stays 0. $5 has
        // already been set to the index by the delay slot.
        if (b_beq0) break;
        // 0x0034e1e8 lw $3, 0x0($17)
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // 0x0034e1ec lh $4, 0x48($3)
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
        // 0x0034e1f0 lw $2, 0x4c($3)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        // 0x0034e1f4 jalr $2
        uint target = ctx->GetU32(2); ctx->SetU64(31, 3465724UL); ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // 0x0034e1fc beq $2, $0, 0x34e1d8
        b_beq1 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x0034e200 addiu $16, $16, 0x1
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        } while (b_beq1);
        // Reached only when a call returned nonzero. $2 is then used as a pointer: the word it
        // points to goes to sub_002515B8 as $5, with $4 = $18. That result becomes the value
        // stored and returned.
        if (!b_beq0) {
        // 0x0034e204 lw $5, 0x0($2)
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // 0x0034e208 jal $2515b8
        ctx->SetU64(31, 3465744UL); ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); sub_002515B8(ctx, ram);
        // 0x0034e210 daddu $20, $2, $0
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        }
        }
        // 0x0034e214 sw $20, 0x0($21)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(20));
        // 0x0034e218 daddu $2, $20, $0
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        // 0x0034e21c lq $16, 0x60($29)
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // 0x0034e220 lq $17, 0x50($29)
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // 0x0034e224 lq $18, 0x40($29)
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // 0x0034e228 lq $19, 0x30($29)
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0x0034e22c lq $20, 0x20($29)
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x0034e230 lq $21, 0x10($29)
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x0034e234 ld $31, 0x0($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0034e238 jr $31
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112)); Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // VA: 0x0034e240 (size: 0x48, 18 insns)
    public static void sub_0034E240(CpuContext* ctx, byte* ram) {
        // Returns 0 in $2 when the pointer at 0x514EA4 is null. Otherwise it tail-calls
        // sub_00251578 with the word at 0x50A6AC and the signed halfword at pointer+0x560, and
        // that result stands.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3465792, ctx, ram)) return;
        // 0x0034e240 lui $2, 0x51
        ctx->SetS32(2, 5308416);
        // 0x0034e244 addiu $29, $29, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0x0034e248 lw $3, 0x4ea4($2)
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u));
        // 0x0034e24c sd $31, 0x0($29)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x0034e250 beq $3, $0, 0x34e268
        bool b_beq = ctx->GetU64(3) == ctx->GetU64(0);
        // 0x0034e254 daddu $2, $0, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // The zero in $2 comes from a delay slot and is overwritten with the base 0x510000 on this
        // path.
        if (!b_beq) {
        // 0x0034e258 lui $2, 0x51
        ctx->SetS32(2, 5308416);
        // 0x0034e25c lh $5, 0x560($3)
        ctx->SetS32(5, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
        // 0x0034e260 jal $251578
        ctx->SetU64(31, 3465832UL); ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u)); sub_00251578(ctx, ram);
        }
        // 0x0034e268 ld $31, 0x0($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0034e26c jr $31
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16)); Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // VA: 0x0034e288 (size: 0xa8, 42 insns)
    public static void sub_0034E288(CpuContext* ctx, byte* ram) {
        // $16 keeps the object from $4. sub_0034E678 gets the caller's $5 as $4, and the word at
        // object+0x98 as $5. Afterwards the global at 0x50A6B8 (0x510000 - 0x5948) and the five
        // words at +0xA8..+0xB8 are zeroed.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3465864, ctx, ram)) return;
        // 0x0034e288 addiu $29, $29, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0x0034e28c sq $16, 0x10($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 0x0034e290 daddu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0034e294 sd $31, 0x0($29)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x0034e298 daddu $4, $5, $0
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x0034e29c jal $34e678
        ctx->SetU64(31, 3465892UL); ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u)); sub_0034E678(ctx, ram);
        // 0x0034e2a4 lui $2, 0x51
        ctx->SetS32(2, 5308416);
        // 0x0034e2a8 ld $31, 0x0($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0034e2ac sw $0, -0x5948($2)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294944440u, ctx->GetU32(0));
        // 0x0034e2b0 sw $0, 0xb8($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184u, ctx->GetU32(0));
        // 0x0034e2b4 sw $0, 0xa8($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(0));
        // 0x0034e2b8 sw $0, 0xac($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetU32(0));
        // 0x0034e2bc sw $0, 0xb4($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 180u, ctx->GetU32(0));
        // 0x0034e2c0 sw $0, 0xb0($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176u, ctx->GetU32(0));
        // 0x0034e2c4 lq $16, 0x10($29)
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x0034e2c8 jr $31
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // VA: 0x0034e2d0 (size: 0x60, 24 insns)
    public static void sub_0034E2D0(CpuContext* ctx, byte* ram) {
        // Creates the object held at 0x50A6B0 (0x510000 - 0x5950) on first use, then runs
        // sub_0034E380 on it. sub_003C03B0 gets 500 and its result feeds sub_0033A898.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3465936, ctx, ram)) return;
        // 0x0034e2d0 addiu $29, $29, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0x0034e2d4 lui $3, 0x51
        ctx->SetS32(3, 5308416);
        // 0x0034e2d8 sq $16, 0x10($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 0x0034e2dc lw $2, -0x5950($3)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944432u));
        // 0x0034e2e0 daddu $16, $3, $0
        ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
        // 0x0034e2e4 bne $2, $0, 0x34e30c
        bool b_bne = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 0x0034e2e8 sd $31, 0x0($29)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Saving $31 is the delay slot, so it happens whether or not creation is skipped.
        if (!b_bne) {
        // 0x0034e2ec jal $3c03b0
        ctx->SetU64(31, 3465972UL); ctx->SetS32(4, 500); sub_003C03B0(ctx, ram);
        // 0x0034e2f4 jal $33a898
        ctx->SetU64(31, 3465980UL); ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); sub_0033A898(ctx, ram);
        // 0x0034e2fc beq $2, $0, 0x34e30c
        bool b_beq = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x0034e300 sw $2, -0x5950($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294944432u, ctx->GetU32(2));
        // The store to 0x50A6B0 is the delay slot, so a zero result from sub_0033A898 still lands
        // there and leaves the global empty. The setup call sub_0034E5E0 runs only on a nonzero
        // handle.
        if (!b_beq) {
        // 0x0034e304 jal $34e5e0
        ctx->SetU64(31, 3465996UL); ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); sub_0034E5E0(ctx, ram);
        }
        }
        // 0x0034e30c lw $4, -0x5950($16)
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944432u));
        // 0x0034e310 beq $4, $0, 0x34e320
        bool b_beq0 = ctx->GetU64(4) == ctx->GetU64(0);
        // 0x0034e314 lq $16, 0x10($29)
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // The global is reread so that a failed creation skips sub_0034E380. $16 is restored from
        // the frame on both paths.
        if (!b_beq0) {
        // 0x0034e318 jal $34e380
        ctx->SetU64(31, 3466016UL); sub_0034E380(ctx, ram);
        // 0x0034e31c lq $16, 0x10($29)
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        // 0x0034e320 ld $31, 0x0($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0034e324 jr $31
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // VA: 0x0034e330 (size: 0x50, 20 insns)
    public static void sub_0034E330(CpuContext* ctx, byte* ram) {
        // Releases the object at 0x50A6B0. Whenever it was nonzero on entry, the global ends as 0.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3466032, ctx, ram)) return;
        // 0x0034e330 addiu $29, $29, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0x0034e334 sq $16, 0x10($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 0x0034e338 lui $16, 0x51
        ctx->SetS32(16, 5308416);
        // 0x0034e33c sd $31, 0x0($29)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x0034e340 lw $4, -0x5950($16)
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944432u));
        // 0x0034e344 beq $4, $0, 0x34e36c
        bool b_beq = ctx->GetU64(4) == ctx->GetU64(0);
        if (!b_beq) {
        // 0x0034e34c jal $34e410
        ctx->SetU64(31, 3466068UL); sub_0034E410(ctx, ram);
        // 0x0034e354 lw $4, -0x5950($16)
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944432u));
        // 0x0034e358 beq $4, $0, 0x34e36c
        bool b_beq0 = ctx->GetU64(4) == ctx->GetU64(0);
        // The global is reread because sub_0034E410 ran in between. Only a still-nonzero value
        // reaches sub_0034E450, which gets $5 = 3, so its bit-0 step runs.
        if (b_beq0) {
        // 0x0034e35c sw $0, -0x5950($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294944432u, ctx->GetU32(0));
        } else {
        // 0x0034e360 jal $34e450
        ctx->SetU64(31, 3466088UL); ctx->SetS32(5, 3); sub_0034E450(ctx, ram);
        // 0x0034e368 sw $0, -0x5950($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294944432u, ctx->GetU32(0));
        }
        }
        // 0x0034e36c lq $16, 0x10($29)
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x0034e370 ld $31, 0x0($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0034e374 jr $31
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // VA: 0x0034e380 (size: 0x88, 34 insns)
    public static void sub_0034E380(CpuContext* ctx, byte* ram) {
        // $16 keeps the object across the calls. Its handle lives at +0x164.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3466112, ctx, ram)) return;
        // 0x0034e380 addiu $29, $29, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0x0034e384 sq $16, 0x10($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 0x0034e388 sd $31, 0x0($29)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x0034e38c daddu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0034e390 lw $2, 0x164($16)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 356u));
        // 0x0034e394 bne $2, $0, 0x34e3f4
        bool b_bne = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Runs only while +0x164 is zero, so a second call does nothing. The store of the new
        // handle to +0x164 is folded in ahead of sub_0034E590. That routine reads +0x164 and does
        // nothing on zero, so this order is required. $5 = 0x6D1F0000 | 0x956 = 0x6D1F0956. The
        // word at 0x525374 is copied to handle+0x18 as raw FPU bits, with no float conversion.
        if (!b_bne) {
        // 0x0034e39c jal $3bd250
        ctx->SetU64(31, 3466148UL); sub_003BD250(ctx, ram);
        // 0x0034e3a4 addiu $6, $0, 0x10
        ctx->SetS32(6, 16);
        // 0x0034e3a8 daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x0034e3ac daddu $8, $0, $0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x0034e3b0 addiu $5, $0, 0x80
        ctx->SetS32(5, 128);
        // 0x0034e3b4 jal $3bfc60
        ctx->SetU64(31, 3466172UL); ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); sub_003BFC60(ctx, ram);
        // 0x0034e3bc jal $34e718
        ctx->SetU64(31, 3466180UL); ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); sub_0034E718(ctx, ram);
        // 0x0034e3c4 lui $5, 0x6d1f
        ctx->SetS32(5, 1830748160);
        // 0x0034e3c8 daddu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x0034e3cc ori $5, $5, 0x956
        ctx->SetU64(5, ctx->GetU64(5) | 2390UL);
        // 0x0034e3d0 jal $34e590
        ctx->SetU64(31, 3466200UL); Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 356u, ctx->GetU32(2)); sub_0034E590(ctx, ram);
        // 0x0034e3d8 daddu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x0034e3dc jal $34e5b8
        ctx->SetU64(31, 3466212UL); ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); sub_0034E5B8(ctx, ram);
        // 0x0034e3e4 lui $3, 0x52
        ctx->SetS32(3, 5373952);
        // 0x0034e3e8 lw $2, 0x164($16)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 356u));
        // 0x0034e3ec lwc1 $f0, 0x5374($3)
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 21364u));
        // 0x0034e3f0 swc1 $f0, 0x18($2)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetFpuBits(0));
        }
        // 0x0034e3f4 lq $16, 0x10($29)
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x0034e3f8 ld $31, 0x0($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0034e3fc jr $31
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // VA: 0x0034e408 (size: 0x18, 6 insns)
    public static void sub_0034E408(CpuContext* ctx, byte* ram) {
        // Releases 32 bytes of stack and jumps without setting $31. sub_0034E410 reserves its own
        // 32 bytes and returns straight to this routine's caller.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3466248, ctx, ram)) return;
        // 0x0034e408 addiu $29, $29, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // 0x0034e40c j $34e410
        sub_0034E410(ctx, ram);
    }

    // VA: 0x0034e410 (size: 0x40, 16 insns)
    public static void sub_0034E410(CpuContext* ctx, byte* ram) {
        // Clears +0x170 and +0x16C, passes a nonzero handle at +0x164 to sub_0034E770 with $5 = 3,
        // then always zeroes +0x164.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3466256, ctx, ram)) return;
        // 0x0034e410 addiu $29, $29, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0x0034e414 sq $16, 0x10($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 0x0034e418 daddu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0034e41c sd $31, 0x0($29)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x0034e420 sw $0, 0x170($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 368u, ctx->GetU32(0));
        // 0x0034e424 lw $4, 0x164($16)
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 356u));
        // 0x0034e428 beq $4, $0, 0x34e438
        bool b_beq = ctx->GetU64(4) == ctx->GetU64(0);
        // 0x0034e42c sw $0, 0x16c($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 364u, ctx->GetU32(0));
        // The +0x16C clear is the branch delay slot and happens even when there is no handle.
        if (!b_beq) {
        // 0x0034e430 jal $34e770
        ctx->SetU64(31, 3466296UL); ctx->SetS32(5, 3); sub_0034E770(ctx, ram);
        }
        // 0x0034e438 sw $0, 0x164($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 356u, ctx->GetU32(0));
        // 0x0034e43c lq $16, 0x10($29)
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x0034e440 ld $31, 0x0($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0034e444 jr $31
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // VA: 0x0034e450 (size: 0x90, 36 insns)
    public static void sub_0034E450(CpuContext* ctx, byte* ram) {
        // Same release as sub_0034E410: +0x170, +0x16C and +0x164 are cleared, and the handle goes
        // to sub_0034E770 with 3. The second argument is kept in $17 for the bit-0 test.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3466320, ctx, ram)) return;
        // 0x0034e450 addiu $29, $29, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0x0034e454 sq $16, 0x20($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 0x0034e458 sq $17, 0x10($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // 0x0034e45c daddu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0034e460 sd $31, 0x0($29)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x0034e464 daddu $17, $5, $0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x0034e468 sw $0, 0x170($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 368u, ctx->GetU32(0));
        // 0x0034e46c lw $4, 0x164($16)
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 356u));
        // 0x0034e470 beq $4, $0, 0x34e480
        bool b_beq = ctx->GetU64(4) == ctx->GetU64(0);
        // 0x0034e474 sw $0, 0x16c($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 364u, ctx->GetU32(0));
        // +0x16C is cleared in the delay slot, before the branch, and +0x164 is cleared after it
        // whether or not a handle existed.
        if (!b_beq) {
        // 0x0034e478 jal $34e770
        ctx->SetU64(31, 3466368UL); ctx->SetS32(5, 3); sub_0034E770(ctx, ram);
        }
        // 0x0034e480 andi $5, $17, 0x1
        ctx->SetU64(5, ctx->GetU64(17) & 1UL);
        // 0x0034e484 addiu $3, $16, 0x174
        ctx->SetS32(3, ctx->GetS32(16) + 372);
        // 0x0034e488 beq $3, $0, 0x34e4a8
        bool b_beq0 = ctx->GetU64(3) == ctx->GetU64(0);
        // 0x0034e48c sw $0, 0x164($16)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 356u, ctx->GetU32(0));
        // Walks $2 down from obj+0x1B4 in 16-byte steps until it reaches obj+0x174. The gap is
        // 0x40, so this takes 4 steps. It is skipped when obj+0x174 wraps to 0.
        if (!b_beq0) {
        // 0x0034e490 addiu $2, $16, 0x1b4
        ctx->SetS32(2, ctx->GetS32(16) + 436);
        // 0x0034e494 beq $3, $2, 0x34e4a8
        if (!(ctx->GetU64(3) == ctx->GetU64(2))) {
        // 0x0034e49c addiu $2, $2, -0x10
        ctx->SetS32(2, ctx->GetS32(2) + -16);
        // 0x0034e4a0 bne $3, $2, 0x34e49c
        while (!(ctx->GetU64(3) == ctx->GetU64(2))) {
        ctx->SetS32(2, ctx->GetS32(2) + -16);
        }
        }
        }
        // 0x0034e4a8 beq $5, $0, 0x34e4c8
        bool b_beq1 = ctx->GetU64(5) == ctx->GetU64(0);
        // Calls sub_003C0480 with the object only when bit 0 of the second argument was set.
        if (!b_beq1) {
        // 0x0034e4c0 jal $3c0480
        ctx->SetU64(31, 3466440UL); ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); sub_003C0480(ctx, ram);
        }
        // 0x0034e4c8 lq $16, 0x20($29)
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x0034e4cc lq $17, 0x10($29)
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x0034e4d0 ld $31, 0x0($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0034e4d4 jr $31
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48)); Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // VA: 0x0034e4e0 (size: 0xb0, 44 insns)
    public static void sub_0034E4E0(CpuContext* ctx, byte* ram) {
        // Records state $5 at $4+0x158. It does no work when the state is unchanged, and extra
        // setup only for states 5 and 6. This leaf never saves $31.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3466464, ctx, ram)) return;
        // 0x0034e4e0 lw $2, 0x158($4)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 344u));
        // 0x0034e4e4 beq $5, $2, 0x34e580
        bool b_beq = ctx->GetU64(5) == ctx->GetU64(2);
        // 0x0034e4e8 addiu $29, $29, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The 16-byte stack adjustment sits in the delay slot and happens on every path, matching
        // the +16 at the end. An unchanged state leaves the object untouched.
        if (!b_beq) {
        // 0x0034e4ec slti $2, $5, 0x7
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 7L ? 1 : 0));
        // 0x0034e4f0 beq $2, $0, 0x34e580
        bool b_beq0 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x0034e4f4 sw $5, 0x158($4)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 344u, ctx->GetU32(5));
        // The store to +0x158 is the delay slot, so values of 7 and above are recorded too but
        // trigger nothing more. The compare is signed, so negative values count as below 7.
        if (!b_beq0) {
        // 0x0034e4f8 slti $2, $5, 0x5
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 5L ? 1 : 0));
        // 0x0034e4fc bne $2, $0, 0x34e580
        bool b_beq1 = ctx->GetU64(2) == ctx->GetU64(0);
        // b_beq1 is true for 5 and 6, so only those states run this block. The 12 bytes at +0x0
        // (an unaligned ldl/ldr pair plus a word at +8) are copied to +0x128, and +0x24 is zeroed.
        // Two triples are built in the stack scratch: +0x0C..+0x14 = 0, 0, float at 0x5253A0, and
        // +0x18..+0x20 = 0, 0, float at 0x5253A8. The float at 0x5253A4 goes to +0x28, and +0x168
        // is cleared. The table base is 0x520000 + 0x5360 = 0x525360.
        if (b_beq1) {
        // 0x0034e500 ldl $2, 0x7($4)
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7u);
        // 0x0034e504 ldr $2, 0x0($4)
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4));
        // 0x0034e508 lw $3, 0x8($4)
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // 0x0034e50c sdl $2, 0x12f($4)
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 303u);
        // 0x0034e510 sdr $2, 0x128($4)
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 296u);
        // 0x0034e514 sw $3, 0x130($4)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 304u, ctx->GetU32(3));
        // 0x0034e518 sw $0, 0x24($4)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(0));
        // 0x0034e51c lui $2, 0x52
        ctx->SetS32(2, 5373952);
        // 0x0034e520 sw $0, 0x0($29)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // 0x0034e524 addiu $2, $2, 0x5360
        ctx->SetS32(2, ctx->GetS32(2) + 21344);
        // 0x0034e528 lwc1 $f0, 0x40($2)
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 64u));
        // 0x0034e52c sw $0, 0x4($29)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        // 0x0034e530 swc1 $f0, 0x8($29)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        // 0x0034e534 ldl $7, 0x7($29)
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        // 0x0034e538 ldr $7, 0x0($29)
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        // 0x0034e53c lw $3, 0x8($29)
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // 0x0034e540 sdl $7, 0x13($4)
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 19u);
        // 0x0034e544 sdr $7, 0xc($4)
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 12u);
        // 0x0034e548 sw $3, 0x14($4)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(3));
        // 0x0034e54c sw $0, 0x0($29)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // 0x0034e550 lwc1 $f1, 0x44($2)
        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
        // 0x0034e554 sw $0, 0x4($29)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        // 0x0034e558 swc1 $f1, 0x28($4)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetFpuBits(1));
        // 0x0034e55c lwc1 $f0, 0x48($2)
        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 72u));
        // 0x0034e560 swc1 $f0, 0x8($29)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        // 0x0034e564 ldl $7, 0x7($29)
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        // 0x0034e568 ldr $7, 0x0($29)
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        // 0x0034e56c lw $2, 0x8($29)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // 0x0034e570 sdl $7, 0x1f($4)
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 31u);
        // 0x0034e574 sdr $7, 0x18($4)
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 24u);
        // 0x0034e578 sw $2, 0x20($4)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(2));
        // 0x0034e57c sw $0, 0x168($4)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 360u, ctx->GetU32(0));
        }
        }
        }
        // 0x0034e580 addiu $29, $29, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // 0x0034e584 jr $31
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // VA: 0x0034e590 (size: 0x58, 22 insns)
    public static void sub_0034E590(CpuContext* ctx, byte* ram) {
        // Forwards to sub_0034E7F0 with $4 replaced by the handle at +0x164 and $5 unchanged. It
        // returns 0 when there is no handle.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3466640, ctx, ram)) return;
        // 0x0034e590 addiu $29, $29, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0x0034e594 sd $31, 0x0($29)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x0034e598 lw $4, 0x164($4)
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 356u));
        // 0x0034e59c beq $4, $0, 0x34e5ac
        bool b_beq = ctx->GetU64(4) == ctx->GetU64(0);
        // 0x0034e5a0 daddu $2, $0, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b_beq) {
        // 0x0034e5a4 jal $34e7f0
        ctx->SetU64(31, 3466668UL); sub_0034E7F0(ctx, ram);
        }
        // 0x0034e5ac ld $31, 0x0($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0034e5b0 jr $31
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16)); Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
