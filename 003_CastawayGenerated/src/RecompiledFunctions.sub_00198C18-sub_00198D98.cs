using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads an item count from the object in r4 and copies that many entries into the object in
    /// r5, then returns the r4 object in r2.
    /// </summary>
    public static void sub_00198C18(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped before any frame is pushed or register
        // saved.
        if (RuntimeDispatcher.CheckEntry(0x198C18, ctx, ram)) return;
        // The frame holds the counter at sp+0, the per-item words at sp+4 and sp+8, and the return
        // address at sp+16. The saved r19, r18, r17 and r16 sit at +32, +48, +64 and +80. r17 and
        // r18 keep the two arguments across every call.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFA0)); // cpu.daddiu r29, r29, -96;
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 64, ctx->GetVec(17)); // cpu.sq r17, off(r29);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 48, ctx->GetVec(18)); // cpu.sq r18, off(r29);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // cpu.daddu r17, r4;
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // cpu.daddu r18, r5;
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 80, ctx->GetVec(16)); // cpu.sq r16, off(r29);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 32, ctx->GetVec(19)); // cpu.sq r19, off(r29);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 16, ctx->GetU64(31)); // cpu.sd r31, off(r29);
        ctx->SetU64(31, 1674304L); // cpu.cache .const .text: 0x198C40, 0x198C40
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // cpu.daddu r4, r18;
        sub_003DD8C0(ctx, ram); // dispatch_direct 0x3dd8c0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))+24)); // cpu.lw r3, off(r17);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // cpu.daddu r5, r29;
        ctx->SetS32(6, 4); // cpu.addiu r6, r0, 0x4;
        // The table pointer comes from +24 of the object. Its signed halfword at +48 is added to
        // the object address to form the first argument, and its word at +52 is the call target.
        // For example, object 0x1000 with halfword -8 gives 0x0FF8.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))+48)); // cpu.lh r4, off(r3);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))+52)); // cpu.lw r2, off(r3);
        {uint target = ctx->GetU32(2); ctx->SetU64(31, 1674332L); // cpu.cache .const .text: 0x198C5C, 0x198C5C
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // cpu.addu r4, r17, r4;
        RuntimeDispatcher.CallIndirect(target, ctx, ram);}
        // The indirect call filled the word at sp+0, which serves as the item counter. It is
        // decremented before the test, so a count of 0 gives -1 and skips the loop, while a count
        // of 3 runs it three times.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))+0)); // cpu.lw r3, off(r29);
        ctx->SetS32(2, unchecked((int)0xFFFFFFFF)); // cpu.addiu r2, r0, 0xffffffff;
        ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0xFFFFFFFF)); // cpu.addiu r3, r3, 0xffffffff;
        bool eq1 = ctx->GetU64(3) == ctx->GetU64(2); Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29))+0, ctx->GetU32(3)); // cpu.sw r3, off(r29);
        if (!eq1) { // slotted
            ctx->SetS32(19, unchecked((int)0xFFFFFFFF)); // cpu.addiu r19, r0, 0xffffffff;
            bool cond_bool55;
            do { // .d19001 / .t19000
            // Each pass reads one 4-byte value into sp+4 through the same table entry.
            // sub_003DE0C0 then fills sp+8 from the source object. Finally the sp+8 word is stored
            // through the pointer that sub_003DD5F8 returns for the destination, with the sp+4
            // value as its second argument.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))+24)); // cpu.lw r3, off(r17);
            ctx->SetS32(5, (ctx->GetS32(29)) + 4); // cpu.addiu r5, r29, 0x4;
            ctx->SetS32(6, 4); // cpu.addiu r6, r0, 0x4;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))+48)); // cpu.lh r4, off(r3);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))+52)); // cpu.lw r2, off(r3);
            {uint target = ctx->GetU32(2); ctx->SetU64(31, 1674388L); // cpu.cache .const .text: 0x198C94, 0x198C94
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // cpu.addu r4, r17, r4;
            RuntimeDispatcher.CallIndirect(target, ctx, ram);}
            ctx->SetS32(5, (ctx->GetS32(29)) + 8); // cpu.addiu r5, r29, 0x8;
            ctx->SetU64(31, 1674400L); // cpu.cache .const .text: 0x198CA0, 0x198CA0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // cpu.daddu r4, r17;
            sub_003DE0C0(ctx, ram); // dispatch_direct 0x3de0c0
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))+4)); // cpu.lw r5, off(r29);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // cpu.daddu r4, r18;
            ctx->SetU64(31, 1674416L); // cpu.cache .const .text: 0x198CB0, 0x198CB0
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))+8)); // cpu.lw r16, off(r29);
            sub_003DD5F8(ctx, ram); // dispatch_direct 0x3dd5f8
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2))+0, ctx->GetU32(16)); // cpu.sw r16, off(r2);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))+0)); // cpu.lw r2, off(r29);
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFFFFF)); // cpu.addiu r2, r2, 0xffffffff;
            cond_bool55 = !(ctx->GetU64(2) == ctx->GetU64(19)); Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29))+0, ctx->GetU32(2)); // cpu.sw r2, off(r29);
            } while (cond_bool55); // .slot d19001 -> .t19000
        } // .L19000
        // The first argument is returned unchanged.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // cpu.daddu r2, r17;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+80)); // cpu.lq r16, off(r29);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+64)); // cpu.lq r17, off(r29);
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+48)); // cpu.lq r18, off(r29);
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+32)); // cpu.lq r19, off(r29);
        // Every call overwrote r31 with its own return constant, so the saved value has to be
        // reloaded before OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))+16)); // cpu.ld r31, off(r29);
        ctx->SetS32(29, ctx->GetS32(29) + 96); // cpu.daddiu r29, r29, 0x60;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Releases the buffer held at +0 of the record in r4, then zeroes the words at +0, +4 and +8.
    /// </summary>
    public static void sub_00198CE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x198CE8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)); // cpu.daddiu r29, r29, -48;
        ctx->SetS32(2, unchecked((int)0xFFFFFFFF)); // cpu.addiu r2, r0, 0xffffffff;
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 16, ctx->GetVec(17)); // cpu.sq r17, off(r29);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 32, ctx->GetVec(16)); // cpu.sq r16, off(r29);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // cpu.daddu r17, r4;
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 0, ctx->GetU64(31)); // cpu.sd r31, off(r29);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))+4)); // cpu.lw r3, off(r17);
        ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0xFFFFFFFF)); // cpu.addiu r3, r3, 0xffffffff;
        { bool cond_bool56; do { // .d19002 / .t19000
        // This countdown changes only r3. It starts at the word at +4 minus one and keeps going
        // until it has tested -1, so it always exits with r3 = -2. A count of 3 makes four passes
        // and a count of 0 makes one.
        cond_bool56 = !(ctx->GetU64(3) == ctx->GetU64(2)); ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0xFFFFFFFF)); // cpu.addiu r3, r3, 0xffffffff;
        } while (cond_bool56); } // .L19000
        ctx->SetU64(31, 1674536L); // cpu.cache .const .text: 0x198D28, 0x198D28
        // r16 keeps the buffer pointer from +0 across sub_003BD250. That call's result and this
        // pointer then become the two arguments of sub_003BFF60.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))+0)); // cpu.lw r16, off(r17);
        sub_003BD250(ctx, ram); // dispatch_direct 0x3bd250
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // cpu.daddu r5, r16;
        ctx->SetU64(31, 1674548L); // cpu.cache .const .text: 0x198D34, 0x198D34
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // cpu.daddu r4, r2;
        sub_003BFF60(ctx, ram); // dispatch_direct 0x3bff60
        // The record is cleared only after sub_003BFF60 has received the pointer. Clearing it
        // earlier would pass zero.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17))+4, ctx->GetU32(0)); // cpu.sw r0, off(r17);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17))+0, ctx->GetU32(0)); // cpu.sw r0, off(r17);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17))+8, ctx->GetU32(0)); // cpu.sw r0, off(r17);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+32)); // cpu.lq r16, off(r29);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+16)); // cpu.lq r17, off(r29);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))+0)); // cpu.ld r31, off(r29);
        ctx->SetS32(29, ctx->GetS32(29) + 48); // cpu.addiu r29, r29, 0x30;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_00190688 with r4 = 1 and r5 = 65535. The 16-byte frame exists only to keep r31
    /// across the call.
    /// </summary>
    public static void sub_00198D58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x198D58, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFF0)); // cpu.daddiu r29, r29, -16;
        ctx->SetS32(4, 1); // cpu.addiu r4, r0, 0x1;
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 0, ctx->GetU64(31)); // cpu.sd r31, off(r29);
        ctx->SetU64(31, 1674604L); // cpu.cache .const .text: 0x198D6C, 0x198D6C
        // ori zero-extends its immediate, so r5 becomes 65535 (0xFFFF), not -1.
        ctx->SetU64(5, ((ulong)ctx->GetU64(0)) | 65535); // cpu.ori r5, r0, 0xffff;
        sub_00190688(ctx, ram); // dispatch_direct 0x190688
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))+0)); // cpu.ld r31, off(r29);
        ctx->SetS32(29, ctx->GetS32(29) + 16); // cpu.daddiu r29, r29, 0x10;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same as sub_00198D58 except that r4 is 0.
    /// </summary>
    public static void sub_00198D78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x198D78, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFF0)); // cpu.daddiu r29, r29, -16;
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // cpu.daddu r4, r0;
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 0, ctx->GetU64(31)); // cpu.sd r31, off(r29);
        ctx->SetU64(31, 1674636L); // cpu.cache .const .text: 0x198D8C, 0x198D8C
        ctx->SetU64(5, ((ulong)ctx->GetU64(0)) | 65535); // cpu.ori r5, r0, 0xffff;
        sub_00190688(ctx, ram); // dispatch_direct 0x190688
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))+0)); // cpu.ld r31, off(r29);
        ctx->SetS32(29, ctx->GetS32(29) + 16); // cpu.daddiu r29, r29, 0x10;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Resets the record in r4. It zeroes bytes 0..35, makes sure +36 points to a block, fills that
    /// block with 1.0 and writes default values at +40..+72.
    /// </summary>
    public static void sub_00198D98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x198D98, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFC0)); // cpu.daddiu r29, r29, -64;
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 48, ctx->GetVec(16)); // cpu.sq r16, off(r29);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 4, ctx->GetU32(0)); // cpu.sw r0, off(r29);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // cpu.daddu r16, r4;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 0, ctx->GetU32(0)); // cpu.sw r0, off(r29);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 32, ctx->GetU64(31)); // cpu.sd r31, off(r29);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16))+0, ctx->GetU32(0)); // cpu.sw r0, off(r16);
        // The ldl/ldr pair reads the eight zero bytes at sp+0..7, and the sdl/sdr pair writes them
        // to +4..11, a destination that is only 4-byte aligned. This copy is done four times and
        // +0 is stored directly, so bytes 0..35 of the record end up zero.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7); // cpu.ldl r2, r29, 0x7;
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // cpu.ldr r2, r0, r29;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 11); // cpu.sdl r2, r16, 0xb;
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 4); // cpu.sdr r2, r0, r16;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29))+4, ctx->GetU32(0)); // cpu.sw r0, off(r29);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29))+0, ctx->GetU32(0)); // cpu.sw r0, off(r29);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7); // cpu.ldl r2, r29, 0x7;
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // cpu.ldr r2, r0, r29;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 19); // cpu.sdl r2, r16, 0x13;
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 12); // cpu.sdr r2, r0, r16;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29))+4, ctx->GetU32(0)); // cpu.sw r0, off(r29);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29))+0, ctx->GetU32(0)); // cpu.sw r0, off(r29);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7); // cpu.ldl r2, r29, 0x7;
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // cpu.ldr r2, r0, r29;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 27); // cpu.sdl r2, r16, 0x1b;
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 20); // cpu.sdr r2, r0, r16;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29))+4, ctx->GetU32(0)); // cpu.sw r0, off(r29);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29))+0, ctx->GetU32(0)); // cpu.sw r0, off(r29);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7); // cpu.ldl r2, r29, 0x7;
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // cpu.ldr r2, r0, r29;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 35); // cpu.sdl r2, r16, 0x23;
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 28); // cpu.sdr r2, r0, r16;
        // Clearing stops at byte 35, so a nonzero pointer at +36 survives and is reused. Only a
        // zero value leads to the allocation below, and its result is stored back at +36.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))+36)); // cpu.lw r2, off(r16);
        if (ctx->GetU64(2) == ctx->GetU64(0)) { // cpu.beq r2, r0, .L19003
        ctx->SetU64(31, 1674784L); // cpu.cache .const .text: 0x198E20, 0x198E20
        sub_003BD250(ctx, ram); // dispatch_direct 0x3bd250
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // cpu.daddu r4, r2;
        ctx->SetS32(5, 16); // cpu.addiu r5, r0, 0x10;
        ctx->SetS32(6, 16); // cpu.addiu r6, r0, 0x10;
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // cpu.daddu r7, r0, r0;
        ctx->SetU64(31, 1674808L); // cpu.cache .const .text: 0x198E38, 0x198E38
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // cpu.daddu r8, r0, r0;
        sub_003BFC60(ctx, ram); // dispatch_direct 0x3bfc60
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16))+36, ctx->GetU32(2)); // cpu.sw r2, off(r16);
        } // .L19003
        // 0x3F800000 is the single-precision bit pattern of 1.0 and 0x40000000 that of 2.0. These
        // values move as raw bits, with no float conversion.
        ctx->SetS32(1, 1065353216); // cpu.lui r1, 0x3f80;
        ctx->SetFpuBits(2, ctx->GetU32(1)); // cpu.mtc1 r1, f2;
        // A four-float temporary at sp+16..31 is filled with 1.0 and then copied word by word into
        // the block at +36, which therefore ends up holding four 1.0 values.
        ctx->SetS32(2, (ctx->GetS32(29)) + 16); // cpu.addiu r2, r29, 0x10;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))+36)); // cpu.lw r3, off(r16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2))+4, ctx->GetFpuBits(2)); // cpu.swc1 f2, off(r2);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2))+12, ctx->GetFpuBits(2)); // cpu.swc1 f2, off(r2);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2))+8, ctx->GetFpuBits(2)); // cpu.swc1 f2, off(r2);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29))+16, ctx->GetFpuBits(2)); // cpu.swc1 f2, off(r29);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3))+0, ctx->GetFpuBits(2)); // cpu.swc1 f2, off(r3);
        ctx->SetS32(1, 1073741824); // cpu.lui r1, 0x4000;
        ctx->SetFpuBits(3, ctx->GetU32(1)); // cpu.mtc1 r1, f3;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))+20)); // cpu.lwc1 f0, off(r29);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))+32)); // cpu.ld r31, off(r29);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3))+4, ctx->GetFpuBits(0)); // cpu.swc1 f0, off(r3);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))+24)); // cpu.lwc1 f1, off(r29);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3))+8, ctx->GetFpuBits(1)); // cpu.swc1 f1, off(r3);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))+28)); // cpu.lwc1 f0, off(r29);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3))+12, ctx->GetFpuBits(0)); // cpu.swc1 f0, off(r3);
        // +40 gets 1.0 and +44 gets 2.0. The seven words from +48 through +72 are zeroed.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16))+40, ctx->GetFpuBits(2)); // cpu.swc1 f2, off(r16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16))+44, ctx->GetFpuBits(3)); // cpu.swc1 f3, off(r16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16))+72, ctx->GetU32(0)); // cpu.sw r0, off(r16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16))+48, ctx->GetU32(0)); // cpu.sw r0, off(r16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16))+52, ctx->GetU32(0)); // cpu.sw r0, off(r16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16))+56, ctx->GetU32(0)); // cpu.sw r0, off(r16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16))+60, ctx->GetU32(0)); // cpu.sw r0, off(r16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16))+64, ctx->GetU32(0)); // cpu.sw r0, off(r16);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16))+68, ctx->GetU32(0)); // cpu.sw r0, off(r16);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29))+48)); // cpu.lq r16, off(r29);
        ctx->SetS32(29, ctx->GetS32(29) + 64); // cpu.addiu r29, r29, 0x40;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
