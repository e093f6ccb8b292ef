/*
 * Works on 64-byte blocks of sixteen 32-bit floats laid out as four 16-byte rows, with guest
 * registers held in ctx and guest memory in ram. The routines multiply two blocks with VU0
 * multiply-accumulate, add a combination of the first three rows to the fourth, make sixteen
 * indirect calls (one per element), fill a block with one value, and copy a column of three
 * floats. Each routine first asks the dispatcher whether the entry is already handled, saves the
 * registers it uses on the guest stack, and returns through OnReturn with register 31. The two
 * vector routines call sub_004894F0 before their math and sub_00489540 after it.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Builds a new block at register 4 from the blocks at registers 4, 5 and 6. Output row i is
    /// row 0 of the block at register 6 times x, plus row 1 times y, plus row 2 times z, plus row 3
    /// times w, where (x, y, z, w) is row i of the block at register 5. For example, an input row
    /// of (0, 0, 0, 1) copies row 3 of the register 6 block.
    /// </summary>
    public static void sub_003DB2C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the body is skipped
        // completely.
        if (RuntimeDispatcher.CheckEntry(0x003DB2C8, ctx, ram))
        {
            return;
        }
        // Makes a 64-byte frame: three full 128-bit registers at offsets 48, 32 and 16, and the
        // return address at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        // Register 0 reads as zero, so adding it copies the value. The three pointer arguments
        // move into saved registers 16 to 18 so they survive the call below.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is loaded with the guest address that follows the call, because the callee's
        // OnReturn resumes through it.
        ctx->SetU64(31, 0x003DB2ECUL);
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        sub_004894F0(ctx, ram);
        // All four rows of the block at register 6 are loaded before any store. So the output can
        // overwrite that block and still give the same result.
        ctx->VF[4] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(16)));
        ctx->VF[5] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 16U));
        ctx->VF[6] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 32U));
        ctx->VF[7] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 48U));
        ctx->VF[8] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(17)));
        // Mask 15 writes all four lanes. The accumulator gathers the row-times-lane products in
        // order x, y, z, and the last step adds the w term straight into a VF register.
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 0)), 15U);
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 1))), 15U);
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(6), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 2))), 15U);
        Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(7), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 3))), 15U);
        ctx->VF[10] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 16U));
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(10), 0)), 15U);
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(10), 1))), 15U);
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(6), Ps2Vu0.BroadcastBc(ctx->ReadVf(10), 2))), 15U);
        Ps2Vu0.SetVf(ctx, 8, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(7), Ps2Vu0.BroadcastBc(ctx->ReadVf(10), 3))), 15U);
        // Output row 0 is stored only after input row 1 has been read. Each output row is stored
        // only after the input row at the same offset has been loaded, so register 4 may equal
        // register 5.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18), Vector128.AsUInt32(ctx->ReadVf(9)));
        ctx->VF[11] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 32U));
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(11), 0)), 15U);
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(11), 1))), 15U);
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(6), Ps2Vu0.BroadcastBc(ctx->ReadVf(11), 2))), 15U);
        Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(7), Ps2Vu0.BroadcastBc(ctx->ReadVf(11), 3))), 15U);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 16U, Vector128.AsUInt32(ctx->ReadVf(8)));
        // Register VF10 is reused for the fourth input row because the second row's result has
        // already moved into VF8.
        ctx->VF[10] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 48U));
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(10), 0)), 15U);
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(10), 1))), 15U);
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(6), Ps2Vu0.BroadcastBc(ctx->ReadVf(10), 2))), 15U);
        Ps2Vu0.SetVf(ctx, 8, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(7), Ps2Vu0.BroadcastBc(ctx->ReadVf(10), 3))), 15U);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 32U, Vector128.AsUInt32(ctx->ReadVf(9)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(18) + 48U, Vector128.AsUInt32(ctx->ReadVf(8)));
        ctx->SetU64(31, 0x003DB364UL);
        sub_00489540(ctx, ram);
        // Restores the saved registers and return address in the reverse layout of the prologue,
        // then releases the 64-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Updates row 3 of the block at register 4 in place. It adds row 0 times v.x, row 1 times v.y
    /// and row 2 times v.z, where v is read from register 5. For example, v = (1, 2, 3) adds row0 +
    /// 2*row1 + 3*row2 to row 3. The block's address is returned in register 2.
    /// </summary>
    public static void sub_003DB380(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DB380, ctx, ram))
        {
            return;
        }
        // Makes a 48-byte frame holding two full registers and the return address.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003DB39CUL);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_004894F0(ctx, ram);
        // Reads the two quadwords at the vector address and the one 16 bytes after it, so that the
        // vector can start at any byte.
        ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16)));
        ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 16U));
        // SA is the low four address bits times 8. An address ending in 0x4 gives 32. Qfsrv shifts
        // the 256-bit pair, register 9 high and register 8 low, right by that many bits and keeps
        // the low 128.
        ctx->SA = (((ctx->GetU32(16) ^ 0U) & 15) * 8);
        ctx->SetVec(10, Ps2Mmi.Qfsrv(ctx->GetVec(9), ctx->GetVec(8), ctx->SA));
        ctx->VF[8] = Vector128.AsSingle(ctx->GetVec(10));
        ctx->VF[4] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(17)));
        ctx->VF[5] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 16U));
        ctx->VF[6] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 32U));
        ctx->VF[7] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 48U));
        // Mask 14 is used here instead of 15, so one lane of the accumulator and of VF9 and VF7 is
        // left out of the update.
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 0)), 14U);
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 1))), 14U);
        Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(6), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 2))), 14U);
        // Row 3 is the only row written back. Rows 0 to 2 are read but never stored.
        Ps2Vu0.SetVf(ctx, 7, Ps2Float.VecAdd(ctx->ReadVf(7), ctx->ReadVf(9)), 14U);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 48U, Vector128.AsUInt32(ctx->ReadVf(7)));
        ctx->SetU64(31, 0x003DB3DCUL);
        sub_00489540(ctx, ram);
        // Register 2 gets the block address after the call, so the caller receives its first
        // argument back.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls a function once for each of the sixteen floats in the block at register 5, in row
    /// order. Each call receives a copy of the float on the stack. Before each call it reads a
    /// table pointer at offset 24 of the object at register 4. From that table it takes a signed
    /// 16-bit adjustment at +56 and a function address at +60. The object address is returned in
    /// register 2.
    /// </summary>
    public static void sub_003DB3F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DB3F8, ctx, ram))
        {
            return;
        }
        // Makes a 112-byte frame. Offsets 0 to 15 are a scratch slot below the saved return
        // address at 16, and that slot holds the float passed by address.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        // Register 3 is the row index, starting at 0, and register 2 is the index times 16, the
        // byte offset of that row.
        ctx->SetS32(2, ((int)ctx->GetU32(3) << 4));
        bool more;
        do
        {
            ctx->SetS32(19, (ctx->GetS32(3) + 1));
            ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(20)));
            // Register 17 counts down from 3 and is tested after its decrement, so the inner loop
            // runs 4 times: 3 to 2, 2 to 1 and 1 to 0 continue, and 0 to -1 stops.
            ctx->SetS32(17, 3);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24U)));
            while (true)
            {
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                // The float is taken through an FPU register and stored to the stack slot, so the
                // callee gets a pointer to a private copy in register 5 with size 4 in register 6.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(6, 4);
                ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56U)));
                ctx->SetS32(16, (ctx->GetS32(16) + 4));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60U)));
                ctx->SetS32(17, (ctx->GetS32(17) + -1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                uint ptr = ctx->GetU32(2);
                ctx->SetU64(31, 0x003DB460UL);
                // The first argument is the object address plus the signed adjustment read from
                // the table.
                ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(ptr, ctx, ram);
                if (ctx->GetS64(17) < 0L)
                {
                    break;
                }
                // Register 3 is not kept across the indirect call, so the table pointer is read
                // again from the object before the next element.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24U)));
            }
            // Row index i+1 is compared with 4, so the outer loop covers rows 0 to 3. Register 16
            // has already advanced by 16 in the inner loop, and the new row offset matches it.
            ctx->SetU64(3, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 4L) ? 1 : 0));
            more = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, ((int)ctx->GetU32(3) << 4));
        }
        while (more);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the same 4-by-4 walk and indirect call pattern as the routine above, with a 96-byte
    /// frame and the return address at offset 0. It differs in two ways. It passes the address of
    /// each float inside the block itself instead of a stack copy. It takes the adjustment from +48
    /// and the function from +52 of the table.
    /// </summary>
    public static void sub_003DB4A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DB4A0, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        ctx->SetS32(2, ((int)ctx->GetU32(3) << 4));
        bool more;
        do
        {
            ctx->SetS32(19, (ctx->GetS32(3) + 1));
            ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(20)));
            ctx->SetS32(17, 3);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 24U))));
            while (true)
            {
                // Register 5 receives the element address before register 16 steps by 4. The
                // callee therefore sees the current float in place and can write to it.
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(6, 4);
                ctx->SetS32(16, (ctx->GetS32(16) + 4));
                ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 48U))));
                ctx->SetS32(17, (ctx->GetS32(17) + -1));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52U))));
                uint num = ctx->GetU32(2);
                ctx->SetU64(31, 0x003DB500UL);
                ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(num, ctx, ram);
                if (ctx->GetS64(17) < 0L)
                {
                    break;
                }
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 24U))));
            }
            ctx->SetU64(3, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 4L) ? 1 : 0));
            more = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, ((int)ctx->GetU32(3) << 4));
        }
        while (more);
        ctx->SetU64(2, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48U)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0U)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes the bits of FPU register 12 into all sixteen words of the 64-byte block at register
    /// 4. If register 12 holds 1.0, every element becomes 1.0. The block address is returned in
    /// register 2.
    /// </summary>
    public static void sub_003DB540(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DB540, ctx, ram))
        {
            return;
        }
        // Offset 60 is written first and the rest follow in ascending order, so every word from 0
        // to 60 gets the same value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60U, ctx->GetFpuBits(12));
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52U, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56U, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies three floats from column j of the block at register 4 to register 6, where j is in
    /// register 5. The floats come from rows 0, 1 and 2, which are 16 bytes apart. For j = 2 it
    /// reads offsets 8, 24 and 40 and writes them to offsets 0, 4 and 8.
    /// </summary>
    public static void sub_003DB588(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DB588, ctx, ram))
        {
            return;
        }
        // Multiplying the column index by 4 turns it into a byte offset within a row. The element
        // address is also left in registers 2, 3 and 4.
        ctx->SetS32(5, ((int)ctx->GetU32(5) << 2));
        ctx->SetS32(2, (ctx->GetS32(4) + ctx->GetS32(5)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0U)));
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(1));
        // Offsets 16 and 32 are one and two rows further down the same column.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 16U)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 4U), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32U)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 8U), ctx->GetFpuBits(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
