/*
 * Translated MIPS routines that write three words at 0xB0001000, 0xB0001010 and 0xB0001020 through
 * a shared store helper, set up a state block at 0x4A6418 (0x4A0000 + 25624), and keep a list
 * ordered by a computed 64-bit key. Guest registers are reached through ctx by index: r0 reads as
 * zero, r29 is the stack pointer, r31 the return address, r2 the result, and r4 onward carry
 * arguments. Each routine returns at once when RuntimeDispatcher.CheckEntry returns true for its
 * own address, and before each nested call r31 is set to the guest address that follows that call.
 * sub_00489D00 initialises the block once, sub_0048A088 inserts a node into the list headed at
 * block+24, and sub_00489EF8 reads that list and the flag word at block+28 to choose what to
 * write. sub_00489E60 writes the 0x10001010 word with bit 0x80 added to 0xB0001010 when that bit
 * is clear.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Stores r5 as a 32-bit word at the address in r4 after rewriting COP0 register 12, then
    /// leaves through Eret instead of OnReturn; all three wrapper routines below end here.
    /// </summary>
    public static void sub_00489C60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x489C60, ctx, ram)) return;
        // r3 keeps only bit 16 (0x10000) of register 12, so it is either 0 or 0x10000; r6 holds
        // the same mask for the loop.
        ctx->SetS32(3, (int)ctx->Cop0[12]);
        ctx->SetS32(2, 0x10000);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetS32(6, 0x10000);
        // When bit 16 was set it is cleared, and the register is re-read until the bit reads back
        // as clear.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            do
            {
                ctx->Cop0[12] &= 0xFFFEFFFF;
                ctx->SetS32(2, (int)ctx->Cop0[12]);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        ctx->SetS32(2, (int)ctx->Cop0[12]);
        // OR 6 then XOR 2 leaves bit 2 set and bit 1 clear whatever they were; e.g. low bits 0b011
        // become 0b101. ORing r3 then puts bit 16 back if it was originally set.
        ctx->SetU64(2, ctx->GetU64(2) | 6);
        ctx->SetU64(2, ctx->GetU64(2) ^ 2);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->Cop0[12] = ctx->GetU32(2);
        // Only the low 32 bits of r4 are used as the address, so the sign-extended 0xB000xxxx
        // values set by the wrappers land at 0xB000xxxx.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        // The caller's return address goes into COP0 register 30 before Eret, which is why no
        // OnReturn call follows.
        ctx->Cop0[30] = ctx->GetU32(31);
        RuntimeDispatcher.Eret(ctx);
    }

    /// <summary>
    /// Moves the value from r4 into r5, targets 0xB0001000 (0xB0000000 | 4096) and continues into
    /// the store routine.
    /// </summary>
    public static void sub_00489CD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x489CD0, ctx, ram)) return;
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)0xB0000000));
        ctx->SetU64(4, ctx->GetU64(4) | 4096);
        sub_00489C60(ctx, ram);
    }

    /// <summary>
    /// Same as sub_00489CD0 but targets 0xB0001010 (4112 = 0x1010).
    /// </summary>
    public static void sub_00489CE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x489CE0, ctx, ram)) return;
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)0xB0000000));
        ctx->SetU64(4, ctx->GetU64(4) | 4112);
        sub_00489C60(ctx, ram);
    }

    /// <summary>
    /// Same as sub_00489CD0 but targets 0xB0001020 (4128 = 0x1020).
    /// </summary>
    public static void sub_00489CF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x489CF0, ctx, ram)) return;
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)0xB0000000));
        ctx->SetU64(4, ctx->GetU64(4) | 4128);
        sub_00489C60(ctx, ram);
    }

    /// <summary>
    /// Sets up the block on the first successful call and returns a status in r2: 0 on success,
    /// 0x80008001 (sign-extended) if the word at block+8 is already non-negative, or 0x80009021 if
    /// sub_00482250 returns a negative value. The argument in r4 is kept in r20 and later merged
    /// into the word written to 0xB0001010.
    /// </summary>
    public static void sub_00489D00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x489D00, ctx, ram)) return;
        // A 96-byte frame holds r16 to r20 and r31, which the common exit restores.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(20));
        ctx->SetS32(18, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        ctx->SetS32(17, ctx->GetS32(18) + 25624);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        // A non-negative word at block+8 counts as already set up; a successful run stores a
        // non-negative value there, so repeated calls take this path.
        if (ctx->GetS64(2) >= 0)
        {
            ctx->SetS32(2, unchecked((int)0x80008001));
        }
        else
        {
            ctx->SetS32(19, 5963776);
            // Clears the 8 bytes at block+0 and the word at block+16 before the pool is built.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 25624u, ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(19) + 16128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x489D5Cul);
            ctx->SetS32(6, 8192);
            // Calls sub_0047C480 with (0x5B3F00, 0, 8192), the same 8192-byte area the loop below
            // threads; r16 is then saved at block+20.
            sub_0047C480(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(16));
            ctx->SetS32(3, ctx->GetS32(16) + 8192);
            ctx->SetS32(2, 127);
            ctx->SetS32(16, ctx->GetS32(16) + 8128);
            // Runs 128 times (r2 from 127 down to 0), stepping backwards by 64 bytes and storing
            // in each slot's first word the address of the slot after it; the first pass writes
            // 0x5B3F00+8192 at 0x5B3F00+8128, the last writes 0x5B3F40 at 0x5B3F00.
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(16, ctx->GetS32(16) + -64);
                ctx->SetS32(3, ctx->GetS32(3) + -64);
            } while (ctx->GetS64(2) >= 0);
            ctx->SetS32(2, ctx->GetS32(19) + 16128);
            ctx->SetU64(31, 0x489D98ul);
            // The final slot's link is overwritten with zero, so the chain of 128 slots ends in
            // null.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8128u, ctx->GetU32(0));
            sub_0048A8B0(ctx, ram);
            // Arguments for sub_00482250: r4 = 11, r5 = 0x48A148 (0x490000 - 24248), r6 = r7 = 0.
            ctx->SetS32(5, 4784128);
            ctx->SetS32(4, 11);
            ctx->SetS32(5, ctx->GetS32(5) + -24248);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x489DB0ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00482250(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // A negative result aborts with 0x80009021 and leaves block+8 unchanged, so a later
            // call repeats the setup.
            if (ctx->GetS64(3) < 0)
            {
                ctx->SetS32(2, unchecked((int)0x80009021));
            }
            else
            {
                ctx->SetS32(2, ctx->GetS32(18) + 25624);
                ctx->SetU64(31, 0x489DD0ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(3));
                // The value returned by sub_004894F0 is kept in r17; when it is nonzero,
                // sub_00489540 is called before returning, the same pairing sub_00489E60 uses.
                sub_004894F0(ctx, ram);
                ctx->SetS32(3, 268435456);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(3) | 4112);
                ctx->SetS32(2, -65536);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // -65536 | 65532 is the mask 0xFFFFFFFC, so the word read from 0x10001010 loses
                // its low 2 bits, gets the caller's r4 ORed in, and has bits 8 and 9 (768 = 0x300)
                // set.
                ctx->SetU64(2, ctx->GetU64(2) | 65532);
                ctx->SetU64(2, ctx->GetU64(16) & ctx->GetU64(2));
                ctx->SetU64(16, ctx->GetU64(2) | ctx->GetU64(20));
                ctx->SetU64(16, ctx->GetU64(16) | 768);
                ctx->SetU64(2, ctx->GetU64(16) & 128);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                // If bit 0x80 is clear, bits 0x80, 0x400 and 0x800 (3200 = 0xC80) are added, and 0
                // is written to 0xB0001000 and 0xFFFF to 0xB0001020 before the combined word goes
                // to 0xB0001010; otherwise only that last write happens.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x489E08ul);
                    ctx->SetU64(16, ctx->GetU64(16) | 3200);
                    sub_00489CD0(ctx, ram);
                    ctx->SetU64(31, 0x489E10ul);
                    ctx->SetU64(4, ctx->GetU64(0) | 65535);
                    sub_00489CF0(ctx, ram);
                }
                ctx->SetU64(31, 0x489E18ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00489CE0(ctx, ram);
                ctx->SetU64(31, 0x489E20ul);
                // sub_00482F40 gets 11, the same first argument given to sub_00482250.
                ctx->SetS32(4, 11);
                sub_00482F40(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(17) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x489E30ul);
                    sub_00489540(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
        }
        // Every path, both error codes included, ends here to restore the saved registers and pop
        // the frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Keeps only the low two bits of r2, then continues straight into sub_00489E60.
    /// </summary>
    public static void sub_00489E58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x489E58, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(2) & 3);
        sub_00489E60(ctx, ram);
    }

    /// <summary>
    /// Returns 1 in r2 if bit 0x80 of the word at 0x10001010 is already set, otherwise 0. Either
    /// way sub_00489540 is called before leaving when the sub_004894F0 result kept in r16 is
    /// nonzero.
    /// </summary>
    public static void sub_00489E60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x489E60, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 0x489E74ul);
        sub_004894F0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 268435456);
        ctx->SetU64(2, ctx->GetU64(2) | 4112);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(3, ctx->GetU64(2) & 128);
        // Bit 0x80 already set: returns 1 without writing anything.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, 1);
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x489EA0ul);
                sub_00489540(ctx, ram);
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            // Clears bits 10 and 11 (-65536 | 62463 is 0xFFFFF3FF) and sets bit 0x80 in the word
            // read from 0x10001010, writes it to 0xB0001010, then passes sub_0048A3F0's result to
            // sub_00489EF8 as its r4 argument.
            ctx->SetS32(4, -65536);
            ctx->SetU64(4, ctx->GetU64(4) | 62463);
            ctx->SetU64(4, ctx->GetU64(2) & ctx->GetU64(4));
            ctx->SetU64(31, 0x489EBCul);
            ctx->SetU64(4, ctx->GetU64(4) | 128);
            sub_00489CE0(ctx, ram);
            ctx->SetU64(31, 0x489EC4ul);
            sub_0048A3F0(ctx, ram);
            ctx->SetU64(31, 0x489ECCul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00489EF8(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x489EDCul);
                sub_00489540(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases 32 bytes of stack, then continues into sub_00489EF8, which allocates its own
    /// 64-byte frame.
    /// </summary>
    public static void sub_00489EF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x489EF0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_00489EF8(ctx, ram);
    }

    /// <summary>
    /// Chooses values for 0xB0001020 and 0xB0001010 from the list at block+24 and the argument in
    /// r4 (kept in r7), and acts only when the word at block+28 is negative. A node's key is the
    /// 64-bit sum of its fields at +32 and +16 minus the one at +24, the same key sub_0048A088
    /// orders by.
    /// </summary>
    public static void sub_00489EF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x489EF8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 25624);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
        if (ctx->GetS64(3) < 0)
        {
            ctx->SetS32(2, 268435456);
            ctx->SetU64(2, ctx->GetU64(2) | 4112);
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // With an empty list it writes 0 to 0xB0001020, then tail-calls sub_00489CE0 with the
            // saved 0x10001010 word minus bit 0x800 (mask 0xFFFFF7FF); the frame is popped and r31
            // restored first, so that call exits straight to this routine's caller.
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x489F40ul);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00489CF0(ctx, ram);
                ctx->SetS32(4, -65536);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetU64(4, ctx->GetU64(4) | 63487);
                ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetU64(4, ctx->GetU64(18) & ctx->GetU64(4));
                ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(29, ctx->GetS32(29) + 64);
                sub_00489CE0(ctx, ram);
                return;
            }
            // r16 starts as the head node's key, and r6 moves to the next node through the link at
            // +0.
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 32u));
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 16u));
            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 24u));
            ctx->SetU64(2, ctx->GetU64(2) + ctx->GetU64(3));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetU64(16, ctx->GetU64(2) - ctx->GetU64(4));
            if (ctx->GetU64(6) != ctx->GetU64(0))
            {
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 32u));
                ctx->SetS64(3, ctx->GetS64(16) + 29491);
                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 16u));
                ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 24u));
                ctx->SetU64(2, ctx->GetU64(2) + ctx->GetU64(4));
                ctx->SetU64(2, ctx->GetU64(2) - ctx->GetU64(5));
                ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
                ctx->SetU64(17, ctx->GetU64(18) & 3);
                // Extends r16 along the list while each next key is below the current r16 plus
                // 29491 (unsigned), so r16 ends as the last key of that run; keys 100, 20000,
                // 60000 stop at 20000 because 60000 is not below 49491.
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    while (true)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS64(3, ctx->GetS64(16) + 29491);
                        if (ctx->GetU64(6) == ctx->GetU64(0)) break;
                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 32u));
                        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 16u));
                        ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 24u));
                        ctx->SetU64(2, ctx->GetU64(2) + ctx->GetU64(4));
                        ctx->SetU64(2, ctx->GetU64(2) - ctx->GetU64(5));
                        ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
                        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                }
            }
            // r17 keeps the low two bits of the 0x10001010 word; four times that value is the
            // shift count used below (0, 4, 8 or 12).
            ctx->SetU64(17, ctx->GetU64(18) & 3);
            ctx->SetU64(2, ctx->GetU64(16) - ctx->GetU64(7));
            // The difference between r16 and the argument is compared as signed, so a key before
            // the argument also counts as within the window.
            ctx->SetU64(2, ctx->GetS64(2) < 29491 ? 1UL : 0UL);
            bool withinWindow = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 268435456);
            if (withinWindow)
            {
                // Within the window it writes to 0xB0001020 the word read from 0x10001000 plus
                // 29491 shifted right by the count; low bits 2 give a shift of 8 and an addition
                // of 115. It then tail-calls sub_00489CE0 with the masked word, as in the empty
                // case.
                ctx->SetS32(5, (int)ctx->GetU32(17) << 2);
                ctx->SetU64(2, ctx->GetU64(2) | 4096);
                ctx->SetS32(4, 29491);
                ctx->SetU64(4, ctx->GetU64(4) >> (((int)ctx->GetU32(5)) & 63));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(4, ctx->GetU64(4) << 32);
                ctx->SetS64(4, ctx->GetS64(4) >> 32);
                ctx->SetU64(31, 0x48A014ul);
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                sub_00489CF0(ctx, ram);
                ctx->SetS32(4, -65536);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetU64(4, ctx->GetU64(4) | 63487);
                ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetU64(4, ctx->GetU64(18) & ctx->GetU64(4));
                ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(29, ctx->GetS32(29) + 64);
                sub_00489CE0(ctx, ram);
                return;
            }
            // Outside the window the order is reversed: the masked word goes to 0xB0001010 first,
            // then r16 shifted right by the count, truncated to 32 bits and sign-extended, is
            // tail-written to 0xB0001020; r16 = 0x123456 with low bits 1 gives 0x12345.
            ctx->SetS32(4, -65536);
            ctx->SetU64(4, ctx->GetU64(4) | 63487);
            ctx->SetU64(31, 0x48A048ul);
            ctx->SetU64(4, ctx->GetU64(18) & ctx->GetU64(4));
            sub_00489CE0(ctx, ram);
            ctx->SetS32(4, (int)ctx->GetU32(17) << 2);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(4, ctx->GetU64(16) >> (((int)ctx->GetU32(4)) & 63));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(4, ctx->GetU64(4) << 32);
            ctx->SetS64(4, ctx->GetS64(4) >> 32);
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            sub_00489CF0(ctx, ram);
            return;
        }
        // When the word at block+28 is non-negative, registers are restored without any writes.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Inserts the node at r4 into the doubly linked list whose head word is at block+24, keeping
    /// ascending unsigned key order; +0 is the next link and +4 the previous link. It uses no stack
    /// frame.
    /// </summary>
    public static void sub_0048A088(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x48A088, ctx, ram)) return;
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(9, 4849664);
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 32u));
        ctx->SetS32(5, ctx->GetS32(9) + 25624);
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 16u));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 24u));
        ctx->SetU64(2, ctx->GetU64(2) + ctx->GetU64(3));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
        ctx->SetU64(7, ctx->GetU64(2) - ctx->GetU64(4));
        // Stops at the first node whose key is strictly greater than the new one, with the node
        // before it in r8; equal keys are passed over, so for keys 10, 20, 20, 30 a new 20 lands
        // between the second 20 and 30.
        while (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + 32u));
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + 16u));
            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + 24u));
            ctx->SetU64(2, ctx->GetU64(2) + ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetU64(2) - ctx->GetU64(4));
            ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(2) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0)) break;
            ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
        }
        // The new node's links are set first, and the following node, if any, gets its previous
        // link pointed back at it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(5));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(6));
        }
        ctx->SetS32(2, ctx->GetS32(9) + 25624);
        // With a predecessor, that node's next link is updated; with none (empty list or smallest
        // key), the node becomes the new head at block+24.
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(6));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
