/*
 * Guest routines running on the MIPS-style register file in CpuContext and a guest RAM buffer:
 * register 0 reads as zero, arguments arrive in registers 4–7 and results leave in register 2.
 * Each one first lets RuntimeDispatcher.CheckEntry claim its address; otherwise the routines that
 * make calls lower stack register 29, spill register 31 and the callee-saved registers they use,
 * and restore them before handing register 31 to OnReturn. Several share one record layout: small
 * fields at 0–8, four-float groups at 16 and 32, a sub-object at 48, fields at 64–74, and at 76 a
 * pointer to a table of (signed 16-bit offset, code address) pairs dispatched through
 * CallIndirect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 address: 0x00409778
    /// </summary>
    public static void sub_00409778(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the dispatcher has taken this entry, so none of the body
        // below may run.
        if (RuntimeDispatcher.CheckEntry(0x00409778, ctx, ram)) return;

        // Normal path
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Register 1 supplies the raw bit pattern moved into FPU register 1; that single value is
        // then stored to all four floats at obj+32..44 below.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Registers 16, 17 and 31 are spilled to sp+32, sp+16 and sp+0 of the 48-byte frame,
        // because both calls below may change them and the epilogue reloads them from the same
        // slots.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // This constant and the 2424 added a few steps later form the table pointer stored at
        // obj+76; sub_00409840 writes the same value.
        ctx->SetS32(2, 5242880);
        // Register 16 keeps the record pointer from incoming register 4 across both calls; adding
        // register 0 is a plain move.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 2424);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(2));
        // Register 3 points at the float group at obj+32 and register 2 at obj+16; the stores fill
        // obj+32..44 with one value, then the loads copy those four words to obj+16..28, so both
        // groups end up identical.
        ctx->SetS32(3, ctx->GetS32(16) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetFpuBits(1));
        ctx->SetS32(2, ctx->GetS32(16) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(1));
        ctx->SetS32(17, ctx->GetS32(16) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(1));
        // The first call receives obj+48 in register 4; register 17 keeps that address for the
        // second call.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        // Each direct call is preceded by loading register 31 with a return address, because the
        // callees pass register 31 to OnReturn when they finish.
        ctx->SetU64(31, 4233188ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(1));
        sub_002C11F8(ctx, ram);
        // After the first call the header is set: byte 0 to 1, halfword 2 and word 4 to 0, word 8
        // to 8; register 4 is reloaded from register 17 because the callee may have changed it.
        ctx->SetS32(2, 8);
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 2u, (ushort)ctx->GetU32(0));
        // The second call gets register 4 = obj+48, register 5 = 1 and register 6 = 0.
        ctx->SetS32(5, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4233228ul);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(3));
        sub_00100FD0(ctx, ram);
        // Register 3 is built from an upper constant ORed with 48879 and stored at obj+64;
        // register 2 gets the record pointer, which is this routine's result.
        ctx->SetS32(3, -1878196224);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(3) | 48879ul);
        // Word 68, bytes 72 and 73 and halfword 74 are cleared; sub_00409978 later copies word 64,
        // bytes 72 and 73 and halfword 74 into another record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(3));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 72u, (byte)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 73u, (byte)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 74u, (ushort)ctx->GetU32(0));
        // The epilogue reloads the spilled registers and releases the 48-byte frame before
        // returning through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 address: 0x00409840
    /// </summary>
    public static void sub_00409840(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409840, ctx, ram)) return;

        // Normal path
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 2424);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Register 17 keeps the record (first argument) and register 16 the second argument, whose
        // low bit later decides the final call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 4233320ul);
        // The table pointer at obj+76 is written before sub_003F87C0 runs; that call still sees
        // incoming registers 4 and 5 unchanged.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76u, ctx->GetU32(2));
        sub_003F87C0(ctx, ram);
        // Register 2 is assembled from an upper constant and 48879 and stored at obj+64 after the
        // first call returns; the second call then gets register 4 = obj+48 and register 5 = 2.
        ctx->SetS32(2, -559087616);
        ctx->SetS32(4, ctx->GetS32(17) + 48);
        ctx->SetU64(2, ctx->GetU64(2) | 48879ul);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 4233344ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64u, ctx->GetU32(2));
        sub_002C1210(ctx, ram);
        // Only bit 0 of the second argument matters: with 3 the masked value is 1 and sub_00412CE0
        // runs, with 2 it is 0 and the call is skipped.
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        var l_4233364_0 = (ctx->GetU64(16) == ctx->GetU64(0));
        // This move runs on both paths, so when the call below happens register 5 holds the record
        // pointer.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));

        // [4233364] beq $16, $0, $00409890
        if (!l_4233364_0)
        {
            // Register 4 becomes the fixed address 5832704 - 6384, passed as the first argument.
            ctx->SetS32(4, 5832704);
            ctx->SetU64(31, 4233368ul);
            ctx->SetS32(4, ctx->GetS32(4) + -6384);
            sub_00412CE0(ctx, ram);
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 address: 0x004098B0
    /// </summary>
    public static void sub_004098B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004098B0, ctx, ram)) return;

        // Normal path
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 6 is the source record (second argument) and register 16 the destination (first
        // argument); registers 7, 10 and 5 point at source offsets 16, 32 and 48, and registers 8,
        // 9 and 4 at the matching destination offsets.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(7, ctx->GetS32(6) + 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(16) + 16);
        ctx->SetS32(10, ctx->GetS32(6) + 32);
        // Fields are copied one by one: byte 0, halfword 2, words 4 and 8, then the four words at
        // 16 and at 32 through FPU registers; this routine itself writes nothing at offset 64 or
        // above.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(9, ctx->GetS32(16) + 32);
        ctx->SetS32(5, ctx->GetS32(6) + 48);
        ctx->SetS32(4, ctx->GetS32(16) + 48);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 2u, (ushort)ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12u));
        // The sub-object at 48 is not copied here but handed to sub_0040C970 as register 4 =
        // dest+48 and register 5 = src+48.
        ctx->SetU64(31, 4233536ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12u, ctx->GetFpuBits(1));
        sub_0040C970(ctx, ram);
        // The first 64 bits of the destination are tested against 33792 shifted left by 48, so
        // only bits in the top 16 bits of that doubleword count; when none are set sub_003F8690 is
        // skipped.
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(2, ctx->GetU64(0) | 33792ul);
        ctx->SetU64(2, ctx->GetU64(2) << 48);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));

        // [4233556] beq $3, $0, $004098f0
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            ctx->SetU64(31, 4233568ul);
            // Register 4 is reloaded from register 16 because the earlier call may have changed
            // it.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003F8690(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }

        // [4233580] addiu $2, $0, 1
        ctx->SetS32(2, 1);
        // Register 2 was just set to 1, so this routine returns 1 whichever path ran.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 address: 0x00409978
    /// </summary>
    public static void sub_00409978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409978, ctx, ram)) return;

        // Normal path
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 6 is loaded from the word at 4849664 + 1832, a pointer to an object whose first
        // word points to its entry table.
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832u));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // The entry at table+280/+284 gives a signed 16-bit offset and a code address; the call
        // receives register 4 = object + offset and register 5 = the record passed in.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 280u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 284u));
        var jr_target = ctx->GetU32(2);
        ctx->SetU64(31, 4233640ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero result makes the routine return 0; otherwise the result, still in register 2, is
        // returned after the copy below.
        var l_4233616_0 = (ctx->GetU64(6) == ctx->GetU64(0));

        // [4233616] beq $6, $0, $004099a4
        if (l_4233616_0)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Copies word 64, bytes 72 and 73 and halfword 74 from the incoming record to the
            // returned one.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 64u, ctx->GetU32(4));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 72u));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 72u, (byte)ctx->GetU32(3));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 73u));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 73u, (byte)ctx->GetU32(4));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 74u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 74u, (ushort)ctx->GetU32(3));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 address: 0x004099E8
    /// </summary>
    public static void sub_004099E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004099E8, ctx, ram)) return;

        // Normal path
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // The incoming register 4 is replaced at once: this routine works from fixed addresses
        // based at 5767168, and its only argument in use is the float in FPU register 12.
        ctx->SetS32(4, 5767168);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Register 5 becomes -65536 | 65535, which is -1 as a 32-bit value, and serves as the
        // second argument of the first indirect call.
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        // FPU register 20 is callee-saved, so its old value goes to sp+48 before it takes the
        // incoming float for the loop.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // The object at 5767168 + 7608 holds its table pointer in its first word; entry +16/+20 is
        // called with register 4 = that object + the offset.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 7608u));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(4) + 7608);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
        var jr_target = ctx->GetU32(2);
        ctx->SetU64(31, 4233768ul);
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        ctx->SetS32(3, 5767168);
        // The word at 5767168 + 7600 heads a list; the fixed object's table pointer is read again
        // into register 3 because the call may have changed it.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 7600u));
        var l_4233788_0 = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 7608u));

        // [4233788] beq $16, $0, $00409a8c
        if (!l_4233788_0)
        {
            // Each node's first word is an object; its table pointer at +76 supplies entry
            // +112/+116, called with register 4 = object + offset and FPU register 12 = the saved
            // float.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                // FPU register 12 is refreshed from register 20 on every pass because a callee may
                // overwrite it.
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 76u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u));
                var jr_target_0 = ctx->GetU32(3);
                ctx->SetU64(31, 4233816ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jr_target_0, ctx, ram);
                // The next node is the word at node+32; a zero link ends the walk, so a list of
                // three nodes yields three calls.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }

            // [4233824] lw $3, 7608($17)

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 7608u));
        }

        // [4233808] b $00409aa0
        ctx->SetS32(5, ctx->GetS32(17) + 7608);
        // Both paths join here: the fixed object's entry +24/+28 is called with register 4 =
        // object + offset, after the list calls if there were any.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        var jr_target_1 = ctx->GetU32(2);
        ctx->SetU64(31, 4233852ul);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        RuntimeDispatcher.CallIndirect(jr_target_1, ctx, ram);

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // FPU register 20 is restored from sp+48 along with registers 16, 17 and 31 before the
        // 64-byte frame is released.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 address: 0x00409AA8
    /// </summary>
    public static void sub_00409AA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409AA8, ctx, ram)) return;

        // Normal path
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // The bit of word obj+4 selected by 67108864 picks how the result is found; this routine
        // keeps no frame and returns through register 31 directly.
        ctx->SetS32(3, 67108864);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        var l_4233896_0 = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 2 is set to 56 before the branch; only the bit-clear path uses it, as the
        // element size.
        ctx->SetS32(2, 56);

        if (l_4233896_0)
        {
            // Bit clear: the result is the first word of element number register 5 in the 56-byte
            // array whose base is the word at obj+48; for register 5 = 3 the address is base +
            // 168.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u));

            // [4233944] mult $2, $5, $2
            long r = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            // The product is also written to LO and HI, as a full multiply leaves them.
            ctx->LO = unchecked((ulong)(int)r);
            ctx->HI = unchecked((ulong)(int)(r >> 32));
            ctx->SetS32(2, (int)r);
        }
        else
        {
            // Bit set: the descriptor is the word at obj+48; if its byte at +28 is zero, or its
            // word at +4 is zero, the routine returns 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 28u));

            // [4233920] beq $2, $0, $00409adc
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            }

            // [4233928] beq $2, $0, $00409adc
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // [4233964] move $2, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }

            // Otherwise byte obj+72 indexes 4-byte words from the base at descriptor+4: with byte
            // 2 the result is the word at base + 8.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 72u));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        }

        // [4233956] addu $3, $3, $2
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));

        // [4233960] lw $2, 0($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 address: 0x00409B00
    /// </summary>
    public static void sub_00409B00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409B00, ctx, ram)) return;

        // Normal path
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 6 is cleared as a third argument; register 5 passes through unchanged.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The entry at +16/+20 of the table at obj+76 is called with register 4 = obj + offset,
        // and its register 2 result is returned as is.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        var jr_target = ctx->GetU32(7);
        ctx->SetU64(31, 4234016ul);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 address: 0x00409B30
    /// </summary>
    public static void sub_00409B30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409B30, ctx, ram)) return;

        // Normal path
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Only register 31 needs saving; the argument registers pass straight to sub_00437C40 and
        // its result comes back unchanged.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4234048ul);
        sub_00437C40(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 address: 0x00409B50
    /// </summary>
    public static void sub_00409B50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00409B50, ctx, ram)) return;

        // Normal path
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // Byte 0 of the record is the element count; a zero count skips the loop and returns 0 in
        // register 2.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        var l_4234072_0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));

        // [4234072] beq $2, $0, $00409b88
        if (!l_4234072_0)
        {
            // Register 7 is the byte offset into the 56-byte element array and register 5 the
            // index.
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            bool branch_condition;
            do
            {
                // The base at obj+48 and the count at byte 0 are read again on each pass rather
                // than kept in registers.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 48u));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 14u));
                // ANDing with 247 clears the bit worth 8 in byte 14 of each element and leaves its
                // other bits.
                ctx->SetU64(3, ctx->GetU64(3) & 247ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 14u, (byte)ctx->GetU32(3));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                // An unsigned compare of index against count decides another pass: with count 2,
                // index 1 continues at offset 56 and index 2 stops, leaving register 2 = 0 as the
                // result.
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                branch_condition = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(7) + 56);
            } while (branch_condition); // [4234108] bne $2, $0, $00409b64
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
