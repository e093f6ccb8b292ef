/*
 * Two routines work on an emulated register file and byte-addressed RAM. They pass arguments in
 * registers 4 to 6 and return values in register 2, with register 29 as the stack pointer and
 * register 31 as the return address. sub_004465D8 takes an object and a second argument, clears
 * whatever its field 0x20 slot holds when field 0x24 is set, builds a new entry, stamps it with a
 * global counter and a 24-bit value computed from the second argument, and links results through
 * fields 0x14, 0x20 and 0x2C. sub_00446860 runs sub_00445830 and sub_004474E8 on its two arguments
 * and, unless bit 1 of field 0x60 is set, makes the same table-driven call whose result lands in
 * field 0x14. Both fill sp+0x10..0x2C with 1.0f, then call sub_002C11F8, sub_00100FD0 and finally
 * sub_002C1210 on the buffer at sp+0x30.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_004465D8 @ 0x004465d8
    public static unsafe void sub_004465D8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled entry at this address, the body is skipped
        // before any frame is allocated, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x004465d8u, ctx, ram)) return;
        // Reserves a 0x90-byte frame; the 128-bit saves of registers 16 to 19 and the 64-bit save
        // of register 31 must be matched by the loads and the +0x90 at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -0x90);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(18));
        // Adding register 0, which the code treats as zero, is a plain copy: register 17 keeps the
        // object across every call below, and register 18 keeps the second argument at the next
        // move.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x24u));
        // Field 0x24 acts as a gate: when it is zero, the whole clearing block is skipped and the
        // slot at field 0x20 is not touched.
        var _l4465e4_e = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!_l4465e4_e)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            // If the slot that field 0x20 points to is already empty, it is only cleared again;
            // the slot named by field 0x2C is left as it is on this path.
            if ((ctx->GetU64(5) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                // A nonzero word at +4 of the held entry sends that word, the entry and 1 to
                // sub_0040DFA0 instead of taking the counted path below.
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    // Register 31 is set to the address after each call, which the callee's
                    // OnReturn receives as its return target.
                    ctx->SetU64(31, 0x00446624ul);
                    ctx->SetS32(6, 1);
                    sub_0040DFA0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20u));
                }
                else
                {
                    // The 16-bit count at +0x0C is read unsigned, decremented, stored, then
                    // re-read sign-extended; a count of 1 becomes 0 and triggers the call, while 0
                    // wraps to 0xFFFF, reads back as -1 and skips it.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x0Cu));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0x0Cu, (ushort)ctx->GetU32(2));
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x0Cu));
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20u));
                    }
                    else
                    {
                        // Table dispatch: the entry's first word points to a table whose signed
                        // halfword at +8 is added to the entry pointer to form the first argument,
                        // and whose word at +0x0C is the call target.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x08u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0Cu));
                        var _l446650_t0 = (uint)ctx->GetU32(3);
                        ctx->SetU64(31, 0x00446658ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_l446650_t0, ctx, ram);
                        // Calls can overwrite register 2, so the slot pointer is reloaded from
                        // field 0x20 before it is cleared.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20u));
                    }
                }
                // After either branch above, both the slot at field 0x20 and the slot at field
                // 0x2C are set to zero.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2Cu));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // Field 4, when nonzero, is passed to sub_004129C8 together with the object.
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x0044667cul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_004129C8(ctx, ram);
        }
        // 0x3F800000 is the IEEE single-precision bit pattern of 1.0; it goes to float register 1
        // and to sp+0x20..0x2C, and those words are then copied one by one to sp+0x10..0x1C.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(29) + 0x20);
        ctx->SetS32(3, ctx->GetS32(29) + 0x10);
        ctx->SetS32(19, ctx->GetS32(29) + 0x30);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetFpuBits(1));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0Cu, ctx->GetFpuBits(1));
        ctx->SetS32(16, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x08u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x04u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x04u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x04u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x08u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0Cu));
        ctx->SetU64(31, 0x004466ccul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0Cu, ctx->GetFpuBits(1));
        // Register 4 holds sp+0x30 here, the buffer later passed to sub_00100FD0 and sub_002C1210.
        sub_002C11F8(ctx, ram);
        ctx->SetS32(3, 8);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // The control block at sp is set to byte 0 = 1, halfword 2 = 0, word 4 = 0 and word 8 = 8;
        // sub_00100FD0 then gets sp+0x30, 1 and 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08u, ctx->GetU32(3));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x04u, ctx->GetU32(0));
        ctx->SetS32(5, 1);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x00u, (byte)ctx->GetU32(16));
        ctx->SetU64(31, 0x004466f0ul);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x02u, (ushort)ctx->GetU32(0));
        sub_00100FD0(ctx, ram);
        // The word left at sp+0x30 is used as a pointer: the second argument goes to its first
        // word, byte 0x0F is set to 68, byte 0x0E is cleared and 0x40 is ORed into halfword 0x0C.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetS32(2, 3);
        // The control block is rewritten to byte 0 = 1, word 4 = 3 and word 8 = 0, and it becomes
        // the second argument of the table call below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x04u, ctx->GetU32(2));
        ctx->SetS32(4, 68);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0u, (byte)ctx->GetU32(16));
        ctx->SetS32(7, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08u, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(18));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 0x0Fu, (byte)ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0x0Eu, (byte)ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
        // The pointer read from 0x4A0000+0x728 is dispatched like the entry above, using the
        // adjustment at +0x118 and the target at +0x11C of its table; the return value is kept in
        // field 0x14.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x728u));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0x0Cu));
        ctx->SetU64(2, (ctx->GetU64(2) | 0x40ul));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0x0Cu, (ushort)ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x118u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x11Cu));
        var _l446744_t1 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 0x0044674cul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_l446744_t1, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x14u, ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(17) + 0x20);
        // Field 0x24 is read again after the calls; when it is zero, sub_0044DAD0 and sub_004021D8
        // each get the address of field 0x20 or 0x2C with 1 and 0, and both paths continue with
        // the same first argument.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5832704);
        }
        else
        {
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 0x0044676cul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0044DAD0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(17) + 0x2C);
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 0x0044677cul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004021D8(ctx, ram);
            ctx->SetS32(4, 5832704);
        }
        ctx->SetS32(5, 24);
        ctx->SetS32(6, 8);
        // Register 16 captures field 0x20 before the calls. The result of sub_00456030, which
        // takes what sub_00412C50 (given 0x590000+7152, 24 and 8) returns, is stored into the slot
        // that field 0x20 named at this point.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20u));
        ctx->SetU64(31, 0x00446794ul);
        ctx->SetS32(4, ctx->GetS32(4) + 7152);
        sub_00412C50(ctx, ram);
        ctx->SetU64(31, 0x0044679cul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00456030(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetS32(5, 4849664);
        // Post-increment of the global counter at 0x4A0000+0x418C: with a stored 5, the entry gets
        // 5 at +8 and the global becomes 6.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x418Cu));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20u));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x418Cu, ctx->GetU32(2));
        // The packed write to +0x10 of the entry happens only when the second argument is nonzero.
        var _l446934_e = (ctx->GetU64(18) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x08u, ctx->GetU32(6));
        if (!_l446934_e)
        {
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x1Au));
            ctx->SetS32(7, 16711680);
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x10u));
            ctx->SetU64(7, (ctx->GetU64(7) | 0xFFFFul));
            ctx->SetS32(3, (int)(uint)((uint)ctx->GetS32(3) >> 3));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0x1Bu));
            {
                // Each multiply also sets LO and HI to the low and high 32 bits of the 64-bit
                // product; only the low half is kept in the destination register.
                var _l446974_full = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)unchecked((int)_l446974_full);
                ctx->HI = (ulong)unchecked((int)(_l446974_full >> 32));
                ctx->SetS32(3, (int)_l446974_full);
            }
            ctx->SetZ32(8, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x12u));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x14u));
            ctx->SetS32(4, (int)(uint)((uint)ctx->GetS32(4) >> 3));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20u));
            ctx->SetS32(9, -16777216);
            {
                var _l446974_full2 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)unchecked((int)_l446974_full2);
                ctx->HI = (ulong)unchecked((int)(_l446974_full2 >> 32));
                ctx->SetS32(4, (int)_l446974_full2);
            }
            {
                var _l44697c_full = (long)ctx->GetS32(3) * (long)ctx->GetS32(8);
                ctx->LO = (ulong)unchecked((int)_l44697c_full);
                ctx->HI = (ulong)unchecked((int)(_l44697c_full >> 32));
                ctx->SetS32(3, (int)_l44697c_full);
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x10u));
            // The value is (byte 0x1A >> 3) * half 0x10 * half 0x12 + (byte 0x1B >> 3) * half
            // 0x14; for example, 32, 64, 64, 16 and 64 give 4*64*64 + 2*64 = 16512 (0x4080).
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(9)));
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(7)));
            // Masks 0xFF000000 and 0x00FFFFFF keep the entry's top byte and replace its low 24
            // bits with the value; any bits of the value at or above 0x1000000 are dropped.
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x10u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
        // The second argument is stored at +0x14 of the entry even when it is zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x14u, ctx->GetU32(18));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2Cu));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
        ctx->SetU64(31, 0x00446844ul);
        // The slot named by field 0x2C receives the counter value that was stamped at +8 of the
        // entry.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0u, ctx->GetU32(3));
        // sub_002C1210 is called on sp+0x30 with 2 as the second argument, after all work that
        // began with sub_002C11F8.
        sub_002C1210(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40u));
        // Saved registers and the return address are reloaded before the frame is released;
        // OnReturn then hands control to the address in register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 0x90);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00446860 @ 0x00446860
    public static unsafe void sub_00446860(CpuContext* ctx, byte* ram)
    {
        // This is the same early exit as above when the dispatcher has taken this entry.
        if (RuntimeDispatcher.CheckEntry(0x00446860u, ctx, ram)) return;
        // The 0x80-byte frame saves registers 16 to 18 and 31; the object goes to register 17 and
        // the second argument to register 16, so both survive the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -0x80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetU64(31));
        ctx->SetU64(31, 0x00446880ul);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // sub_00445830 runs first, with the incoming arguments still in registers 4 and 5.
        sub_00445830(ctx, ram);
        // This repeats the 1.0f setup and the sub_002C11F8 call on sp+0x30 from sub_004465D8, with
        // register 18 holding that buffer address.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(29) + 0x20);
        ctx->SetS32(3, ctx->GetS32(29) + 0x10);
        ctx->SetS32(18, ctx->GetS32(29) + 0x30);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetFpuBits(1));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0Cu, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x08u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x04u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x04u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x04u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x08u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x08u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0Cu));
        ctx->SetU64(31, 0x004468ccul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0Cu, ctx->GetFpuBits(1));
        sub_002C11F8(ctx, ram);
        ctx->SetS32(2, 1);
        ctx->SetS32(3, 8);
        // The control block is set to byte 0 = 1, halfword 2 = 0, word 4 = 0 and word 8 = 8 for
        // sub_00100FD0(sp+0x30, 1, 0); unlike in sub_004465D8, it is not rewritten before the
        // table call.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x00u, (byte)ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08u, ctx->GetU32(3));
        ctx->SetS32(5, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x04u, ctx->GetU32(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x004468f4ul);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x02u, (ushort)ctx->GetU32(0));
        sub_00100FD0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00446904ul);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        // sub_004474E8 gets the object, the second argument and the control block at sp.
        sub_004474E8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x60u));
        // Only bit 1 of field 0x60 survives the shift and mask: 6 gives 3 then 1 and skips the
        // call, while 4 gives 2 then 0 and makes it.
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, 4849664);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // This is the same table dispatch through the pointer at 0x4A0000+0x728 (adjustment at
            // +0x118, target at +0x11C), with sp as the second argument; its result is stored in
            // field 0x14.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x728u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x118u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x11Cu));
            var _l446930_t2 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x00446938ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_l446930_t2, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x14u, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x00446948ul);
        ctx->SetS32(5, 2);
        // Both branches leave sp+0x30 in register 4, so sub_002C1210 gets that buffer with 2 as
        // the second argument either way.
        sub_002C1210(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40u));
        // Registers 16 to 18 and 31 are reloaded before the 0x80-byte frame is released and
        // control returns through OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + 0x80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
