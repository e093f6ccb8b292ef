/*
 * Sets up a display or draw state for the object whose address arrives in $4, with the work done
 * through a chain of calls into neighbouring routines. A global word decides between two sizes,
 * 512 or 448, and a matching mode, 3 or 2. The size is stored in the object's field at offset 924
 * and read back later to centre a rectangle. Between the calls, the function writes six 128-bit
 * values to one fixed address and fills a parameter block in its own 992-byte stack frame. It then
 * passes that block, together with a handle returned by sub_00478BF8, to sub_00478EE0.
 * Callee-saved registers $16 to $19 and the return address are spilled at entry and reloaded
 * before the frame is released.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works purely on the register file in ctx and the guest memory in ram, with inputs and
    /// outputs in the usual MIPS registers. $4 is the object pointer, and nothing is returned in $2
    /// by the code shown.
    /// </summary>
    public static unsafe void sub_00419FF0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the whole body is skipped, including the
        // stack adjustment. No frame is pushed that would need popping.
        if (RuntimeDispatcher.CheckEntry(0x00419ff0, ctx, ram)) return;
    // 0x00419ff0 (size=124)
    ctx->SetS32(29, (ctx->GetS32(29) + -992));  // addiu $29, $29, -0x3e0
    // $2 becomes 0x500000 and is used only as the base of the global read two steps later, at
    // 0x500000 + 1592.
    ctx->SetS32(2, 5242880);                    // lui $2, $0, 80
    /* sq $17,$960($29) */
    Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 960u), ctx->GetVec(17));
    ctx->SetS32(3, 1);                          // ori $3, $0, 1
    // Copies the object pointer into $17, which is callee-saved, so it survives every later call.
    // It is needed again at the reads of offset 924 after several calls have clobbered $4.
    ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));// or $17, $4, $0
    /* sq $16,$976($29) */
    Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 976u), ctx->GetVec(16));
    // This global word is the only input to the size choice. It is compared against the 1 placed
    // in $3 just above.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)) + 1592u)));// lw $4, $1592($2)
    /* sq $18,$944($29) */
    Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 944u), ctx->GetVec(18));
    /* sq $19,$928($29) */
    Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 928u), ctx->GetVec(19));
    // The test is computed before the $31 spill but used after it. This is harmless, since the
    // spill does not touch $3 or $4.
    bool branch = !((ctx->GetU64(4) == ctx->GetU64(3)));
    /* sd $31,$912($29) */
    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 912u), ctx->GetU64(31));
    // Global word equals 1: size 512, mode 3. Worked through: the word at offset 924 becomes 512
    // and $16 becomes 3.
    if (!(branch))
    {
        ctx->SetS32(2, 512);                    // ori $2, $0, 512
        ctx->SetS32(16, 3);                     // ori $16, $0, 3
    }
    else
    {
        // Any other value, including 0, gives size 448 and mode 2.
        ctx->SetS32(2, 448);                    // ori $2, $0, 448
        ctx->SetS32(16, 2);                     // ori $16, $0, 2
    }
    /* sw $2,$924($17) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17)) + 924u), (uint)ctx->GetU32(2));
    // $31 is loaded before each call, and the argument lines between it and the call still run
    // before the callee. So the $4 = 1 on the next line is this call's argument.
    ctx->SetU64(31, (4300848u + 12u));          // jal 0x00478c20
    ctx->SetS32(4, 1);                          // ori $4, $0, 1
    sub_00478C20(ctx, ram);
    ctx->SetU64(31, (4300856u + 12u));          // jal 0x00477638
    sub_00477638(ctx, ram);
    // The mode chosen above, 3 or 2, travels from $16 into $6 as the third argument of
    // sub_00477760, with $4 = 0, $5 = 1 and $7 = 0.
    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));// or $6, $16, $0
    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));// or $4, $0, $0
    ctx->SetS32(5, 1);                          // ori $5, $0, 1
    ctx->SetU64(31, (4300876u + 12u));          // jal 0x00477760
    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));// or $7, $0, $0
    sub_00477760(ctx, ram);
    ctx->SetS32(2, 268435456);                  // lui $2, $0, 4096
    ctx->SetS32(3, 14);                         // ori $3, $0, 14
    // Pcpyld moves $3's low doubleword (14) into the upper half and $0's zero into the lower half.
    // The ori/dsll steps that follow then rebuild only the low 64 bits, so each stored quadword
    // pairs a small upper value with a built lower value.
    ctx->SetVec(3, Ps2Mmi.Pcpyld(ctx->GetVec(3), ctx->GetVec(0)));// pcpyld $3, $3, $0
    ctx->SetU64(3, (ctx->GetU64(0) | 32768u));  // ori $3, $0, 32768
    // 32768 << 45 is 1 << 60, so after the next ori $3 holds 0x1000000000008005 in its low
    // doubleword.
    ctx->SetU64(3, (ctx->GetU64(3) << 45));     // dsll $3, $3, 45
    ctx->SetU64(3, (ctx->GetU64(3) | 32773u));  // ori $3, $3, 32773
    ctx->SetU64(2, (ctx->GetU64(2) | 24576u));  // ori $2, $2, 24576
    // The next value is prepared while $3 is still waiting to be stored: upper 26, lower 1.
    ctx->SetS32(4, 26);                         // ori $4, $0, 26
    ctx->SetVec(4, Ps2Mmi.Pcpyld(ctx->GetVec(4), ctx->GetVec(0)));// pcpyld $4, $4, $0
    ctx->SetS32(4, 1);                          // ori $4, $0, 1
    /* sq $3,$0($2) */
    Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(2)) + 0u), ctx->GetVec(3));
    ctx->SetS32(5, 68);                         // ori $5, $0, 68
    ctx->SetVec(5, Ps2Mmi.Pcpyld(ctx->GetVec(5), ctx->GetVec(0)));// pcpyld $5, $5, $0
    // Builds a 64-bit constant 16 bits or fewer at a time, because ori only carries a 16-bit
    // immediate. The upper half stays 68.
    ctx->SetU64(5, (ctx->GetU64(0) | 49378u));  // ori $5, $0, 49378
    ctx->SetU64(5, (ctx->GetU64(5) << 17));     // dsll $5, $5, 17
    ctx->SetU64(5, (ctx->GetU64(5) | 37077u));  // ori $5, $5, 37077
    ctx->SetU64(5, (ctx->GetU64(5) << 16));     // dsll $5, $5, 16
    ctx->SetU64(5, (ctx->GetU64(5) | 50560u));  // ori $5, $5, 50560
    ctx->SetU64(5, (ctx->GetU64(5) << 14));     // dsll $5, $5, 14
    ctx->SetU64(5, (ctx->GetU64(5) | 13604u));  // ori $5, $5, 13604
    /* sq $4,$0($2) */
    Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(2)) + 0u), ctx->GetVec(4));
    // Fourth quadword: upper 70, lower 1.
    ctx->SetS32(3, 70);                         // ori $3, $0, 70
    ctx->SetVec(3, Ps2Mmi.Pcpyld(ctx->GetVec(3), ctx->GetVec(0)));// pcpyld $3, $3, $0
    ctx->SetS32(3, 1);                          // ori $3, $0, 1
    /* sq $5,$0($2) */
    Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(2)) + 0u), ctx->GetVec(5));
    // Fifth quadword: upper 73, lower 0.
    ctx->SetS32(4, 73);                         // ori $4, $0, 73
    ctx->SetVec(4, Ps2Mmi.Pcpyld(ctx->GetVec(4), ctx->GetVec(0)));// pcpyld $4, $4, $0
    ctx->SetS32(4, 0);                          // ori $4, $0, 0
    /* sq $3,$0($2) */
    Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(2)) + 0u), ctx->GetVec(3));
    ctx->SetS32(5, 59);                         // ori $5, $0, 59
    ctx->SetVec(5, Ps2Mmi.Pcpyld(ctx->GetVec(5), ctx->GetVec(0)));// pcpyld $5, $5, $0
    // Sixth quadword: upper 59, lower 32768 << 24, which is 1 << 39.
    ctx->SetU64(5, (ctx->GetU64(0) | 32768u));  // ori $5, $0, 32768
    ctx->SetU64(5, (ctx->GetU64(5) << 24));     // dsll $5, $5, 24
    /* sq $4,$0($2) */
    Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(2)) + 0u), ctx->GetVec(4));
    ctx->SetS32(6, 640);                        // ori $6, $0, 640
    /* sq $5,$0($2) */
    Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(2)) + 0u), ctx->GetVec(5));
    // The bottom of this frame, $29 + 0, is passed as a buffer to sub_00477D28. The other
    // arguments are 10, 640, the object's size field, 0, 49 and 0.
    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));// or $4, $29, $0
    ctx->SetS32(5, 10);                         // ori $5, $0, 10
    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));// or $8, $0, $0
    ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(17)) + 924u)));// lh $7, $924($17)
    ctx->SetS32(9, 49);                         // ori $9, $0, 49
    ctx->SetU64(31, (4301048u + 12u));          // jal 0x00477d28
    ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));// or $10, $0, $0
    sub_00477D28(ctx, ram);
    // A second scratch area at $29 + 560 is kept in callee-saved $16. The same pointer then feeds
    // both rounds of sub_004780B8 and sub_004783E0.
    ctx->SetS32(16, (ctx->GetS32(29) + 560));   // addiu $16, $29, 560
    ctx->SetS32(6, 2);                          // ori $6, $0, 2
    ctx->SetS32(7, 19);                         // ori $7, $0, 19
    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));// or $8, $0, $0
    ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));// or $9, $0, $0
    ctx->SetS32(10, 64);                        // ori $10, $0, 64
    ctx->SetS32(11, 64);                        // ori $11, $0, 64
    ctx->SetS32(5, 13440);                      // ori $5, $0, 13440
    ctx->SetU64(31, (4301088u + 12u));          // jal 0x004780b8
    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));// or $4, $16, $0
    sub_004780B8(ctx, ram);
    ctx->SetU64(31, (4301096u + 12u));          // jal 0x004827e0
    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));// or $4, $0, $0
    sub_004827E0(ctx, ram);
    ctx->SetS32(5, 4849664);                    // lui $5, $0, 74
    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));// or $4, $16, $0
    ctx->SetU64(31, (4301112u + 12u));          // jal 0x004783e0
    ctx->SetS32(5, (ctx->GetS32(5) + 1840));    // addiu $5, $5, 1840
    sub_004783E0(ctx, ram);
    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));// or $4, $0, $0
    ctx->SetU64(31, (4301124u + 12u));          // jal 0x004776d8
    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));// or $5, $0, $0
    sub_004776D8(ctx, ram);
    ctx->SetS32(6, 1);                          // ori $6, $0, 1
    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));// or $7, $0, $0
    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));// or $8, $0, $0
    ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));// or $9, $0, $0
    ctx->SetS32(10, 16);                        // ori $10, $0, 16
    ctx->SetS32(11, 16);                        // ori $11, $0, 16
    ctx->SetS32(5, 13472);                      // ori $5, $0, 13472
    ctx->SetU64(31, (4301160u + 12u));          // jal 0x004780b8
    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));// or $4, $16, $0
    sub_004780B8(ctx, ram);
    ctx->SetU64(31, (4301168u + 12u));          // jal 0x004827e0
    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));// or $4, $0, $0
    sub_004827E0(ctx, ram);
    ctx->SetS32(5, 4849664);                    // lui $5, $0, 74
    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));// or $4, $16, $0
    ctx->SetU64(31, (4301184u + 12u));          // jal 0x004783e0
    ctx->SetS32(5, (ctx->GetS32(5) + 5936));    // addiu $5, $5, 5936
    sub_004783E0(ctx, ram);
    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));// or $5, $0, $0
    ctx->SetU64(31, (4301196u + 12u));          // jal 0x004776d8
    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));// or $4, $0, $0
    sub_004776D8(ctx, ram);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 924u)));// lw $3, $924($17)
    ctx->SetS32(6, 2048);                       // ori $6, $0, 2048
    ctx->SetVec(7, (ctx->GetVec(0) | ctx->GetVec(0)));// por $7, $0, $0
    ctx->SetS32(4, 268435456);                  // lui $4, $0, 4096
    // Adding the sign bit before the arithmetic shift divides by 2 rounding toward zero. For 448:
    // 448 + 0 gives 448, and >>1 gives 224. For -5: -5 + 1 gives -4, and >>1 gives -2.
    ctx->SetS32(2, ((int)(ctx->GetU32(3)) >>> 31));// srl $2, $3, 31
    /* sq $7,$656($29) */
    Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 656u), ctx->GetVec(7));
    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));// addu $3, $3, $2
    ctx->SetS32(5, 128);                        // ori $5, $0, 128
    ctx->SetS32(3, (ctx->GetS32(3) >> 1));      // sra $3, $3, 1
    ctx->SetS32(7, 1065353216);                 // lui $7, $0, 16256
    ctx->SetS32(6, (ctx->GetS32(6) - ctx->GetS32(3)));// subu $6, $6, $3
    ctx->SetS32(9, 63);                         // ori $9, $0, 63
    // Another piecewise 64-bit constant, stored at $29 + 704.
    ctx->SetU64(10, (ctx->GetU64(0) | 32794u)); // ori $10, $0, 32794
    ctx->SetU64(10, (ctx->GetU64(10) << 17));   // dsll $10, $10, 17
    ctx->SetU64(10, (ctx->GetU64(10) | 41004u));// ori $10, $10, 41004
    ctx->SetU64(10, (ctx->GetU64(10) << 17));   // dsll $10, $10, 17
    ctx->SetU64(10, (ctx->GetU64(10) | 54027u));// ori $10, $10, 54027
    ctx->SetU64(10, (ctx->GetU64(10) << 12));   // dsll $10, $10, 12
    ctx->SetU64(10, (ctx->GetU64(10) | 1152u)); // ori $10, $10, 1152
    ctx->SetS32(11, 6);                         // ori $11, $0, 6
    ctx->SetS32(12, 96);                        // ori $12, $0, 96
    ctx->SetS32(13, 20);                        // ori $13, $0, 20
    ctx->SetS32(14, 5);                         // ori $14, $0, 5
    ctx->SetS32(15, 8);                         // ori $15, $0, 8
    ctx->SetU64(4, (ctx->GetU64(4) | 12u));     // ori $4, $4, 12
    ctx->SetS32(19, 16);                        // ori $19, $0, 16
    ctx->SetS32(6, ((int)(ctx->GetU32(6)) << 4));// sll $6, $6, 4
    // 32768 << 45 again gives 1 << 60, so $2 becomes 0x1000000000000004 before being stored at $29
    // + 672.
    ctx->SetU64(2, (ctx->GetU64(0) | 32768u));  // ori $2, $0, 32768
    ctx->SetU64(2, (ctx->GetU64(2) << 45));     // dsll $2, $2, 45
    ctx->SetU64(2, (ctx->GetU64(2) | 4u));      // ori $2, $2, 4
    ctx->SetS32(8, 14);                         // ori $8, $0, 14
    ctx->SetU64(16, (ctx->GetU64(0) | 49174u)); // ori $16, $0, 49174
    ctx->SetU64(16, (ctx->GetU64(16) << 16));   // dsll $16, $16, 16
    ctx->SetU64(16, (ctx->GetU64(16) | 32768u));// ori $16, $16, 32768
    ctx->SetU64(16, (ctx->GetU64(16) << 31));   // dsll $16, $16, 31
    ctx->SetU64(16, (ctx->GetU64(16) | 32769u));// ori $16, $16, 32769
    // $17 is free to reuse now, because the object pointer is no longer needed.
    ctx->SetS32(17, 4259840);                   // lui $17, $0, 65
    ctx->SetU64(17, (ctx->GetU64(17) | 9234u)); // ori $17, $17, 9234
    ctx->SetS32(18, 27648);                     // ori $18, $0, 27648
    /* sw $4,$656($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 656u), (uint)ctx->GetU32(4));
    ctx->SetS32(3, (ctx->GetS32(3) + 2048));    // addiu $3, $3, 2048
    /* sd $2,$672($29) */
    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 672u), ctx->GetU64(2));
    ctx->SetS32(3, ((int)(ctx->GetU32(3)) << 4));// sll $3, $3, 4
    /* sd $8,$680($29) */
    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 680u), ctx->GetU64(8));
    ctx->SetU64(2, (ctx->GetU64(0) | 37888u));  // ori $2, $0, 37888
    /* sd $16,$752($29) */
    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 752u), ctx->GetU64(16));
    ctx->SetS32(8, 1879048192);                 // lui $8, $0, 28672
    /* sd $17,$760($29) */
    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 760u), ctx->GetU64(17));
    // The value 2 in $4 is not passed directly. sub_00478BF8 is reached only after many more
    // stores, and $4 keeps this value when it is called.
    ctx->SetS32(4, 2);                          // ori $4, $0, 2
    /* sw $18,$800($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 800u), (uint)ctx->GetU32(18));
    /* sw $6,$804($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 804u), (uint)ctx->GetU32(6));
    /* sw $5,$784($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 784u), (uint)ctx->GetU32(5));
    // $6 is zeroed so that the 128-bit store at $29 + 864 clears the whole quadword. The 32-bit
    // store of $8 (0x70000000) at the same offset must follow it, not precede it.
    ctx->SetVec(6, (ctx->GetVec(0) | ctx->GetVec(0)));// por $6, $0, $0
    /* sw $5,$788($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 788u), (uint)ctx->GetU32(5));
    /* sw $5,$792($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 792u), (uint)ctx->GetU32(5));
    /* sw $5,$796($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 796u), (uint)ctx->GetU32(5));
    /* sw $19,$808($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 808u), (uint)ctx->GetU32(19));
    /* sw $5,$832($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 832u), (uint)ctx->GetU32(5));
    /* sw $5,$836($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 836u), (uint)ctx->GetU32(5));
    /* sd $9,$696($29) */
    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 696u), ctx->GetU64(9));
    /* sd $10,$704($29) */
    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 704u), ctx->GetU64(10));
    /* sd $11,$712($29) */
    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 712u), ctx->GetU64(11));
    /* sd $12,$720($29) */
    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 720u), ctx->GetU64(12));
    /* sd $13,$728($29) */
    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 728u), ctx->GetU64(13));
    /* sd $14,$736($29) */
    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 736u), ctx->GetU64(14));
    /* sd $15,$744($29) */
    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 744u), ctx->GetU64(15));
    /* sw $7,$824($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 824u), (uint)ctx->GetU32(7));
    /* sd $0,$688($29) */
    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 688u), (ctx->GetU64(0) + ctx->GetU64(0)));
    /* sw $0,$816($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 816u), (ctx->GetU32(0) + ctx->GetU32(0)));
    /* sw $0,$820($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 820u), (ctx->GetU32(0) + ctx->GetU32(0)));
    /* sw $7,$776($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 776u), (uint)ctx->GetU32(7));
    /* sw $0,$780($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 780u), (ctx->GetU32(0) + ctx->GetU32(0)));
    /* sw $0,$812($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 812u), (ctx->GetU32(0) + ctx->GetU32(0)));
    /* sw $7,$768($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 768u), (uint)ctx->GetU32(7));
    /* sw $7,$772($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 772u), (uint)ctx->GetU32(7));
    /* sw $0,$828($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 828u), (ctx->GetU32(0) + ctx->GetU32(0)));
    /* sw $5,$840($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 840u), (uint)ctx->GetU32(5));
    /* sq $6,$864($29) */
    Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 864u), ctx->GetVec(6));
    /* sw $5,$844($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 844u), (uint)ctx->GetU32(5));
    /* sw $19,$856($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 856u), (uint)ctx->GetU32(19));
    /* sw $2,$848($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 848u), (uint)ctx->GetU32(2));
    /* sw $3,$852($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 852u), (uint)ctx->GetU32(3));
    /* sw $8,$864($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 864u), (uint)ctx->GetU32(8));
    // Every block field from 656 up to 880 is written before this call. The only later change is
    // the zero at 860, which still runs before the callee.
    ctx->SetU64(31, (4301536u + 12u));          // jal 0x00478bf8
    /* sw $0,$860($29) */
    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 860u), (ctx->GetU32(0) + ctx->GetU32(0)));
    sub_00478BF8(ctx, ram);
    // The result of sub_00478BF8 is kept in callee-saved $16. This lets it outlive the next two
    // calls and become the first argument of sub_00478EE0.
    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));// or $16, $2, $0
    ctx->SetU64(31, (4301548u + 12u));          // jal 0x004827e0
    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));// or $4, $0, $0
    sub_004827E0(ctx, ram);
    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));// or $4, $29, $0
    ctx->SetU64(31, (4301560u + 12u));          // jal 0x00477fc0
    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));// or $5, $0, $0
    sub_00477FC0(ctx, ram);
    // Hands the filled stack block at $29 + 656 to sub_00478EE0, together with the saved handle.
    ctx->SetS32(5, (ctx->GetS32(29) + 656));    // addiu $5, $29, 656
    ctx->SetU64(31, (4301572u + 12u));          // jal 0x00478ee0
    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));// or $4, $16, $0
    sub_00478EE0(ctx, ram);
    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));// or $4, $0, $0
    ctx->SetU64(31, (4301584u + 12u));          // jal 0x004776d8
    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));// or $5, $0, $0
    sub_004776D8(ctx, ram);
    // sub_00477FC0 runs twice on the frame buffer at $29: first with 0 before the handle call,
    // then with 1 after it.
    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));// or $4, $29, $0
    ctx->SetU64(31, (4301596u + 12u));          // jal 0x00477fc0
    ctx->SetS32(5, 1);                          // ori $5, $0, 1
    sub_00477FC0(ctx, ram);
    /* lq $16,$976($29) */
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 976u)));
    /* lq $17,$960($29) */
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 960u)));
    /* lq $18,$944($29) */
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 944u)));
    /* lq $19,$928($29) */
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 928u)));
    /* ld $31,$912($29) */
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 912u)));
    // The registers are reloaded from the frame before it is released. Freeing the 992 bytes first
    // would leave the saved values open to being overwritten.
    ctx->SetS32(29, (ctx->GetS32(29) + 992));   // addiu $29, $29, 992
    // Returns through the dispatcher using the restored $31, rather than a plain C# return.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
