/*
 * Five routines that operate on a CPU register context and emulated PS2 memory, following the
 * usual MIPS register roles (r29 stack pointer, r31 return address, r4 onward arguments, r2
 * result). sub_004862B8 creates two shared handles on first use and keeps them in the words at
 * 4849664+21616 and +21620. sub_00486330 and sub_004864A8 call it first, then call sub_004825A0
 * and sub_00482580 with the first handle around their work on a 32-entry, 16-byte-stride table at
 * 5963776+14208. sub_004863B8 retries a call with growing pauses. Each routine restores saved
 * registers and the stack pointer before handing r31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

/// <summary>Functions: 5</summary>
public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_004862B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely, so nothing below runs and no
        // frame is pushed.
        if (RuntimeDispatcher.CheckEntry(0x004862B8u, ctx, ram)) return;

        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + (int)(-64)));
        ctx->SetS32(3, (int)(-1));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetU64(16));
        ctx->SetS32(16, (int)(4849664));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetU32(16) + 21616u)));
        // -1 in the word at 4849664+21616 means no handle exists yet; any other value skips
        // creation and is returned in r2 unchanged.
        bool alreadyCreated = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(3));
        // r31 is reloaded here for the already-created path; the creation path calls other
        // routines that overwrite r31, so it reloads it again at the end.
        ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        if (!alreadyCreated)
        {
            // Creation builds a small block at sp: words at sp+4 and sp+8 are set to 1 and sp+20
            // holds 5308416-25104, then r4=sp passes the block's address to sub_00482560.
            ctx->SetS32(2, (int)(5308416));
            ctx->SetS32(3, (int)(1));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)(-25104)));
            Write32(ctx, ram, (uint)ctx->GetU32(29) + 4u, ctx->GetU32(3));
            Write32(ctx, ram, (uint)ctx->GetU32(29) + 20u, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4743928ul);
            Write32(ctx, ram, (uint)ctx->GetU32(29) + 8u, ctx->GetU32(3));
            sub_00482560(ctx, ram);
            ctx->SetS32(3, (int)(5308416));
            // The first call's result in r2 becomes the handle at +21616; storing anything other
            // than -1 here stops later calls from creating it again.
            Write32(ctx, ram, (uint)ctx->GetU32(16) + 21616u, ctx->GetU32(2));
            // The second call reuses the same block with only sp+20 changed to 5308416-25088, and
            // its result goes to the word at 4849664+21620.
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)(-25088)));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4743952ul);
            Write32(ctx, ram, (uint)ctx->GetU32(29) + 20u, ctx->GetU32(3));
            sub_00482560(ctx, ram);
            ctx->SetS32(3, (int)(4849664));
            Write32(ctx, ram, (uint)ctx->GetU32(3) + 21620u, ctx->GetU32(2));
            ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        }
        ctx->SetU64(16, Read64(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(64)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises sp by 48 and continues straight into sub_00486330, whose first step lowers it by 48,
    /// so that routine builds its frame at this entry's incoming stack pointer.
    /// </summary>
    public static unsafe void sub_00486328(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00486328u, ctx, ram)) return;

        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(48)));

        sub_00486330(ctx, ram);
    }

    public static unsafe void sub_00486330(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00486330u, ctx, ram)) return;

        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(-48)));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetU64(17));
        Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(16));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(31, 4744008ul);
        ctx->SetS32(17, (int)(4849664));
        // Ensures both handles exist before the first handle is read into r4.
        sub_004862B8(ctx, ram);
        ctx->SetU64(31, 4744016ul);
        ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)ctx->GetU32(17) + 21616u)));
        sub_004825A0(ctx, ram);
        ctx->SetS32(3, (int)(5963776));
        // The scan runs from 5963776+14208 up to 512 bytes further, in 16-byte steps, which gives
        // 32 entries.
        ctx->SetS32(16, (int)((int)ctx->GetS32(3) + (int)(14208)));
        ctx->SetS32(3, (int)((int)ctx->GetS32(16) + (int)(512)));
        ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(16) < (ulong)ctx->GetU64(3)) ? 1ul : 0ul));
        // r5 holds the value written into the word at offset 4 of the entry that is claimed.
        ctx->SetS32(5, (int)(268435456));
        bool found = false;
        if (!((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u)));
            do
            {
                // A zero word at offset 4 marks a free entry; the first one found ends the scan
                // with r16 pointing at it.
                if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)) { found = true; break; }
                ctx->SetS32(16, (int)((int)ctx->GetS32(16) + (int)(16)));
                ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(16) < (ulong)ctx->GetU64(3)) ? 1ul : 0ul));
                // Once r16 reaches the end bound, the scan ends with no free entry.
                if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))break;
                ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u)));
            } while(true);
            if (found)
            {
                ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)ctx->GetU32(17) + 21616u)));
                ctx->SetU64(31, 4744068ul);
                // The entry is marked before sub_00482580 is called with the handle, and its
                // address becomes the result.
                Write32(ctx, ram, (uint)ctx->GetU32(16) + 4u, ctx->GetU32(5));
                sub_00482580(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }
        if (!found)
        {
            ctx->SetU64(31, 4744096ul);
            ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)ctx->GetU32(17) + 21616u)));
            sub_00482580(ctx, ram);
            // With no free entry, sub_00482580 is still called with the handle and the result is
            // 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Read64(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(48)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_004863B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004863B8u, ctx, ram)) return;

        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(-192)));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 160u, ctx->GetU64(30));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 144u, ctx->GetU64(23));
        // Arguments r6–r11 are copied into r30, r23, r22, r21, r20 and r19, and r4/r5 into sp+16
        // and sp+20, so every attempt can pass the same arguments again after calls overwrite
        // them.
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 128u, ctx->GetU64(22));
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx->GetU64(21));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 96u, ctx->GetU64(20));
        ctx->SetU64(21, ctx->GetU64(9) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx->GetU64(19));
        ctx->SetU64(20, ctx->GetU64(10) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetU64(18));
        ctx->SetU64(19, ctx->GetU64(11) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetU64(17));
        // r18 counts failed attempts from 0; r17 is the pause multiplier, starting at 1.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 176u, ctx->GetU64(31));
        ctx->SetS32(17, (int)(1));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetU64(16));
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetU32(4));
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 20u, ctx->GetU32(5));
        ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetU32(29) + 192u)));
        bool more;
        do
        {
            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)ctx->GetU32(29) + 16u)));
            ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(Read32(ctx, ram, (uint)ctx->GetU32(29) + 20u)));
            ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
            // The caller's stack argument at sp+192 is copied to sp+0 so sub_00485C18 sees it in
            // its own stack-argument position.
            Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(10, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 4744248ul);
            ctx->SetU64(11, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00485C18(ctx, ram);
            // r16 is 1 when sub_00485C18 returned a negative value and 0 otherwise; a non-negative
            // result leaves the loop with result 0.
            ctx->SetS32(16, (int)((uint)ctx->GetU32(2) >> 31));
            ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetU32(29) + 200u)));
            if ((ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(0))break;
            // A nonzero word at sp+200, the caller's next stack argument, stops after the first
            // failure with result 1 and no pause.
            bool stop = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            ctx->SetS32(2, (int)(1000));
            if (stop)break;
            ctx->SetU64(31, 4744276ul);
            long product;
            // The pause argument is r17*1000; the product is also copied into LO and HI.
            product = (long)(int)ctx->GetS32(17) * (long)(int)ctx->GetS32(2);
            ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(4, (int)(product));
            sub_004832E0(ctx, ram);
            // Doubling stops once the multiplier passes 127: 1, 2, 4 … 64, then 128 for every
            // later attempt, so pauses run 1000, 2000 … 64000, then 128000.
            ctx->SetU64(3, (ulong)(((long)ctx->GetU64(17) < (long)127) ? 1ul : 0ul));
            if (!((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0)))
            {
                ctx->SetS32(17, (int)((uint)ctx->GetU32(17) << (int)(1)));
            }
            ctx->SetS32(18, (int)((int)ctx->GetS32(18) + (int)(1)));
            // The loop continues while the count is below 101, so it makes at most 101 attempts
            // and returns 1 if all fail.
            ctx->SetU64(2, (ulong)(((long)ctx->GetU64(18) < (long)101) ? 1ul : 0ul));
            more = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetU32(29) + 192u)));
        } while(more);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29) + 176u));
        ctx->SetU64(30, Read64(ctx, ram, (uint)ctx->GetU32(29) + 160u));
        ctx->SetU64(23, Read64(ctx, ram, (uint)ctx->GetU32(29) + 144u));
        ctx->SetU64(22, Read64(ctx, ram, (uint)ctx->GetU32(29) + 128u));
        ctx->SetU64(21, Read64(ctx, ram, (uint)ctx->GetU32(29) + 112u));
        ctx->SetU64(20, Read64(ctx, ram, (uint)ctx->GetU32(29) + 96u));
        ctx->SetU64(19, Read64(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        ctx->SetU64(18, Read64(ctx, ram, (uint)ctx->GetU32(29) + 64u));
        ctx->SetU64(17, Read64(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        ctx->SetU64(16, Read64(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(192)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_004864A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004864A8u, ctx, ram)) return;

        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(-48)));
        Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(16));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetU64(17));
        // r4 is the requested entry index, kept in r16 across the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(31, 4744388ul);
        ctx->SetS32(17, (int)(4849664));
        sub_004862B8(ctx, ram);
        ctx->SetU64(31, 4744396ul);
        ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)ctx->GetU32(17) + 21616u)));
        sub_004825A0(ctx, ram);
        // The comparison is unsigned, so negative indexes also fail the check; indexes 32 and
        // above end with result 0 after sub_00482580 is called with the handle.
        ctx->SetU64(3, (ulong)(((ulong)ctx->GetU64(16) < (ulong)32) ? 1ul : 0ul));
        ctx->SetS32(2, (int)(5963776));
        if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0))
        {
            ctx->SetU64(31, 4744416ul);
            ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)ctx->GetU32(17) + 21616u)));
            sub_00482580(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // The address is base + index*16; for index 3 it is 5963776+14208+48. It is returned
            // without checking the word at offset 4.
            ctx->SetS32(16, (int)((uint)ctx->GetU32(16) << (int)(4)));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)(14208)));
            ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)ctx->GetU32(17) + 21616u)));
            ctx->SetU64(31, 4744444ul);
            ctx->SetS32(16, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(2)));
            sub_00482580(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Read64(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(48)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
