/*
 * Runs through 27 adjacent 32-bit slots in emulated memory, from 4842728 to 4842832 (4849664 minus
 * 6936 up to minus 6832), in a fixed order that is not ascending. For each slot whose value
 * differs from register 0, it treats that value as an object address and reads a table pointer
 * from the object. From that table it takes a signed adjustment and a routine address, calls the
 * routine through RuntimeDispatcher with registers 4 to 7 set, and then overwrites the slot with
 * register 0. A 32-byte stack frame keeps registers 16 and 31 across all the calls, and OnReturn
 * receives the restored register 31 at the end.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works directly on the emulated register file in ctx and the memory block in ram through
    /// unmanaged pointers, so both must stay valid for the whole call, including up to 27 nested
    /// dispatches. Registers 2 through 8 serve as scratch and keep whatever the last executed block
    /// or called routine left in them.
    /// </summary>
    public static unsafe void sub_00382688(CpuContext* ctx, byte* ram)
    {
        // Guard keyed on this method's entry address 3679880 (0x382688). When the dispatcher
        // reports true, the method returns before reserving its frame, so nothing done here needs
        // undoing.
        if (RuntimeDispatcher.CheckEntry(3679880u, ctx, ram))
        {
            return;
        }
        // Reserves 32 bytes by lowering register 29. Register 16 is saved at offset 16 and
        // register 31 at offset 0, and the epilogue reads the same offsets back before raising
        // register 29 by 32 again.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Saves all 128 bits of register 16, because this method overwrites that register with a
        // fixed base before every block.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // Base 4849664 (0x4A0000). Each slot is addressed as this base plus an unsigned offset
        // that wraps around 2^32, so 4294960364u acts as minus 6932 and the first slot is 4842732.
        ctx->SetS32(16, 4849664);
        // Register 31 must be saved before the first call, since every block overwrites it with
        // its own return value.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Reads the first slot at 4842732. The 32-bit word is sign-extended into register 8 before
        // the 64-bit test below.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960364u)));
        // Register 5 is given the high part 5111808 (0x4E0000) before the test, so it is set even
        // when the block is skipped. Only inside the block is 8648 added.
        ctx->SetS32(5, 5111808);
        // Skips the block when the slot equals register 0. The test compares all 64 bits, so a
        // slot word with its top bit set takes part in sign-extended form.
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        // The word at offset 8 of the object in register 8 points to a table. Both the adjustment
        // and the routine address used below come from that table, not from the object itself.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        // Register 5 becomes 5111808 + 8648 = 5120456 (0x4E21C8). This value is the same for all
        // 27 blocks.
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        // Reads the 16-bit value at table offset 16 and sign-extends it, so 0xFFF8 becomes -8. The
        // result is later added to the object address.
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        // Register 6 becomes 5111808 + 8704 = 5120512 (0x4E2200), which is also constant across
        // blocks.
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        // The word at table offset 20 is the routine address that CallIndirect receives.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        // Register 7 carries a per-slot number. It is 544 here and rises by one per block to 570,
        // in visiting order rather than in slot-address order.
        ctx->SetS32(7, 544);
            // The routine address is copied into a local before registers 31 and 4 are rewritten,
            // so the dispatch uses exactly the value loaded from the table.
            uint tmp1 = ctx->GetU32(2);
            // 3679944 is the entry address 3679880 plus 64. The values set before later calls rise
            // by 56 per block and end at 3681400. Register 31 is the register this method itself
            // hands to OnReturn, so it carries the return address the called routine sees.
            ctx->SetU64(31, 3679944);
        // Register 4 is the object address plus the signed adjustment. An object at 0x00500000
        // with adjustment -8 gives 0x004FFFF8, and any overflow wraps silently under unchecked.
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        // Dispatches with registers 4 to 7 as set above. The call may change any register;
        // registers 5 and 6 are rebuilt from scratch in every block, so later blocks do not depend
        // on them.
        RuntimeDispatcher.CallIndirect(tmp1, ctx, ram);
        // The slot is written through register 16, so this reaches the slot just read only if the
        // called routine leaves register 16 at 4849664. Storing register 0's low word means that,
        // while register 0 is zero, a second run finds this slot empty and makes no call for it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960364u, ctx->GetU32(0));
        }
        // Register 16 is reloaded with the base in every block, so a block's slot address never
        // depends on what the previous call left in register 16.
        ctx->SetS32(16, 4849664);
        // Second slot: 4849664 - 6936 = 4842728, the lowest address of all 27, with number 545.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960360u)));
        ctx->SetS32(5, 5111808);
        // Each block is tested independently, so an empty slot skips only its own call and the
        // walk continues with the next slot.
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 545);
            uint tmp2 = ctx->GetU32(2);
            // 3679944 + 56 = 3680000, the value for the second call.
            ctx->SetU64(31, 3680000);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp2, ctx, ram);
        // The read and the write in each block use the same offset, so a block only ever clears
        // the slot it dispatched from.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960360u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Third slot jumps upward to 4849664 - 6856 = 4842808, number 546. The walk is not in
        // address order.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960440u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 546);
            uint tmp3 = ctx->GetU32(2);
            ctx->SetU64(31, 3680056);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp3, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960440u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842804 (offset -6860), number 547.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960436u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 547);
            uint tmp4 = ctx->GetU32(2);
            ctx->SetU64(31, 3680112);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp4, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960436u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842796 (offset -6868), number 548.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960428u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 548);
            uint tmp5 = ctx->GetU32(2);
            ctx->SetU64(31, 3680168);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp5, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960428u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842800 (offset -6864), number 549. It is visited after its lower neighbour
        // 4842796.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960432u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 549);
            uint tmp6 = ctx->GetU32(2);
            ctx->SetU64(31, 3680224);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp6, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960432u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842792 (offset -6872), number 550.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960424u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 550);
            uint tmp7 = ctx->GetU32(2);
            ctx->SetU64(31, 3680280);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp7, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960424u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842736 (offset -6928), number 551. This starts a run of four ascending slots.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960368u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 551);
            uint tmp8 = ctx->GetU32(2);
            ctx->SetU64(31, 3680336);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp8, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960368u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842740 (offset -6924), number 552.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960372u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 552);
            uint tmp9 = ctx->GetU32(2);
            ctx->SetU64(31, 3680392);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp9, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960372u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842744 (offset -6920), number 553.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960376u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 553);
            uint tmp10 = ctx->GetU32(2);
            ctx->SetU64(31, 3680448);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp10, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960376u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842748 (offset -6916), number 554.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960380u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 554);
            uint tmp11 = ctx->GetU32(2);
            ctx->SetU64(31, 3680504);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp11, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960380u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842752 (offset -6912), number 555.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960384u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 555);
            uint tmp12 = ctx->GetU32(2);
            ctx->SetU64(31, 3680560);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp12, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960384u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842760 (offset -6904), number 556. Its lower neighbour 4842756 comes in the next
        // block.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960392u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 556);
            uint tmp13 = ctx->GetU32(2);
            ctx->SetU64(31, 3680616);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp13, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960392u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842756 (offset -6908), number 557.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960388u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 557);
            uint tmp14 = ctx->GetU32(2);
            ctx->SetU64(31, 3680672);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp14, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960388u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842764 (offset -6900), number 558.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960396u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 558);
            uint tmp15 = ctx->GetU32(2);
            ctx->SetU64(31, 3680728);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp15, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960396u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842776 (offset -6888), number 559.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960408u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 559);
            uint tmp16 = ctx->GetU32(2);
            ctx->SetU64(31, 3680784);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp16, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960408u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842784 (offset -6880), number 560.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960416u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 560);
            uint tmp17 = ctx->GetU32(2);
            ctx->SetU64(31, 3680840);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp17, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960416u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842780 (offset -6884), number 561.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960412u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 561);
            uint tmp18 = ctx->GetU32(2);
            ctx->SetU64(31, 3680896);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp18, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960412u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842788 (offset -6876), number 562.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960420u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 562);
            uint tmp19 = ctx->GetU32(2);
            ctx->SetU64(31, 3680952);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp19, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960420u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842824 (offset -6840), number 563.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960456u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 563);
            uint tmp20 = ctx->GetU32(2);
            ctx->SetU64(31, 3681008);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp20, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960456u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842828 (offset -6836), number 564.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960460u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 564);
            uint tmp21 = ctx->GetU32(2);
            ctx->SetU64(31, 3681064);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp21, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960460u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842820 (offset -6844), number 565.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960452u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 565);
            uint tmp22 = ctx->GetU32(2);
            ctx->SetU64(31, 3681120);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp22, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960452u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842812 (offset -6852), number 566.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960444u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 566);
            uint tmp23 = ctx->GetU32(2);
            ctx->SetU64(31, 3681176);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp23, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960444u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842816 (offset -6848), number 567.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960448u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 567);
            uint tmp24 = ctx->GetU32(2);
            ctx->SetU64(31, 3681232);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp24, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960448u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842768 (offset -6896), number 568. Together with the next block, it fills the gap
        // left between 4842764 and 4842776.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960400u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 568);
            uint tmp25 = ctx->GetU32(2);
            ctx->SetU64(31, 3681288);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp25, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960400u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Slot 4842772 (offset -6892), number 569.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960404u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 569);
            uint tmp26 = ctx->GetU32(2);
            ctx->SetU64(31, 3681344);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp26, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960404u, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        // Last slot, 4842832 (offset -6832), the highest address, with number 570. With it, every
        // word from 4842728 to 4842832 has been visited exactly once.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960464u)));
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8648));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 8704));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        ctx->SetS32(7, 570);
            uint tmp27 = ctx->GetU32(2);
            // 3679944 + 26 × 56 = 3681400, the value for the 27th and final call.
            ctx->SetU64(31, 3681400);
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp27, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960464u, ctx->GetU32(0));
        }
        // Restores register 16 from offset 16 of the frame, undoing the base loads no matter how
        // many blocks ran. This relies on the called routines leaving register 29 and the frame
        // contents as they found them.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // Brings back the register 31 value saved on entry, replacing the per-call value left by
        // the last block.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Releases the 32-byte frame, returning register 29 to its value on entry.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // Hands the restored register 31 to the dispatcher as this method's return target. This is
        // the only exit once the entry guard has passed.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
