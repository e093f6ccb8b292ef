using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function: FUNC_0028CA80</summary>
    public static unsafe void sub_0028CA80(CpuContext* ctx, byte* ram)
    {
        // Dispatch check — if this entry was overridden, jump to replacement and return
        if (RuntimeDispatcher.CheckEntry(0x0028CA80, ctx, ram))
            return;

        // The 0x30-byte frame holds s0 at +0x20 and s1 at +0x10 as full 128-bit values, and ra at
        // +0. Every exit path reads these offsets back.
        ctx->SetS32(29, ctx->GetS32(29) + -48);  // daddiu sp,sp,-0x30
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(16));  // sq s0,0x20(sp)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(17));  // sq s1,0x10(sp)
        // Register 0 always reads zero, so this is a plain copy. The object pointer has to leave
        // a0 before a0 is reused as the callback argument.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));  // or s0,a0,zero
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));  // sd ra,0x0(sp)
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));  // or s1,a1,zero
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 132))));  // lw v0,0x84(s0)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + 104))));  // lh a0,0x68(v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 108))));  // lw v1,0x6c(v0)
        // The target is taken from v1 before a0 is rewritten. v1 holds the callback address loaded
        // from v0+0x6c.
        uint large_target_0 = (uint)(ctx->GetU32(3));  // jalr v1
        // 2673324 is 0x28CAAC, the address after the jalr at 0x28CAA4 and the instruction that
        // follows it.
        ctx->SetU64(31, 2673324UL);
        // This runs after the target is captured and before the call. The callback gets a0 = s0
        // plus the signed 16-bit offset read from v0+0x68. An offset of -8 with s0 = 0x1000 passes
        // 0x0FF8.
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));  // addu a0,s0,a0
        RuntimeDispatcher.CallIndirect(large_target_0, ctx, ram); // AUTO: was JALR
        ctx->SetS32(2, 5308416);  // lui v0,0x51
        // 0x510000 + 0x4bfc reads the word at 0x514BFC. Nonzero takes the flag update. Zero lets
        // s1 choose between the two calls.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 19452))));  // lw v1,0x4bfc(v0)
        if((ctx->GetU64(3) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 196))));  // lw v0,0xc4(s0)
            ctx->SetU64(3, (ctx->GetU64(2) | 8192UL));  // ori v1,v0,0x2000
            bool __cond_0 = (ctx->GetU64(17) == ctx->GetU64(0));  // beq s1,zero
            // This store happens on both paths. Until the second store below, 0xc4 holds old |
            // 0x2000.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 196)), ctx->GetU32(3));  // sw v1,0xc4(s0)
            if (!__cond_0)
            {
                // With s1 nonzero, both 0x2000 and 0x4000 are set. An old value of 0x0400 becomes
                // 0x6400 here, then 0x6000 once 0x400 is cleared below.
                ctx->SetU64(2, (ctx->GetU64(2) | 24576UL));  // ori v0,v0,0x6000
            }
            else
            {
                // -16385 is ~0x4000. With s1 zero, an old value of 0x0400 becomes 0x2400 here,
                // then 0x2000 after the clear below.
                ctx->SetS32(2, -16385);  // addiu v0,zero,-0x4001
                ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(2)));  // and v0,v1,v0
            }
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 196)), ctx->GetU32(2));  // sw v0,0xc4(s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 196))));  // lw v0,0xc4(s0)
            // -1025 is ~0x400, so in this branch bit 0x400 always ends clear whatever s1 was.
            ctx->SetS32(3, -1025);
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));  // and v0,v1,v0
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 196)), ctx->GetU32(2));  // sw v0,0xc4(s0)
            // Each branch restores s0 itself. The shared tail restores only s1 and ra.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));  // lq s0,0x20(sp)
        }
        else if((ctx->GetU64(17) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 136))));  // lw v0,0x88(s0)
            ctx->SetS32(4, 1);  // ori a0,zero,0x1
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 44))));  // lw v1,0x2c(v0)
            // v1 is compared with 1 before it is overwritten with 2.
            bool __cond_1 = !(ctx->GetU64(3) == ctx->GetU64(4));  // bne v1,a0
            ctx->SetS32(3, 2);  // ori v1,zero,0x2
            if(!__cond_1)
            {
                ctx->SetU64(31, 2673444UL);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or a0,s0,zero
                sub_0028DB48(ctx, ram); // AUTO: was JAL
                // v1 is set again because the callee may change it. 2 reaches 0x492908 whether or
                // not the call ran.
                ctx->SetS32(3, 2);  // ori v1,zero,0x2
            }
            ctx->SetS32(2, 4784128);  // lui v0,0x49
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 10504)), ctx->GetU32(3));  // sw v1,0x2908(v0)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));  // lq s0,0x20(sp)
        }
        else
        {
            // This path runs when the word at 0x514BFC is zero and s1 is nonzero. The object
            // pointer goes in a0.
            ctx->SetU64(31, 2673412UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // or a0,s0,zero
            sub_00294B98(ctx, ram); // AUTO: was JAL
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));  // lq s0,0x20(sp)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));  // lq s1,0x10(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0))));  // ld ra,0x0(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 48);  // daddiu sp,sp,0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // AUTO: was JR
    }

    /// <summary>Function: FUNC_0028CB48</summary>
    public static unsafe void sub_0028CB48(CpuContext* ctx, byte* ram)
    {
        // Dispatch check — if this entry was overridden, jump to replacement and return
        if (RuntimeDispatcher.CheckEntry(0x0028CB48, ctx, ram))
            return;
        // The 0xc0-byte frame saves s0 to s7 as 128-bit values from +0xb0 down to +0x40, with ra
        // at +0x30. sp+0..0x27 is scratch for three 16-byte records.
        ctx->SetS32(29, ctx->GetS32(29) + -192);  // daddiu sp,sp,-0xc0
        ctx->SetS32(2, 5308416);  // lui v0,0x51
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 176)), ctx->GetVec(16));  // sq s0,0xb0(sp)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 160)), ctx->GetVec(17));  // sq s1,0xa0(sp)
        // a0 has to be copied to s0 here, because the next step reuses a0 for the mask -1025.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));  // or s0,a0,zero
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 144)), ctx->GetVec(18));  // sq s2,0x90(sp)
        ctx->SetS32(4, -1025);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 128)), ctx->GetVec(19));  // sq s3,0x80(sp)
        // Register 8 is kept in s2 and later stored at s0+0xd8. Register 9 goes to s3 and decides
        // how 0x130 is filled.
        ctx->SetU64(18, (ctx->GetU64(8) + ctx->GetU64(0)));  // or s2,a0,zero
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 112)), ctx->GetVec(20));  // sq s4,0x70(sp)
        ctx->SetU64(19, (ctx->GetU64(9) + ctx->GetU64(0)));  // or s3,a1,zero
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(21));  // sq s5,0x60(sp)
        // s4 = 0x514D30 is the first argument to both sub_0034A810 calls.
        ctx->SetS32(20, ctx->GetS32(2) + 19760);  // addiu s4,v0,0x4d30
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(22));  // sq s6,0x50(sp)
        ctx->SetS32(2, 1);  // ori v0,zero,0x1
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(23));  // sq s7,0x40(sp)
        ctx->SetU64(22, (ctx->GetU64(6) + ctx->GetU64(0)));  // or s6,a2,zero
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetU64(31));  // sd ra,0x30(sp)
        ctx->SetU64(23, (ctx->GetU64(5) + ctx->GetU64(0)));  // or s7,a1,zero
        ctx->SetS32(5, 4980736);  // lui a1,0x4c
        ctx->SetU64(21, (ctx->GetU64(7) + ctx->GetU64(0)));  // or s5,a3,zero
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 196))));  // lw v1,0xc4(s0)
        ctx->SetS32(5, ctx->GetS32(5) + 24024);  // addiu a1,a1,0x5dd8
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 224)), ctx->GetU32(2));  // sw v0,0xe0(s0)
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));  // or a2,zero,zero
        // Bit 0x400 of the word at 0xc4 is cleared, so 0x2400 becomes 0x2000. 0xe0 is set to 1 and
        // 0xd4 to 2.
        ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(4)));  // and v1,v1,a0
        ctx->SetS32(17, ctx->GetS32(16) + 264);  // addiu s1,s0,0x108
        ctx->SetS32(4, 2);  // ori a0,zero,0x2
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 196)), ctx->GetU32(3));  // sw v1,0xc4(s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 212)), ctx->GetU32(4));  // sw a0,0xd4(s0)
        ctx->SetU64(31, 2673608UL);
        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));  // or a0,s4,zero
        sub_0034A810(ctx, ram); // AUTO: was JAL
        // A zero result leaves a1 at 0 for sub_00261738. Otherwise a1 is the word the result
        // points to. The same rule holds for the lookup feeding 0x10c.
        bool __cond_0 = (ctx->GetU64(2) == ctx->GetU64(0));  // beq v0,zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));  // or a1,zero,zero
        if(!__cond_0)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 0))));  // lw a1,0x0(v0)
        }
        ctx->SetU64(31, 2673628UL);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or a0,s1,zero
        sub_00261738(ctx, ram); // AUTO: was JAL
        ctx->SetS32(17, ctx->GetS32(16) + 268);  // addiu s1,s0,0x10c
        ctx->SetS32(5, 4980736);  // lui a1,0x4c
        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));  // or a0,s4,zero
        ctx->SetS32(5, ctx->GetS32(5) + 24032);  // addiu a1,a1,0x5de0
        ctx->SetU64(31, 2673652UL);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));  // or a2,zero,zero
        sub_0034A810(ctx, ram); // AUTO: was JAL
        bool __cond_1 = (ctx->GetU64(2) == ctx->GetU64(0));  // beq v0,zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));  // or a1,zero,zero
        if(!__cond_1)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 0))));  // lw a1,0x0(v0)
        }
        ctx->SetU64(31, 2673672UL);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or a0,s1,zero
        sub_00261738(ctx, ram); // AUTO: was JAL
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 216)), ctx->GetU32(18));  // sw s2,0xd8(s0)
        ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));  // or a1,s6,zero
        ctx->SetU64(31, 2673688UL);
        ctx->SetS32(4, ctx->GetS32(16) + 256);  // addiu a0,s0,0x100
        sub_00261738(ctx, ram); // AUTO: was JAL
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));  // or a1,s5,zero
        ctx->SetU64(31, 2673700UL);
        ctx->SetS32(4, ctx->GetS32(16) + 260);  // addiu a0,s0,0x104
        sub_00261738(ctx, ram); // AUTO: was JAL
        // If s3 (register 9) is nonzero, 16 bytes are copied from it into s0+0x130..0x13f. The
        // ldl/ldr and sdl/sdr pairs let either address be unaligned. s0+0xf4 is zeroed on both
        // paths.
        bool __cond_2 = (ctx->GetU64(19) == ctx->GetU64(0));  // beq s3,zero
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 244)), ctx->GetU32(0));  // sw zero,0xf4(s0)
        if(!__cond_2)
        {
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(19) + 7)));  // ldl v0,0x7(s3)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(19))));  // ldr v0,0x0(s3)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ((uint)(ctx->GetU32(19) + 15)));  // ldl v1,0xf(s3)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ((uint)(ctx->GetU32(19) + 8)));  // ldr v1,0x8(s3)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(16) + 311)));  // sdl v0,0x137(s0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(16) + 304)));  // sdr v0,0x130(s0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ((uint)(ctx->GetU32(16) + 319)));  // sdl v1,0x13f(s0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ((uint)(ctx->GetU32(16) + 312)));  // sdr v1,0x138(s0)
            // s2 = sp+0x10 is set on both paths. It is the a1 for the later sub_00463750 calls.
            ctx->SetS32(18, ctx->GetS32(29) + 16);  // addiu s2,sp,0x10
        }
        else
        {
            // With no source, the record for 0x130 is built on the stack. sp+0x10 gets 8 bytes
            // from 0x4C6D68, sp+8 gets s0, and sp+0xc gets 0x294C68.
            ctx->SetS32(2, 2686976);  // lui v0,0x29
            ctx->SetS32(3, 4980736);  // lui v1,0x4c
            ctx->SetS32(17, ctx->GetS32(2) + 19560);  // addiu s1,v0,0x4c68
            ctx->SetS32(18, ctx->GetS32(29) + 16);  // addiu s2,sp,0x10
            ctx->SetS32(2, ctx->GetS32(3) + 28008);  // addiu v0,v1,0x6d68
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ((uint)(ctx->GetU32(2) + 7)));  // ldl a2,0x7(v0)
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ((uint)(ctx->GetU32(2))));  // ldr a2,0x0(v0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ((uint)(ctx->GetU32(29) + 23)));  // sdl a2,0x17(sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ((uint)(ctx->GetU32(29) + 16)));  // sdr a2,0x10(sp)
            bool __cond_3 = (ctx->GetU64(16) == ctx->GetU64(0));  // beq s0,zero
            // This store runs on both paths, so sp+8 holds s0 either way.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 8)), ctx->GetU32(16));  // sw s0,0x8(sp)
            if(!__cond_3)
            {
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));  // or a0,sp,zero
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));  // or a1,s2,zero
                ctx->SetU64(31, 2673808UL);
                ctx->SetS32(6, 8);  // ori a2,zero,0x8
                // Called with a0 = sp, a1 = sp+0x10 and a2 = 8. sp+0xc is written only after it
                // returns.
                sub_00463750(ctx, ram); // AUTO: was JAL
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 12)), ctx->GetU32(17));  // sw s1,0xc(sp)
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU32(0));  // sw zero,0x0(sp)
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 12)), ctx->GetU32(17));  // sw s1,0xc(sp)
            }
            // The record must be copied into the object before sp+0..0xf is rebuilt for the next
            // one.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ((uint)(ctx->GetU32(29) + 7)));  // ldl v1,0x7(sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ((uint)(ctx->GetU32(29) + 0)));  // ldr v1,0x0(sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ((uint)(ctx->GetU32(29) + 15)));  // ldl a0,0xf(sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ((uint)(ctx->GetU32(29) + 8)));  // ldr a0,0x8(sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ((uint)(ctx->GetU32(16) + 311)));  // sdl v1,0x137(s0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ((uint)(ctx->GetU32(16) + 304)));  // sdr v1,0x130(s0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ((uint)(ctx->GetU32(16) + 319)));  // sdl a0,0x13f(s0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ((uint)(ctx->GetU32(16) + 312)));  // sdr a0,0x138(s0)
        }
        // The second record is for 0x140. 8 bytes from 0x4C6D70 go to sp+0x20 and are passed
        // directly as a1, and sp+0xc gets 0x293978.
        ctx->SetS32(2, 2686976);  // lui v0,0x29
        ctx->SetS32(3, 4980736);  // lui v1,0x4c
        ctx->SetS32(17, ctx->GetS32(2) + 14712);  // addiu s1,v0,0x3978
        ctx->SetS32(5, ctx->GetS32(29) + 32);  // addiu a1,sp,0x20
        ctx->SetS32(4, ctx->GetS32(3) + 28016);  // addiu a0,v1,0x6d70
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ((uint)(ctx->GetU32(4) + 7)));  // ldl a3,0x7(a0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ((uint)(ctx->GetU32(4))));  // ldr a3,0x0(a0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ((uint)(ctx->GetU32(29) + 39)));  // sdl a3,0x27(sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ((uint)(ctx->GetU32(29) + 32)));  // sdr a3,0x20(sp)
        bool __cond_4 = (ctx->GetU64(16) == ctx->GetU64(0));  // beq s0,zero
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 8)), ctx->GetU32(16));  // sw s0,0x8(sp)
        if(!__cond_4)
        {
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));  // or a0,sp,zero
            ctx->SetU64(31, 2673912UL);
            ctx->SetS32(6, 8);  // ori a2,zero,0x8
            sub_00463750(ctx, ram); // AUTO: was JAL
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 12)), ctx->GetU32(17));  // sw s1,0xc(sp)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU32(0));  // sw zero,0x0(sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 12)), ctx->GetU32(17));  // sw s1,0xc(sp)
        }

        // The third record is for 0x150. s3 is reused for 0x197E40 because the register-9 argument
        // is no longer needed.
        ctx->SetS32(2, 1638400);  // lui v0,0x19
        ctx->SetS32(4, 4980736);  // lui a0,0x4c
        ctx->SetS32(19, ctx->GetS32(2) + 32320);  // addiu s3,v0,0x7e40
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ((uint)(ctx->GetU32(29) + 7)));  // ldl a1,0x7(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ((uint)(ctx->GetU32(29) + 0)));  // ldr a1,0x0(sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ((uint)(ctx->GetU32(29) + 15)));  // ldl a2,0xf(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ((uint)(ctx->GetU32(29) + 8)));  // ldr a2,0x8(sp)
        // The second record is copied out before sp+0x10 and sp+8 are overwritten for the third.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ((uint)(ctx->GetU32(16) + 327)));  // sdl a1,0x147(s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ((uint)(ctx->GetU32(16) + 320)));  // sdr a1,0x140(s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ((uint)(ctx->GetU32(16) + 335)));  // sdl a2,0x14f(s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ((uint)(ctx->GetU32(16) + 328)));  // sdr a2,0x148(s0)
        // The third record holds s0+0xd4 instead of s0. The zero test below checks that address.
        ctx->SetS32(3, ctx->GetS32(16) + 212);  // addiu v1,s0,0xd4
        // The 8 bytes at 0x4C5DF8 land at sp+0x10, which s2 passes as a1.
        ctx->SetS32(7, ctx->GetS32(4) + 24056);  // addiu a3,a0,0x5df8
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(7) + 7)));  // ldl v0,0x7(a3)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(7))));  // ldr v0,0x0(a3)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(29) + 23)));  // sdl v0,0x17(sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(29) + 16)));  // sdr v0,0x10(sp)
        ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));  // or s1,v1,zero
        bool __cond_5 = (ctx->GetU64(17) == ctx->GetU64(0));  // beq s1,zero
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 8)), ctx->GetU32(3));  // sw v1,0x8(sp)
        if(!__cond_5)
        {
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));  // or a1,s2,zero
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));  // or a0,sp,zero
            ctx->SetU64(31, 2674024UL);
            ctx->SetS32(6, 8);  // ori a2,zero,0x8
            sub_00463750(ctx, ram); // AUTO: was JAL
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 12)), ctx->GetU32(19));  // sw s3,0xc(sp)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU32(0));  // sw zero,0x0(sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 12)), ctx->GetU32(19));  // sw s3,0xc(sp)
        }

        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or a0,s1,zero
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ((uint)(ctx->GetU32(29) + 7)));  // ldl t0,0x7(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ((uint)(ctx->GetU32(29) + 0)));  // ldr t0,0x0(sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(29) + 15)));  // ldl v0,0xf(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(29) + 8)));  // ldr v0,0x8(sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ((uint)(ctx->GetU32(16) + 343)));  // sdl t0,0x157(s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ((uint)(ctx->GetU32(16) + 336)));  // sdr t0,0x150(s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(16) + 351)));  // sdl v0,0x15f(s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(16) + 344)));  // sdr v0,0x158(s0)
        ctx->SetU64(31, 2674084UL);
        // This store runs before the call. The a1 argument kept in s7 goes to s0+0x410, and
        // sub_002BB5B8 receives a0 = s0+0xd4.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 1040)), ctx->GetU32(23));  // sw s7,0x410(s0)
        sub_002BB5B8(ctx, ram); // AUTO: was JAL
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 176))));  // lq s0,0xb0(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 160))));  // lq s1,0xa0(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 144))));  // lq s2,0x90(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 128))));  // lq s3,0x80(sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 112))));  // lq s4,0x70(sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 96))));  // lq s5,0x60(sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80))));  // lq s6,0x50(sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64))));  // lq s7,0x40(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 48))));  // ld ra,0x30(sp)
        ctx->SetS32(29, ctx->GetS32(29) + 192);  // daddiu sp,sp,0xc0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // AUTO: was JR
    }

}
