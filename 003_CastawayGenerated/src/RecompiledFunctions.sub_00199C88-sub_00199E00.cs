/*
 * Two routines act on a record whose address arrives in register 4, working on a register context
 * over a flat RAM image. Each opens a stack frame below register 29, saves the registers it
 * reuses, does its work, restores them, and returns through RuntimeDispatcher.OnReturn with
 * register 31. sub_00199C88 calls sub_0019A0B8. When bits 8 to 15 of the record's word at +4 are
 * set, it calls sub_003065E8 for each set bit among bits 8 to 14 and zeroes seven slot words from
 * +64. sub_00199E00 walks those same seven slots and bits, then may make indirect calls gated on a
 * float product.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments: register 4 holds the record address. Register 0 is read as zero throughout, so
    /// sums with it act as copies or clears.
    /// </summary>
    public static unsafe void sub_00199C88(CpuContext* ctx, byte* ram)
    {
        // The routine passes its own entry address, and when CheckEntry returns true the whole
        // body is skipped with no frame or register changes.
        if (RuntimeDispatcher.CheckEntry(1678472u, ctx, ram))
        {
            return;
        }
        // The 144-byte frame holds eight 128-bit register saves at offsets 16 to 128 and the
        // 64-bit return address at offset 0, restored in the same slots at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        // Register 18 keeps the record address for the rest of the routine, because register 4 is
        // overwritten for each call.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
        // The return address is saved because every later call overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // If the word at +24 is nonzero, it is passed to sub_004525B8 and then cleared, so after
        // this block the field is always zero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            // Before each call, register 31 is set to the address just past that call site;
            // OnReturn later uses the saved value.
            ctx->SetU64(31, 1678536ul);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetU32(0));
        }
        ctx->SetU64(31, 1678552ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0019A0B8(ctx, ram);
        // The flags word at +4 is masked with 65280, which keeps bits 8 to 15. For example, 0x0300
        // gives a nonzero result and enters the block, while 0x00FF skips straight to the register
        // restore.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetU64(2, ctx->GetU64(2) & 65280ul);
        bool cond = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 is restored here so the skip path is complete. The taken path reuses
        // register 16 as a pointer and reloads it again after the loop.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        if (!cond)
        {
            // The word at +56 decides the ninth-argument register: a nonzero word is passed as-is,
            // and zero is replaced by 4915200 + 14400. Both branches otherwise pass the same
            // arguments.
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 56u));
            cond = ctx->GetU64(9) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!cond)
            {
                // Arguments for sub_003065E8: register 4 is the word at 5308416 + 19760 + 364,
                // register 5 is 4915200 + 14968, registers 6 and 7 are zero, and register 8 is 1.
                ctx->SetS32(5, 4915200);
                ctx->SetS32(3, ctx->GetS32(2) + 19760);
                ctx->SetS32(5, ctx->GetS32(5) + 14968);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 364u));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(8, 1);
                ctx->SetU64(31, 1678616ul);
                // Register 23 keeps 5308416 so the final call after the loop can rebuild the same
                // base address.
                ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003065E8(ctx, ram);
                ctx->SetS32(2, 5308416);
            }
            else
            {
                ctx->SetS32(16, 5308416);
                ctx->SetS32(5, 4915200);
                ctx->SetS32(2, ctx->GetS32(16) + 19760);
                ctx->SetS32(9, 4915200);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 364u));
                ctx->SetS32(5, ctx->GetS32(5) + 14968);
                ctx->SetS32(9, ctx->GetS32(9) + 14400);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 1678668ul);
                ctx->SetS32(8, 1);
                sub_003065E8(ctx, ram);
                // This branch carries 5308416 through register 16 and moves it into register 23
                // only after the call, so register 23 is set on both paths.
                ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(2, 5308416);
            }
            // Loop setup: register 22 is the base holding the first argument, register 19 walks a
            // word table at 4784128 + 8872, register 17 counts from 0, register 21 holds bit 8,
            // and register 16 points at the first slot at record + 64.
            ctx->SetS32(3, 4784128);
            ctx->SetS32(22, ctx->GetS32(2) + 19760);
            ctx->SetS32(19, ctx->GetS32(3) + 8872);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(21, 256);
            ctx->SetS32(20, 4915200);
            ctx->SetS32(16, ctx->GetS32(18) + 64);
            bool loopCond;
            do
            {
                // Each slot is zeroed on every pass, whether or not its flag bit is set.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                // The mask is 256 shifted by the counter, so passes 0 to 6 test bits 8 to 14; for
                // example, pass 2 uses 0x400.
                ctx->SetS32(3, (int)ctx->GetU32(21) << ((int)ctx->GetU32(17) & 31));
                // The flags word is read again from memory on every pass rather than reused from
                // before the loop.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(20) + 14992);
                if (!cond)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 364u));
                    // The ninth argument is table word i, paired with slot i because registers 19
                    // and 16 both advance 4 bytes per pass.
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1678752ul);
                    ctx->SetS32(8, 1);
                    sub_003065E8(ctx, ram);
                }
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(19, ctx->GetS32(19) + 4);
                // The loop continues while the counter is below 7, giving exactly seven passes:
                // slots at +64 through +88 and table words 0 through 6.
                ctx->SetU64(2, ctx->GetS64(17) < 7L ? 1u : 0u);
                loopCond = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            }
            while (loopCond);
            // A final call is made with register 5 set to 4915200 + 15008 and register 8 set to
            // zero. Register 4 comes from the same base word at +364 used earlier.
            ctx->SetS32(2, ctx->GetS32(23) + 19760);
            ctx->SetS32(5, 4915200);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 364u));
            ctx->SetS32(5, ctx->GetS32(5) + 15008);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1678804ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003065E8(ctx, ram);
            // Register 16 was used as the slot pointer, so its saved value is reloaded before the
            // common restore.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        }
        // The saved registers and return address are restored, then the 144-byte frame is released
        // before control passes to the saved return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Arguments: register 4 holds the record and register 5 holds a second object. Both are kept
    /// in saved registers 17 and 21 across calls.
    /// </summary>
    public static unsafe void sub_00199E00(CpuContext* ctx, byte* ram)
    {
        // As in sub_00199C88, a true result from CheckEntry with this routine's entry address
        // skips the body.
        if (RuntimeDispatcher.CheckEntry(1678848u, ctx, ram))
        {
            return;
        }
        // The 240-byte frame saves nine 128-bit registers at 64 to 192, the return address at 48,
        // and float registers 20 to 22 at 208, 216 and 224. The low 48 bytes serve as scratch
        // argument blocks.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        // Loop state: register 18 walks the slots from record + 64, register 19 counts from 0,
        // register 20 is the base at 5308416 + 19760, register 22 walks the table at 4784128 +
        // 8872, and registers 23 and 30 hold 4915200.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(17) + 64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        ctx->SetS32(20, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        ctx->SetS32(22, ctx->GetS32(3) + 8872);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
        ctx->SetS32(23, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        ctx->SetS32(30, 4915200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(20));
        bool cond;
        bool loopCond;
        do
        {
            // Slot i is read as a pointer, and a zero slot is skipped.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            cond = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 256);
            if (!cond)
            {
                // Work continues only when flag bit 8 + i in the record's word at +4 is set,
                // matching the bit tested for the same slot in sub_00199C88.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(19) & 31));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    // The word at +4 of the object in the slot must have bits 23, 24 and 25 all
                    // set. For example, 0x03800000 passes, while 0x03000000 fails at the first
                    // test.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(2, ctx->GetS32(3) >> 23);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    cond = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(3) >> 24);
                    if (!cond)
                    {
                        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                        cond = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(3) >> 25);
                        if (!cond)
                        {
                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                // The word at +56 chooses register 9 as in sub_00199C88: it is
                                // passed when nonzero, otherwise 4915200 + 14400 is used. Register
                                // 2 ends as 4915200 on both paths.
                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                                cond = ctx->GetU64(9) == ctx->GetU64(0);
                                ctx->SetS32(5, ctx->GetS32(23) + 14968);
                                if (!cond)
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 364u));
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1679052ul);
                                    ctx->SetS32(8, 1);
                                    sub_003065E8(ctx, ram);
                                    ctx->SetS32(2, 4915200);
                                }
                                else
                                {
                                    ctx->SetS32(2, 4915200);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 364u));
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(8, 1);
                                    ctx->SetU64(31, 1679088ul);
                                    ctx->SetS32(9, ctx->GetS32(2) + 14400);
                                    sub_003065E8(ctx, ram);
                                    ctx->SetS32(2, 4915200);
                                }
                                // A second call passes table word i in register 9 with register 5
                                // set to 4915200 + 15032. A third call uses 4915200 + 15008 and
                                // passes register 8 as zero.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 364u));
                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                                ctx->SetS32(5, ctx->GetS32(2) + 15032);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 1679120ul);
                                ctx->SetS32(8, 1);
                                sub_003065E8(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 364u));
                                ctx->SetS32(5, ctx->GetS32(30) + 15008);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 1679144ul);
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_003065E8(ctx, ram);
                                // The mask is -8454144 ORed with 0xFFFF, giving 0xFF7FFFFF, which
                                // clears only bit 23. For example, 0x03800000 becomes 0x03000000,
                                // so that object fails the bit-23 test on a later pass.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                ctx->SetS32(2, -8454144);
                                ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                            }
                        }
                    }
                }
            }
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            ctx->SetS32(22, ctx->GetS32(22) + 4);
            // There are seven passes, with register 22 advancing through the table in step with
            // the slot pointer in register 18.
            ctx->SetU64(2, ctx->GetS64(19) < 7L ? 1u : 0u);
            loopCond = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(18) + 4);
        }
        while (loopCond);
        // XOR with 1 and then AND with 1 gives nonzero when bit 0 of the flags is clear. The rest
        // of the routine therefore runs only when bit 0 is set: 0x0101 proceeds, while 0x0100
        // skips to the restore.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        cond = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        if (!cond)
        {
            // The word at +24 is treated as an object pointer, and zero ends the work.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Register 7 becomes that object's word at +20. If that word is zero, register 7
                // instead comes from the word at +20 of the object found through its +24 field, or
                // is zero when that field is also zero.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                cond = ctx->GetU64(4) != ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                if (!cond)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                    cond = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cond)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    }
                }
                // The word at register 7 + 76 points to a table. Its signed halfword at +16 is
                // added to register 7 to form the first argument, and its word at +20 is the call
                // target; register 5 carries the second object and register 6 is zero.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // Float register 22 is set from an all-zero bit pattern, which is +0.0 in single
                // precision, and serves as the zero for the comparisons and stores below.
                ctx->SetFpuBits(22, ctx->GetU32(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                uint callTarget0 = ctx->GetU32(2);
                ctx->SetU64(31, 1679276ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget0, ctx, ram);
                // The product of the floats at record + 48 and record + 44 is kept in float
                // register 21, and the rest runs only when it is greater than zero.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                ctx->F[21] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[21]);
                cond = !ctx->Cop1Condition;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                if (!cond)
                {
                    // 1065353216 is the single-precision bit pattern of 1.0. When the product
                    // equals 1.0 (for example 0.5 × 2.0), the first indirect call below is
                    // skipped.
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[21], ctx->F[20]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 96u));
                    }
                    else
                    {
                        // The object at +96 of the second object supplies a signed offset at +328,
                        // added to the second object, and a target at +332. The call gets 64 in
                        // register 5 and zero in register 6.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 96u));
                        ctx->SetS32(5, 64);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 328u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 332u));
                        uint callTarget1 = ctx->GetU32(3);
                        ctx->SetU64(31, 1679360ul);
                        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callTarget1, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 96u));
                    }
                    // Arguments for the next call: register 5 is record + 28, register 6 is record
                    // + 36, and registers 7, 8 and 9 point at frame blocks 0, 16 and 32. Float
                    // register 12 is zero.
                    ctx->SetS32(2, ctx->GetS32(29) + 32);
                    ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(17) + 36);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408u));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                    // The frame blocks are filled so that block 0 starts with 0, 1, block 16
                    // starts with 1, 0, block 32 holds 1, 1, 1, and offset 44 holds the product.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(22));
                    ctx->SetS32(5, ctx->GetS32(17) + 28);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(20));
                    ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(20));
                    ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(22));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(21));
                    // The call target is the word at +412 of the table object, with the signed
                    // halfword at +408 added to the second object as the first argument.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412u));
                    uint callTarget2 = ctx->GetU32(2);
                    ctx->SetU64(31, 1679440ul);
                    ctx->SetS32(8, ctx->GetS32(29) + 16);
                    RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);
                    // The same 1.0 test runs again after the call. The +336/+340 call below is
                    // made only when the product is not 1.0, so both conditional calls bracket the
                    // +412 call.
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[21], ctx->F[20]);
                    cond = ctx->Cop1Condition;
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                    if (!cond)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 96u));
                        ctx->SetS32(5, 64);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 336u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 340u));
                        uint callTarget3 = ctx->GetU32(3);
                        ctx->SetU64(31, 1679484ul);
                        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callTarget3, ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                    }
                }
            }
        }
        // The saved registers, the return address and float registers 20 to 22 are restored from
        // their frame slots, then the 240-byte frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
