/*
 * Two MIPS routines run step by step against a CpuContext register file and guest RAM. Each checks
 * RuntimeDispatcher.CheckEntry first, saves callee-saved registers as 128-bit quads in its stack
 * frame, and hands the restored $31 to RuntimeDispatcher.OnReturn on exit. sub_0044AFB0 takes an
 * object in $4 and a source in $5 and passes its own frame base to sub_003D9A80 and sub_003D9AB0
 * around the work. In between it fills that frame through direct calls and table calls on $5,
 * rewrites the low 24 bits of the word at $4+0x10, and copies an array of words into strided
 * records. sub_0044B188 inserts $6 copies of the word at $7 into a 4-byte-element array whose
 * header is at $4, either in place or in new storage. Arguments travel only in registers and guest
 * memory, so every register set-up, including those taken from branch delay slots, must stay ahead
 * of its call.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Does work only when $5 is non-zero; $4 stays in $18 and $5 in $17 throughout. The
        /// 144-byte frame holds $31 at +0x40 and $19, $18, $17, $16 at +0x50, +0x60, +0x70, +0x80,
        /// leaving +0x00..+0x3F as local space for callees. The result of sub_003C5DA8 picks one of
        /// two paths. Both paths end in the copy loop at L_004490C0_0 and then call
        /// sub_003D9AB0(frame, 2).
        /// </summary>
        public static unsafe void sub_0044AFB0(CpuContext* ctx, byte* ram)
        {
            // addiu $29, $29, -144
            if (RuntimeDispatcher.CheckEntry(0x0044AFB0, ctx, ram))
                return;

            (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
            // sq $17, 0x0070($29)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 112), (*ctx).GetVec(17));
            // sq $18, 0x0060($29)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 96), (*ctx).GetVec(18));
            // daddu $17, $5, $0
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // sq $16, 0x0080($29)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 128), (*ctx).GetVec(16));
            // daddu $18, $4, $0
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // sq $19, 0x0050($29)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 80), (*ctx).GetVec(19));
            // bne $17, $0, 0x0044B018
            bool _cond25 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
            // sd $31, 0x0040($29)
            Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29) + 64), (*ctx).GetU64(31));
            // Entered only when $5 is non-zero; otherwise control drops to the epilogue and
            // nothing is called. _cond25 was captured before the delay-slot store of $31 because
            // MIPS evaluates a branch before its delay slot runs.
            if (!_cond25) {
            // daddu $4, $29, $0
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // jal 0x003D9A80
            (*ctx).SetU64(31, 4501472ul);
            // lw $19, 0x0014($18)
            (*ctx).SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 20)));
            // The delay-slot load of the word at $18+0x14 into $19 is placed before the call.
            // After the later calls, $19 serves as the copy loop's base. $31 = 4501472 =
            // 0x0044AFE0, which is 0x30 bytes past this routine's entry.
            sub_003D9A80(ctx, ram);
            // lui $6, 0x5020
            (*ctx).SetS32(6, 1346437120);
            // daddu $4, $29, $0
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // daddu $5, $17, $0
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // ori $6, $6, 0x526c
            (*ctx).SetU64(6, (*ctx).GetU64(6) | 21076);
            // addiu $7, $0, 0x000e
            (*ctx).SetS32(7, 14);
            // jal 0x003C5DA8
            (*ctx).SetU64(31, 4501500ul);
            // addiu $8, $0, 0x000e
            (*ctx).SetS32(8, 14);
            // Arguments are $4 = frame base, $5 = the second argument, $6 = 0x5020526C (built by
            // lui then ori), and $7 = $8 = 14. The $8 set-up comes from the delay slot, so it
            // precedes the call, and the $2 result chooses the path below.
            sub_003C5DA8(ctx, ram);
            // beq $2, $0, 0x0044B084
            bool _cond71 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // lui $2, 0x00ff
            (*ctx).SetS32(2, 16711680);
            // _cond71 was taken before the delay slot overwrote $2 with 0x00FF0000, so it reflects
            // the call result. On this path the word at $18+0x10 keeps its top byte (mask
            // 0xFF000000) and takes the low 24 bits (mask 0x00FFFFFF) of the frame word at +0x10.
            // For example, 0xAB123456 with a frame word of 0x00000789 becomes 0xAB000789.
            if (!_cond71) {
            // lw $6, 0x0010($29)
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 16)));
            // lw $3, 0x0010($18)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 16)));
            // lui $4, 0xff00
            (*ctx).SetS32(4, -16777216);
            // ori $2, $2, 0xffff
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535);
            // lw $5, 0x0014($18)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 20)));
            // and $2, $6, $2
            (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2));
            // and $3, $3, $4
            (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(4));
            // or $3, $3, $2
            (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(2));
            // sw $3, 0x0010($18)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(18) + 16), (*ctx).GetU32(3));
            // lw $7, 0x0028($17)
            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 40)));
            // lh $4, 0x0018($7)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(7) + 24)));
            // lw $2, 0x001c($7)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(7) + 28)));
            // jalr $2
            uint _target170 = (uint)((*ctx).GetS32(2));
            (*ctx).SetU64(31, 4501564ul);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // This is an indirect call through the table whose address is the word at $17+0x28.
            // The target is the word at table+0x1C, and $4 becomes $17 plus the signed halfword at
            // table+0x18. The target is captured before the delay slot rewrites $4, and $5 carries
            // the word at $18+0x14.
            RuntimeDispatcher.CallIndirect(_target170, ctx, ram);
            // beq $0, $0, 0x0044B0AC
            int _condDir194 = 1;
            // lw $2, 0x0018($18)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 24)));
            // This is an unconditional branch (beq $0,$0). Its delay-slot load of the count word
            // at $18+0x18 into $2 runs before the jump because the test at L_004490C0_0 reads $2.
            if (_condDir194 != 0) goto L_004490C0_0;
            }
            // lw $3, 0x0028($17)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 40)));
            // addiu $5, $29, 0x0020
            (*ctx).SetS32(5, (*ctx).GetS32(29) + 32);
            // addiu $6, $0, 0x0014
            (*ctx).SetS32(6, 20);
            // lh $4, 0x0018($3)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(3) + 24)));
            // lw $2, 0x001c($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 28)));
            // jalr $2
            uint _target195 = (uint)((*ctx).GetS32(2));
            (*ctx).SetU64(31, 4501600ul);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // On the zero-result path the same table slot is called with $5 = frame+0x20 and $6 =
            // 20, handing over frame bytes +0x20..+0x33. The frame word at +0x30, read three times
            // below, lies inside that span.
            RuntimeDispatcher.CallIndirect(_target195, ctx, ram);
            // jal 0x003BD250
            (*ctx).SetU64(31, 4501608ul);
            // Its $2 result becomes $4 for sub_003BFB58, which also gets $5 = the frame word at
            // +0x30 and $6 = 0.
            sub_003BD250(ctx, ram);
            // lw $5, 0x0030($29)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 48)));
            // daddu $4, $2, $0
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // jal 0x003BFB58
            (*ctx).SetU64(31, 4501624ul);
            // daddu $6, $0, $0
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // This result is kept in $16. It serves as $5 for the next table call, as $4 for
            // sub_0047CA6C, and as the base of the source passed to sub_00463750 and sub_003BFF60.
            sub_003BFB58(ctx, ram);
            // lw $3, 0x0028($17)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 40)));
            // daddu $16, $2, $0
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // lw $6, 0x0030($29)
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 48)));
            // daddu $5, $16, $0
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // lh $4, 0x0018($3)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(3) + 24)));
            // lw $2, 0x001c($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 28)));
            // jalr $2
            uint _target414 = (uint)((*ctx).GetS32(2));
            (*ctx).SetU64(31, 4501656ul);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // This is the third call through the same table slot, now with $5 = the $16 result and
            // $6 = the frame word at +0x30.
            RuntimeDispatcher.CallIndirect(_target414, ctx, ram);
            // jal 0x0047CA6C
            (*ctx).SetU64(31, 4501664ul);
            // daddu $4, $16, $0
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Its $2 result n becomes n+1. The remaining length is the frame word at +0x30 minus
            // n+1; for example, 100 and n = 9 give 90.
            sub_0047CA6C(ctx, ram);
            // lw $6, 0x0030($29)
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 48)));
            // addiu $2, $2, 0x0001
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            // lw $7, 0x0010($18)
            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 16)));
            // lui $3, 0x00ff
            (*ctx).SetS32(3, 16711680);
            // subu $6, $6, $2
            (*ctx).SetS32(6, (*ctx).GetS32(6) - (*ctx).GetS32(2));
            // ori $3, $3, 0xffff
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 65535);
            // lui $4, 0xff00
            (*ctx).SetS32(4, -16777216);
            // and $3, $6, $3
            (*ctx).SetU64(3, (*ctx).GetU64(6) & (*ctx).GetU64(3));
            // and $7, $7, $4
            (*ctx).SetU64(7, (*ctx).GetU64(7) & (*ctx).GetU64(4));
            // addu $5, $16, $2
            (*ctx).SetS32(5, (*ctx).GetS32(16) + (*ctx).GetS32(2));
            // lw $4, 0x0014($18)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 20)));
            // or $7, $7, $3
            (*ctx).SetU64(7, (*ctx).GetU64(7) | (*ctx).GetU64(3));
            // jal 0x00463750
            (*ctx).SetU64(31, 4501720ul);
            // sw $7, 0x0010($18)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(18) + 16), (*ctx).GetU32(7));
            // Before the call, the low 24 bits of the word at $18+0x10 are replaced by that
            // remaining length while the top byte is kept. That store sits in the delay slot, so
            // it happens before the call. A negative length is cut to 24 bits, so -1 becomes
            // 0x00FFFFFF. Arguments are $4 = the word at $18+0x14, $5 = $16 + n + 1 and $6 = the
            // remaining length.
            sub_00463750(ctx, ram);
            // jal 0x003BD250
            (*ctx).SetU64(31, 4501728ul);
            // Its $2 result is passed as $4 to sub_003BFF60, together with $5 = the $16 result.
            sub_003BD250(ctx, ram);
            // daddu $4, $2, $0
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // jal 0x003BFF60
            (*ctx).SetU64(31, 4501740ul);
            // daddu $5, $16, $0
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_003BFF60(ctx, ram);
            // lw $2, 0x0018($18)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 24)));
            // Both paths arrive here with $2 holding the signed word at $18+0x18. A value of zero
            // or below skips the copy, and the delay slot clears $5 as the loop index in either
            // case.
            L_004490C0_0:;
            // blez $2, 0x0044B188
            bool _condDir188 = (*ctx).GetS64(2) <= 0L;
            // daddu $5, $0, $0
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Copies words starting at $18+0x1C into records starting at $19+0x16C, spaced 0x84
            // (132) bytes apart. With a count of 3, the words at +0x1C, +0x20 and +0x24 go to
            // $19+0x16C, +0x1F0 and +0x274.
            if (!_condDir188){
            // addiu $4, $19, 0x016c
            (*ctx).SetS32(4, (*ctx).GetS32(19) + 364);
            // addiu $3, $18, 0x001c
            (*ctx).SetS32(3, (*ctx).GetS32(18) + 28);
            bool _cond137;
            // The loop is entered only after the count tested positive, so the first pass has an
            // element to copy. The count at $18+0x18 is re-read on each pass, and the delay-slot
            // step of the destination runs on every pass, including the last.
            do{
            // lw $2, 0x0000($3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3))));
            // addiu $5, $5, 0x0001
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
            // addiu $3, $3, 0x0004
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            // sw $2, 0x0000($4)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4)), (*ctx).GetU32(2));
            // lw $2, 0x0018($18)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 24)));
            // slt $2, $5, $2
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < (*ctx).GetS64(2) ? 1 : 0));
            // bne $2, $0, 0x0044B16C
            _cond137 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // addiu $4, $4, 0x0084
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 132);
            } while (_cond137);
            }
            // daddu $4, $29, $0
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // jal 0x003D9AB0
            (*ctx).SetU64(31, 4501804ul);
            // addiu $5, $0, 0x0002
            (*ctx).SetS32(5, 2);
            // The frame base given to sub_003D9A80 at the start is passed here again with $5 = 2.
            // This call is reached on both paths whenever $5 was non-zero on entry.
            sub_003D9AB0(ctx, ram);
            }
            // lq $16, 0x0080($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 128)));
            // lq $17, 0x0070($29)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 112)));
            // lq $18, 0x0060($29)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 96)));
            // lq $19, 0x0050($29)
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 80)));
            // jr $31
            // ld $31, 0x0040($29)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 64)));
            // addiu $29, $29, 0x0090
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
            // $31 and $29 are restored before OnReturn, so it sees the caller's return address and
            // stack pointer. The ld of $31 is the jr's delay slot, which is why it sits after the
            // jr comment.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        /// <summary>
        /// Inserts $6 copies of the word $7 points to at position $5 of an array described at $4:
        /// +0 is the start, +4 the end of used elements, and +8 the end of storage. If the spare
        /// slots, (+8 minus +4) &gt;&gt; 2, are at least the count, elements are shifted in place.
        /// Otherwise the elements are rebuilt in new storage sized max(2*size, size+count) slots,
        /// with 1 used instead of 2*size when the array is empty. Register roles are $19 = header,
        /// $20 = position, $17 = count, $21 = value pointer and $18 = old end.
        /// </summary>
        public static unsafe void sub_0044B188(CpuContext* ctx, byte* ram)
        {
            // addiu $29, $29, -128
            if (RuntimeDispatcher.CheckEntry(0x0044B188, ctx, ram))
                return;

            (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
            // sq $17, 0x0060($29)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 96), (*ctx).GetVec(17));
            // sq $19, 0x0040($29)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 64), (*ctx).GetVec(19));
            // daddu $17, $6, $0
            (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            // sq $20, 0x0030($29)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 48), (*ctx).GetVec(20));
            // daddu $19, $4, $0
            (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // sq $21, 0x0020($29)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 32), (*ctx).GetVec(21));
            // daddu $20, $5, $0
            (*ctx).SetU64(20, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // sq $16, 0x0070($29)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 112), (*ctx).GetVec(16));
            // sq $18, 0x0050($29)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 80), (*ctx).GetVec(18));
            // sq $22, 0x0010($29)
            Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 16), (*ctx).GetVec(22));
            // sd $31, 0x0000($29)
            Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29) + 0), (*ctx).GetU64(31));
            // lw $18, 0x0004($19)
            (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19) + 4)));
            // lw $2, 0x0008($19)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19) + 8)));
            // subu $2, $2, $18
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(18));
            // sra $2, $2, 2
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            // sltu $2, $2, $17
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) < (*ctx).GetU64(17) ? 1 : 0));
            // beq $2, $0, 0x0044B32C
            bool _cond47 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // daddu $21, $7, $0
            (*ctx).SetU64(21, (*ctx).GetU64(7) + (*ctx).GetU64(0));
            // _cond47 is true when the spare slots are fewer than the count (unsigned compare), so
            // this block is the in-place path and the growth path follows it.
            if (!_cond47) {
            // beq $17, $0, 0x0044B44C
            bool _cond53 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
            // subu $2, $18, $20
            (*ctx).SetS32(2, (*ctx).GetS32(18) - (*ctx).GetS32(20));
            // A zero count leaves at once. The delay slot has already put the byte distance end
            // minus position into $2; the next lines read the value through $21 before any element
            // moves and turn that distance into the number of elements after the position.
            if (_cond53) goto L_004490C0_1;
            // lw $21, 0x0000($21)
            (*ctx).SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(21))));
            // sra $5, $2, 2
            (*ctx).SetS32(5, (*ctx).GetS32(2) >> 2);
            // sltu $2, $17, $5
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(17) < (*ctx).GetU64(5) ? 1 : 0));
            // beq $2, $0, 0x0044B414
            bool _cond145 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // daddu $16, $18, $0
            (*ctx).SetU64(16, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // This branch is taken when the count is smaller than the number of elements after the
            // position, for example 5 elements after and a count of 2.
            if (!_cond145) {
            // dsll $16, $17, 2
            (*ctx).SetS32(16, (int)(*ctx).GetU32(17) << 2);
            // daddu $4, $18, $0
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // subu $17, $18, $16
            (*ctx).SetS32(17, (*ctx).GetS32(18) - (*ctx).GetS32(16));
            // daddu $5, $17, $0
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // jal 0x00463750
            (*ctx).SetU64(31, 4502024ul);
            // subu $6, $18, $17
            (*ctx).SetS32(6, (*ctx).GetS32(18) - (*ctx).GetS32(17));
            // Arguments are $4 = old end, $5 = old end - count*4 and $6 = count*4, so the last
            // count elements are placed just past the old end. With an end of 0x1000 and a count
            // of 2, $5 = 0xFF8 and $6 = 8.
            sub_00463750(ctx, ram);
            // lw $3, 0x0004($19)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19) + 4)));
            // subu $17, $17, $20
            (*ctx).SetS32(17, (*ctx).GetS32(17) - (*ctx).GetS32(20));
            // subu $4, $18, $17
            (*ctx).SetS32(4, (*ctx).GetS32(18) - (*ctx).GetS32(17));
            // daddu $6, $17, $0
            (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // addu $3, $3, $16
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(16));
            // daddu $5, $20, $0
            (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // sw $3, 0x0004($19)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(19) + 4), (*ctx).GetU32(3));
            // jal 0x0047C384
            (*ctx).SetU64(31, 4502056ul);
            // The end word was advanced by count*4 before this call. Arguments are $4 = position +
            // count*4, $5 = position and $6 = the byte length from the position up to old end -
            // count*4, which moves the middle elements up by count slots.
            sub_0047C384(ctx, ram);
            // addu $2, $16, $20
            (*ctx).SetS32(2, (*ctx).GetS32(16) + (*ctx).GetS32(20));
            // beq $20, $2, 0x0044B44C
            bool _cond144 = (*ctx).GetU64(20) == (*ctx).GetU64(2);
            // daddu $3, $20, $0
            (*ctx).SetU64(3, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // The fill is skipped only when position + count*4 equals the position; otherwise
            // count slots from the position are overwritten with the value.
            if (_cond144) goto L_004490C0_1;
            // sw $21, 0x0000($3)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3)), (*ctx).GetU32(21));
            // This is a store-then-advance loop. The first store happens before entry, then each
            // pass steps 4 bytes and stops on reaching position + count*4, so exactly count words
            // are written.
            while (true) {
            // addiu $3, $3, 0x0004
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            // bne $3, $2, 0x0044AF8C
            if ((*ctx).GetU64(3) == (*ctx).GetU64(2)) break;
            // sw $21, 0x0000($3)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3)), (*ctx).GetU32(21));
            }
            // beq $0, $0, 0x0044B444
            int _condDir113 = 1;
            // lq $16, 0x0070($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 112)));
            // This is an unconditional exit. $16 is restored in the delay slot, so the jump lands
            // on L_004490C0_2, past the label that restores $16.
            if (_condDir113 != 0) goto L_004490C0_2;
            }
            // subu $2, $17, $5
            (*ctx).SetS32(2, (*ctx).GetS32(17) - (*ctx).GetS32(5));
            // daddu $4, $18, $0
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // daddu $3, $2, $0
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // dsll $17, $5, 2
            (*ctx).SetS32(17, (int)(*ctx).GetU32(5) << 2);
            // beq $3, $0, 0x0044B404
            bool _cond142 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            // addiu $6, $2, 0xffff
            (*ctx).SetS32(6, (*ctx).GetS32(2) + -1);
            // Here the count is at least the number of elements after the position. First, c =
            // count - after copies of the value are written starting at the old end held in $4.
            if (!_cond142) {
            bool _cond143;
            // $6 starts at c-1. Each pass stores, takes $2 from $6 and decrements $6, leaving when
            // $2 is zero. For c = 3, $2 is 2, 1, 0 on successive passes, so three words are
            // stored.
            do {
            // sw $21, 0x0000($4)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4)), (*ctx).GetU32(21));
            // daddiu $2, $6, 0xffff
            (*ctx).SetU64(2, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            // addiu $4, $4, 0x0004
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
            // bne $2, $0, 0x0044AE34
            _cond143 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            // addiu $6, $6, 0xffff
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -1);
            } while (_cond143);
            }
            // lw $2, 0x0004($19)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19) + 4)));
            // dsll $3, $3, 2
            (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
            // daddu $5, $20, $0
            (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // subu $6, $16, $20
            (*ctx).SetS32(6, (*ctx).GetS32(16) - (*ctx).GetS32(20));
            // addu $2, $2, $3
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
            // daddu $4, $2, $0
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // jal 0x00463750
            (*ctx).SetU64(31, 4502184ul);
            // sw $2, 0x0004($19)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(19) + 4), (*ctx).GetU32(2));
            // The end word is raised by c*4 in the delay slot before this call. Arguments are $4 =
            // the new end, $5 = position and $6 = old end - position, placing the old tail after
            // the new copies. The end word then grows by after*4 more, so the total growth is
            // count*4.
            sub_00463750(ctx, ram);
            // lw $3, 0x0004($19)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19) + 4)));
            // daddu $4, $20, $0
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // addu $3, $3, $17
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(17));
            // beq $20, $16, 0x0044B44C
            bool _cond29 = (*ctx).GetU64(20) == (*ctx).GetU64(16);
            // sw $3, 0x0004($19)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(19) + 4), (*ctx).GetU32(3));
            // If the position equals the old end, nothing remains to overwrite. The end-word store
            // sits in the delay slot, so it is done before the jump.
            if (_cond29) goto L_004490C0_1;
            // sw $21, 0x0000($4)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4)), (*ctx).GetU32(21));
            // Overwrites the slots from the position up to the old end in $16 with the value,
            // using the same store-then-advance pattern as above.
            while (true) {
            // addiu $4, $4, 0x0004
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
            // bne $4, $16, 0x0044B3D4
            if ((*ctx).GetU64(4) == (*ctx).GetU64(16)) break;
            // sw $21, 0x0000($4)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4)), (*ctx).GetU32(21));
            }
            // beq $0, $0, 0x0044B444
            int _condDir116 = 1;
            // lq $16, 0x0070($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 112)));
            // This exit matches the other in-place branch, with $16 restored in the delay slot.
            if (_condDir116 != 0) goto L_004490C0_2;
            }
            // lw $2, 0x0000($19)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19))));
            // addiu $4, $0, 0x0001
            (*ctx).SetS32(4, 1);
            // subu $2, $18, $2
            (*ctx).SetS32(2, (*ctx).GetS32(18) - (*ctx).GetS32(2));
            // sra $2, $2, 2
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            // dsll $5, $2, 1
            (*ctx).SetS32(5, (int)(*ctx).GetU32(2) << 1);
            // addu $6, $2, $17
            (*ctx).SetS32(6, (*ctx).GetS32(2) + (*ctx).GetS32(17));
            // movn $4, $5, $2
            if ((*ctx).GetU64(2) != 0ul) { (*ctx).SetU64(4, (*ctx).GetU64(5)); }

            // sltu $3, $6, $4
            (*ctx).SetU64(3, (ulong)((*ctx).GetU64(6) < (*ctx).GetU64(4) ? 1 : 0));
            // daddu $2, $4, $0
            (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // movz $2, $6, $3
            if ((*ctx).GetU64(3) == 0ul) { (*ctx).SetU64(2, (*ctx).GetU64(6)); }

            // beq $2, $0, 0x0044B550
            bool _cond201 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // dsll $2, $2, 2
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
            // On the growth path, size = (end - start) >> 2. The candidate is 2*size, or 1 when
            // size is 0 (movn), and the capacity is the larger of that and size + count (movz).
            // Size 3 with count 5 gives 8, size 3 with count 1 gives 6, and size 0 with count 2
            // gives 2. A zero capacity skips the call and leaves $18 and $22 at zero.
            if (!_cond201) {
            // lui $5, 0x0050
            (*ctx).SetS32(5, 5242880);
            // lui $8, 0x0050
            (*ctx).SetS32(8, 5242880);
            // addiu $5, $5, 0x4870
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 18544);
            // addiu $8, $8, 0x4878
            (*ctx).SetS32(8, (*ctx).GetS32(8) + 18552);
            // daddu $4, $2, $0
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // daddu $6, $0, $0
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // daddu $7, $0, $0
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // jal 0x003C0748
            (*ctx).SetU64(31, 4502328ul);
            // addiu $9, $0, 0x00d1
            (*ctx).SetS32(9, 209);
            // daddu $22, $2, $0
            (*ctx).SetU64(22, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // The call gets $4 = capacity*4 bytes, $6 = $7 = 0, $9 = 209 and fixed values in $5
            // and $8. $22 keeps the byte size from the delay slot, and the returned $2 becomes the
            // new base $18 on the jump to L_0044AF8C_1.
            sub_003C0748(ctx, ram);
            // beq $0, $0, 0x0044B558
            int _condDir182 = 1;
            // daddu $18, $2, $0
            (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            if (_condDir182 != 0) goto L_0044AF8C_1;
            }
            // daddu $18, $0, $0
            (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // daddu $22, $0, $0
            (*ctx).SetU64(22, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // The prefix from the start to the position goes to sub_00463750 with $4 = new base,
            // $5 = start and $6 = position - start. Its $2 result plus that length is the write
            // cursor for the inserted copies.
            L_0044AF8C_1:;
            // lw $5, 0x0000($19)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19))));
            // daddu $4, $18, $0
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // subu $16, $20, $5
            (*ctx).SetS32(16, (*ctx).GetS32(20) - (*ctx).GetS32(5));
            // jal 0x00463750
            (*ctx).SetU64(31, 4502364ul);
            // daddu $6, $16, $0
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_00463750(ctx, ram);
            // addu $4, $2, $16
            (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(16));
            // lw $7, 0x0000($21)
            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(21))));
            // dsll $6, $17, 2
            (*ctx).SetS32(6, (int)(*ctx).GetU32(17) << 2);
            // daddu $5, $4, $0
            (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // beq $17, $0, 0x0044B508
            bool _cond31 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
            // addiu $3, $17, 0xffff
            (*ctx).SetS32(3, (*ctx).GetS32(17) + -1);
            // The value was read through $21 after the prefix copy, while the old storage is still
            // in place. The same countdown loop then writes count words from the cursor.
            if (!_cond31) {
            bool _cond32;
            do {
            // sw $7, 0x0000($5)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(5)), (*ctx).GetU32(7));
            // daddiu $2, $3, 0xffff
            (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            // addiu $5, $5, 0x0004
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
            // bne $2, $0, 0x0044AFC8
            _cond32 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            // addiu $3, $3, 0xffff
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
            } while (_cond32);
            }
            // lw $16, 0x0004($19)
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19) + 4)));
            // addu $4, $4, $6
            (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(6));
            // daddu $5, $20, $0
            (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // subu $16, $16, $20
            (*ctx).SetS32(16, (*ctx).GetS32(16) - (*ctx).GetS32(20));
            // jal 0x00463750
            (*ctx).SetU64(31, 4502440ul);
            // daddu $6, $16, $0
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Next comes the suffix, with $4 = cursor + count*4, $5 = position and $6 = old end -
            // position. The $2 result plus that length becomes the new end in $16.
            sub_00463750(ctx, ram);
            // lw $4, 0x0004($19)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19) + 4)));
            // addu $16, $2, $16
            (*ctx).SetS32(16, (*ctx).GetS32(2) + (*ctx).GetS32(16));
            // lw $3, 0x0000($19)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19))));
            // sltu $2, $3, $4
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
            // beq $2, $0, 0x0044B568
            bool _cond33 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // Walks $3 from the old start in 4-byte steps while it stays below the old end. It
            // writes no memory; only $2 and $3 change.
            if (!_cond33) {
            // addiu $3, $3, 0x0004
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            while (true) {
            // sltu $2, $3, $4
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
            // bne $2, $0, 0x0044AFF8
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
            // addiu $3, $3, 0x0004
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            }
            }
            // lw $4, 0x0000($19)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19))));
            // beq $4, $0, 0x0044B550
            bool _cond35 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            // addu $2, $18, $22
            (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(22));
            // A non-zero old start is passed as $4 to sub_003C0540. The storage end $18 + $22 is
            // computed in the delay slot and again after the call, so $2 holds it whatever the
            // call left there. The header then receives the new end at +4, the storage end at +8
            // and the new base at +0.
            if (!_cond35) {
            // jal 0x003C0540
            (*ctx).SetU64(31, 4502516ul);
            // nop

            sub_003C0540(ctx, ram);
            // addu $2, $18, $22
            (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(22));
            }
            // sw $16, 0x0004($19)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(19) + 4), (*ctx).GetU32(16));
            // sw $2, 0x0008($19)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(19) + 8), (*ctx).GetU32(2));
            // sw $18, 0x0000($19)
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(19)), (*ctx).GetU32(18));
            // This is the common exit for the zero-count, nothing-to-fill and growth paths. It
            // restores $16 and then falls into L_004490C0_2.
            L_004490C0_1:;
            // lq $16, 0x0070($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 112)));
            // The in-place paths that already restored $16 in a delay slot jump straight here.
            // From this point $17..$22, then $31 and the 128-byte frame, are restored.
            L_004490C0_2:;
            // lq $17, 0x0060($29)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 96)));
            // lq $18, 0x0050($29)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 80)));
            // lq $19, 0x0040($29)
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 64)));
            // lq $20, 0x0030($29)
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 48)));
            // lq $21, 0x0020($29)
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 32)));
            // lq $22, 0x0010($29)
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 16)));
            // jr $31
            // ld $31, 0x0000($29)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29))));
            // addiu $29, $29, 0x0080
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
            // OnReturn receives the restored $31, the caller's return address, after $29 is back
            // at its entry value.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
    }
}
