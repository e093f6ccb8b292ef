/*
 * Emulates a group of guest MIPS routines that work on a register file (CpuContext) and guest
 * memory (ram) through Ps2Memory. Arguments arrive in A0–A3 and results leave in V0, following the
 * usual MIPS calling convention. The routines appear to handle zero-terminated buffers of 16-bit
 * units, reached through a word at offset 0 of an object, with the word at offset 4 acting as a
 * capacity limit. Together they append to such a buffer, look up an element, search for a
 * sequence, and read words through pointers stored at offset 8. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to skip its body, and it always ends by handing the
 * restored Ra to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Maps register names to their MIPS general-purpose register numbers, such as a0–a3 = 4–7, s0–s7 =
/// 16–23, sp = 29, fp = 30 and ra = 31.
/// </summary>
file static class Reg
{
    public const int V0 = 2;
    public const int V1 = 3;
    public const int A0 = 4;
    public const int A1 = 5;
    public const int A2 = 6;
    public const int A3 = 7;
    public const int S0 = 16;
    public const int S1 = 17;
    public const int S2 = 18;
    public const int S3 = 19;
    public const int S4 = 20;
    public const int S5 = 21;
    public const int S6 = 22;
    public const int S7 = 23;
    public const int Sp = 29;
    public const int Fp = 30;
    public const int Ra = 31;
}

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Appends up to A2 16-bit units from the buffer whose address is stored at A1 onto the object
    /// at A0. The result is cut to fit the object's limit and always ends with a zero unit, unless
    /// the source address is zero.
    /// </summary>
    public static void sub_00263400(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the stack adjustment,
        // so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x00263400u, ctx, ram))
        {
            return;
        }
        // Reserves a 64-byte frame with Ra at +0, S2 at +16, S1 at +32 and S0 at +48; the epilogue
        // reloads these same offsets.
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) - 64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 48u, ctx->GetVec(Reg.S0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 16u, ctx->GetVec(Reg.S2));
        ctx->SetU64(Reg.S0, ctx->GetU64(Reg.A2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Reg.Sp), ctx->GetU64(Reg.Ra));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 32u, ctx->GetVec(Reg.S1));
        // A1 is dereferenced here, so S1 is the source address and A1 itself is only a pointer to
        // it.
        ctx->SetS32(Reg.S1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A1)));
        ctx->SetU64(Reg.S2, ctx->GetU64(Reg.A0));
        // A zero source address skips all work and goes straight to the epilogue, leaving the
        // destination untouched.
        if (ctx->GetU64(Reg.S1) != 0)
        {
            // A negative requested count means "use everything": the count becomes sub_003DFC40's
            // result for the source.
            if (ctx->GetS64(Reg.S0) < 0)
            {
                ctx->SetU64(Reg.Ra, 0x00263434ul);
                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S1));
                sub_003DFC40(ctx, ram);
                ctx->SetU64(Reg.S0, ctx->GetU64(Reg.V0));
            }
            else
            {
                ctx->SetU64(Reg.V1, 0);
                // A count of zero leaves V1 at 0 and skips scanning; otherwise the loop counts
                // nonzero units until it finds a zero or reaches the limit.
                if (ctx->GetS64(Reg.S0) > 0)
                {
                    ctx->SetZ32(Reg.V0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.S1)));
                    ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S1));
                    if (ctx->GetU64(Reg.V0) != 0)
                    {
                        ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + 1);
                        while (true)
                        {
                            // A2 still equals the requested count here, because S0 was copied from
                            // it and no call has run yet.
                            ctx->SetU64(Reg.V0, ctx->GetS64(Reg.V1) < ctx->GetS64(Reg.A2) ? 1ul : 0ul);
                            // Example: with limit 3 and units {5,7,0}, V1 goes 1, then 2, and the
                            // zero stops it at 2; with {5,7,9,4}, it stops at 3 on the limit.
                            bool atLimit = ctx->GetU64(Reg.V0) == 0;
                            ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + 2);
                            if (atLimit)
                            {
                                break;
                            }
                            ctx->SetZ32(Reg.V0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.A0)));
                            if (ctx->GetU64(Reg.V0) == 0)
                            {
                                break;
                            }
                            ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + 1);
                        }
                    }
                }
                // Clamps the scanned length to the requested count, so S0 = min(V1, A2).
                ctx->SetU64(Reg.V0, ctx->GetS64(Reg.V1) < ctx->GetS64(Reg.A2) ? 1ul : 0ul);
                ctx->SetU64(Reg.S0, ctx->GetU64(Reg.V1));
                if (ctx->GetU64(Reg.V0) == 0)
                {
                    ctx->SetU64(Reg.S0, ctx->GetU64(Reg.A2));
                }
            }
            ctx->SetU64(Reg.Ra, 0x00263484ul);
            // Gets the destination's current length by passing the buffer address stored at offset
            // 0 of the object to sub_003DFC40.
            ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2)));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(Reg.A1, ctx->GetU64(Reg.V0));
            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2) + 4u));
            // The sum must be strictly below the limit at offset 4, which leaves one slot for the
            // terminator.
            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.S0) + ctx->GetS32(Reg.A1));
            ctx->SetU64(Reg.V0, ctx->GetS64(Reg.V0) < ctx->GetS64(Reg.V1) ? 1ul : 0ul);
            bool fits = ctx->GetU64(Reg.V0) != 0;
            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V1) - ctx->GetS32(Reg.A1));
            // Example: limit 10, existing 6, adding 5 gives 11, which is not below 10, so S0 = 10
            // - 6 - 1 = 3, and the terminator then lands at index 9.
            if (!fits)
            {
                ctx->SetS32(Reg.S0, ctx->GetS32(Reg.V0) - 1);
            }
            // A2 ends up as the number of units actually copied; it stays 0 when S0 is zero or
            // negative, for example when the existing length already reaches the limit.
            ctx->SetU64(Reg.A2, 0);
            if (ctx->GetS64(Reg.S0) > 0)
            {
                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S1));
                // A3 is the byte offset of the first free slot (existing length × 2), and it grows
                // by 2 per unit copied.
                ctx->SetS32(Reg.A3, (int)ctx->GetU32(Reg.A1) << 1);
                ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S0));
                bool more;
                do
                {
                    // The buffer base is re-read from the object on each pass instead of being
                    // kept in a register.
                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2)));
                    ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) - 1);
                    ctx->SetZ32(Reg.V1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.A0)));
                    ctx->SetS32(Reg.V0, ctx->GetS32(Reg.A3) + ctx->GetS32(Reg.V0));
                    ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + 2);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(Reg.V0), (ushort)ctx->GetU32(Reg.V1));
                    more = ctx->GetU64(Reg.A2) != 0;
                    ctx->SetS32(Reg.A3, ctx->GetS32(Reg.A3) + 2);
                } while (more);
                ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S0));
            }
            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2)));
            // The terminator goes at index existing + copied, computed as (A1 + A2) × 2 bytes past
            // the buffer base.
            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.A1) + ctx->GetS32(Reg.A2));
            ctx->SetS32(Reg.V0, (int)ctx->GetU32(Reg.V0) << 1);
            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.V1));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(Reg.V0), (ushort)0);
        }
        // Reloads the callee-saved registers and Ra from the same frame offsets used in the
        // prologue before releasing the frame.
        ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 48u));
        ctx->SetVec(Reg.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 32u));
        ctx->SetVec(Reg.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 16u));
        ctx->SetU64(Reg.Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Reg.Sp)));
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) + 64);
        // Control returns through the dispatcher using the restored Ra rather than through a
        // direct C# return to a caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.Ra));
    }

    /// <summary>
    /// Returns in V0 the guest address of unit A1 of the object's buffer at A0, or 0 when the index
    /// is negative or not below the length that sub_003DFC40 reports.
    /// </summary>
    public static void sub_00263518(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00263518u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) - 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 32u, ctx->GetVec(Reg.S0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 16u, ctx->GetVec(Reg.S1));
        ctx->SetU64(Reg.S0, ctx->GetU64(Reg.A1));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Reg.Sp), ctx->GetU64(Reg.Ra));
        ctx->SetU64(Reg.S1, ctx->GetU64(Reg.A0));
        // Starts false so that a negative index reaches the zero result without calling
        // sub_003DFC40.
        bool inRange = false;
        if (ctx->GetS64(Reg.S0) >= 0)
        {
            ctx->SetU64(Reg.Ra, 0x0026353Cul);
            ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(Reg.V0, ctx->GetS64(Reg.S0) < ctx->GetS64(Reg.V0) ? 1ul : 0ul);
            inRange = ctx->GetU64(Reg.V0) != 0;
            // The byte offset is computed before the range test; it only becomes an address when
            // the test passes. For example, index 3 in a buffer at 0x1000 gives 0x1006.
            ctx->SetS32(Reg.V0, (int)ctx->GetU32(Reg.S0) << 1);
            if (inRange)
            {
                ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V1) + ctx->GetS32(Reg.V0));
            }
        }
        if (!inRange)
        {
            ctx->SetU64(Reg.V0, 0);
        }
        ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 32u));
        ctx->SetVec(Reg.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 16u));
        ctx->SetU64(Reg.Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Reg.Sp)));
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.Ra));
    }

    /// <summary>
    /// Raises Sp by 64 and then runs sub_00263578's body. Its 160-byte frame is therefore placed 64
    /// bytes higher than on a direct call, and that routine's own CheckEntry still runs.
    /// </summary>
    public static void sub_00263570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00263570u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) + 64);
        sub_00263578(ctx, ram);
    }

    /// <summary>
    /// Builds 16-bit data in a stack scratch area from the A1 value, then appends it to the object
    /// at A0, using the same clamping, copying and terminating steps as sub_00263400.
    /// </summary>
    public static void sub_00263578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00263578u, ctx, ram))
        {
            return;
        }
        // Frame layout: scratch at +0, the second scratch area at +32 (64 bytes, up to +95), Ra at
        // +96, S2 at +112, S1 at +128 and S0 at +144.
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) - 160);
        // The caller's A1 moves to A2 before A1 is overwritten with the address passed to
        // sub_003D6990.
        ctx->SetU64(Reg.A2, ctx->GetU64(Reg.A1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 112u, ctx->GetVec(Reg.S2));
        ctx->SetS32(Reg.V0, 0x004C0000);
        ctx->SetU64(Reg.S2, ctx->GetU64(Reg.A0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 144u, ctx->GetVec(Reg.S0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 128u, ctx->GetVec(Reg.S1));
        ctx->SetU64(Reg.A0, ctx->GetU64(Reg.Sp));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Reg.Sp) + 96u, ctx->GetU64(Reg.Ra));
        ctx->SetU64(Reg.Ra, 0x002635A4ul);
        // 0x004C0000 - 9480 gives 0x004BDAF8, which is the second argument to sub_003D6990, with
        // sp+0 as the first.
        ctx->SetS32(Reg.A1, ctx->GetS32(Reg.V0) - 9480);
        sub_003D6990(ctx, ram);
        ctx->SetS32(Reg.S1, ctx->GetS32(Reg.Sp) + 32);
        ctx->SetU64(Reg.A0, ctx->GetU64(Reg.Sp));
        ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S1));
        ctx->SetU64(Reg.Ra, 0x002635B8ul);
        ctx->SetS32(Reg.A2, 32);
        // sub_003DFF48 receives sp+0, sp+32 and 32; the region at sp+32 is then used as the source
        // for the append.
        sub_003DFF48(ctx, ram);
        ctx->SetU64(Reg.Ra, 0x002635C0ul);
        ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S1));
        // The length of the sp+32 data becomes the append count in S0, with no caller-supplied
        // cap, unlike sub_00263400.
        sub_003DFC40(ctx, ram);
        ctx->SetU64(Reg.S0, ctx->GetU64(Reg.V0));
        ctx->SetU64(Reg.Ra, 0x002635CCul);
        ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2)));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(Reg.A1, ctx->GetU64(Reg.V0));
        ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2) + 4u));
        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.S0) + ctx->GetS32(Reg.A1));
        ctx->SetU64(Reg.V0, ctx->GetS64(Reg.V0) < ctx->GetS64(Reg.V1) ? 1ul : 0ul);
        bool fits = ctx->GetU64(Reg.V0) != 0;
        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V1) - ctx->GetS32(Reg.A1));
        // Clamps against the limit at offset 4 exactly as in sub_00263400, leaving room for the
        // terminator.
        if (!fits)
        {
            ctx->SetS32(Reg.S0, ctx->GetS32(Reg.V0) - 1);
        }
        ctx->SetU64(Reg.A2, 0);
        if (ctx->GetS64(Reg.S0) > 0)
        {
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S1));
            ctx->SetS32(Reg.A3, (int)ctx->GetU32(Reg.A1) << 1);
            ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S0));
            bool more;
            do
            {
                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2)));
                ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) - 1);
                ctx->SetZ32(Reg.V1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.A0)));
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.A3) + ctx->GetS32(Reg.V0));
                ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + 2);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(Reg.V0), (ushort)ctx->GetU32(Reg.V1));
                more = ctx->GetU64(Reg.A2) != 0;
                ctx->SetS32(Reg.A3, ctx->GetS32(Reg.A3) + 2);
            } while (more);
            ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S0));
        }
        // The buffer base is read through S2 before S2 is restored below; the restores are mixed
        // in with the address arithmetic, so this read must stay ahead of them.
        ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2)));
        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.A1) + ctx->GetS32(Reg.A2));
        ctx->SetS32(Reg.V0, (int)ctx->GetU32(Reg.V0) << 1);
        ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 144u));
        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.V1));
        ctx->SetVec(Reg.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 128u));
        ctx->SetVec(Reg.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 112u));
        ctx->SetU64(Reg.Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Reg.Sp) + 96u));
        // The terminator is written after the registers are reloaded; V0 already holds its
        // address, so the reloads do not affect it.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(Reg.V0), (ushort)0);
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.Ra));
    }

    /// <summary>
    /// Searches the object's buffer at A0 for the 16-bit sequence at A1, starting at index A2. It
    /// returns in V0 the first matching index, or -1.
    /// </summary>
    public static void sub_00263650(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00263650u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) - 176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 80u, ctx->GetVec(Reg.S5));
        // The sequence address is kept on the stack because the calls below overwrite A1; each
        // candidate position reloads it from here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.Sp), ctx->GetU32(Reg.A1));
        ctx->SetU64(Reg.S5, ctx->GetU64(Reg.A0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 160u, ctx->GetVec(Reg.S0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 96u, ctx->GetVec(Reg.S4));
        ctx->SetU64(Reg.S0, ctx->GetU64(Reg.A2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 64u, ctx->GetVec(Reg.S6));
        ctx->SetU64(Reg.A0, ctx->GetU64(Reg.A1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 48u, ctx->GetVec(Reg.S7));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 144u, ctx->GetVec(Reg.S1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 128u, ctx->GetVec(Reg.S2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 112u, ctx->GetVec(Reg.S3));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 32u, ctx->GetVec(Reg.Fp));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Reg.Sp) + 16u, ctx->GetU64(Reg.Ra));
        ctx->SetU64(Reg.Ra, 0x00263694ul);
        ctx->SetU64(Reg.S4, ctx->GetU64(Reg.S0));
        // The first call gets the sequence's length (S6); the second gets the object's buffer
        // length.
        sub_003DFC40(ctx, ram);
        ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S5)));
        ctx->SetU64(Reg.Ra, 0x002636A0ul);
        ctx->SetU64(Reg.S6, ctx->GetU64(Reg.V0));
        sub_003DFC40(ctx, ram);
        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) - ctx->GetS32(Reg.S6));
        // S7 = buffer length - sequence length + 1, which is the count of start positions where
        // the sequence could still fit. Example: 4 and 2 give 3.
        ctx->SetS32(Reg.S7, ctx->GetS32(Reg.V0) + 1);
        ctx->SetU64(Reg.V0, ctx->GetS64(Reg.S4) < ctx->GetS64(Reg.S7) ? 1ul : 0ul);
        bool canFit = ctx->GetU64(Reg.V0) != 0;
        // -1 is the result when the start index is already at or past S7.
        ctx->SetS32(Reg.V0, -1);
        if (canFit)
        {
            // Fp is the match flag for the current start: it is set to 1 and cleared on the first
            // differing unit.
            ctx->SetS32(Reg.Fp, 1);
            while (true)
            {
                ctx->SetU64(Reg.S1, 0);
                // An empty sequence skips the comparison, so Fp stays 1 and the start index is
                // returned at once.
                if (ctx->GetS64(Reg.S6) > 0)
                {
                    ctx->SetS32(Reg.S3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.Sp)));
                    // S2 is the byte offset of the buffer unit being compared, starting at start ×
                    // 2 and stepping by 2 along with S3 in the sequence.
                    ctx->SetS32(Reg.S2, (int)ctx->GetU32(Reg.S4) << 1);
                    bool more;
                    do
                    {
                        ctx->SetS32(Reg.S0, ctx->GetS32(Reg.S4) + ctx->GetS32(Reg.S1));
                        ctx->SetU64(Reg.V1, 0);
                        // This repeats sub_00263518's range check inline. A negative or
                        // out-of-range position reads as 0, and the buffer length is fetched again
                        // for each unit.
                        if (ctx->GetS64(Reg.S0) >= 0)
                        {
                            ctx->SetU64(Reg.Ra, 0x002636DCul);
                            ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S5)));
                            sub_003DFC40(ctx, ram);
                            ctx->SetU64(Reg.V0, ctx->GetS64(Reg.S0) < ctx->GetS64(Reg.V0) ? 1ul : 0ul);
                            bool inRange = ctx->GetU64(Reg.V0) != 0;
                            ctx->SetU64(Reg.V1, 0);
                            if (inRange)
                            {
                                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S5)));
                                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.S2) + ctx->GetS32(Reg.V0));
                                ctx->SetZ32(Reg.V1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V0)));
                            }
                        }
                        ctx->SetZ32(Reg.V0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.S3)));
                        // The counter is incremented before the break, but after a mismatch only
                        // Fp matters.
                        bool mismatch = ctx->GetU64(Reg.V1) != ctx->GetU64(Reg.V0);
                        ctx->SetS32(Reg.S1, ctx->GetS32(Reg.S1) + 1);
                        if (mismatch)
                        {
                            ctx->SetU64(Reg.Fp, 0);
                            break;
                        }
                        ctx->SetS32(Reg.S3, ctx->GetS32(Reg.S3) + 2);
                        ctx->SetU64(Reg.V0, ctx->GetS64(Reg.S1) < ctx->GetS64(Reg.S6) ? 1ul : 0ul);
                        more = ctx->GetU64(Reg.V0) != 0;
                        ctx->SetS32(Reg.S2, ctx->GetS32(Reg.S2) + 2);
                    } while (more);
                }
                // V0 is loaded with the candidate index before the test, so a match returns it
                // directly.
                ctx->SetU64(Reg.V0, ctx->GetU64(Reg.S4));
                if (ctx->GetU64(Reg.Fp) != 0)
                {
                    break;
                }
                ctx->SetS32(Reg.S4, ctx->GetS32(Reg.S4) + 1);
                // Example: buffer {A,B,A,B} and sequence {B,A} from 0: position 0 fails on the
                // first unit, position 1 matches both, and the result is 1.
                ctx->SetU64(Reg.V0, ctx->GetS64(Reg.S4) < ctx->GetS64(Reg.S7) ? 1ul : 0ul);
                bool next = ctx->GetU64(Reg.V0) != 0;
                ctx->SetS32(Reg.Fp, 1);
                if (!next)
                {
                    ctx->SetS32(Reg.V0, -1);
                    break;
                }
            }
        }
        ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 160u));
        ctx->SetVec(Reg.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 144u));
        ctx->SetVec(Reg.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 128u));
        ctx->SetVec(Reg.S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 112u));
        ctx->SetVec(Reg.S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 96u));
        ctx->SetVec(Reg.S5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 80u));
        ctx->SetVec(Reg.S6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 64u));
        ctx->SetVec(Reg.S7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 48u));
        ctx->SetVec(Reg.Fp, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 32u));
        ctx->SetU64(Reg.Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Reg.Sp) + 16u));
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.Ra));
    }

    /// <summary>
    /// Does nothing besides the entry check and returning to the dispatcher with the current Ra.
    /// </summary>
    public static void sub_00263778(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00263778u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.Ra));
    }

    /// <summary>
    /// Picks an array pointer, preferring the word at A0+8 and otherwise the word at A0+4, follows
    /// it once, and returns the word 4 bytes before the address found, or 0.
    /// </summary>
    public static void sub_00263780(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00263780u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A0) + 8u));
        // The fallback only dereferences A0+4 when that word is nonzero; otherwise V0 keeps the
        // zero it read from A0+8.
        if (ctx->GetU64(Reg.V0) == 0)
        {
            ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A0) + 4u));
            if (ctx->GetU64(Reg.A0) != 0)
            {
                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A0)));
            }
        }
        else
        {
            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0)));
        }
        // A zero pointer after the lookup yields 0 instead of reading 4 bytes before address 0.
        if (ctx->GetU64(Reg.V0) != 0)
        {
            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) - 4u));
        }
        else
        {
            ctx->SetU64(Reg.V0, 0);
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.Ra));
    }

    /// <summary>
    /// Calls through the routine whose address is stored at offset 116 of the table at A0's first
    /// word. Before the call, A0 is shifted by the halfword at offset 112 and A1 is zeroed.
    /// </summary>
    public static void sub_002637C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002637C0u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) - 16);
        ctx->SetU64(Reg.A1, 0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Reg.Sp), ctx->GetU64(Reg.Ra));
        ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A0)));
        // The halfword is sign-extended, so a negative value moves A0 downward.
        ctx->SetS32(Reg.A2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V1) + 112u));
        ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1) + 116u));
        // The target is captured before A0 is adjusted; the callee receives the shifted A0, A1 = 0
        // and A2 still holding the offset.
        uint target = ctx->GetU32(Reg.V0);
        ctx->SetU64(Reg.Ra, 0x002637E0ul);
        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + ctx->GetS32(Reg.A2));
        // Ra is set first so that the callee's return lands at the address this routine expects;
        // Ra is then reloaded from the frame.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(Reg.Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Reg.Sp)));
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.Ra));
    }

    /// <summary>
    /// Returns the word at 1-based position A1 of the array reached through A0+8, or 0 when the
    /// pointer is zero, A1 ≤ 0, or A1 exceeds the word stored 4 bytes before the array.
    /// </summary>
    public static void sub_002637F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002637F0u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A0) + 8u));
        bool inRange = false;
        // Unlike sub_00263780, there is no fallback to A0+4: a zero pointer at +8 gives 0 straight
        // away.
        if (ctx->GetU64(Reg.V0) != 0 && ctx->GetS64(Reg.A1) > 0)
        {
            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0)));
            if (ctx->GetU64(Reg.V0) == 0)
            {
                ctx->SetU64(Reg.V0, 0);
            }
            else
            {
                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) - 4u));
            }
            // The index is valid when the stored word is not below A1, so A1 may equal it.
            ctx->SetU64(Reg.V0, ctx->GetS64(Reg.V0) < ctx->GetS64(Reg.A1) ? 1ul : 0ul);
            if (ctx->GetU64(Reg.V0) == 0)
            {
                inRange = true;
                ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A0) + 8u));
                // Converts the 1-based index to a byte offset of (A1 - 1) × 4. Example: A1 = 3
                // reads the word 8 bytes into the array.
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.A1) - 1);
                ctx->SetS32(Reg.V0, (int)ctx->GetU32(Reg.V0) << 2);
                ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A0)));
                ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + ctx->GetS32(Reg.V0));
                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1)));
            }
        }
        // Every rejected case, including a zero pointer, A1 ≤ 0 or too large an index, ends here
        // with V0 = 0.
        if (!inRange)
        {
            ctx->SetU64(Reg.V0, 0);
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.Ra));
    }
}
