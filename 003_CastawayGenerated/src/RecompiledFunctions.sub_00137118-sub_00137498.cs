using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Copies bytes 20 to 24 of the settings block at a1 into the object at a0, calling through the
    /// object's table at field 32 along the way. If a1 is null, only the frame is built and torn
    /// down.
    /// </summary>
    public static unsafe void sub_00137118(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x137118, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48)/* 0x00137118 addiu sp,sp,-48 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16))/* 0x0013711C sq s0,32(sp) */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17))/* 0x00137120 sq s1,16(sp) */;
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0))/* 0x00137124 add s0,a0,zero */;
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0))/* 0x00137128 add s1,a1,zero */;
        // When s1 is zero, the whole body is skipped and only the epilogue runs.
        bool L_0013712C = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31))/* 0x00137130 sd ra,0(sp) */;
        if (!L_0013712C)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32))/* 0x00137134 lw v0,32(s0) */;
            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 20))/* 0x00137138 lbu a1,20(s1) */;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96))/* 0x0013713C lh a0,96(v0) */;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100))/* 0x00137140 lw v1,100(v0) */;
            // Each table call uses a pair of values. A signed 16-bit offset is added to the object
            // pointer to form a0, and the next word holds the routine address. For example, offset
            // 8 on an object at 0x1000 passes a0 = 0x1008.
            uint funcAddr = ctx->GetU32(3);
            ctx->SetU64(31, 0x13714C)/* 0x00137144 jalr v1 */;
            // The delay-slot add runs before the call, so the callee sees the adjusted a0. The
            // target address was captured first.
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4))/* 0x00137148 addu a0,s0,a0 */;
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 21))/* 0x0013714C lbu v0,21(s1) */;
            // The table pointer is reloaded after every call because v0 and v1 are not kept across
            // calls.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32))/* 0x00137150 lw v1,32(s0) */;
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 27, (byte)ctx->GetU32(2))/* 0x00137154 sb v0,27(s0) */;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408))/* 0x00137158 lh a0,408(v1) */;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412))/* 0x0013715C lw v0,412(v1) */;
            // Byte 27 is read back from memory, so a1 gets the stored byte zero-extended rather
            // than the full value of v0.
            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 27))/* 0x00137160 lbu a1,27(s0) */;
            uint funcAddr_1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x13716C)/* 0x00137164 jalr v0 */;
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4))/* 0x00137168 addu a0,s0,a0 */;
            RuntimeDispatcher.CallIndirect(funcAddr_1, ctx, ram);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 25, (byte)ctx->GetU32(2))/* 0x0013716C sb v0,25(s0) */;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32))/* 0x00137170 lw v1,32(s0) */;
            // Only the low byte of the previous result is passed on, which is the same byte just
            // stored at 25.
            ctx->SetU64(5, ctx->GetU64(2) & 255)/* 0x00137174 andi a1,v0,0xFF */;
            ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 27))/* 0x00137178 lbu a2,27(s0) */;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 416))/* 0x0013717C lh a0,416(v1) */;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 420))/* 0x00137180 lw v0,420(v1) */;
            uint funcAddr_2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x13718C)/* 0x00137184 jalr v0 */;
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4))/* 0x00137188 addu a0,s0,a0 */;
            RuntimeDispatcher.CallIndirect(funcAddr_2, ctx, ram);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 26, (byte)ctx->GetU32(2))/* 0x0013718C sb v0,26(s0) */;
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 22))/* 0x00137190 lbu v0,22(s1) */;
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 28, (byte)ctx->GetU32(2))/* 0x00137194 sb v0,28(s0) */;
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 23))/* 0x00137198 lbu v1,23(s1) */;
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 29, (byte)ctx->GetU32(3))/* 0x0013719C sb v1,29(s0) */;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24))/* 0x001371A0 lw v0,24(s1) */;
            // The test on word 24 of the settings is taken before the delay slot reloads v0 with
            // halfword 30. The flag therefore comes from the settings, not from the object.
            bool L_001371A4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 30))/* 0x001371A8 lhu v0,30(s0) */;
            if (!L_001371A4)
            {
                int L_001371A4_delay = 1;
                // A nonzero word 24 sets bit 0 of halfword 30 and jumps past the clear. Zero
                // clears bit 0 instead. For example, 0x0006 becomes 0x0007, or 0x0007 becomes
                // 0x0006; the other bits stay.
                ctx->SetU64(2, ctx->GetU64(2) | 1)/* ori v0,v0,0x1 */;
                if (L_001371A4_delay != 0) goto L_delay_001371B8;
            }
            ctx->SetU64(2, ctx->GetU64(2) & 65534)/* andi v0,v0,0xFFFE */;
        L_delay_001371B8:
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 30, (ushort)ctx->GetU32(2))/* 0x001371B8 sh v0,30(s0) */;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32))/* 0x001371BC lw v0,32(s0) */;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 88))/* 0x001371C0 lh a0,88(v0) */;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92))/* 0x001371C4 lw v1,92(v0) */;
            uint funcAddr_3 = ctx->GetU32(3);
            ctx->SetU64(31, 0x1371D0)/* 0x001371C8 jalr v1 */;
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4))/* 0x001371CC addu a0,s0,a0 */;
            RuntimeDispatcher.CallIndirect(funcAddr_3, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32))/* 0x001371D0 lw v0,32(s0) */;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 464))/* 0x001371D4 lh a0,464(v0) */;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 468))/* 0x001371D8 lw v1,468(v0) */;
            uint funcAddr_4 = ctx->GetU32(3);
            ctx->SetU64(31, 0x1371E4)/* 0x001371DC jalr v1 */;
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4))/* 0x001371E0 addu a0,s0,a0 */;
            RuntimeDispatcher.CallIndirect(funcAddr_4, ctx, ram);
        }
        // The frame was laid out as ra at 0, s1 at 16 and s0 at 32, within 48 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32))/* 0x001371E4 lq s0,32(sp) */;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16))/* 0x001371E8 lq s1,16(sp) */;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)))/* 0x001371EC ld ra,0(sp) */;
        ctx->SetS32(29, ctx->GetS32(29) + 48)/* 0x001371F4 addiu sp,sp,48 */;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds an object chosen by the type id in a0 and passes a1 on with it to sub_00136F80. The
    /// object's pointer is returned in v0.
    /// </summary>
    public static unsafe void sub_001371F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1371F8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64)/* 0x001371F8 addiu sp,sp,-64 */;
        ctx->SetS32(3, ctx->GetS32(4) + -26)/* 0x001371FC addiu v1,a0,-26 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18))/* 0x00137200 sq s2,16(sp) */;
        // Unsigned compare after subtracting 26 means only a0 from 26 to 40 uses the table. For a0
        // = 25, v1 is -1, which reads as a huge unsigned value. For a0 = 41, v1 is 15. Both of
        // these fall through to the block after the switch.
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 15) ? 1 : 0)) /* 0x00137204 sltiu v0,v1,15 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16))/* 0x00137208 sq s0,48(sp) */;
        // a1 is kept in s2 so it survives the two calls and can be handed to sub_00136F80.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0))/* 0x0013720C add s2,a1,zero */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17))/* 0x00137210 sq s1,32(sp) */;
        bool L_00137214 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31))/* 0x00137218 sd ra,0(sp) */;
        if (!L_00137214)
        {
            ctx->SetS32(2, 4915200) /* 0x0013721C lui v0,0x4B */;
            // Entries are 4-byte code addresses. The base is 4915200 - 22800 = 4892400, so a0 = 28
            // (index 2) reads the word at 4892400 + 8.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2)/* 0x00137220 sll v1,v1,2 */;
            ctx->SetS32(2, ctx->GetS32(2) + -22800)/* 0x00137224 addiu v0,v0,-22800 */;
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2))/* 0x00137228 addu v1,v1,v0 */;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))/* 0x0013722C lw a0,0(v1) */;
            uint addr = ctx->GetU32(4);
            // Each case is a jump target inside this routine, so several ids can share one case.
            // Target 0x137448 breaks out to reuse the fallback block below.
            switch (addr)
            {
                case 0x137238u:
                    // Every case follows one pattern. sub_003C03B0 gets a size in a0 (here 36),
                    // its result is kept in s0 and s1, and then sub_00147620 runs on that object.
                    ctx->SetU64(31, 1274432) /* 0x00137238 jal 0x003C03B0 */;
                    ctx->SetS32(4, 36) /* 0x0013723C addiu a0,zero,0x24 */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274448) /* 0x00137248 jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200) /* lui v1,0x4B */;
                    int delay_0 = 1;
                    ctx->SetS32(3, ctx->GetS32(3) + -4456)/* addiu v1,v1,-4456 */;
                    if (delay_0 != 0) goto L_00137468;
                    break;
                case 0x13725Cu:
                    ctx->SetU64(31, 1274468) /* 0x0013725C jal 0x003C03B0 */;
                    ctx->SetS32(4, 44) /* 0x00137260 addiu a0,zero,0x2C */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274484) /* 0x0013726C jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200);
                    // The extra 8 bytes of a 44-byte object are zeroed after sub_00147620, so
                    // these zeros stand whatever that call wrote there.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0)) /* sw zero,36(s0) */;
                    int delay = 1;
                    ctx->SetS32(3, ctx->GetS32(3) + -5048)/* addiu v1,v1,-5048 */;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0)) /* sw zero,40(s0) */;
                    if (delay != 0) goto L_00137468;
                    break;
                case 0x137288u:
                    ctx->SetU64(31, 1274512) /* 0x00137288 jal 0x003C03B0 */;
                    ctx->SetS32(4, 44) /* 0x0013728C addiu a0,zero,0x2C */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274528) /* 0x00137298 jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0)) /* sw zero,36(s0) */;
                    int delay_1 = 1;
                    ctx->SetS32(3, ctx->GetS32(3) + -5640)/* addiu v1,v1,-5640 */;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0)) /* sw zero,40(s0) */;
                    if (delay_1 != 0) goto L_00137468;
                    break;
                case 0x1372B4u:
                    ctx->SetU64(31, 1274556) /* 0x001372B4 jal 0x003C03B0 */;
                    ctx->SetS32(4, 36) /* 0x001372B8 addiu a0,zero,0x24 */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274572) /* 0x001372C4 jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200);
                    int delay_2 = 1;
                    ctx->SetS32(3, ctx->GetS32(3) + -6232)/* addiu v1,v1,-6232 */;
                    if (delay_2 != 0) goto L_00137468;
                    break;
                case 0x1372D8u:
                    ctx->SetU64(31, 1274592) /* 0x001372D8 jal 0x003C03B0 */;
                    ctx->SetS32(4, 36) /* 0x001372DC addiu a0,zero,0x24 */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274608) /* 0x001372E8 jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200);
                    int delay_3 = 1;
                    ctx->SetS32(3, ctx->GetS32(3) + -6824)/* addiu v1,v1,-6824 */;
                    if (delay_3 != 0) goto L_00137468;
                    break;
                case 0x1372FCu:
                    ctx->SetU64(31, 1274628) /* 0x001372FC jal 0x003C03B0 */;
                    ctx->SetS32(4, 36) /* 0x00137300 addiu a0,zero,0x24 */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274644) /* 0x0013730C jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200);
                    int delay_4 = 1;
                    ctx->SetS32(3, ctx->GetS32(3) + -7416)/* addiu v1,v1,-7416 */;
                    if (delay_4 != 0) goto L_00137468;
                    break;
                case 0x137320u:
                    ctx->SetU64(31, 1274664) /* 0x00137320 jal 0x003C03B0 */;
                    ctx->SetS32(4, 36) /* 0x00137324 addiu a0,zero,0x24 */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274680) /* 0x00137330 jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200);
                    int delay_5 = 1;
                    ctx->SetS32(3, ctx->GetS32(3) + -8008)/* addiu v1,v1,-8008 */;
                    if (delay_5 != 0) goto L_00137468;
                    break;
                case 0x137344u:
                    ctx->SetU64(31, 1274700) /* 0x00137344 jal 0x003C03B0 */;
                    ctx->SetS32(4, 36) /* 0x00137348 addiu a0,zero,0x24 */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274716) /* 0x00137354 jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200);
                    int delay_6 = 1;
                    ctx->SetS32(3, ctx->GetS32(3) + -8600)/* addiu v1,v1,-8600 */;
                    if (delay_6 != 0) goto L_00137468;
                    break;
                case 0x137368u:
                    ctx->SetU64(31, 1274736) /* 0x00137368 jal 0x003C03B0 */;
                    ctx->SetS32(4, 36) /* 0x0013736C addiu a0,zero,0x24 */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274752) /* 0x00137378 jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200);
                    int delay_7 = 1;
                    ctx->SetS32(3, ctx->GetS32(3) + -9192)/* addiu v1,v1,-9192 */;
                    if (delay_7 != 0) goto L_00137468;
                    break;
                case 0x13738Cu:
                    ctx->SetU64(31, 1274772) /* 0x0013738C jal 0x003C03B0 */;
                    ctx->SetS32(4, 36) /* 0x00137390 addiu a0,zero,0x24 */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274788) /* 0x0013739C jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200);
                    int delay_8 = 1;
                    ctx->SetS32(3, ctx->GetS32(3) + -9784)/* addiu v1,v1,-9784 */;
                    if (delay_8 != 0) goto L_00137468;
                    break;
                case 0x1373B0u:
                    ctx->SetU64(31, 1274808) /* 0x001373B0 jal 0x003C03B0 */;
                    ctx->SetS32(4, 36) /* 0x001373B4 addiu a0,zero,0x24 */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274824) /* 0x001373C0 jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200);
                    int delay_9 = 1;
                    ctx->SetS32(3, ctx->GetS32(3) + -10376)/* addiu v1,v1,-10376 */;
                    if (delay_9 != 0) goto L_00137468;
                    break;
                case 0x1373D4u:
                    ctx->SetU64(31, 1274844) /* 0x001373D4 jal 0x003C03B0 */;
                    ctx->SetS32(4, 36) /* 0x001373D8 addiu a0,zero,0x24 */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274860) /* 0x001373E4 jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200);
                    int delay_10 = 1;
                    ctx->SetS32(3, ctx->GetS32(3) + -11560)/* addiu v1,v1,-11560 */;
                    if (delay_10 != 0) goto L_00137468;
                    break;
                case 0x1373F8u:
                    ctx->SetU64(31, 1274880) /* 0x001373F8 jal 0x003C03B0 */;
                    ctx->SetS32(4, 36) /* 0x001373FC addiu a0,zero,0x24 */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274896) /* 0x00137408 jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200);
                    int delay_11 = 1;
                    ctx->SetS32(3, ctx->GetS32(3) + -10968)/* addiu v1,v1,-10968 */;
                    if (delay_11 != 0) goto L_00137468;
                    break;
                case 0x13741Cu:
                    ctx->SetU64(31, 1274916) /* 0x0013741C jal 0x003C03B0 */;
                    ctx->SetS32(4, 40) /* 0x00137420 addiu a0,zero,0x28 */;
                    sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
                    ctx->SetU64(31, 1274932) /* 0x0013742C jal 0x00147620 */;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
                    sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
                    ctx->SetS32(3, 4915200);
                    ctx->SetS32(2, 2) /* addiu v0,zero,0x2 */;
                    ctx->SetS32(3, ctx->GetS32(3) + -12152);
                    int delay_12 = 1;
                    // The 40-byte variant sets byte 36 to 2, again only after sub_00147620 has
                    // run.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 36, (byte)ctx->GetU32(2)) /* sb v0,36(s0) */;
                    if (delay_12 != 0) goto L_00137468;
                    break;
                case 0x137448u:
                    break;
                default:
                    // For a target not listed here, the dispatcher takes over and this method
                    // returns at once. The epilogue below does not run on this path.
                    RuntimeDispatcher.JumpIndirect(addr, ctx, ram);
                    return;
            }
        }
        // Out-of-range ids and the 0x137448 target both build a 36-byte object whose table address
        // is 4915200 - 12744.
        ctx->SetU64(31, 1274960) /* 0x00137448 jal 0x003C03B0 */;
        ctx->SetS32(4, 36) /* 0x0013744C addiu a0,zero,0x24 */;
        sub_003C03B0(ctx, ram)/* (ctx) → sub_003C03B0 */;
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0))/* add s0,v0,zero */;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0))/* add a0,s0,zero */;
        ctx->SetU64(31, 1274976) /* 0x00137458 jal 0x00147620 */;
        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0))/* add s1,s0,zero */;
        sub_00147620(ctx, ram)/* (ctx) → sub_00147620 */;
        ctx->SetS32(3, 4915200);
        ctx->SetS32(3, ctx->GetS32(3) + -12744);
    L_00137468:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3)) /* 0x00137468 sw v1,32(s0) */;
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0))/* 0x0013746C add a1,s2,zero */;
        ctx->SetU64(31, 1275000) /* 0x00137470 jal 0x00136F80 */;
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0))/* 0x00137474 add a0,s1,zero */;
        sub_00136F80(ctx, ram)/* (ctx) → sub_00136F80 */;
        // The result of sub_00136F80 is dropped, and v0 is set to the new object from s1.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0))/* 0x00137478 add v0,s1,zero */;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48))/* 0x0013747C lq s0,48(sp) */;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32))/* 0x00137480 lq s1,32(sp) */;
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16))/* 0x00137484 lq s2,16(sp) */;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)))/* 0x00137488 ld ra,0(sp) */;
        ctx->SetS32(29, ctx->GetS32(29) + 64)/* 0x00137490 addiu sp,sp,64 */;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns a value for the object at a0. When its word 0 is nonzero, the value comes from a
    /// call through that word's table at 816. Otherwise it comes from the object found by
    /// sub_00455030.
    /// </summary>
    public static unsafe void sub_00137498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x137498, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48)/* 0x00137498 addiu sp,sp,-48 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17))/* 0x0013749C sq s1,16(sp) */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16))/* 0x001374A0 sq s0,32(sp) */;
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0))/* 0x001374A4 add s1,a0,zero */;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31))/* 0x001374A8 sd ra,0(sp) */;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))/* 0x001374AC lw a1,0(s1) */;
        bool L_001374B0 = ctx->GetU64(5) == ctx->GetU64(0);
        // This load sits in the delay slot, so v0 holds 5308416 on both paths. Only the
        // fallthrough path uses it; the other path overwrites v0 in its call.
        ctx->SetS32(2, 5308416)/* 0x001374B4 lui v0,0x51 */;
        if (!L_001374B0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 816))/* 0x001374B8 lw v1,816(a1) */;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304))/* 0x001374BC lh a0,304(v1) */;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308))/* 0x001374C0 lw v0,308(v1) */;
            uint funcAddr = ctx->GetU32(2);
            ctx->SetU64(31, 1275084)/* 0x001374C4 jalr v0 */;
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4))/* 0x001374C8 addu a0,a1,a0 */;
            // The result of this call in v0 is returned unchanged.
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            int L_001374CC_delay = 1;
            // s0 was never changed on this path, so this restore leaves it as it was before the
            // jump skips the second restore.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32))/* 0x001374D0 lq s0,32(sp) */;
            if (L_001374CC_delay != 0) goto L_restore_s1;
        }
        // The word at 5308416 + 20184 becomes a0 for sub_00455030. If it is zero, sub_004127D8 is
        // called first and its v0 is used in its place.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20184))/* 0x001374D4 lw v0,20184(v0) */;
        if (!(ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
            ctx->SetS32(5, 4915200);
        else
        {
            ctx->SetS32(4, 5832704)/* lui a0,0x59 */;
            ctx->SetS32(5, 707395584)/* lui a1,0x2A2A */;
            ctx->SetS32(4, ctx->GetS32(4) + -9800)/* addiu a0,a0,-9800 */;
            ctx->SetU64(5, ctx->GetU64(5) | 62569)/* ori a1,a1,0xF469 */;
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0))/* add a2,zero,zero */;
            ctx->SetU64(31, 1275132)/* 0x001374F4 jal 0x004127D8 */;
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0))/* 0x001374F8 add a3,zero,zero */;
            sub_004127D8(ctx, ram);
            ctx->SetS32(5, 4915200);
        }
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0))/* 0x00137500 add a0,v0,zero */;
        ctx->SetU64(31, 1275148)/* 0x00137504 jal 0x00455030 */;
        // a1 is 4915200 - 26688 on both paths, because both branches set a1 to 4915200 first.
        ctx->SetS32(5, ctx->GetS32(5) + -26688)/* 0x00137508 addiu a1,a1,-26688 */;
        sub_00455030(ctx, ram)/* (ctx) → sub_00455030 */;
        bool L_0013750C = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0))/* add v1,v0,zero */;
        if (!L_0013750C)
        {
            // s0 takes word 4 of the result only when the result and its word 12 are both nonzero.
            // Otherwise s0 is zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12))/* lw v0,12(v0) */;
            if (!(ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4))/* lw s0,4(v1) */;
                goto L_s0_loaded;
            }
        }
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0))/* add s0,zero,zero */;

    L_s0_loaded:
        bool L_s0_zero = ctx->GetU64(16) == ctx->GetU64(0);
        // a0 is set before the branch but is only used by sub_0014A050.
        ctx->SetS32(4, ctx->GetS32(17) + 30)/* addiu a0,s1,30 */;
        if (!L_s0_zero)
        {
            ctx->SetU64(31, 1275188)/* 0x0013752C jal 0x0014A050 */;
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0))/* 0x00137530 addu a1,zero,zero */;
            sub_0014A050(ctx, ram)/* (ctx) → sub_0014A050 */;
            bool L_00137534 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4))/* lw v1,4(s0) */;
            // A nonzero result from sub_0014A050 returns word 0 of the block pointed to by word 4
            // of s0. A zero result returns word 4 of that block.
            if (!L_00137534)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))/* lw v0,0(v1) */;
                int L_delay1 = 1;
                if (L_delay1 != 0) goto L_restore_s0;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4))/* lw v0,4(v1) */;
            int L_delay2 = 1;
            if (L_delay2 != 0) goto L_restore_s0;
        }
        // With no lookup object, the return value is the fixed address 4915200 - 28976.
        ctx->SetS32(2, 4915200)/* lui v0,0x4B */;
        ctx->SetS32(2, ctx->GetS32(2) + -28976)/* addiu v0,v0,-28976 */;
    L_restore_s0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32))/* lq s0,32(sp) */;
    L_restore_s1:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16))/* lq s1,16(sp) */;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)))/* ld ra,0(sp) */;
        ctx->SetS32(29, ctx->GetS32(29) + 48)/* addiu sp,sp,48 */;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
