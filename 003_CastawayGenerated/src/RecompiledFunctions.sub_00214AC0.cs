/*
 * Computes an 8-bit mask from a pair of signed bytes and returns 0 unless both bytes lie strictly
 * inside the limits at offsets 16 and 20 of a globally referenced object. For an accepted pair it
 * remaps four flag bits from the byte found by sub_001E4758. It then walks a list that
 * sub_00254CA8 sets up and sub_00220208 advances, ORing in a rotated value from each entry that
 * sub_00215868 reports as nonzero. A nonzero second argument finally rotates the whole mask right
 * by that many bits.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>C# recompilation of MIPS function sub_00214AC0.</summary>
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00214AC0(CpuContext* ctx, byte* ram)
        {
            // A true result from the dispatcher's entry check skips the whole body, so no frame is
            // built and nothing is restored here.
            if (RuntimeDispatcher.CheckEntry(0x00214AC0u, ctx, ram)) return;
            // Register 29 is the stack pointer: this reserves 96 bytes, with registers 16 to 19
            // saved at offsets 80, 64, 32 and 48 and the return address at 16.
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + -96);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            ctx->SetS32(3, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            // Adding register 0, which always reads zero, is a plain copy: register 16 keeps the
            // byte-pair pointer and register 19 the rotation count, because argument registers are
            // overwritten by the calls below.
            ctx->SetU64(16, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            ctx->SetU64(19, (ctx->GetU64(5)) + (ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // Base 5308416 plus an offset near 2^32 wraps to a negative displacement; this loads
            // the limits object into register 4, and a second global pointer is kept in register
            // 17.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u)));
            ctx->SetS32(6, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)))));
            var b = ctx->GetS64(6) <= 0L;
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944388u)));
            // Register 2 ends up 0 only when both bytes are positive and each is below its limit
            // minus one; every other path leaves it 1. Example: a limit of 10 at offset 16 accepts
            // first bytes 1 through 8.
            if (!b)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)));
                ctx->SetS32(2, (int)((ctx->GetU32(2)) - (1)));
                // A set-less-than result of 0 means the first byte reached limit minus one, and
                // the jump carries the already-set 1 to L_0.
                ctx->SetU64(2, ((ctx->GetS64(6)) < (ctx->GetS64(2)) ? 1UL : 0UL));
                var c = (ctx->GetU64(2)) == (ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (c) goto L_0;
                ctx->SetS32(3, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16)) + 1u))));
                if (!((ctx->GetS64(3)) > (0L)))
                    goto L_0;
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u)));
                ctx->SetS32(2, (int)((ctx->GetU32(2)) - (1)));
                ctx->SetU64(2, ((ctx->GetS64(3)) < (ctx->GetS64(2)) ? 1UL : 0UL));
                var d = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
                // Register 2 is cleared before the jump, so a pair passing both checks reaches L_0
                // with 0.
                ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                if (d)
                    goto L_0;
            }
            ctx->SetS32(2, 1);
            L_0:;
            // The result register is cleared here, so a rejected pair returns 0 without touching
            // the list.
            var e = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if (!e)
            {
                ctx->SetU64(31, 2181952u);
                ctx->SetU64(5, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                // Register 31 holds the address the callee returns to; registers 4 and 5 still
                // hold the limits object and the byte pair, and the returned pointer addresses a
                // flag byte.
                sub_001E4758(ctx, ram);
                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));
                ctx->SetU64(5, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
                // Flag bits are remapped: bit 0 becomes 64, bit 1 becomes 1, bit 2 stays 4 and bit
                // 3 becomes 16. Example: flag byte 0x0B gives 64 | 1 | 16 = 81.
                ctx->SetU64(2, (ctx->GetU64(3)) & (1UL));
                ctx->SetU64(7, (ctx->GetU64(3)) & (2UL));
                ctx->SetS32(18, (int)(ctx->GetU32(2)) << 6);
                ctx->SetU64(6, (ctx->GetU64(3)) & (4UL));
                ctx->SetU64(2, (ctx->GetU64(18)) | (1UL));
                ctx->SetU64(3, (ctx->GetU64(3)) & (8UL));
                // The OR result is precomputed in register 2 and copied into register 18 only when
                // the tested bit is set.
                if ((ctx->GetU64(7)) != (0UL))
                    ctx->SetU64(18, (ctx->GetU64(2)));
                ctx->SetU64(18, (ctx->GetU64(6)) | (ctx->GetU64(18)));
                ctx->SetU64(2, (ctx->GetU64(18)) | (16UL));
                ctx->SetU64(31, 2182008u);
                if ((ctx->GetU64(3)) != (0UL))
                    ctx->SetU64(18, (ctx->GetU64(2)));
                // Both calls take the second global pointer; the first gets the byte pair, and its
                // result is passed to the second, whose result seeds the list state at the stack
                // pointer.
                sub_00255790(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
                ctx->SetU64(31, 2182020u);
                ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                sub_00255750(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(29)) + (ctx->GetU64(0)));
                ctx->SetU64(31, 2182036u);
                ctx->SetU64(6, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                sub_00254CA8(ctx, ram);
                // The word at stack offset 4 is the current list entry; zero means the list is
                // empty and the loop is skipped.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
                if (!((ctx->GetU64(3)) == (ctx->GetU64(0))))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));

                    do
                    {
                        // Each entry is queried at its offset 132 with key 53; a zero halfword
                        // result means the entry adds nothing.
                        ctx->SetS32(5, 53);
                        ctx->SetU64(31, 2182068u);
                        ctx->SetS32(4, (int)((ctx->GetU32(4)) + (132)));
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))));
                        var f = (ctx->GetU64(3)) == (ctx->GetU64(0));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
                        if (!f)
                        {
                            ctx->SetS32(5, 53);
                            ctx->SetS32(17, (int)((ctx->GetU32(2)) + (132)));
                            ctx->SetU64(31, 2182096u);
                            ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
                            sub_00215868(ctx, ram);
                            ctx->SetS32(16, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))));
                            var g = (ctx->GetU64(16)) == (ctx->GetU64(0));
                            ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
                            if (!g)
                            {
                                // Key 1 yields a shift count; the shift, the arithmetic shift
                                // right by 8, the OR and the mask to 255 form an 8-bit left rotate
                                // for counts up to 8. Example: 0x03 rotated by 7 gives 0x180 |
                                // 0x01, masked to 0x81.
                                ctx->SetU64(31, 2182116u);
                                ctx->SetS32(5, 1);
                                sub_00215868(ctx, ram);
                                ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))));
                                ctx->SetS32(16, (int)(ctx->GetU32(16)) << ((int)((ctx->GetU32(3)) & 31)));
                                ctx->SetS32(2, (int)((ctx->GetS32(16)) >> 8));
                                ctx->SetU64(16, (ctx->GetU64(16)) | (ctx->GetU64(2)));
                                ctx->SetU64(16, (ctx->GetU64(16)) & (255UL));
                            }

                            ctx->SetU64(18, (ctx->GetU64(18)) | (ctx->GetU64(16)));
                        }

                        ctx->SetU64(31, 2182148u);
                        ctx->SetU64(4, (ctx->GetU64(29)) + (ctx->GetU64(0)));
                        // sub_00220208 advances the state at the stack pointer; the loop ends once
                        // the entry word at offset 4 reads zero.
                        sub_00220208(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
                        if ((ctx->GetU64(3)) == (ctx->GetU64(0)))
                            break;
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
                    }

                    while (true);
                }

                // A nonzero count n rotates the mask left by 8 - n, which equals a right rotate by
                // n. Example: mask 0x51 with n = 2 gives 0x1440 | 0x14, masked to 0x54.
                var h = (ctx->GetU64(19)) == (ctx->GetU64(0));
                ctx->SetS32(2, 8);
                if (!h)
                {
                    ctx->SetS32(2, (int)((ctx->GetU32(2)) - ((int)(ctx->GetS32(19)))));
                    ctx->SetS32(18, (int)(ctx->GetU32(18)) << ((int)((ctx->GetU32(2)) & 31)));
                    ctx->SetS32(3, (int)((ctx->GetS32(18)) >> 8));
                    ctx->SetU64(18, (ctx->GetU64(18)) | (ctx->GetU64(3)));
                    ctx->SetU64(18, (ctx->GetU64(18)) & (255UL));
                }

                ctx->SetU64(2, (ctx->GetU64(18)) + (ctx->GetU64(0)));
            }

            // Saved registers and the return address are reloaded from the offsets where they were
            // stored before the frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, (int)((ctx->GetU32(29)) + (96)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
