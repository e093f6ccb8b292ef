/*
 * Implements MIPS routines as C# methods that share one CpuContext register file and the emulated
 * RAM, using the MIPS register roles: 29 is the stack pointer, 31 the return address, 4 to 8 carry
 * arguments, 2 the result, 16 to 18 are callee-saved and 0 is always zero. Every method first asks
 * RuntimeDispatcher.CheckEntry whether to run its body and ends by handing the return address to
 * RuntimeDispatcher.OnReturn; methods that make calls set register 31 before each call and save
 * and restore it in a stack frame. Several routines work on one object layout: sub_00193D08 fills
 * fields 0x00, 0x18 and 0xB0 to 0xD8, sub_00193BB8 and sub_00193C30 set 0x00 and 0x18 before
 * delegating to sub_00193000, and sub_001939D8 and sub_00193B20 consult optional callbacks at 0x34
 * and 0x38. The small leaf routines at the end return a fixed address or a value read from one.
 */
using System.Diagnostics.CodeAnalysis;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions.
/// </summary>
[SuppressMessage("ReSharper", "All")]
[SuppressMessage("Style", "IDE0300:Simplify collection initialization", Justification = "Generated code")]
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 address: 0x001939D8
    /// </summary>
    public static void sub_001939D8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry the body is skipped entirely, so no frame is built
        // and no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x001939D8u, ctx, ram)) return;
        // Reserves a 0x60-byte frame (0xFFFFFFA0 is -96): 0x00 to 0x17 is scratch for the vectors
        // and halfword pairs built below, 0x20 holds the return address and 0x30 to 0x5F hold
        // saved registers 18, 17 and 16.
        ctx->S32[29] = ctx->S32[29] + unchecked((int)0xFFFFFFA0u);
        // Puts the float 0.25 (bit pattern 0x3E800000) into f1 by way of integer register 1.
        ctx->S32[1] = unchecked((int)0x3E800000u);
        ctx->SetFpuBits(1, ctx->U32[1]);
        Ps2Memory.Write128(ctx, ram, ctx->U32[29] + 0x00000050u, ctx->Q16);
        Ps2Memory.Write128(ctx, ram, ctx->U32[29] + 0x00000040u, ctx->Q17);
        // Moves arguments into callee-saved registers so they survive the indirect calls: 16 takes
        // the second argument (the first 12-byte destination), 17 the object pointer, 18 the
        // destination in register 8, while register 5 is reloaded from register 7 for the first
        // call.
        ctx->U64[16] = ctx->U64[5] + ctx->U64[0];
        Ps2Memory.Write128(ctx, ram, ctx->U32[29] + 0x00000030u, ctx->Q18);
        ctx->U64[17] = ctx->U64[4] + ctx->U64[0];
        Ps2Memory.Write64(ctx, ram, ctx->U32[29] + 0x00000020u, ctx->U64[31]);
        ctx->U64[5] = ctx->U64[7] + ctx->U64[0];
        ctx->U64[18] = ctx->U64[8] + ctx->U64[0];
        // Reads the float at object offset 0xCC, scales it by 0.25 and stores it at the address in
        // register 6; for an object set up by sub_00193D08 that still holds 20.0 there, 5.0 is
        // written.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 0x000000CCu));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->U32[6], ctx->GetFpuBits(0));
        // Calls through a table reached from the object's first word: the signed halfword at
        // table+0x168 is added to the object pointer to form the first argument and the word at
        // table+0x16C is the target; registers 5 and 6 still carry the original fourth and third
        // arguments.
        ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[17]);
        ctx->S32[4] = (int)(short)Ps2Memory.Read16(ctx, ram, ctx->U32[2] + 0x00000168u);
        ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[2] + 0x0000016Cu);
        uint t3_call_target = ctx->U32[3];
        ctx->U64[31] = 0x00193A24UL;
        ctx->S32[4] = ctx->S32[17] + ctx->S32[4];
        RuntimeDispatcher.CallIndirect(t3_call_target, ctx, ram);
        // Zeroes three words at sp+0 to sp+0xB and copies them, as an unaligned 8-byte load and
        // store pair at +7 and +0 plus one 4-byte word, into the 12 bytes at register 16, so that
        // destination ends up all zero.
        Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 0x00000008u, ctx->U32[0]);
        Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 0x00000004u, ctx->U32[0]);
        Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 0x00000000u, ctx->U32[0]);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->U32[29] + 0x00000007u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->U32[29] + 0x00000000u);
        ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[29] + 0x00000008u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->U32[16] + 0x00000007u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->U32[16] + 0x00000000u);
        Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 0x00000008u, ctx->U32[3]);
        // The word at 0x34 is an optional callback; register 5 is cleared on both paths because
        // the assignment follows the test.
        ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 0x00000034u);
        bool branch_taken_0001941C = ctx->U64[2] == ctx->U64[0];
        ctx->U64[5] = ctx->U64[0] + ctx->U64[0];
        if (!branch_taken_0001941C)
        {
            // Calls the callback with the word at 0x40, zero, and pointers to the halfword pair at
            // sp+0x10 and sp+0x12 for it to fill.
            ctx->S32[4] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 0x00000040u);
            ctx->S32[6] = ctx->S32[29] + 0x00000010;
            uint t2_call_target = ctx->U32[2];
            ctx->U64[31] = 0x00193A64UL;
            ctx->S32[7] = ctx->S32[29] + 0x00000012;
            RuntimeDispatcher.CallIndirect(t2_call_target, ctx, ram);
            ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 0x00000038u);
        }
        else
        {
            // Without a callback the pair at sp+0x10 and sp+0x12 is set to 0.
            Ps2Memory.Write16(ctx, ram, ctx->U32[29] + 0x00000012u, (ushort)ctx->U32[0]);
            Ps2Memory.Write16(ctx, ram, ctx->U32[29] + 0x00000010u, (ushort)ctx->U32[0]);
            ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 0x00000038u);
        }
        // Registers 6 and 7 point at the second halfword pair, sp+0x14 and sp+0x16, on both paths.
        ctx->S32[6] = ctx->S32[29] + 0x00000014;
        bool branch_taken_0001944C = ctx->U64[2] == ctx->U64[0];
        ctx->S32[7] = ctx->S32[29] + 0x00000016;
        if (!branch_taken_0001944C)
        {
            // The second optional callback, at 0x38, is called with the word at 0x3C, zero, and
            // the second pair's addresses.
            ctx->S32[4] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 0x0000003Cu);
            uint t2_call_target = ctx->U32[2];
            ctx->U64[31] = 0x00193A90UL;
            ctx->U64[5] = ctx->U64[0] + ctx->U64[0];
            RuntimeDispatcher.CallIndirect(t2_call_target, ctx, ram);
            ctx->S32[3] = (int)(short)Ps2Memory.Read16(ctx, ram, ctx->U32[29] + 0x00000012u);
        }
        else
        {
            // Without a callback both halfwords of the second pair become 0xFFFF, which reads back
            // as -1.
            ctx->S32[2] = -1;
            Ps2Memory.Write16(ctx, ram, ctx->U32[29] + 0x00000014u, (ushort)ctx->U32[2]);
            Ps2Memory.Write16(ctx, ram, ctx->U32[29] + 0x00000016u, (ushort)ctx->U32[2]);
            ctx->S32[3] = (int)(short)Ps2Memory.Read16(ctx, ram, ctx->U32[29] + 0x00000012u);
        }
        // Compares the sign-extended halfwords at sp+0x12 and sp+0x16, then repoints register 2 to
        // object+0x94 on both paths; when neither callback exists these are 0 and -1, so they
        // differ and the scaled branch runs.
        ctx->S32[2] = (int)(short)Ps2Memory.Read16(ctx, ram, ctx->U32[29] + 0x00000016u);
        bool branch_taken_00019484 = ctx->U64[3] == ctx->U64[2];
        ctx->S32[2] = ctx->S32[17] + 0x00000094;
        if (!branch_taken_00019484)
        {
            // Unequal halfwords: the floats at 0x94, 0x98 and 0x9C are each multiplied by the
            // float at 0x90 and laid out at sp+0, sp+4 and sp+8 in that order; a scale of 2.0 with
            // floats 1, 2, 3 gives 2, 4, 6.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 0x00000090u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->U32[17] + 0x00000094u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->U32[2] + 0x00000008u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->U32[2] + 0x00000004u));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 0x00000000u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 0x00000008u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 0x00000004u, ctx->GetFpuBits(2));
        }
        else
        {
            // Equal halfwords produce a zero vector instead.
            Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 0x00000008u, ctx->U32[0]);
            Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 0x00000004u, ctx->U32[0]);
            Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 0x00000000u, ctx->U32[0]);
        }
        // Copies the 12-byte result to the destination in register 18 with the same load and store
        // pairing as before.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->U32[29] + 0x00000007u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->U32[29] + 0x00000000u);
        ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[29] + 0x00000008u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->U32[18] + 0x00000007u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->U32[18] + 0x00000000u);
        Ps2Memory.Write32(ctx, ram, ctx->U32[18] + 0x00000008u, ctx->U32[3]);
        // Restores the three callee-saved registers and the return address before releasing the
        // frame, so the caller sees them unchanged.
        ctx->Q16 = Ps2Memory.Read128(ctx, ram, ctx->U32[29] + 0x00000050u);
        ctx->Q17 = Ps2Memory.Read128(ctx, ram, ctx->U32[29] + 0x00000040u);
        ctx->Q18 = Ps2Memory.Read128(ctx, ram, ctx->U32[29] + 0x00000030u);
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29] + 0x00000020u);
        ctx->S32[29] = ctx->S32[29] + 0x00000060;
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    /// <summary>
    /// PS2 address: 0x00193B20
    /// </summary>
    public static void sub_00193B20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193B20u, ctx, ram)) return;
        // Builds a 0x30-byte frame: halfword pairs at sp+0 to sp+7, the return address at 0x10 and
        // register 16 at 0x20.
        ctx->S32[29] = ctx->S32[29] + unchecked((int)0xFFFFFFD0u);
        Ps2Memory.Write128(ctx, ram, ctx->U32[29] + 0x00000020u, ctx->Q16);
        Ps2Memory.Write64(ctx, ram, ctx->U32[29] + 0x00000010u, ctx->U64[31]);
        // Register 16 keeps the object pointer across calls; the callback sequence below mirrors
        // sub_001939D8 but uses the pairs at sp+0/sp+2 and sp+4/sp+6.
        ctx->U64[16] = ctx->U64[4] + ctx->U64[0];
        ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 0x00000034u);
        bool branch_taken_00193B5C = ctx->U64[2] == ctx->U64[0];
        ctx->U64[5] = ctx->U64[0] + ctx->U64[0];
        if (!branch_taken_00193B5C)
        {
            // Calls the callback at 0x34 with the word at 0x40, zero, and pointers to sp+0 and
            // sp+2.
            ctx->S32[4] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 0x00000040u);
            ctx->U64[6] = ctx->U64[29] + ctx->U64[0];
            uint t2_call_target = ctx->U32[2];
            ctx->U64[31] = 0x00193B4CUL;
            ctx->S32[7] = ctx->S32[29] + 0x00000002;
            RuntimeDispatcher.CallIndirect(t2_call_target, ctx, ram);
            ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 0x00000038u);
        }
        else
        {
            // No callback: both halfwords of the first pair are zero.
            Ps2Memory.Write16(ctx, ram, ctx->U32[29] + 0x00000002u, (ushort)ctx->U32[0]);
            Ps2Memory.Write16(ctx, ram, ctx->U32[29] + 0x00000000u, (ushort)ctx->U32[0]);
            ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 0x00000038u);
        }
        ctx->S32[6] = ctx->S32[29] + 0x00000004;
        bool branch_taken_00193B4C = ctx->U64[2] == ctx->U64[0];
        ctx->S32[7] = ctx->S32[29] + 0x00000006;
        if (!branch_taken_00193B4C)
        {
            // Calls the callback at 0x38 with the word at 0x3C, zero, and pointers to sp+4 and
            // sp+6.
            ctx->S32[4] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 0x0000003Cu);
            uint t2_call_target = ctx->U32[2];
            ctx->U64[31] = 0x00193B78UL;
            ctx->U64[5] = ctx->U64[0] + ctx->U64[0];
            RuntimeDispatcher.CallIndirect(t2_call_target, ctx, ram);
            ctx->S32[3] = (int)(ushort)Ps2Memory.Read16(ctx, ram, ctx->U32[29] + 0x00000006u);
        }
        else
        {
            // No callback: the second pair is filled with 0xFFFF.
            ctx->S32[2] = -1;
            Ps2Memory.Write16(ctx, ram, ctx->U32[29] + 0x00000004u, (ushort)ctx->U32[2]);
            Ps2Memory.Write16(ctx, ram, ctx->U32[29] + 0x00000006u, (ushort)ctx->U32[2]);
            ctx->S32[3] = (int)(ushort)Ps2Memory.Read16(ctx, ram, ctx->U32[29] + 0x00000006u);
        }
        // Compares the zero-extended halfwords at sp+2 and sp+6, unlike the signed reads in
        // sub_001939D8; the result in register 4 starts at 0 on both paths.
        ctx->S32[2] = (int)(ushort)Ps2Memory.Read16(ctx, ram, ctx->U32[29] + 0x00000002u);
        bool branch_taken_00193B90 = ctx->U64[3] == ctx->U64[2];
        ctx->U64[4] = ctx->U64[0] + ctx->U64[0];
        if (!branch_taken_00193B90)
        {
            ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[16] + 0x0000008Cu);
            // When they differ the result is 1 exactly when the word at object offset 0x8C is
            // nonzero, since the unsigned test 0 < value fails only for zero; with no callbacks, 0
            // and 0xFFFF differ, so the result depends on 0x8C alone.
            ctx->U64[4] = ctx->U64[0] < ctx->U64[2] ? 1UL : 0UL;
        }
        ctx->Q16 = Ps2Memory.Read128(ctx, ram, ctx->U32[29] + 0x00000020u);
        // The 0-or-1 result is returned in register 2.
        ctx->U64[2] = ctx->U64[4] + ctx->U64[0];
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29] + 0x00000010u);
        ctx->S32[29] = ctx->S32[29] + 0x00000030;
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    /// <summary>
    /// PS2 address: 0x00193BB8
    /// </summary>
    public static void sub_00193BB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193BB8u, ctx, ram)) return;
        ctx->S32[29] = ctx->S32[29] + unchecked((int)0xFFFFFFF0u);
        // Builds 0x004B3500 and 0x004B2EA0 from upper and lower halves and stores them at offsets
        // 0x18 and 0x00 of the object in register 4, which then goes unchanged to sub_00193000
        // along with the caller's register 5.
        ctx->S32[2] = 0x004B0000;
        ctx->S32[3] = 0x004B0000;
        Ps2Memory.Write64(ctx, ram, ctx->U32[29] + 0x00000000u, ctx->U64[31]);
        ctx->S32[2] = ctx->S32[2] + 0x00003500;
        ctx->S32[3] = ctx->S32[3] + 0x00002EA0;
        Ps2Memory.Write32(ctx, ram, ctx->U32[4] + 0x00000018u, ctx->U32[2]);
        ctx->U64[31] = 0x00193BDCUL;
        Ps2Memory.Write32(ctx, ram, ctx->U32[4] + 0x00000000u, ctx->U32[3]);
        // Register 2 is not changed after sub_00193000 returns, so its result becomes this
        // routine's result.
        sub_00193000(ctx, ram);
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29] + 0x00000000u);
        ctx->S32[29] = ctx->S32[29] + 0x00000010;
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    /// <summary>
    /// PS2 address: 0x00193BE8
    /// </summary>
    public static void sub_00193BE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193BE8u, ctx, ram)) return;
        ctx->S32[29] = ctx->S32[29] + unchecked((int)0xFFFFFFF0u);
        Ps2Memory.Write64(ctx, ram, ctx->U32[29] + 0x00000000u, ctx->U64[31]);
        ctx->U64[31] = 0x00193BF8UL;
        // Passes 0xE4 to sub_003C03B0, then hands its register 2 result as the object pointer to
        // sub_00193D08, whose result (that same pointer) is left as this routine's result.
        ctx->S32[4] = 0x000000E4;
        sub_003C03B0(ctx, ram);
        ctx->U64[31] = 0x00193C00UL;
        ctx->U64[4] = ctx->U64[2] + ctx->U64[0];
        sub_00193D08(ctx, ram);
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29] + 0x00000000u);
        ctx->S32[29] = ctx->S32[29] + 0x00000010;
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    /// <summary>
    /// PS2 address: 0x00193C10
    /// </summary>
    public static void sub_00193C10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193C10u, ctx, ram)) return;
        ctx->S32[29] = ctx->S32[29] + unchecked((int)0xFFFFFFF0u);
        Ps2Memory.Write64(ctx, ram, ctx->U32[29] + 0x00000000u, ctx->U64[31]);
        ctx->U64[31] = 0x00193C20UL;
        // Forwards the caller's register 4 to sub_00193D08 unchanged; the frame exists only to
        // keep the return address across the call.
        sub_00193D08(ctx, ram);
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29] + 0x00000000u);
        ctx->S32[29] = ctx->S32[29] + 0x00000010;
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    /// <summary>
    /// PS2 address: 0x00193C30
    /// </summary>
    public static void sub_00193C30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193C30u, ctx, ram)) return;
        ctx->S32[29] = ctx->S32[29] + unchecked((int)0xFFFFFFF0u);
        ctx->S32[2] = 0x004B0000;
        ctx->S32[3] = 0x004B0000;
        Ps2Memory.Write64(ctx, ram, ctx->U32[29] + 0x00000000u, ctx->U64[31]);
        ctx->S32[2] = ctx->S32[2] + 0x00003500;
        ctx->S32[3] = ctx->S32[3] + 0x00002EA0;
        Ps2Memory.Write32(ctx, ram, ctx->U32[4] + 0x00000018u, ctx->U32[2]);
        // Same two field stores as sub_00193BB8, but register 5 is forced to 2 before sub_00193000
        // instead of passing the caller's value.
        ctx->S32[5] = 0x00000002;
        ctx->U64[31] = 0x00193C58UL;
        Ps2Memory.Write32(ctx, ram, ctx->U32[4] + 0x00000000u, ctx->U32[3]);
        sub_00193000(ctx, ram);
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29] + 0x00000000u);
        ctx->S32[29] = ctx->S32[29] + 0x00000010;
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    /// <summary>
    /// PS2 address: 0x00193C68
    /// </summary>
    public static void sub_00193C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193C68u, ctx, ram)) return;
        ctx->S32[29] = ctx->S32[29] + unchecked((int)0xFFFFFFF0u);
        // Copies the pointer to register 6 and skips the call when it is zero; the return address
        // is saved on both paths because the store follows the test.
        ctx->U64[6] = ctx->U64[4] + ctx->U64[0];
        bool branch_taken_00193C7C = ctx->U64[6] == ctx->U64[0];
        Ps2Memory.Write64(ctx, ram, ctx->U32[29] + 0x00000000u, ctx->U64[31]);
        if (!branch_taken_00193C7C)
        {
            ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[6] + 0x00000000u);
            ctx->S32[5] = 0x00000003;
            // Calls through the table at the object's first word: the signed halfword at
            // table+0x30 is added to the object pointer for the first argument, the word at
            // table+0x34 is the target, register 5 carries 3 and register 6 still holds the
            // unadjusted pointer.
            ctx->S32[4] = (int)(short)Ps2Memory.Read16(ctx, ram, ctx->U32[2] + 0x00000030u);
            ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[2] + 0x00000034u);
            uint t3_call_target = ctx->U32[3];
            ctx->U64[31] = 0x00193C90UL;
            ctx->S32[4] = ctx->S32[6] + ctx->S32[4];
            RuntimeDispatcher.CallIndirect(t3_call_target, ctx, ram);
        }
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29] + 0x00000000u);
        ctx->S32[29] = ctx->S32[29] + 0x00000010;
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    /// <summary>
    /// PS2 address: 0x00193CA0
    /// </summary>
    public static void sub_00193CA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193CA0u, ctx, ram)) return;
        // Leaf routine with no frame: returns the address 0x005B7F68, built on the 0x005B0000
        // upper half.
        ctx->S32[2] = 0x005B0000;
        ctx->S32[2] = ctx->S32[2] + 0x00007F68;
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    /// <summary>
    /// PS2 address: 0x00193CB0
    /// </summary>
    public static void sub_00193CB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193CB0u, ctx, ram)) return;
        ctx->S32[3] = 0x005B0000;
        // Returns the word stored at 0x005B7F74.
        ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 0x00007F74u);
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    /// <summary>
    /// PS2 address: 0x00193CC0
    /// </summary>
    public static void sub_00193CC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193CC0u, ctx, ram)) return;
        ctx->S32[3] = 0x005B0000;
        // Returns the word at 0x005B7F78, next to the one read by sub_00193CB0.
        ctx->S32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[3] + 0x00007F78u);
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    /// <summary>
    /// PS2 address: 0x00193CD0
    /// </summary>
    public static void sub_00193CD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193CD0u, ctx, ram)) return;
        ctx->S32[3] = 0x005B0000;
        // Returns the halfword at 0x005B7F7C zero-extended, so 0xFFFF yields 65535 rather than -1.
        ctx->S32[2] = (int)(ushort)Ps2Memory.Read16(ctx, ram, ctx->U32[3] + 0x00007F7Cu);
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }

    /// <summary>
    /// PS2 address: 0x00193D08
    /// </summary>
    public static void sub_00193D08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193D08u, ctx, ram)) return;
        ctx->S32[29] = ctx->S32[29] + unchecked((int)0xFFFFFFD0u);
        Ps2Memory.Write128(ctx, ram, ctx->U32[29] + 0x00000020u, ctx->Q16);
        Ps2Memory.Write64(ctx, ram, ctx->U32[29] + 0x00000010u, ctx->U64[31]);
        ctx->U64[31] = 0x00193D1CUL;
        // Register 16 keeps the object pointer; sub_0017C688 runs on it first, so the stores below
        // overwrite anything it leaves at these offsets.
        ctx->U64[16] = ctx->U64[4] + ctx->U64[0];
        sub_0017C688(ctx, ram);
        // Stores 0x004B3500 at offset 0x18, the same value sub_00193BB8 and sub_00193C30 use, and
        // 0x004B23A0 at offset 0x00.
        ctx->S32[3] = 0x004B0000;
        ctx->S32[2] = 0x004B0000;
        ctx->S32[3] = ctx->S32[3] + 0x00003500;
        ctx->S32[2] = ctx->S32[2] + 0x000023A0;
        // Writes the vector (0, 0, -1.0) at 0xBC, 0xC0 and 0xC4, with 0xBF800000 as the bit
        // pattern of -1.0 and register 5 pointing at 0xBC.
        ctx->S32[1] = unchecked((int)0xBF800000u);
        ctx->SetFpuBits(0, ctx->U32[1]);
        ctx->S32[5] = ctx->S32[16] + 0x000000BC;
        Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 0x00000018u, ctx->U32[3]);
        ctx->S32[6] = 0x00000001;
        Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 0x00000000u, ctx->U32[2]);
        ctx->U64[4] = ctx->U64[16] + ctx->U64[0];
        Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 0x000000BCu, ctx->U32[0]);
        Ps2Memory.Write32(ctx, ram, ctx->U32[5] + 0x00000008u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->U32[5] + 0x00000004u, ctx->U32[0]);
        // Zeroes 12 bytes on the stack that are later copied to offsets 0xB0 to 0xBB.
        Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 0x00000008u, ctx->U32[0]);
        Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 0x00000004u, ctx->U32[0]);
        Ps2Memory.Write32(ctx, ram, ctx->U32[29] + 0x00000000u, ctx->U32[0]);
        // Sets f0 to 10.0 and f1 to 20.0; the next two patterns are built by OR-ing a low half
        // into an upper half, giving 0x3F060A93 and 0x3F490FDC, and are stored as they are.
        ctx->S32[1] = unchecked((int)0x41200000u);
        ctx->SetFpuBits(0, ctx->U32[1]);
        ctx->S32[1] = unchecked((int)0x41A00000u);
        ctx->SetFpuBits(1, ctx->U32[1]);
        ctx->S32[1] = unchecked((int)0x3F060000u);
        ctx->U64[1] = ctx->U64[1] | 0x00000A93UL;
        ctx->SetFpuBits(2, ctx->U32[1]);
        ctx->S32[1] = unchecked((int)0x3F490000u);
        ctx->U64[1] = ctx->U64[1] | 0x00000FDCUL;
        ctx->SetFpuBits(3, ctx->U32[1]);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->U32[29] + 0x00000007u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->U32[29] + 0x00000000u);
        ctx->S32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->U32[29] + 0x00000008u);
        // Copies the zeroed 12 bytes to 0xB0, then stores f0 to f3 at 0xC8, 0xCC, 0xD0 and 0xD4
        // and the integer 1 at 0xD8.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->U32[16] + 0x000000B7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->U32[16] + 0x000000B0u);
        Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 0x000000B8u, ctx->U32[3]);
        Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 0x000000C8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 0x000000CCu, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 0x000000D0u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 0x000000D4u, ctx->GetFpuBits(3));
        ctx->U64[31] = 0x00193DB8UL;
        Ps2Memory.Write32(ctx, ram, ctx->U32[16] + 0x000000D8u, ctx->U32[6]);
        // sub_0017E208 receives the object, the address of the 0xBC vector and 1 in registers 4, 5
        // and 6; afterwards the object pointer is returned in register 2.
        sub_0017E208(ctx, ram);
        ctx->U64[2] = ctx->U64[16] + ctx->U64[0];
        ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ctx->U32[29] + 0x00000010u);
        ctx->Q16 = Ps2Memory.Read128(ctx, ram, ctx->U32[29] + 0x00000020u);
        ctx->S32[29] = ctx->S32[29] + 0x00000030;
        RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
    }
}
