using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x003c9838
    /// Recompiled from MIPS
    /// </summary>
    public static void sub_003C9838(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports it has taken over this entry, the routine returns before
        // building its 112-byte frame, so no saved register is written to the stack.
        if (RuntimeDispatcher.CheckEntry(0x003C9838u, ctx, ram)) return;
        // addiu sp, sp, -0x70
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -112)));
        // addiu a2,zero,0x4
        ctx->SetS32(6, 4);
        // sq s1, 0x50(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // sq s2, 0x40(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // addu s1, a1, zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // sq s0, 0x60(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // addu s2, a0, zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // sq s3, 0x30(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // addu a1, sp, zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // sq s4, 0x20(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        // sd ra, 0x10(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // lw v1, 0x28(s1)
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40))));
        // lh a0, 0x18(v1)
        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24))));
        // lw v0, 0x1c(v1)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28))));
        // jalr v0,zero_0
        uint ret = (uint)((ctx->GetU32(2)));
        // Each read goes through the function pointer at offset 0x1c of the table held at
        // stream+0x28. The pointer passed in a0 is the stream plus the signed 16-bit adjustment at
        // offset 0x18 of that table. a1 is the destination and a2 the byte count. ra is set before
        // a0 because a0 is set in the MIPS delay slot, which still runs before the call.
        ctx->SetU64(31, 0x003C9878u);
        // addu a0, s1, a0
        ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
        // The header word lands in the scratch slot at sp+0. Only a zero header lets the record be
        // filled; any other value skips straight to the epilogue and leaves the record untouched.
        RuntimeDispatcher.CallIndirect(ret, ctx, ram);
        // lw v1, 0x00(sp)
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))));
        // ld s0, 0x60(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // beq v1, zero, 0x001020d4
        if ((bool)(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // lw v1, 0x28(s1)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40))));
            // addu a1, s2, zero
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // addiu a2,zero,0x40
            ctx->SetS32(6, 64);
            // addu s3, zero, zero
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            // lh a0, 0x18(v1)
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24))));
            // lw v0, 0x1c(v1)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28))));
            // jalr v0,zero_0
            uint ret_1 = (uint)((ctx->GetU32(2)));
            // The fixed fields are read in stream order: 64 bytes at record+0, then 4 bytes at
            // +0x40, then the 4-byte entry count at +0x44.
            ctx->SetU64(31, 0x003C98A4u);
            // addu a0, s1, a0
            ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(ret_1, ctx, ram);
            // lw v1, 0x28(s1)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40))));
            // addiu a1,s2,0x40
            ctx->SetS32(5, ((int)(ctx->GetS32(18) + 64)));
            // addiu a2,zero,0x4
            ctx->SetS32(6, 4);
            // lh a0, 0x18(v1)
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24))));
            // lw v0, 0x1c(v1)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28))));
            // jalr v0,zero_0
            uint ret_2 = (uint)((ctx->GetU32(2)));
            ctx->SetU64(31, 0x003C98C0u);
            // addu a0, s1, a0
            ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(ret_2, ctx, ram);
            // lw v1, 0x28(s1)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40))));
            // addiu a1,s2,0x44
            ctx->SetS32(5, ((int)(ctx->GetS32(18) + 68)));
            // addiu a2,zero,0x4
            ctx->SetS32(6, 4);
            // lh a0, 0x18(v1)
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24))));
            // lw v0, 0x1c(v1)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28))));
            // jalr v0,zero_0
            uint ret_3 = (uint)((ctx->GetU32(2)));
            ctx->SetU64(31, 0x003C98DCu);
            // addu a0, s1, a0
            ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(ret_3, ctx, ram);
            // lw a1, 0x44(s2)
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 68))));
            // addiu a0,s2,0x48
            ctx->SetS32(4, ((int)(ctx->GetS32(18) + 72)));
            // jal 0x00101aa8
            ctx->SetU64(31, 0x003C98ECu);
            // addu a2, zero, zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // Storage for the list is set up from the count just read (a1, with a2 = 0) before any
            // entry is read. The list pointer at record+0x48 is read only after this call, inside
            // the loop.
            sub_00101AA8(ctx, ram);
            // lw v0, 0x44(s2)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 68))));
            // blez v0, 0x0010210c
            bool isEmpty = ctx->GetS64(2) <= ctx->GetS64(0);
            // addu s4, zero, zero
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            // blez is a signed test, so a zero or negative count skips every entry read.
            if (!isEmpty)
            {
                // lw v1, 0x28(s1)
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40))));
                // Entries are 80 bytes apart: entry i starts at list + i*80 (the offset is in s4),
                // so entry 2 starts at +160. Each entry is read as 4 bytes at +0, 12 at +4 and 64
                // at +0x10, which covers 4+12+64 = 80 bytes.
                while (true)
                {
                    // addiu a2,zero,0x4
                    ctx->SetS32(6, 4);
                    // lw s0, 0x48(s2)
                    ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72))));
                    // addiu s3, s3, 0x1
                    ctx->SetS32(19, ((int)(ctx->GetS32(19) + 1)));
                    // lh a0, 0x18(v1)
                    ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24))));
                    // addu s0, s0, s4
                    ctx->SetS32(16, ((int)(ctx->GetS32(16) + ctx->GetS32(20))));
                    // lw v0, 0x1c(v1)
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28))));
                    // jalr v0,zero_0
                    uint ret_4 = (uint)((ctx->GetU32(2)));
                    // The list base is reloaded from record+0x48 on every pass rather than kept,
                    // so each entry uses whatever base is stored there when that entry starts.
                    ctx->SetU64(31, 0x003C9924u);
                    // addu a0, s1, a0
                    ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
                    // addu a1, s0, zero
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // s0 takes the current offset before s4 grows by 80, so the first entry starts
                    // at offset 0.
                    RuntimeDispatcher.CallIndirect(ret_4, ctx, ram);
                    // addiu s4,s4,0x50
                    ctx->SetS32(20, ((int)(ctx->GetS32(20) + 80)));
                    // lw v1, 0x28(s1)
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40))));
                    // addiu a1,s0,0x4
                    ctx->SetS32(5, ((int)(ctx->GetS32(16) + 4)));
                    // addiu a2,zero,0xc
                    ctx->SetS32(6, 12);
                    // lh a0, 0x18(v1)
                    ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24))));
                    // lw v0, 0x1c(v1)
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28))));
                    // jalr v0,zero_0
                    uint ret_5 = (uint)((ctx->GetU32(2)));
                    ctx->SetU64(31, 0x003C9944u);
                    // addu a0, s1, a0
                    ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(ret_5, ctx, ram);
                    // lw v1, 0x28(s1)
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40))));
                    // addiu a1,s0,0x10
                    ctx->SetS32(5, ((int)(ctx->GetS32(16) + 16)));
                    // addiu a2,zero,0x40
                    ctx->SetS32(6, 64);
                    // lh a0, 0x18(v1)
                    ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24))));
                    // lw v0, 0x1c(v1)
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28))));
                    // jalr v0,zero_0
                    uint ret_6 = (uint)((ctx->GetU32(2)));
                    ctx->SetU64(31, 0x003C9960u);
                    // addu a0, s1, a0
                    ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(ret_6, ctx, ram);
                    // lw v1, 0x44(s2)
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 68))));
                    // slt v1, s3, v1
                    ctx->SetU64(3, ((ulong)((ctx->GetS64(19) < ctx->GetS64(3)) ? 1 : 0)));
                    // beq v1, zero, 0x00102118
                    if ((bool)(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        // The loop ends once the entries read (s3) reach the count, which is
                        // re-read from record+0x44 after every entry.
                        break;
                    }
                    // lw v1, 0x28(s1)
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40))));
                }
            }
            // ld s0, 0x60(sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        }
        // ld s1, 0x50(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // ld s2, 0x40(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // ld s3, 0x30(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // ld s4, 0x20(sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // ld ra, 0x10(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // addiu sp, sp, 0x70
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 112)));
        // jr ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // Both paths restore s0 to s4, ra and sp before returning.
        return;
    }
}
