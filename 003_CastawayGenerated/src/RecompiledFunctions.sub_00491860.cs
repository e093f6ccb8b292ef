/*
 * Updates the object whose pointer arrives in argument register 4, taking the value in register 5
 * as a three-float block to work with; when that value is zero it builds the block on the stack
 * from the object's own fields and writes the result at object+128. It then runs a chain of calls
 * on the sub-object stored at object+148, mostly at offset 924, with a longer branch guarded by
 * object+1732 and a global table at 0x510000+19760. It next fetches up to three indexed 12-byte
 * vectors into object+480, +504 and +516, and may pass a value through a virtual call. Finally it
 * rebuilds the vector at object+492, zeroes its third component and rescales it by its length. A
 * 256-byte stack frame holds the saved registers and the scratch blocks.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;


namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{


    // Function: fn_00491860
    public static unsafe void sub_00491860(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry address it has already handled the call, so
        // nothing below may run.
        if (RuntimeDispatcher.CheckEntry((uint)0x491860, ctx, ram)) return;
        // Register 29 is the stack pointer; moving it down 256 bytes reserves the frame. Offsets 0
        // to 107 are scratch space, 112 to 224 hold saved registers and 240 holds saved f20.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
        // Register 18 keeps the first argument (the object) for the whole function. It must be
        // copied before the calls below overwrite argument register 4.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
        // Register 19 keeps the second argument. A zero here selects the branch below that uses
        // object+80 instead.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22));
        // Saving the return address is needed because every call below overwrites register 31. It
        // is restored at the end.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        // The named condition is true when register 19 is nonzero, so the block below runs only
        // for a zero second argument.
        bool bc1tl_cond = !(ctx->GetU64(19) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240, ctx->GetFpuBits(20));
        if (!bc1tl_cond)
        {
            // Copies the three words at object+212, +216 and +220 into sp+0..8 and passes sp as
            // the input and sp+16 as the output block for sub_0011F9F8.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 212));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 216));
            ctx->SetS32(6, ctx->GetS32(29) + 16);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 220));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
            // Register 19 now points at object+80, so every later use of "the second argument"
            // refers to this block in the object.
            ctx->SetS32(19, ctx->GetS32(18) + 80);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
            ctx->SetU64(31, 0x4918BCul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
            sub_0011F9F8(ctx, ram);
            ctx->SetU64(31, 0x4918C4ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003DB680(ctx, ram);
            // Virtual-call pattern: the table pointer is the first word of the object. The entry
            // at +352 is a signed 16-bit adjustment added to the object pointer to form argument
            // 4, and the word at +356 is the target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 352));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 356));
            uint indirect_reg_2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x4918D8ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indirect_reg_2, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // The first virtual call's float result in f0 is parked in callee-saved f20, because
            // the second call returns its own value in f0.
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 360));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 364));
            uint indirect_reg_2_2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x4918F0ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indirect_reg_2_2, ctx, ram);
            // Argument floats for sub_003CB2D8 are f12 = second result, f13 = zero (register 0)
            // and f14 = first result. Its output block is sp+32, which sub_003DD280 then combines
            // with object+80.
            ctx->SetFpuBits(13, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetFpuBits(14, ctx->GetFpuBits(20));
            ctx->SetU64(31, 0x491904ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            sub_003CB2D8(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetU64(31, 0x491910ul);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003DD280(ctx, ram);
            // 5308416 is the upper half of a global address. The word read is 0x510000+20776.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20776));
            // Register 2 is set to 1 after this test is taken and serves as the value that
            // object+1972 is compared against.
            bool beq_cond = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!beq_cond)
            {
                // Only when the global word is nonzero and object+1972 equals 1 is the third float
                // of the sp+16 block replaced by object+1976. Every path reloads f1 from sp+16 so
                // the copy below sees the same register state.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1972));
                bool bne_cond = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                if (!bne_cond)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1976));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                }
            }
            else
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            }
            // Copies the three words at sp+16..24 to object+80+48, which is object+128..136.
            ctx->SetS32(2, ctx->GetS32(19) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 48, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));
        }
        // Common path for both second-argument cases. sub_003EDC78 receives the sub-object at
        // object+148 plus 924, zeros in argument registers 5 and 6, and sp, where three copies of
        // the constant loaded into f0 have been stored.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x49197Cul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
        sub_003EDC78(ctx, ram);
        // The longer branch runs only when object+1732 is zero. A nonzero value goes straight to
        // the shared sub_003EED48 call, which then clears object+1732.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1732));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // Register 22 keeps 0x510000 so later reads can rebuild the table address
            // 0x510000+19760.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 19760);
            // When the pointer at table+372 already equals object+144, the long branch is skipped
            // and the shared sub_003EED48 path below runs.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372));
            bool beq_2_cond = ctx->GetU64(3) == ctx->GetU64(4);
            if (!beq_2_cond)
            {
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x4919B0ul);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 20 starts at zero and ends up as the flag tested at label_bb_491A60.
                // The result of sub_0034A420 is kept in register 16.
                sub_0034A420(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x4919C0ul);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // The two dispatcher calls receive the object with sp and sp+16 as output blocks.
                // Register 21 keeps sp+16 for later queries.
                RuntimeDispatcher.Call((uint)0x121030, ctx, ram);
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x4919D0ul);
                ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
                RuntimeDispatcher.Call((uint)0x121090, ctx, ram);
                // When register 16 is zero the first group of queries is skipped and only the
                // table+452 check below can set the flag.
                bool beq_3_cond = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                if (!beq_3_cond)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x4919E8ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 924);
                    // The sub_0x404028 query gets object+148 plus 924, an output block and the
                    // value in register 16. Any result other than 1 sets the flag and jumps to the
                    // label.
                    RuntimeDispatcher.Call((uint)0x404028, ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (ctx->GetU64(17) != ctx->GetU64(2))
                    {
                        ctx->SetS32(20, 1);
                        goto label_bb_491A60;
                    }
                    // A mode word at object+164 equal to 3 asks for a second query with the sp
                    // block. Its result must also match the first (1), or the flag is set.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 164));
                    ctx->SetS32(2, 3);
                    bool beq_4_cond = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, ctx->GetS32(22) + 19760);
                    if (beq_4_cond)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x491A1Cul);
                        ctx->SetS32(4, ctx->GetS32(4) + 924);
                        RuntimeDispatcher.Call((uint)0x404028, ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(17))
                        {
                            ctx->SetS32(20, 1);
                            goto label_bb_491A60;
                        }
                    }
                }
                // Second source: the pointer at table+452. If the word it points at is nonzero,
                // register 16 becomes that pointer plus 304, and the same query pattern repeats.
                ctx->SetS32(2, ctx->GetS32(22) + 19760);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 452));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetS32(16, ctx->GetS32(2) + 304);
                    bool beq_5_cond = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    if (!beq_5_cond)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x491A54ul);
                        ctx->SetS32(4, ctx->GetS32(4) + 924);
                        RuntimeDispatcher.Call((uint)0x404028, ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, 1);
                        if (ctx->GetU64(17) != ctx->GetU64(2))
                        {
                            ctx->SetS32(20, 1);
                            goto label_bb_491A60;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 164));
                        ctx->SetS32(2, 3);
                        bool beq_6_cond = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        // In mode 3, register 20 is first set to 1 (the value in register 17) and
                        // then cleared below if the extra query returns 1.
                        if (beq_6_cond)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x491A8Cul);
                            ctx->SetS32(4, ctx->GetS32(4) + 924);
                            RuntimeDispatcher.Call((uint)0x404028, ctx, ram);
                            // XOR with 1 leaves zero exactly when the result was 1. For example, a
                            // result of 1 gives 0 and clears the flag, while a result of 0 gives 1
                            // and keeps it.
                            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                            if (ctx->GetU64(2) == 0)
                            {
                                ctx->SetU64(20, ctx->GetU64(0));
                            }
                        }
                    }
                }
// Register 20 nonzero means some query disagreed. Zero continues to the sub_003F5518 call at
// bb_491b2c.
label_bb_491A60:
                {
                    bool beq_8_cond = ctx->GetU64(20) == ctx->GetU64(0);
                    ctx->SetS32(2, 3);
                    if (!beq_8_cond)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 164));
                        bool beq_9_cond = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        // In mode 3, register 2 is forced to zero and the jump skips sub_0010E138,
                        // so that path always reaches sub_003EED48 below.
                        if (beq_9_cond)
                        {
                            int delay_slot_9 = 1;
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (delay_slot_9 != 0)
                            {
                                goto label_2;
                            }
                        }
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x491ABCul);
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        // sub_0010E138 gets the object, the value in register 16 and sp. Its
                        // result in register 2 picks the next step at label_2.
                        sub_0010E138(ctx, ram);
// A nonzero result goes to sub_003F5518. Zero runs sub_003EED48 and then jumps to bb_491c94.
label_2:
                        bool gen_13_cond = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
                        if (gen_13_cond)
                        {
                            goto bb_491b2c;
                        }
                        ctx->SetS32(2, 4849664);
                        // Adding 4294966712 as an unsigned value wraps to subtracting 584, so the
                        // word read is at 4849664 - 584 = 4849080.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x491AD8ul);
                        ctx->SetS32(4, ctx->GetS32(4) + 924);
                        // Unlike the shared call further down, this path leaves object+1732
                        // unchanged.
                        sub_003EED48(ctx, ram);
                        int delay_slot_gen_15 = 1;
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
                        if (delay_slot_gen_15 != 0)
                        {
                            goto bb_491c94;
                        }
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
                }
// The constant 1 after the call makes the jump to bb_491c94 unconditional, so the shared
// sub_003EED48 code is skipped.
bb_491b2c:
                ctx->SetU64(31, 0x491AECul);
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                sub_003F5518(ctx, ram);
                int gen_delay_17_17 = 1;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
                if (gen_delay_17_17 != 0)
                {
                    goto bb_491c94;
                }
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            }
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
        }
        // The shared path passes the word at 4849080, register 19 and object+148 plus 924, then
        // zeroes object+1732.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x491B08ul);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_003EED48(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1732, ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
// Every path arrives here with register 4 holding the pointer at object+148. That pointer is used
// with +924 and +336 as arguments.
bb_491c94:
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(4) + 336);
        ctx->SetU64(31, 0x491B20ul);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_003F3FF8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x491B30ul);
        ctx->SetS32(5, ctx->GetS32(5) + 336);
        // sub_003D9498 fills sp from the block at object+148 plus 336, and sub_00193108 then
        // applies that sp block to the object at object+148.
        sub_003D9498(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
        ctx->SetU64(31, 0x491B3Cul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00193108(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
        // Virtual call through the table of the object at object+148 (entries at +408 and +412).
        // Its result in register 16 decides whether the block below runs.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412));
        uint indirect_reg_19 = ctx->GetU32(2);
        ctx->SetU64(31, 0x491B54ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(indirect_reg_19, ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool beq_23_cond = ctx->GetU64(16) == ctx->GetU64(0);
        if (!beq_23_cond)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
            // The flag is zero unless the short at (object+144)+1376 is nonzero, in which case it
            // is bit 0 of the halfword at +192 of the pointer stored at +1424. A set flag skips
            // the adjustment below.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376));
            bool beq_24_cond = ctx->GetU64(2) == ctx->GetU64(0);
            uint obj144_base = ctx->GetU32(3);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!beq_24_cond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, obj144_base + 1424));
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192));
                ctx->SetU64(3, ctx->GetU64(3) & 1);
            }
            bool beq_25_cond = ctx->GetU64(3) == ctx->GetU64(0);
            if (!beq_25_cond)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
                goto bb_491fc4;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetS32(1, 1077936128);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // The left/right load pair moves eight bytes from +336 without requiring alignment.
            // Together with the word at +344 this copies 12 bytes to sp+0..11.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 343);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 336);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 344));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(6));
            // The fourth word at +348 is multiplied by the constant loaded into f1 before it is
            // stored at sp+12.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 348));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetU64(31, 0x491BC0ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(0));
            // sub_003D9498 builds the sp+16 block from sp. The words at sp+24 and sp+36 are then
            // overwritten before sub_00193108 applies the block to the object returned by the
            // virtual call.
            sub_003D9498(ctx, ram);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x491BDCul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(0));
            sub_00193108(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
        }
        else
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
        }
// Register 6 holds the pointer at object+148 on every path. It is used as the virtual-call target
// with table entries at +128 and +132, with register 19 as the second argument.
bb_491fc4:
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132));
        uint indirect_reg_3 = ctx->GetU32(3);
        ctx->SetU64(31, 0x491BF8ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(indirect_reg_3, ctx, ram);
        // Each of the three index words is skipped when negative. For an index of 0 or more,
        // sub_003F4668 fills a block, and the 12 bytes at offset 48 of that block are copied into
        // the object.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1660));
        bool bltz_cond = ctx->GetS64(17) < 0;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (!bltz_cond)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(6, ctx->GetS32(29) + 48);
            ctx->SetU64(31, 0x491C14ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_003F4668(ctx, ram);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
            // The 12 bytes taken from sp+96..107 (sp+48 block, offset 48) go to object+480..491.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 487);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 480);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 488, ctx->GetU32(3));
        }
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1668));
        bool bltz_2_cond = ctx->GetS64(17) < 0;
        // For the second index the output block is object+16 itself, so offset 48 is object+64,
        // and those 12 bytes are copied to object+504..515.
        ctx->SetS32(6, ctx->GetS32(18) + 16);
        if (!bltz_2_cond)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x491C48ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_003F4668(ctx, ram);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 71);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 64);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 511);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 504);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 512, ctx->GetU32(7));
        }
        // The third index writes again into the sp+48 block and copies sp+96..107 to
        // object+516..527.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1672));
        bool bltz_3_cond = ctx->GetS64(17) < 0;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (!bltz_3_cond)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(6, ctx->GetS32(29) + 48);
            ctx->SetU64(31, 0x491C7Cul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_003F4668(ctx, ram);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 103);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 96);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 523);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 516);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 524, ctx->GetU32(4));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
        ctx->SetS32(2, ctx->GetS32(2) + -2);
        // Subtracting 2 and testing unsigned less-than-2 selects values 2 and 3 only. A value of 3
        // gives 1, which passes. A value of 1 gives -1, which as an unsigned value is far above 2
        // and fails.
        ctx->SetU64(2, (ctx->GetU64(2) < 2) ? 1UL : 0UL);
        bool beq_44_cond = ctx->GetU64(2) == ctx->GetU64(0);
        if (!beq_44_cond)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            // f20 defaults to zero, so the virtual call below gets 0 in f12 when the lookup is
            // skipped. sp+0..8 are set to (0, 0, constant) as the second input of sub_003DBF58.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1096));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
            bool bltz_4_cond = ctx->GetS64(17) >= 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(20));
            // A negative index at (object+148)+1096 asks sub_001DD520 and then sub_001DD478 about
            // object+144. A nonzero answer from either, or object+1972 equal to 1, still runs the
            // lookup, passing that negative index on.
            if (!bltz_4_cond)
            {
                ctx->SetU64(31, 0x491CD4ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
                sub_001DD520(ctx, ram);
                bool beq_4_cond = ctx->GetU64(2) == ctx->GetU64(0);
                if (!beq_4_cond)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
                    goto bb_492130;
                }
                ctx->SetU64(31, 0x491CE4ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
                sub_001DD478(ctx, ram);
                bool beq_5_cond = ctx->GetU64(2) == ctx->GetU64(0);
                if (!beq_5_cond)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
                    goto bb_492130;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1972));
                ctx->SetS32(2, 1);
                bool bne_6_cond = !(ctx->GetU64(3) == ctx->GetU64(2));
                if (bne_6_cond)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    goto bb_492168;
                }
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
// The lookup fills sp+48, and sub_003DBF58 combines it with sp. Its float result is kept in f20.
bb_492130:
            ctx->SetS32(16, ctx->GetS32(29) + 48);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x491D14ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_003F4668(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x491D20ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DBF58(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
bb_492168:
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 448));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 452));
            uint indirect_reg_47 = ctx->GetU32(3);
            ctx->SetU64(31, 0x491D3Cul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            // Virtual call on the object through table entries +448 and +452, with f12 as its
            // float argument.
            RuntimeDispatcher.CallIndirect(indirect_reg_47, ctx, ram);
        }
        // f7 is zero and f9 holds the constant. The object's vector at +492..500 is reset to (0,
        // 0, constant), and sp+96..104 are cleared.
        ctx->SetFpuBits(7, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(18) + 492);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(9, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 492, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 500, ctx->GetFpuBits(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 496, ctx->GetFpuBits(7));
        // The x component is not used. The result is y times the words at sp+64..72 plus z times
        // the words at sp+80..88, inside the sp+48 block passed to sub_003F4668 above.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
        ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
        ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[4]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
        // The three sums go through sp to object+492..500. object+500 is then overwritten with
        // zero, so the stored z is always cleared.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 499);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18) + 492);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 500, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 500, ctx->GetFpuBits(7));
        // Length = sqrt(x² + y² + z²) of the stored vector. For example, (3, 4, 0) gives 5.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 492));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
        // Scaling is skipped when the length equals zero (f7), so no division by zero occurs.
        // Otherwise each component is multiplied by the constant in f9 divided by the length.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[7]);
        bool bc1f_cond = ctx->Cop1Condition;
        // The saved registers are restored before the return. Nothing in the branch uses register
        // 16, so restoring it before the branch is harmless.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        if (!bc1f_cond)
        {
            ctx->F[2] = Ps2Float.Div(ctx->F[9], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 492, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
        }
        // The remaining saved registers, the return address and f20 are reloaded from the same
        // offsets used at entry. The frame is then released by adding 256 back.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        // Control goes back through the dispatcher using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
