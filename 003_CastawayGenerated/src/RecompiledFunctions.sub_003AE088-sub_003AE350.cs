/*
 * Helpers that run guest routines against a CPU register context and emulated RAM. Each method
 * takes arguments in registers 4 to 7, returns its result in register 2, and hands control back
 * through RuntimeDispatcher.OnReturn with the address in register 31. Several methods share object
 * layouts: a pointer-sized field at offset 8, setup calls on the area at offset 12, a flag word at
 * offset 0x20 and a field at offset 0x24. Indirect calls find their target and a signed "this"
 * adjustment through the structure that offset 8 of an object points to. Methods that make calls
 * save register 31 and vector slots in a frame carved from register 29 and restore them before
 * returning. The line placed after each setting of register 31 still runs before the call it
 * precedes, following the delay-slot order.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Sets or clears bit 8 of the word at offset 0x20 of the object in register 4, depending on
    /// whether register 5 is nonzero, and leaves the other bits alone; the new word is also left in
    /// register 2. Example: word 0x301 with register 5 = 0 becomes 0x201, and word 0x001 with
    /// register 5 = 7 becomes 0x101.
    /// </summary>
    public static unsafe void sub_003AE088(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns at once without reading or writing
        // registers or memory.
        if (RuntimeDispatcher.CheckEntry(0x003AE088, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 32))); // lw $2, 0x20($4)
        // An unsigned test of 0 < x turns any nonzero register 5 into 1, so the bit written is
        // always 0 or 1, whatever value the caller passed.
        ctx->SetU64(5, ctx->GetU64(0) < ctx->GetU64(5) ? 1UL : 0UL); // sltu $5, $0, $5
        // -257 is 0xFFFFFEFF. That mask clears only bit 8 before the new bit is ORed in.
        ctx->SetS32(3, -257); // addiu $3, $0, -0x101
        ctx->SetS32(5, ctx->GetS32(5) << 8); // sll $5, $5, 8
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3)); // and $2, $2, $3
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5)); // or $2, $2, $5
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 32), ctx->GetU32(2)); // sw $2, 0x20($4)
        // This leaf never writes register 31, so it returns to the address it was entered with.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads back the flag written by sub_003AE088. It returns bit 8 of the word at offset 0x20 in
    /// register 2, as 0 or 1.
    /// </summary>
    public static unsafe void sub_003AE0A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AE0A8, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 32))); // lw $2, 0x20($4)
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 8)); // srl $2, $2, 8
        ctx->SetU64(2, ctx->GetU64(2) & 1); // andi $2, $2, 0x1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 0x4F4438 at offset 8 of the object in register 4, then calls sub_003A2478 on offset
    /// 12 with 2 and sub_003ACCC8 on the object with 0. If bit 0 of the second argument is set, it
    /// then calls sub_003AD028 with the word at 0x52991C, the object and 36.
    /// </summary>
    public static unsafe void sub_003AE0D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AE0D8, ctx, ram)) return;
        // Opens a 0x30-byte frame. Offsets 0x20 and 0x10 hold vector slots 16 and 17, and offset 0
        // holds the return address; the epilogue reloads them from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(0xFFFFFFD0))); // daddiu $29, $29, -0x30
        ctx->SetS32(2, 0x004F0000); // lui $2, 0x4f
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16)); // sqc2 VF16, 0x20($29)
        // 0x4F0000 + 0x4438 gives 0x4F4438, the value stored at offset 8.
        ctx->SetS32(2, ctx->GetS32(2) + 17464); // daddiu $2, $2, 0x4438
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17)); // sqc2 VF17, 0x10($29)
        // The arguments are kept in registers 16 and 17 because registers 4 and 5 are reused for
        // each call's arguments below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $16, $5, $0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0x0($29)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $17, $4, $0
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(2)); // sw $2, 0x8($17)
        ctx->SetS32(4, ctx->GetS32(17) + 12); // daddiu $4, $17, 12
        // Register 31 gets the guest return address first. The argument line after it still runs
        // before the call, so sub_003A2478 sees register 5 = 2.
        ctx->SetU64(31, 0x003AE108);              // jal sub_003A2478
        ctx->SetS32(5, 2); // addiu $5, $0, 2
        sub_003A2478(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $4, $17, $0
        ctx->SetU64(31, 0x003AE114);              // jal sub_003ACCC8
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
        sub_003ACCC8(ctx, ram);
        // Only bit 0 of the second argument decides whether sub_003AD028 runs. For example, 3 and
        // 1 call it, while 2 and 0 do not.
        ctx->SetU64(16, ctx->GetU64(16) & 1UL); // andi $16, $16, 0x1
        bool branchTaken_003AE0F4 = ctx->GetU64(16) == ctx->GetU64(0);
        // This load of 0x530000 sits in the delay slot, so it runs on both paths after the
        // condition has been captured. Inside the branch, 0x530000 plus the sign-extended -0x66E4
        // addresses the word at 0x52991C.
        ctx->SetS32(2, 0x00530000); // lui $2, 0x53
        if (!branchTaken_003AE0F4)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $5, $17, $0
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + unchecked((int)0xffff991c)))); // lw $4, -26340($2)
            ctx->SetU64(31, 0x003AE130);              // jal sub_003AD028
            ctx->SetS32(6, 36); // addiu $6, $0, 0x24
            sub_003AD028(ctx, ram);
        }
        // On the path that skips sub_003AD028, register 2 still holds 0x530000 from the delay slot
        // when the method returns.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lqc2 VF16, 0x20($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lqc2 VF17, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld $31, 0x0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // daddiu $29, $29, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the pointer stored at offset 0 of the object in register 4 and passes that pointer
    /// plus 8 to sub_0047C808. It then turns the callee's result into a boolean in register 2: 1
    /// when the callee returned 0, otherwise 0.
    /// </summary>
    public static unsafe void sub_003AE148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AE148, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(0xFFFFFFF0))); // daddiu $29, $29, -0x10
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0x0($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))); // lw $4, 0x0($4)
        ctx->SetU64(31, 0x003AE15C);              // jal sub_0047C808
        // Following the delay-slot order, the +8 is applied to register 4 before sub_0047C808
        // runs.
        ctx->SetS32(4, ctx->GetS32(4) + 8); // daddiu $4, $4, 0x8
        sub_0047C808(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld $31, 0x0($29)
        // sltiu against 1 is an unsigned x < 1, which is true only for 0. A result of 5 gives 0,
        // and a result of 0 gives 1. Reloading register 31 just before does not affect register 2.
        ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL); // sltiu $2, $2, 0x1
        ctx->SetS32(29, ctx->GetS32(29) + 16); // daddiu $29, $29, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Prepares the object in register 4 and may tie it to the second argument, then returns the
    /// object in register 2 on every path. After sub_003ACB48(obj, 26) and sub_003A2418(obj + 12,
    /// 8), it clears the byte at 0x20, clears bits 8 and 9 of the word at 0x20 and stores 0x4F5000
    /// at offset 8. Checks on the second argument then decide what goes into offset 0x24 and
    /// whether a function pointer reached through that argument is called.
    /// </summary>
    public static unsafe void sub_003AE170(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AE170, ctx, ram)) return;
        // Opens a 0x50-byte frame with vector slots 16 to 19 at 0x40, 0x30, 0x20 and 0x10 and the
        // return address at 0.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(0xFFFFFFB0))); // daddiu $29, $29, -0x50
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16)); // sqc2 VF16, 0x40($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17)); // sqc2 VF17, 0x30($29)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $16, $5, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $17, $4, $0
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18)); // sqc2 VF18, 0x20($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19)); // sqc2 VF19, 0x10($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0x0($29)
        ctx->SetU64(31, 0x003AE198);              // jal sub_003ACB48
        ctx->SetS32(5, 26); // addiu $5, $0, 0x1a
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 0x004F0000); // lui $3, 0x4f
        ctx->SetS32(4, ctx->GetS32(17) + 12); // daddiu $4, $17, 12
        ctx->SetS32(3, ctx->GetS32(3) + 4928); // daddiu $3, $3, 0x1340
        ctx->SetS32(5, 8); // addiu $5, $0, 0x8
        ctx->SetU64(31, 0x003AE1B0);              // jal sub_003A2418
        // This store of 0x4F1340 at offset 8 is in the delay slot, so it lands before sub_003A2418
        // runs. It is replaced by 0x4F5000 a few lines later.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(3)); // sw $3, 0x8($17)
        sub_003A2418(ctx, ram);
        // The byte write at 0x20 comes before the word at 0x20 is read back, so the read sees the
        // cleared byte.
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 32), unchecked((byte)(ctx->GetU32(0)))); // sb $0, 0x20($17)
        ctx->SetS32(4, unchecked((int)(0xFFFFFEFF))); // addiu $4, $0, -0x101
        ctx->SetS32(5, unchecked((int)(0xFFFFFDFF))); // addiu $5, $0, -0x201
        ctx->SetS32(2, 0x004F0000); // lui $2, 0x4f
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32))); // lw $3, 0x20($17)
        ctx->SetS32(2, ctx->GetS32(2) + 20480); // daddiu $2, $2, 0x5000
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(2)); // sw $2, 0x8($17)
        // The two AND masks, 0xFFFFFEFF and 0xFFFFFDFF, together clear only bits 8 and 9 before
        // the word is stored back.
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4)); // and $3, $3, $4
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5)); // and $3, $3, $5
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 32), ctx->GetU32(3)); // sw $3, 0x20($17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw $3, 0x0($16)
        // Tests whether the top 7 bits of the word at offset 0 of the second argument lie in the
        // range 12 to 19. Subtracting 12 and comparing unsigned with 8 checks both bounds at once,
        // because values below 12 wrap to huge numbers. Example: a field of 15 gives 3, which is
        // true; 5 wraps and is false; 20 gives 8, which is false.
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25)); // srl $2, $3, 25
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)(0xFFFFFFF4))); // daddiu $2, $2, -0xc
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL); // sltiu $2, $2, 0x8
        bool branchTaken_003AE254 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 defaults to 0 in the delay slot. Outside the range, the object therefore
        // takes the path that stores 0 at offset 0x24.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $6, $0, $0
        if (!branchTaken_003AE254)
        {
            // Inside the range, bit 4 of the same word decides. The sra followed by andi 1
            // extracts just that bit.
            ctx->SetS32(2, ctx->GetS32(3) >> 4); // sra $2, $3, 4
            ctx->SetU64(6, ctx->GetU64(2) & 1); // andi $6, $2, 0x1
        }
        bool branchTaken_003AE268 = ctx->GetU64(6) == ctx->GetU64(0);
        // This runs in the delay slot, so register 4 holds the second argument on both paths. Only
        // the matching path uses it, as the argument to sub_003ACD28.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
        if (!branchTaken_003AE268)
        {
            ctx->SetU64(31, 0x003AE208);              // jal sub_003ACD28
            // Register 19 records whether any of the three checks below matched, and it starts at
            // 0.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $19, $0, $0
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 13); // addiu $3, $0, 0xd
            // First check: sub_003ACD28 must return 13, and sub_003ACE70 must then return 0.
            // Register 18 becomes 1 only when both hold; otherwise it keeps the 0 set just below.
            bool branchTaken_003AE294 = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $18, $0, $0
            if (!branchTaken_003AE294)
            {
                ctx->SetU64(31, 0x003AE21C);              // jal sub_003ACE70
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                sub_003ACE70(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) < 1UL ? 1UL : 0UL); // sltiu $18, $2, 0x1
            }
            bool branchTaken_003AE2B4 = !(ctx->GetU64(18) == ctx->GetU64(0));
            if (branchTaken_003AE2B4)
            {
                ctx->SetS32(19, 1); // addiu $19, $0, 0x1
            }
            else
            {
                // sub_003ACD28 is called again instead of reusing its earlier result, and this
                // second check looks for 18.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                ctx->SetU64(31, 0x003AE234);              // jal sub_003ACD28
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $18, $0, $0
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 18); // addiu $3, $0, 0x12
                bool branchTaken_003AE2D8 = !(ctx->GetU64(2) == ctx->GetU64(3));
                if (!branchTaken_003AE2D8)
                {
                    ctx->SetU64(31, 0x003AE248);              // jal sub_003ACE70
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) < 1UL ? 1UL : 0UL); // sltiu $18, $2, 0x1
                }
                bool branchTaken_003AE2F4 = !(ctx->GetU64(18) == ctx->GetU64(0));
                if (branchTaken_003AE2F4)
                {
                    ctx->SetS32(19, 1); // addiu $19, $0, 0x1
                }
            }
            // skipHandler is set only when all three checks fail. In that case the
            // function-pointer call is skipped and offset 0x24 is left as it was.
            bool skipHandler = false;
            bool branchTaken_003AE2FC = !(ctx->GetU64(19) == ctx->GetU64(0));
            if (branchTaken_003AE2FC)
            {
                // A match records the second argument at offset 0x24 of the object before the
                // handler call.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 36), ctx->GetU32(16)); // sw $16, 0x24($17)
            }
            else
            {
                // The third check calls sub_003ACD28 once more and looks for 15, again requiring
                // sub_003ACE70 to return 0.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                ctx->SetU64(31, 0x003AE268);              // jal sub_003ACD28
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $18, $0, $0
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 15); // addiu $3, $0, 0xf
                bool branchTaken_003AE31C = !(ctx->GetU64(2) == ctx->GetU64(3));
                if (!branchTaken_003AE31C)
                {
                    ctx->SetU64(31, 0x003AE27C);              // jal sub_003ACE70
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) < 1UL ? 1UL : 0UL); // sltiu $18, $2, 0x1
                }
                bool branchTaken_003AE330 = ctx->GetU64(18) == ctx->GetU64(0);
                // This runs before the branch, so register 2 returns the object even when the
                // handler is skipped.
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $2, $17, $0
                if (branchTaken_003AE330)
                {
                    skipHandler = true;
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 36), ctx->GetU32(16)); // sw $16, 0x24($17)
                }
            }
            if (!skipHandler)
            {
                // Handler arguments are register 5 = 0x4F4E98, register 6 = 0x4F4EC8 and register
                // 7 = 57. Register 4 is the second argument plus a signed 16-bit value read at
                // byte 8 of the structure that its offset-8 word points to.
                ctx->SetS32(5, 0x004F0000); // lui $5, 0x4f
                ctx->SetS32(6, 0x004F0000); // lui $6, 0x4f
                ctx->SetS32(5, ctx->GetS32(5) + 20120); // daddiu $5, $5, 0x4e98
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))); // lw $3, 0x8($16)
                ctx->SetS32(6, ctx->GetS32(6) + 20168); // daddiu $6, $6, 0x4ec8
                ctx->SetS32(7, 57); // addiu $7, $0, 0x39
                ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8))))); // lh $4, 0x8($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12))); // lw $2, 0xc($3)
                // The target address comes from byte 12 of that same structure and is captured
                // before the call. The addu for register 4 still runs first, in delay-slot order.
                var funcAddr_003AE364 = ctx->GetU32(2);
                ctx->SetU64(31, 0x003AE2B4);              // jalr $2
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                RuntimeDispatcher.CallIndirect(funcAddr_003AE364, ctx, ram);
                // Register 2 is reset to the object after the call, so the handler's result is
                // discarded.
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $2, $17, $0
            }
        }
        else
        {
            // When the range check or bit 4 fails, offset 0x24 is set to 0 and no further calls
            // are made.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 36), ctx->GetU32(0)); // sw $0, 0x24($17)
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $2, $17, $0
        }
        // Vector slots and the return address are reloaded from the prologue's offsets before the
        // 0x50 bytes are released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64))); // lqc2 VF16, 0x40($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48))); // lqc2 VF17, 0x30($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lqc2 VF18, 0x20($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lqc2 VF19, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld $31, 0x0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 80); // daddiu $29, $29, 0x50
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same steps as sub_003AE0D8: it stores 0x4F4438 at offset 8 and makes the two
    /// setup calls. The difference is that sub_003AD028 receives 40 instead of 36 as its third
    /// argument when bit 0 of the second argument is set.
    /// </summary>
    public static unsafe void sub_003AE2E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AE2E0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(0xFFFFFFD0))); // daddiu $29, $29, -0x30
        ctx->SetS32(2, 0x004F0000); // lui $2, 0x4f
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16)); // sqc2 VF16, 0x20($29)
        ctx->SetS32(2, ctx->GetS32(2) + 17464); // daddiu $2, $2, 0x4438
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17)); // sqc2 VF17, 0x10($29)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $16, $5, $0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0x0($29)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $17, $4, $0
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(2)); // sw $2, 0x8($17)
        ctx->SetS32(4, ctx->GetS32(17) + 12); // daddiu $4, $17, 12
        ctx->SetU64(31, 0x003AE310);              // jal sub_003A2478
        ctx->SetS32(5, 2); // addiu $5, $0, 2
        sub_003A2478(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $4, $17, $0
        ctx->SetU64(31, 0x003AE31C);              // jal sub_003ACCC8
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $5, $0, $0
        sub_003ACCC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(16) & 1UL); // andi $16, $16, 0x1
        bool branchTaken_003AE350 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 0x00530000); // lui $2, 0x53
        if (!branchTaken_003AE350)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $5, $17, $0
            // 0x530000 plus the sign-extended -0x66E4 reads the word at 0x52991C, which is passed
            // as the first argument.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + unchecked((int)0xffff991c)))); // lw $4, -26340($2)
            ctx->SetU64(31, 0x003AE338);              // jal sub_003AD028
            ctx->SetS32(6, 40); // addiu $6, $0, 0x28
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lqc2 VF16, 0x20($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lqc2 VF17, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld $31, 0x0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // daddiu $29, $29, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks four word slots at 0x49F5D0, 0x49F5D4, 0x49F5D8 and 0x49F5DC. For each nonzero
    /// pointer, it calls a function found through that pointer and then writes 0 to the slot. Empty
    /// slots are skipped, so a second call in a row makes no calls unless the slots were written
    /// again in between.
    /// </summary>
    public static unsafe void sub_003AE350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AE350, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(0xFFFFFFE0))); // daddiu $29, $29, -0x20
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16)); // sqc2 VF16, 0x10($29)
        ctx->SetS32(16, 0x004A0000); // lui $16, 0x4a
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0x0($29)
        // 0x4A0000 plus the sign-extended -0xA30 gives 0x49F5D0, the first slot. The later blocks
        // use -0xA2C, -0xA28 and -0xA24 for the next three slots.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0xfffff5d0)))); // lw $8, -2608($16)
        bool branchTaken_003AE37C = ctx->GetU64(8) == ctx->GetU64(0);
        // This load runs in the delay slot, so it happens whether or not the slot is empty.
        ctx->SetS32(5, 0x004F0000); // lui $5, 0x4f
        if (!branchTaken_003AE37C)
        {
            // The call is built as in sub_003AE170 but with other offsets. Register 4 is the
            // pointer plus the signed halfword at byte 16 of the structure at the pointer's offset
            // 8, and the target is the word at byte 20. Register 5 = 0x4F4F30, register 6 =
            // 0x4F4EC8, and register 7 = 112, rising to 115 for the fourth slot.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))); // lw $3, 0x8($8)
            ctx->SetS32(6, 0x004F0000); // lui $6, 0x4f
            ctx->SetS32(5, ctx->GetS32(5) + 20272); // daddiu $5, $5, 0x4f30
            ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16))))); // lh $4, 0x10($3)
            ctx->SetS32(6, ctx->GetS32(6) + 20168); // daddiu $6, $6, 0x4ec8
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))); // lw $2, 0x14($3)
            ctx->SetS32(7, 112); // addiu $7, $0, 0x70
            var funcAddr_003AE3A8 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003AE390);              // jalr $2
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4)); // addu $4, $8, $4
            RuntimeDispatcher.CallIndirect(funcAddr_003AE3A8, ctx, ram);
            // The slot is cleared only after the call returns, so the callee still sees it set.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0xfffff5d0)), ctx->GetU32(0)); // sw $0, -2608($16)
        }
        // Register 16 is reloaded with 0x4A0000 before each slot, so the slot address never
        // depends on register 16 keeping its value across the indirect call.
        ctx->SetS32(16, 0x004A0000); // lui $16, 0x4a
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0xfffff5d4)))); // lw $8, -2604($16)
        bool branchTaken_003AE3D0 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 0x004F0000); // lui $5, 0x4f
        if (!branchTaken_003AE3D0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))); // lw $3, 0x8($8)
            ctx->SetS32(6, 0x004F0000); // lui $6, 0x4f
            ctx->SetS32(5, ctx->GetS32(5) + 20272); // daddiu $5, $5, 0x4f30
            ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16))))); // lh $4, 0x10($3)
            ctx->SetS32(6, ctx->GetS32(6) + 20168); // daddiu $6, $6, 0x4ec8
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))); // lw $2, 0x14($3)
            ctx->SetS32(7, 113); // addiu $7, $0, 0x71
            var funcAddr_003AE3FC = ctx->GetU32(2);
            ctx->SetU64(31, 0x003AE3C8);              // jalr $2
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4)); // addu $4, $8, $4
            RuntimeDispatcher.CallIndirect(funcAddr_003AE3FC, ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0xfffff5d4)), ctx->GetU32(0)); // sw $0, -2604($16)
        }
        ctx->SetS32(16, 0x004A0000); // lui $16, 0x4a
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0xfffff5d8)))); // lw $8, -2600($16)
        bool branchTaken_003AE428 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 0x004F0000); // lui $5, 0x4f
        if (!branchTaken_003AE428)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))); // lw $3, 0x8($8)
            ctx->SetS32(6, 0x004F0000); // lui $6, 0x4f
            ctx->SetS32(5, ctx->GetS32(5) + 20272); // daddiu $5, $5, 0x4f30
            ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16))))); // lh $4, 0x10($3)
            ctx->SetS32(6, ctx->GetS32(6) + 20168); // daddiu $6, $6, 0x4ec8
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))); // lw $2, 0x14($3)
            ctx->SetS32(7, 114); // addiu $7, $0, 0x72
            var funcAddr_003AE454 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003AE400);              // jalr $2
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4)); // addu $4, $8, $4
            RuntimeDispatcher.CallIndirect(funcAddr_003AE454, ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0xfffff5d8)), ctx->GetU32(0)); // sw $0, -2600($16)
        }
        ctx->SetS32(16, 0x004A0000); // lui $16, 0x4a
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0xfffff5dc)))); // lw $8, -2596($16)
        bool branchTaken_003AE480 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 0x004F0000); // lui $5, 0x4f
        if (!branchTaken_003AE480)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))); // lw $3, 0x8($8)
            ctx->SetS32(6, 0x004F0000); // lui $6, 0x4f
            ctx->SetS32(5, ctx->GetS32(5) + 20272); // daddiu $5, $5, 0x4f30
            ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16))))); // lh $4, 0x10($3)
            ctx->SetS32(6, ctx->GetS32(6) + 20168); // daddiu $6, $6, 0x4ec8
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))); // lw $2, 0x14($3)
            ctx->SetS32(7, 115); // addiu $7, $0, 0x73
            var funcAddr_003AE4AC = ctx->GetU32(2);
            ctx->SetU64(31, 0x003AE438);              // jalr $2
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4)); // addu $4, $8, $4
            RuntimeDispatcher.CallIndirect(funcAddr_003AE4AC, ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + unchecked((int)0xfffff5dc)), ctx->GetU32(0)); // sw $0, -2596($16)
        }
        // Only vector slot 16 and the return address were saved in the 0x20-byte frame, and both
        // are restored here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lqc2 VF16, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld $31, 0x0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // daddiu $29, $29, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
