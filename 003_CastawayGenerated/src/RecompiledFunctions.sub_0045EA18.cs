using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0045EA18(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher has already handled this entry, the function returns before building
        // its frame.
        if (RuntimeDispatcher.CheckEntry(0x45EA18, ctx, ram)) return;
        // Function prologue
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        // The arguments move into registers saved by the callee so they survive the calls below.
        // r18 is the source, r20 the target and r19 the factor block.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); //move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0)); //move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0)); //move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
        bool firstIsNull = ctx->GetU64(18) == ctx->GetU64(0);  // beq r18,r0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        bool runBody = false;
        if (!firstIsNull) {
            bool secondIsNull = ctx->GetU64(20) == ctx->GetU64(0);  // beq r20,r0
            // A value of 143 in the byte at +24 of either picture makes the call fail without
            // touching any pixels.
            ctx->SetS32(3, 143);  // addiu r3,r0,0x8f
            if (!secondIsNull) {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 24u));  // lbu r2,0x18(r18)
                bool firstFlagged = ctx->GetU64(2) == ctx->GetU64(3);  // beq r2,r3
                // r2 is cleared here so that every early exit returns 0.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move r2,r0
                if (!firstFlagged) {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 24u));  // lbu r2,0x18(r20)
                    bool secondFlagged = ctx->GetU64(2) == ctx->GetU64(3);  // beq r2,r3
                    // The byte at +26 must be 8 for the source and 32 for the target, or nothing
                    // is converted.
                    ctx->SetS32(2, 8);  // addiu r2,r0,0x8
                    if (!secondFlagged) {
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 26u));  // lbu r3,0x1a(r18)
                        bool firstFormatMismatch = ctx->GetU64(3) != ctx->GetU64(2);  // bne r3,r2
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move r2,r0
                        if (!firstFormatMismatch) {
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 26u));  // lbu r3,0x1a(r20)
                            ctx->SetS32(2, 32);  // addiu r2,r0,0x20
                            runBody = ctx->GetU64(3) == ctx->GetU64(2);
                        }
                    }
                }
            }
        }
        if (!runBody) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move r2,r0
        }
        else {
            ctx->SetU64(31, 0x45EAA0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move r4,r18
            sub_004642F8(ctx, ram);
            // The value sub_004642F8 returns for the source is kept on the stack because r2 is
            // reused. It is passed back to sub_00464350 for the same picture at the end.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, (uint)ctx->GetU32(2));  // sw r2,0x18(sp)
            ctx->SetU64(31, 0x45EAAC);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));  // move r4,r20
            sub_004642F8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));  // lw r3,0x24(r18)
            // The target's value from sub_004642F8 lives in r30 until it is handed back to
            // sub_00464350.
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));  // move r30,r2
            ctx->SetS32(5, 1);  // addiu r5,r0,0x1
            // The target's halfword at +16 is its row length in pixels. Rows and columns come only
            // from the source, so the target must hold that many rows at this length.
            ctx->SetZ32(23, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 16u));  // lhu r23,0x10(r20)
            // Each method slot in the table at +36 is a signed 16-bit adjustment followed by a
            // 32-bit function address. r4 becomes the object plus that adjustment.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));  // lh r4,0x38(r3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));  // lw r2,0x3c(r3)
            ctx->SetU64(31, 0x45EACC); // Set return address for indirect call
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu r4,r18,r4
            // Slot 56/60 is called with r5 = 1 on the source here, and with r5 = 2 on the target
            // later.
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);  // jalr r2
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));  // lw r3,0x24(r18)
            ctx->SetS32(16, ctx->GetS32(29) + 16);  // addiu r16,r29,0x10
            ctx->SetS32(17, ctx->GetS32(29) + 20);  // addiu r17,r29,0x14
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));  // move r6,r16
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));  // lh r4,0x40(r3)
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));  // move r7,r17
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));  // lw r2,0x44(r3)
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move r5,r0
            ctx->SetU64(31, 0x45EAF4); // Set return address for indirect call
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu r4,r18,r4
            // Slot 64/68 returns the source pixel base in r22. Slot 72/76 returns the palette base
            // in r21, and slot 64/68 on the target returns its pixel base in r14.
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);  // jalr r2
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));  // lw r3,0x24(r18)
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));  // move r22,r2
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));  // lh r4,0x48(r3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));  // lw r2,0x4c(r3)
            ctx->SetU64(31, 0x45EB0C); // Set return address for indirect call
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu r4,r18,r4
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);  // jalr r2
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36u));  // lw r3,0x24(r20)
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));  // move r21,r2
            ctx->SetS32(5, 2);  // addiu r5,r0,0x2
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));  // lh r4,0x38(r3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));  // lw r2,0x3c(r3)
            ctx->SetU64(31, 0x45EB28); // Set return address for indirect call
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));  // addu r4,r20,r4
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);  // jalr r2
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36u));  // lw r3,0x24(r20)
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));  // move r6,r16
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));  // move r7,r17
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move r5,r0
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));  // lh r4,0x40(r3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));  // lw r2,0x44(r3)
            ctx->SetU64(31, 0x45EB48); // Set return address for indirect call
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));  // addu r4,r20,r4
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);  // jalr r2
            ctx->SetZ32(11, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 18u));  // lhu r11,0x12(r18)
            ctx->SetU64(14, ctx->GetU64(2) + ctx->GetU64(0));  // move r14,r2
            ctx->SetZ32(9, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 16u));  // lhu r9,0x10(r18)
            // A height of 0 skips the whole copy but still returns success.
            bool noRows = ctx->GetU64(11) == ctx->GetU64(0);  // beq r11,r0
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // move r4,r0
            if (!noRows) {
                // r4 is 0 here, so this only sets the source offset of row 0.
                ctx->LO = (ulong)((int)((long)ctx->GetS32(4) * (long)ctx->GetS32(9))); ctx->HI = (ulong)((int)(((long)ctx->GetS32(4) * (long)ctx->GetS32(9)) >> 32));  // mult r8,r4,r9
                ctx->SetS32(6, (int)(((long)ctx->GetS32(4) * (long)ctx->GetS32(9))));  // mflo r6
                bool moreRows;
                do {
                    // This is the target row offset in pixels. Row 3 with a row length of 640
                    // gives 1920 pixels, or 7680 bytes after the shift by 2.
                    ctx->LO = (ulong)((int)((long)ctx->GetS32(4) * (long)ctx->GetS32(23))); ctx->HI = (ulong)((int)(((long)ctx->GetS32(4) * (long)ctx->GetS32(23)) >> 32));  // mult r8,r4,r23
                    ctx->SetS32(2, (int)(((long)ctx->GetS32(4) * (long)ctx->GetS32(23))));  // mflo r2
                    ctx->SetS32(10, ctx->GetS32(4) + 1);  // addiu r10,r4,0x1
                    // A width of 0 leaves every row empty, because the column loop below always
                    // runs at least once.
                    bool noColumns = ctx->GetU64(9) == ctx->GetU64(0);  // beq r9,r0
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // move r8,r0
                    if (!noColumns) {
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));  // sll r2,r2,0x2
                        // Source pixels are 1 byte each, so row r starts at r22 + r * width.
                        ctx->SetS32(7, ctx->GetS32(6) + ctx->GetS32(22));  // addu r7,r6,r22
                        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(14));  // addu r6,r2,r14
                        // These are the masks for bits 16-23 and bits 24-31 of a palette word.
                        // They are loaded once per row, not once per pixel.
                        ctx->SetS32(13, 16711680);  // lui r13,0xff
                        ctx->SetS32(12, -16777216);  // lui r12,0xff00
                        bool moreColumns;
                        do {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));  // lbu r2,0x0(r7)
                            // Each palette entry is 4 bytes, so index 5 reads the word at r21 +
                            // 20.
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));  // sll r2,r2,0x2
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));  // addu r2,r2,r21
                            // A null factor pointer (the third argument) turns off scaling, and
                            // pixels are copied straight from the palette.
                            bool noScale = ctx->GetU64(19) == ctx->GetU64(0);  // beq r19,r0
                            // The palette word is read before the scale test, so when no factor
                            // block is given it is stored unchanged.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw r4,0x0(r2)
                            if (!noScale) {
                                // Scaling splits the palette word into bytes. Bits 16-23 use the
                                // factor at +8, bits 8-15 the one at +4 and bits 0-7 the one at
                                // +0, while bits 24-31 are kept as they are. For example,
                                // 0x80402010 with factors 2.0, 0.5 and 1.0 at +0, +4 and +8
                                // becomes 0x80401020.
                                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(13));  // and r2,r4,r13
                                ctx->SetU64(3, ctx->GetU64(4) & 65280ul);  // andi r3,r4,0xff00
                                ctx->SetS32(2, (int)(ctx->GetU32(2) >>> 16));  // srl r2,r2,0x10
                                ctx->SetS32(3, (int)(ctx->GetU32(3) >>> 8));  // srl r3,r3,0x8
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u, (byte)ctx->GetU32(2));  // sb r2,0x2(sp)
                                ctx->SetU64(5, ctx->GetU64(4) & ctx->GetU64(12));  // and r5,r4,r12
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)ctx->GetU32(3));  // sb r3,0x1(sp)
                                ctx->SetS32(5, (int)(ctx->GetU32(5) >>> 24));  // srl r5,r5,0x18
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(4));  // sb r4,0x0(sp)
                                ctx->SetU64(2, ctx->GetU64(2) & 255ul);  // andi r2,r2,0xff
                                ctx->SetU64(3, ctx->GetU64(3) & 255ul);  // andi r3,r3,0xff
                                ctx->SetFpuBits(3, ctx->GetU32(2));  // mtc1 r2,f3
                                ctx->F[3] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(3)));  // cvt.s.w f3,f3
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));  // lwc1 f0,0x8(r19)
                                ctx->SetFpuBits(4, ctx->GetU32(3));  // mtc1 r3,f4
                                ctx->F[4] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(4)));  // cvt.s.w f4,f4
                                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));  // lwc1 f5,0x4(r19)
                                ctx->SetU64(4, ctx->GetU64(4) & 255ul);  // andi r4,r4,0xff
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lwc1 f2,0x0(r19)
                                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);  // mul.s f3,f3,f0
                                ctx->SetFpuBits(1, ctx->GetU32(4));  // mtc1 r4,f1
                                ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));  // cvt.s.w f1,f1
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 3u, (byte)ctx->GetU32(5));  // sb r5,0x3(sp)
                                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);  // mul.s f4,f4,f5
                                // The scaled float is turned back into an integer, and only its
                                // low 8 bits are kept further down. A channel of 200 scaled by 2.0
                                // gives 400, which is stored as 144.
                                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));  // cvt.w.s f0,f3
                                ctx->SetS32(2, (int)ctx->GetFpuBits(0));  // mfc1 r2,f0
                                ctx->SetU64(4, ctx->GetU64(5) & 255ul);  // andi r4,r5,0xff
                                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);  // mul.s f1,f1,f2
                                ctx->SetS32(4, (int)(ctx->GetU32(4) << 24));  // sll r4,r4,0x18
                                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[4]));  // cvt.w.s f0,f4
                                ctx->SetS32(3, (int)ctx->GetFpuBits(0));  // mfc1 r3,f0
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u, (byte)ctx->GetU32(2));  // sb r2,0x2(sp)
                                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));  // cvt.w.s f0,f1
                                ctx->SetS32(5, (int)ctx->GetFpuBits(0));  // mfc1 r5,f0
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)ctx->GetU32(3));  // sb r3,0x1(sp)
                                // Masking each channel to 8 bits keeps it from spilling into its
                                // neighbour when it is shifted and merged.
                                ctx->SetU64(2, ctx->GetU64(2) & 255ul);  // andi r2,r2,0xff
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));  // sll r2,r2,0x10
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(5));  // sb r5,0x0(sp)
                                ctx->SetU64(3, ctx->GetU64(3) & 255ul);  // andi r3,r3,0xff
                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));  // or r4,r4,r2
                                ctx->SetS32(3, (int)(ctx->GetU32(3) << 8));  // sll r3,r3,0x8
                                ctx->SetU64(5, ctx->GetU64(5) & 255ul);  // andi r5,r5,0xff
                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));  // or r4,r4,r3
                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(5));  // or r4,r4,r5
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), (uint)ctx->GetU32(4));  // sw r4,0x0(r6)
                            ctx->SetS32(8, ctx->GetS32(8) + 1);  // addiu r8,r8,0x1
                            ctx->SetS32(6, ctx->GetS32(6) + 4);  // addiu r6,r6,0x4
                            // The counters are compared unsigned, and the loop only runs after a
                            // nonzero width has been checked.
                            ctx->SetU64(2, (ulong)(ctx->GetU64(8) < ctx->GetU64(9) ? 1 : 0));  // sltu r2,r8,r9
                            moreColumns = !(ctx->GetU64(2) == ctx->GetU64(0));  // bne r2,r0
                            ctx->SetS32(7, ctx->GetS32(7) + 1);  // addiu r7,r7,0x1
                        } while (moreColumns);
                    }
                    ctx->SetU64(4, ctx->GetU64(10) + ctx->GetU64(0));  // move r4,r10
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(11) ? 1 : 0));  // sltu r2,r4,r11
                    moreRows = !(ctx->GetU64(2) == ctx->GetU64(0));  // bne r2,r0
                    // The next row's source offset is computed even after the last row, and is
                    // then never used.
                    ctx->LO = (ulong)((int)((long)ctx->GetS32(4) * (long)ctx->GetS32(9))); ctx->HI = (ulong)((int)(((long)ctx->GetS32(4) * (long)ctx->GetS32(9)) >> 32));  // mult r8,r4,r9
                    ctx->SetS32(6, (int)(((long)ctx->GetS32(4) * (long)ctx->GetS32(9))));  // mflo r6
                } while (moreRows);
            }
            // The closing calls run on the target first and then on the source, the reverse of the
            // opening sub_004642F8 calls.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36u));  // lw r2,0x24(r20)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u));  // lh r4,0x70(r2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u));  // lw r3,0x74(r2)
            ctx->SetU64(31, 0x45EC94); // Set return address for indirect call
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));  // addu r4,r20,r4
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);  // jalr r3
            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));  // move r5,r30
            ctx->SetU64(31, 0x45ECA0);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));  // move r4,r20
            sub_00464350(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));  // lw r2,0x24(r18)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u));  // lh r4,0x70(r2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u));  // lw r3,0x74(r2)
            ctx->SetU64(31, 0x45ECB4); // Set return address for indirect call
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu r4,r18,r4
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);  // jalr r3
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));  // lw r5,0x18(sp)
            ctx->SetU64(31, 0x45ECC0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move r4,r18
            sub_00464350(ctx, ram);
            // A return value of 1 means the pictures passed every check and were converted. 0
            // means they were left untouched.
            ctx->SetS32(2, 1);  // addiu r2,r0,0x1
        }
        // The saved registers are reloaded from the same offsets they were stored at, so both
        // paths leave the caller's registers intact.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);  // addiu r29,r29,0xc0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
