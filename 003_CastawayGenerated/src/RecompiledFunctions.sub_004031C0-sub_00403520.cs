namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    // Function sub_004031C0 at 0x004031C0
    // Calls: sub_003C03B0, sub_0040C738
    // Frame: 16 bytes
    public static void sub_004031C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the prologue, so the
        // stack pointer is left untouched.
        if (RuntimeDispatcher.CheckEntry(0x004031C0u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // ra is saved because each call overwrites register 31. It is reloaded before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // PC 0x004031c0: jal sub_003c03b0
        ctx->SetU64(31, 4207056ul);
        // 36 is the only argument to sub_003C03B0. Its result in v0 becomes a0 for sub_0040C738.
        ctx->SetS32(4, 36);
        sub_003C03B0(ctx, ram);
        // PC 0x004031c8: jal sub_0040c738
        ctx->SetU64(31, 4207064ul);
        // This copy must follow the first call, whose result is the sole input to the second.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0040C738(ctx, ram);
        // Epilogue
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // This must add back exactly the 16 subtracted in the prologue.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function sub_004031E8 at 0x004031E8
    // Calls: sub_0040C738
    // Frame: 16 bytes
    public static void sub_004031E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004031E8u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // PC 0x004031e8: jal sub_0040c738
        ctx->SetU64(31, 4207096ul);
        // The argument registers pass through untouched, so sub_0040C738 receives this routine's
        // own arguments.
        sub_0040C738(ctx, ram);
        // Epilogue
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function sub_00403208 at 0x00403208
    // Frame: 0 bytes
    public static void sub_00403208(CpuContext* ctx, byte* ram)
    {
        // Stores the constant 0x004B36E0 (0x004B0000 + 0x36E0) into the first word at a0. v0 still
        // holds that value on return.
        if (RuntimeDispatcher.CheckEntry(0x00403208u, ctx, ram)) return;
        // PC 0x00403208: lui $v0, 0x004b
        ctx->SetS32(2, 4915200);
        // PC 0x0040320c: addiu $v0, $v0, 0x36e0
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        // PC 0x00403210: sw $v0, 0x0000($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function sub_00403218 at 0x00403218
    // Calls: sub_003C03B0, sub_0040C750
    // Frame: 16 bytes
    public static void sub_00403218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00403218u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // PC 0x00403218: jal sub_003c03b0
        ctx->SetU64(31, 4207144ul);
        // This has the same shape as sub_004031C0, but with argument 8 and sub_0040C750 as the
        // second call.
        ctx->SetS32(4, 8);
        sub_003C03B0(ctx, ram);
        // PC 0x00403220: jal sub_0040c750
        ctx->SetU64(31, 4207152ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0040C750(ctx, ram);
        // Epilogue
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function sub_00403240 at 0x00403240
    // Calls: sub_0040C750
    // Frame: 16 bytes
    public static void sub_00403240(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00403240u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // PC 0x00403240: jal sub_0040c750
        ctx->SetU64(31, 4207184ul);
        sub_0040C750(ctx, ram);
        // Epilogue
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function sub_00403260 at 0x00403260
    // Frame: 0 bytes
    public static void sub_00403260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00403260u, ctx, ram)) return;
        // PC 0x00403260: lui $v0, 0x004b
        ctx->SetS32(2, 4915200);
        // PC 0x00403264: addiu $v0, $v0, 0x36e0
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        // PC 0x00403268: sw $v0, 0x0000($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function sub_00403270 at 0x00403270
    // Calls: sub_003C0480, sub_003DD0C0, sub_003DD8C0, sub_003DD8C0, sub_003DD8C0, sub_003ED248, sub_004525B8
    // Frame: 48 bytes
    public static void sub_00403270(CpuContext* ctx, byte* ram)
    {
        // a0 and a1 are kept in s0 and s1 across calls. The fields at +156, +144, +128 and +80 go
        // to sub_003DD8C0 and sub_003DD0C0. The word at +44 goes to sub_004525B8 and is cleared
        // only when it is nonzero. When bit 0 of a1 is set, the object itself goes to
        // sub_003C0480.
        if (RuntimeDispatcher.CheckEntry(0x00403270u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // PC 0x00403278: jal sub_003ed248
        ctx->SetU64(31, 4207244ul);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // a0 and a1 still hold the caller's arguments here, so sub_003ED248 receives them
        // unchanged.
        sub_003ED248(ctx, ram);
        // PC 0x0040327c: jal sub_003dd8c0
        ctx->SetU64(31, 4207252ul);
        ctx->SetS32(4, ctx->GetS32(16) + 156);
        sub_003DD8C0(ctx, ram);
        // PC 0x00403280: jal sub_003dd8c0
        ctx->SetU64(31, 4207260ul);
        ctx->SetS32(4, ctx->GetS32(16) + 144);
        sub_003DD8C0(ctx, ram);
        // PC 0x00403284: jal sub_003dd8c0
        ctx->SetU64(31, 4207268ul);
        ctx->SetS32(4, ctx->GetS32(16) + 128);
        sub_003DD8C0(ctx, ram);
        // PC 0x00403288: jal sub_003dd0c0
        ctx->SetU64(31, 4207276ul);
        ctx->SetS32(4, ctx->GetS32(16) + 80);
        sub_003DD0C0(ctx, ram);
        // PC 0x00403288: lw $a0, 0x002c($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
        // PC 0x00403290: beq $a0, $zero, 0x004032a4
        bool b = ctx->GetU64(4) == ctx->GetU64(0);
        // Bit 0 of the saved a1 decides the final call. It is taken here for the path with no call
        // and taken again after sub_004525B8, which may overwrite v0.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (!b) {
            // PC 0x0040329c: jal sub_004525b8
            ctx->SetU64(31, 4207296ul);
            sub_004525B8(ctx, ram);
            // PC 0x004032a4: sw $zero, 0x002c($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        }
        // PC 0x004032b4: beq $v0, $zero, 0x004032c0
        if (ctx->GetU64(2) == ctx->GetU64(0))        {
        // Both branches restore s0 before leaving. The else branch does so only after using s0 as
        // the argument.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        } else {
        // PC 0x004032c0: jal sub_003c0480
        ctx->SetU64(31, 4207320ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        // PC 0x004032c8: lq $s0, 0x0020($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        // PC 0x004032bc: lq $s1, 0x0010($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // Epilogue
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function sub_004032F0 at 0x004032F0
    // Calls: sub_003BD250, sub_003BD250, sub_003BFF60, sub_003BFF60
    // Frame: 64 bytes
    public static void sub_004032F0(CpuContext* ctx, byte* ram)
    {
        // Passes the words at +32, +36 and +40 of the object in a0 to sub_003BFF60, each together
        // with the result of sub_003BD250, and zeroes each one. Then, on every path, it clears +24
        // and sets +52 to -1.
        if (RuntimeDispatcher.CheckEntry(0x004032F0u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // PC 0x00403300: lw $v0, 0x0020($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
        // PC 0x00403304: beql $v0, $zero, 0x00403340
        if (ctx->GetU64(2) == ctx->GetU64(0))        {
        // PC 0x00403308: lw $v0, 0x0024($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        } else {
        // PC 0x0040330c: jal sub_003bd250
        ctx->SetU64(31, 4207388ul);
        sub_003BD250(ctx, ram);
        // The field is reread after sub_003BD250 returns; only s1 is relied on to still hold the
        // object.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
        // PC 0x00403314: jal sub_003bff60
        ctx->SetU64(31, 4207400ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // The field is cleared only after the call, so its old value can serve as the argument
        // first.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(0));
        // PC 0x00403308: lw $v0, 0x0024($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        }
        // PC 0x00403344: beql $v0, $zero, 0x00403388
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(17) + 36);
        bool skipLoop = false;
        // The loop is skipped only when both +36 and +40 are zero. If either is nonzero, both
        // words are passed on and cleared, including a zero one.
        if (!b) {
        // PC 0x00403320: lw $v0, 0x0028($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        // PC 0x00403348: li $v0, -1
        bool c = ctx->GetU64(2) == ctx->GetU64(0);
        // v0 is set to -1 on both paths because it is the value stored to +52 at the end.
        ctx->SetS32(2, -1);
        skipLoop = c;
        }
        if (!skipLoop) {
        // PC 0x00403350: li $s2, 1
        ctx->SetS32(18, 1);
        bool d;
        do {
        // PC 0x00403350: jal sub_003bd250
        ctx->SetU64(31, 4207440ul);
        // The counter starts at 1 and is decremented before the test, so the loop runs exactly
        // twice: once for +36 and once for +40.
        ctx->SetS32(18, ctx->GetS32(18) + -1);
        sub_003BD250(ctx, ram);
        // PC 0x00403360: lw $a1, 0x0000($s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // PC 0x00403368: jal sub_003bff60
        ctx->SetU64(31, 4207452ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        // PC 0x00403374: bgez $s2, 0x00403358
        d = ctx->GetS64(18) >= 0L;
        // The pointer advances after the continue test, so the second pass reads the word 4 bytes
        // past +36.
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        } while (d);
        // PC 0x00403338: li $v0, -1
        ctx->SetS32(2, -1);
        }
        // PC 0x00403338: sw $zero, 0x0018($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(0));
        // PC 0x00403374: sw $v0, 0x0034($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // Epilogue
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function sub_00403390 at 0x00403390
    // Calls: sub_003ED248
    // Frame: 16 bytes
    public static void sub_00403390(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00403390u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // PC 0x00403390: jal sub_003ed248
        ctx->SetU64(31, 4207520ul);
        sub_003ED248(ctx, ram);
        // Epilogue
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function sub_004033B0 at 0x004033B0
    // Frame: 0 bytes
    public static void sub_004033B0(CpuContext* ctx, byte* ram)
    {
        // Maps a1 to one bit by its distance from the word at a0+64. Offsets 0 through 8 give
        // 0x100 shifted left by the offset (256 up to 65536), and any other value returns 0. For
        // example, base 10 with a1 13 is offset 3 and returns 2048.
        if (RuntimeDispatcher.CheckEntry(0x004033B0u, ctx, ram)) return;
        // PC 0x004033b0: lw $v1, 0x0040($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        // PC 0x004033b8: addiu $v0, $v1, 0x0001
        bool b = !(ctx->GetU64(5) == ctx->GetU64(3));
        // v0 is computed ahead of the branch, as in the delay slot. When the match fails it
        // already holds base+1, the candidate the next comparison tests.
        ctx->SetS32(2, ctx->GetS32(3) + 1);
        if (!b) {
            // PC 0x004033bc: li $v0, 0x0100
            ctx->SetS32(2, 256);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // PC 0x004033c4: bne $a1, $v0, 0x004033e8
        // PC 0x004033c8: addiu $v0, $v1, 0x0002
        bool c = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(2, ctx->GetS32(3) + 2);
        if (!c) {
            // PC 0x004033cc: li $v0, 0x0200
            ctx->SetS32(2, 512);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // PC 0x004033d4: bne $a1, $v0, 0x004033f8
        // PC 0x004033d8: addiu $v0, $v1, 0x0003
        bool d = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(2, ctx->GetS32(3) + 3);
        if (!d) {
            // PC 0x004033dc: li $v0, 0x0400
            ctx->SetS32(2, 1024);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // PC 0x004033e4: bne $a1, $v0, 0x00403408
        // PC 0x004033e8: addiu $v0, $v1, 0x0004
        bool e = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(2, ctx->GetS32(3) + 4);
        if (!e) {
            // PC 0x004033ec: li $v0, 0x0800
            ctx->SetS32(2, 2048);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // PC 0x004033f4: bne $a1, $v0, 0x00403418
        // PC 0x004033f8: addiu $v0, $v1, 0x0005
        bool f = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(2, ctx->GetS32(3) + 5);
        if (!f) {
            // PC 0x004033fc: li $v0, 0x1000
            ctx->SetS32(2, 4096);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // PC 0x00403404: bne $a1, $v0, 0x00403428
        // PC 0x00403408: addiu $v0, $v1, 0x0006
        bool g = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(2, ctx->GetS32(3) + 6);
        if (!g) {
            // PC 0x0040340c: li $v0, 0x2000
            ctx->SetS32(2, 8192);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // PC 0x00403414: bne $a1, $v0, 0x00403438
        // PC 0x00403418: addiu $v0, $v1, 0x0007
        bool h = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(2, ctx->GetS32(3) + 7);
        if (!h) {
            // PC 0x0040341c: li $v0, 0x4000
            ctx->SetS32(2, 16384);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // PC 0x00403424: beq $a1, $v0, 0x00403448
        // PC 0x00403428: addiu $v1, $v1, 0x0008
        bool i = ctx->GetU64(5) == ctx->GetU64(2);
        // Here v1 itself is advanced by 8, so the XOR below tests offset 8. After this step v1 no
        // longer holds the base.
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        if (!i) {
            // PC 0x0040342c: li $v0, 0x00010000
            ctx->SetS32(2, 65536);
            ctx->SetU64(3, ctx->GetU64(5) ^ ctx->GetU64(3));
            if (ctx->GetU64(3) != 0ul) {
            ctx->SetU64(2, ctx->GetU64(0));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Offset 7 lands here and returns 32768.
        ctx->SetU64(2, ctx->GetU64(0) | 32768ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function sub_00403448 at 0x00403448
    // Frame: 0 bytes
    public static void sub_00403448(CpuContext* ctx, byte* ram)
    {
        // A null a1 returns 1 and writes nothing. Otherwise, only when the word at a1+196 equals
        // 1, the bit 0x10000000 is ORed into the word at a1+56 and that updated word is returned
        // in v0. Any other value leaves v0 at 1.
        if (RuntimeDispatcher.CheckEntry(0x00403448u, ctx, ram)) return;
        bool b = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!b) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 196u));
            // The comparison is against v0, which was just set to 1, so the assignment above must
            // stay before it.
            bool c = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(3, 268435456);
            if (!c) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56u));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56u, ctx->GetU32(2));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function sub_00403470 at 0x00403470
    // Calls: sub_003DB740, sub_003DBA40, sub_003DBB38, sub_003DBCF0, sub_003DBDE0
    // Frame: 80 bytes
    public static void sub_00403470(CpuContext* ctx, byte* ram)
    {
        // Arguments are shuffled. a3 becomes a0 for every call, a2 goes as a1 to sub_003DB740, and
        // the original a0 goes as a1 to sub_003DBDE0. Each float at a1, a1+4 and a1+8 triggers its
        // own call (sub_003DBA40, sub_003DBB38, sub_003DBCF0), passed in f12, only when it is not
        // equal to 0.0.
        if (RuntimeDispatcher.CheckEntry(0x00403470u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // PC 0x00403470: addu $s0, $a3, $zero
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // PC 0x00403470: addu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // PC 0x00403470: addu $s2, $a0, $zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // f20 holds the 0.0 used in all three comparisons and must survive the calls in between.
        // That is why the caller's f20 is saved here and reloaded in the epilogue.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        // PC 0x00403480: mtc1 $zero, $f20
        // PC 0x00403484: jal sub_003db740
        ctx->SetFpuBits(20, ctx->GetU32(0));
        ctx->SetU64(31, 4207780ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DB740(ctx, ram);
        // PC 0x00403490: lwc1 $f12, 0x0000($s1)
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // PC 0x00403494: c.eq.s $f12, $f20
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[20]);
        // PC 0x00403498: bc1tl 0x004034a0
        // PC 0x0040349c: lwc1 $f12, 0x0004($s1)
        if (ctx->Cop1Condition)        {
        // On the skip path the next float is loaded at once. The call path loads it only after the
        // callee returns, since the callee may change f12.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        } else {
        // PC 0x004034a8: jal sub_003dba40
        ctx->SetU64(31, 4207808ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DBA40(ctx, ram);
        // PC 0x004034b0: lwc1 $f12, 0x0004($s1)
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        }
        // PC 0x004034a4: c.eq.s $f12, $f20
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[20]);
        // PC 0x004034a8: bc1tl 0x004034b0
        // PC 0x004034ac: lwc1 $f12, 0x0008($s1)
        if (ctx->Cop1Condition)        {
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        } else {
        // PC 0x004034bc: jal sub_003dbb38
        ctx->SetU64(31, 4207836ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DBB38(ctx, ram);
        // PC 0x004034c4: lwc1 $f12, 0x0008($s1)
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        }
        // PC 0x004034b8: c.eq.s $f12, $f20
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[20]);
        bool b = ctx->Cop1Condition;
        // a0 is set before the branch, so sub_003DBDE0 receives a3 whether or not sub_003DBCF0
        // runs.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // PC 0x004034c0: bc1t 0x004034d0
        // PC 0x004034c4: jal sub_003dbcf0
        if (!b) {
        ctx->SetU64(31, 4207864ul);
        // PC 0x004034c8: addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DBCF0(ctx, ram);
        // PC 0x004034c8: addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // PC 0x004034d0: addu $a1, $s2, $zero
        // PC 0x004034d0: jal sub_003dbde0
        ctx->SetU64(31, 4207876ul);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DBDE0(ctx, ram);
        // Epilogue
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // PC 0x004034d8: lq $s2, 0x0010($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // PC 0x004034d8: lwc1 $f20, 0x0040($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function sub_00403520 at 0x00403520
    // Frame: 0 bytes
    public static void sub_00403520(CpuContext* ctx, byte* ram)
    {
        // The result in f0 is (float at a2+80 / (word at (*(a2+140))+24 − 1) + float at a1+136),
        // reduced by 1.0 steps to at most 1.0, then scaled by (word at (*(a1+140))+24 − 1). For
        // example, 3.0/(5−1)=0.75, plus 0.5 gives 1.25, which wraps to 0.25, and times (9−1) gives
        // 2.0.
        if (RuntimeDispatcher.CheckEntry(0x00403520u, ctx, ram)) return;
        // PC 0x00403520: lw $v1, 0x008c($a2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 140u));
        // PC 0x00403524: lwc1 $f0, 0x0050($a2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 80u));
        // PC 0x00403560: lw $v0, 0x0018($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
        // PC 0x00403544: lwc1 $f2, 0x0088($a1)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 136u));
        // PC 0x00403578: addiu $v0, $v0, -0x0001
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // PC 0x00403540: lw $v1, 0x008c($a1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140u));
        // PC 0x0040355c: mtc1 $v0, $f1
        ctx->SetFpuBits(1, ctx->GetU32(2));
        // PC 0x0040357c: cvt.s.w $f1, $f1
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        // 1065353216 is 0x3F800000, the single-precision bit pattern of 1.0. It is both the wrap
        // threshold and the step subtracted below.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        // PC 0x00403554: lw $v0, 0x0018($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
        // PC 0x00403580: div.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
        // PC 0x00403580: addiu $v0, $v0, -0x0001
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // PC 0x00403590: mtc1 $v0, $f3
        ctx->SetFpuBits(3, ctx->GetU32(2));
        // PC 0x00403594: cvt.s.w $f3, $f3
        ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
        // PC 0x00403598: add.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        // PC 0x0040359c: c.lt.s $f4, $f0
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
        // PC 0x004035a0: bc1fl 0x004035c0
        bool b = !ctx->Cop1Condition;
        // PC 0x004035a4: mov.s $f1, $f4
        ctx->SetFpuBits(1, ctx->GetFpuBits(4));
        // PC 0x004035a8: sub.s $f0, $f0, $f1
        if (!b) {
            // Once the sum exceeds 1.0, the first subtraction always happens, which is why the
            // loop test comes after it rather than before it.
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            // PC 0x004035c4: c.lt.s $f1, $f0
            while (true) {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                // The loop subtracts 1.0 only while the value is strictly greater than 1.0. An
                // exact 1.0 is therefore kept, so 2.0 ends as 1.0, not 0.0. Values at or below 1.0
                // after the add are never changed.
                if (!ctx->Cop1Condition) break;
            // PC 0x00403594: sub.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            }
        }
        // PC 0x004035a8: bc1t 0x00403594
        // PC 0x004035a8: mul.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
