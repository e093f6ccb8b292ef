using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_003611D8</summary>
    public static unsafe void sub_003611D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the dispatcher has taken this entry and the body does not
        // run, including the 80-byte frame push.
        if (RuntimeDispatcher.CheckEntry(0x003611D8, ctx, ram)) return;
        // 003611D8: addiu r29, r29, 0xFFB0
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 003611DC: lui r2, 0x0053
        ctx->SetS32(2, 5439488);
        // 003611E0: sq r19, 0x10(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // 003611E4: addiu r3, r0, 0x0001
        ctx->SetS32(3, 1);
        // 003611E8: sq r16, 0x40(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // 003611EC: addiu r19, r2, 0x9958
        ctx->SetS32(19, ctx->GetS32(2) + -26280);
        // 003611F0: sq r17, 0x30(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // 003611F4: addu r16, r4, r0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 003611F8: sq r18, 0x20(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // 003611FC: lui r17, 0x0053
        ctx->SetS32(17, 5439488);
        // 00361200: sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00361204: jal 0x0039AE28
        ctx->SetU64(31, 0x0036120C);
        // 00361208: sw r3, 0x5C(r19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 92, ctx->GetU32(3));
        // A jal's delay-slot instruction runs before the callee, so the store of 1 to 0x5299B4 is
        // emitted ahead of this call. r19 is 0x529958, which is 0x530000 plus sign-extended 0x9958
        // (-26280), and 0x5C is added to that.
        sub_0039AE28(ctx, ram);
        // 0036120C: jal 0x0037CD10
        ctx->SetU64(31, 0x00361214);
        // 00361210: lw r4, -0x66C8(r17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) - 26312));
        // r4 is the word at 0x529938 (0x530000 - 0x66C8). The same word is reread after
        // sub_003B35D8 and then zeroed.
        sub_0037CD10(ctx, ram);
        // 00361214: jal 0x003636E0
        ctx->SetU64(31, 0x0036121C);
        // 00361218: addiu r4, r0, 0x0001
        ctx->SetS32(4, 1);
        sub_003636E0(ctx, ram);
        // 0036121C: lui r2, 0x0053
        ctx->SetS32(2, 5439488);
        // 00361220: lw r4, -0x66C0(r2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26304));
        // 00361224: beq r4, r0, 0x00361238
        /* delay slot */
        bool b = ctx->GetU64(4) == ctx->GetU64(0);
        // 00361228: lui r2, 0x0053
        ctx->SetS32(2, 5439488);
        // b is captured before the delay-slot lui runs, matching MIPS order. A nonzero word at
        // 0x529940 leads to a call to sub_003976E8 with that word and r5 = 3. r2 is set back to
        // 0x530000 after the call because the callee returns in r2 and the next load addresses
        // through it.
        if (!b)
        {
        // 0036122C: jal 0x003976E8
        ctx->SetU64(31, 0x00361234);
        // 00361230: addiu r5, r0, 0x0003
        ctx->SetS32(5, 3);
        sub_003976E8(ctx, ram);
        // 00361234: lui r2, 0x0053
        ctx->SetS32(2, 5439488);
        }
        // 00361238: lw r4, -0x66BC(r2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26300));
        // 0036123C: beq r4, r0, 0x00361250
        /* delay slot */
        bool c = ctx->GetU64(4) == ctx->GetU64(0);
        // 00361240: lui r2, 0x0053
        ctx->SetS32(2, 5439488);
        // This is the same pattern for the word at 0x529944, which is passed to sub_00363AE0 with
        // r5 = 3.
        if (!c)
        {
        // 00361244: jal 0x00363AE0
        ctx->SetU64(31, 0x0036124C);
        // 00361248: addiu r5, r0, 0x0003
        ctx->SetS32(5, 3);
        sub_00363AE0(ctx, ram);
        // 0036124C: lui r2, 0x0053
        ctx->SetS32(2, 5439488);
        }
        // 00361250: lw r4, -0x66B8(r2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26296));
        // 00361254: beq r4, r0, 0x00361268
        /* delay slot */
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
        // 00361258: or r4, r16, r0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
        // 0036125C: jal 0x00363C60
        ctx->SetU64(31, 0x00361264);
        // 00361260: addiu r5, r0, 0x0003
        ctx->SetS32(5, 3);
        // This handles the word at 0x529948. The "or r4, r16" appears on both arms because a delay
        // slot runs whichever way the branch goes. It sets r4 back to this routine's incoming r4
        // for sub_003AB2C8.
        sub_00363C60(ctx, ram);
        // 00361264: or r4, r16, r0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // 00361268: jal 0x003AB2C8
        ctx->SetU64(31, 0x00361270);
        // 0036126C: lui r18, 0x004A
        ctx->SetS32(18, 4849664);
        // r16 holds the incoming r4 in a callee-saved register so it survives the earlier calls.
        // r18 = 0x4A0000 is set in the delay slot and is used for the word at 0x49DF74.
        sub_003AB2C8(ctx, ram);
        // 00361270: jal 0x00361530
        ctx->SetU64(31, 0x00361278);
        sub_00361530(ctx, ram);
        // 00361274: nop
        
        // 00361278: jal 0x00395CA0
        ctx->SetU64(31, 0x00361280);
        sub_00395CA0(ctx, ram);
        // 0036127C: nop
        
        // 00361280: jal 0x003AB768
        ctx->SetU64(31, 0x00361288);
        sub_003AB768(ctx, ram);
        // 00361284: nop
        
        // 00361288: jal 0x003B35D8
        ctx->SetU64(31, 0x00361290);
        // 0036128C: lw r4, -0x208C(r18)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) - 8332));
        // The word at 0x49DF74 (0x4A0000 - 0x208C) is passed here and again at the second
        // sub_003B35D8 call. It is zeroed only after that second call.
        sub_003B35D8(ctx, ram);
        // 00361290: lw r4, -0x66C8(r17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) - 26312));
        // 00361294: beq r4, r0, 0x003612A8
        /* delay slot */
        bool d = ctx->GetU64(4) == ctx->GetU64(0);
        // 00361298: lui r16, 0x004A
        ctx->SetS32(16, 4849664);
        if (!d)
        {
        // 0036129C: jal 0x0037CA18
        ctx->SetU64(31, 0x003612A4);
        // 003612A0: addiu r5, r0, 0x0003
        ctx->SetS32(5, 3);
        // A nonzero word at 0x529938 goes to sub_0037CA18 with r5 = 3. The word is then zeroed on
        // both paths, so a given value is acted on at most once here.
        sub_0037CA18(ctx, ram);
        // 003612A4: lui r16, 0x004A
        ctx->SetS32(16, 4849664);
        }
        // 003612A8: sw r0, -0x66C8(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) - 26312, ctx->GetU32(0));
        // 003612AC: lw r4, -0x2088(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 8328));
        // 003612B0: beq r4, r0, 0x003612C4
        /* delay slot */
        bool e = ctx->GetU64(4) == ctx->GetU64(0);
        // 003612B4: lui r17, 0x0053
        ctx->SetS32(17, 5439488);
        // The word at 0x49DF78 gets the same handling, using sub_003B3570 with r5 = 3, and is
        // zeroed afterwards.
        if (!e)
        {
        // 003612B8: jal 0x003B3570
        ctx->SetU64(31, 0x003612C0);
        // 003612BC: addiu r5, r0, 0x0003
        ctx->SetS32(5, 3);
        sub_003B3570(ctx, ram);
        // 003612C0: lui r17, 0x0053
        ctx->SetS32(17, 5439488);
        }
        // 003612C4: sw r0, -0x2088(r16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) - 8328, ctx->GetU32(0));
        // 003612C8: lw r5, -0x6730(r17)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) - 26416));
        // 003612CC: lhu r2, 0x0(r5)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        // 003612D0: addiu r2, r2, 0xFFFF
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // 003612D4: andi r3, r2, 0xFFFF
        ctx->SetU64(3, (ulong)((long)ctx->GetU32(2) & 65535L));
        // 003612D8: bne r3, r0, 0x003612F4
        /* delay slot */
        bool f = !(ctx->GetU64(3) == ctx->GetU64(0));
        // 003612DC: sh r2, 0x0(r5)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        // The decremented halfword has already been stored, because the sh sits in the delay slot.
        // Only a count landing on exactly 0 calls sub_003AD7F8: 1 becomes 0 and calls it, while 0
        // becomes 0xFFFF after andi and does not. The call gets r4 = word at 0x529918, r5 = the
        // counter's own address, and r6 = the halfword at +4 plus 9 (for example, 7 gives 16).
        if (!f)
        {
        // 003612E0: lhu r6, 0x4(r5)
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
        // 003612E4: lui r2, 0x0053
        ctx->SetS32(2, 5439488);
        // 003612E8: lw r4, -0x66E8(r2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26344));
        // 003612EC: jal 0x003AD7F8
        ctx->SetU64(31, 0x003612F4);
        // 003612F0: addiu r6, r6, 0x0009
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        }
        // 003612F4: lui r2, 0x004A
        ctx->SetS32(2, 4849664);
        // 003612F8: lhu r3, -0x9D8(r2)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) - 2520));
        // 003612FC: addiu r4, r2, -0x9D8
        ctx->SetS32(4, ctx->GetS32(2) + -2520);
        // 00361300: sw r4, -0x6730(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) - 26416, ctx->GetU32(4));
        // 00361304: addiu r3, r3, 0x0001
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        // 00361308: jal 0x003BA788
        ctx->SetU64(31, 0x00361310);
        // 0036130C: sh r3, -0x9D8(r2)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) - 2520, (ushort)ctx->GetU32(3));
        // The pointer at 0x5298D0 now points at 0x49F628 (0x4A0000 - 0x9D8), and that halfword is
        // incremented with 16-bit truncation, so 0xFFFF + 1 stores 0.
        sub_003BA788(ctx, ram);
        // 00361310: jal 0x003B35D8
        ctx->SetU64(31, 0x00361318);
        // 00361314: lw r4, -0x208C(r18)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) - 8332));
        sub_003B35D8(ctx, ram);
        // 00361318: lw r4, -0x208C(r18)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) - 8332));
        // 0036131C: beq r4, r0, 0x00361330
        /* delay slot */
        bool g = ctx->GetU64(4) == ctx->GetU64(0);
        // 00361320: lui r2, 0x004A
        ctx->SetS32(2, 4849664);
        // The word at 0x49DF74 is reread after sub_003B35D8. If it is nonzero, it goes to
        // sub_003B3570 with r5 = 3. It is then zeroed, along with 0x49F634.
        if (!g)
        {
        // 00361324: jal 0x003B3570
        ctx->SetU64(31, 0x0036132C);
        // 00361328: addiu r5, r0, 0x0003
        ctx->SetS32(5, 3);
        sub_003B3570(ctx, ram);
        // 0036132C: lui r2, 0x004A
        ctx->SetS32(2, 4849664);
        }
        // 00361330: addu r4, r19, r0
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // 00361334: sw r0, -0x9CC(r2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 2508, ctx->GetU32(0));
        // 00361338: jal 0x00364510
        ctx->SetU64(31, 0x00361340);
        // 0036133C: sw r0, -0x208C(r18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) - 8332, ctx->GetU32(0));
        // r4 is 0x529958, the same base whose +0x5C field was set to 1 at entry.
        sub_00364510(ctx, ram);
        // 00361340: jal 0x003B3120
        ctx->SetU64(31, 0x00361348);
        // 00361344: nop
        
        sub_003B3120(ctx, ram);
        // 00361348: jal 0x003B33D0
        ctx->SetU64(31, 0x00361350);
        // 0036134C: nop
        
        sub_003B33D0(ctx, ram);
        // 00361350: jal 0x003B3278
        ctx->SetU64(31, 0x00361358);
        // 00361354: nop
        
        sub_003B3278(ctx, ram);
        // 00361358: jal 0x003BAD38
        ctx->SetU64(31, 0x00361360);
        // 0036135C: nop
        
        sub_003BAD38(ctx, ram);
        // 00361360: lui r2, 0x0053
        ctx->SetS32(2, 5439488);
        // 00361364: lq r16, 0x40(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // 00361368: lq r17, 0x30(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // 0036136C: lq r18, 0x20(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // 00361370: lq r19, 0x10(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // 00361374: ld r31, 0x0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00361378: jr r31
        // 0036137C: sw r0, -0x66B4(r2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 26292, ctx->GetU32(0));
        // 00361380: addiu r29, r29, 0x0050
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // The jr delay slot stores zero to 0x52994C before the return. r2 was reloaded after the
        // last call, so callee results cannot shift that address. Saved registers are read before
        // r29 is raised because their offsets are relative to the lowered r29.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>sub_00361388</summary>
    public static unsafe void sub_00361388(CpuContext* ctx, byte* ram)
    {
        // This is a 96-byte frame. r16–r18 are saved at +0x30 through +0x50 and r31 at +0x20. The
        // low 0x20 bytes take the words written just before each sub_003AD440 call.
        if (RuntimeDispatcher.CheckEntry(0x00361388, ctx, ram)) return;
        // 00361388: addiu r29, r29, 0xFFA0
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 0036138C: sq r16, 0x50(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // 00361390: sq r17, 0x40(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // 00361394: lui r16, 0x0053
        ctx->SetS32(16, 5439488);
        // 00361398: sq r18, 0x30(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // 0036139C: addiu r17, r0, 0x0001
        ctx->SetS32(17, 1);
        // 003613A0: sd r31, 0x20(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // 003613A4: jal 0x003AD368
        ctx->SetU64(31, 0x003613AC);
        // 003613A8: lui r18, 0x0053
        ctx->SetS32(18, 5439488);
        sub_003AD368(ctx, ram);
        // 003613AC: jal 0x003AD3E0
        ctx->SetU64(31, 0x003613B4);
        // 003613B0: addiu r4, r0, 0x0020
        ctx->SetS32(4, 32);
        // sub_003AD3E0 is called with r4 = 32. Its result in r2 becomes r4 for the first
        // sub_003AD440 call.
        sub_003AD3E0(ctx, ram);
        // 003613B4: sw r17, 0x10(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(17));
        // 003613B8: addu r5, r0, r0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 003613BC: sw r0, 0x0(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // 003613C0: addu r6, r0, r0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 003613C4: sw r0, 0x8(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        // 003613C8: addu r10, r0, r0
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        // 003613CC: addu r7, r0, r0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 003613D0: addu r8, r0, r0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // 003613D4: addu r9, r0, r0
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        // 003613D8: addu r11, r0, r0
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        // 003613DC: jal 0x003AD440
        ctx->SetU64(31, 0x003613E4);
        // 003613E0: addu r4, r2, r0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The first sub_003AD440 call gets r5–r11 as zero, zero at sp+0 and sp+8, and 1 at sp+16.
        // Its result is stored at 0x529918, which sub_003611D8 and sub_00361460 read.
        sub_003AD440(ctx, ram);
        // 003613E4: lui r3, 0x0053
        ctx->SetS32(3, 5439488);
        // 003613E8: sw r2, -0x66E8(r16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) - 26344, ctx->GetU32(2));
        // 003613EC: lw r2, -0x67E0(r3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 26592));
        // 003613F0: jalr r2
        ctx->SetU64(31, 0x003613F8);
        // 003613F4: addiu r4, r0, 0x0020
        ctx->SetS32(4, 32);
        // This calls through the function pointer stored at 0x529820 with r4 = 32. The result goes
        // into r16 because r2 is reused for the byte load that follows.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 003613F8: addu r16, r2, r0
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // 003613FC: lui r6, 0x0051
        ctx->SetS32(6, 5308416);
        // 00361400: lui r3, 0x0051
        ctx->SetS32(3, 5308416);
        // 00361404: lbu r2, -0x58C0(r6)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) - 22720));
        // 00361408: lui r4, 0x0051
        ctx->SetS32(4, 5308416);
        // 0036140C: lui r5, 0x0051
        ctx->SetS32(5, 5308416);
        // 00361410: lui r10, 0x0051
        ctx->SetS32(10, 5308416);
        // 00361414: lbu r9, -0x58BF(r4)
        ctx->SetZ32(9, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) - 22719));
        // 00361418: lbu r11, -0x58BE(r5)
        ctx->SetZ32(11, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) - 22718));
        // 0036141C: addu r4, r16, r0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 00361420: lw r8, -0x58BC(r10)
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) - 22716));
        // 00361424: addu r5, r0, r0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 00361428: lbu r7, -0x58B8(r3)
        ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) - 22712));
        // 0036142C: addu r6, r0, r0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 00361430: sw r17, 0x10(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(17));
        // 00361434: addiu r10, r0, 0x0001
        ctx->SetS32(10, 1);
        // 00361438: sw r2, 0x8(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        // 0036143C: jal 0x003AD440
        ctx->SetU64(31, 0x00361444);
        // 00361440: sw r0, 0x0(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // The second call gets r4 = the indirect call's result. r9, r11 and r7 come from the bytes
        // at 0x50A741, 0x50A742 and 0x50A748, r8 from the word at 0x50A744, and sp+8 from the byte
        // at 0x50A740, with r10 = 1 and sp+16 = 1. Its return value is dropped, and the indirect
        // result is what gets stored at 0x52991C.
        sub_003AD440(ctx, ram);
        // 00361444: sw r16, -0x66E4(r18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) - 26340, ctx->GetU32(16));
        // 00361448: lq r16, 0x50(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // 0036144C: lq r17, 0x40(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // 00361450: lq r18, 0x30(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // 00361454: ld r31, 0x20(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        // 00361458: jr r31
        // 0036145C: addiu r29, r29, 0x60
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>sub_00361460</summary>
    public static unsafe void sub_00361460(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00361460, ctx, ram)) return;
        // 00361460: addiu r29, r29, 0xFFD0
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 00361464: lui r3, 0x0053
        ctx->SetS32(3, 5439488);
        // 00361468: sq r16, 0x20(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // 0036146C: sq r17, 0x10(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // 00361470: sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00361474: lw r4, -0x66E4(r3)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 26340));
        // 00361478: lw r2, 0x18(r4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));
        // 0036147C: bne r2, r0, 0x00361494
        /* delay slot */
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 00361480: addu r16, r3, r0
        ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
        // skip stands in for the beq from inside the first block straight to 003614C4. It stays
        // false when the word at +0x18 of the object at 0x52991C is nonzero.
        bool skip = false;
        if (!b)
        {
        // 00361484: jal 0x003AD678
        ctx->SetU64(31, 0x0036148C);
        // 00361488: lui r17, 0x0053
        ctx->SetS32(17, 5439488);
        // This runs only when the word at +0x18 is zero. r4 still holds the object pointer read
        // from 0x52991C.
        sub_003AD678(ctx, ram);
        // 0036148C: beq r2, r0, 0x003614C4
        /* delay slot */
        bool c = ctx->GetU64(2) == ctx->GetU64(0);
        // 00361490: lw r4, -0x66E8(r17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) - 26344));
        // c is taken before the delay-slot load, and that load runs on both outcomes. So r4 is the
        // word at 0x529918 whether or not the block below is skipped.
        skip = c;
        }
        if (!skip)
        {
        // 00361494: lw r4, -0x66E4(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 26340));
        // 00361498: jal 0x003AD2A0
        ctx->SetU64(31, 0x003614A0);
        // 0036149C: lui r17, 0x0053
        ctx->SetS32(17, 5439488);
        sub_003AD2A0(ctx, ram);
        // 003614A0: beq r2, r0, 0x003614C4
        /* delay slot */
        bool d = ctx->GetU64(2) == ctx->GetU64(0);
        // 003614A4: lw r4, -0x66E8(r17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) - 26344));
        if (!d)
        {
        // 003614A8: lw r4, -0x66E4(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 26340));
        // 003614AC: nop
        
        do
        {
        // 003614B0: jal 0x003AD090
        ctx->SetU64(31, 0x003614B8);
        // 003614B4: addu r5, r2, r0
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // Each call gets r4 = the object pointer reloaded from 0x52991C and r5 = the previous
        // return value; the first call gets sub_003AD2A0's result. The loop ends only when
        // sub_003AD090 returns zero.
        sub_003AD090(ctx, ram);
        // 003614B8: bne r2, r0, 0x003614B0
        /* delay slot */
        // 003614BC: lw r4, -0x66E4(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 26340));
        }
        while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        // 003614C0: lw r4, -0x66E8(r17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) - 26344));
        }
        }
        // 003614C4: beq r4, r0, 0x003614D8
        /* delay slot */
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
        // 003614C8: lw r16, -0x66E4(r16)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 26340));
        }
        else
        {
        // 003614CC: jal 0x003AD5C0
        ctx->SetU64(31, 0x003614D4);
        // 003614D0: addiu r5, r0, 0x0003
        ctx->SetS32(5, 3);
        // A nonzero word from 0x529918 is passed with r5 = 3. The reload of r16 appears on both
        // arms because it sits in the delay slot.
        sub_003AD5C0(ctx, ram);
        // 003614D4: lw r16, -0x66E4(r16)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 26340));
        }
        // 003614D8: beq r16, r0, 0x003614FC
        /* delay slot */
        bool f = ctx->GetU64(16) == ctx->GetU64(0);
        // 003614DC: addu r4, r16, r0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!f)
        {
        // 003614E0: jal 0x003AD5C0
        ctx->SetU64(31, 0x003614E8);
        // 003614E4: addu r5, r0, r0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // A nonzero object pointer first goes to sub_003AD5C0 with r5 = 0. It then goes through
        // the function pointer at 0x529828 with r5 = 32.
        sub_003AD5C0(ctx, ram);
        // 003614E8: lui r2, 0x0053
        ctx->SetS32(2, 5439488);
        // 003614EC: addu r4, r16, r0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 003614F0: lw r3, -0x67D8(r2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26584));
        // 003614F4: jalr r3
        ctx->SetU64(31, 0x003614FC);
        // 003614F8: addiu r5, r0, 0x0020
        ctx->SetS32(5, 32);
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        }
        // 003614FC: lq r16, 0x20(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // 00361500: lq r17, 0x10(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // 00361504: ld r31, 0x0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00361508: jr r31
        // 0036150C: addiu r29, r29, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>sub_00361510</summary>
    public static unsafe void sub_00361510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00361510, ctx, ram)) return;
        // 00361510: addiu r29, r29, 0xFFF0
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00361514: sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00361518: jal 0x00395A50
        ctx->SetU64(31, 0x00361520);
        // The 16-byte frame only keeps r31 across the call. r2 from sub_00395A50 is left in place
        // as this routine's result.
        sub_00395A50(ctx, ram);
        // 0036151C: nop
        
        // 00361520: ld r31, 0x0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00361524: jr r31
        // 00361528: addiu r29, r29, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>sub_00361530</summary>
    public static unsafe void sub_00361530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00361530, ctx, ram)) return;
        // 00361530: addiu r29, r29, 0xFFF0
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00361534: sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00361538: jal 0x0037F1C0
        ctx->SetU64(31, 0x00361540);
        // There are twelve calls in a fixed order. No argument registers are set between them, so
        // each callee sees whatever r4–r11 the previous one left.
        sub_0037F1C0(ctx, ram);
        // 0036153C: nop
        
        // 00361540: jal 0x00391C10
        ctx->SetU64(31, 0x00361548);
        sub_00391C10(ctx, ram);
        // 00361544: nop
        
        // 00361548: jal 0x0039B368
        ctx->SetU64(31, 0x00361550);
        sub_0039B368(ctx, ram);
        // 0036154C: nop
        
        // 00361550: jal 0x0039D998
        ctx->SetU64(31, 0x00361558);
        sub_0039D998(ctx, ram);
        // 00361554: nop
        
        // 00361558: jal 0x0039FB80
        ctx->SetU64(31, 0x00361560);
        sub_0039FB80(ctx, ram);
        // 0036155C: nop
        
        // 00361560: jal 0x003A40C0
        ctx->SetU64(31, 0x00361568);
        sub_003A40C0(ctx, ram);
        // 00361564: nop
        
        // 00361568: jal 0x003AE350
        ctx->SetU64(31, 0x00361570);
        sub_003AE350(ctx, ram);
        // 0036156C: nop
        
        // 00361570: jal 0x003B0F28
        ctx->SetU64(31, 0x00361578);
        sub_003B0F28(ctx, ram);
        // 00361574: nop
        
        // 00361578: jal 0x003B1E40
        ctx->SetU64(31, 0x00361580);
        sub_003B1E40(ctx, ram);
        // 0036157C: nop
        
        // 00361580: jal 0x00382688
        ctx->SetU64(31, 0x00361588);
        sub_00382688(ctx, ram);
        // 00361584: nop
        
        // 00361588: jal 0x003A4DA0
        ctx->SetU64(31, 0x00361590);
        sub_003A4DA0(ctx, ram);
        // 0036158C: nop
        
        // 00361590: jal 0x003A1278
        ctx->SetU64(31, 0x00361598);
        sub_003A1278(ctx, ram);
        // 00361594: nop
        
        // 00361598: ld r31, 0x0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0036159C: jr r31
        // 003615A0: addiu r29, r29, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>sub_003615A8</summary>
    public static unsafe void sub_003615A8(CpuContext* ctx, byte* ram)
    {
        // The incoming r4 pointer and r5–r7 are copied into r16–r19 so they survive the calls
        // below.
        if (RuntimeDispatcher.CheckEntry(0x003615A8, ctx, ram)) return;
        // 003615A8: addiu r29, r29, 0xFFA0
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 003615AC: sq r16, 0x50(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // 003615B0: sq r17, 0x40(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // 003615B4: addu r16, r4, r0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 003615B8: sq r18, 0x30(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // 003615BC: addu r17, r5, r0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 003615C0: sq r19, 0x20(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // 003615C4: addu r18, r6, r0
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // 003615C8: sd r31, 0x10(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // 003615CC: addu r19, r7, r0
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        // 003615D0: lw r4, 0x0(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // 003615D4: beq r4, r0, 0x003615E4
        /* delay slot */
        bool b = ctx->GetU64(4) == ctx->GetU64(0);
        // 003615D8: sw r4, 0x0(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        // The word at *r4 is copied to sp+0 in the delay slot, so the copy is made even when the
        // word is zero. sub_00397DA8 later receives sp as r5.
        if (!b)
        {
        // 003615DC: jal 0x00399D88
        ctx->SetU64(31, 0x003615E4);
        // 003615E0: nop
        
        sub_00399D88(ctx, ram);
        }
        // 003615E4: lui r2, 0x0053
        ctx->SetS32(2, 5439488);
        // 003615E8: addu r6, r17, r0
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        // 003615EC: lw r4, -0x66C0(r2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26304));
        // 003615F0: addu r7, r18, r0
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        // 003615F4: addu r8, r19, r0
        ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
        // 003615F8: jal 0x00397DA8
        ctx->SetU64(31, 0x00361600);
        // 003615FC: addu r5, r29, r0
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // r4 is the word at 0x529940 and r5 is the address of the local copy. r6–r8 are the
        // caller's original r5–r7.
        sub_00397DA8(ctx, ram);
        // 00361600: lw r4, 0x0(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // 00361604: beq r4, r0, 0x00361628
        /* delay slot */
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
        // 00361608: lq r16, 0x50(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        else
        {
        // 0036160C: jal 0x00399D98
        ctx->SetU64(31, 0x00361614);
        // 00361610: nop
        
        sub_00399D98(ctx, ram);
        // 00361614: bnel r2, r0, 0x00361628
        /* delay slot */
        bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
        // bnel is branch-likely, so the lq in its delay slot runs only when the branch is taken.
        // On the other path, r16 is still needed to reread *r16 for sub_00399DA8, so its restore
        // waits until after that call.
        if (c)
        {
        // 00361618: lq r16, 0x50(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        else
        {
        // 0036161C: jal 0x00399DA8
        ctx->SetU64(31, 0x00361624);
        // 00361620: lw r4, 0x0(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // This runs when *r16 is nonzero and sub_00399D98 returned zero. r4 is reloaded from *r16
        // because r4 is not preserved across calls.
        sub_00399DA8(ctx, ram);
        // 00361624: lq r16, 0x50(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        }
        // 00361628: lq r17, 0x40(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // 0036162C: lq r18, 0x30(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // 00361630: lq r19, 0x20(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // 00361634: ld r31, 0x10(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // 00361638: jr r31
        // 0036163C: addiu r29, r29, 0x60
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // The registers are restored from offsets relative to the lowered r29 before the frame is
        // popped.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
