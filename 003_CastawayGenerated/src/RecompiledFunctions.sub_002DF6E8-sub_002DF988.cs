/*
 * Translated guest-CPU routines, one C# method per guest address, all working directly on the
 * shared register context and the guest RAM buffer. Every method first checks
 * RuntimeDispatcher.CheckEntry and returns at once if it reports true; otherwise it changes
 * registers and memory and ends by handing control to RuntimeDispatcher.OnReturn with the address
 * in RA. Most routines are leaf stubs that leave zero, one or the word at A0+8 in V0, or do
 * nothing at all. The rest either store a fixed value at A0+4 and optionally call sub_003C0480, or
 * read a code address and a signed offset from guest memory, shift A0 by that offset and jump
 * through RuntimeDispatcher.CallIndirect. Arguments arrive in A0 and A1 and results leave in V0,
 * so these register conventions are the whole interface between the methods.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns zero in V0: adding ZERO to itself is the move-zero idiom, and the 64-bit set clears
    /// the whole register. The number given to CheckEntry is the routine's own guest address
    /// (3012328 is hex 2DF6E8), as in every method below.
    /// </summary>
    public static unsafe void sub_002DF6E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012328, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        // Leaf routine: it builds no frame and leaves RA untouched, so OnReturn resumes the caller
        // directly.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Same zero-returning stub as sub_002DF6E8, placed at the next 8-byte guest address, like the
    /// stubs that follow.
    /// </summary>
    public static unsafe void sub_002DF6F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012336, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF6F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012344, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF700(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012352, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Forwards the call through a table reached from the object at A0: the table holds a signed
    /// 16-bit offset at +104 and a code address at +108.
    /// </summary>
    public static unsafe void sub_002DF708(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012360, ctx, ram)) return;
        // The 16-byte frame exists only to keep RA across the indirect call; the save and the
        // restore happen in opposite order around the call.
        ctx->SetS32(SP, ctx->GetS32(SP) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
        // V1 becomes the pointer stored in the word at A0+4, and both table reads go through it.
        ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 4u));
        ctx->SetS32(A1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(V1) + 104u));
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V1) + 108u));
        uint target_12 = ctx->GetU32(V0);
        // 3012388 (hex 2DF724) lies inside this routine just past the call, so the callee's
        // OnReturn comes back here and not to our caller.
        ctx->SetU64(RA, 3012388);
        // The callee receives A0 shifted by the signed offset, e.g. A0 = 0x1000 with offset -8
        // passes 0xFF8; A1 reaches it unchanged.
        ctx->SetS32(A0, ctx->GetS32(A0) + ctx->GetS32(A1));
        RuntimeDispatcher.CallIndirect(target_12, ctx, ram);
        // RA has to be reloaded from the frame, since it was overwritten with 3012388 for the
        // call.
        ctx->SetU64(RA, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
        ctx->SetS32(SP, ctx->GetS32(SP) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012400, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Stores a fixed 32-bit value into the word at A0+4, then calls sub_003C0480 with the same A0
    /// only when bit 0 of A1 is set; sub_002DF790, sub_002DF7E8 and sub_002DF828 have the same
    /// body.
    /// </summary>
    public static unsafe void sub_002DF738(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012408, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -16);
        ctx->SetS32(V0, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
        // The value is built in two steps, 5046272 + 17272 = 5063544, and is written before the
        // branch, so it is stored whichever way A1 goes.
        ctx->SetS32(V0, ctx->GetS32(V0) + 17272);
        // Only bit 0 of A1 counts: A1 = 3 makes the call, A1 = 2 does not.
        ctx->SetU64(A1, ctx->GetU64(A1) & 1UL);
        bool branch_44 = ctx->GetU64(A1) == ctx->GetU64(ZERO);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(A0) + 4u, ctx->GetU32(V0));
        if (!branch_44)
        {
            // RA points back into this routine for the call; reloading RA from the frame
            // afterwards is what lets the final OnReturn reach the original caller.
            ctx->SetU64(RA, 3012444);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(RA, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
        ctx->SetS32(SP, ctx->GetS32(SP) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Returns the word at A0+8 in V0; A0 must point at readable guest memory.
    /// </summary>
    public static unsafe void sub_002DF768(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012456, ctx, ram)) return;
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 8u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF770(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012464, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF778(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012472, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF780(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012480, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Empty routine: it returns without touching any register, so V0 keeps whatever value it
    /// already held.
    /// </summary>
    public static unsafe void sub_002DF788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012488, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Same body as sub_002DF738; only the guest address and the return address 3012532 differ.
    /// </summary>
    public static unsafe void sub_002DF790(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012496, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -16);
        ctx->SetS32(V0, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
        ctx->SetS32(V0, ctx->GetS32(V0) + 17272);
        ctx->SetU64(A1, ctx->GetU64(A1) & 1UL);
        bool branch_104 = ctx->GetU64(A1) == ctx->GetU64(ZERO);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(A0) + 4u, ctx->GetU32(V0));
        if (!branch_104)
        {
            ctx->SetU64(RA, 3012532);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(RA, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
        ctx->SetS32(SP, ctx->GetS32(SP) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Same word-at-A0+8 accessor as sub_002DF768.
    /// </summary>
    public static unsafe void sub_002DF7C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012544, ctx, ram)) return;
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 8u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF7C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012552, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF7D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012560, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF7D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012568, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF7E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012576, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Same store-and-optional-call body as sub_002DF738.
    /// </summary>
    public static unsafe void sub_002DF7E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012584, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -16);
        ctx->SetS32(V0, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
        ctx->SetS32(V0, ctx->GetS32(V0) + 17272);
        ctx->SetU64(A1, ctx->GetU64(A1) & 1UL);
        bool branch_164 = ctx->GetU64(A1) == ctx->GetU64(ZERO);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(A0) + 4u, ctx->GetU32(V0));
        if (!branch_164)
        {
            ctx->SetU64(RA, 3012620);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(RA, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
        ctx->SetS32(SP, ctx->GetS32(SP) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Same word-at-A0+8 accessor as sub_002DF768.
    /// </summary>
    public static unsafe void sub_002DF818(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012632, ctx, ram)) return;
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 8u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF820(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012640, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Same store-and-optional-call body as sub_002DF738.
    /// </summary>
    public static unsafe void sub_002DF828(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012648, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -16);
        ctx->SetS32(V0, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
        ctx->SetS32(V0, ctx->GetS32(V0) + 17272);
        ctx->SetU64(A1, ctx->GetU64(A1) & 1UL);
        bool branch_224 = ctx->GetU64(A1) == ctx->GetU64(ZERO);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(A0) + 4u, ctx->GetU32(V0));
        if (!branch_224)
        {
            ctx->SetU64(RA, 3012684);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(RA, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
        ctx->SetS32(SP, ctx->GetS32(SP) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF858(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012696, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF860(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012704, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012712, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Returns the constant 1 in V0.
    /// </summary>
    public static unsafe void sub_002DF870(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012720, ctx, ram)) return;
        ctx->SetS32(V0, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    public static unsafe void sub_002DF878(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012728, ctx, ram)) return;
        ctx->SetU64(V0, ctx->GetU64(ZERO) + ctx->GetU64(ZERO));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Same word-at-A0+8 accessor as sub_002DF768.
    /// </summary>
    public static unsafe void sub_002DF880(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012736, ctx, ram)) return;
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0) + 8u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Dispatches through a record at A0: a signed halfword offset at +0, a signed halfword index
    /// at +2, at +4 either a halfword table-pointer offset (index &gt;= 0) or a code address (index
    /// &lt; 0), and a base pointer at +8. In table form, the table pointer is read at base +
    /// (halfword at +4), and one 8-byte entry supplies an extra offset and the code address. The
    /// call then goes to that address with A0 = base + net offset.
    /// </summary>
    public static unsafe void sub_002DF898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012760, ctx, ram)) return;
        // A 32-byte frame: bytes 0..7 hold the copied table entry as scratch, and RA is saved at
        // SP+16.
        ctx->SetS32(SP, ctx->GetS32(SP) + -32);
        ctx->SetU64(A2, ctx->GetU64(A0) + ctx->GetU64(ZERO));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP) + 16u, ctx->GetU64(RA));
        ctx->SetS32(A3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(A2) + 2u));
        // A negative index selects the direct form, which skips the table entirely; the same test
        // is repeated below because A3 is not changed in between.
        bool branch_376 = ctx->GetS64(A3) < 0L;
        ctx->SetS32(T0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A2) + 8u));
        if (!branch_376)
        {
            ctx->SetS32(V0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(A2) + 4u));
            // Entries are 8 bytes and index n selects the entry at table+(n-1)*8, since the loads
            // start 8 bytes before table+n*8; e.g. index 2 with table 0x2000 reads 0x2008..0x200F.
            ctx->SetS32(V1, (int)ctx->GetU32(A3) << 3);
            ctx->SetS32(V0, ctx->GetS32(T0) + ctx->GetS32(V0));
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0)));
            ctx->SetS32(V1, ctx->GetS32(V1) + ctx->GetS32(A0));
            // The LoadDoubleLeft/Right pair at V1-1 and V1-8 gathers the 8 bytes starting at V1-8
            // into V0 without needing 8-byte alignment; the store pair then writes them to
            // SP..SP+7.
            Ps2Memory.LoadDoubleLeft(ctx, ram, V0, ctx->GetU32(V1) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, V0, ctx->GetU32(V1) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, V0, ctx->GetU32(SP) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, V0, ctx->GetU32(SP));
            // The code address is the entry's second word.
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(SP) + 4u));
        }
        else
        {
            // Direct form: the whole word at +4 is the code address, whereas the table form reads
            // only the halfword at +4, as an offset.
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A2) + 4u));
        }
        bool branch_420 = ctx->GetS64(A3) < 0L;
        ctx->SetS32(A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(A2)));
        if (!branch_420)
        {
            // Table form adds the entry's first signed halfword to the record's own offset at +0;
            // e.g. -4 and 12 give a net 8.
            ctx->SetS32(V0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(SP)));
            ctx->SetS32(V0, ctx->GetS32(V0) + ctx->GetS32(A0));
        }
        else
        {
            // Direct form uses the record's offset alone.
            ctx->SetU64(V0, ctx->GetU64(A0) + ctx->GetU64(ZERO));
        }
        uint target_432 = ctx->GetU32(V1);
        // 3012864 lies just past the call inside this routine, so the callee returns here before
        // the frame is popped.
        ctx->SetU64(RA, 3012864);
        // The callee receives base plus net offset, e.g. base 0x3000 with net 8 gives A0 = 0x3008;
        // A1 arrives unchanged, while A2, A3 and T0 have been overwritten.
        ctx->SetS32(A0, ctx->GetS32(T0) + ctx->GetS32(V0));
        RuntimeDispatcher.CallIndirect(target_432, ctx, ram);
        ctx->SetU64(RA, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP) + 16u));
        ctx->SetS32(SP, ctx->GetS32(SP) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Same lookup as sub_002DF898, but the record pointer is held in A3 and the index and base in
    /// T0 and T1, so both A1 and A2 reach the callee unchanged.
    /// </summary>
    public static unsafe void sub_002DF910(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3012880, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -32);
        ctx->SetU64(A3, ctx->GetU64(A0) + ctx->GetU64(ZERO));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP) + 16u, ctx->GetU64(RA));
        ctx->SetS32(T0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(A3) + 2u));
        bool branch_496 = ctx->GetS64(T0) < 0L;
        ctx->SetS32(T1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A3) + 8u));
        if (!branch_496)
        {
            ctx->SetS32(V0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(A3) + 4u));
            ctx->SetS32(V1, (int)ctx->GetU32(T0) << 3);
            ctx->SetS32(V0, ctx->GetS32(T1) + ctx->GetS32(V0));
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0)));
            ctx->SetS32(V1, ctx->GetS32(V1) + ctx->GetS32(A0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, V0, ctx->GetU32(V1) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, V0, ctx->GetU32(V1) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, V0, ctx->GetU32(SP) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, V0, ctx->GetU32(SP));
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(SP) + 4u));
        }
        else
        {
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A3) + 4u));
        }
        // Same index test as before; T0 still holds the index.
        bool branch_540 = ctx->GetS64(T0) < 0L;
        ctx->SetS32(A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(A3)));
        if (!branch_540)
        {
            ctx->SetS32(V0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(SP)));
            ctx->SetS32(V0, ctx->GetS32(V0) + ctx->GetS32(A0));
        }
        else
        {
            ctx->SetU64(V0, ctx->GetU64(A0) + ctx->GetU64(ZERO));
        }
        uint target_552 = ctx->GetU32(V1);
        ctx->SetU64(RA, 3012984);
        // A0 = base + net offset, as in sub_002DF898.
        ctx->SetS32(A0, ctx->GetS32(T1) + ctx->GetS32(V0));
        RuntimeDispatcher.CallIndirect(target_552, ctx, ram);
        ctx->SetU64(RA, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP) + 16u));
        ctx->SetS32(SP, ctx->GetS32(SP) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }

    /// <summary>
    /// Same lookup as sub_002DF898, register for register; only the guest addresses differ.
    /// </summary>
    public static unsafe void sub_002DF988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3013000, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -32);
        ctx->SetU64(A2, ctx->GetU64(A0) + ctx->GetU64(ZERO));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP) + 16u, ctx->GetU64(RA));
        ctx->SetS32(A3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(A2) + 2u));
        bool branch_616 = ctx->GetS64(A3) < 0L;
        ctx->SetS32(T0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A2) + 8u));
        if (!branch_616)
        {
            ctx->SetS32(V0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(A2) + 4u));
            ctx->SetS32(V1, (int)ctx->GetU32(A3) << 3);
            ctx->SetS32(V0, ctx->GetS32(T0) + ctx->GetS32(V0));
            ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0)));
            ctx->SetS32(V1, ctx->GetS32(V1) + ctx->GetS32(A0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, V0, ctx->GetU32(V1) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, V0, ctx->GetU32(V1) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, V0, ctx->GetU32(SP) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, V0, ctx->GetU32(SP));
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(SP) + 4u));
        }
        else
        {
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A2) + 4u));
        }
        bool branch_660 = ctx->GetS64(A3) < 0L;
        ctx->SetS32(A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(A2)));
        if (!branch_660)
        {
            ctx->SetS32(V0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(SP)));
            ctx->SetS32(V0, ctx->GetS32(V0) + ctx->GetS32(A0));
        }
        else
        {
            ctx->SetU64(V0, ctx->GetU64(A0) + ctx->GetU64(ZERO));
        }
        uint target_672 = ctx->GetU32(V1);
        ctx->SetU64(RA, 3013104);
        ctx->SetS32(A0, ctx->GetS32(T0) + ctx->GetS32(V0));
        // After the call only RA and SP are restored, so V0 and V1 from the callee pass straight
        // back to our caller, as in the other dispatching routines.
        RuntimeDispatcher.CallIndirect(target_672, ctx, ram);
        ctx->SetU64(RA, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP) + 16u));
        ctx->SetS32(SP, ctx->GetS32(SP) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
}
