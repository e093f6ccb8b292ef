/*
 * Works on guest memory through a CPU context that follows MIPS register roles visible in the
 * code: register 29 is the stack pointer, register 0 reads as zero, registers 4 to 11 carry
 * arguments, register 2 carries the result, and register 31 holds the return address that is set
 * before every call and handed to RuntimeDispatcher.OnReturn at the end. Non-leaf methods carve a
 * frame from register 29, save the callee-kept 128-bit registers 16 to 22 and register 31 there,
 * and restore them in reverse before returning. The helpers cover three jobs: searching a byte
 * range backwards for tagged records described by a trailing length; setting, clearing and sizing
 * a bit array in 32-bit words; and setting up or tearing down an object whose offset 16 holds a
 * table address that teardown calls through.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;


namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003D8EC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the method returns before touching
        // the stack or any register; every method here opens this way.
        if (RuntimeDispatcher.CheckEntry(4034248u, ctx, ram)) return;
        // The 864-byte frame holds a 768-byte local buffer at offsets 0 to 767, register 31 at
        // 768, and saved registers 20, 19, 18, 17 and 16 at 784 to 848.
        ctx->SetS32(29, ctx->GetS32(29) - 864);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 832u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 800u, ctx->GetVec(19));
        // Adding register 0 is a plain copy; arguments 6, 4 and 5 move to 17, 19 and 20 so they
        // survive the calls below.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 784u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 848u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 816u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 768u, ctx->GetU64(31));
        ctx->SetU64(31, 4034296ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        // The result n of sub_0047CA6C goes to register 16, and n+1 is tested unsigned against
        // 767. For n = 765, 766 < 767 holds and the block runs; for n = 766 it is skipped, and
        // register 2 stays 0 as the return value.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(18, ctx->GetS32(16) + 1);
        ctx->SetU64(2, ctx->GetU64(18) < 767ul ? 1UL : 0UL);
        bool skip = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 5 is set before the branch, so it is ready for sub_0047C954, which gets the
        // local buffer in register 4.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (!skip)
        {
            ctx->SetU64(31, 4034324ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(16));
            ctx->SetS32(2, 10);
            ctx->SetS32(7, 766);
            // Byte value 10 is stored at buffer offset n, just after the first n bytes.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
            // Register 7 becomes 766 - n, the buffer bytes left after offset n+1. For n = 765 that
            // is 1. Register 6 points at buffer offset n+1, and registers 4 and 5 get back the
            // first two arguments.
            ctx->SetS32(7, ctx->GetS32(7) - ctx->GetS32(16));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(29) + ctx->GetS32(18));
            ctx->SetU64(31, 4034364ul);
            ctx->SetS32(8, 1);
            sub_003C48E8(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 848u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 832u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 816u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 800u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 784u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 768u));
        ctx->SetS32(29, ctx->GetS32(29) + 864);
        // On the taken path register 2 is whatever sub_003C48E8 left; no result is set here.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// With end = register 5 + register 6, reads the 16-bit value L stored in the two bytes before
    /// end, returns L+2, and, if register 7 is non-zero, writes end-(L+2) to that address. Example:
    /// base 0x1000, size 0x40, L = 6 writes 0x1038 and returns 8.
    /// </summary>
    public static void sub_003D8F60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4034400u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(17, ctx->GetS32(5) + ctx->GetS32(6));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(17) - 2);
        ctx->SetU64(31, 4034440ul);
        ctx->SetS32(6, 2);
        // sub_00463750 gets the frame in register 4, end-2 in 5 and 2 in 6; the halfword then read
        // back from the frame is taken as L.
        sub_00463750(ctx, ram);
        bool noOut = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        if (!noOut)
        {
            ctx->SetS32(2, ctx->GetS32(2) + 2);
            ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        }
        // The halfword is read again after the optional store, so register 2 holds L+2 on both
        // paths.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(2, ctx->GetS32(2) + 2);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches backwards from end = start + length (registers 5 and 6) for the record whose tag
    /// equals the low 16 bits of register 7. The last two bytes hold L, and the search floor is
    /// end-2-L. Each record, from the top down, has a size halfword, a tag halfword below it, then
    /// its data below that. On a match it returns the data address, copies up to register 9 bytes
    /// into register 8 when non-zero, and stores the size at register 10 when non-zero. Otherwise
    /// it returns 0 and stores 0 there.
    /// </summary>
    public static void sub_003D8FB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4034488u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetS32(6, ctx->GetS32(16) + ctx->GetS32(6));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        ctx->SetS32(17, ctx->GetS32(6) - 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetU64(19, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(22, ctx->GetU64(7) & 65535ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 4034568ul);
        ctx->SetS32(6, 2);
        sub_00463750(ctx, ram);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        // Register 18 is the floor end-2-L; if it lies below start (unsigned), the loop is skipped
        // and the search fails.
        ctx->SetS32(18, ctx->GetS32(17) - ctx->GetS32(3));
        ctx->SetU64(16, ctx->GetU64(18) < ctx->GetU64(16) ? 1UL : 0UL);
        bool found = false;
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            while (true)
            {
                // The loop goes on only while floor < cursor. The cursor drops by 2 even on the
                // pass that ends the loop.
                ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(17) ? 1UL : 0UL);
                bool exhausted = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(17) - 2);
                if (exhausted) break;
                ctx->SetS32(4, ctx->GetS32(29) + 2);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4034616ul);
                ctx->SetS32(6, 2);
                // The first read, at the cursor, fills frame offset 2 with the size; the cursor
                // then drops 2 more and the next read fills offset 4 with the tag.
                sub_00463750(ctx, ram);
                ctx->SetS32(17, ctx->GetS32(17) - 2);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(29) + 4);
                ctx->SetU64(31, 4034636ul);
                ctx->SetS32(6, 2);
                sub_00463750(ctx, ram);
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
                bool match = ctx->GetU64(2) == ctx->GetU64(22);
                // Subtracting the size moves the cursor to the record's data start. Example: end
                // 0x1100 gives cursor 0x10FE, size at 0x10FC, tag at 0x10FA and, with size 8, data
                // at 0x10F2.
                ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
                if (match)
                {
                    found = true;
                    break;
                }
            }
            if (found)
            {
                bool noBuffer = ctx->GetU64(21) == ctx->GetU64(0);
                // The copy count is min(capacity, size): capacity 16 with size 8 copies 8, and
                // capacity 4 copies 4.
                ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(3) ? 1UL : 0UL);
                if (!noBuffer)
                {
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    if (ctx->GetU64(2) == 0ul)
                    {
                        ctx->SetU64(6, ctx->GetU64(3));
                    }
                    ctx->SetU64(31, 4034680ul);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00463750(ctx, ram);
                }
                bool noOut = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
                if (!noOut)
                {
                    // The full record size is reported even when the copy was cut short.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                }
                // The result is the matched record's data address.
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
        }
        if (!found)
        {
            if (ctx->GetU64(19) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 5236720 (5242880 - 6160) at offset 24 of the object in register 4. It then calls
    /// sub_003C0480 with that object only when bit 0 of register 5 is set.
    /// </summary>
    public static void sub_003D90C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4034752u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) - 6160);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool skip = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));
        if (!skip)
        {
            ctx->SetU64(31, 4034788ul);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 5236680 at offset 16 of the object before running sub_003D9258 on it. That order
    /// matters, because sub_003D9258 reads offset 16 as the table to call through. Afterwards, when
    /// bit 0 of register 5 is set, it calls sub_003C0480 with the object.
    /// </summary>
    public static void sub_003D90F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4034800u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) - 6200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 4034840ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
        sub_003D9258(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        bool skip = ctx->GetU64(16) == ctx->GetU64(0);
        // Saved register 16 is reloaded before the branch, since the flag test overwrote it. It is
        // reloaded again after the call, so both paths return with the caller's value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!skip)
        {
            ctx->SetU64(31, 4034860ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up the object in register 4. Words 0, 4 and 8 are zeroed, offset 16 gets 5236680, and
    /// sub_003D92F0 stores 4096 rounded to 32 (still 4096) at offset 12. The object address is
    /// returned in register 2.
    /// </summary>
    public static void sub_003D91A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4034976u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) - 6200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        ctx->SetS32(5, 4096);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        ctx->SetU64(31, 4035024ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        sub_003D92F0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 48 and runs sub_003D91F0 without setting register 31, so that method
    /// returns to whatever address register 31 already held.
    /// </summary>
    public static void sub_003D91E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4035048u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_003D91F0(ctx, ram);
    }

    /// <summary>
    /// Passes register 4 to sub_003BD250, then calls sub_003BFB58 with that result, the
    /// sign-extended low 32 bits of the original register 5, and 0. Register 2 is whatever
    /// sub_003BFB58 returns.
    /// </summary>
    public static void sub_003D91F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4035056u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4035076ul);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        // Shifting left then arithmetically right by 32 sign-extends the low word:
        // 0x00000000FFFFFFFF becomes -1.
        ctx->SetU64(5, ctx->GetU64(16) << 32);
        ctx->SetS64(5, ctx->GetS64(5) >> 32);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4035096ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_003D91F0 but passes register 5 unchanged and ends in sub_003BFF60, with no third
    /// argument set.
    /// </summary>
    public static void sub_003D9228(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4035112u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4035132ul);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4035144ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Loads the table address from object offset 16. Register 4 becomes the object plus the signed
    /// halfword at table+24, and the call target is the word at table+28. Register 5 carries the
    /// word at object offset 0. After the call, words 4, 0 and 8 of the object are zeroed.
    /// </summary>
    public static void sub_003D9258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4035160u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
        // The target is captured before register 4 is rebuilt from the object address.
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 4035200ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets (register 6 non-zero) or clears bit i = register 5 in the array whose base address is
    /// the word at register 4. The word is base + (i &gt;&gt; 5) * 4 and the bit is i &amp; 31.
    /// Example: i = 37 touches the word at base+4 with mask 1 &lt;&lt; 5 = 32.
    /// </summary>
    public static void sub_003D92A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4035232u, ctx, ram)) return;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(3, (int)(ctx->GetU32(5) >> 5));
        ctx->SetU64(5, ctx->GetU64(5) & 31ul);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, 1);
        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(3));
        bool clear = ctx->GetU64(6) == ctx->GetU64(0);
        // The shift count is masked to 0 to 31, so the mask always has exactly one bit set.
        ctx->SetS32(4, (int)ctx->GetU32(2) << ((int)ctx->GetU32(5) & 31));
        if (!clear)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        // NOR with register 0 yields the inverted mask, so the AND clears only the chosen bit.
        ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(4)));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 rounded up to a multiple of 32 at offset 12 of the object in register 4.
    /// The mask -65536 | 65504 is ~31, so 100 becomes 131 &amp; ~31 = 128, and 4096 stays 4096.
    /// </summary>
    public static void sub_003D92F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4035312u, ctx, ram)) return;
        ctx->SetS32(2, -65536);
        ctx->SetS32(5, ctx->GetS32(5) + 31);
        ctx->SetU64(2, ctx->GetU64(2) | 65504ul);
        ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the number of 32-bit words needed for the bit count at offset 4, as (count + 31)
    /// &gt;&gt; 5 unsigned: 0 gives 0, 32 gives 1 and 100 gives 4.
    /// </summary>
    public static void sub_003D9318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4035352u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) + 31);
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
