/*
 * Two routines that run MIPS-style code against a CpuContext register file and a flat ram buffer:
 * arguments travel in r4 to r8, results come back in r2, sp is r29 and ra is r31. sub_00294018
 * calls sub_002958A8 on the structure at r4+892. When that call returns zero, it pops a 60-byte
 * record from a stack whose top pointer sits at r4+896 and copies the record to r4+980. If r5 is
 * nonzero, it then hands a frame-local copy of the record to sub_003D6990 and sub_00279D38.
 * sub_00294240 fills two words of the structure at r5, passes r4, the original r6 and two pointers
 * into that structure to sub_0028B438, and stores the result at offset 0 of the structure. Past
 * RuntimeDispatcher.CheckEntry, each routine saves the callee-saved registers and ra it
 * overwrites, restores them on every path, and ends through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Uses a 256-byte frame: sp+0..59 holds a copy of the record, sp+128 is the buffer passed
        /// as r4 to sub_003D6990, sp+144, 160 and 176 stage an 8-byte pointer pair, and sp+192,
        /// 208, 224 and 240 keep ra, r18, r17 and r16. r4 is the structure base and r5 only decides
        /// whether the record is forwarded.
        /// </summary>
        public static unsafe void sub_00294018(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this entry address, 0x294018, the method returns at
            // once without touching registers, the stack or memory.
            if (RuntimeDispatcher.CheckEntry(2703384u, ctx, ram)) return;
            unchecked {
                ctx->SetS32(29, (int)(ctx->GetS32(29) + -256)); // addiu sp,sp,-256
                // r16 to r18 are saved as full 128-bit values so their upper halves come back
                // intact, and each is saved before the body overwrites it.
                Ps2Memory.Write128(ctx, ram, (uint)((uint)(int)(ctx->GetS32(29)) + 224u), ctx->GetVec(17)); // sq r17,224(sp)
                // r17 keeps the structure base for the whole body, because r4 is overwritten as
                // the first argument of every call.
                ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // daddu r17,r4,$0
                Ps2Memory.Write128(ctx, ram, (uint)((uint)(int)(ctx->GetS32(29)) + 240u), ctx->GetVec(16)); // sq r16,240(sp)
                Ps2Memory.Write128(ctx, ram, (uint)((uint)(int)(ctx->GetS32(29)) + 208u), ctx->GetVec(18)); // sq r18,208(sp)
                // r16 = base+892 is the argument to sub_002958A8, and its word at +4 (base+896) is
                // the record stack top used below.
                ctx->SetS32(16, (int)(ctx->GetS32(17) + 892)); // addiu r16,r17,892
                Ps2Memory.Write64(ctx, ram, (uint)((uint)(int)(ctx->GetS32(29)) + 192u), ctx->GetU64(31)); // sd ra,192(sp)
                // r18 keeps the second argument across the call; later code only tests whether it
                // is zero.
                ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // daddu r18,r5,$0
                // ra = 0x294040, the address after the call and its delay slot. The delay-slot
                // instruction runs before the callee, so r4 must be set on the next line before
                // sub_002958A8 is entered.
                ctx->SetU64(31, (ulong)(2703424u)); // jal 0x2958a8 (code_2958a8)
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu r4,r16,$0
                sub_002958A8(ctx, ram);
                // bnel: a nonzero r2 from sub_002958A8 goes straight to the epilogue. As a
                // branch-likely, it runs its delay slot (the r16 restore) only when taken. A zero
                // r2 falls through into the record pop.
                if (!(ctx->GetU64(2) == (ulong)((uint)ctx->GetU32(0)))) // bnel r2,$0,0x29422c
                {
                    // The taken path restores r16 here, since the shared epilogue below restores
                    // only r17, r18 and ra.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)(int)(ctx->GetS32(29)) + 240u))); // lq r16,240(sp)
                }
                else
                {
                    // r2 = top pointer stored at base+896; the record occupies the 60 bytes just
                    // below it, from r2-60 to r2-1.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(int)((uint)ctx->GetU32(16)) + 4u))); // lw r2,4(r16)
                    // Each ldl/ldr pair at offsets k+7 and k assembles one little-endian
                    // doubleword at any alignment, so the copy also works on a record that is not
                    // 8-byte aligned. These four pairs read record bytes 0-31.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(2) + (uint)4294967243)); // ldl r3,-53(r2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(2) + (uint)4294967236)); // ldr r3,-60(r2)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((uint)ctx->GetU32(2) + (uint)4294967251)); // ldl r4,-45(r2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((uint)ctx->GetU32(2) + (uint)4294967244)); // ldr r4,-52(r2)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(2) + (uint)4294967259)); // ldl r5,-37(r2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(2) + (uint)4294967252)); // ldr r5,-44(r2)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((uint)ctx->GetU32(2) + (uint)4294967267)); // ldl r6,-29(r2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((uint)ctx->GetU32(2) + (uint)4294967260)); // ldr r6,-36(r2)
                    // The matching sdl/sdr pairs write those 32 bytes to sp+0..31, again with no
                    // alignment requirement.
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + (uint)7)); // sdl r3,7(sp)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + 0u)); // sdr r3,0(sp)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((uint)ctx->GetU32(29) + (uint)15)); // sdl r4,15(sp)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((uint)ctx->GetU32(29) + (uint)8)); // sdr r4,8(sp)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)23)); // sdl r5,23(sp)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)16)); // sdr r5,16(sp)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((uint)ctx->GetU32(29) + (uint)31)); // sdl r6,31(sp)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((uint)ctx->GetU32(29) + (uint)24)); // sdr r6,24(sp)
                    // Bytes 32-55 come from three more doublewords and bytes 56-59 from the word
                    // at r2-4, giving 7*8+4 = 60 bytes, which matches the -60 adjustment of the
                    // top pointer below.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(2) + (uint)4294967275)); // ldl r3,-21(r2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(2) + (uint)4294967268)); // ldr r3,-28(r2)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((uint)ctx->GetU32(2) + (uint)4294967283)); // ldl r4,-13(r2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((uint)ctx->GetU32(2) + (uint)4294967276)); // ldr r4,-20(r2)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(2) + (uint)4294967291)); // ldl r5,-5(r2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(2) + (uint)4294967284)); // ldr r5,-12(r2)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)4294967292))); // lw r6,-4(r2)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + (uint)39)); // sdl r3,39(sp)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + (uint)32)); // sdr r3,32(sp)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((uint)ctx->GetU32(29) + (uint)47)); // sdl r4,47(sp)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((uint)ctx->GetU32(29) + (uint)40)); // sdr r4,40(sp)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)55)); // sdl r5,55(sp)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)48)); // sdr r5,48(sp)
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)56), ctx->GetU32(6)); // sw r6,56(sp)
                    // The second stage copies the frame copy into base+980..base+1039, starting
                    // with bytes 0-31 held in r9, r10, r2 and r3.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)((uint)ctx->GetU32(29) + (uint)7)); // ldl r9,7(sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)((uint)ctx->GetU32(29) + 0u)); // ldr r9,0(sp)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)((uint)ctx->GetU32(29) + (uint)15)); // ldl r10,15(sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)((uint)ctx->GetU32(29) + (uint)8)); // ldr r10,8(sp)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)23)); // ldl r2,23(sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)16)); // ldr r2,16(sp)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + (uint)31)); // ldl r3,31(sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(29) + (uint)24)); // ldr r3,24(sp)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)((uint)ctx->GetU32(17) + (uint)987)); // sdl r9,987(r17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)((uint)ctx->GetU32(17) + (uint)980)); // sdr r9,980(r17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)((uint)ctx->GetU32(17) + (uint)995)); // sdl r10,995(r17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)((uint)ctx->GetU32(17) + (uint)988)); // sdr r10,988(r17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(17) + (uint)1003)); // sdl r2,1003(r17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(17) + (uint)996)); // sdr r2,996(r17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((uint)ctx->GetU32(17) + (uint)1011)); // sdl r3,1011(r17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((uint)ctx->GetU32(17) + (uint)1004)); // sdr r3,1004(r17)
                    // Bytes 32-59 follow. After this, base+980 and sp+0 hold the same 60 bytes.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)((uint)ctx->GetU32(29) + (uint)39)); // ldl r9,39(sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)((uint)ctx->GetU32(29) + (uint)32)); // ldr r9,32(sp)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)((uint)ctx->GetU32(29) + (uint)47)); // ldl r10,47(sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)((uint)ctx->GetU32(29) + (uint)40)); // ldr r10,40(sp)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)55)); // ldl r2,55(sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(29) + (uint)48)); // ldr r2,48(sp)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)56))); // lw r3,56(sp)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)((uint)ctx->GetU32(17) + (uint)1019)); // sdl r9,1019(r17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)((uint)ctx->GetU32(17) + (uint)1012)); // sdr r9,1012(r17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)((uint)ctx->GetU32(17) + (uint)1027)); // sdl r10,1027(r17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)((uint)ctx->GetU32(17) + (uint)1020)); // sdr r10,1020(r17)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)ctx->GetU32(17) + (uint)1035)); // sdl r2,1035(r17)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((uint)ctx->GetU32(17) + (uint)1028)); // sdr r2,1028(r17)
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)1036), ctx->GetU32(3)); // sw r3,1036(r17)
                    // The top pointer is read again because r2 was overwritten during the copy.
                    // Lowering it by 60 and storing it back removes the record, for example a top
                    // of 0x100000 read from 0xFFFC4..0xFFFFF becomes 0xFFFC4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(int)((uint)ctx->GetU32(16)) + 4u))); // lw r2,4(r16)
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -60)); // addiu r2,r2,-60
                    // The beq on r18 is evaluated before the store below, which is its delay slot
                    // and runs on both outcomes, so the pop is written back whether or not the
                    // record is forwarded.
                    bool br5 = (ctx->GetU64(18) == (ulong)((uint)ctx->GetU32(0))); // beq r18,$0,0x294228
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)(int)((uint)ctx->GetU32(16)) + 4u), ctx->GetU32(2)); // sw r2,4(r16)
                    if (!br5)
                    {
                        // Rebuilds the 60-byte record at sp+0..59 from base+980, so the arguments
                        // below read from a frame-local copy.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((uint)ctx->GetU32(17) + (uint)987)); // ldl r4,987(r17)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((uint)ctx->GetU32(17) + (uint)980)); // ldr r4,980(r17)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(17) + (uint)995)); // ldl r5,995(r17)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(17) + (uint)988)); // ldr r5,988(r17)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((uint)ctx->GetU32(17) + (uint)1003)); // ldl r6,1003(r17)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((uint)ctx->GetU32(17) + (uint)996)); // ldr r6,996(r17)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)((uint)ctx->GetU32(17) + (uint)1011)); // ldl r9,1011(r17)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)((uint)ctx->GetU32(17) + (uint)1004)); // ldr r9,1004(r17)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((uint)ctx->GetU32(29) + (uint)7)); // sdl r4,7(sp)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((uint)ctx->GetU32(29) + 0u)); // sdr r4,0(sp)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)15)); // sdl r5,15(sp)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)8)); // sdr r5,8(sp)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((uint)ctx->GetU32(29) + (uint)23)); // sdl r6,23(sp)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((uint)ctx->GetU32(29) + (uint)16)); // sdr r6,16(sp)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)((uint)ctx->GetU32(29) + (uint)31)); // sdl r9,31(sp)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)((uint)ctx->GetU32(29) + (uint)24)); // sdr r9,24(sp)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((uint)ctx->GetU32(17) + (uint)1019)); // ldl r4,1019(r17)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((uint)ctx->GetU32(17) + (uint)1012)); // ldr r4,1012(r17)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(17) + (uint)1027)); // ldl r5,1027(r17)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(17) + (uint)1020)); // ldr r5,1020(r17)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((uint)ctx->GetU32(17) + (uint)1035)); // ldl r6,1035(r17)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((uint)ctx->GetU32(17) + (uint)1028)); // ldr r6,1028(r17)
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)1036))); // lw r9,1036(r17)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((uint)ctx->GetU32(29) + (uint)39)); // sdl r4,39(sp)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((uint)ctx->GetU32(29) + (uint)32)); // sdr r4,32(sp)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)47)); // sdl r5,47(sp)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((uint)ctx->GetU32(29) + (uint)40)); // sdr r5,40(sp)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((uint)ctx->GetU32(29) + (uint)55)); // sdl r6,55(sp)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((uint)ctx->GetU32(29) + (uint)48)); // sdr r6,48(sp)
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)56), ctx->GetU32(9)); // sw r9,56(sp)
                        // r16 now points 64 bytes into the frame and serves only as the base for
                        // the stores at +112 and +116, that is sp+176 and sp+180; the epilogue
                        // restores the caller's r16.
                        ctx->SetS32(16, (int)(ctx->GetS32(29) + 64)); // addiu r16,sp,64
                        // Arguments for sub_003D6990: r5 = 0x4C0000 + 27104 = 0x4C69E0 (its low
                        // half is added in the delay slot), r4 = sp+128, and r6 = the record word
                        // at byte offset 16.
                        ctx->SetS32(5, (int)(4980736)); // lui r5,0x4c
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 128)); // addiu r4,sp,128
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16))); // lw r6,16(sp)
                        // As with the first call, the delay-slot addiu that completes r5 runs
                        // before the callee.
                        ctx->SetU64(31, (ulong)(2703836u)); // jal 0x3d6990 (code_3d6990)
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 27104)); // addiu r5,r5,27104
                        sub_003D6990(ctx, ram);
                        // After the call, the pair (sp+4, sp+128), meaning record byte 4 and the
                        // buffer passed as r4 above, is stored at sp+176 and sp+180.
                        ctx->SetS32(2, (int)(ctx->GetS32(29) + 4)); // addiu r2,sp,4
                        ctx->SetS32(3, (int)(ctx->GetS32(29) + 128)); // addiu r3,sp,128
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)(int)((uint)ctx->GetU32(16)) + 112u), ctx->GetU32(2)); // sw r2,112(r16)
                        // r4 = 0x4C0000 + 27112 = 0x4C69E8, eight bytes past the earlier r5
                        // constant.
                        ctx->SetS32(4, (int)(4980736)); // lui r4,0x4c
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)(int)((uint)ctx->GetU32(16)) + 116u), ctx->GetU32(3)); // sw r3,116(r16)
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 27112)); // addiu r4,r4,27112
                        // The 8-byte pair moves from sp+176 to sp+160 through r10 and then to
                        // sp+144 through r9, and r8 = sp+144 points at this last copy.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)((uint)ctx->GetU32(29) + (uint)183)); // ldl r10,183(sp)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)((uint)ctx->GetU32(29) + (uint)176)); // ldr r10,176(sp)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)((uint)ctx->GetU32(29) + (uint)167)); // sdl r10,167(sp)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)((uint)ctx->GetU32(29) + (uint)160)); // sdr r10,160(sp)
                        // r5 = r6 = 0 and r7 = 2 complete the arguments r4 to r8 for sub_00279D38.
                        ctx->SetU64(6, (ulong)((ulong)(uint)(int)((ulong)((uint)ctx->GetU32(0))) + (ulong)((uint)ctx->GetU32(0)))); // daddu r6,$0,$0
                        ctx->SetU64(5, (ulong)((ulong)(uint)(int)((ulong)((uint)ctx->GetU32(0))) + (ulong)((uint)ctx->GetU32(0)))); // daddu r5,$0,$0
                        ctx->SetS32(7, (int)(2)); // addiu r7,$0,2
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)((uint)ctx->GetU32(29) + (uint)167)); // ldl r9,167(sp)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)((uint)ctx->GetU32(29) + (uint)160)); // ldr r9,160(sp)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)((uint)ctx->GetU32(29) + (uint)151)); // sdl r9,151(sp)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)((uint)ctx->GetU32(29) + (uint)144)); // sdr r9,144(sp)
                        ctx->SetU64(31, (ulong)(2703912u)); // jal 0x279d38 (code_279d38)
                        ctx->SetS32(8, (int)(ctx->GetS32(29) + 144)); // addiu r8,sp,144
                        sub_00279D38(ctx, ram);
                    }
                    // Both outcomes of the r18 test reach this restore of r16, which undoes the
                    // sp+64 value set above.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)(int)(ctx->GetS32(29)) + 240u))); // lq r16,240(sp)
                }
                // Shared epilogue: every path restores r17, r18 and ra from the slots they were
                // saved to, then releases the 256 bytes.
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)(int)(ctx->GetS32(29)) + 224u))); // lq r17,224(sp)
                ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)(int)(ctx->GetS32(29)) + 208u))); // lq r18,208(sp)
                ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)(int)(ctx->GetS32(29)) + 192u)))); // ld ra,192(sp)
                ctx->SetS32(29, (int)(ctx->GetS32(29) + 256)); // addiu sp,sp,256
                // Control goes back through OnReturn with the restored ra; the C# return after it
                // only leaves this method.
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
                return;
            }
        }
        /// <summary>
        /// Takes a structure pointer in r5, fills its words at +56 and +16, calls sub_0028B438 and
        /// stores the callee's r2 at +0. r4 reaches the callee unchanged as its first argument.
        /// </summary>
        public static unsafe void sub_00294240(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for 0x294240, nothing below runs.
            if (RuntimeDispatcher.CheckEntry(2703936u, ctx, ram)) return;
            unchecked {
                // 32-byte frame: ra at sp+0 and r16 as a 128-bit value at sp+16.
                ctx->SetS32(29, (int)(ctx->GetS32(29) + -32)); // addiu sp,sp,-32
                Ps2Memory.Write128(ctx, ram, (uint)((uint)(int)(ctx->GetS32(29)) + 16u), ctx->GetVec(16)); // sq r16,16(sp)
                // r16 keeps the structure pointer because r5 is reused for the next argument.
                ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // daddu r16,r5,$0
                Ps2Memory.Write64(ctx, ram, (uint)((uint)(int)(ctx->GetS32(29))), ctx->GetU64(31)); // sd ra,0(sp)
                // r5 = original r6. The same value is written to +56 on the next line, before r6
                // is replaced by a pointer.
                ctx->SetU64(5, (ulong)(ctx->GetU64(6) + ctx->GetU64(0))); // daddu r5,r6,$0
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(int)((uint)ctx->GetU32(16)) + 56u), ctx->GetU32(6)); // sw r6,56(r16)
                // Zeroes the word at +16 from the hardwired zero register r0 before the call.
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(int)((uint)ctx->GetU32(16)) + 16u), ctx->GetU32(0)); // sw r0,16(r16)
                // r6 = struct+4 and r7 = struct+20 (set in the delay slot, so before the call)
                // pass two pointers into the structure.
                ctx->SetS32(6, (int)(ctx->GetS32(16) + 4)); // addiu r6,r16,4
                ctx->SetU64(31, (ulong)(2703976u)); // jal 0x28b438 (code_28b438)
                ctx->SetS32(7, (int)(ctx->GetS32(16) + 20)); // addiu r7,r16,20
                sub_0028B438(ctx, ram);
                // r16 is read after the call as the structure pointer, and the callee's r2 result
                // is stored at offset 0.
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(int)((uint)ctx->GetU32(16))), ctx->GetU32(2)); // sw r2,0(r16)
                // Restores r16 and ra from their slots and releases the 32 bytes before returning
                // through the dispatcher.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)(int)(ctx->GetS32(29)) + 16u))); // lq r16,16(sp)
                ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)(int)(ctx->GetS32(29)))))); // ld ra,0(sp)
                ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); // addiu sp,sp,32
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
                return;
            }
        }
    }
}
