using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x003c9990
    /// Recompiled from MIPS
    /// </summary>
    public static void sub_003C9990(CpuContext* ctx, byte* ram)
    {
        // This uses the same early exit as the stream reader. The 128-byte frame is built only
        // when the dispatcher does not take over.
        if (RuntimeDispatcher.CheckEntry(0x003C9990u, ctx, ram)) return;
        // addiu sp, sp, -0x80
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -128)));
        // addiu a2,zero,0x4
        ctx->SetS32(6, 4);
        // sq s1, 0x60(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // sq s2, 0x50(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        // addu s1, a1, zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // addu s2, a0, zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // sq s5, 0x20(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        // sq s0, 0x70(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        // sq s3, 0x40(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        // addu a0, sp, zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // sq s4, 0x30(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        // addu s5, s1, zero
        ctx->SetU64(21, ctx->GetU64(17) + ctx->GetU64(0));
        // sd ra, 0x10(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // jal 0x00463750
        ctx->SetU64(31, 0x003C99CCu);
        // addiu s1, s1, 0x4
        ctx->SetS32(17, ((int)(ctx->GetS32(17) + 4)));
        // Every copy passes a0 as the destination, a1 as the buffer cursor and a2 as the byte
        // count. s1 is advanced by the same count in the delay slot, so after each call it points
        // just past the bytes taken. s5 keeps the buffer start for the final byte total.
        sub_00463750(ctx, ram);
        // lw v0, 0x00(sp)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))));
        // beq v0, zero, 0x00102190
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        // subu v0, s1, s5
        ctx->SetS32(2, ((int)(ctx->GetS32(17) - ctx->GetS32(21))));
        // ld s0, 0x70(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // v0 = s1 - s5 is computed before the header test, so a zero header returns 4. Only the
        // header is counted, and the record is left unfilled.
        if (!isZero)
        {
            // addu a1, s1, zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // addu a0, s2, zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // addiu a2,zero,0x40
            ctx->SetS32(6, 64);
            // jal 0x00463750
            ctx->SetU64(31, 0x003C99ECu);
            // addiu s1, s1, 0x40
            ctx->SetS32(17, ((int)(ctx->GetS32(17) + 64)));
            sub_00463750(ctx, ram);
            // addu s3, zero, zero
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            // addu a1, s1, zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // addiu a0,s2,0x40
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + 64)));
            // addiu a2,zero,0x4
            ctx->SetS32(6, 4);
            // jal 0x00463750
            ctx->SetU64(31, 0x003C9A04u);
            // addiu s1, s1, 0x4
            ctx->SetS32(17, ((int)(ctx->GetS32(17) + 4)));
            sub_00463750(ctx, ram);
            // addu a1, s1, zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // addiu a0,s2,0x44
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + 68)));
            // addiu a2,zero,0x4
            ctx->SetS32(6, 4);
            // jal 0x00463750
            ctx->SetU64(31, 0x003C9A18u);
            // addiu s1, s1, 0x4
            ctx->SetS32(17, ((int)(ctx->GetS32(17) + 4)));
            sub_00463750(ctx, ram);
            // lw a1, 0x44(s2)
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 68))));
            // addiu a0,s2,0x48
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + 72)));
            // jal 0x00101aa8
            ctx->SetU64(31, 0x003C9A28u);
            // addu a2, zero, zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // The list storage is prepared from the count already placed at record+0x44, before
            // any entry is copied. The list pointer at record+0x48 is loaded only after this call.
            sub_00101AA8(ctx, ram);
            // lw v0, 0x44(s2)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 68))));
            // blez v0, 0x00102188
            bool isEmpty = ctx->GetS64(2) <= ctx->GetS64(0);
            // addu s4, zero, zero
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            // This is a signed test: a zero or negative count copies no entries, and the result is
            // 4+64+4+4 = 76 bytes.
            if (!isEmpty)
            {
                // lw s0, 0x48(s2)
                ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72))));
                // Each entry takes 80 bytes from the buffer (4, 12 and 64) and fills 80 bytes at
                // list + i*80. With a count of 3 the routine returns 76 + 3*80 = 316.
                while (true)
                {
                    // addu a1, s1, zero
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // addiu a2,zero,0x4
                    ctx->SetS32(6, 4);
                    // addiu s1, s1, 0x4
                    ctx->SetS32(17, ((int)(ctx->GetS32(17) + 4)));
                    // addu s0, s0, s4
                    ctx->SetS32(16, ((int)(ctx->GetS32(16) + ctx->GetS32(20))));
                    // addiu s3, s3, 0x1
                    ctx->SetS32(19, ((int)(ctx->GetS32(19) + 1)));
                    // addu a0, s0, zero
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // jal 0x00463750
                    ctx->SetU64(31, 0x003C9A58u);
                    // addiu s4,s4,0x50
                    ctx->SetS32(20, ((int)(ctx->GetS32(20) + 80)));
                    // s0 already holds this entry's start, and s4 grows by 80 in the delay slot
                    // for the next pass.
                    sub_00463750(ctx, ram);
                    // addu a1, s1, zero
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // addiu a0,s0,0x4
                    ctx->SetS32(4, ((int)(ctx->GetS32(16) + 4)));
                    // addiu a2,zero,0xc
                    ctx->SetS32(6, 12);
                    // jal 0x00463750
                    ctx->SetU64(31, 0x003C9A6Cu);
                    // addiu s1, s1, 0xc
                    ctx->SetS32(17, ((int)(ctx->GetS32(17) + 12)));
                    sub_00463750(ctx, ram);
                    // addu a1, s1, zero
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // addiu a0,s0,0x10
                    ctx->SetS32(4, ((int)(ctx->GetS32(16) + 16)));
                    // addiu a2,zero,0x40
                    ctx->SetS32(6, 64);
                    // jal 0x00463750
                    ctx->SetU64(31, 0x003C9A80u);
                    // addiu s1, s1, 0x40
                    ctx->SetS32(17, ((int)(ctx->GetS32(17) + 64)));
                    sub_00463750(ctx, ram);
                    // lw v1, 0x44(s2)
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 68))));
                    // slt v1, s3, v1
                    ctx->SetU64(3, ((ulong)((ctx->GetS64(19) < ctx->GetS64(3)) ? 1 : 0)));
                    // beq v1, zero, 0x00102198
                    if ((bool)(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        // The loop stops once the entries copied reach the count re-read from
                        // record+0x44. The list base is likewise reloaded from record+0x48 on each
                        // pass.
                        break;
                    }
                    // lw s0, 0x48(s2)
                    ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72))));
                }
            }
            // subu v0, s1, s5
            ctx->SetS32(2, ((int)((uint)ctx->GetU32(17) - (uint)ctx->GetU32(21))));
            // ld s0, 0x70(sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        }
        // ld s1, 0x60(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // ld s2, 0x50(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // ld s3, 0x40(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // ld s4, 0x30(sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // ld s5, 0x20(sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // ld ra, 0x10(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // addiu sp, sp, 0x80
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 128)));
        // jr ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // v0 carries the number of bytes consumed back to the caller. The saved registers and sp
        // are restored before the return.
        return;
    }
}
