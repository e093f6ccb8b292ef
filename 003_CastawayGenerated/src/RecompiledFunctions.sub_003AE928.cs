/*
 * Recompiled routine that takes an object pointer in register 4 and reads its word at offset 36;
 * if that word is zero, it returns a word from a fixed global. Otherwise it calls sub_0038B260
 * three times with selectors 8, 9 and 10, converts each float result in F[0] to an integer, and
 * packs them as (first<<16)|(second<<8)|third. It then either pops a node from a global list or,
 * when the list head is zero, builds one through sub_003AD6B8 and sub_003ACB48. It stores the
 * packed word at node offset 12 and returns the node in register 2.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    public static unsafe void sub_003AE928(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the function returns before building its frame or
        // touching any register.
        if (RuntimeDispatcher.CheckEntry(0x003AE928, ctx, ram)) return;
        // The 48-byte frame holds the return address at sp+0, the full 128-bit register 17 at
        // sp+16 and register 16 at sp+32, and the epilogue reads the same offsets back.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48)); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Register 16 keeps this word for the calls below, and zero selects the short path at the
        // end.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u))); // lw
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x003AE94Cul); // jal
            // Register 5 is set after the jal to mirror the delay slot, so sub_0038B260 still sees
            // selector 8.
            ctx->SetS32(5, 8); // addiu
            sub_0038B260(ctx, ram);
            ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0]))); // cvt.w.s
            ctx->SetS32(2, (int)(ctx->GetFpuBits(1))); // mfc1
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
            ctx->SetS32(5, 9); // addiu
            ctx->SetU64(31, 0x003AE964ul); // jal
            ctx->SetS32(17, (int)(ctx->GetU32(2)<<16)); // sll
            sub_0038B260(ctx, ram);
            ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0]))); // cvt.w.s
            ctx->SetS32(2, (int)(ctx->GetFpuBits(1))); // mfc1
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
            ctx->SetS32(5, 10); // addiu
            ctx->SetS32(2, (int)(ctx->GetU32(2)<<8)); // sll
            ctx->SetU64(31, 0x003AE980ul); // jal
            // No masking is applied, so a converted value above 255 spills into the next field;
            // for example 200, 100 and 50 pack to 0xC86432.
            ctx->SetU64(17, ctx->GetU64(17) | ctx->GetU64(2)); // or
            sub_0038B260(ctx, ram);
            ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0]))); // cvt.w.s
            ctx->SetS32(2, (int)(ctx->GetFpuBits(1))); // mfc1
            ctx->SetS32(7, 4849664); // lui
            // The uint addend wraps, so this reads the list head at 0x4A0000 - 2524.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772u))); // lw
            ctx->SetU64(17, ctx->GetU64(17) | ctx->GetU64(2)); // or
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); // lw
                ctx->SetS32(3, 4849664); // lui
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u))); // lw
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u))); // lw
                ctx->SetU64(6, ctx->GetU64(2) | 0x4UL); // ori
                // The node's word at offset 12 becomes the new head, which unlinks the node before
                // offset 12 is overwritten below.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, ctx->GetU32(4)); // sw
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6)); // sw
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))); // lw
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))); // lw
                // This is a signed compare of the word at a1+4 against the word at a1, and only a
                // smaller value lets the node be appended.
                ctx->SetU64(2, ((bool)(ctx->GetS64(4) < ctx->GetS64(2))) ? 1UL : 0); // slt
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u))); // lw
                    // The slot address is base + count*4, so a count of 3 writes the node at
                    // base+12 and stores 4 back.
                    ctx->SetS32(3, (int)(ctx->GetU32(4)<<2)); // sll
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 1)); // addiu
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2))); // addu
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16)); // sw
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4)); // sw
                }
                else
                {
                    // -5 is 0xFFFFFFFB, so the stored word is the node's original flag word with
                    // bit 2 cleared.
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2)); // and
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17)); // sw
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
            }
            else
            {
                ctx->SetS32(2, 5439488); // lui
                ctx->SetS32(5, 16); // addiu
                ctx->SetU64(31, 0x003AEA08ul); // jal
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u))); // lw
                sub_003AD6B8(ctx, ram);
                // The node returned in register 2 stays in register 16 and is passed to
                // sub_003ACB48 with 7 in register 5.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
                ctx->SetS32(5, 7); // addiu
                ctx->SetU64(31, 0x003AEA18ul); // jal
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880); // lui
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17)); // sw
                ctx->SetS32(3, (int)(ctx->GetS32(3) + -27280)); // addiu
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                // Offset 8 of the new node receives the constant 0x500000 - 27280.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3)); // sw
            }
        }
        else
        {
            ctx->SetS32(3, 5439488); // lui
            // On this path register 17 is never written, and the function returns the word at
            // 0x530000 - 21524.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u))); // lw
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        return;
    }
}
