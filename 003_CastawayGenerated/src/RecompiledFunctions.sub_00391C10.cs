/*
 * Walks 37 consecutive 32-bit pointer slots in guest memory, addresses 4843252 to 4843396
 * (0x49E6F4 to 0x49E784), in ascending order. For each nonzero slot p it makes one indirect call
 * and then stores zero into that slot. The word at p+8 names a record q. The signed halfword at
 * q+16 is added to p to form the first argument, and the word at q+20 is the call target. Each
 * call also gets two fixed addresses and a slot number from 888 to 924. Registers 16 and 31 are
 * saved in a 32-byte stack frame on entry and restored before RuntimeDispatcher.OnReturn resumes
 * at register 31.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated PS2 recompiled functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the shared register file and the base of guest memory and produces no value of its
    /// own: its effect is the calls it makes and the slots it clears. Register 29 must point at
    /// writable guest stack with 32 bytes free below it, because the frame is carved out there
    /// before any slot is read.
    /// </summary>
    public static void sub_00391C10(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for entry address 0x391C10, the method
        // returns at once. No frame is built, no slot is read and register 29 is left unchanged.
        if (RuntimeDispatcher.CheckEntry(0x391C10, ctx, ram)) return;
        // Frame setup [00391C10]
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 29 has just been lowered by 32 bytes. All 128 bits of register 16 are stored at
        // sp+16, so the restore at the end brings back its upper lanes too, not only the 32 bits
        // this method uses.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // Register 16 becomes the table base 4849664 (0x4A0000), and every slot is addressed
        // relative to it.
        ctx->SetS32(16, 4849664);
        // The incoming return address in register 31 is stored at sp+0 as 64 bits, because each
        // call below overwrites register 31 with a value of its own.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Slot 1. The offset 4294960884 is a uint, so in the default unchecked context 4849664 +
        // 4294960884 wraps modulo 2^32 to 4849664 - 6412 = 4843252 (0x49E6F4). Each later slot
        // adds 4 bytes to the offset.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960884));
        // bne [00391C2C]
        ctx->SetS32(5, 5111808);
        // A zero slot counts as empty, and the call and the clearing store are skipped. The test
        // compares all 64 bits of register 8 with register 0, the zero register, so any pointer
        // whose 32 bits are not all zero is handled.
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        // Register 3 gets q, the word at p+8. Both reads below go through q, so p must point at
        // readable memory that holds a usable q.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        // Register 6 starts from 5111808 (0x4E0000) and gets its low part added two steps later.
        ctx->SetS32(6, 5111808);
        // This add depends on register 5 having been set to 5111808 before the test, outside the
        // branch. The result is 5111808 + 17384 = 5129192 (0x4E43E8).
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        // The halfword at q+16 is read as short, so 0xFFF8 becomes -8 rather than 65528. The
        // displacement lies in the range -32768 to 32767.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        // Register 6 is now 5111808 + 17144 = 5128952 (0x4E42F8). Together with register 5, these
        // two addresses are the same for every slot.
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        // Register 2 receives the word at q+20, which is handed to RuntimeDispatcher.CallIndirect
        // as the guest address to run.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        // Register 7 carries the slot number: 888 here and one more for each later slot, so the
        // slot at address a gets 888 + (a - 4843252) / 4.
        ctx->SetS32(7, 888);
        // Register 31 is set to 3742800 (0x391C50) just before the call, and this is the value the
        // called code sees in register 31. The caller's own return address is already saved at
        // sp+0.
        ctx->SetU64(31, 3742800);
        // The first argument is p plus the displacement. For example, p = 0x00500000 with a
        // halfword of -8 gives 0x004FFFF8. This step must come after the displacement read,
        // because register 4 held that displacement until now.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        // The callee may change any register. The store that follows still uses register 16, so
        // the callee has to leave register 16 as it found it, or the zero lands at a different
        // address.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // Register 0 is written as a 32-bit zero, and only after the call has returned. A slot
        // handled here is therefore empty on the next run of this method, unless something stores
        // a new pointer into it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960884, ctx->GetU32(0));
        // Block [00391C3C]
        }
        // Slot 2, at 4843256. Register 16 is set to the base again before every slot, so no slot
        // address depends on what the previous call left in register 16.
        ctx->SetS32(16, 4849664);
        // This slot is read only after slot 1 has been called and cleared, so a pointer that slot
        // 1's call stores here is the one this slot acts on.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960888));
        // bne [00391C48]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        // Register 7 is 889 here. Apart from the slot offset, this number and the value put in
        // register 31 are the only things that differ from one slot to the next.
        ctx->SetS32(7, 889);
        ctx->SetU64(31, 3742856);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960888, ctx->GetU32(0));
        // Block [00391C58]
        }
        // Slot 3, at 4843260, with number 890 and return value 3742912. The value in register 31
        // grows by 56 per slot: 3742800 + 56 × 2.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960892));
        // bne [00391C64]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        // The (int) cast keeps all 32 bits of the word, so a q of 0x80000000 or above is stored as
        // a negative int. GetU32 then gives the same 32 bits back for the +8 address arithmetic.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 890);
        ctx->SetU64(31, 3742912);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960892, ctx->GetU32(0));
        // Block [00391C74]
        }
        // Slot 4, at 4843264, with number 891. It goes through the same load, test, call and clear
        // sequence as slot 1.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960896));
        // bne [00391C80]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 891);
        ctx->SetU64(31, 3742968);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960896, ctx->GetU32(0));
        // Block [00391C90]
        }
        // Slot 5, at 4843268, with number 892. If this slot is empty, register 5 is left at
        // 5111808 rather than 5129192 when the method moves on.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960900));
        // bne [00391C9C]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 892);
        ctx->SetU64(31, 3743024);
        // The addition is done in int, which wraps in the default unchecked context just as 32-bit
        // guest arithmetic does. For example, p = 0x00000004 with displacement -8 gives
        // 0xFFFFFFFC.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960900, ctx->GetU32(0));
        // Block [00391CAC]
        }
        // Slot 6, at 4843272, with number 893 and return value 3743080, which is 3742800 + 56 × 5.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960904));
        // bne [00391CB8]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 893);
        ctx->SetU64(31, 3743080);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960904, ctx->GetU32(0));
        // Block [00391CC8]
        }
        // Slot 7, at 4843276, with number 894. The zero test reads the slot fresh, so a slot
        // cleared by an earlier call is skipped here.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960908));
        // bne [00391CD4]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 894);
        ctx->SetU64(31, 3743136);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960908, ctx->GetU32(0));
        // Block [00391CE4]
        }
        // Slot 8, at 4843280, with number 895. The offset literal here is 4294960912, which is 28
        // more than slot 1's, or 7 slots of 4 bytes.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960912));
        // bne [00391CF0]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 895);
        ctx->SetU64(31, 3743192);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960912, ctx->GetU32(0));
        // Block [00391D00]
        }
        // Slot 9, at 4843284, with number 896 and return value 3743248.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960916));
        // bne [00391D0C]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 896);
        ctx->SetU64(31, 3743248);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960916, ctx->GetU32(0));
        // Block [00391D1C]
        }
        // Slot 10, at 4843288, with number 897. Registers 3 and 2 are overwritten for each
        // nonempty slot, so after the method ends they reflect only the last call's work.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960920));
        // bne [00391D28]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 897);
        ctx->SetU64(31, 3743304);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960920, ctx->GetU32(0));
        // Block [00391D38]
        }
        // Slot 11, at 4843292, with number 898.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960924));
        // bne [00391D44]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 898);
        ctx->SetU64(31, 3743360);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960924, ctx->GetU32(0));
        // Block [00391D54]
        }
        // Slot 12, at 4843296, with number 899.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960928));
        // bne [00391D60]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 899);
        ctx->SetU64(31, 3743416);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960928, ctx->GetU32(0));
        // Block [00391D70]
        }
        // Slot 13, at 4843300. Its number 900 follows the rule 888 + (4843300 - 4843252) / 4 = 888
        // + 12.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960932));
        // bne [00391D7C]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 900);
        ctx->SetU64(31, 3743472);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960932, ctx->GetU32(0));
        // Block [00391D8C]
        }
        // Slot 14, at 4843304, with number 901.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960936));
        // bne [00391D98]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 901);
        ctx->SetU64(31, 3743528);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960936, ctx->GetU32(0));
        // Block [00391DA8]
        }
        // Slot 15, at 4843308, with number 902.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960940));
        // bne [00391DB4]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 902);
        ctx->SetU64(31, 3743584);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960940, ctx->GetU32(0));
        // Block [00391DC4]
        }
        // Slot 16, at 4843312, with number 903.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960944));
        // bne [00391DD0]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 903);
        ctx->SetU64(31, 3743640);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960944, ctx->GetU32(0));
        // Block [00391DE0]
        }
        // Slot 17, at 4843316, with number 904.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960948));
        // bne [00391DEC]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 904);
        ctx->SetU64(31, 3743696);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960948, ctx->GetU32(0));
        // Block [00391DFC]
        }
        // Slot 18, at 4843320, with number 905.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960952));
        // bne [00391E08]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 905);
        ctx->SetU64(31, 3743752);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960952, ctx->GetU32(0));
        // Block [00391E18]
        }
        // Slot 19, at 4843324, with number 906. This is the middle slot of the 37.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960956));
        // bne [00391E24]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 906);
        ctx->SetU64(31, 3743808);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960956, ctx->GetU32(0));
        // Block [00391E34]
        }
        // Slot 20, at 4843328, with number 907.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960960));
        // bne [00391E40]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 907);
        ctx->SetU64(31, 3743864);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960960, ctx->GetU32(0));
        // Block [00391E50]
        }
        // Slot 21, at 4843332, with number 908.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960964));
        // bne [00391E5C]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 908);
        ctx->SetU64(31, 3743920);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960964, ctx->GetU32(0));
        // Block [00391E6C]
        }
        // Slot 22, at 4843336, with number 909.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960968));
        // bne [00391E78]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 909);
        ctx->SetU64(31, 3743976);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960968, ctx->GetU32(0));
        // Block [00391E88]
        }
        // Slot 23, at 4843340, with number 910.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960972));
        // bne [00391E94]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 910);
        ctx->SetU64(31, 3744032);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960972, ctx->GetU32(0));
        // Block [00391EA4]
        }
        // Slot 24, at 4843344, with number 911.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960976));
        // bne [00391EB0]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 911);
        ctx->SetU64(31, 3744088);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960976, ctx->GetU32(0));
        // Block [00391EC0]
        }
        // Slot 25, at 4843348, with number 912.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960980));
        // bne [00391ECC]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 912);
        ctx->SetU64(31, 3744144);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960980, ctx->GetU32(0));
        // Block [00391EDC]
        }
        // Slot 26, at 4843352, with number 913.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960984));
        // bne [00391EE8]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 913);
        ctx->SetU64(31, 3744200);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960984, ctx->GetU32(0));
        // Block [00391EF8]
        }
        // Slot 27, at 4843356, with number 914.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960988));
        // bne [00391F04]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 914);
        ctx->SetU64(31, 3744256);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960988, ctx->GetU32(0));
        // Block [00391F14]
        }
        // Slot 28, at 4843360, with number 915.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960992));
        // bne [00391F20]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 915);
        ctx->SetU64(31, 3744312);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960992, ctx->GetU32(0));
        // Block [00391F30]
        }
        // Slot 29, at 4843364, with number 916.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294960996));
        // bne [00391F3C]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 916);
        ctx->SetU64(31, 3744368);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294960996, ctx->GetU32(0));
        // Block [00391F4C]
        }
        // Slot 30, at 4843368, with number 917.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294961000));
        // bne [00391F58]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 917);
        ctx->SetU64(31, 3744424);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294961000, ctx->GetU32(0));
        // Block [00391F6C]
        }
        // Slot 31, at 4843372, with number 918.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294961004));
        // bne [00391F78]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 918);
        ctx->SetU64(31, 3744480);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294961004, ctx->GetU32(0));
        // Block [00391F88]
        }
        // Slot 32, at 4843376, with number 919.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294961008));
        // bne [00391F94]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 919);
        ctx->SetU64(31, 3744536);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294961008, ctx->GetU32(0));
        // Block [00391FA4]
        }
        // Slot 33, at 4843380, with number 920.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294961012));
        // bne [00391FB0]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 920);
        ctx->SetU64(31, 3744592);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294961012, ctx->GetU32(0));
        // Block [00391FC0]
        }
        // Slot 34, at 4843384, with number 921.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294961016));
        // bne [00391FCC]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 921);
        ctx->SetU64(31, 3744648);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294961016, ctx->GetU32(0));
        // Block [00391FDC]
        }
        // Slot 35, at 4843388, with number 922.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294961020));
        // bne [00391FE8]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 922);
        ctx->SetU64(31, 3744704);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294961020, ctx->GetU32(0));
        // Block [00391FF8]
        }
        // Slot 36, at 4843392, with number 923.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294961024));
        // bne [00392004]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 923);
        ctx->SetU64(31, 3744760);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294961024, ctx->GetU32(0));
        // Block [00392014]
        }
        // Slot 37, the last, at 4843396 (offset 4294961028), with number 924 and return value
        // 3744816, which is 3742800 + 56 × 36.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294961028));
        // bne [00392020]
        ctx->SetS32(5, 5111808);
        if (ctx->GetU64(8) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, ctx->GetS32(5) + 17384);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(6, ctx->GetS32(6) + 17144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetS32(7, 924);
        ctx->SetU64(31, 3744816);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // This is the last slot store. When execution falls through here, every slot that was
        // nonzero when its turn came has been called once and zeroed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294961028, ctx->GetU32(0));
        // Block [00392030]
        }
        // The full 128-bit register 16 comes back from sp+16, undoing the base address that every
        // slot loaded into it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // The caller's return address is reloaded from sp+0, replacing the per-slot value that the
        // last call setup left in register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Adding the 32 bytes back returns register 29 to its value on entry, so the frame's space
        // at sp-32 to sp-1 is free again.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // Control goes back through RuntimeDispatcher.OnReturn to the address just restored in
        // register 31, which is the one this method was entered with.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
