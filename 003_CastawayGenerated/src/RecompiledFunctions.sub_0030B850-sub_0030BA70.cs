/*
 * Two routines work on an emulated register file (CpuContext) and a flat RAM buffer, following
 * MIPS conventions: register 29 is the stack pointer, register 31 the return address, and register
 * 0 reads as zero. sub_0030B850 builds a 160-byte frame and follows pointers from a fixed base
 * address. Depending on the results of several calls and float comparisons, it stores an 8-byte
 * pair of words at offsets 1788 and 1792 of the structure passed in register 4. sub_0030BA70 calls
 * nothing and classifies a 16-bit value in register 5 into a small integer in register 2. Both
 * begin with RuntimeDispatcher.CheckEntry and end with OnReturn on register 31.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0030B850(CpuContext* ctx, byte* ram)
    {
    // Returns at once, before any frame setup, whenever CheckEntry reports true for this entry
    // address.
    if (RuntimeDispatcher.CheckEntry(0x0030B850u, ctx, ram)) { return; }
        // Every exit path passes through label_0030B87C, which undoes this 160-byte adjustment
        // after restoring the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(3, 5308416);
        // Registers 16 to 20 are saved at sp+80..sp+144 and register 31 at sp+64, because the body
        // overwrites all of them and each call below replaces register 31.
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 96u, ctx->GetVec(19));
        // Register 16 keeps the incoming register 4 argument for the whole function; adding
        // register 0 is a plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx->GetVec(20));
        // Register 19 becomes 5308416 + 19760 = 5328176, and register 20 keeps 5308416 so the same
        // base can be rebuilt before the offset-1016 test.
        ctx->SetS32(19, ctx->GetS32(3) + 19760);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19) + 372u));
        // The zero test is captured before register 20 is written; a zero word at base+372 skips
        // the whole body.
        bool rbb1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
        if(!rbb1)
        {
        ctx->SetU64(31, 0x0030B88CuL);
        sub_00177FC8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0030B89CuL);
        ctx->SetS32(6, -1);
        sub_00177F18(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero result from sub_00177F18 ends the function early, so register 16 is restored here
        // because this exit jumps past the common restore.
        if(ctx->GetU64(4) == ctx->GetU64(0))
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 144u));
        goto label_0030B87C;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19) + 464u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 688u));
        // XOR with 8 gives zero only when the field at offset 688 equals 8, which also ends the
        // function.
        ctx->SetU64(2, ctx->GetU64(2) ^ 8uL);
        if(ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 144u));
        goto label_0030B87C;
        }
        ctx->SetU64(31, 0x0030B8C4uL);
        sub_00177530(ctx, ram);
        // The two words at the address returned by sub_00177530 are copied through FPU registers
        // to sp+0 and sp+4, forming the pair that may later be stored.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19) + 372u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4u));
        // A zero word at base+372, or a zero word at its offset 1520, sends control straight to
        // label_0030B96C with this pair unchanged.
        bool rbb2 = ctx->GetU64(18) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
        if(!rbb2)
        {
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 1520u));
        bool rbb3 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(5, 2);
        if(!rbb3)
        {
        // Reads a signed 16-bit offset at +224 and a target address at +228 from the structure
        // that register 17 points to, then calls the target indirectly with register 17 plus that
        // offset, 2 and the buffer at sp+16.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 224u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 228u));
        uint reg3 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0030B900uL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(reg3, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19) + 372u));
        // The left/right loads read the doubleword at sp+16..sp+23 whatever its alignment, and the
        // stores copy it over the pair at sp+0..sp+7.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + 16u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
        ctx->SetU64(31, 0x0030B91CuL);
        sub_002535B0(ctx, ram);
        // Only a zero result from sub_002535B0 leads to comparing the pair's first word, as a
        // float, with a constant.
        bool rbb4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
        if(!rbb4)
        {
        ctx->SetS32(1, 1073741824);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        bool rbb5 = !ctx->Cop1Condition;
        ctx->SetS32(5, 5308416);
        if(!rbb5)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 6320u));
        // The word at 5308416+6320 is a flag: while it is zero, the constant is stored into both
        // words at 5308416+6312 and the flag is set to 1, so this setup runs once.
        bool rbb6 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5308416);
        if(!rbb6)
        {
        ctx->SetS32(1, 1084227584);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(4) + 6312);
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 6320u, (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 6312u, ctx->GetFpuBits(0));
        }
        // The initialized pair at 5308416+6312 replaces the pair at sp+0 whenever the first word
        // was below the constant.
        ctx->SetS32(6, ctx->GetS32(4) + 6312);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
        }
        }
        ctx->SetU64(31, 0x0030B984uL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001DD450(ctx, ram);
        // The test is captured before register 2 becomes 1; a nonzero result stores 1 at offset
        // 440 of the register 16 structure and skips sub_0030BB90.
        bool rbb7 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if(!rbb7)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
        int delayCond0 = 1;
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 440u, (uint)ctx->GetU32(2));
        if(delayCond0 != 0) { goto label_0030B96C; }
        }
        // Otherwise offset 440 is cleared, and sub_0030BB90 gets registers 16, 17 and 18 plus a
        // copy at sp+32 of the three words at sp+16..sp+24.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 440u, (uint)ctx->GetU32(0));
        ctx->SetS32(7, ctx->GetS32(29) + 32);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 20u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 24u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
        ctx->SetU64(31, 0x0030B9CCuL);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 40u, ctx->GetFpuBits(2));
        sub_0030BB90(ctx, ram);
        }
        }
    label_0030B96C:
        ctx->SetS32(1, 1036779520);
        // The OR joins the low 16 bits to the upper half into one float pattern, which is compared
        // with the word at offset 1704 of the register 16 structure.
        ctx->SetU64(1, ctx->GetU64(1) | 52429uL);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 1704u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        bool rbb8 = !ctx->Cop1Condition;
        // FPU register 0 is reloaded after the comparison, so the branch still uses the condition
        // computed against the constant.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4u));
        if(!rbb8)
        {
        // When that word is below the constant, the pair plus a zero third word is passed at sp+16
        // to sub_0030C030, and a nonzero result exits without storing the pair.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 0x0030BA08uL);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 24u, (uint)ctx->GetU32(0));
        sub_0030C030(ctx, ram);
        if(!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 144u));
        goto label_0030B87C;
        }
        }
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(3, ctx->GetS32(20) + 19760);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 1788u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 1792u, ctx->GetFpuBits(0));
        // Register 3 rebuilds register 19's base from register 20; a zero word at its offset 1016
        // skips sub_0018C4E8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 1016u));
        bool rbb9 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 1788);
        if(!rbb9)
        {
        ctx->SetS32(1, 1148846080);
        ctx->SetFpuBits(12, (uint)ctx->GetU32(1));
        ctx->SetS32(5, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 0x0030BA44uL);
        ctx->SetS32(6, ctx->GetS32(16) + 56);
        sub_0018C4E8(ctx, ram);
        bool rbb10 = ctx->GetU64(2) == ctx->GetU64(0);
        // The output slot at sp+48 is read before the test but reaches offset 1812 only when
        // sub_0018C4E8 returns nonzero.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        if(!rbb10)
        {
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 1812u, ctx->GetFpuBits(0));
        }
        }
        }
        // Early exits restore register 16 themselves and join at the label below.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 144u));
    label_0030B87C:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        // Register 31 must be restored before the frame is released, since OnReturn continues at
        // that address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0030BA70(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x0030BA70u, ctx, ram)) { return; }
        // The register 6 test is taken while register 5 is cut to 16 bits; its low 4 bits and bits
        // 13 to 15 select the result.
        bool rbb1 = !(ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) & 65535uL);
        if(!rbb1)
        {
        // With register 6 zero and the word at offset 1888 zero, the result is 8 if the word at
        // offset 4 equals 8, else 9.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 1888u));
        bool rbb2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(5) & 15uL);
        if(!rbb2)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
        ctx->SetS32(2, 9);
        ctx->SetS32(4, 8);
        // XOR leaves zero only on equality; each case uses this to return k when the word at
        // offset 4 equals k and k+1 otherwise, overwriting register 4.
        ctx->SetU64(3, ctx->GetU64(3) ^ 8uL);
        if(ctx->GetU64(3) == 0uL)
        {
        ctx->SetU64(2, ctx->GetU64(4));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        }
        else
        {
        ctx->SetU64(3, ctx->GetU64(5) & 15uL);
        }
        // Keeps bits 13 to 15; nonzero patterns are matched against 16384, 8192 and 24576, and
        // zero falls to the low-nibble cases.
        ctx->SetU64(5, ctx->GetU64(5) & 57344uL);
        bool rbb5 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 16384);
        if(!rbb5)
        {
        // 16384 leads to the 12-or-13 case after this block, so 0x4003 returns 12 only if the word
        // at offset 4 equals 12.
        if(ctx->GetU64(5) == ctx->GetU64(2))
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
        }
        else
        {
        // The signed test against 16385 separates 8192, which goes to the 10-or-11 case at
        // label_0030BB38.
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 16385L ? 1 : 0));
        bool rbb4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 8192);
        if(!rbb4)
        {
        if(ctx->GetU64(5) == ctx->GetU64(2))
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
        goto label_0030BB38;
        }
        int delayCond1 = 1;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
        if(delayCond1 != 0) { goto label_0030BB74; }
        }
        // 24576 leads to the 14-or-15 case; for 0x600B, 24587 & 57344 = 24576, so the nibble 11 is
        // ignored.
        ctx->SetS32(2, 24576);
        if(ctx->GetU64(5) == ctx->GetU64(2))
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
        goto label_0030BB48;
        }
        int delayCond2 = 1;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
        if(delayCond2 != 0) { goto label_0030BB74; }
    label_0030BB38:
        ctx->SetS32(2, 11);
        ctx->SetS32(4, 10);
        ctx->SetU64(3, ctx->GetU64(3) ^ 10uL);
        if(ctx->GetU64(3) == 0uL)
        {
        ctx->SetU64(2, ctx->GetU64(4));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        ctx->SetS32(2, 13);
        ctx->SetS32(4, 12);
        ctx->SetU64(3, ctx->GetU64(3) ^ 12uL);
        if(ctx->GetU64(3) == 0uL)
        {
        ctx->SetU64(2, ctx->GetU64(4));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    label_0030BB48:
        ctx->SetS32(2, 15);
        ctx->SetS32(4, 14);
        ctx->SetU64(3, ctx->GetU64(3) ^ 14uL);
        if(ctx->GetU64(3) == 0uL)
        {
        ctx->SetU64(2, ctx->GetU64(4));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        else
        {
        // With bits 13 to 15 clear, nibble 10 gives 2 or 3, 11 gives 6 or 7 and 12 gives 4 or 5;
        // for 0x000B the first test fails and the second matches.
        ctx->SetS32(2, 10);
        if(!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
        ctx->SetS32(2, 11);
        }
        else
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
        ctx->SetS32(2, 3);
        ctx->SetS32(4, 2);
        ctx->SetU64(3, ctx->GetU64(3) ^ 2uL);
        if(ctx->GetU64(3) == 0uL)
        {
        ctx->SetU64(2, ctx->GetU64(4));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        if(!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
        ctx->SetS32(2, 12);
        }
        else
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
        ctx->SetS32(2, 7);
        ctx->SetS32(4, 6);
        ctx->SetU64(3, ctx->GetU64(3) ^ 6uL);
        if(ctx->GetU64(3) == 0uL)
        {
        ctx->SetU64(2, ctx->GetU64(4));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        if(!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
        }
        else
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
        ctx->SetS32(2, 5);
        ctx->SetS32(4, 4);
        ctx->SetU64(3, ctx->GetU64(3) ^ 4uL);
        if(ctx->GetU64(3) == 0uL)
        {
        ctx->SetU64(2, ctx->GetU64(4));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        }
    label_0030BB74:
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
