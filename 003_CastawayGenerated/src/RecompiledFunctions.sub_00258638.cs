using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated from PS2 MIPS.
/// All instructions are fully inlined as C# statements.
/// Register access is via ctx.GetU64()/SetU64(), memory via Ps2Memory.Read/Write.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// PS2: addiu sp, sp, -0x90; lui v0, 0x51; sq s1, 0x70(sp)
    /// </summary>
    public static unsafe void sub_00258638(CpuContext* ctx, byte* ram)
    {
        // --- Entry check ---
        if (RuntimeDispatcher.CheckEntry(0x00258638u, ctx, ram))
            return;

        // addiu sp, sp, -0x90
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (-0x90)));
        // lui v0, 0x51
        ctx->SetS32(2, (int)((0x00510000u)));
        {
            // sq s1, 0x70(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(17));
            // sq s6, 0x20(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(22));
            // daddu s1, a0, zero
            ctx->SetU64(17, ((ulong)((long)((ctx->GetU64(4)) + (ctx->GetU64(0))))));
            // sq s0, 0x80(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(16));
            // daddu s6, a1, zero
            ctx->SetU64(22, ((ulong)((long)((ctx->GetU64(5)) + (ctx->GetU64(0))))));
            // lw a0, -0x5964(v0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffa69cu)));
            // sq s3, 0x50(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(19));
            // sq s4, 0x40(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(20));
            // sq s2, 0x60(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(18));
            // sq s5, 0x30(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(21));
            // sd ra, 0x10(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
            // jal 0x21d8e8
            ctx->SetU64(31, (ulong)(0x00258674ul));
            // daddu s0, a2, zero
            ctx->SetU64(16, ((ulong)((long)((ctx->GetU64(6)) + (ctx->GetU64(0))))));
            // CALL sub_0021D8E8
            sub_0021D8E8(ctx, ram);
            // daddu s4, v0, zero
            ctx->SetU64(20, ((ulong)((long)((ctx->GetU64(2)) + (ctx->GetU64(0))))));
            // sll s0, s0, 16
            ctx->SetS32(16, (int)((int)(ctx->GetU32(16)) << 16));
            // lw v1, 0xc(s4)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xcu)));
            // lui a1, 0x4242
            ctx->SetS32(5, (int)((0x42420000u)));
            // sra a2, s0, 16
            ctx->SetS32(6, (int)((int)(ctx->GetS32(16)) >> 16));
            // ori a1, a1, 0x4f4e
            ctx->SetU64(5, (ulong)((ctx->GetU64(5)) | 0x4f4eul));
            // lh a0, 0x90(v1)
            ctx->SetS32(4, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x90u)))));
            // or a3, zero, zero
            ctx->SetU64(7, ((ulong)((long)((ctx->GetU64(0)) + (ctx->GetU64(0))))));
            // lw v0, 0x94(v1)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x94u)));
            {
                // The handler is chosen from the object returned by sub_0021D8E8. That call got a0
                // from the word at 0x0050A69C (0x00510000 plus the sign-extended -0x5964) and the
                // caller's a1 unchanged. The object's word at +0xc points to a table: the signed
                // halfword at +0x90 is an offset added to the object pointer, and the word at
                // +0x94 is the entry address. The target is latched before the delay-slot
                // instruction runs, because jalr reads its register at the jump.
                uint target = ctx->GetU32(2);
                // jalr v0
                ctx->SetU64(31, (ulong)(0x002586A0ul));
                // addu a0, s4, a0
                ctx->SetS32(4, (int)((ctx->GetS32(20)) + (ctx->GetS32(4))));
                // At this call a0 is the adjusted object pointer and a1 the constant 0x42424F4E.
                // a2 is the caller's a2 sign-extended from its low 16 bits, so 0x0001FFFF becomes
                // -1, and a3 is zero. ra already holds 0x002586A0 so the callee returns past the
                // delay slot. A zero result skips all of the following work and returns v0 = 0.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // daddu s3, v0, zero
            ctx->SetU64(19, ((ulong)((long)((ctx->GetU64(2)) + (ctx->GetU64(0))))));
            // beq s3, zero, exit
            if ((ctx->GetU64(19)) == (ctx->GetU64(0)))
            {
                // daddu v0, zero, zero
                ctx->SetU64(2, ((ulong)((long)((ctx->GetU64(0)) + (ctx->GetU64(0))))));
            }
            else
            {
                // lw s0, 4(s3)
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4u)));
                // lw v1, 0(s1)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                // lhu v0, 0(s0)
                ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16))));
                // lh a0, 0x60(v1)
                ctx->SetS32(4, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x60u)))));
                // andi s2, v0, 0x7fff
                ctx->SetU64(18, (ulong)((ctx->GetU64(2)) & 0x7ffful));
                // lw a2, 0x64(v1)
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x64u)));
                // addu a0, s1, a0
                ctx->SetS32(4, (int)((ctx->GetS32(17)) + (ctx->GetS32(4))));
                {
                    // s0 now points to the list held in word +4 of the returned record. Its first
                    // halfword is a header: the low 15 bits are the entry count and bit 15 is a
                    // flag, so 0x8003 means 3 entries with the flag set. This handler comes from
                    // s1's own table, with the offset at +0x60 and the address at +0x64, and
                    // receives the count in a1.
                    uint target = ctx->GetU32(6);
                    // jalr a2
                    ctx->SetU64(31, (ulong)(0x002586D4ul));
                    // daddu a1, s2, zero
                    ctx->SetU64(5, ((ulong)((long)((ctx->GetU64(18)) + (ctx->GetU64(0))))));
                    // ra is 0x002586D4 so the return lands after the delay slot. Afterwards bit 15
                    // of the halfword at s1+4 is replaced by the header flag and its low 15 bits
                    // are kept. With header 0x8003, 0x1234 becomes 0x9234; with header 0x0003,
                    // 0x9234 becomes 0x1234.
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // lhu v1, 4(s1)
                ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x4u)));
                // lhu v0, 0(s0)
                ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16))));
                // andi v1, v1, 0x7fff
                ctx->SetU64(3, (ulong)((ctx->GetU64(3)) & 0x7ffful));
                // srl v0, v0, 15
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) >> 15));
                // sh v1, 4(s1)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 0x4u, (ushort)(ctx->GetU32(3)));
                // beq v0, zero, skip
                if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
                {
                    // ori v0, v1, 0x8000
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3)) | 0x8000ul));
                    // sh v0, 4(s1)
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 0x4u, (ushort)(ctx->GetU32(2)));
                }
                // or v1, zero, zero
                ctx->SetS32(3, (int)(0x00000000u));
                // addiu s5, s1, 8
                ctx->SetS32(21, (int)((ctx->GetS32(17)) + (0x8)));
                // beq s2, zero, done
                if ((ctx->GetU64(18)) != (ctx->GetU64(0)))
                {
                    // addiu a2, s0, 2
                    ctx->SetS32(6, (int)((ctx->GetS32(16)) + (0x2)));
                    // lui a3, 1
                    ctx->SetS32(7, (int)((0x00010000u)));
                    // lui t0, 1
                    ctx->SetS32(8, (int)((0x00010000u)));
                    // This copies count halfwords from s0+2 into the array whose address is reread
                    // from s1+0x14 on every pass. It runs only for a nonzero count, so the body
                    // executes exactly count times. a3 steps by 0x10000 and v1 = a3 >> 16 gives
                    // the next index: pass 0 writes base+0 and sets v1 to 1 for the compare. At
                    // the largest count, 0x7FFF, a3 wraps to 0x80000000 after the last pass but is
                    // not read again.
                    do
                    {
                        // lw a0, 0x14(s1)
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x14u)));
                        // sll v0, v1, 1
                        ctx->SetS32(2, (int)((int)(ctx->GetU32(3)) << 1));
                        // lhu a1, 0(a2)
                        ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
                        // daddu v1, a3, zero
                        ctx->SetU64(3, ((ulong)((long)((ctx->GetU64(7)) + (ctx->GetU64(0))))));
                        // addu v0, v0, a0
                        ctx->SetS32(2, (int)((ctx->GetS32(2)) + (ctx->GetS32(4))));
                        // sra v1, v1, 16
                        ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) >> 16));
                        // sh a1, 0(v0)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(5)));
                        // addu a3, a3, t0
                        ctx->SetS32(7, (int)((ctx->GetS32(7)) + (ctx->GetS32(8))));
                        // slt v0, v1, s2
                        ctx->SetU64(2, (ulong)((ctx->GetS64(3)) < (ctx->GetS64(18)) ? 1 : 0));
                        // bne v0, zero, loop
                        // addiu a2, a2, 2
                        ctx->SetS32(6, (int)((ctx->GetS32(6)) + (0x2)));
                    } while ((ctx->GetU64(2)) != (ctx->GetU64(0)));
                }
                // lw v0, 0xc(s4)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xcu)));
                // daddu a2, sp, zero
                ctx->SetU64(6, ((ulong)((long)((ctx->GetU64(29)) + (ctx->GetU64(0))))));
                // sh zero, 0(sp)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(0)));
                // daddu a1, s3, zero
                ctx->SetU64(5, ((ulong)((long)((ctx->GetU64(19)) + (ctx->GetU64(0))))));
                // lh a0, 0xb0(v0)
                ctx->SetS32(4, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0xb0u)))));
                // lw v1, 0xb4(v0)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xb4u)));
                {
                    // The third handler comes from the returned object's table at +0xb0/+0xb4. It
                    // is called with a1 = the record in s3 and a2 = sp. The halfword at 0(sp) was
                    // zeroed first, so it reads back 0 unless the callee stores there. That slot
                    // lies below the saved ra at 0x10 and overwrites no saved register.
                    uint target = ctx->GetU32(3);
                    // jalr v1
                    ctx->SetU64(31, (ulong)(0x0025875Cul));
                    // addu a0, s4, a0
                    ctx->SetS32(4, (int)((ctx->GetS32(20)) + (ctx->GetS32(4))));
                    // ra is 0x0025875C. After the return, the halfword at 0(sp) goes to
                    // sub_0025C638 as a1 with a0 = s1+8. sub_0025C630 then receives s1+8 and the
                    // caller's original a1, kept in s6.
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // lhu a1, 0(sp)
                ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
                // jal 0x25c638
                ctx->SetU64(31, (ulong)(0x00258768ul));
                // daddu a0, s5, zero
                ctx->SetU64(4, ((ulong)((long)((ctx->GetU64(21)) + (ctx->GetU64(0))))));
                // CALL sub_0025C638
                sub_0025C638(ctx, ram);
                // daddu a0, s5, zero
                ctx->SetU64(4, ((ulong)((long)((ctx->GetU64(21)) + (ctx->GetU64(0))))));
                // jal 0x25c630
                ctx->SetU64(31, (ulong)(0x00258774ul));
                // daddu a1, s6, zero
                ctx->SetU64(5, ((ulong)((long)((ctx->GetU64(22)) + (ctx->GetU64(0))))));
                // CALL sub_0025C630
                sub_0025C630(ctx, ram);
                // ori v0, zero, 1
                ctx->SetS32(2, (int)(0x00000001u));
            }
            // lq s0, 0x80(sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
            // lq s1, 0x70(sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
            // lq s2, 0x60(sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
            // lq s3, 0x50(sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
            // lq s4, 0x40(sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
            // lq s5, 0x30(sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            // lq s6, 0x20(sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            // ld ra, 0x10(sp)
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u)));
            // jr ra
            // addiu sp, sp, 0x90 [delay slot]
            ctx->SetS32(29, (int)((ctx->GetS32(29)) + (0x90)));
            // v0 is 1 on the full path and 0 when the first handler returned zero. s0–s6 are
            // reloaded as full 128-bit values and ra as 64-bit before sp rises by 0x90, so
            // OnReturn sees the caller's frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // Every path leaves through OnReturn.
            return;
        }
    }
}
