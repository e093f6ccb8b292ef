/*
 * Routines that work on a shared register file (CpuContext) and a flat memory image (ram).
 * Arguments arrive in registers 4 to 6, results go back in register 2, and returns go through
 * RuntimeDispatcher.OnReturn with the address in register 31. Several routines are small bounds
 * tests and field getters on an object whose words at offsets 16 and 20 act as two limits.
 * sub_001E4390 reads one byte of a grid and sub_001E4480 replaces one, each reaching the grid
 * through the object's pointer at offset 24 and locating the cell with sub_00248DB8 and
 * sub_00248DC0. Each routine that calls out and resumes afterwards lowers register 29 to carve a
 * frame, saves the registers it reuses and register 31 there, stores the address after each call
 * site in register 31 so the callee's OnReturn receives it, and restores everything before
 * returning; adding register 0 to a value is how a register is copied.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

#pragma warning disable CS0219, CS8981, IDE0059, IDE1006

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_001E4118(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for the routine's own address the body is skipped and
            // nothing here touches the registers; every routine below begins the same way.
            if (RuntimeDispatcher.CheckEntry(0x001E4118u, ctx, ram)) return;

            // Register 4 points at a word holding a table pointer; a zero pointer leaves register
            // 2 at zero, so the count tested below is zero and the routine ends with -1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            var test_1e4120 = ctx->GetU64(2) == ctx->GetU64(0);

            if (test_1e4120)
            {
                ctx->v0.UD = (ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // The entry count is the word just before the table start, read at the pointer
                // minus 4 with the sum wrapped to 32 bits.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 0xfffffffcu)) & 0xFFFFFFFFu));
            }
            var test_1e412c = ctx->GetS64(5) < 0;
            // Register 2 now records whether the index in register 5 is below the count; a
            // negative index and one at or past the count both end in -1.
            ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL));
            if (!test_1e412c)
            {
                var test_1e4168 = ctx->GetU64(2) == ctx->GetU64(0);
                // 36 is loaded on both paths but only used as the entry size in the multiply
                // below.
                ctx->SetS32(2, 36);
                if (!test_1e4168)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    // The full 64-bit product is split into LO and HI, and only its low 32 bits
                    // become the byte offset. Example: index 2 gives offset 72, so the signed
                    // halfword returned is the one at the table pointer plus 98.
                    long __r_1e4144 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)unchecked((int)__r_1e4144);
                    ctx->HI = (ulong)unchecked((int)(__r_1e4144 >> 32));
                    ctx->SetS32(2, unchecked((int)__r_1e4144));
                    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 26u)) & 0xFFFFFFFFu));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            // -1 marks an index outside the table.
            ctx->SetS32(2, -1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_001E4158(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E4158u, ctx, ram)) return;

            ctx->SetU64(2, (ctx->GetU64(2) & 255uL));
            // Control passes straight into sub_001E4160, which performs the return; this routine
            // never calls OnReturn itself.
            sub_001E4160(ctx, ram); return;
        }

        public static void sub_001E4160(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E4160u, ctx, ram)) return;

            // 48-byte frame: registers 16 and 17 are saved whole at +32 and +16, register 31 at
            // +0.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // A 32-bit value is built from a constant plus 29904 and stored into the word at
            // offset 12 of the first argument, once that argument has been copied into register
            // 16.
            ctx->SetS32(2, 4915200);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u) & 0xFFFFFFFFu, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 29904);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u) & 0xFFFFFFFFu, ctx->GetVec(17));
            ctx->s0.UD = (ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u) & 0xFFFFFFFFu, (ctx->GetU64(31) >> 0));
            ctx->s1.UD = (ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001E4188u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u) & 0xFFFFFFFFu, ctx->GetU32(2));
            // Register 4 still holds the caller's first argument here, since only registers 16 and
            // 17 received copies.
            sub_001C4CB8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x001E4194u);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            // The result of sub_002488C8 is left untouched in register 2, so it becomes this
            // routine's result.
            sub_002488C8(ctx, ram);
            // Restores mirror the saves at the same offsets; register 29 is raised last, so the
            // frame is read before it is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u)) & 0xFFFFFFFFu));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16u)) & 0xFFFFFFFFu));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 0u)) & 0xFFFFFFFFu));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_001E41A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E41A8u, ctx, ram)) return;

            // Same 48-byte frame layout as sub_001E4160, with register 16 holding the first
            // argument and register 17 the second.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u) & 0xFFFFFFFFu, ctx->GetVec(16));
            // The third argument to sub_002066E0 is assembled from a high part OR 29305; it is
            // rebuilt before each later call because the callee may change registers 4 to 8.
            ctx->SetS32(6, 1097990144);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u) & 0xFFFFFFFFu, ctx->GetVec(17));
            ctx->s0.UD = (ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u) & 0xFFFFFFFFu, (ctx->GetU64(31) >> 0));
            ctx->s1.UD = (ctx->GetU64(5) + ctx->GetU64(0));
            // The fourth argument is a signed halfword at a fixed offset from a constant base; the
            // three calls pair the halfwords at 9294, 9296 and 9292 with the words at offsets 24,
            // 36 and 32 of the object.
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 9294u)) & 0xFFFFFFFFu));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 24u)) & 0xFFFFFFFFu));
            ctx->SetU64(6, (ctx->GetU64(6) | 29305uL));
            ctx->SetU64(31, 0x001E41DCu);
            // Register 8 is set to 1 for every call to sub_002066E0.
            ctx->SetS32(8, 1);
            sub_002066E0(ctx, ram);
            // A nonzero result from the first call ends the routine with that result; only a zero
            // result leads to the second and third calls.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u)) & 0xFFFFFFFFu));
            }
            else
            {
                ctx->SetS32(2, 4784128);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 36u)) & 0xFFFFFFFFu));
                ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 9296u)) & 0xFFFFFFFFu));
                ctx->SetS32(6, 1097990144);
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(6) | 29305uL));
                ctx->SetU64(31, 0x001E4204u);
                ctx->SetS32(8, 1);
                sub_002066E0(ctx, ram);
                ctx->SetS32(3, 4784128);
                ctx->SetS32(6, 1097990144);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 32u)) & 0xFFFFFFFFu));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 9292u)) & 0xFFFFFFFFu));
                ctx->SetU64(6, (ctx->GetU64(6) | 29305uL));
                ctx->SetU64(31, 0x001E4224u);
                ctx->SetS32(8, 1);
                // The result of this third call is returned, while the second call's result is
                // discarded.
                sub_002066E0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u)) & 0xFFFFFFFFu));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16u)) & 0xFFFFFFFFu));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 0u)) & 0xFFFFFFFFu));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_001E4238(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E4238u, ctx, ram)) return;

            // Writes a zero word to the address in register 5 and returns zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)((ctx->GetU64(0) & 0xFFFFFFFF)));
            ctx->v0.UD = (ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static void sub_001E4248(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E4248u, ctx, ram)) return;

            // 64-byte frame with register 16 saved at +48 and register 31 at +32; bytes +0 to +15
            // serve as a scratch buffer passed to the helpers.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // Shifting left and then arithmetically right by 16 sign-extends the low halfword of
            // register 5, so only those 16 bits pick the case; for example 0x00010086 becomes 134.
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u) & 0xFFFFFFFFu, ctx->GetVec(16));
            ctx->SetS32(5, (int)(ctx->GetS32(5) >> 16));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u) & 0xFFFFFFFFu, (ctx->GetU64(31) >> 0));
            ctx->s0.UD = (ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, 134);
            var test_1e4264 = ctx->GetU64(5) == ctx->GetU64(2);
            // The third argument is saved at +16 so that its two halves can later be reread as
            // separate signed halfwords.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u) & 0xFFFFFFFFu, ctx->GetU32(6));
            if (test_1e4264)
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x001E428Cu);
                ctx->SetU64(5, (ctx->GetU64(6) + ctx->GetU64(0)));
                // Case 134 hands the object and the third argument to sub_001C64E8 and reports 1.
                sub_001C64E8(ctx, ram);
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetS32(2, 152);
                var test_1e4270 = ctx->GetU64(5) == ctx->GetU64(2);
                // Any code other than 134 or 152 returns 0.
                ctx->v0.UD = (ctx->GetU64(0) + ctx->GetU64(0));
                if (test_1e4270)
                {
                    // Case 152 calls sub_00248B20 with the scratch buffer first, the halfword at
                    // +18 second, the one at +16 third and zero fourth.
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(29) + 18u)) & 0xFFFFFFFFu));
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(29) + 16u)) & 0xFFFFFFFFu));
                    ctx->SetU64(31, 0x001E42A8u);
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_00248B20(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x001E42B4u);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    // The filled buffer is then given, with the object, to sub_001C8420, and
                    // finally passed to sub_00248BE0 with 2 before 1 is returned.
                    sub_001C8420(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x001E42C0u);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    ctx->SetS32(2, 1);
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 48u)) & 0xFFFFFFFFu));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 32u)) & 0xFFFFFFFFu));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_001E42D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E42D8u, ctx, ram)) return;

            // Returns 0 only when both signed bytes at register 5 lie at least 2 inside the limits
            // held at offsets 16 and 20 of the object in register 4, and 1 otherwise. Example:
            // with a limit of 10, a first byte from 2 through 7 passes, since the upper test is
            // against 10 minus 2.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 16u)) & 0xFFFFFFFFu));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 20u)) & 0xFFFFFFFFu));
            ctx->SetS32(4, ctx->GetS32(2) + -2);
            ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(5) + 0u)) & 0xFFFFFFFFu));
            // The first byte is tested against 2 before the adjusted limits are used; being below
            // 2 returns 1 at once.
            var test_1e42e8 = ctx->GetS64(6) < (long)2;
            ctx->SetU64(2, (ctx->GetS64(6) < (long)2 ? 1UL : 0UL));
            ctx->SetS32(3, ctx->GetS32(3) + -2);
            if (!test_1e42e8)
            {
                ctx->SetU64(2, (ctx->GetS64(6) < (long)ctx->GetS64(3) ? 1UL : 0UL));
                if (!((ctx->GetU64(2) == (ctx->GetU64(0)))))
                {
                    ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(5) + 1u)) & 0xFFFFFFFFu));
                    ctx->SetU64(2, (ctx->GetS64(5) < (long)2 ? 1UL : 0UL));
                    var test_1e4308 = ctx->GetU64(2) == (ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetS64(5) < (long)ctx->GetS64(4) ? 1UL : 0UL));
                    // The second byte must both be at least 2 and be below its limit minus 2;
                    // failing either test falls through to the result 1.
                    if (test_1e4308 && !(((ctx->GetU64(2) == (ctx->GetU64(0))))))
                    {
                        ctx->v0.UD = (ctx->GetU64(0) + ctx->GetU64(0));
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                }
            }
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_001E4330(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E4330u, ctx, ram)) return;

            // Like sub_001E42D8 but without the margin: returns 0 when the first signed byte is
            // from 0 up to below the word at offset 16 and the second is from 0 up to below the
            // word at offset 20, and 1 otherwise. Bytes are signed, so 0x80 to 0xFF count as
            // negative and return 1.
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(5) + 0u)) & 0xFFFFFFFFu));
            var test_1e4334 = ctx->GetS64(3) < (long)0;
            if (!(test_1e4334))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 16u)) & 0xFFFFFFFFu));
                ctx->SetU64(2, (ctx->GetS64(3) < (long)ctx->GetS64(2) ? 1UL : 0UL));
                if (!((ctx->GetU64(2) == (ctx->GetU64(0)))))
                {
                    ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(5) + 1u)) & 0xFFFFFFFFu));
                    var test_1e4354 = ctx->GetS64(5) < (long)0;
                    if (!(test_1e4354))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 20u)) & 0xFFFFFFFFu));
                        ctx->SetU64(2, (ctx->GetS64(5) < (long)ctx->GetS64(2) ? 1UL : 0UL));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->v0.UD = (ctx->GetU64(0) + ctx->GetU64(0));
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                            return;
                        }
                    }
                }
            }
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static void sub_001E4378(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E4378u, ctx, ram)) return;

            // Returns the word at offset 16 of the object in register 4, the first limit tested by
            // sub_001E4330.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 16u)) & 0xFFFFFFFFu));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static void sub_001E4380(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E4380u, ctx, ram)) return;

            // Returns the word at offset 20, the second limit.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 20u)) & 0xFFFFFFFFu));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static void sub_001E4388(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E4388u, ctx, ram)) return;

            // Returns the constant 64.
            ctx->SetS32(2, 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        public static void sub_001E4390(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E4390u, ctx, ram)) return;

            // 64-byte frame: register 17 saved at +32, register 16 at +48, register 31 at +16;
            // bytes +0 and +1 of the frame are the buffer filled by sub_00248AD0.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u) & 0xFFFFFFFFu, ctx->GetVec(17));
            // Register 17 keeps the object until it is replaced by the object its offset 24 points
            // to.
            ctx->s1.UD = (ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u) & 0xFFFFFFFFu, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u) & 0xFFFFFFFFu, (ctx->GetU64(31) >> 0));
            ctx->SetU64(31, 0x001E43ACu);
            ctx->a0.UD = (ctx->GetU64(29) + ctx->GetU64(0));
            sub_00248AD0(ctx, ram);
            // The first buffer byte is read signed; register 16 then holds the buffer address for
            // the byte reads that follow.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(29) + 0u)) & 0xFFFFFFFFu));
            var test_1e43bc = ctx->GetS64(2) < 0;
            ctx->SetU64(16, (ctx->GetU64(29) + ctx->GetU64(0)));
            // A negative first byte is passed on to sub_00248DE8 as 0, and one at or above the
            // limit at offset 16 as that limit minus 1; a value already in range calls nothing.
            // Example: limit 20 and byte 25 call sub_00248DE8 with 19.
            if (test_1e43bc)
            {
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x001E43C4u);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00248DE8(ctx, ram);
                // The second byte is reread after the call, because the call receives the buffer
                // and may have changed it.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(16) + 1u)) & 0xFFFFFFFFu));
            }
            else
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 16u)) & 0xFFFFFFFFu));
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(5) ? 1uL : 0uL));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(16) + 1u)) & 0xFFFFFFFFu));
                }
                else
                {
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                    ctx->SetU64(31, 0x001E43E8u);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00248DE8(ctx, ram);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(16) + 1u)) & 0xFFFFFFFFu));
                }
            }
            // Shifting left and then right by 24 sign-extends the byte that was loaded unsigned,
            // so 0xFF becomes -1.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(2, ctx->GetS32(2) >> 24);
            var test_1e4418 = ctx->GetS64(2) < 0;
            // The second byte is handled like the first, against the limit at offset 20 and
            // through sub_00248DF8.
            if (!test_1e4418)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 20u)) & 0xFFFFFFFFu));
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(5) ? 1uL : 0uL));
                var test_1e4444 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                if (test_1e4444)
                {
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x001E4428u);
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                    sub_00248DF8(ctx, ram);
                    // Register 4 is pointed back at the buffer on every path before sub_00248DB8
                    // is called.
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                }
            }
            else
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x001E4408u);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00248DF8(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            }
            ctx->SetU64(31, 0x001E4434u);
            // The object at offset 24 replaces register 17 and is read after the two calls.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 24u)) & 0xFFFFFFFFu));
            sub_00248DB8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x001E4440u);
            // The result of sub_00248DB8 is moved to register 16 before sub_00248DC0 overwrites
            // register 2.
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00248DC0(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 12u)) & 0xFFFFFFFFu));
            // The word at offset 12 is a table of 4-byte row pointers indexed by the first result,
            // and the second result is a byte offset into that row. Example: results 3 and 5 read
            // the pointer at table plus 12 and return the byte at that pointer plus 5.
            ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(5, 2);
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(6));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 0u)) & 0xFFFFFFFFu));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetU64(31, 0x001E4464u);
            // The cell byte is kept in register 16 across sub_00248BE0 and copied to register 2
            // afterwards, since register 2 would receive that call's result.
            ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(3) + 0u)) & 0xFFFFFFFFu));
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u)) & 0xFFFFFFFFu));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 48u)) & 0xFFFFFFFFu));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 16u)) & 0xFFFFFFFFu));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_001E4480(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E4480u, ctx, ram)) return;

            // 112-byte frame saving registers 16 to 21 whole and register 31 at +0; register 20
            // holds the object, register 19 the second argument and register 21 the new byte
            // value.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u) & 0xFFFFFFFFu, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u) & 0xFFFFFFFFu, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u) & 0xFFFFFFFFu, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u) & 0xFFFFFFFFu, ctx->GetVec(20));
            ctx->s3.UD = (ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u) & 0xFFFFFFFFu, ctx->GetVec(21));
            ctx->s4.UD = (ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u) & 0xFFFFFFFFu, (ctx->GetU64(31) >> 0));
            ctx->s5.UD = (ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u) & 0xFFFFFFFFu, ctx->GetVec(17));
            // The second argument, not a frame buffer, is what sub_00248DB8 and sub_00248DC0
            // receive here.
            ctx->a0.UD = (ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001E44B8u);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(20) + 24u)) & 0xFFFFFFFFu));
            sub_00248DB8(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x001E44C4u);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00248DC0(ctx, ram);
            // Same row-pointer lookup as sub_001E4390; the current cell byte goes into register
            // 18.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 12u)) & 0xFFFFFFFFu));
            ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 0u)) & 0xFFFFFFFFu));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetZ32(18, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(3) + 0u)) & 0xFFFFFFFFu));
            // When the cell already equals register 21 nothing is written; either way the old byte
            // is returned. The comparison uses all 64 bits of register 21, so a value with bits
            // above the low byte never matches and always leads to the write.
            var test_1e44f8 = ctx->GetU64(18) == ctx->GetU64(21);
            ctx->SetU64(2, (ctx->GetU64(18) + ctx->GetU64(0)));
            if (!test_1e44f8)
            {
                // The cell address is worked out again from fresh calls to sub_00248DB8 and
                // sub_00248DC0 instead of being kept from the first lookup.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(20) + 24u)) & 0xFFFFFFFFu));
                ctx->SetU64(31, 0x001E44F0u);
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_00248DB8(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x001E44FCu);
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_00248DC0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 12u)) & 0xFFFFFFFFu));
                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 0u)) & 0xFFFFFFFFu));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // Only the low byte of register 21 is stored.
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0u) & 0xFFFFFFFFu, (byte)ctx->GetU32(21));
                ctx->v0.UD = (ctx->GetU64(18) + ctx->GetU64(0));
            }
            // Restores all saved registers from their save offsets before releasing the frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 96u)) & 0xFFFFFFFFu));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 80u)) & 0xFFFFFFFFu));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 64u)) & 0xFFFFFFFFu));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 48u)) & 0xFFFFFFFFu));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u)) & 0xFFFFFFFFu));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16u)) & 0xFFFFFFFFu));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 0u)) & 0xFFFFFFFFu));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
