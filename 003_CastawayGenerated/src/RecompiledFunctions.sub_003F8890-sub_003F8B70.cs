/*
 * Two routines that work on the same kind of record, whose pointer arrives in register 4 and which
 * they read and write in emulated RAM through Ps2Memory. The record has a count byte at offset 0,
 * a flag word at +4 and a pointer at +48; that pointer is read as a small descriptor on some paths
 * and as the base of 56-byte entries on others. sub_003F8890 advances a counter and a byte index
 * and copies a table byte into +72. When bit 31 of the word at +4 is set, it also scales two
 * floats of each flagged entry by F12, adds them into an 8-byte-stride float array at +68, and
 * wraps each sum by steps of 1.0. sub_003F8B70 walks either a pointer list or the 56-byte entries
 * and makes one indirect call for each non-null pointer. Both start with
 * RuntimeDispatcher.CheckEntry, move the guest stack pointer (register 29) and end with
 * RuntimeDispatcher.OnReturn on register 31.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the record pointer in register 4 and a float factor in F12, and works only through
    /// memory writes to the record and to the arrays it points at. It reserves 16 bytes of guest
    /// stack, which the accumulation loop uses as scratch space for two floats.
    /// </summary>
    public static unsafe void sub_003F8890(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this method's own guest address (0x3F8890, the suffix of the name);
        // a true result exits at once, before the stack pointer or the record is touched.
        if (RuntimeDispatcher.CheckEntry(4163728U, ctx, ram))
        {
            return;
        }

        // Register 6 keeps the record pointer for the whole method, because register 4 is reused
        // first as a mask and later as an entry address.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 0xC000 << 43 selects bits 57 and 58 of the 64-bit value at the record's start, and
        // 0x8000 << 43 is bit 58 alone, so the counter/table section runs only when bit 58 is set
        // and bit 57 is clear.
        ctx->SetU64(2, ctx->GetU64(0) | 49152UL);
        ctx->SetU64(2, ctx->GetU64(2) << 43);
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
        ctx->SetU64(4, ctx->GetU64(0) | 32768UL);
        ctx->SetU64(4, ctx->GetU64(4) << 43);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        bool branchTaken0 = ctx->GetU64(3) != ctx->GetU64(4);
        // The 16-byte stack reservation comes before the branch result is used, so it applies on
        // both paths and is undone once at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        if (!branchTaken0)
        {
            // Register 5 points at a descriptor: byte +29 is the limit for the halfword counter at
            // record +74, halfword +30 is the modulus for the byte index at record +73, and word
            // +8 is the base of a byte table.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 48u)));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 29u));
            // A zero limit or a zero modulus ends the section early; both exits load the word at
            // +4 first because the code at label_0 expects it in register 2.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
                goto label_0;
            }

            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 30u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
                goto label_0;
            }

            // F0 gets the bits of register 0, that is 0.0, so the comparison asks whether F12 is
            // positive; only then is the counter at +74 incremented, stored truncated to 16 bits,
            // and read back.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[12]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 74u));
            }
            else
            {
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 74u));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 74u, (ushort)ctx->GetU32(2));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 74u));
            }

            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 29u));
            // Unsigned compare of the counter with the limit; while the counter is below the
            // limit, the index stays as it is and only the table pointer is fetched.
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1U : 0U);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
            }
            else
            {
                // When the counter reaches the limit, it resets to 0 and the index at +73 advances
                // by one modulo the halfword at +30. Example: index 4 with modulus 5 gives (4 + 1)
                // % 5 = 0, so the index wraps to the first table byte.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 74u, (ushort)ctx->GetU32(0));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 73u));
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 30u));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                int dividend = ctx->GetS32(2);
                int divisor = ctx->GetS32(3);
                // This division reproduces the guest divide without .NET exceptions: a zero
                // divisor leaves LO as 1 or -1 by the dividend's sign and HI as the dividend, and
                // int.MinValue / -1 gives LO as sign-extended int.MinValue and HI as 0.
                if (divisor == 0)
                {
                    ctx->LO = (ulong)(unchecked((ulong)(long)(dividend < 0 ? 1 : -1)));
                    ctx->HI = (ulong)(unchecked((ulong)(long)dividend));
                }
                else if (dividend == int.MinValue && divisor == -1)
                {
                    ctx->LO = 18446744071562067968UL;
                    ctx->HI = 0UL;
                }
                else
                {
                    ctx->LO = (ulong)(unchecked((ulong)(long)(dividend / divisor)));
                    ctx->HI = (ulong)(unchecked((ulong)(long)(dividend % divisor)));
                }

                // A zero divisor raises Break with code 7, after LO and HI have already been set.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }

                // Only the remainder in HI is kept, and its low byte becomes the new index at +73.
                ctx->SetU64(4, ctx->HI);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 73u, (byte)ctx->GetU32(4));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
            }

            // A null table pointer ends the section without writing +72.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
                goto label_0;
            }

            // Copies table[index] into record byte +72, using the index as it stands after any
            // update above.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 73u));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 72u, (byte)ctx->GetU32(3));
        }

        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
        // Register 2 was written with SetS32 and is therefore sign-extended, so this test is true
        // exactly when bit 31 of the word at +4 is set; otherwise the method goes straight to its
        // return.
        label_0:
        if (ctx->GetS64(2) < 0L)
        {
            // Byte 0 of the record is the entry count, and a zero count skips the loop; register 5
            // is the entry index and starts at 0.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
            bool branchTaken1 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (branchTaken1)
            {
                // 1065353216 is the IEEE-754 single-precision bit pattern of 1.0, loaded into F3
                // as the upper bound for the wrap checks; register 3 holds the entry stride of 56.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->SetS32(3, 56);
                do
                {
                    // Entry address = (word at +48) + index * 56, computed through the guest
                    // multiply, so LO and HI also receive the low and high halves of the product.
                    // Example: index 2 gives base + 112.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 48u)));
                    long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(3);
                    ctx->LO = unchecked((ulong)(long)(int)product);
                    ctx->HI = unchecked((ulong)(long)(int)(product >> 32));
                    ctx->SetS32(3, unchecked((int)product));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 14u));
                    // Only entries whose byte +14 has bit 0x40 set are accumulated; register 8
                    // holds index + 1 for the loop test at label_1.
                    ctx->SetU64(2, ctx->GetU64(2) & 64UL);
                    bool branchTaken2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(8, ctx->GetS32(5) + 1);
                    if (!branchTaken2)
                    {
                        // Each flagged entry adds F12 * (float at entry +32) to the float at (word
                        // at +68) + index*8 + 4, and F12 * (float at entry +36) to the float at +
                        // 8; from here on, register 5 holds index*8.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
                        ctx->SetS32(5, unchecked((int)ctx->GetU32(5) << 3));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
                        ctx->F[0] = Ps2Float.Mul(ref ctx->F[12], ref ctx->F[0]);
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 68u)));
                        ctx->F[1] = Ps2Float.Mul(ref ctx->F[12], ref ctx->F[1]);
                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                        // The two scaled values are parked at sp+4 and sp because F0 and F1 are
                        // reused to load the slots; the +36 product is read back into F1 before
                        // the second addition.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->F[0] = Ps2Float.Add(ref ctx->F[0], ref ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->F[2] = Ps2Float.Add(ref ctx->F[2], ref ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(2));
                        // The array pointer at +68 is reread before each range check and on every
                        // pass of the wrap loops, rather than kept in a register.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 68u)));
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(5));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        // While the first slot is greater than 1.0, subtract 1.0. Example: 2.5
                        // becomes 1.5 and then 0.5; exactly 1.0 stays unchanged because the test
                        // is strict.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[3], ref ctx->F[0]);
                        bool branchTaken3 = !ctx->Cop1Condition;
                        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                        if (!branchTaken3)
                        {
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->SetS32(2, ctx->GetS32(4) + 4);
                            do
                            {
                                // Registers 3 and 2 both derive from index*8, so each pass
                                // rewrites and then rechecks the same slot.
                                ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->F[0] = Ps2Float.Sub(ref ctx->F[0], ref ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 68u)));
                                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[1], ref ctx->F[0]);
                                branchTaken3 = ctx->Cop1Condition;
                                ctx->SetS32(2, ctx->GetS32(4) + 4);
                            }
                            while (branchTaken3);

                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 68u)));
                        }

                        // -1082130432 is the bit pattern of -1.0; a first slot below it gains 1.0
                        // per pass until it is no longer below, so -2.25 becomes -1.25 and then
                        // -0.25. Register 7 keeps index*8 so that register 5 can be restored from
                        // it.
                        ctx->SetS32(1, -1082130432);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(7));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                        bool branchTaken4 = !ctx->Cop1Condition;
                        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                        if (!branchTaken4)
                        {
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            ctx->SetS32(2, ctx->GetS32(4) + 4);
                            do
                            {
                                ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->F[0] = Ps2Float.Add(ref ctx->F[0], ref ctx->F[2]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 68u)));
                                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                                branchTaken4 = ctx->Cop1Condition;
                                ctx->SetS32(2, ctx->GetS32(4) + 4);
                            }
                            while (branchTaken4);
                        }

                        // The same two wrap steps are then applied to the second slot, whose
                        // checks read offset +8 instead of +4.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 68u)));
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(7));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[3], ref ctx->F[0]);
                        bool branchTaken5 = !ctx->Cop1Condition;
                        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                        if (!branchTaken5)
                        {
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->SetS32(2, ctx->GetS32(4) + 8);
                            do
                            {
                                ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->F[0] = Ps2Float.Sub(ref ctx->F[0], ref ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 68u)));
                                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[1], ref ctx->F[0]);
                                branchTaken5 = ctx->Cop1Condition;
                                ctx->SetS32(2, ctx->GetS32(4) + 8);
                            }
                            while (branchTaken5);
                        }

                        // If the second slot is not below -1.0, the count byte is reread and
                        // control jumps straight to the loop test.
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 68u)));
                        ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                        ctx->SetS32(1, -1082130432);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                            goto label_1;
                        }

                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        ctx->SetS32(2, ctx->GetS32(5) + 8);
                        bool branchTaken6;
                        do
                        {
                            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->F[0] = Ps2Float.Add(ref ctx->F[0], ref ctx->F[2]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 68u)));
                            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
                            branchTaken6 = ctx->Cop1Condition;
                            ctx->SetS32(2, ctx->GetS32(5) + 8);
                        }
                        while (branchTaken6);
                    }

                    // The count is reread from byte 0 on every pass, so the loop bound follows the
                    // current memory value.
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                    // The index advances from register 8 and the loop continues while it is below
                    // the count (signed compare); register 3 is reset to 56 because the wrap loops
                    // overwrite it.
                    label_1:
                    ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1U : 0U);
                    branchTaken1 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, 56);
                }
                while (branchTaken1);
            }
        }

        // Releases the 16-byte scratch area and returns through the dispatcher to the address in
        // register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the record pointer in register 4 and, for each non-null object pointer found through
    /// it, calls the function whose address is at +140 of the object reached through that pointer's
    /// +36 field. Bit 26 (0x04000000) of the word at +4 chooses the source. When set, the pointers
    /// come from the list at descriptor +4, with the count at descriptor byte +28. When clear, they
    /// are the first word of each 56-byte entry at +48, with the count at record byte 0.
    /// </summary>
    public static unsafe void sub_003F8B70(CpuContext* ctx, byte* ram)
    {
        // As in sub_003F8890, a true result means nothing below runs, including the register
        // saves.
        if (RuntimeDispatcher.CheckEntry(4164464U, ctx, ram))
        {
            return;
        }

        // The 64-byte frame holds the full 128-bit registers 16, 17 and 18 and the 64-bit register
        // 31; register 31 must be saved because every indirect call overwrites it with a return
        // address.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(3, 67108864);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Register 17 keeps the record pointer across the calls, since register 4 carries each
        // call's argument.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
        }
        else
        {
            // Register 18 gets the count byte from descriptor +28; because it is zero-extended,
            // the <= 0 test fires only for zero, which jumps straight to the restores after
            // reloading register 16 here.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u)));
            ctx->SetZ32(18, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 28u));
            bool branchTaken0 = ctx->GetS64(18) <= 0L;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            if (branchTaken0)
            {
                goto label_1;
            }
            else
            {
                bool branchTaken1 = ctx->GetU64(18) != ctx->GetU64(0);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branchTaken1)
                {
                    goto label_0;
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u)));
                    do
                    {
                        // Element address = (word at descriptor +4) + index * 4; a null element
                        // only advances the index.
                        ctx->SetS32(3, unchecked((int)ctx->GetU32(16) << 2));
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                        branchTaken1 = ctx->GetU64(5) != ctx->GetU64(0);
                        if (!branchTaken1)
                        {
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                        }
                        else
                        {
                            // The call target is the word at +140 of the object that the element's
                            // +36 field points to. The argument in register 4 is the element
                            // pointer plus the signed halfword at +136 of that object. Register 31
                            // receives the guest return address before CallIndirect.
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36u)));
                            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136u)));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u)));
                            uint thisPtr = ctx->GetU32(3);
                            ctx->SetU64(31, 4164580UL);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(thisPtr, ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                        }

                        // Signed compare of the index with the count; the descriptor pointer at
                        // +48 is reread from the record on every pass instead of being kept across
                        // the call.
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1U : 0U);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }

                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u)));
                    }
                    while (true);
                    // This branch is always taken: the loop exit reloads register 16 from the
                    // stack and joins the common restore at label_1.
                    const bool branchTaken2 = true;
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                    if (branchTaken2)
                    {
                        goto label_1;
                    }
                }
            }
        }

        // On the bit-clear path, register 2 holds the count from record byte 0, and zero skips the
        // loop; register 16 counts entries and register 18 is the byte offset into the entries.
        bool branchTaken3 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (branchTaken3)
        {
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            do
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                // The first word of each 56-byte entry is the object pointer; a null one only
                // rereads the count.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                branchTaken3 = ctx->GetU64(5) != ctx->GetU64(0);
                if (!branchTaken3)
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                }
                else
                {
                    // Same call pattern as the list path, with its own return address in register
                    // 31; the count byte is read again after the call, so the loop bound is the
                    // value in memory after each call.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36u)));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136u)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u)));
                    uint thisPtr = ctx->GetU32(3);
                    ctx->SetU64(31, 4164656UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(thisPtr, ctx, ram);
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                }

                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // Signed compare of the incremented index with the count; the offset grows by 56
                // before the next pass.
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1U : 0U);
                branchTaken3 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(18, ctx->GetS32(18) + 56);
            }
            while (branchTaken3);
        }

        // label_0 restores register 16; label_1 restores registers 17, 18 and 31 and is entered
        // directly by paths that have already reloaded register 16.
        label_0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        label_1:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Frees the 64-byte frame and returns through the dispatcher to the restored register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
