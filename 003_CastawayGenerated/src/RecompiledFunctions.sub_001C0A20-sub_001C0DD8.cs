/*
 * Three routines that work on guest registers held in ctx and guest memory reached through
 * Ps2Memory. Each first gives RuntimeDispatcher.CheckEntry a chance to take over. Guest register
 * 29 is the stack pointer and 31 the return address; registers 4 to 7 carry arguments, 2 carries
 * the result, and 0 always reads as zero. sub_001C0A20 fills a slot in a record reached from its
 * first argument on demand, makes two table-driven indirect calls, and returns 1 or -1.
 * sub_001C0AD8 advances a record's counters and float fields under flag bits at +72. sub_001C0DD8
 * loads arguments and continues straight into sub_001C0DF0.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using System.Runtime;

namespace Castaway.Generated;

/// <summary>
/// Recompiled guest functions. Each function mirrors a MIPS routine of the guest program.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    #region Init/Functions

    /// <summary>
    /// Reads the record whose address is stored at +236 of the object in r4. It makes sure that
    /// record's slot at +64 is filled, writes a result word through the pointer passed in r6, and
    /// returns 1 in r2 when that word is nonzero and -1 when it is zero.
    /// </summary>
    public static void sub_001C0A20(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports that it handled this address, the body must not run, so the
        // frame is never built and the registers stay untouched.
        if (RuntimeDispatcher.CheckEntry(0x001C0A20, ctx, ram))
        {
            return;
        }

        // Opens a 64-byte frame. r31 goes at +0, r18 at +16, r17 at +32 and r16 at +48, and the
        // epilogue restores them from the same offsets before it adds 64 back.
        ctx->SetS32((int)29u, ctx->GetS32((int)29u) + -64);

        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32((int)29u) + 32u), ctx->GetVec((int)17u));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32((int)29u) + 16u), ctx->GetVec((int)18u));
        // Adding r0 is a plain copy. r17 keeps the r6 result pointer and r18 keeps the r5
        // argument, because both must survive the calls below, which can change the argument
        // registers.
        ctx->SetU64((int)17u, ctx->GetU64((int)6u) + ctx->GetU64((int)0u));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32((int)29u)), ctx->GetU64((int)31u));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32((int)29u) + 48u), ctx->GetVec((int)16u));
        // r16 becomes the record whose word at +64 is the slot tested below; a zero there means
        // the slot is empty.
        ctx->SetS32((int)16u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)4u) + 236u)));
        ctx->SetS32((int)2u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 64u)));
        // The test is captured before r18 is written, so that write happens whether or not the
        // slot is empty.
        var branch_S_core_actor_manager_new_cpp_row0_1226472 = ctx->GetU64((int)2u) != ctx->GetU64((int)0u);
        ctx->SetU64((int)18u, ctx->GetU64((int)5u) + ctx->GetU64((int)0u));
        if (!branch_S_core_actor_manager_new_cpp_row0_1226472)
        {
            // r31 is set to the guest return address before each direct or indirect call, so the
            // callee's own OnReturn sees the address that follows the call.
            ctx->SetU64((int)31u, (ulong)0x001C0A50u);
            sub_00245F08(ctx, ram);

            // The r2 result of sub_00245F08 is stored as the slot's new content before anything
            // checks it.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 64u), ctx->GetU32((int)2u));
            ctx->SetS32((int)6u, (int)129);
            ctx->SetS32((int)5u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 4u)));
            // The object's first word points to a table. The table gives a signed 16-bit offset at
            // +16 and a code address at +20; the offset is added to the object pointer to form r4,
            // and r6 = 129 and r5 = the word at record +4 go in as further arguments.
            ctx->SetS32((int)3u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)2u))));
            ctx->SetS32((int)4u, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32((int)3u) + 16u))));
            ctx->SetS32((int)7u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)3u) + 20u)));
            uint dispatch_S_core_actor_manager_new_cpp_row0_1226544 = ctx->GetU32((int)7u);
            ctx->SetU64((int)31u, (ulong)0x001C0A70u);
            ctx->SetS32((int)4u, ctx->GetS32((int)2u) + ctx->GetS32((int)4u));
            RuntimeDispatcher.CallIndirect(dispatch_S_core_actor_manager_new_cpp_row0_1226544, ctx, ram);
            // A nonzero result from the indirect call sends the slot's object to sub_00245F30, and
            // the slot is then set to zero, so the code below sees an empty slot.
            if (ctx->GetU64((int)2u) != ctx->GetU64((int)0u))
            {
                ctx->SetU64((int)31u, (ulong)0x001C0A80u);
                ctx->SetS32((int)4u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 64u)));
                sub_00245F30(ctx, ram);

                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 64u), ctx->GetU32((int)0u));
            }
        }

        // The slot is read again because the block above may have filled or emptied it.
        ctx->SetS32((int)6u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 64u)));

        var branch_S_core_actor_manager_new_cpp_row1612_1226736 = ctx->GetU64((int)6u) != ctx->GetU64((int)0u);
        // The result word is cleared on both paths, so an empty slot leaves zero behind.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)17u)), ctx->GetU32((int)0u));
        if (branch_S_core_actor_manager_new_cpp_row1612_1226736)
        {
            // The same kind of table dispatch as above, but using the offset at +32 and the code
            // address at +36, with the saved second argument passed in r5.
            ctx->SetS32((int)3u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)6u))));
            ctx->SetU64((int)5u, ctx->GetU64((int)18u) + ctx->GetU64((int)0u));
            ctx->SetS32((int)4u, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32((int)3u) + 32u))));
            ctx->SetS32((int)2u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)3u) + 36u)));
            uint dispatch_S_core_actor_manager_new_cpp_row1648_1226856 = ctx->GetU32((int)2u);
            ctx->SetU64((int)31u, (ulong)0x001C0AA8u);
            ctx->SetS32((int)4u, ctx->GetS32((int)6u) + ctx->GetS32((int)4u));
            RuntimeDispatcher.CallIndirect(dispatch_S_core_actor_manager_new_cpp_row1648_1226856, ctx, ram);
            // Whatever the indirect call returns in r2 becomes the result word.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)17u)), ctx->GetU32((int)2u));
        }

        ctx->SetS32((int)4u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)17u))));
        ctx->SetS32((int)3u, (int)-1);
        ctx->SetS32((int)2u, (int)1);
        ctx->SetVec((int)16u, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32((int)29u) + 48u)));
        ctx->SetVec((int)17u, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32((int)29u) + 32u)));
        // r2 starts at 1 and is replaced with -1 only when the result word is zero. For example,
        // an empty slot gives word 0 and a return of -1.
        if (ctx->GetU64((int)4u) == 0UL)
        {
            ctx->SetU64((int)2u, ctx->GetU64((int)3u));
        }

        ctx->SetVec((int)18u, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32((int)29u) + 16u)));
        // Restores r18 and r31, then releases the 64-byte frame before control goes back through
        // OnReturn.
        ctx->SetU64((int)31u, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32((int)29u))));
        ctx->SetS32((int)29u, ctx->GetS32((int)29u) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)31u));
    }

    /// <summary>
    /// Updates the record at r4 once per call. It handles a down-counter at +16, a float f20
    /// derived from +20, flag-driven float fields, and a counter at +56 that rolls over at 12. It
    /// returns 1 in r2 when that counter rolls over and 0 otherwise, or calls sub_001E1C00 once +16
    /// reaches zero.
    /// </summary>
    public static void sub_001C0AD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001C0AD8, ctx, ram))
        {
            return;
        }

        // Opens a 48-byte frame. r31 goes at +0, r16 at +16, and the raw bits of f20 at +32,
        // because f20 is reused here as the working float.
        ctx->SetS32((int)29u, ctx->GetS32((int)29u) + -48);

        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32((int)29u) + 16u), ctx->GetVec((int)16u));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32((int)29u)), ctx->GetU64((int)31u));
        ctx->SetU64((int)16u, ctx->GetU64((int)4u) + ctx->GetU64((int)0u));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)29u) + 32u), ctx->GetFpuBits(20));
        ctx->SetS32((int)2u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 16u)));
        // The counter at +16 is decremented only while it is positive, so 0 and negative values
        // such as -1 stay as they are. The subtraction happens on both paths, but it is stored
        // only in the positive case.
        var branch_S_core_actor_manager_new_cpp_row1975_1227800 = !(ctx->GetS64((int)2u) <= 0L);
        ctx->SetS32((int)2u, ctx->GetS32((int)2u) + -1);
        if (branch_S_core_actor_manager_new_cpp_row1975_1227800)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 16u), ctx->GetU32((int)2u));
        }

        ctx->SetS32((int)3u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 16u)));
        // After the decrement, a zero counter skips all updates and goes straight to the
        // sub_001E1C00 call near the end. For example, a stored 1 becomes 0 on this call and takes
        // that path.
        var branch_S_core_actor_manager_new_cpp_row2026_1227952 = ctx->GetU64((int)3u) != ctx->GetU64((int)0u);
        ctx->SetS32((int)2u, (int)-1);
        var callEndHandler = !branch_S_core_actor_manager_new_cpp_row2026_1227952;
        if (branch_S_core_actor_manager_new_cpp_row2026_1227952)
        {
            // r2 was just set to -1, so this tests whether the counter at +16 is -1. Since -1 is
            // never decremented, that value keeps the record on this branch on every call.
            var branch_S_core_actor_manager_new_cpp_row2045_1228192 = !(ctx->GetU64((int)3u) != ctx->GetU64((int)2u));
            ctx->SetS32((int)2u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 20u)));
            if (branch_S_core_actor_manager_new_cpp_row2045_1228192)
            {
                // With a counter of -1, f20 takes the old +20 value as a float, and +20 counts up.
                // For example, 5 gives f20 = 5.0 and stores 6.
                ctx->SetS32((int)3u, ctx->GetS32((int)2u) + 1);
                ctx->SetFpuBits(20, (uint)(ctx->GetS64((int)2u)));
                ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 20u), ctx->GetU32((int)3u));
            }
            else
            {
                // Otherwise f20 is +20 minus the counter at +16. For example, 30 and 12 give 18.0.
                ctx->SetS32((int)2u, ctx->GetS32((int)2u) - ctx->GetS32((int)3u));
                ctx->SetFpuBits(20, (uint)(ctx->GetS64((int)2u)));
                ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
            }

            // Flag bit 0x40 at +72 turns on an accumulator at +36 that grows each call by a scaled
            // amount.
            ctx->SetS32((int)2u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 72u)));
            ctx->SetU64((int)2u, ctx->GetU64((int)2u) & 0x00000040UL);
            var branch_S_core_actor_manager_new_cpp_row2143_1228600 = ctx->GetU64((int)2u) != ctx->GetU64((int)0u);
            ctx->SetS32((int)2u, (int)4849664);
            if (branch_S_core_actor_manager_new_cpp_row2143_1228600)
            {
                ctx->SetS32((int)1u, (int)1148846080);
                ctx->SetFpuBits(1, (uint)(ctx->GetS64((int)1u)));
                // The offset is 2^32 - 572 added as an unsigned value, so the address wraps to 572
                // bytes below the upper-half constant in r2. The float read there is multiplied by
                // a constant.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)2u) + 4294966724u)));
                ctx->SetS32((int)3u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 36u)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetS32((int)4u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 32u)));
                // The product is converted to an integer before it is added to the accumulator at
                // +36.
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32((int)2u, (int)ctx->GetFpuBits(1));
                ctx->SetS32((int)3u, ctx->GetS32((int)3u) + ctx->GetS32((int)2u));
                // A set-less-than compares the new accumulator with the limit at +32. Reaching or
                // passing the limit runs the block below, and the accumulator is stored first
                // either way.
                ctx->SetU64((int)4u, (ulong)(ctx->GetS64((int)3u) < ctx->GetS64((int)4u) ? 1 : 0));
                var branch_S_core_actor_manager_new_cpp_row2196_1228764 = ctx->GetU64((int)4u) != ctx->GetU64((int)0u);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 36u), ctx->GetU32((int)3u));
                if (!branch_S_core_actor_manager_new_cpp_row2196_1228764)
                {
                    // The words at +24 and +28 are swapped. Then sub_0034AE40 is called with r4
                    // set to the word 22872 bytes below the constant in r3 and r5 set to the
                    // record.
                    ctx->SetS32((int)2u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 24u)));
                    ctx->SetS32((int)3u, (int)5308416);
                    ctx->SetS32((int)6u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 28u)));
                    ctx->SetU64((int)5u, ctx->GetU64((int)16u) + ctx->GetU64((int)0u));
                    ctx->SetS32((int)4u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)3u) + 4294944424u)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 28u), ctx->GetU32((int)2u));
                    ctx->SetU64((int)31u, (ulong)0x001C0BA8u);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 24u), ctx->GetU32((int)6u));
                    sub_0034AE40(ctx, ram);

                    // The accumulator restarts at zero, and any excess is dropped. For example, a
                    // limit of 100, a value of 95 and a step of 10 give 105, which triggers the
                    // swap and then stores 0.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 36u), ctx->GetU32((int)0u));
                }
            }

            // r2 keeps bit 0x1 for the step below. When bit 0x4 is set, the +12 adjustment happens
            // only while the constant is less than f20; when bit 0x4 is clear, it always happens.
            ctx->SetS32((int)3u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 72u)));
            ctx->SetU64((int)2u, ctx->GetU64((int)3u) & 0x00000004UL);
            var branch_S_core_actor_manager_new_cpp_row2686_1230064 = ctx->GetU64((int)2u) != ctx->GetU64((int)0u);
            ctx->SetU64((int)2u, ctx->GetU64((int)3u) & 0x00000001UL);
            var adjustOffset = true;
            if (branch_S_core_actor_manager_new_cpp_row2686_1230064)
            {
                ctx->SetS32((int)1u, (int)1092616192);
                ctx->SetFpuBits(0, (uint)(ctx->GetS64((int)1u)));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                adjustOffset = ctx->Cop1Condition;
            }

            if (adjustOffset)
            {
                // Bit 0x1 adds a constant to the float at +12. Only if bit 0x1 is clear does bit
                // 0x2 (already in r2) subtract the same constant, so the two never apply together.
                var branch_S_core_actor_manager_new_cpp_row2712_1230360 = ctx->GetU64((int)2u) != ctx->GetU64((int)0u);
                ctx->SetU64((int)2u, ctx->GetU64((int)3u) & 0x00000002UL);
                if (branch_S_core_actor_manager_new_cpp_row2712_1230360)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 12u)));
                    ctx->SetS32((int)1u, (int)1008926720);
                    // The constant is built in two parts: the upper half comes from the SetS32
                    // value and the lower 16 bits are ORed in.
                    ctx->SetU64((int)1u, ctx->GetU64((int)1u) | 0x0000D70AUL);
                    ctx->SetFpuBits(1, (uint)(ctx->GetS64((int)1u)));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 12u), ctx->GetFpuBits(0));
                }
                else if (ctx->GetU64((int)2u) != ctx->GetU64((int)0u))
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 12u)));
                    ctx->SetS32((int)1u, (int)1008926720);
                    ctx->SetU64((int)1u, ctx->GetU64((int)1u) | 0x0000D70AUL);
                    ctx->SetFpuBits(1, (uint)(ctx->GetS64((int)1u)));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 12u), ctx->GetFpuBits(0));
                }
            }

            ctx->SetS32((int)2u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 72u)));

            // With bit 0x4 set, the floats at +80 and +84 always receive the same value, which
            // depends on which of three ranges f20 falls into. With bit 0x4 clear, they are left
            // alone and only the flags are reloaded.
            ctx->SetU64((int)2u, ctx->GetU64((int)2u) & 0x00000004UL);
            var branch_S_core_actor_manager_new_cpp_row2730_1230852 = !(ctx->GetU64((int)2u) != ctx->GetU64((int)0u));
            if (branch_S_core_actor_manager_new_cpp_row2730_1230852)
            {
                ctx->SetS32((int)3u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 72u)));
            }
            else
            {
                ctx->SetS32((int)1u, (int)1088421888);
                ctx->SetFpuBits(2, (uint)(ctx->GetS64((int)1u)));
                // Up to and including the first bound, the value is the float at +92 times f20
                // times a constant.
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[2]);
                var branch_S_core_actor_manager_new_cpp_row2741_1231016 = ctx->Cop1Condition;
                if (branch_S_core_actor_manager_new_cpp_row2741_1231016)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 92u)));
                    ctx->SetS32((int)1u, (int)1041367040);
                    ctx->SetU64((int)1u, ctx->GetU64((int)1u) | 0x00004925UL);
                    ctx->SetFpuBits(1, (uint)(ctx->GetS64((int)1u)));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 80u), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 84u), ctx->GetFpuBits(0));
                }
                else
                {
                    ctx->SetS32((int)1u, (int)1092616192);
                    ctx->SetFpuBits(0, (uint)(ctx->GetS64((int)1u)));
                    // The upper bound uses the same bit pattern as the comparison that gated the
                    // +12 adjustment.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                    var branch_S_core_actor_manager_new_cpp_row2758_1231100 = ctx->Cop1Condition;
                    if (branch_S_core_actor_manager_new_cpp_row2758_1231100)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 92u)));
                        // Between the bounds, the value is v - (v - c) * (f20 - lower) * k. Here v
                        // is the float at +92, c is the constant loaded into f0 just below, and k
                        // is the constant in f2. At f20 equal to the lower bound this gives
                        // exactly v, and the value changes linearly as f20 grows.
                        ctx->F[3] = Ps2Float.Sub(ctx->F[20], ctx->F[2]);
                        ctx->SetS32((int)1u, (int)1065353216);
                        ctx->SetFpuBits(0, (uint)(ctx->GetS64((int)1u)));
                        ctx->SetS32((int)1u, (int)1051328512);
                        ctx->SetU64((int)1u, ctx->GetU64((int)1u) | 0x0000AAABUL);
                        ctx->SetFpuBits(2, (uint)(ctx->GetS64((int)1u)));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 80u), ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 84u), ctx->GetFpuBits(1));
                    }
                    else
                    {
                        ctx->SetS32((int)1u, (int)1065353216);
                        ctx->SetFpuBits(0, (uint)(ctx->GetS64((int)1u)));
                        // At or above the upper bound, both fields take the same constant c that
                        // the middle formula subtracts from v.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 80u), ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 84u), ctx->GetFpuBits(0));
                    }
                }

                // The flags are reloaded so r3 holds them for the bit 0x8 test on both paths.
                ctx->SetS32((int)3u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 72u)));
            }

            // Bit 0x8 controls the float at +88 and may end the record's run. Every path that
            // continues leaves the +56 counter in r2.
            ctx->SetU64((int)2u, ctx->GetU64((int)3u) & 0x00000008UL);
            var branch_S_core_actor_manager_new_cpp_row2956_1231752 = !(ctx->GetU64((int)2u) != ctx->GetU64((int)0u));
            if (branch_S_core_actor_manager_new_cpp_row2956_1231752)
            {
                ctx->SetS32((int)2u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 56u)));
            }
            else
            {
                ctx->SetS32((int)1u, (int)1101004800);
                ctx->SetFpuBits(0, (uint)(ctx->GetS64((int)1u)));
                // While f20 is at or below the first bound, nothing changes here.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                var branch_S_core_actor_manager_new_cpp_row2987_1231912 = !ctx->Cop1Condition;
                if (branch_S_core_actor_manager_new_cpp_row2987_1231912)
                {
                    ctx->SetS32((int)2u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 56u)));
                }
                else
                {
                    ctx->SetS32((int)1u, (int)1116471296);
                    ctx->SetFpuBits(0, (uint)(ctx->GetS64((int)1u)));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                    var branch_S_core_actor_manager_new_cpp_row3003_1232000 = ctx->Cop1Condition;
                    if (branch_S_core_actor_manager_new_cpp_row3003_1232000)
                    {
                        // Between the bounds, +88 becomes (upper bound - f20) times a constant, so
                        // it shrinks as f20 rises.
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
                        ctx->SetS32((int)1u, (int)1013579776);
                        ctx->SetU64((int)1u, ctx->GetU64((int)1u) | 0x00000EA1UL);
                        ctx->SetFpuBits(1, (uint)(ctx->GetS64((int)1u)));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 88u), ctx->GetFpuBits(0));
                        ctx->SetS32((int)2u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 56u)));
                    }
                    else
                    {
                        // At or above the upper bound, +68 and +88 are cleared. If bit 0x20 is
                        // also set, the +16 counter is zeroed and the sub_001E1C00 path is taken
                        // instead of the +56 step.
                        ctx->SetU64((int)2u, ctx->GetU64((int)3u) & 0x00000020UL);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 68u), ctx->GetU32((int)0u));
                        var branch_S_core_actor_manager_new_cpp_row3013_1232096 = ctx->GetU64((int)2u) != ctx->GetU64((int)0u);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 88u), ctx->GetU32((int)0u));
                        if (branch_S_core_actor_manager_new_cpp_row3013_1232096)
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 16u), ctx->GetU32((int)0u));
                            callEndHandler = true;
                        }
                        else
                        {
                            ctx->SetS32((int)2u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 56u)));
                        }
                    }
                }
            }

            if (!callEndHandler)
            {
                ctx->SetS32((int)3u, (int)12);
                // The counter at +56 is increased and stored. Only the step that makes it exactly
                // 12 advances +48 and resets the counter.
                ctx->SetS32((int)2u, ctx->GetS32((int)2u) + 1);
                var branch_S_core_actor_manager_new_cpp_row3088_1232536 = !(ctx->GetU64((int)2u) != ctx->GetU64((int)3u));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 56u), ctx->GetU32((int)2u));
                if (branch_S_core_actor_manager_new_cpp_row3088_1232536)
                {
                    ctx->SetS32((int)3u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 48u)));
                    ctx->SetS32((int)2u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 52u)));
                    // +48 moves by the signed step at +52. For example, with a period of 8 at +44,
                    // 6 + 3 = 9 keeps 1 after the remainder below, and 1 - 3 = -2 becomes 6 after
                    // +44 is added.
                    ctx->SetS32((int)3u, ctx->GetS32((int)3u) + ctx->GetS32((int)2u));
                    var branch_S_core_actor_manager_new_cpp_row3104_1232604 = ctx->GetS64((int)3u) < 0L;
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 48u), ctx->GetU32((int)3u));
                    if (branch_S_core_actor_manager_new_cpp_row3104_1232604)
                    {
                        ctx->SetS32((int)2u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 44u)));
                        ctx->SetS32((int)3u, ctx->GetS32((int)3u) + ctx->GetS32((int)2u));
                        // The period at +44 is added until the value is no longer negative, so the
                        // remainder below starts from a non-negative dividend.
                        while (ctx->GetS64((int)3u) < 0L)
                        {
                            ctx->SetS32((int)3u, ctx->GetS32((int)3u) + ctx->GetS32((int)2u));
                        }

                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 48u), ctx->GetU32((int)3u));
                    }

                    ctx->SetS32((int)4u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 48u)));
                    ctx->SetS32((int)2u, (int)1);
                    ctx->SetS32((int)3u, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 44u)));
                    int dividend = ctx->GetS32((int)4u);
                    int divisor = ctx->GetS32((int)3u);
                    // Register-style division of +48 by +44. The zero divisor and the int.MinValue
                    // / -1 cases are handled separately, because C# would throw on both; they set
                    // LO and HI directly.
                    if (divisor == 0)
                    {
                        ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                        ctx->HI = (ulong)dividend;
                    }
                    else if (dividend == int.MinValue && divisor == -1)
                    {
                        ctx->LO = 0xFFFFFFFF80000000UL;
                        ctx->HI = 0UL;
                    }
                    else
                    {
                        ctx->LO = (ulong)(dividend / divisor);
                        ctx->HI = (ulong)(dividend % divisor);
                    }

                    // A zero divisor also raises RuntimeDispatcher.Break with code 7, after LO and
                    // HI have been set.
                    if (ctx->GetU64((int)3u) == ctx->GetU64((int)0u))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }

                    // The +56 counter restarts at 0 and +48 keeps the remainder from HI, while r2
                    // still holds the return value 1.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 56u), ctx->GetU32((int)0u));
                    ctx->SetU64((int)5u, ctx->HI);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)16u) + 48u), ctx->GetU32((int)5u));
                }
                else
                {
                    // Any other counter value returns 0.
                    ctx->SetU64((int)2u, ctx->GetU64((int)0u) + ctx->GetU64((int)0u));
                }
            }
        }

        // Reached when +16 is zero after the decrement, or when bit 0x20 ended the run. The record
        // goes to sub_001E1C00 in r4, and 0 is returned.
        if (callEndHandler)
        {
            ctx->SetU64((int)31u, (ulong)0x001C0B10u);
            ctx->SetU64((int)4u, ctx->GetU64((int)16u) + ctx->GetU64((int)0u));
            sub_001E1C00(ctx, ram);
            ctx->SetU64((int)2u, ctx->GetU64((int)0u) + ctx->GetU64((int)0u));
        }

        // r16, r31 and f20 are restored from the offsets where they were saved, before the frame
        // is released.
        ctx->SetVec((int)16u, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32((int)29u) + 16u)));
        ctx->SetU64((int)31u, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32((int)29u))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)29u) + 32u)));
        ctx->SetS32((int)29u, ctx->GetS32((int)29u) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)31u));
    }

    /// <summary>
    /// Loads fixed arguments and passes control to sub_001C0DF0 without a frame. It leaves r4 and
    /// r31 as the caller set them.
    /// </summary>
    public static void sub_001C0DD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001C0DD8, ctx, ram))
        {
            return;
        }

        // f0 receives a constant bit pattern, while r3, r5, r6 and r7 are filled with fixed
        // integers for sub_001C0DF0, and r5 gets an upper-half constant.
        ctx->SetS32((int)1u, (int)1044381696);
        ctx->SetFpuBits(0, (uint)(ctx->GetS64((int)1u)));
        ctx->SetS32((int)3u, (int)16);
        ctx->SetS32((int)6u, (int)-1);
        ctx->SetS32((int)7u, (int)-2);
        ctx->SetS32((int)5u, (int)4980736);
        // No OnReturn follows and r31 is unchanged, so sub_001C0DF0 returns straight to this
        // routine's caller.
        sub_001C0DF0(ctx, ram);
    }

    #endregion
}
