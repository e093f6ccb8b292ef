/*
 * Two routines fill in a record in guest memory whose address arrives in register 4 and return
 * that same address in register 2. Each first stores a fixed guest address at record offset 60 and
 * calls sub_00261588 on the record. Each then writes zeros and argument values into the record's
 * other fields, resolves a second object through a helper call, and queries it through
 * table-driven indirect calls to set offsets 44, 52 and 56. Both keep their inputs in registers 16
 * to 20, save those and register 31 in a guest stack frame on entry, and restore them before
 * handing control back through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// func_001F8DE0 @ 0x001F8DE0
    /// </summary>
    public static unsafe void sub_001F8DE0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the body is skipped
        // entirely.
        if (RuntimeDispatcher.CheckEntry(0x001F8DE0u, ctx, ram)) return;
        // Opens an 80-byte guest frame: registers 16 to 19 are saved as 128-bit values at offsets
        // 64, 48, 32 and 16, and register 31 is saved at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -80); // addiu
        ctx->SetS32(2, 4980736); // lui
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + -15696); // addiu
        // The record (register 4), second argument (register 5) and third argument (register 6)
        // move into registers 18, 16 and 17 so they survive the calls below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // or
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // or
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); // or
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // Register 31 gets the guest address just past the call and its delay slot, as jal would
        // set it.
        ctx->SetU64(31, 2067988UL); // jal
        // This store sits in the jal delay slot, so it runs before sub_00261588; the constant
        // built in register 2 is already in field 60 when the callee runs.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 60), ctx->GetU32(2));
        sub_00261588(ctx, ram);
        // The value 50 goes to field 40 from the next call's delay slot. Fields 4, 12, 32, 36, 44
        // and 48 are zeroed, the halfword at 56 is cleared, and field 8 takes the second argument.
        ctx->SetS32(2, 50); // addiu
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 8), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4), ctx->GetU32(0));
        // sub_001DCBA0 receives the original third argument; its result (register 2) becomes the
        // source object in register 17.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 12), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 32), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 36), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 44), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 48), ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(18) + 56), (ushort)ctx->GetU32(0));
        ctx->SetU64(31, 2068036UL); // jal
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 40), ctx->GetU32(2));
        sub_001DCBA0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // or
        // Registers 4, 5 and 6 become 0xFFFEFFFF, 0x00010000 and 0xFFF80000 (sign-extended). The
        // steps below clear bit 16, set it again, then keep only bits 19 to 31, so the net result
        // is source word 52 AND 0xFFF80000. Example: 0x00390123 becomes 0x00390123 | 0x10000 =
        // 0x00390123, then AND gives 0x00380000.
        ctx->SetS32(4, -131072); // lui
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16))); // lw
        ctx->SetU64(4, ctx->GetU64(4) | 65535UL); // ori
        ctx->SetS32(5, 65536); // lui
        ctx->SetS32(6, -8); // lui
        // Source words 16 and 20 are copied into the record's fields 16 and 20.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 16), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20))); // lw
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 20), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 52))); // lw
        // The four halfwords at 24, 26, 28 and 30 are zeroed in between the mask steps.
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(18) + 24), (ushort)ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4)); // and
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(18) + 26), (ushort)ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5)); // or
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(18) + 28), (ushort)ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6)); // and
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(18) + 30), (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 52), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12))); // lw
        // If source word 12 is zero, no further lookups are made and register 2 is reloaded from
        // record field 12 for the final test.
        if (ctx->GetU64(2) == ctx->GetU64(0)) /* beq */
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))); // lw
        }
        else
        {
            ctx->SetU64(31, 2068128UL); // jal
            // Loaded in the delay slot, the word at offset 236 of the object named by source word
            // 12 is the argument to sub_001DA440.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 236))); // lw
            sub_001DA440(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // or
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20))); // lw
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
            // Indirect calls use an 8-byte table entry in the table pointed to by the object's
            // first word. A signed halfword is added to the object pointer to form register 4, and
            // the following word is the target. Here the entry at 136 is called with register 5
            // set to source word 20.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 136))); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 140))); // lw
            var jumpTarget_bbs_004 = ctx->GetU32(2);
            ctx->SetU64(31, 2068156UL); // jalr (register-target)
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(jumpTarget_bbs_004, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // or
            // A zero result ends the lookups. Otherwise that result's own table entry at 280 is
            // called on it.
            if (ctx->GetU64(5) == ctx->GetU64(0)) /* beq */
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))); // lw
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))); // lw
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 280))); // lh
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 284))); // lw
                var jumpTarget_bbs_006 = ctx->GetU32(2);
                ctx->SetU64(31, 2068188UL); // jalr (register-target)
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
                RuntimeDispatcher.CallIndirect(jumpTarget_bbs_006, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
                // That result is kept in register 19 and passed as register 5 to a second call of
                // entry 136 on the object in register 16. The object this call returns replaces
                // register 16.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0)); // or
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // or
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 136))); // lh
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 140))); // lw
                var jumpTarget_bbs_008 = ctx->GetU32(2);
                ctx->SetU64(31, 2068216UL); // jalr (register-target)
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
                RuntimeDispatcher.CallIndirect(jumpTarget_bbs_008, ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // or
                // A zero object again skips to the final test. Otherwise record fields 20 and 12
                // take register 19 and source word 12.
                if (ctx->GetU64(16) == ctx->GetU64(0)) /* beq */
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))); // lw
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12))); // lw
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 20), ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 12), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 528))); // lh
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 532))); // lw
                    var jumpTarget_bbs_011 = ctx->GetU32(2);
                    ctx->SetU64(31, 2068260UL); // jalr (register-target)
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(jumpTarget_bbs_011, ctx, ram);
                    // Entry 528's result goes as register 5 to sub_00261738, with the record as
                    // register 4.
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // or
                    ctx->SetU64(31, 2068272UL); // jal
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or
                    sub_00261738(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))); // lw
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 456))); // lh
                    // The halfword at offset 1378 of the object in record field 8 is
                    // sign-extended, then sltu turns it into 1 if nonzero and 0 if zero. For
                    // example, -1 gives 1. That flag is register 5 for entry 460.
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 1378))); // lh
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 460))); // lw
                    var jumpTarget_bbs_017 = ctx->GetU32(6);
                    ctx->SetU64(31, 2068304UL); // jalr (register-target)
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) < ctx->GetU64(5) ? 1 : 0)); // sltu
                    RuntimeDispatcher.CallIndirect(jumpTarget_bbs_017, ctx, ram);
                    // The raw bit pattern of FPU register 0 after the call is stored in field 44
                    // without conversion.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 44), ctx->GetFpuBits(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 328))); // lh
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 332))); // lw
                    var jumpTarget_bbs_019 = ctx->GetU32(2);
                    ctx->SetU64(31, 2068328UL); // jalr (register-target)
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(jumpTarget_bbs_019, ctx, ram);
                    // Bit 0 of field 52 is cleared with mask -2 and written back. It is set again
                    // only when entry 332 returned nonzero. Example: 0x05 becomes 0x04, then 0x05
                    // if the result is nonzero.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 52))); // lw
                    ctx->SetS32(3, -2); // addiu
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3)); // and
                    var reg_eq_result = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 52), ctx->GetU32(4));
                    if (!reg_eq_result) /* bne */
                    {
                        ctx->SetU64(2, ctx->GetU64(4) | 1UL); // ori
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 52), ctx->GetU32(2));
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 408))); // lh
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 412))); // lw
                    var jumpTarget_bbs_025 = ctx->GetU32(2);
                    ctx->SetU64(31, 2068376UL); // jalr (register-target)
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
                    RuntimeDispatcher.CallIndirect(jumpTarget_bbs_025, ctx, ram);
                    // Only the low 16 bits of entry 412's result are kept in the halfword at 56.
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(18) + 56), (ushort)ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))); // lw
                }
            }
        }

        // The zero test uses the field-12 value loaded on whichever path ran. It is taken before
        // register 2 is overwritten with the record address, which is the return value on every
        // path.
        var reg_eq_result_1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); // or
        if (reg_eq_result_1) /* beq */
        {
            // When field 12 is zero, sub_00261738 is called with the record and a second fixed
            // address built by lui and addiu.
            ctx->SetS32(5, 4980736); // lui
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or
            ctx->SetU64(31, 2068408UL); // jal
            ctx->SetS32(5, ctx->GetS32(5) + -28104); // addiu
            sub_00261738(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); // or
        }

        // Restores registers 16 to 19 and 31 from the offsets where they were saved, then releases
        // the 80 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64))); // ld
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48))); // ld
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // ld
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // ld
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu
        // Control leaves through the dispatcher using the restored register 31, with the record
        // address still in register 2.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
    }

    /// <summary>
    /// func_001F8FD8 @ 0x001F8FD8
    /// </summary>
    public static unsafe void sub_001F8FD8(CpuContext* ctx, byte* ram)
    {
        // As in the routine above, a handled entry skips the body.
        if (RuntimeDispatcher.CheckEntry(0x001F8FD8u, ctx, ram)) return;
        // Opens a 96-byte frame that saves registers 16 to 20 at offsets 80, 64, 48, 32 and 16,
        // and register 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu
        ctx->SetS32(2, 4980736); // lui
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        ctx->SetS32(2, ctx->GetS32(2) + -15696); // addiu
        // Register 19 holds the record, 17 the second argument, 16 the third, 20 register 7 and 18
        // register 8, all kept across the calls.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // or
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0)); // or
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // or
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0)); // or
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0)); // or
        ctx->SetU64(31, 2068504UL); // jal
        // As before, the constant reaches field 60 from the delay slot, ahead of sub_00261588.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 60), ctx->GetU32(2));
        sub_00261588(ctx, ram);
        // Field 8 takes the second argument, field 40 takes register 8, and fields 12 and 16 both
        // take the third argument. Field 20 starts at -1.
        ctx->SetS32(3, -1); // addiu
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 8), ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 20), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 40), ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 12), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 16), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 32), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 36), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 44), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 48), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 52), ctx->GetU32(0));
        // Field 20 is replaced with the register-7 value only when the third argument is nonzero.
        // A zero third argument leaves -1 there.
        var reg_eq_result = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(19) + 56), (ushort)ctx->GetU32(0));
        if (!reg_eq_result) /* beq */
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 20), ctx->GetU32(20));
        }
        // The halfwords at 24 to 30 are cleared, the last one from the delay slot of the call to
        // sub_0024D5B8, which receives the record.
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(19) + 24), (ushort)ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // or
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(19) + 26), (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(19) + 28), (ushort)ctx->GetU32(0));
        ctx->SetU64(31, 2068588UL); // jal
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(19) + 30), (ushort)ctx->GetU32(0));
        sub_0024D5B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // or
        // A zero object from sub_0024D5B8 leaves the queried fields at their zeroed values. Either
        // way, register 2 is set to the record address first.
        var reg_eq_result_1 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0)); // or
        if (!reg_eq_result_1) /* beq */
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8))); // lw
            // Same flag-and-call as the other routine: the nonzero test on halfword 1378 of the
            // field-8 object becomes register 5 for entry 460. The raw FPU register 0 bits go to
            // field 44.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 456))); // lh
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 1378))); // lh
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 460))); // lw
            var jumpTarget_bbs_007 = ctx->GetU32(6);
            ctx->SetU64(31, 2068632UL); // jalr (register-target)
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) < ctx->GetU64(5) ? 1 : 0)); // sltu
            RuntimeDispatcher.CallIndirect(jumpTarget_bbs_007, ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 44), ctx->GetFpuBits(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
            // Entry 412's result is truncated to 16 bits into the halfword at 56. The field is set
            // before the flag updates here, while the other routine sets it after them.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 408))); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 412))); // lw
            var jumpTarget_bbs_009 = ctx->GetU32(2);
            ctx->SetU64(31, 2068656UL); // jalr (register-target)
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(jumpTarget_bbs_009, ctx, ram);
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(19) + 56), (ushort)ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 328))); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 332))); // lw
            var jumpTarget_bbs_011 = ctx->GetU32(2);
            ctx->SetU64(31, 2068680UL); // jalr (register-target)
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(jumpTarget_bbs_011, ctx, ram);
            // Bit 0 of field 52 (zeroed above) ends up as 1 only if entry 332 returned nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 52))); // lw
            ctx->SetS32(3, -2); // addiu
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3)); // and
            var reg_eq_result_2 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 52), ctx->GetU32(4));
            if (!reg_eq_result_2) /* bne */
            {
                ctx->SetU64(2, ctx->GetU64(4) | 1UL); // ori
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 52), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 512))); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 516))); // lw
            var jumpTarget_bbs_016 = ctx->GetU32(2);
            ctx->SetU64(31, 2068728UL); // jalr (register-target)
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(jumpTarget_bbs_016, ctx, ram);
            // Mask -1025 clears bit 10 (value 1024), which is set again when entry 516 returned
            // nonzero. Example: 0x001 becomes 0x401 on a nonzero result and stays 0x001 on zero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 52))); // lw
            ctx->SetS32(3, -1025); // addiu
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3)); // and
            var reg_eq_result_3 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 52), ctx->GetU32(4));
            if (!reg_eq_result_3) /* bne */
            {
                ctx->SetU64(2, ctx->GetU64(4) | 1024UL); // ori
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 52), ctx->GetU32(2));
            }
            // Register 2 is reset to the record because the calls above overwrote it.
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0)); // or
        }

        // Restores registers 16 to 20 and 31 and releases the 96-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80))); // ld
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64))); // ld
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48))); // ld
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // ld
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // ld
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu
        // Returns through the dispatcher with the record address in register 2.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
    }
}
