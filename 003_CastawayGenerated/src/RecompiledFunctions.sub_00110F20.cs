/*
 * Checks the pointer passed in register 4. If it and the array base in register 5 are non-zero and
 * bit 0x2 of the word it points at is set, it runs two similar passes, and each pass builds a
 * scratch record on the stack and hands it to a worker routine. Each pass picks a 64-byte element
 * of the array by an index held at the pointer, and follows a table pointer at pointer+0x60 to a
 * signed offset and a function pointer. It then calls sub_00122730, then that function pointer,
 * then sub_003F0148 or sub_003EFFC0 with the element and the record at the stack base. Afterwards
 * it compares two groups of three floats and, when all three pairs match and bit 0x8 is set,
 * clears bit 0x2 so a later call skips the body. Every path past the entry check restores the
 * saved registers from a 256-byte frame before OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_00110F20(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the method returns at once, before
        // the stack frame is reserved, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x110f20u, ctx, ram)) return;
        // Register 29 acts as the stack pointer: 256 bytes are reserved here and released by the
        // matching +0x100 at the end. Vector registers 16 to 22 go to 0x80..0xe0, register 31 to
        // 0x70, and the FPU registers 20 and 21 to 0xf0 and 0xf8.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xa0u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(22));
        // Register 0 reads as zero (MIPS convention), so this and similar "+ register 0" lines are
        // plain copies; register 20 keeps the first argument across the later calls.
        ctx->SetU64(0x14, ctx->GetU64(0x4) + ctx->GetU64(0x0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xe0u, ctx->GetVec(16));
        // Register 22 keeps the array base from register 5; each pass later adds index*64 to it.
        ctx->SetU64(0x16, ctx->GetU64(0x8) + ctx->GetU64(0x0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xd0u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xc0u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xb0u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetU64(0x1f));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xf8u, ctx->GetFpuBits(0x15));
        // A zero first argument skips the whole body and goes straight to the register restore.
        bool bc1fl_temp_0 = ctx->GetU64(0x14) == ctx->GetU64(0x0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xf0u, ctx->GetFpuBits(0x14));
        // These flags record whether a path has already reloaded vector 16 or 17 from the frame,
        // so the common tail does not load them a second time on that path.
        bool restoreVec16 = true;
        bool restoreVec17 = true;
        if(!bc1fl_temp_0)
        {
            bool bc1fl_temp_1 = ctx->GetU64(0x5) == ctx->GetU64(0x0);
            // Vector 16 is reloaded before the branch is decided; the skip path clears
            // restoreVec16 because this read already restored it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xe0u));
            if(bc1fl_temp_1)
            {
                restoreVec16 = false;
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x14)));
                // Only bit 0x2 of the first word decides whether the passes run; the clearing step
                // near the end turns this bit off.
                ctx->SetU64(0x2, ctx->GetU64(0x2) & 0x2ul);
                bool beq_temp_0 = ctx->GetU64(0x2) == ctx->GetU64(0x0);
                // Register 3 points at a 6-byte field at sp+0x28; this write and the five below
                // zero all six bytes of it.
                ctx->SetS32(0x3, ctx->GetS32(0x1d) + 0x28);
                if(beq_temp_0)
                {
                    restoreVec16 = false;
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x14) + 0x3cu));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x14) + 0x40u));
                    ctx->SetS32(0x5, unchecked((int)0x004a0000));
                    // Index for the first pass, read from offset 0x38; it is scaled by 64 below.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x14) + 0x38u));
                    ctx->SetS32(0x12, ctx->GetS32(0x1d) + 0x50);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(0x1d) + 0x28u, (byte)ctx->GetU32(0x0));
                    ctx->SetS32(0x13, ctx->GetS32(0x1d) + 0x40);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(0x3) + 0x5u, (byte)ctx->GetU32(0x0));
                    ctx->SetS32(2, (int)(ctx->GetU32(0x2) << 6));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(0x3) + 0x1u, (byte)ctx->GetU32(0x0));
                    // Element address = array base + index*64; for example, index 3 gives base +
                    // 192. Register 21 carries it to sub_003F0148.
                    ctx->SetS32(0x15, ctx->GetS32(0x16) + ctx->GetS32(0x2));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(0x3) + 0x2u, (byte)ctx->GetU32(0x0));
                    ctx->SetU64(0x4, ctx->GetU64(0x12) + ctx->GetU64(0x0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(0x3) + 0x3u, (byte)ctx->GetU32(0x0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(0x3) + 0x4u, (byte)ctx->GetU32(0x0));
                    ctx->SetS32(1, unchecked((int)0x3f800000));
                    ctx->SetFpuBits(0x15, ctx->GetU32(0x1));
                    // 0x004a0000 + 0xfffffdc4 wraps in 32 bits to 0x0049fdc4; the float stored
                    // there becomes FPU 20, which is then multiplied by the floats at +0x3c and
                    // +0x40.
                    ctx->SetFpuBits(0x14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x5) + 0xfffffdc4u));
                    ctx->SetS32(0x10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x14) + 0x60u));
                    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                    // The signed halfword at table+0x18 is an offset from the first argument; it
                    // is added to register 20 to give the second argument of the indirect call.
                    ctx->SetS32(0x11, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x10) + 0x18u));
                    ctx->SetS32(0x10, ctx->GetS32(0x10) + 0x18);
                    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
                    // Register 31 is set to the address just after each call site before the call,
                    // the same value a MIPS jump-and-link would leave.
                    ctx->SetU64(0x1f, 0x110fd4ul);
                    ctx->SetS32(0x11, ctx->GetS32(0x14) + ctx->GetS32(0x11));
                    // Called with register 4 = sp+0x50, the same buffer later passed as the third
                    // argument (register 6) of the indirect call.
                    sub_00122730(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10) + 0x4u));
                    ctx->SetU64(0x6, ctx->GetU64(0x12) + ctx->GetU64(0x0));
                    ctx->SetU64(0x5, ctx->GetU64(0x11) + ctx->GetU64(0x0));
                    ctx->SetU64(0x4, ctx->GetU64(0x13) + ctx->GetU64(0x0));
                    uint jalr_target_0 = ctx->GetU32(0x2);
                    ctx->SetU64(0x1f, 0x110fecul);
                    // The scaled float from FPU 20 is passed in FPU 12 to the indirect call, with
                    // sp+0x40 as its first argument.
                    ctx->SetFpuBits(0xc, ctx->GetFpuBits(0x14));
                    RuntimeDispatcher.CallIndirect(jalr_target_0, ctx, ram);
                    // Each Left/Right pair moves one unaligned 8-byte doubleword. These four pairs
                    // copy 16 bytes from sp+0x40 to sp+0x00, so the record at the stack base
                    // starts with what the indirect call wrote at sp+0x40.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(0x1d) + 0x47);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(0x1d) + 0x40);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(0x1d) + 0x4f);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(0x1d) + 0x48);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(0x1d) + 0x7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(0x1d));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(0x1d) + 0xf);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(0x1d) + 0x8);
                    ctx->SetFpuBits(0xc, ctx->GetFpuBits(0x15));
                    // sp+0x40..0x4b is cleared and then copied to sp+0x10..0x1b, giving the record
                    // three zero words at 0x10.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x40u, ctx->GetU32(0x0));
                    ctx->SetU64(0x5, ctx->GetU64(0x1d) + ctx->GetU64(0x0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x48u, ctx->GetU32(0x0));
                    ctx->SetU64(0x4, ctx->GetU64(0x15) + ctx->GetU64(0x0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x44u, ctx->GetU32(0x0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(0x1d) + 0x47);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(0x1d) + 0x40);
                    ctx->SetS32(0x7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x1d) + 0x48u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(0x1d) + 0x17);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(0x1d) + 0x10);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x18u, ctx->GetU32(0x7));
                    // The same 12 bytes are refilled with the bit pattern held in FPU 21 and
                    // copied to sp+0x1c..0x27, giving three equal words there.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x13) + 0x8u, ctx->GetFpuBits(0x15));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x13) + 0x4u, ctx->GetFpuBits(0x15));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x40u, ctx->GetFpuBits(0x15));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(0x1d) + 0x47);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(0x1d) + 0x40);
                    ctx->SetS32(0x7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x1d) + 0x48u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(0x1d) + 0x23);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(0x1d) + 0x1c);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x24u, ctx->GetU32(0x7));
                    // Bit 0 of the word at sp+0x3c is set while its other bits stay as they were;
                    // this ends the record setup before the worker call.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x1d) + 0x3cu));
                    ctx->SetU64(0x2, ctx->GetU64(0x2) | 0x1ul);
                    ctx->SetU64(0x1f, 0x111070ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x3cu, ctx->GetU32(0x2));
                    // Worker for the first pass: register 4 holds the chosen array element and
                    // register 5 holds the record at sp.
                    sub_003F0148(ctx, ram);
                    // The second pass repeats the first with other slots: index from +0x34, table
                    // offset at +0x20, buffer at sp+0x60. Register 12 is not reloaded before its
                    // indirect call here.
                    ctx->SetS32(0x11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x14) + 0x60u));
                    ctx->SetS32(0x12, ctx->GetS32(0x1d) + 0x60);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x14) + 0x34u));
                    ctx->SetU64(0x4, ctx->GetU64(0x12) + ctx->GetU64(0x0));
                    ctx->SetS32(0x10, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x11) + 0x20u));
                    ctx->SetS32(2, (int)(ctx->GetU32(0x2) << 6));
                    ctx->SetS32(0x11, ctx->GetS32(0x11) + 0x20);
                    ctx->SetS32(0x15, ctx->GetS32(0x16) + ctx->GetS32(0x2));
                    ctx->SetU64(0x1f, 0x111098ul);
                    ctx->SetS32(0x10, ctx->GetS32(0x14) + ctx->GetS32(0x10));
                    sub_00122730(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x11) + 0x4u));
                    ctx->SetU64(0x6, ctx->GetU64(0x12) + ctx->GetU64(0x0));
                    ctx->SetU64(0x5, ctx->GetU64(0x10) + ctx->GetU64(0x0));
                    uint jalr_target_1 = ctx->GetU32(0x2);
                    ctx->SetU64(0x1f, 0x1110acul);
                    ctx->SetU64(0x4, ctx->GetU64(0x13) + ctx->GetU64(0x0));
                    RuntimeDispatcher.CallIndirect(jalr_target_1, ctx, ram);
                    // Registers 4 and 5 hold only the copied data here; they are set to the real
                    // arguments just below.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(0x1d) + 0x47);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(0x1d) + 0x40);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(0x1d) + 0x4f);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(0x1d) + 0x48);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(0x1d) + 0x7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(0x1d));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(0x1d) + 0xf);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(0x1d) + 0x8);
                    ctx->SetFpuBits(0xc, ctx->GetFpuBits(0x15));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x40u, ctx->GetU32(0x0));
                    ctx->SetU64(0x4, ctx->GetU64(0x15) + ctx->GetU64(0x0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x48u, ctx->GetU32(0x0));
                    ctx->SetU64(0x5, ctx->GetU64(0x1d) + ctx->GetU64(0x0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x44u, ctx->GetU32(0x0));
                    // Registers 2 and 3 take over the temporary role that 6 and 7 had in the first
                    // pass; the stack layout written is the same.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(0x1d) + 0x47);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(0x1d) + 0x40);
                    ctx->SetS32(0x3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x1d) + 0x48u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(0x1d) + 0x17);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(0x1d) + 0x10);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x18u, ctx->GetU32(0x3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x13) + 0x4u, ctx->GetFpuBits(0x15));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x13) + 0x8u, ctx->GetFpuBits(0x15));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x40u, ctx->GetFpuBits(0x15));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(0x1d) + 0x47);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(0x1d) + 0x40);
                    ctx->SetS32(0x3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x1d) + 0x48u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(0x1d) + 0x23);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(0x1d) + 0x1c);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x24u, ctx->GetU32(0x3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x1d) + 0x3cu));
                    ctx->SetU64(0x2, ctx->GetU64(0x2) | 0x1ul);
                    ctx->SetU64(0x1f, 0x111130ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1d) + 0x3cu, ctx->GetU32(0x2));
                    // Worker for the second pass, called with the element chosen by the +0x34
                    // index and the rebuilt record at sp.
                    sub_003EFFC0(ctx, ram);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x14) + 0xcu));
                    ctx->SetS32(2, ctx->GetS32(0x14) + 0xc);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x14) + 0x28u));
                    ctx->SetS32(0x3, ctx->GetS32(0x14) + 0x28);
                    // Register 4 starts at 0 and becomes 1 only when the floats at +0x0c, +0x10
                    // and +0x14 each compare equal to those at +0x28, +0x2c and +0x30; the first
                    // mismatch ends the checks.
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                    bool bc1fl_temp_2 = !ctx->Cop1Condition;
                    ctx->SetU64(0x4, ctx->GetU64(0x0) + ctx->GetU64(0x0));
                    if(!bc1fl_temp_2)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x2) + 0x4u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x3) + 0x4u));
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                        if(ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x2) + 0x8u));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x3) + 0x8u));
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                            if(ctx->Cop1Condition)
                            {
                                ctx->SetS32(4, 1);
                            }
                        }
                    }
                    bool beq_temp_1 = ctx->GetU64(0x4) == ctx->GetU64(0x0);
                    // Vector 16 is restored before the branch, so both outcomes below clear
                    // restoreVec16.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(0x1d) + 0xe0u));
                    if(beq_temp_1)
                    {
                        restoreVec16 = false;
                    }
                    else
                    {
                        // The first word is read again because the calls above may have changed
                        // it.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x14)));
                        ctx->SetU64(0x2, ctx->GetU64(0x3) & 0x8ul);
                        bool beq_temp_2 = ctx->GetU64(0x2) == ctx->GetU64(0x0);
                        // Vector 17 is reloaded here; the path where bit 0x8 is clear marks both
                        // vectors as restored.
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(0x1d) + 0xd0u));
                        if(beq_temp_2)
                        {
                            restoreVec16 = false;
                            restoreVec17 = false;
                        }
                        else
                        {
                            // SetS32 sign-extends 0xffff0000 to 0xffffffffffff0000; OR-ing in
                            // 0xfffd gives a mask with only bit 0x2 clear. For example, a word of
                            // 0x0000000a becomes 0x00000008.
                            ctx->SetS32(2, unchecked((int)0xffff0000));
                            ctx->SetU64(0x2, ctx->GetU64(0x2) | 0xfffdul);
                            ctx->SetU64(0x2, ctx->GetU64(0x3) & ctx->GetU64(0x2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x14), ctx->GetU32(0x2));
                        }
                    }
                }
            }
        }
        // The shared tail runs on every path past the entry check. It reloads the registers saved
        // at entry, except those a branch has already restored, and pops the 256-byte frame.
        if (restoreVec16)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(0x1d) + 0xe0u));
        }
        if (restoreVec17)
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(0x1d) + 0xd0u));
        }
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(0x1d) + 0xc0u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(0x1d) + 0xb0u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(0x1d) + 0xa0u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(0x1d) + 0x90u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(0x1d) + 0x80u));
        ctx->SetU64(0x1f, Ps2Memory.Read64(ctx, ram, ctx->GetU32(0x1d) + 0x70u));
        ctx->SetFpuBits(0x15, Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x1d) + 0xf8u));
        ctx->SetFpuBits(0x14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x1d) + 0xf0u));
        ctx->SetS32(0x1d, ctx->GetS32(0x1d) + 0x100);
        // Control goes back through the dispatcher using the return address restored into register
        // 31 just above.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(0x1f));
    }

}
