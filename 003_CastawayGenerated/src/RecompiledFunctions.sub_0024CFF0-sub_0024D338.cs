using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// This routine always calls the handlers at table entries 160/164 and 192/196 of the method
    /// table at 12(s0). It calls the entry at 280/284 only when the word at 4(s0) is zero. s0, s1,
    /// s2 and ra are saved in the 144-byte frame and restored on both paths.
    /// </summary>
    public static void sub_0024CFF0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped before sp is touched, so there is no
        // frame to undo.
        if (RuntimeDispatcher.CheckEntry(0x0024CFF0, ctx, ram)) return;
        ctx->SetS32(sp, ctx->GetS32(sp) + -144);
        ctx->SetS32(a2, (int)ctx->GetU32(a2) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 128u, ctx->GetVec(s0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 112u, ctx->GetVec(s1));
        ctx->SetU64(s0, ctx->GetU64(a0) + ctx->GetU64(r0)); // move s0, a0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 96u, ctx->GetVec(s2));
        ctx->SetU64(s1, ctx->GetU64(a1) + ctx->GetU64(r0)); // move s1, a1
        ctx->SetS32(s2, ctx->GetS32(a2) >> 16); // sra s2, a2, 16
        ctx->SetU64(a0, ctx->GetU64(sp) + ctx->GetU64(r0)); // move a0, sp
        // This equals sp + 8 as long as sp is 16-byte aligned. The buffer at sp..sp+79 sits below
        // the saved ra at 80.
        ctx->SetU64(a1, ctx->GetU64(sp) | 8); // or a1, sp, 8
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp) + 80u, ctx->GetU64(ra));
        // Every callee ends with OnReturn on ra, so ra must hold the resume address before each
        // call.
        ctx->SetU64(ra, 0x0024D024);
        ctx->SetS32(a2, 64);
        sub_00262B80(ctx, ram);
        ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 12u)); // lw v1, 12(s0)
        ctx->SetU64(a1, ctx->GetU64(s1) + ctx->GetU64(r0)); // move a1, s1
        ctx->SetU64(a2, ctx->GetU64(sp) + ctx->GetU64(r0)); // move a2, sp
        // Each method-table entry pairs a signed 16-bit offset with a handler address 4 bytes
        // later. The offset is added to the object pointer to form a0, so an offset of -8 passes
        // s0 - 8.
        ctx->SetS32(a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v1) + 160u)); // lh a0, 160(v1)
        ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v1) + 164u)); // lw v0, 164(v1)
        uint firstTarget = ctx->GetU32(v0);
        ctx->SetU64(ra, 0x0024D040);
        ctx->SetS32(a0, ctx->GetS32(s0) + ctx->GetS32(a0)); // add a0, s0, a0
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        // The table pointer is reloaded because v1 is not preserved across the handler call, while
        // s0 and s1 are.
        ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 12u)); // lw v1, 12(s0)
        ctx->SetU64(a1, ctx->GetU64(s1) + ctx->GetU64(r0)); // move a1, s1
        ctx->SetS32(a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v1) + 192u)); // lh a0, 192(v1)
        ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v1) + 196u)); // lw v0, 196(v1)
        uint secondTarget = ctx->GetU32(v0);
        ctx->SetU64(ra, 0x0024D058);
        ctx->SetS32(a0, ctx->GetS32(s0) + ctx->GetS32(a0)); // add a0, s0, a0
        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
        // t0 keeps the second handler's result, because v0 is reused for the flag loaded next.
        ctx->SetU64(t0, ctx->GetU64(v0) + ctx->GetU64(r0)); // move t0, v0
        ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 4u)); // lw v0, 4(s0)
        // When this word is nonzero, the third handler is skipped and the routine returns with v0
        // still holding that word.
        if (ctx->GetU64(v0) != ctx->GetU64(r0))
        {
            ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 128u));
        }
        else
        {
            ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 12u)); // lw v1, 12(s0)
            ctx->SetU64(a1, ctx->GetU64(s1) + ctx->GetU64(r0)); // move a1, s1
            ctx->SetU64(a2, ctx->GetU64(s2) + ctx->GetU64(r0)); // move a2, s2
            // The third handler also receives the sign-extended s2 and the buffer at sp.
            ctx->SetU64(a3, ctx->GetU64(sp) + ctx->GetU64(r0)); // move a3, sp
            ctx->SetS32(a0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v1) + 280u)); // lh a0, 280(v1)
            ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v1) + 284u)); // lw v0, 284(v1)
            uint thirdTarget = ctx->GetU32(v0);
            ctx->SetU64(ra, 0x0024D088);
            ctx->SetS32(a0, ctx->GetS32(s0) + ctx->GetS32(a0)); // add a0, s0, a0
            RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
            ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 128u));
        }
        ctx->SetVec(s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 112u));
        ctx->SetVec(s2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 96u));
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp) + 80u));
        // This must match the -144 on entry, or the caller's sp is off when OnReturn runs.
        ctx->SetS32(sp, ctx->GetS32(sp) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }

    /// <summary>
    /// Forwards to the handler at 256/260 in the method table at 12(a0), with a0 shifted by that
    /// entry's offset. a1 and a2 pass through, and the handler's v0 is returned unchanged.
    /// </summary>
    public static void sub_0024D0A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024D0A0, ctx, ram)) return;
        ctx->SetS32(sp, ctx->GetS32(sp) + -16);
        ctx->SetU64(t2, ctx->GetU64(t1) + ctx->GetU64(r0)); // move t2, t1
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp), ctx->GetU64(ra));
        // Sign-extends the low 16 bits of a3, the same way as in sub_0024CFF0.
        ctx->SetS32(a3, (int)ctx->GetU32(a3) << 16);
        ctx->SetS32(a3, ctx->GetS32(a3) >> 16);
        ctx->SetU64(t1, ctx->GetU64(r0) + ctx->GetU64(r0)); // move t1, zero
        ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(a0) + 12u)); // lw v0, 12(a0)
        ctx->SetS32(v1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v0) + 256u)); // lh v1, 256(v0)
        ctx->SetS32(t3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v0) + 260u)); // lw t3, 260(v0)
        uint callTarget = ctx->GetU32(t3);
        ctx->SetU64(ra, 0x0024D0CC);
        ctx->SetS32(a0, ctx->GetS32(a0) + ctx->GetS32(v1)); // add a0, a0, v1
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp)));
        ctx->SetS32(sp, ctx->GetS32(sp) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }

    /// <summary>
    /// Returns the nonzero result of sub_0024D168 when there is one. Otherwise it passes the object
    /// at 12(s1) to the calls below, zeroes 12(s1) and returns 0.
    /// </summary>
    public static void sub_0024D0D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024D0D8, ctx, ram)) return;
        ctx->SetS32(sp, ctx->GetS32(sp) + -48);
        ctx->SetS32(v0, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 16u, ctx->GetVec(s1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 32u, ctx->GetVec(s0));
        ctx->SetU64(s1, ctx->GetU64(a1) + ctx->GetU64(r0)); // move s1, a1
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp), ctx->GetU64(ra));
        ctx->SetS32(a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1)));
        bool handled = false;
        // Both sides are sign-extended to 64 bits, so a stored word of 0xFFFFFFFF matches -1. Such
        // a word skips sub_0024D168 and goes straight to the path that returns 0.
        if (ctx->GetU64(a1) == ctx->GetU64(v0))
        {
            ctx->SetS32(s0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 12u)); // lw s0, 12(s1)
        }
        else
        {
            ctx->SetU64(ra, 0x0024D104);
            // a0 is passed through unchanged, and a1 holds the first word of s1.
            sub_0024D168(ctx, ram);
            handled = ctx->GetU64(v0) != ctx->GetU64(r0);
            // s0 is restored here for the handled exit. The unhandled path then reloads it from
            // 12(s1).
            ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 32u));
            if (!handled)
            {
                ctx->SetS32(s0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 12u)); // lw s0, 12(s1)
            }
        }
        if (!handled)
        {
            // If 12(s1) is already zero, the store keeps it zero and the routine still returns 0.
            // After one unhandled call, a later unhandled call therefore takes this branch.
            if (ctx->GetU64(s0) == ctx->GetU64(r0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(s1) + 12u, ctx->GetU32(r0)); // sw zero, 12(s1)
            }
            else
            {
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 8u)); // lw v0, 8(s0)
                // The word at 4(s0) is passed on only when the word at 8(s0) is nonzero.
                if (ctx->GetU64(v0) != ctx->GetU64(r0))
                {
                    ctx->SetU64(ra, 0x0024D12C);
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 4u)); // lw a1, 4(s0)
                    ctx->SetU64(ra, 0x0024D138);
                    ctx->SetU64(a0, ctx->GetU64(v0) + ctx->GetU64(r0)); // move a0, v0
                    sub_003BFF60(ctx, ram);
                }
                ctx->SetU64(ra, 0x0024D140);
                // sub_003BD250 is called again here rather than reusing an earlier result, because
                // that v0 does not survive sub_003BFF60.
                sub_003BD250(ctx, ram);
                ctx->SetU64(a0, ctx->GetU64(v0) + ctx->GetU64(r0)); // move a0, v0
                ctx->SetU64(ra, 0x0024D14C);
                ctx->SetU64(a1, ctx->GetU64(s0) + ctx->GetU64(r0)); // move a1, s0
                sub_003BFF60(ctx, ram);
                // This is cleared only after s0 has been passed on, so on this path 12(s1) no
                // longer refers to it when the routine returns.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(s1) + 12u, ctx->GetU32(r0)); // sw zero, 12(s1)
            }
            ctx->SetU64(v0, ctx->GetU64(r0) + ctx->GetU64(r0)); // move v0, zero
            ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 32u));
        }
        ctx->SetVec(s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 16u));
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp)));
        ctx->SetS32(sp, ctx->GetS32(sp) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }

    /// <summary>
    /// If sub_0024D1E8 returns nonzero after filling the buffer at sp, that result is returned as
    /// is. Otherwise the buffer is adjusted and passed to sub_001F7CA8, whose v0 is returned.
    /// </summary>
    public static void sub_0024D168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024D168, ctx, ram)) return;
        ctx->SetS32(sp, ctx->GetS32(sp) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 112u, ctx->GetVec(s0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 96u, ctx->GetVec(s1));
        ctx->SetU64(s0, ctx->GetU64(a0) + ctx->GetU64(r0)); // move s0, a0
        ctx->SetU64(s1, ctx->GetU64(a1) + ctx->GetU64(r0)); // move s1, a1
        ctx->SetU64(a1, ctx->GetU64(sp) + ctx->GetU64(r0)); // move a1, sp
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp) + 80u, ctx->GetU64(ra));
        ctx->SetU64(ra, 0x0024D18C);
        ctx->SetU64(a2, ctx->GetU64(s1) + ctx->GetU64(r0)); // move a2, s1
        sub_0024D1E8(ctx, ram);
        if (ctx->GetU64(v0) != ctx->GetU64(r0))
        {
            ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 112u));
        }
        else
        {
            // This point is reached only when sub_0024D1E8 returned zero, so its four field calls
            // have already run on this buffer at offsets 0, 4, 8 and 10. The halfword at 10 keeps
            // its other bits and gains bit 2: for example, 0x0001 becomes 0x0005.
            ctx->SetZ32(v1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp) + 10u));
            ctx->SetS32(v0, 1482162176); // lui v0, 22616
            ctx->SetS32(a3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 312u)); // lw a3, 312(s0)
            ctx->SetU64(v0, ctx->GetU64(v0) | 22616); // ori v0, v0, 22616
            ctx->SetU64(v1, ctx->GetU64(v1) | 4); // ori v1, v1, 4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp), ctx->GetU32(v0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(sp) + 10u, (ushort)ctx->GetU32(v1)); // sh v1, 10(sp)
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(r0)); // move a0, s0
            ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u)); // lw v1, 4(sp)
            ctx->SetU64(a2, ctx->GetU64(s1) + ctx->GetU64(r0)); // move a2, s1
            // The word at offset 4 of the buffer is added to the value at 16 of the object at
            // 312(s0) before sub_001F7CA8 runs. a3 also carries that object pointer into the call.
            ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(a3) + 16u)); // lw v0, 16(a3)
            ctx->SetU64(a1, ctx->GetU64(sp) + ctx->GetU64(r0)); // move a1, sp
            ctx->SetS32(v0, ctx->GetS32(v0) + ctx->GetS32(v1)); // add v0, v0, v1
            ctx->SetU64(ra, 0x0024D1D0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(a3) + 16u, ctx->GetU32(v0)); // sw v0, 16(a3)
            sub_001F7CA8(ctx, ram);
            ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 112u));
        }
        ctx->SetVec(s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 96u));
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp) + 80u));
        ctx->SetS32(sp, ctx->GetS32(sp) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }

    /// <summary>
    /// Returns the first nonzero result of sub_002629D8 or sub_00262920. When both return zero, it
    /// runs the per-field calls on the buffer in a1 and returns 0.
    /// </summary>
    public static void sub_0024D1E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024D1E8, ctx, ram)) return;
        ctx->SetS32(sp, ctx->GetS32(sp) + -64);
        // The word 76 is stored at the frame base, and sub_00262920 receives its address in a2,
        // not the value itself.
        ctx->SetS32(v0, 76);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 48u, ctx->GetVec(s0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 32u, ctx->GetVec(s1));
        ctx->SetU64(s0, ctx->GetU64(a1) + ctx->GetU64(r0)); // move s0, a1
        // Both lookups receive the caller's a0 plus 16, not a0 itself.
        ctx->SetS32(s1, ctx->GetS32(a0) + 16); // addi s1, a0, 16
        ctx->SetU64(a1, ctx->GetU64(a2) + ctx->GetU64(r0)); // move a1, a2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp), ctx->GetU32(v0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp) + 16u, ctx->GetU64(ra));
        ctx->SetU64(ra, 0x0024D214);
        ctx->SetU64(a0, ctx->GetU64(s1) + ctx->GetU64(r0)); // move a0, s1
        sub_002629D8(ctx, ram);
        if (ctx->GetU64(v0) != ctx->GetU64(r0))
        {
            ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 48u));
        }
        else
        {
            ctx->SetU64(a0, ctx->GetU64(s1) + ctx->GetU64(r0)); // move a0, s1
            ctx->SetU64(a1, ctx->GetU64(s0) + ctx->GetU64(r0)); // move a1, s0
            ctx->SetU64(ra, 0x0024D22C);
            ctx->SetU64(a2, ctx->GetU64(sp) + ctx->GetU64(r0)); // move a2, sp
            sub_00262920(ctx, ram);
            if (ctx->GetU64(v0) != ctx->GetU64(r0))
            {
                ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 48u));
            }
            else
            {
                // Offsets 0 and 4 go to sub_00263FE0, and offsets 8 and 10 go to sub_00264030.
                ctx->SetU64(ra, 0x0024D23C);
                ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(r0)); // move a0, s0
                sub_00263FE0(ctx, ram);
                ctx->SetU64(ra, 0x0024D244);
                ctx->SetS32(a0, ctx->GetS32(s0) + 4); // addi a0, s0, 4
                sub_00263FE0(ctx, ram);
                ctx->SetU64(ra, 0x0024D24C);
                ctx->SetS32(a0, ctx->GetS32(s0) + 8); // addi a0, s0, 8
                sub_00264030(ctx, ram);
                ctx->SetU64(ra, 0x0024D254);
                ctx->SetS32(a0, ctx->GetS32(s0) + 10); // addi a0, s0, 10
                sub_00264030(ctx, ram);
                ctx->SetU64(v0, ctx->GetU64(r0) + ctx->GetU64(r0)); // move v0, zero
                ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 48u));
            }
        }
        ctx->SetVec(s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 32u));
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp) + 16u));
        ctx->SetS32(sp, ctx->GetS32(sp) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }

    /// <summary>
    /// Copies a record from a1 into a0 after sub_0025EB10 has run on the same pair, and returns a0.
    /// Offset 4 is zeroed instead of copied, and this body does not touch offsets 0 to 3 or 60
    /// onward.
    /// </summary>
    public static void sub_0024D270(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024D270, ctx, ram)) return;
        ctx->SetS32(sp, ctx->GetS32(sp) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 32u, ctx->GetVec(s0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 16u, ctx->GetVec(s1));
        ctx->SetU64(s0, ctx->GetU64(a0) + ctx->GetU64(r0)); // move s0, a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp), ctx->GetU64(ra));
        ctx->SetU64(ra, 0x0024D28C);
        ctx->SetU64(s1, ctx->GetU64(a1) + ctx->GetU64(r0)); // move s1, a1
        sub_0025EB10(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 4u, ctx->GetU32(r0)); // sw zero, 4(s0)
        ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 8u)); // lw v0, 8(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 8u, ctx->GetU32(v0)); // sw v0, 8(s0)
        ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 12u)); // lw v1, 12(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 12u, ctx->GetU32(v1)); // sw v1, 12(s0)
        ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 16u)); // lw v0, 16(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 16u, ctx->GetU32(v0)); // sw v0, 16(s0)
        ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 20u)); // lw v1, 20(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 20u, ctx->GetU32(v1)); // sw v1, 20(s0)
        ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s1) + 24u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(s0) + 24u, (ushort)ctx->GetU32(v0)); // sh v0, 24(s0)
        ctx->SetZ32(v1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s1) + 26u)); // lhu v1, 26(s1)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(s0) + 26u, (ushort)ctx->GetU32(v1)); // sh v1, 26(s0)
        ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s1) + 28u)); // lhu v0, 28(s1)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(s0) + 28u, (ushort)ctx->GetU32(v0)); // sh v0, 28(s0)
        ctx->SetZ32(v1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s1) + 30u)); // lhu v1, 30(s1)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(s0) + 30u, (ushort)ctx->GetU32(v1)); // sh v1, 30(s0)
        ctx->SetS32(a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 32u)); // lw a2, 32(s1)
        // When the word at 32 is zero, offsets 32 and 36 are cleared in the copy. Otherwise
        // sub_0024D518 gets a0 = destination, a1 = the word at 36 and a2 = the word at 32, and
        // this routine writes neither field itself.
        if (ctx->GetU64(a2) == ctx->GetU64(r0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 36u, ctx->GetU32(r0)); // sw zero, 36(s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 32u, ctx->GetU32(r0)); // sw zero, 32(s0)
            ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 40u)); // lw v1, 40(s1)
        }
        else
        {
            ctx->SetS32(a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 36u)); // lw a1, 36(s1)
            ctx->SetU64(ra, 0x0024D2E8);
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(r0)); // move a0, s0
            sub_0024D518(ctx, ram);
            ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 40u)); // lw v1, 40(s1)
        }
        // The destination pointer is copied to v0 before s0 is restored, so it becomes the return
        // value.
        ctx->SetU64(v0, ctx->GetU64(s0) + ctx->GetU64(r0)); // move v0, s0
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 40u, ctx->GetU32(v1)); // sw v1, 40(s0)
        // This value moves through an FPU register as raw bits, so the 32-bit pattern is copied
        // exactly, with no float conversion.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 44u)); // lwc1 $f0, 44(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 44u, ctx->GetFpuBits(0)); // swc1 $f0, 44(s0)
        ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 48u)); // lw v1, 48(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 48u, ctx->GetU32(v1)); // sw v1, 48(s0)
        ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s1) + 52u)); // lw a0, 52(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 52u, ctx->GetU32(a0)); // sw a0, 52(s0)
        // The halfword at 56 must be loaded before s1 is restored on the next line, because that
        // restore replaces the source pointer.
        ctx->SetZ32(v1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s1) + 56u)); // lhu v1, 56(s1)
        ctx->SetVec(s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 16u)); // ld s1, 16(sp)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(s0) + 56u, (ushort)ctx->GetU32(v1)); // sh v1, 56(s0)
        ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 32u)); // ld s0, 32(sp)
        ctx->SetS32(sp, ctx->GetS32(sp) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }

    /// <summary>
    /// Initialises the fields that sub_0024D270 copies. It writes offset 60, calls sub_00261588
    /// with the same a0, sets 20 to -1 and zeroes every other field from 4 through 57, then returns
    /// a0.
    /// </summary>
    public static void sub_0024D338(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024D338, ctx, ram)) return;
        ctx->SetS32(sp, ctx->GetS32(sp) + -32);
        // 76 shifted left by 16 is 4980736, and adding -15696 gives 4965040 (0x004BC2B0). The
        // value is stored at 60 before sub_00261588 runs.
        ctx->SetS32(v0, 4980736); // lui v0, 76
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 16u, ctx->GetVec(s0));
        ctx->SetS32(v0, ctx->GetS32(v0) + -15696); // addiu v0, v0, -15696
        ctx->SetU64(s0, ctx->GetU64(a0) + ctx->GetU64(r0)); // move s0, a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp), ctx->GetU64(ra));
        ctx->SetU64(ra, 0x0024D358);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 60u, ctx->GetU32(v0)); // sw v0, 60(s0)
        sub_00261588(ctx, ram);
        ctx->SetS32(v1, -1);
        ctx->SetU64(v0, ctx->GetU64(s0) + ctx->GetU64(r0)); // move v0, s0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 20u, ctx->GetU32(v1)); // sw v1, 20(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 4u, ctx->GetU32(r0)); // sw zero, 4(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 8u, ctx->GetU32(r0)); // sw zero, 8(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 12u, ctx->GetU32(r0)); // sw zero, 12(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 16u, ctx->GetU32(r0)); // sw zero, 16(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 32u, ctx->GetU32(r0)); // sw zero, 32(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 36u, ctx->GetU32(r0)); // sw zero, 36(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 40u, ctx->GetU32(r0)); // sw zero, 40(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 44u, ctx->GetU32(r0)); // sw zero, 44(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 48u, ctx->GetU32(r0)); // sw zero, 48(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(s0) + 52u, ctx->GetU32(r0)); // sw zero, 52(s0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(s0) + 56u, (ushort)ctx->GetU32(r0)); // sh zero, 56(s0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(s0) + 24u, (ushort)ctx->GetU32(r0)); // sh zero, 24(s0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(s0) + 26u, (ushort)ctx->GetU32(r0)); // sh zero, 26(s0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(s0) + 28u, (ushort)ctx->GetU32(r0)); // sh zero, 28(s0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(s0) + 30u, (ushort)ctx->GetU32(r0)); // sh zero, 30(s0)
        ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 16u));
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp)));
        ctx->SetS32(sp, ctx->GetS32(sp) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
}
