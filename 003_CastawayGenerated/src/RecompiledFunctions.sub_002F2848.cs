/*
 * Runs one translated guest routine, working on emulated registers in the CpuContext and on guest
 * memory in ram. It takes an object pointer in register 4 and a key in register 5. When the word
 * at object+312 is zero it only sets up and tears down its stack frame. Otherwise it runs helpers
 * against the word at object+320 and scans a fixed table for the key to choose two words. It
 * builds a record on the stack and, if a bit for an index is still clear in the object returned by
 * sub_00177FC8, sets that bit, fills a new object from the record and stores a pointer pair in
 * that object's slot array. Registers 16, 17, 18 and 31 are saved in the 208-byte frame and
 * restored on both paths through the body.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in guest registers: register 4 is the object pointer, kept in 17, and
        /// register 5 is the key, kept in 18. Results and callee effects pass back through ctx and
        /// ram, not through C# return values.
        /// </summary>
        public static unsafe void sub_002F2848(CpuContext* ctx, byte* ram)
        {
            // 3090504 is 0x2F2848, this routine's own guest address. When CheckEntry returns true
            // the method exits before touching the stack pointer, so no frame is built or
            // restored.
            if (RuntimeDispatcher.CheckEntry(3090504u, ctx, ram)) return;
            // 002F2848  sp = sp + 0xffffff30
            ctx->SetS32(29, ctx->GetS32(29) + -208);
            // 002F284C  sq        $17, 176($29:Quadword)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
            // 002F2850  sq        $18, 160($29:Quadword)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
            // 002F2854  daddu     $17, $4, $zero
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // 002F2858  sq        $16, 192($29:Quadword)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
            // 002F285C  sd        $31, 144($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
            // 002F2860  lw        $6, 312($17)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312u));
            // The branch test is taken from register 6 before the delay-slot copy into register 18
            // runs. That copy executes whether or not the branch is taken, so 18 holds the key on
            // both paths.
            bool branchTaken = ctx->GetU64(6) == ctx->GetU64(0);
            // 002F2864  daddu     $18, $5, $zero
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // When the word at object+312 is nonzero, all work happens inside this block. When it
            // is zero, control goes straight to the register restore at the end.
            if (!branchTaken)
            {
                // 002F286C  ori       $3, $zero, 1
                ctx->SetS32(3, 1);
                // 002F2870  addiu     $2, $zero, -1
                ctx->SetS32(2, -1);
                // 002F2874  sw        $3, 12($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(3));
                // 002F2878  daddu     $5, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // 002F287C  sw        $3, 4($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                // 002F2880  sw        $2, 8($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                // 002F2884  sw        $0, 0($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                // 002F2888  lw        $4, 320($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                // 002F288C  jal       0x002B98B8
                ctx->SetU64(31, 3090580ul);
                // 002F2890  lw        $16, 40($6)
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 40u));
                // Register 16 was loaded from (object+312)+40 in the delay slot, before this call.
                // It is passed later as the third argument to sub_002974B8, while register 5 is
                // the stack pointer itself.
                sub_002B98B8(ctx, ram);
                // 002F2894  lw        $4, 320($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                // 002F2898  jal       0x002B98D0
                ctx->SetU64(31, 3090592ul);
                // 002F289C  daddu     $5, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // Like the call before it, this receives the word at object+320 in register 4 and
                // zero in register 5. The word is reloaded before each call because the callee may
                // change register 4.
                sub_002B98D0(ctx, ram);
                // 002F28A0  lw        $4, 320($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                // 002F28A4  daddu     $6, $16, $zero
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                // 002F28A8  jal       0x002974B8
                ctx->SetU64(31, 3090608ul);
                // 002F28AC  daddu     $5, $29, $zero
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_002974B8(ctx, ram);
                // 002F28B0  jal       0x00179B48
                ctx->SetU64(31, 3090616ul);
                // 002F28B4  addiu     $4, $29, 16
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                // Register 4 is sp+16, the stack record whose words at +4, +8, +12 and +20 through
                // +28 are filled around this call. The later copy into the new object reads this
                // record.
                sub_00179B48(ctx, ram);
                // 002F28B8  lui       $3, 48
                ctx->SetS32(3, 3145728);
                // 002F28BC  lui       $4, 22518
                ctx->SetS32(4, 1475739648);
                // 002F28C0  lui       $5, 46410
                ctx->SetS32(5, -1253441536);
                // 002F28C4  addiu     $3, $3, -23016
                ctx->SetS32(3, ctx->GetS32(3) + -23016);
                // 002F28C8  ori       $4, $4, 32122
                ctx->SetU64(4, ctx->GetU64(4) | 32122ul);
                // 002F28CC  ori       $5, $5, 62035
                ctx->SetU64(5, ctx->GetU64(5) | 62035ul);
                // 002F28D0  lui       $2, 74
                ctx->SetS32(2, 4849664);
                // 002F28D4  sw        $3, 28($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(3));
                // 002F28D8  addiu     $6, $2, -25136
                ctx->SetS32(6, ctx->GetS32(2) + -25136);
                // 002F28DC  sw        $4, 92($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(4));
                // 002F28E0  sw        $5, 44($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(5));
                // 002F28E4  lui       $2, 81
                ctx->SetS32(2, 5308416);
                // 002F28E8  lui       $5, 46410
                ctx->SetS32(5, -1253441536);
                // 002F28EC  lui       $4, 22518
                ctx->SetS32(4, 1475739648);
                // 002F28F0  lui       $3, 46410
                ctx->SetS32(3, -1253441536);
                // 002F28F4  sw        $17, 24($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(17));
                // 002F28F8  sw        $0, 20($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                // 002F28FC  addiu     $8, $2, 19760
                ctx->SetS32(8, ctx->GetS32(2) + 19760);
                // 002F2900  addiu     $7, $6, 936
                ctx->SetS32(7, ctx->GetS32(6) + 936);
                // 002F2904  ori       $5, $5, 62035
                ctx->SetU64(5, ctx->GetU64(5) | 62035ul);
                // 002F2908  ori       $4, $4, 32122
                ctx->SetU64(4, ctx->GetU64(4) | 32122ul);
                // 002F290C  ori       $3, $3, 62035
                ctx->SetU64(3, ctx->GetU64(3) | 62035ul);
                // 002F2910  lw        $2, 0($6)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                // Scans records of 24 bytes from the base in register 6 up to the limit in
                // register 7. The limit is the base plus 936, so there are 39 records. The first
                // word of each record is compared with the key. If nothing matches, registers 4
                // and 3 keep the defaults loaded just above.
                while (true)
                {
                    if (ctx->GetU64(2) != ctx->GetU64(18))
                    {
                        // Steps to the next record. For example, a key held in the third record is
                        // reached with register 6 at base+48.
                        ctx->SetS32(6, ctx->GetS32(6) + 24);
                    }
                    else
                    {
                        // On a match, register 3 takes the record's word at +8 and register 4 its
                        // word at +4.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 888u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                        // When the word at (register 8)+888 is nonzero, the record's +8 word is
                        // replaced by the default held in register 5, which equals the default
                        // register 3 was given before the loop.
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(3, ctx->GetU64(5));
                        }
                        break;
                    }
                    // The signed comparison is made after the advance. When register 6 reaches
                    // base+936, the loop ends with no match.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(7) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                }
                // The chosen pair goes into the record at sp+92 and sp+44, overwriting the
                // defaults written before the scan.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(3));
                ctx->SetU64(31, 3090768ul);
                // The byte at sp+48 is cleared in the call's delay slot, so it is zero before
                // sub_00177FC8 runs.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48u, (byte)ctx->GetU32(0));
                sub_00177FC8(ctx, ram);
                // Register 18 is replaced by the word read back from sp+20, which was set to zero
                // before the scan. From here on this value, not the incoming key, serves as the
                // bit and slot index.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                // Register 17 now holds sub_00177FC8's result. The original object pointer
                // survives only in the record at sp+24.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3090788ul);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00178038(ctx, ram);
                // The zero test is taken before the delay-slot write of 1 into register 2, which
                // seeds the bit mask.
                bool resultIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!resultIsZero)
                {
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 60u));
                    // The mask is 1 shifted by the index's low five bits, then cut to eight bits.
                    // For an index of 0 the mask is 1, and for 3 it is 8. For any index from 8 to
                    // 31 the mask becomes 0.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(18) & 31));
                    ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                    ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(2));
                    // The body runs only when the index's bit is clear in the byte at +60. Setting
                    // the bit first means a second pass with the same index skips this body.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                        ctx->SetS32(4, 80);
                        ctx->SetU64(31, 3090836ul);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 60u, (byte)ctx->GetU32(2));
                        // The call gets 80 in register 4. Its result is passed to sub_00179B48,
                        // and that call's result becomes the new object in register 16.
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 3090844ul);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00179B48(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(29) + 80);
                        // The new object's word at +16 is saved in sp+96 before the copy, because
                        // the copy writes that offset. It is put back afterwards.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(2));
                        // The LoadDoubleLeft/Right and StoreDoubleLeft/Right pairs move eight
                        // unaligned bytes each. Together with the single-word, halfword and byte
                        // moves below, offset k of the new object receives sp+16+k for k from 0 to
                        // 63, except for the restored word at +16.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 31u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 24u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32u);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 15u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 8u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 16u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(7));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 48u));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32u, (byte)ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(3));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 56u));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 40u, (ushort)ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 75u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 68u);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 59u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 52u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(3));
                        ctx->SetU64(31, 3091004ul);
                        ctx->SetS32(4, ctx->GetS32(16) + 64);
                        // Register 4 points at the new object's +64 and register 5 at sp+80, which
                        // was set before the copy. The words from +68 to +79 are then copied from
                        // sp+84 to sp+95 in the same way.
                        sub_00248C08(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                        // The slot stride is 8 bytes. For example, index 2 addresses the slot base
                        // plus 16.
                        ctx->SetS32(5, (int)ctx->GetU32(18) << 3);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(3));
                        // The slot array base is the word at +44 of sub_00177FC8's result.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(4));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(16));
                        // The first word of the new object and the object's own pointer, written
                        // side by side at sp+112 and sp+116, are read back as one doubleword. That
                        // doubleword is stored unaligned into the chosen slot.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 119u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 112u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                    }
                }
                ctx->SetS32(4, ctx->GetS32(29) + 80);
                ctx->SetU64(31, 3091088ul);
                ctx->SetS32(5, 2);
                // Runs whether or not a new object was built, with sp+80 in register 4 and 2 in
                // register 5.
                sub_00248BE0(ctx, ram);
                ctx->SetS32(2, 4915200);
                ctx->SetS32(2, ctx->GetS32(2) + 5848);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
            }
            // Restores all 128 bits of registers 16 to 18 from the slots written in the prologue.
            // Wider values the caller kept in these registers are returned unchanged.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
            // Adds back the 208 bytes taken at entry, so the caller's stack pointer is restored
            // exactly.
            ctx->SetS32(29, ctx->GetS32(29) + 208);
            // Uses the return address reloaded from sp+144, not the values register 31 received as
            // link addresses during the inner calls.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
