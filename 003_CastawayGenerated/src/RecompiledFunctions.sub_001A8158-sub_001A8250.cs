using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and a second value in register 5, and keeps them in
    /// registers 16 and 20 for the whole body. Uses a 96-byte frame: the return address is at sp+0,
    /// and registers 20, 19, 18, 17 and 16 are at sp+16, 32, 48, 64 and 80. The restore block must
    /// read the same offsets.
    /// </summary>
    public static void sub_001A8158(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped, including the frame setup,
        // so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x001A8158u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96); // Recompiled: bare addiu on $sp
        (*ctx).SetS32(6, 72); // Recompiled: bare li/lui+ori on $A2
        // Registers 16 to 20 are saved with 128-bit writes so their upper halves survive; a 64-bit
        // write would keep only the low half.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(20));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(20, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(17));
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 1352); // Recompiled: bare addiu on $A0
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(18));
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(19));
        (*ctx).SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 1384u)); // Recompiled: load with base reg dependency
        (*ctx).SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 1382u)); // Recompiled: load with base reg dependency
        (*ctx).SetU64(31, 0x001A8198u); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 1378u)); // Recompiled: load with base reg dependency
        // The arguments are object+1352, 0 and 72, which cover bytes 1352 to 1423 of the object.
        // The halfwords at 1378, 1382 and 1384 lie inside that range, so they are read and
        // sign-extended before this call, into registers 18, 17 and 19, which the calls below
        // preserve.
        sub_0047C480(ctx, ram);
        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // Recompiled: bare move
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // Recompiled: bare move on $A0 dependency
        (*ctx).SetU64(31, 0x001A81A8u); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetS32(5, 15); // Recompiled: bare li/lui+ori on $A1
        // Each of these three calls gets the object, a selector (15, 13, then 16) and one saved
        // halfword (from 1382, 1378, then 1384).
        sub_001DD9B8(ctx, ram);
        (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0)); // Recompiled: bare move
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // Recompiled: bare move on $A0 dependency
        (*ctx).SetU64(31, 0x001A81B8u); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetS32(5, 13); // Recompiled: bare li/lui+ori on $A1
        sub_001DD9B8(ctx, ram);
        (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0)); // Recompiled: bare move
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // Recompiled: bare move on $A0 dependency
        (*ctx).SetU64(31, 0x001A81C8u); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetS32(5, 16); // Recompiled: bare li/lui+ori on $A1
        sub_001DD9B8(ctx, ram);
        (*ctx).SetS32(2, 5308416); // Recompiled: bare li/lui+ori on $V0
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // Recompiled: bare move on $A1 dependency
        (*ctx).SetU64(31, 0x001A81D8u); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944428u)); // Recompiled: bare lw on $A0
        // Register 4 is the word at 0x510000 + 4294944428. The 32-bit addition wraps, so the
        // address is 0x510000 − 22868 = 0x50A6AC. Register 5 is the object.
        sub_00204960(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1520u)); // Recompiled: load with base reg dependency
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5))); // Recompiled: bare lw on $V0 dependency
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 48u)); // Recompiled: load with base reg dependency
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52u)); // Recompiled: load with base reg dependency
        // Indirect call through a table. The word at object+1520 is a second object, and its first
        // word points to the table. The entry at +48 holds a signed 16-bit offset that is added to
        // the second object to form register 4, and +52 holds the target. The target is captured
        // before register 4 is adjusted.
        uint _addr_5315388 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x001A81F0u); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4)); // Recompiled: bare addiu on $A0 dependency
        RuntimeDispatcher.CallIndirect(_addr_5315388, ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0)); // Recompiled: bare move
        (*ctx).SetU64(31, 0x001A81FCu); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // Recompiled: bare move on $A0 dependency
        // The arguments are the object and the value that came in as register 5.
        sub_0020F478(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1520u)); // Recompiled: load with base reg dependency
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5))); // Recompiled: bare lw on $V0 dependency
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 40u)); // Recompiled: load with base reg dependency
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 44u)); // Recompiled: load with base reg dependency
        // Same table as above, using the entry at +40 for the offset and +44 for the target.
        uint _addr_5315436 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x001A8214u); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4)); // Recompiled: bare addiu on $A0 dependency
        RuntimeDispatcher.CallIndirect(_addr_5315436, ctx, ram);
        (*ctx).SetS32(2, -32768); // Recompiled: bare li/lui+ori on $V0
        // Register 0 always reads as zero, so these two lines store zero words at object+536 and
        // object+1504.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 536u, (*ctx).GetU32(0)); // Recompiled: store with base reg dependency
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1504u, (*ctx).GetU32(0)); // Recompiled: store with base reg dependency
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // Recompiled: bare move
        (*ctx).SetU64(31, 0x001A822Cu); // Recompiled: bare jal/jalr on $RA
        // Stores the low 16 bits of −32768, which is 0x8000, at object+1524.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 1524u, (ushort)(*ctx).GetU32(2)); // Recompiled: store with base reg dependency
        sub_001A7238(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96); // Recompiled: bare addiu on $sp
        // Register 31 was reloaded from sp+0 because every call above overwrote it with its own
        // return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); // Recompiled: bare jr on $RA
    }

    /// <summary>
    /// Takes three arguments and keeps them in registers 18, 17 and 16. Uses a 64-byte frame: the
    /// return address is at sp+0, and registers 18, 17 and 16 are at sp+16, 32 and 48.
    /// </summary>
    public static void sub_001A8250(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001A8250u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64); // Recompiled: bare addiu on $sp
        (*ctx).SetS32(2, 5308416); // Recompiled: bare li/lui+ori on $V0
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944428u)); // Recompiled: bare lw on $A0
        (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x001A8280u); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0)); // Recompiled: bare move on $A1 dependency
        // Register 4 is the word at 0x510000 + 4294944428, which wraps to 0x50A6AC as in
        // sub_001A8158. Register 5 is the first argument.
        sub_00204960(ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // Recompiled: bare move
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // Recompiled: bare move
        (*ctx).SetU64(31, 0x001A8290u); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0)); // Recompiled: bare move on $A0 dependency
        // Passes the three incoming arguments through unchanged.
        sub_002532B8(ctx, ram);
        (*ctx).SetU64(31, 0x001A8298u); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0)); // Recompiled: bare move on $A0 dependency
        sub_001DCCF0(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 1520u)); // Recompiled: load with base reg dependency
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5))); // Recompiled: bare lw on $V0 dependency
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 64u)); // Recompiled: load with base reg dependency
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 68u)); // Recompiled: load with base reg dependency
        // Indirect call through the table reached from the word at object+1520, using the entry at
        // +64 and +68, with the same layout as in sub_001A8158.
        uint _addr_5315520 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x001A82B0u); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4)); // Recompiled: bare addiu on $A0 dependency
        RuntimeDispatcher.CallIndirect(_addr_5315520, ctx, ram);
        (*ctx).SetS32(2, 5308416); // Recompiled: bare li/lui+ori on $V0
        (*ctx).SetU64(31, 0x001A82BCu); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944412u)); // Recompiled: bare lw on $A0
        // Register 2 is set to 0x510000 again because the calls above may change it. The address
        // wraps to 0x510000 − 22884 = 0x50A69C.
        sub_00254AF8(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 236u)); // Recompiled: load with base reg dependency
        // Register 2 holds the result of sub_00254AF8, and it is compared with the word at
        // object+236.
        if ((*ctx).GetU64(3) == (*ctx).GetU64(2)) // Recompiled: conditional branch (block-local only)
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 180u)); // Recompiled: load with base reg dependency
            (*ctx).SetU64(31, 0x001A82D4u); // Recompiled: bare jal/jalr on $RA
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0)); // Recompiled: bare move
            sub_00255290(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 80u)); // Recompiled: load with base reg dependency
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // Recompiled: bare move
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 224u)); // Recompiled: load with base reg dependency
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 228u)); // Recompiled: load with base reg dependency
            // Here the table comes from the word at object+80, and the offset is added to the
            // first argument itself rather than to a second object. Register 5 is 0.
            uint _addr_5315588 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 0x001A82ECu); // Recompiled: bare jal/jalr on $RA
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4)); // Recompiled: bare addiu on $A0 dependency
            RuntimeDispatcher.CallIndirect(_addr_5315588, ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 180u)); // Recompiled: load with base reg dependency
            (*ctx).SetS32(6, 1); // Recompiled: bare li/lui+ori on $A2
            (*ctx).SetU64(31, 0x001A82FCu); // Recompiled: bare jal/jalr on $RA
            (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18) + 192u)); // Recompiled: load with base reg dependency
            // The arguments are the word at object+180, the signed halfword at object+192, and 1.
            sub_00222A48(ctx, ram);
        }
        (*ctx).SetU64(31, 0x001A8304u); // Recompiled: bare jal/jalr on $RA
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0)); // Recompiled: bare move on $A0 dependency
        sub_001A7238(ctx, ram);
        (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18) + 1376u)); // Recompiled: load with base reg dependency
        // Register 2 ends up as bit 2 of the unsigned halfword at (word at object+1424)+192, or 0
        // when the halfword at object+1376 is zero. For example, 0x0006 shifted right by 2 is 1,
        // and 1 & 1 = 1; 0x0003 gives 0.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) // Recompiled: conditional branch (block-local only)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // Recompiled: bare move
        }
        else
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 1424u)); // Recompiled: load with base reg dependency
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 192u)); // Recompiled: bare lhu on $V0 dependency
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) >>> 2); // Recompiled: bare sra/srl imm5 on $V0 dependency
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
        }
        // When the bit is set, sub_00348DA0 is called with 0, and then the sub_00255290, table and
        // sub_00222A48 sequence from the equal branch runs again. Otherwise the path depends on
        // sub_001DD738.
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) // Recompiled: conditional branch (block-local only)
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 20u)); // Recompiled: load with base reg dependency
            (*ctx).SetU64(31, 0x001A8334u); // Recompiled: bare jal/jalr on $RA
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // Recompiled: bare move
            sub_00348DA0(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 180u)); // Recompiled: load with base reg dependency
            (*ctx).SetU64(31, 0x001A8340u); // Recompiled: bare jal/jalr on $RA
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0)); // Recompiled: bare move on $A1 dependency
            sub_00255290(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 80u)); // Recompiled: load with base reg dependency
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // Recompiled: bare move
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 224u)); // Recompiled: load with base reg dependency
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 228u)); // Recompiled: load with base reg dependency
            uint _addr_5315676 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 0x001A8358u); // Recompiled: bare jal/jalr on $RA
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4)); // Recompiled: bare addiu on $A0 dependency
            RuntimeDispatcher.CallIndirect(_addr_5315676, ctx, ram);
            (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18) + 192u)); // Recompiled: load with base reg dependency
            (*ctx).SetS32(6, 1); // Recompiled: bare li/lui+ori on $A2
            (*ctx).SetU64(31, 0x001A8368u); // Recompiled: bare jal/jalr on $RA
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 180u)); // Recompiled: load with base reg dependency
            sub_00222A48(ctx, ram);
        }
        else
        {
            (*ctx).SetU64(31, 0x001A8378u); // Recompiled: bare jal/jalr on $RA
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0)); // Recompiled: bare move on $A0 dependency
            sub_001DD738(ctx, ram);
            // Tests the result of sub_001DD738. If it is zero, an indirect call is made through
            // entry +272/+276 of the object+1520 table, followed by sub_00348DA0 with 1. If it is
            // nonzero, only sub_00348DA0 with 0 is called.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) // Recompiled: conditional branch (block-local only)
            {
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 1520u)); // Recompiled: load with base reg dependency
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // Recompiled: bare move
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))); // Recompiled: bare lw on $V0 dependency
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 272u)); // Recompiled: load with base reg dependency
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 276u)); // Recompiled: load with base reg dependency
                // The second object is kept in register 6 here because register 5 already holds
                // the 0 argument.
                uint _addr_5315708 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x001A839Cu); // Recompiled: bare jal/jalr on $RA
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4)); // Recompiled: bare addiu on $A0 dependency
                RuntimeDispatcher.CallIndirect(_addr_5315708, ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 20u)); // Recompiled: load with base reg dependency
                (*ctx).SetU64(31, 0x001A83A8u); // Recompiled: bare jal/jalr on $RA
                (*ctx).SetS32(5, 1); // Recompiled: bare li/lui+ori on $A1
                sub_00348DA0(ctx, ram);
            }
            else
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 20u)); // Recompiled: load with base reg dependency
                (*ctx).SetU64(31, 0x001A83B8u); // Recompiled: bare jal/jalr on $RA
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // Recompiled: bare move
                sub_00348DA0(ctx, ram);
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64); // Recompiled: bare addiu on $sp
        // Register 31 was restored from sp+0 after the last call overwrote it.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); // Recompiled: bare jr on $RA
    }
}
