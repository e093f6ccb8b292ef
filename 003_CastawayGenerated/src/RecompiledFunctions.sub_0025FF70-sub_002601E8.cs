/*
 * Implements four routines that work on an emulated CPU's numbered registers through ctx and on
 * its memory through Ps2Memory. Each routine first lets RuntimeDispatcher.CheckEntry claim its
 * address and ends by passing the return address in register 31 to RuntimeDispatcher.OnReturn.
 * Register 0 acts as the zero source, so x + r0 is a plain copy, and register 29 is the stack
 * pointer that the larger routines lower on entry and restore before returning. A value set just
 * before a conditional goto takes effect whether or not the branch is taken.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Writes three consecutive 32-bit words at the pointer in register 4, choosing their contents
    /// from an index in the low 16 bits of register 5, and returns that pointer in register 2. It
    /// uses no stack and touches only registers 1 to 6, FPU registers 0 and 1, and the three output
    /// words.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_0025FF70(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the dispatcher has handled this address, and the body must
        // not run.
        if (RuntimeDispatcher.CheckEntry(0x25FF70u, ctx, ram)) { return; }
        // Shifting left 16 and then arithmetically right 16 sign-extends the low half-word:
        // 0x00010003 gives 3, and 0x0000FFFF gives -1.
        ctx->SetS32(5, unchecked((int)(unchecked((uint)(ctx->GetS32(5)))<<16)));
        ctx->SetS32(3, (ctx->GetS32(5)) >> 16);
        // This is an unsigned test, so only indices 0 to 7 set register 2; a negative half-word
        // reads as a huge unsigned value and fails it.
        ctx->SetU64(2, ((ctx->GetU64(3))<(8UL)) ? 1UL : 0UL);
        {
            // wasZero is true when register 2 is zero, that is, when the index was 8 or more as
            // unsigned.
            bool wasZero = ctx->GetU64(2) == ctx->GetU64(0);
            // The output pointer is copied into register 6 before the branch, so both the table
            // path and the zeroing path at L_BFE write through it.
            ctx->SetU64(6, unchecked((ctx->GetU64(4))+(ctx->GetU64(0))));
            if (wasZero) goto L_BFE;
        }
        // The table base is 4980736 - 9520, and index*4 is added to it; index 2, for example,
        // reads the word 8 bytes past the base.
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, unchecked((int)(unchecked((uint)(ctx->GetS32(3)))<<2)));
        ctx->SetS32(2, (ctx->GetS32(2))+(-9520));
        ctx->SetS32(3, (ctx->GetS32(3))+(ctx->GetS32(2)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(unchecked(ctx->GetU32(3))+0u))));
        // The loaded word is matched against eight known values; the split into three ranges only
        // narrows the search.
        uint cdd94 = ctx->GetU32(4);
        if (cdd94 <= 2490348u) {
            switch (cdd94) {
                case 2490272u: goto L_CA0;
                case 2490292u: goto L_CEC;
                case 2490328u: goto L_CF8;
                case 2490348u: goto L_D04;
            }
        } else if (cdd94 <= 2490388u) {
            switch (cdd94) {
                case 2490368u: goto L_CC8;
                case 2490388u: goto L_D10;
            }
        } else {
            switch (cdd94) {
                case 2490424u: goto L_CB4;
                case 2490444u: goto L_CE0;
            }
        }
        // Any other table word is handed to the dispatcher as a jump target, and this method then
        // returns without writing the record or register 2.
        RuntimeDispatcher.JumpIndirect(cdd94,ctx,ram);
        return;
    // Each case block puts a 32-bit pattern into FPU register 0, and sometimes a second into
    // register 1, then writes the record. The store order varies, but only the final three words
    // matter. Here the record is [0, p, 0], with word 2 zeroed at L_CFC.
    L_CA0:
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0,ctx->GetU32(1));
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(6))+0u),ctx->GetU32(0));
        {
            // Every cddNN flag is 1, so every such goto is taken and no case block falls into the
            // next label.
            int cdd95 = 1;
            Ps2Memory.Write32(ctx,ram,unchecked(unchecked(unchecked(ctx->GetU32(6))+4u)+0u),ctx->GetFpuBits(0));
            if (cdd95 != 0) goto L_CFC;
        }
    L_CEC:
        ctx->SetS32(1, unchecked((int)0xBF350000u));
        ctx->SetU64(1, unchecked(ctx->GetU64(1) | 0x481UL));
        ctx->SetFpuBits(0,ctx->GetU32(1));
        ctx->SetS32(1, 1060438016);
        ctx->SetU64(1, unchecked(ctx->GetU64(1) | 0x481UL));
        ctx->SetFpuBits(1,ctx->GetU32(1));
        // Word 0 receives the sign-set pattern and word 1 the sign-clear one. L_D10 stores the
        // same two patterns in swapped order.
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(6))+0u),ctx->GetFpuBits(0));
        {
            int cdd96 = 1;
            Ps2Memory.Write32(ctx,ram,unchecked(unchecked(unchecked(ctx->GetU32(6))+4u)+0u),ctx->GetFpuBits(1));
            if (cdd96 != 0) goto L_CFC;
        }
    L_CF8:
        ctx->SetS32(1, unchecked((int)0xBF800000u));
        ctx->SetFpuBits(0,ctx->GetU32(1));
        // The record is [p, 0, 0]. 0xBF800000 differs from the 1065353216 pattern used at L_CA0
        // and L_CB4 only in the sign bit.
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(unchecked(ctx->GetU32(6))+4u)+0u),ctx->GetU32(0));
        {
            int cdd97 = 1;
            Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(6))+0u),ctx->GetFpuBits(0));
            if (cdd97 != 0) goto L_CFC;
        }
    L_D04:
        ctx->SetS32(1, unchecked((int)0xBF350000u));
        ctx->SetU64(1, unchecked(ctx->GetU64(1) | 0x481UL));
        ctx->SetFpuBits(0,ctx->GetU32(1));
        {
            int cdd98 = 1;
            // Word 2 is zeroed here. L_D08 then stores the same pattern into words 1 and 0 and
            // jumps past L_CFC, so the record is [p, p, 0].
            Ps2Memory.Write32(ctx,ram,unchecked(unchecked(unchecked(ctx->GetU32(6))+8u)+0u),ctx->GetU32(0));
            if (cdd98 != 0) goto L_D08;
        }
    L_CC8:
        ctx->SetS32(1, unchecked((int)0xBF800000u));
        ctx->SetFpuBits(0,ctx->GetU32(1));
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(6))+0u),ctx->GetU32(0));
        {
            int cdd99 = 1;
            Ps2Memory.Write32(ctx,ram,unchecked(unchecked(unchecked(ctx->GetU32(6))+4u)+0u),ctx->GetFpuBits(0));
            if (cdd99 != 0) goto L_CFC;
        }
    L_D10:
        ctx->SetS32(1, 1060438016);
        ctx->SetU64(1, unchecked(ctx->GetU64(1) | 0x481UL));
        ctx->SetFpuBits(0,ctx->GetU32(1));
        ctx->SetS32(1, unchecked((int)0xBF350000u));
        ctx->SetU64(1, unchecked(ctx->GetU64(1) | 0x481UL));
        ctx->SetFpuBits(1,ctx->GetU32(1));
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(6))+0u),ctx->GetFpuBits(0));
        {
            int cdd100 = 1;
            Ps2Memory.Write32(ctx,ram,unchecked(unchecked(unchecked(ctx->GetU32(6))+4u)+0u),ctx->GetFpuBits(1));
            if (cdd100 != 0) goto L_CFC;
        }
    L_CB4:
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0,ctx->GetU32(1));
        // This mirrors L_CF8 with the sign-clear pattern, giving [p, 0, 0].
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(unchecked(ctx->GetU32(6))+4u)+0u),ctx->GetU32(0));
        {
            int cdd101 = 1;
            Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(6))+0u),ctx->GetFpuBits(0));
            if (cdd101 != 0) goto L_CFC;
        }
    L_CE0:
        ctx->SetS32(1, 1060438016);
        ctx->SetU64(1, unchecked(ctx->GetU64(1) | 0x481UL));
        ctx->SetFpuBits(0,ctx->GetU32(1));
        // Word 2 is zeroed, and control falls into L_D08, the same path L_D04 reaches by its goto;
        // the record is [p, p, 0].
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(unchecked(ctx->GetU32(6))+8u)+0u),ctx->GetU32(0));
        L_D08:
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(unchecked(ctx->GetU32(6))+4u)+0u),ctx->GetFpuBits(0));
        {
            int cdd102 = 1;
            Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(6))+0u),ctx->GetFpuBits(0));
            // This jump skips L_BFE and L_CFC because word 2 is already written.
            if (cdd102 != 0) goto L_D0C;
        }
    // For an out-of-range index, all three words become zero; the third is written at L_CFC.
    L_BFE:
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(6))+0u),ctx->GetU32(0));
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(unchecked(ctx->GetU32(6))+4u)+0u),ctx->GetU32(0));
        L_CFC:
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(unchecked(ctx->GetU32(6))+8u)+0u),ctx->GetU32(0));
        L_D0C:
        ctx->SetU64(2, unchecked((ctx->GetU64(6))+(ctx->GetU64(0))));
        RuntimeDispatcher.OnReturn(ctx,ctx->GetU32(31));
    }

    /// <summary>
    /// Takes pointers in registers 4 and 5, saves the word at offset 8 of the second, and compares
    /// the slots filled by sub_00264060 and sub_002570A8. If they differ, it increments the word at
    /// offset 4 of the element from sub_002640C0. If they match, it compares again after
    /// sub_002640D0, may build an element through sub_00264110, and copies the pair (1, second
    /// pointer) into offsets 4 to 11 of the resulting element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00260080(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x260080u, ctx, ram)) { return; }
        // This reserves a 240-byte frame. Registers 16 to 19 are saved as 128-bit values and
        // register 31 as 64-bit, and all are reloaded at L_DF0.
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29))+(-240))));
        Ps2Memory.Write128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+224u),ctx->GetVec(16));
        Ps2Memory.Write128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+208u),ctx->GetVec(17));
        // The saved registers hold: r16 = second argument, r18 = first argument, r17 = first
        // argument + 4, r19 = sp+144.
        ctx->SetU64(16, unchecked((ctx->GetU64(5))+(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+192u),ctx->GetVec(18));
        Ps2Memory.Write128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+176u),ctx->GetVec(19));
        ctx->SetU64(18, unchecked((ctx->GetU64(4))+(ctx->GetU64(0))));
        Ps2Memory.Write64(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+160u),ctx->GetU64(31));
        ctx->SetS32(19, unchecked(ctx->GetS32(29))+144);
        ctx->SetU64(4, unchecked((ctx->GetU64(29))+(ctx->GetU64(0))));
        ctx->SetU64(5, unchecked((ctx->GetU64(18))+(ctx->GetU64(0))));
        // The word at offset 8 of the second argument is stored at sp+144, so later calls can
        // receive it by address through register 19.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(unchecked(ctx->GetU32(16))+8u))));
        ctx->SetU64(6, unchecked((ctx->GetU64(19))+(ctx->GetU64(0))));
        ctx->SetS32(17, unchecked(ctx->GetS32(18))+4);
        // Before each call, register 31 is set to the address that follows the call, and the
        // callee treats it as its return address.
        ctx->SetU64(31, 0x2600C0UL);
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+144u),ctx->GetU32(2));
        sub_00264060(ctx,ram);
        // This call writes at sp+16, which is then compared with the word at sp left by the first
        // call.
        ctx->SetS32(4, unchecked(ctx->GetS32(29))+16);
        ctx->SetU64(31, 0x2600CCUL);
        ctx->SetU64(5, unchecked((ctx->GetU64(17))+(ctx->GetU64(0))));
        sub_002570A8(ctx,ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(29)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+16u))));
        {
            bool wasZero = ctx->GetU64(3) == ctx->GetU64(2);
            // Register 2 becomes 1 on both paths, but only the L_D40 path uses that value.
            ctx->SetS32(2, 1);
            if (wasZero) goto L_D40;
        }
        ctx->SetU64(31, 0x2600E4UL);
        ctx->SetU64(4, unchecked((ctx->GetU64(29))+(ctx->GetU64(0))));
        // sub_002640C0 is called twice on the same slot. The second result, in register 2, is the
        // element whose word at offset 4 is incremented.
        sub_002640C0(ctx,ram);
        ctx->SetU64(31, 0x2600ECUL);
        ctx->SetU64(4, unchecked((ctx->GetU64(29))+(ctx->GetU64(0))));
        sub_002640C0(ctx,ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(unchecked(ctx->GetU32(2))+4u))));
        ctx->SetS32(3, unchecked(ctx->GetS32(3))+1);
        {
            int cdd103 = 1;
            Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(2))+4u),ctx->GetU32(3));
            if (cdd103 != 0) goto L_DF0;
        }
        L_D40:
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+36u),ctx->GetU32(16));
        ctx->SetS32(4, unchecked(ctx->GetS32(29))+48);
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+32u),ctx->GetU32(2));
        ctx->SetU64(5, unchecked((ctx->GetU64(18))+(ctx->GetU64(0))));
        ctx->SetU64(31, 0x260114UL);
        ctx->SetU64(6, unchecked((ctx->GetU64(19))+(ctx->GetU64(0))));
        // The lookup is repeated into sp+48, this time also passing the key slot.
        sub_002640D0(ctx,ram);
        // Register 16 is the flag that selects building a new element; it is cleared here.
        ctx->SetU64(16, unchecked((ctx->GetU64(0))+(ctx->GetU64(0))));
        ctx->SetU64(5, unchecked((ctx->GetU64(17))+(ctx->GetU64(0))));
        ctx->SetU64(31, 0x260124UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(29))+64);
        sub_002570A8(ctx,ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+48u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+64u))));
        // The flag is set when sp+48 and sp+64 match. Otherwise it is set when the key is below
        // the first word of the element at sp+48, compared as unsigned 64-bit register values.
        if (ctx->GetU64(3) == ctx->GetU64(2)) {
            ctx->SetS32(16, 1);
        } else {
            ctx->SetU64(31, 0x26013CUL);
            ctx->SetS32(4, unchecked(ctx->GetS32(29))+48);
            sub_002640C0(ctx,ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(2)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+144u))));
            ctx->SetU64(2, ((ctx->GetU64(2))<(ctx->GetU64(3))) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(16, 1);
            }
        }
        {
            bool wasZero = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 17 = sp+80 is set before the branch and later serves as the output slot for
            // sub_00264110.
            ctx->SetS32(17, unchecked(ctx->GetS32(29))+80);
            if (wasZero) goto L_DD0;
        }
        ctx->SetS32(4, unchecked(ctx->GetS32(29))+96);
        ctx->SetU64(31, 0x260164UL);
        ctx->SetS32(5, unchecked(ctx->GetS32(29))+48);
        sub_00264050(ctx,ram);
        ctx->SetS32(16, unchecked(ctx->GetS32(29))+96);
        ctx->SetS32(4, unchecked(ctx->GetS32(29))+128);
        ctx->SetU64(5, unchecked((ctx->GetU64(0))+(ctx->GetU64(0))));
        ctx->SetU64(31, 0x260178UL);
        ctx->SetS32(6, 8);
        // This call receives sp+128, 0 and 8, and so acts on the 8 bytes at sp+128 that are copied
        // below.
        sub_0047C480(ctx,ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(19)))));
        ctx->SetU64(4, unchecked((ctx->GetU64(17))+(ctx->GetU64(0))));
        ctx->SetU64(5, unchecked((ctx->GetU64(18))+(ctx->GetU64(0))));
        ctx->SetU64(6, unchecked((ctx->GetU64(16))+(ctx->GetU64(0))));
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+112u),ctx->GetU32(3));
        // The left/right load pair reads the 8 bytes at sp+128 to sp+135 into register 2
        // regardless of alignment. The store pair writes them to sp+116 to sp+123, right after the
        // key at sp+112.
        Ps2Memory.LoadDoubleLeft(ctx,ram,(2) & 31,unchecked(unchecked(ctx->GetU32(29))+135u));
        Ps2Memory.LoadDoubleRight(ctx,ram,(2) & 31,unchecked(unchecked(ctx->GetU32(29))+128u));
        Ps2Memory.StoreDoubleLeft(ctx,ram,(2) & 31,unchecked(unchecked(ctx->GetU32(29))+123u));
        Ps2Memory.StoreDoubleRight(ctx,ram,(2) & 31,unchecked(unchecked(ctx->GetU32(29))+116u));
        ctx->SetU64(31, 0x2601A4UL);
        ctx->SetS32(7, unchecked(ctx->GetS32(29))+112);
        // The arguments are output slot sp+80, the first argument, sp+96 from sub_00264050, and
        // the 12-byte block at sp+112.
        sub_00264110(ctx,ram);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+80u))));
        // The new element's slot replaces sp+48, so L_DD0 reads it in the same way on both paths.
        Ps2Memory.Write32(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+48u),ctx->GetU32(2));
        L_DD0:
        ctx->SetU64(31, 0x2601B4UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(29))+48);
        // sub_002640C0 yields the element address, and the pair at sp+32 is copied to its offsets
        // 4 to 11 with the same unaligned load/store pairs.
        sub_002640C0(ctx,ram);
        Ps2Memory.LoadDoubleLeft(ctx,ram,(3) & 31,unchecked(unchecked(ctx->GetU32(29))+39u));
        Ps2Memory.LoadDoubleRight(ctx,ram,(3) & 31,unchecked(unchecked(ctx->GetU32(29))+32u));
        Ps2Memory.StoreDoubleLeft(ctx,ram,(3) & 31,unchecked(unchecked(ctx->GetU32(2))+11u));
        Ps2Memory.StoreDoubleRight(ctx,ram,(3) & 31,unchecked(unchecked(ctx->GetU32(2))+4u));
        L_DF0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+224u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+208u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+192u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+176u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+160u)));
        // The 240-byte frame is released only after every saved register has been reloaded from
        // it.
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29))+240)));
        RuntimeDispatcher.OnReturn(ctx,ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 672 and then enters sub_002601E8, which lowers it by 672. That
    /// routine's frame therefore starts at this method's incoming stack pointer, and because it
    /// adds 672 again before returning, the stack pointer ends up 672 above its value on entry
    /// here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002601E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2601E0u, ctx, ram)) { return; }
        ctx->SetS32(29, unchecked(ctx->GetS32(29))+672);
        sub_002601E8(ctx,ram);
    }

    /// <summary>
    /// Scans the object in register 4 backward by index with sub_00262FE0 to find two positions.
    /// From these it fills the stack objects at sp+272 and sp and the object in register 5, through
    /// sub_00262DC0 and sub_00262BE0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002601E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2601E8u, ctx, ram)) { return; }
        // This builds a 672-byte frame: registers 16 to 22 are saved at sp+560 to sp+671 and
        // register 31 at sp+544.
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29))+(-672))));
        ctx->SetS32(6, 260);
        Ps2Memory.Write128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+640u),ctx->GetVec(17));
        Ps2Memory.Write128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+576u),ctx->GetVec(21));
        ctx->SetU64(17, unchecked((ctx->GetU64(4))+(ctx->GetU64(0))));
        ctx->SetU64(21, unchecked((ctx->GetU64(5))+(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+656u),ctx->GetVec(16));
        Ps2Memory.Write128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+624u),ctx->GetVec(18));
        ctx->SetU64(4, unchecked((ctx->GetU64(29))+(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+608u),ctx->GetVec(19));
        // sp | 8 equals sp + 8 whenever the low four bits of the stack pointer are zero.
        ctx->SetU64(5, unchecked((ctx->GetU64(29)) | (0x8UL)));
        Ps2Memory.Write128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+592u),ctx->GetVec(20));
        // Registers 18 and 20 hold the two values that stop the first scan. Register 19 = -1 is
        // the result when neither value is found.
        ctx->SetS32(18, 47);
        Ps2Memory.Write128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+560u),ctx->GetVec(22));
        ctx->SetS32(20, 92);
        Ps2Memory.Write64(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+544u),ctx->GetU64(31));
        ctx->SetU64(31, 0x260230UL);
        ctx->SetS32(19, -1);
        sub_00262B80(ctx,ram);
        ctx->SetS32(4, unchecked(ctx->GetS32(29))+272);
        ctx->SetS32(5, unchecked(ctx->GetS32(29))+280);
        ctx->SetU64(31, 0x260240UL);
        ctx->SetS32(6, 260);
        sub_00262B80(ctx,ram);
        ctx->SetU64(22, unchecked((ctx->GetU64(29))+(ctx->GetU64(0))));
        ctx->SetU64(31, 0x26024CUL);
        ctx->SetU64(4, unchecked((ctx->GetU64(17))+(ctx->GetU64(0))));
        sub_00262BB0(ctx,ram);
        // The scan starts at the last index, which is the sub_00262BB0 result minus 1; a result of
        // 0 gives -1, so the scan is skipped.
        ctx->SetS32(16, unchecked(ctx->GetS32(2))+(-1));
        L_A70:
        {
            // The loop ends when the index goes negative. Register 4 is reloaded before the branch
            // for the call at L_AC0.
            bool wasZero = ctx->GetS64(16)<0L;
            ctx->SetU64(4, unchecked((ctx->GetU64(17))+(ctx->GetU64(0))));
            if (wasZero) goto L_AC0;
        }
        ctx->SetU64(31, 0x260260UL);
        ctx->SetU64(5, unchecked((ctx->GetU64(16))+(ctx->GetU64(0))));
        sub_00262FE0(ctx,ram);
        {
            // Each index is read twice, once to compare with 92 and once to compare with 47.
            bool wasZero = ctx->GetU64(2) == ctx->GetU64(20);
            ctx->SetU64(4, unchecked((ctx->GetU64(17))+(ctx->GetU64(0))));
            if (wasZero) goto L_AB8;
        }
        ctx->SetU64(31, 0x260270UL);
        ctx->SetU64(5, unchecked((ctx->GetU64(16))+(ctx->GetU64(0))));
        sub_00262FE0(ctx,ram);
        if (ctx->GetU64(2) == ctx->GetU64(18)) goto L_AB8;
        ctx->SetS32(16, unchecked(ctx->GetS32(16))+(-1));
        goto L_A70;
        L_AB8:
        ctx->SetU64(19, unchecked((ctx->GetU64(16))+(ctx->GetU64(0))));
        L_AC0:
        ctx->SetU64(31, 0x260284UL);
        ctx->SetU64(4, unchecked((ctx->GetU64(17))+(ctx->GetU64(0))));
        sub_00262BB0(ctx,ram);
        // Register 18 again holds the sub_00262BB0 result, replacing the constant 47, and keeps
        // that value if the second scan finds nothing.
        ctx->SetU64(18, unchecked(ctx->GetU64(2))+(ctx->GetU64(0)));
        ctx->SetS32(16, unchecked(ctx->GetS32(18))+(-1));
        // Register 20 is the first index after the match, or 0 when no match was found.
        ctx->SetS32(20, unchecked(ctx->GetS32(19))+1);
        L_AF0:
        ctx->SetU64(2, ((ctx->GetS64(19))<(ctx->GetS64(16))) ? 1UL : 0UL);
        {
            bool wasZero = ctx->GetU64(2) == ctx->GetU64(0);
            if (wasZero) goto L_B1C;
            ctx->SetU64(4, unchecked((ctx->GetU64(17))+(ctx->GetU64(0))));
        }
        ctx->SetU64(31, 0x2602A8UL);
        ctx->SetU64(5, unchecked((ctx->GetU64(16))+(ctx->GetU64(0))));
        sub_00262FE0(ctx,ram);
        ctx->SetS32(3, 46);
        if (ctx->GetU64(2) == ctx->GetU64(3)) goto L_B18;
        ctx->SetS32(16, unchecked(ctx->GetS32(16))+(-1));
        goto L_AF0;
        L_B18:
        ctx->SetU64(18, unchecked(ctx->GetU64(16))+(ctx->GetU64(0)));
        L_B1C:
        ctx->SetU64(31, 0x2602C0UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(29))+272);
        sub_00262BD0(ctx,ram);
        ctx->SetS32(4, unchecked(ctx->GetS32(29))+272);
        ctx->SetU64(6, unchecked((ctx->GetU64(20))+(ctx->GetU64(0))));
        ctx->SetU64(31, 0x2602D0UL);
        ctx->SetU64(5, unchecked((ctx->GetU64(17))+(ctx->GetU64(0))));
        // This fills the stack object at sp+272 from the first argument, starting at the index in
        // register 20.
        sub_00262DC0(ctx,ram);
        ctx->SetU64(31, 0x2602D8UL);
        ctx->SetU64(4, unchecked((ctx->GetU64(21))+(ctx->GetU64(0))));
        sub_00262BD0(ctx,ram);
        ctx->SetU64(31, 0x2602E0UL);
        ctx->SetU64(4, unchecked((ctx->GetU64(17))+(ctx->GetU64(0))));
        sub_00262CD8(ctx,ram);
        // The start is the sub_00262CD8 result plus r19 + 1, and the count is r18 - r19 - 1. With
        // length 10, a match at 3 and 46 at 7, that gives start base+4 and count 3; with no 46,
        // r18 is 10 and the count is 6.
        ctx->SetS32(2, unchecked(ctx->GetS32(2))+(ctx->GetS32(19)));
        ctx->SetS32(6, unchecked(ctx->GetS32(18))-(ctx->GetS32(19)));
        ctx->SetS32(5, unchecked(ctx->GetS32(2))+1);
        ctx->SetS32(6, unchecked(ctx->GetS32(6))+(-1));
        ctx->SetU64(31, 0x2602F8UL);
        ctx->SetU64(4, unchecked((ctx->GetU64(21))+(ctx->GetU64(0))));
        sub_00262BE0(ctx,ram);
        ctx->SetU64(31, 0x260300UL);
        ctx->SetU64(4, unchecked((ctx->GetU64(22))+(ctx->GetU64(0))));
        sub_00262BD0(ctx,ram);
        ctx->SetU64(31, 0x260308UL);
        ctx->SetU64(4, unchecked((ctx->GetU64(17))+(ctx->GetU64(0))));
        sub_00262CD8(ctx,ram);
        // The second piece starts at base + r18, the element equal to 46 when one was found, and
        // goes into the stack object at sp with -1 as the third argument.
        ctx->SetS32(5, unchecked(ctx->GetS32(2))+(ctx->GetS32(18)));
        ctx->SetU64(4, unchecked((ctx->GetU64(22))+(ctx->GetU64(0))));
        ctx->SetU64(31, 0x260318UL);
        ctx->SetS32(6, -1);
        sub_00262BE0(ctx,ram);
        ctx->SetU64(4, unchecked((ctx->GetU64(21))+(ctx->GetU64(0))));
        ctx->SetU64(5, unchecked((ctx->GetU64(29))+(ctx->GetU64(0))));
        ctx->SetU64(31, 0x260328UL);
        ctx->SetS32(6, -1);
        // Finally, the stack object at sp is passed into the second argument with -1.
        sub_00262DC0(ctx,ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+656u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+640u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+624u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+608u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+592u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+576u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+560u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx,ram,unchecked(unchecked(ctx->GetU32(29))+544u)));
        // The caller's stack pointer is restored only after all saved registers have been
        // reloaded.
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29))+672)));
        RuntimeDispatcher.OnReturn(ctx,ctx->GetU32(31));
    }
}
