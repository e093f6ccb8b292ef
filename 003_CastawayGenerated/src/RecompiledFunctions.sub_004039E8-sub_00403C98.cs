/*
 * Updates a float value held in fixed-layout records, either applying it at once or storing a
 * target with transition parameters, working on the MIPS-style register file in CpuContext and on
 * guest memory in ram. Registers follow MIPS conventions: 29 is the stack pointer, 31 the return
 * address, 0 reads as zero, 5 carries the record pointer and f12 to f15 carry float arguments.
 * sub_004039E8 walks an array of records and passes eligible ones to sub_00403C28. sub_00403B38
 * and sub_00403C98 either clamp and apply a value directly or hand off a pending change. A record
 * is handled only when its word at +196 equals 1, and its byte at +188 records which of these
 * paths last touched it.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a container pointer in register 4, a second argument in register 5 that is only tested
    /// against zero, and floats in f12 and f13 that are passed through to sub_00403C28. Registers
    /// 16 to 22, f20 to f22 and the return address are saved in a 160-byte frame and restored
    /// before OnReturn.
    /// </summary>
    public static void sub_004039E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004039E8u, ctx, ram)) return;
        // Adding 0xFFFFFF60 as a signed value lowers the stack pointer by 160 bytes. The +160 near
        // the end must stay in step with it.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFF60u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // Register 16 keeps the container and register 19 keeps the second argument for the whole
        // loop, because argument registers do not survive the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // Register 18 is the element index and starts at 0.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(21));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(20));
        // The caller's floats are kept in callee-saved f21 and f20, so they can be copied back
        // into f12 and f13 before each call.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(22));
        // The element count is stored at +64. Subtracting 1 and testing for a negative result
        // skips the loop entirely when the count is 0 or negative.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xFFFFFFFFu)));
        bool branch0 = ctx->GetS64(2) < 0;
        ctx->SetFpuBits(20, ctx->GetFpuBits(13));
        if (!branch0)
        {
            // Loop constants: f22 holds 0.0 for the positivity test, register 22 the required tag
            // 1, register 21 the mask 0x80000, register 20 the state value 4, and register 17 the
            // byte offset of the current element, starting at 0.
            ctx->SetFpuBits(22, ctx->GetU32(0));
            ctx->SetS32(22, unchecked((int)0x00000001u));
            ctx->SetS32(21, unchecked((int)0x00080000u));
            ctx->SetS32(20, unchecked((int)0x00000004u));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            do
            {
                // The array base at +76 is read again on every pass. The element address is that
                // base plus the running offset in register 17.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
                ctx->SetS32(5, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 196u));
                // An element qualifies only when three tests pass: its +196 word is 1, bit 0x80000
                // of its +56 word is set, and its float at +96 is greater than 0.0. Any failed
                // test skips straight to reloading the count.
                if (ctx->GetU64(3) == ctx->GetU64(22))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56u));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(21));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 96u));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            // A state byte of 0 always leads to the call. A state of 4 leads to it
                            // only when register 19 is nonzero, and any other state is skipped.
                            // For example, with register 19 zero and state 4, the first test
                            // fails, the byte is nonzero, and the element is left alone.
                            bool branch1 = ctx->GetU64(19) == ctx->GetU64(0);
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 188u));
                            if (!branch1 && (ctx->GetU64(2) == ctx->GetU64(0) || ctx->GetU64(2) == ctx->GetU64(20)))
                            {
                                // f14 receives the single-precision constant 0x3C23D70A, built
                                // from its upper and lower halves. f12 and f13 get the caller's
                                // floats back, and register 5 still points at the element.
                                ctx->SetS32(1, unchecked((int)0x3C230000u));
                                ctx->SetU64(1, ctx->GetU64(1) | 0x0000D70Aul);
                                ctx->SetFpuBits(14, ctx->GetU32(1));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                                // Register 31 is set to this call site's return address so that
                                // the callee's OnReturn has the value a jal would have left.
                                ctx->SetU64(31, 4209340ul);
                                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                                sub_00403C28(ctx, ram);
                                // Every branch reloads the count into register 2. The loop test
                                // needs it, and the call may have overwritten register 2.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                            }
                            else if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                            }
                            else
                            {
                                ctx->SetS32(1, unchecked((int)0x3C230000u));
                                ctx->SetU64(1, ctx->GetU64(1) | 0x0000D70Aul);
                                ctx->SetFpuBits(14, ctx->GetU32(1));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                                ctx->SetU64(31, 4209384ul);
                                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                                sub_00403C28(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                    }
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                }

                // The loop repeats while index <= count - 1, that is, while index < count. With a
                // count of 3, indices 0, 1 and 2 are processed; after the third pass the index is
                // 3, the test 2 < 3 sets register 2 to 1, and the loop ends.
                ctx->SetS32(18, (int)(ctx->GetS32(18) + unchecked((int)0x00000001u)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xFFFFFFFFu)));
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(18) ? 1UL : 0UL);
                branch0 = ctx->GetU64(2) == ctx->GetU64(0);
                // The offset advances by 0xD0, so consecutive records lie 208 bytes apart.
                ctx->SetS32(17, (int)(ctx->GetS32(17) + unchecked((int)0x000000D0u)));
            }
            while (branch0);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0x000000A0u)));
        // OnReturn uses the return address restored from offset 0 of the frame, after the stack
        // pointer has been raised by the same 160 bytes.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a record in register 5 and a value in f12. A null record, or one whose +196 word is
    /// not 1, returns without any change. Otherwise the state byte at +188 decides the path: 1 or 2
    /// hands off to sub_00403C28, and 0 applies f12 at once.
    /// </summary>
    public static void sub_00403B38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00403B38u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFE0u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        bool branch0 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!branch0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
            ctx->SetS32(2, unchecked((int)0x00000001u));
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 188u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    branch0 = ctx->GetS64(2) < 0;
                    // A nonzero byte at +188 that is below 3 starts a transition toward the
                    // caller's f12, using the floats at +32 and +36. Values of 3 and above do
                    // nothing.
                    ctx->SetU64(2, ctx->GetS64(2) < 3 ? 1UL : 0UL);
                    if (!branch0)
                    {
                        branch0 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!branch0)
                        {
                            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
                            ctx->SetU64(31, 4209684ul);
                            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36u));
                            sub_00403C28(ctx, ram);
                        }
                    }
                }
                else
                {
                    // State 0 path: f12 is clamped into the range 0.0 to 1.0. For example, 1.5
                    // passes the first test unchanged and then becomes 1.0 because 1.0 < 1.5; -0.2
                    // becomes 0.0 at the first test.
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                    }

                    // 0x3F800000 is the IEEE single-precision bit pattern for 1.0.
                    ctx->SetS32(1, unchecked((int)0x3F800000u));
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[12]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(12, ctx->GetFpuBits(1));
                    }

                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                    }

                    // The clamped value is written to +96, +112 and +116, and the state byte is
                    // cleared. A later call with the same value then finds +116 equal and returns
                    // early in sub_00403C28 or sub_00403C98.
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 188u, (byte)ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetFpuBits(12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116u, ctx->GetFpuBits(12));
                    bool branch1 = ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetFpuBits(12));
                    // A nonzero value calls sub_003F4828 with register 6 set to 1 and then stores
                    // -1.0 (0xBF800000) at +88. A value of exactly 0.0 calls it with register 6
                    // set to 0 and leaves +88 unchanged.
                    if (!branch1)
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 4209640ul);
                        ctx->SetS32(6, unchecked((int)0x00000001u));
                        // Register 16 is callee-saved, so it still points at the record when +88
                        // is written after the call.
                        sub_003F4828(ctx, ram);
                        ctx->SetS32(1, unchecked((int)0xBF800000u));
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetFpuBits(0));
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 4209668ul);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003F4828(ctx, ram);
                    }
                }
            }
        }
        // Restores register 16 and the return address, then releases the 32-byte frame before
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0x00000020u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a record in register 5, a target in f12 and further floats in f13 and f14. Its 16-byte
    /// frame holds only the return address. It returns without change when the record is null, its
    /// +196 word is not 1, or f12 already equals the float at +116.
    /// </summary>
    public static void sub_00403C28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00403C28u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFF0u)));
        bool branch0 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!branch0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 196u));
            ctx->SetS32(2, unchecked((int)0x00000001u));
            branch0 = ctx->GetU64(3) != ctx->GetU64(2);
            // The return address is reloaded before the branch, so the paths that skip the call
            // already have it back. The path that calls sub_003F4828 reloads it again afterward,
            // because that call overwrote register 31.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!branch0)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 116u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
                branch0 = ctx->Cop1Condition;
                // When the target differs, this sets the state byte to 2, stores f12 at +116, f13
                // at both +100 and +120, and f14 at +104. For example, f12 = 0.5 with +116 holding
                // 0.0 writes 0.5 to +116 and, since 0.5 is nonzero, calls sub_003F4828 with
                // register 6 set to 1. A target of 0.0 makes the same stores but skips the call.
                ctx->SetS32(2, unchecked((int)0x00000002u));
                if (!branch0)
                {
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 188u, (byte)ctx->GetU32(2));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 104u, ctx->GetFpuBits(14));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 120u, ctx->GetFpuBits(13));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 116u, ctx->GetFpuBits(12));
                    bool branch1 = ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 100u, ctx->GetFpuBits(13));
                    if (!branch1)
                    {
                        ctx->SetU64(31, 4209792ul);
                        ctx->SetS32(6, unchecked((int)0x00000001u));
                        sub_003F4828(ctx, ram);
                        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    }
                }
            }
        }
        else
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0x00000010u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 16 and then runs sub_00403C98, which builds its frame that much
    /// higher. This entry has no OnReturn of its own; the one at the end of sub_00403C98 returns
    /// through register 31.
    /// </summary>
    public static void sub_00403C90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00403C90u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0x00000010u)));
        sub_00403C98(ctx, ram);
    }

    /// <summary>
    /// Takes a record in register 5, a target in f12, a factor in f13, and floats in f14 and f15
    /// that are stored unchanged. Nothing happens for a null record, a +196 word other than 1, or a
    /// target equal to the float at +116.
    /// </summary>
    public static void sub_00403C98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00403C98u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFE0u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        bool branch0 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!branch0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
            ctx->SetS32(2, unchecked((int)0x00000001u));
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
                if (!ctx->Cop1Condition)
                {
                    // The float at +108 is zeroed and read back into f2, so f2 holds 0.0 for the
                    // comparisons below. The current value at +96 is copied to +112, and its
                    // distance from the target becomes the multiplier for f13.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108u, ctx->GetU32(0));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[12]);
                    // Register 3 still holds 1 from the +196 check, so the state byte becomes 1
                    // unless the immediate path below clears it.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 188u, (byte)ctx->GetU32(3));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetFpuBits(14));
                    ctx->F[0] = Ps2Float.Abs(ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetFpuBits(15));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetFpuBits(1));
                    // Example: a current value of 0.25, a target of 0.75 and f13 = 2.0 give |0.25
                    // - 0.75| = 0.5 and a product of 1.0. A product of exactly 0.0 takes the
                    // immediate path instead.
                    ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[0]);
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[13], ctx->F[2]);
                    bool branch1 = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116u, ctx->GetFpuBits(12));
                    if (!branch1)
                    {
                        // Immediate path, matching the state-0 path of sub_00403B38: clamp to 0.0
                        // to 1.0, write the value to +96, +112 and +116, and clear the state byte.
                        // Only this path clamps; the other branch keeps the unclamped target
                        // stored at +116.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[2]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(12, ctx->GetFpuBits(2));
                        }

                        ctx->SetS32(1, unchecked((int)0x3F800000u));
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                        }

                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[2]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(12, ctx->GetFpuBits(2));
                        }

                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[2]);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 188u, (byte)ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetFpuBits(12));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116u, ctx->GetFpuBits(12));
                        bool branch2 = ctx->Cop1Condition;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetFpuBits(12));
                        if (!branch2)
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 4210024ul);
                            ctx->SetS32(6, unchecked((int)0x00000001u));
                            sub_003F4828(ctx, ram);
                            ctx->SetS32(1, unchecked((int)0xBF800000u));
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetFpuBits(0));
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 4210052ul);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003F4828(ctx, ram);
                        }
                    }
                    else
                    {
                        // Other branch: the product is stored at +120 and the state stays 1.
                        // sub_003F4828 is called with register 6 set to 1 only when the target is
                        // nonzero.
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[2]);
                        branch1 = ctx->Cop1Condition;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetFpuBits(13));
                        if (!branch1)
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 4210088ul);
                            ctx->SetS32(6, unchecked((int)0x00000001u));
                            sub_003F4828(ctx, ram);
                        }
                    }
                }
            }
        }

        // Restores register 16 and the return address, then releases the 32-byte frame before
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0x00000020u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
