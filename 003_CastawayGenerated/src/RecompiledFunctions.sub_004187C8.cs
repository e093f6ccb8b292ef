using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 004187C8 (259 instructions)
    public static void sub_004187C8(CpuContext* ctx, byte* ram)
    {
        // 4294600 is 0x4187C8, this routine's own entry address. When CheckEntry returns true the
        // whole body is skipped, so neither the stack pointer nor any saved register is touched on
        // that path.
        if (RuntimeDispatcher.CheckEntry(4294600u, ctx, ram))
        {
            // Returning here leaves $v0 as it was; the value 1 is set only at the end of the full
            // path.
            return;
        }
        // 004187C8  addiu $sp, $sp, 0xffa0
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 004187CC  lui $v0, 0x5c
        ctx->SetS32(2, 6029312);
        // 004187D0  sq $s1, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 64), ctx->GetVec(17));
        // 004187D4  addiu $v0, $v0, 0x96d8
        ctx->SetS32(2, ctx->GetS32(2) + -26920);
        // 004187D8  lui $s1, 0x200
        ctx->SetS32(17, 33554432);
        // 004187DC  lui $a0, 0x50
        ctx->SetS32(4, 5242880);
        // 004187E0  addiu $s1, $s1, 0xe000
        ctx->SetS32(17, ctx->GetS32(17) + -8192);
        // 004187E4  sq $s0, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 80), ctx->GetVec(16));
        // 004187E8  addiu $s1, $s1, 0xf400
        ctx->SetS32(17, ctx->GetS32(17) + -3072);
        // 004187EC  sq $s2, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 48), ctx->GetVec(18));
        // 004187F0  subu $s1, $s1, $v0
        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(2));
        // 004187F4  sq $s3, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 32), ctx->GetVec(19));
        // 004187F8  sq $s4, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 16), ctx->GetVec(20));
        // 004187FC  srl $a1, $s1, 10
        ctx->SetS32(5, (int)((uint)ctx->GetU32(17) >>> 10));
        // 00418800  sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
        // 00418804  jal 0x003d7090
        ctx->SetU64(31, 4294668ul);
        // 00418808  addiu $a0, $a0, 0x22b0
        ctx->SetS32(4, ctx->GetS32(4) + 8880);
        // Each translated jal sets $ra to its own address plus 8 (0x418804 + 8 = 0x41880C). It
        // also runs the delay-slot instruction before the call, so $a0 is already 0x5022B0 when
        // sub_003D7090 starts. $a1 is the remaining byte count shifted right by 10, i.e. whole KiB
        // rounded down. Worked: $s1 = 0x2000000 - 0x2000 - 0xC00 - 0x5B96D8 = 0x1A43D28
        // (27,540,776 bytes), and 27,540,776 >> 10 = 26,895.
        sub_003D7090(ctx, ram);
        // 0041880C  jal 0x00482bb0
        ctx->SetU64(31, 4294676ul);
        // 00418810  daddu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // $a0 is the unaligned remaining size in $s1. The $v0 returned here is used as the base of
        // the region. The next steps round it up to a multiple of 64 with the mask 0xFFFFFFC0 and
        // take the skipped bytes off $s1, so $s0 is the start and $s1 the bytes left from that
        // start. Example: $v0 = 0x1028 gives $s0 = 0x1040, and $s1 drops by 0x18.
        sub_00482BB0(ctx, ram);
        // 00418814  lui $v1, 0xffff
        ctx->SetS32(3, -65536);
        // 00418818  addiu $s0, $v0, 0x3f
        ctx->SetS32(16, ctx->GetS32(2) + 63);
        // 0041881C  ori $v1, $v1, 0xffc0
        ctx->SetU64(3, ctx->GetU64(3) | 65472ul);
        // 00418820  lui $s4, 0x50
        ctx->SetS32(20, 5242880);
        // 00418824  and $s0, $s0, $v1
        ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(3));
        // 00418828  addiu $s4, $s4, 0x22d8
        ctx->SetS32(20, ctx->GetS32(20) + 8920);
        // 0041882C  subu $v0, $s0, $v0
        ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(2));
        // 00418830  lui $a1, 0x50
        ctx->SetS32(5, 5242880);
        // 00418834  subu $s1, $s1, $v0
        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(2));
        // 00418838  daddu $a0, $s4, $zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // 0041883C  jal 0x003d7090
        ctx->SetU64(31, 4294724ul);
        // 00418840  addiu $a1, $a1, 0x22f0
        ctx->SetS32(5, ctx->GetS32(5) + 8944);
        // $s2, $s3 and $s4 are set once and reused by every pool step because callee-saved
        // registers survive the calls in between, while argument registers do not. Each step makes
        // three sub_003D7090 calls: ($s4, a per-pool address starting at 0x5022F0), ($s3, pool
        // start $s0) and ($s2, pool size).
        sub_003D7090(ctx, ram);
        // 00418844  lui $s3, 0x50
        ctx->SetS32(19, 5242880);
        // 00418848  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 0041884C  addiu $s3, $s3, 0x22f8
        ctx->SetS32(19, ctx->GetS32(19) + 8952);
        // 00418850  jal 0x003d7090
        ctx->SetU64(31, 4294744ul);
        // 00418854  daddu $a0, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003D7090(ctx, ram);
        // 00418858  lui $s2, 0x50
        ctx->SetS32(18, 5242880);
        // 0041885C  lui $a1, 0x32
        ctx->SetS32(5, 3276800);
        // 00418860  addiu $s2, $s2, 0x2318
        ctx->SetS32(18, ctx->GetS32(18) + 8984);
        // 00418864  jal 0x003d7090
        ctx->SetU64(31, 4294764ul);
        // 00418868  daddu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Pool one is 0x320000 (3,276,800 bytes). The same constant is passed again as $a2 to
        // sub_003BFB18, then added to $s0 and subtracted from $s1. The three copies have to agree
        // or the next pool would overlap this one or leave a gap.
        sub_003D7090(ctx, ram);
        // 0041886C  jal 0x003bd8e0
        ctx->SetU64(31, 4294772ul);
        // No arguments are set for this call. Its $v0 becomes $a0 of sub_003BFB18, which receives
        // ($v0, start $s0, size). Each pool uses a different routine in this slot.
        sub_003BD8E0(ctx, ram);
        // 00418870  lui $a2, 0x32
        ctx->SetS32(6, 3276800);
        // 00418874  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 00418878  jal 0x003bfb18
        ctx->SetU64(31, 4294788ul);
        // 0041887C  daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // After this call $s0 advances by the pool size and $s1 shrinks by it. Every fixed size in
        // this routine is a multiple of 0x1000, so each later start keeps the 64-byte alignment
        // set up after sub_00482BB0.
        sub_003BFB18(ctx, ram);
        // 00418880  lui $v1, 0x32
        ctx->SetS32(3, 3276800);
        // 00418884  lui $a1, 0x50
        ctx->SetS32(5, 5242880);
        // 00418888  addu $s0, $s0, $v1
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
        // 0041888C  subu $s1, $s1, $v1
        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
        // 00418890  daddu $a0, $s4, $zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // 00418894  jal 0x003d7090
        ctx->SetU64(31, 4294816ul);
        // 00418898  addiu $a1, $a1, 0x2330
        ctx->SetS32(5, ctx->GetS32(5) + 9008);
        sub_003D7090(ctx, ram);
        // 0041889C  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 004188A0  jal 0x003d7090
        ctx->SetU64(31, 4294828ul);
        // 004188A4  daddu $a0, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003D7090(ctx, ram);
        // 004188A8  lui $a1, 0x68
        ctx->SetS32(5, 6815744);
        // 004188AC  jal 0x003d7090
        ctx->SetU64(31, 4294844ul);
        // 004188B0  daddu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 004188B4  ori $a1, $a1, 0x1000
        ctx->SetU64(5, ctx->GetU64(5) | 4096ul);
        // Pool two is 0x680000 | 0x1000 = 0x681000 (6,819,840 bytes). lui clears the low 16 bits,
        // so the ori value fills an empty field and the pair acts as a plain 32-bit constant.
        sub_003D7090(ctx, ram);
        // 004188B8  jal 0x003bf780
        ctx->SetU64(31, 4294852ul);
        sub_003BF780(ctx, ram);
        // 004188BC  lui $a2, 0x68
        ctx->SetS32(6, 6815744);
        // 004188C0  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 004188C4  ori $a2, $a2, 0x1000
        ctx->SetU64(6, ctx->GetU64(6) | 4096ul);
        // 004188C8  jal 0x003bfb18
        ctx->SetU64(31, 4294872ul);
        // 004188CC  daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB18(ctx, ram);
        // 004188D0  lui $v1, 0x68
        ctx->SetS32(3, 6815744);
        // 004188D4  lui $a1, 0x50
        ctx->SetS32(5, 5242880);
        // 004188D8  ori $v1, $v1, 0x1000
        ctx->SetU64(3, ctx->GetU64(3) | 4096ul);
        // 004188DC  daddu $a0, $s4, $zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // 004188E0  addu $s0, $s0, $v1
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
        // 004188E4  subu $s1, $s1, $v1
        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
        // 004188E8  jal 0x003d7090
        ctx->SetU64(31, 4294904ul);
        // 004188EC  addiu $a1, $a1, 0x2340
        ctx->SetS32(5, ctx->GetS32(5) + 9024);
        sub_003D7090(ctx, ram);
        // 004188F0  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 004188F4  jal 0x003d7090
        ctx->SetU64(31, 4294916ul);
        // 004188F8  daddu $a0, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003D7090(ctx, ram);
        // 004188FC  lui $a1, 0xc
        ctx->SetS32(5, 786432);
        // 00418900  jal 0x003d7090
        ctx->SetU64(31, 4294932ul);
        // 00418904  daddu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 00418908  ori $a1, $a1, 0x8000
        ctx->SetU64(5, ctx->GetU64(5) | 32768ul);
        // Pool three is 0xC0000 | 0x8000 = 0xC8000 (819,200 bytes).
        sub_003D7090(ctx, ram);
        // 0041890C  jal 0x003bd7f0
        ctx->SetU64(31, 4294940ul);
        sub_003BD7F0(ctx, ram);
        // 00418910  lui $a2, 0xc
        ctx->SetS32(6, 786432);
        // 00418914  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 00418918  ori $a2, $a2, 0x8000
        ctx->SetU64(6, ctx->GetU64(6) | 32768ul);
        // 0041891C  jal 0x003bfb18
        ctx->SetU64(31, 4294960ul);
        // 00418920  daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB18(ctx, ram);
        // 00418924  lui $v1, 0xc
        ctx->SetS32(3, 786432);
        // 00418928  lui $a1, 0x50
        ctx->SetS32(5, 5242880);
        // 0041892C  ori $v1, $v1, 0x8000
        ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
        // 00418930  daddu $a0, $s4, $zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // 00418934  addu $s0, $s0, $v1
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
        // 00418938  subu $s1, $s1, $v1
        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
        // 0041893C  jal 0x003d7090
        ctx->SetU64(31, 4294992ul);
        // 00418940  addiu $a1, $a1, 0x2350
        ctx->SetS32(5, ctx->GetS32(5) + 9040);
        sub_003D7090(ctx, ram);
        // 00418944  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 00418948  jal 0x003d7090
        ctx->SetU64(31, 4295004ul);
        // 0041894C  daddu $a0, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003D7090(ctx, ram);
        // 00418950  lui $a1, 0x37
        ctx->SetS32(5, 3604480);
        // 00418954  jal 0x003d7090
        ctx->SetU64(31, 4295020ul);
        // 00418958  daddu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 0041895C  ori $a1, $a1, 0x4000
        ctx->SetU64(5, ctx->GetU64(5) | 16384ul);
        // Pool four is 0x370000 | 0x4000 = 0x374000 (3,620,864 bytes).
        sub_003D7090(ctx, ram);
        // 00418960  jal 0x003bd700
        ctx->SetU64(31, 4295028ul);
        sub_003BD700(ctx, ram);
        // 00418964  lui $a2, 0x37
        ctx->SetS32(6, 3604480);
        // 00418968  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 0041896C  ori $a2, $a2, 0x4000
        ctx->SetU64(6, ctx->GetU64(6) | 16384ul);
        // 00418970  jal 0x003bfb18
        ctx->SetU64(31, 4295048ul);
        // 00418974  daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB18(ctx, ram);
        // 00418978  lui $v1, 0x37
        ctx->SetS32(3, 3604480);
        // 0041897C  lui $a1, 0x50
        ctx->SetS32(5, 5242880);
        // 00418980  ori $v1, $v1, 0x4000
        ctx->SetU64(3, ctx->GetU64(3) | 16384ul);
        // 00418984  daddu $a0, $s4, $zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // 00418988  addu $s0, $s0, $v1
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
        // 0041898C  subu $s1, $s1, $v1
        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
        // 00418990  jal 0x003d7090
        ctx->SetU64(31, 4295080ul);
        // 00418994  addiu $a1, $a1, 0x2360
        ctx->SetS32(5, ctx->GetS32(5) + 9056);
        sub_003D7090(ctx, ram);
        // 00418998  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 0041899C  jal 0x003d7090
        ctx->SetU64(31, 4295092ul);
        // 004189A0  daddu $a0, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003D7090(ctx, ram);
        // 004189A4  lui $a1, 0x2
        ctx->SetS32(5, 131072);
        // 004189A8  jal 0x003d7090
        ctx->SetU64(31, 4295108ul);
        // 004189AC  daddu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 004189B0  ori $a1, $a1, 0x8000
        ctx->SetU64(5, ctx->GetU64(5) | 32768ul);
        // Pool five is 0x20000 | 0x8000 = 0x28000 (163,840 bytes).
        sub_003D7090(ctx, ram);
        // 004189B4  jal 0x003bd430
        ctx->SetU64(31, 4295116ul);
        sub_003BD430(ctx, ram);
        // 004189B8  lui $a2, 0x2
        ctx->SetS32(6, 131072);
        // 004189BC  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 004189C0  ori $a2, $a2, 0x8000
        ctx->SetU64(6, ctx->GetU64(6) | 32768ul);
        // 004189C4  jal 0x003bfb18
        ctx->SetU64(31, 4295136ul);
        // 004189C8  daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB18(ctx, ram);
        // 004189CC  lui $v1, 0x2
        ctx->SetS32(3, 131072);
        // 004189D0  lui $a1, 0x50
        ctx->SetS32(5, 5242880);
        // 004189D4  ori $v1, $v1, 0x8000
        ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
        // 004189D8  daddu $a0, $s4, $zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // 004189DC  addu $s0, $s0, $v1
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
        // 004189E0  subu $s1, $s1, $v1
        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
        // 004189E4  jal 0x003d7090
        ctx->SetU64(31, 4295168ul);
        // 004189E8  addiu $a1, $a1, 0x2370
        ctx->SetS32(5, ctx->GetS32(5) + 9072);
        sub_003D7090(ctx, ram);
        // 004189EC  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 004189F0  jal 0x003d7090
        ctx->SetU64(31, 4295180ul);
        // 004189F4  daddu $a0, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003D7090(ctx, ram);
        // 004189F8  daddu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 004189FC  jal 0x003d7090
        ctx->SetU64(31, 4295192ul);
        // 00418A00  lui $a1, 0x19
        ctx->SetS32(5, 1638400);
        // Pool six is 0x190000 (1,638,400 bytes), built by lui alone because its low half is zero.
        sub_003D7090(ctx, ram);
        // 00418A04  jal 0x003bd520
        ctx->SetU64(31, 4295200ul);
        sub_003BD520(ctx, ram);
        // 00418A08  lui $a2, 0x19
        ctx->SetS32(6, 1638400);
        // 00418A0C  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 00418A10  jal 0x003bfb18
        ctx->SetU64(31, 4295216ul);
        // 00418A14  daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB18(ctx, ram);
        // 00418A18  lui $v1, 0x19
        ctx->SetS32(3, 1638400);
        // 00418A1C  lui $a1, 0x50
        ctx->SetS32(5, 5242880);
        // 00418A20  addu $s0, $s0, $v1
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
        // 00418A24  subu $s1, $s1, $v1
        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
        // 00418A28  daddu $a0, $s4, $zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // 00418A2C  jal 0x003d7090
        ctx->SetU64(31, 4295244ul);
        // 00418A30  addiu $a1, $a1, 0x2380
        ctx->SetS32(5, ctx->GetS32(5) + 9088);
        sub_003D7090(ctx, ram);
        // 00418A34  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 00418A38  jal 0x003d7090
        ctx->SetU64(31, 4295256ul);
        // 00418A3C  daddu $a0, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003D7090(ctx, ram);
        // 00418A40  lui $a1, 0x8
        ctx->SetS32(5, 524288);
        // 00418A44  jal 0x003d7090
        ctx->SetU64(31, 4295272ul);
        // 00418A48  daddu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 00418A4C  ori $a1, $a1, 0xc000
        ctx->SetU64(5, ctx->GetU64(5) | 49152ul);
        // Pool seven is 0x80000 | 0xC000 = 0x8C000 (573,440 bytes).
        sub_003D7090(ctx, ram);
        // 00418A50  jal 0x003bd610
        ctx->SetU64(31, 4295280ul);
        sub_003BD610(ctx, ram);
        // 00418A54  lui $a2, 0x8
        ctx->SetS32(6, 524288);
        // 00418A58  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 00418A5C  ori $a2, $a2, 0xc000
        ctx->SetU64(6, ctx->GetU64(6) | 49152ul);
        // 00418A60  jal 0x003bfb18
        ctx->SetU64(31, 4295300ul);
        // 00418A64  daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB18(ctx, ram);
        // 00418A68  lui $v1, 0x8
        ctx->SetS32(3, 524288);
        // 00418A6C  lui $a1, 0x50
        ctx->SetS32(5, 5242880);
        // 00418A70  ori $v1, $v1, 0xc000
        ctx->SetU64(3, ctx->GetU64(3) | 49152ul);
        // 00418A74  daddu $a0, $s4, $zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // 00418A78  addu $s0, $s0, $v1
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
        // 00418A7C  subu $s1, $s1, $v1
        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
        // 00418A80  jal 0x003d7090
        ctx->SetU64(31, 4295332ul);
        // 00418A84  addiu $a1, $a1, 0x2390
        ctx->SetS32(5, ctx->GetS32(5) + 9104);
        sub_003D7090(ctx, ram);
        // 00418A88  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 00418A8C  jal 0x003d7090
        ctx->SetU64(31, 4295344ul);
        // 00418A90  daddu $a0, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003D7090(ctx, ram);
        // 00418A94  lui $a1, 0x3
        ctx->SetS32(5, 196608);
        // 00418A98  jal 0x003d7090
        ctx->SetU64(31, 4295360ul);
        // 00418A9C  daddu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 00418AA0  ori $a1, $a1, 0x7000
        ctx->SetU64(5, ctx->GetU64(5) | 28672ul);
        // Pool eight is 0x30000 | 0x7000 = 0x37000 (225,280 bytes).
        sub_003D7090(ctx, ram);
        // 00418AA4  jal 0x003bf960
        ctx->SetU64(31, 4295368ul);
        sub_003BF960(ctx, ram);
        // 00418AA8  lui $a2, 0x3
        ctx->SetS32(6, 196608);
        // 00418AAC  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 00418AB0  ori $a2, $a2, 0x7000
        ctx->SetU64(6, ctx->GetU64(6) | 28672ul);
        // 00418AB4  jal 0x003bfb18
        ctx->SetU64(31, 4295388ul);
        // 00418AB8  daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB18(ctx, ram);
        // 00418ABC  lui $v1, 0x3
        ctx->SetS32(3, 196608);
        // 00418AC0  lui $a1, 0x50
        ctx->SetS32(5, 5242880);
        // 00418AC4  ori $v1, $v1, 0x7000
        ctx->SetU64(3, ctx->GetU64(3) | 28672ul);
        // 00418AC8  daddu $a0, $s4, $zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // 00418ACC  addu $s0, $s0, $v1
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
        // 00418AD0  subu $s1, $s1, $v1
        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
        // 00418AD4  jal 0x003d7090
        ctx->SetU64(31, 4295420ul);
        // 00418AD8  addiu $a1, $a1, 0x2398
        ctx->SetS32(5, ctx->GetS32(5) + 9112);
        sub_003D7090(ctx, ram);
        // 00418ADC  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 00418AE0  jal 0x003d7090
        ctx->SetU64(31, 4295432ul);
        // 00418AE4  daddu $a0, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003D7090(ctx, ram);
        // 00418AE8  lui $a1, 0x2
        ctx->SetS32(5, 131072);
        // 00418AEC  jal 0x003d7090
        ctx->SetU64(31, 4295448ul);
        // 00418AF0  daddu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 00418AF4  ori $a1, $a1, 0x7000
        ctx->SetU64(5, ctx->GetU64(5) | 28672ul);
        // Pool nine is 0x20000 | 0x7000 = 0x27000 (159,744 bytes). In the update after it the
        // subtract and the add swap order, which changes nothing since they write different
        // registers.
        sub_003D7090(ctx, ram);
        // 00418AF8  jal 0x003bd340
        ctx->SetU64(31, 4295456ul);
        sub_003BD340(ctx, ram);
        // 00418AFC  lui $a2, 0x2
        ctx->SetS32(6, 131072);
        // 00418B00  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 00418B04  ori $a2, $a2, 0x7000
        ctx->SetU64(6, ctx->GetU64(6) | 28672ul);
        // 00418B08  jal 0x003bfb18
        ctx->SetU64(31, 4295476ul);
        // 00418B0C  daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB18(ctx, ram);
        // 00418B10  lui $v1, 0x2
        ctx->SetS32(3, 131072);
        // 00418B14  lui $a1, 0x50
        ctx->SetS32(5, 5242880);
        // 00418B18  ori $v1, $v1, 0x7000
        ctx->SetU64(3, ctx->GetU64(3) | 28672ul);
        // 00418B1C  daddu $a0, $s4, $zero
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // 00418B20  subu $s1, $s1, $v1
        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
        // 00418B24  addu $s0, $s0, $v1
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
        // 00418B28  jal 0x003d7090
        ctx->SetU64(31, 4295508ul);
        // 00418B2C  addiu $a1, $a1, 0x23a8
        ctx->SetS32(5, ctx->GetS32(5) + 9128);
        sub_003D7090(ctx, ram);
        // 00418B30  daddu $a0, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // 00418B34  jal 0x003d7090
        ctx->SetU64(31, 4295520ul);
        // 00418B38  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003D7090(ctx, ram);
        // 00418B3C  daddu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 00418B40  jal 0x003d7090
        ctx->SetU64(31, 4295532ul);
        // 00418B44  daddu $a1, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // The last pool has no fixed size. It takes whatever $s1 holds after the nine fixed pools:
        // the aligned remainder minus 0x107F000 (17,297,408) bytes. $s0 and $s1 are not advanced
        // after it.
        sub_003D7090(ctx, ram);
        // 00418B48  jal 0x003bd250
        ctx->SetU64(31, 4295540ul);
        sub_003BD250(ctx, ram);
        // 00418B4C  daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 00418B50  daddu $a2, $s1, $zero
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        // 00418B54  jal 0x003bfb18
        ctx->SetU64(31, 4295556ul);
        // 00418B58  daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB18(ctx, ram);
        // 00418B5C  jal 0x003bd9c8
        ctx->SetU64(31, 4295564ul);
        // 00418B60  lui $s0, 0x59
        ctx->SetS32(16, 5832704);
        // $s0 is rebuilt as 0x594F60 across the delay slots of this jal and the next. From here on
        // it is the base of the table that receives the two buffers, not a pool start.
        sub_003BD9C8(ctx, ram);
        // 00418B64  jal 0x003bddd0
        ctx->SetU64(31, 4295572ul);
        // 00418B68  addiu $s0, $s0, 0x4f60
        ctx->SetS32(16, ctx->GetS32(16) + 20320);
        sub_003BDDD0(ctx, ram);
        // 00418B6C  jal 0x003bd8e0
        ctx->SetU64(31, 4295580ul);
        sub_003BD8E0(ctx, ram);
        // 00418B70  daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // 00418B74  lui $a1, 0xc
        ctx->SetS32(5, 786432);
        // 00418B78  addiu $a2, $zero, 0x10
        ctx->SetS32(6, 16);
        // 00418B7C  daddu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 00418B80  jal 0x003bfc60
        ctx->SetU64(31, 4295604ul);
        // 00418B84  daddu $t0, $zero, $zero
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // Buffer one is requested using the $v0 of sub_003BD8E0, the same routine called before
        // pool one, with $a1 = 0xC0000 (786,432), $a2 = 16 and $a3 = $t0 = 0.
        sub_003BFC60(ctx, ram);
        // 00418B88  jal 0x003bd8e0
        ctx->SetU64(31, 4295612ul);
        // 00418B8C  sw $v0, 0x44($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + 68), ctx->GetU32(2));
        // This store sits in the delay slot of the jal, so it must run before sub_003BD8E0
        // replaces $v0. Placed after the call, it would save the wrong value. It writes buffer one
        // at offset 0x44 of the table.
        sub_003BD8E0(ctx, ram);
        // 00418B90  daddu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // 00418B94  lui $a1, 0x1
        ctx->SetS32(5, 65536);
        // 00418B98  ori $a1, $a1, 0xe000
        ctx->SetU64(5, ctx->GetU64(5) | 57344ul);
        // 00418B9C  addiu $a2, $zero, 0x10
        ctx->SetS32(6, 16);
        // 00418BA0  daddu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 00418BA4  jal 0x003bfc60
        ctx->SetU64(31, 4295640ul);
        // 00418BA8  daddu $t0, $zero, $zero
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // Buffer two uses $a1 = 0x10000 | 0xE000 = 0x1E000 (122,880) with the same $a2, $a3 and
        // $t0. Its result goes to offset 0x48.
        sub_003BFC60(ctx, ram);
        // 00418BAC  sw $v0, 0x48($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + 72), ctx->GetU32(2));
        // 00418BB0  lq $s0, 0x50($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 80)));
        // 00418BB4  addiu $v0, $zero, 0x1
        ctx->SetS32(2, 1);
        // 00418BB8  lq $s1, 0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 64)));
        // 00418BBC  lq $s2, 0x30($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 48)));
        // 00418BC0  lq $s3, 0x20($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 32)));
        // 00418BC4  lq $s4, 0x10($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 16)));
        // 00418BC8  ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29)));
        // 00418BCC  jr $ra
        // 00418BD0  addiu $sp, $sp, 0x60
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // The epilogue mirrors the prologue. $s0 to $s4 come back from the 128-bit slots at 0x50
        // down to 0x10, $ra comes from offset 0, and $sp rises by the 96 bytes taken at entry. $v0
        // = 1 is the return value. The delay-slot stack adjustment is applied before $ra is handed
        // to OnReturn.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
