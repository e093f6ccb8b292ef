/*
 * Two routines run guest code against a CPU register context and a byte array of guest memory,
 * taking arguments in $4–$7, returning results in $2, holding return addresses in $31 and saving
 * the registers they use in a stack frame under $29. sub_001BE600 walks a zero-terminated array of
 * 20-byte records inside the object in $4. For records of type 2, 3 or 4 it creates an object,
 * prepares a stack area (using its second argument) and dispatches calls through that object's
 * table of 16-bit adjustments and targets. sub_001BE888 reaches an object through a global word,
 * asks it for a value and compares that value with one of two global limits chosen by its fourth
 * argument. Both start with RuntimeDispatcher.CheckEntry, and every path past that check restores
 * the saved registers and stack pointer before handing $31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in $4 and a second argument in $5, and returns in $2 one of three
    /// things: -250 when the record array is empty, 0 once any record has taken the path through
    /// sub_001ECD80, and otherwise the $21 value left by the last record. That value is -250 if the
    /// record produced no object, else the nonzero value held in $16.
    /// </summary>
    public static unsafe void sub_001BE600(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports true, the body is skipped and no registers or stack memory are
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x001BE600u, ctx, ram)) return;
        // Reserves a 448-byte frame: the lowest offsets are handed to callees as a scratch area,
        // 272 holds a flag, 276 the saved $5, and 288–447 the saved registers.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -448)); // addiu $29, $29, -0x1c0
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 400u), ctx->GetVec(18)); // sq $18, 400($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 384u), ctx->GetVec(19)); // sq $19, 384($29)
        // $0 always reads as zero, so daddu with it is a copy; $18 keeps the owning object pointer
        // for the whole routine.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $18, $4, $0
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304u), ctx->GetVec(30)); // sq $30, 304($29)
        // -250 is what the routine returns when the loop never runs, because the epilogue returns
        // $19 while the flag at 272 is zero.
        ctx->SetS32(19, -250); // li $19, 0xffffff06
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 432u), ctx->GetVec(16)); // sq $16, 432($29)
        // $30 is the record index, used to recompute each record's address after the per-record
        // work.
        ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu $30, $0, $0
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 416u), ctx->GetVec(17)); // sq $17, 416($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 368u), ctx->GetVec(20)); // sq $20, 368($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 352u), ctx->GetVec(21)); // sq $21, 352($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 336u), ctx->GetVec(22)); // sq $22, 336($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320u), ctx->GetVec(23)); // sq $23, 320($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 288u), ctx->GetU64(31)); // sd $31, 288($29)
        // The second argument is parked on the stack because $5 is reused for call arguments; it
        // is reloaded for every record before sub_00262D98.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 276u), ctx->GetU32(5)); // sw $5, 276($29)
        // Table dispatch: the word at offset 12 of the object points to a table whose entries hold
        // a sign-extended 16-bit adjustment and a target address. The call receives the object
        // pointer plus that adjustment in $4, so adjustment -8 on object 0x1000 gives $4 = 0xFF8.
        // Here entry 64/68 is used.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12u))); // lw $3, 12($18)
        ctx->SetS32(4, (short)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64u))); // lh $4, 64($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 68u))); // lw $2, 68($3)
        uint entry7664 = ((uint)(ctx->GetU32(2)));
        ctx->SetU64(31, 0x001BE650u); // dla $31, return_point
        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4))); // addu $4, $18, $4
        RuntimeDispatcher.CallIndirect(entry7664, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 208u))); // lw $3, 208($18)
        // The record array starts at offset 208 of the object, and a zero first word means there
        // are no records, which skips straight to the epilogue. The flag at 272 is cleared on both
        // paths.
        bool b7648 = (ctx->GetU64(3) == ctx->GetU64(0)); // beq $3, $0, L_001BE84C
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 272u), ctx->GetU32(0)); // sw $0, 272($29)
        if (!b7648) {
            // $23 is the array base; $22 and $20 both advance by 20 per record, with $20 read for
            // the type at the loop top and $22 passed to sub_001BE088.
            ctx->SetS32(23, (int)(ctx->GetS32(18) + 208)); // addiu $23, $18, 208
            ctx->SetU64(22, (ctx->GetU64(23) + ctx->GetU64(0))); // daddu $22, $23, $0
            ctx->SetU64(20, (ctx->GetU64(23) + ctx->GetU64(0))); // daddu $20, $23, $0
            while (true) {
                // Record type dispatch: 2 goes to L_001BE6A8, 3 and 4 go to L_001BE6C0, and any
                // other type leaves $17 at zero and skips the object work. $19 is reset to the
                // flag address on each of these paths.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20)))); // lw $3, 0($20)
                ctx->SetS32(2, 3); // li $2, 0x3
                bool b7696 = (ctx->GetU64(3) == ctx->GetU64(2)); // beq $3, $2, L_001BE6C0
                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu $17, $0, $0
                if (!b7696) {
                    // The signed slti splits types below 4 from 4 and above, so each half needs
                    // only one equality check (2 or 4).
                    ctx->SetU64(2, ((ulong)(ctx->GetS64(3) < 4L ? 1UL : 0UL))); // slti $2, $3, 0x4
                    bool b7728 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $2, $0, L_001BE694
                    ctx->SetS32(2, 2); // li $2, 0x2
                    if (!b7728) {
                        bool b7736 = (ctx->GetU64(3) == ctx->GetU64(2)); // beq $3, $2, L_001BE6A8
                        ctx->SetS32(19, (int)(ctx->GetS32(29) + 272)); // addiu $19, $29, 272
                        if (b7736) goto L_001BE6A8;
                        goto L_001BE6F4;
                    }
                    ctx->SetS32(2, 4); // li $2, 0x4
                    bool b7764 = (ctx->GetU64(3) == ctx->GetU64(2)); // beq $3, $2, L_001BE6C0
                    ctx->SetS32(19, (int)(ctx->GetS32(29) + 272)); // addiu $19, $29, 272
                    if (b7764) goto L_001BE6C0;
                    goto L_001BE6F4;
                    // Type 2: sub_003C03B0 is called with 336, its result is passed to
                    // sub_0024C5A0, and the value sub_0024C5A0 returns becomes this record's
                    // object in $17.
                    L_001BE6A8:;
                    ctx->SetU64(31, 0x001BE6B0u); // dla $31, return_point
                    ctx->SetS32(4, 336); // li $4, 0x150
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x001BE6B8u); // dla $31, return_point
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $4, $2, $0
                    sub_0024C5A0(ctx, ram);
                    int v = 1;
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0))); // daddu $17, $2, $0
                    if (v != 0) goto L_001BE6F0;
                }
                // Types 3 and 4: as for type 2, but $17 is the result of sub_003C03B0 itself, and
                // two words are then written into it.
                L_001BE6C0:;
                ctx->SetU64(31, 0x001BE6C8u); // dla $31, return_point
                ctx->SetS32(4, 336); // li $4, 0x150
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0))); // daddu $16, $2, $0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
                ctx->SetU64(31, 0x001BE6D8u); // dla $31, return_point
                ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0))); // daddu $17, $16, $0
                sub_0024C5A0(ctx, ram);
                // lui plus a negative addiu gives 0x4C0000 - 0x4980 = 0x4BB680, stored at offset
                // 308, and 0x4C0000 - 0x4968 = 0x4BB698, stored at offset 12. Offset 12 is the
                // word every later table dispatch on $17 reads, so these stores must come before
                // those calls.
                ctx->SetS32(3, 4980736); // lui $3, 0x4c
                ctx->SetS32(2, 4980736); // lui $2, 0x4c
                ctx->SetS32(3, (int)(ctx->GetS32(3) + -18816)); // addiu $3, $3, -0x4980
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -18792)); // addiu $2, $2, -0x4968
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 308u), ctx->GetU32(3)); // sw $3, 308($16)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), ctx->GetU32(2)); // sw $2, 12($16)
                L_001BE6F0:;
                ctx->SetS32(19, (int)(ctx->GetS32(29) + 272)); // addiu $19, $29, 272
                L_001BE6F4:;
                // A zero $17 skips all per-object work; $21 is reset to -250 for every record, so
                // a skipped record yields -250.
                bool b7804 = (ctx->GetU64(17) == ctx->GetU64(0)); // beq $17, $0, L_001BE7C4
                ctx->SetS32(21, -250); // li $21, 0xffffff06
                if (!b7804) {
                    // Prepares the stack area: sub_00262B80 gets sp, sp+8 and 260, then
                    // sub_00262D98 gets sp and the saved second argument, then sub_001BE088 gets
                    // sp and the current record.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // daddu $4, $29, $0
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 8)); // addiu $5, $29, 8
                    ctx->SetS32(6, 260); // li $6, 0x104
                    ctx->SetU64(31, 0x001BE710u); // dla $31, return_point
                    // $16 defaults to -250 and changes only when sub_001BE088 returns nonzero.
                    ctx->SetS32(16, -250); // li $16, 0xffffff06
                    sub_00262B80(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 276u))); // lw $5, 276($29)
                    ctx->SetU64(31, 0x001BE71Cu); // dla $31, return_point
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // daddu $4, $29, $0
                    sub_00262D98(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // daddu $4, $29, $0
                    ctx->SetU64(31, 0x001BE728u); // dla $31, return_point
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // daddu $5, $22, $0
                    sub_001BE088(ctx, ram);
                    bool b7808 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $2, $0, L_001BE748
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // daddu $5, $29, $0
                    if (!b7808) {
                        // Calls entry 40/44 on the object with $5 pointing at the stack area; its
                        // return value replaces $16.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12u))); // lw $3, 12($17)
                        ctx->SetS32(4, (short)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 40u))); // lh $4, 40($3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44u))); // lw $2, 44($3)
                        uint entry7712 = ((uint)(ctx->GetU32(2)));
                        ctx->SetU64(31, 0x001BE744u); // dla $31, return_point
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4))); // addu $4, $17, $4
                        RuntimeDispatcher.CallIndirect(entry7712, ctx, ram);
                        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0))); // daddu $16, $2, $0
                    }
                    // Both branches call table entry 96/100 and differ only in what $16 holds
                    // afterwards; $3 is loaded here for either path.
                    bool b7784 = (ctx->GetU64(16) == ctx->GetU64(0)); // beq $16, $0, L_001BE770
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12u))); // lw $3, 12($17)
                    if (!b7784) {
                        ctx->SetS32(4, (short)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 96u))); // lh $4, 96($3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 100u))); // lw $2, 100($3)
                        uint entry7720 = ((uint)(ctx->GetU32(2)));
                        ctx->SetU64(31, 0x001BE760u); // dla $31, return_point
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4))); // addu $4, $17, $4
                        RuntimeDispatcher.CallIndirect(entry7720, ctx, ram);
                        // Whether entry 96 returns zero or not, a nonzero $16 ends up in $21 and
                        // execution continues at L_001BE78C.
                        bool b7776 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $2, $0, L_001BE780
                        if (b7776) goto L_001BE780;
                        int v2 = 1;
                        ctx->SetU64(21, (ctx->GetU64(16) + ctx->GetU64(0))); // daddu $21, $16, $0
                        if (v2 != 0) goto L_001BE78C;
                    }
                    // Reached only with $16 zero, which happens only when entry 40 returned zero.
                    ctx->SetS32(4, (short)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 96u))); // lh $4, 96($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 100u))); // lw $2, 100($3)
                    uint entry7688 = ((uint)(ctx->GetU32(2)));
                    ctx->SetU64(31, 0x001BE780u); // dla $31, return_point
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4))); // addu $4, $17, $4
                    RuntimeDispatcher.CallIndirect(entry7688, ctx, ram);
                    L_001BE780:;
                    // A zero $16 goes to L_001BE7B4; otherwise $16 becomes this record's result in
                    // $21.
                    bool b7816 = (ctx->GetU64(16) == ctx->GetU64(0)); // beq $16, $0, L_001BE7B4
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $4, $18, $0
                    if (b7816) goto L_001BE7B4;
                    ctx->SetU64(21, (ctx->GetU64(16) + ctx->GetU64(0))); // daddu $21, $16, $0
                    L_001BE78C:;
                    bool b7808b = (ctx->GetU64(17) == ctx->GetU64(0)); // beq $17, $0, L_001BE7C8
                    ctx->SetS32(16, 20); // li $16, 0x14
                    if (b7808b) goto L_001BE7C8;
                    // Calls table entry 8/12 on the object with 3 in $5.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12u))); // lw $2, 12($17)
                    ctx->SetS32(5, 3); // li $5, 0x3
                    ctx->SetS32(4, (short)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8u))); // lh $4, 8($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u))); // lw $3, 12($2)
                    uint entry7720l = ((uint)(ctx->GetU32(3)));
                    ctx->SetU64(31, 0x001BE7ACu); // dla $31, return_point
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4))); // addu $4, $17, $4
                    RuntimeDispatcher.CallIndirect(entry7720l, ctx, ram);
                    // Restores the record stride of 20 in $16, which the index multiply below
                    // depends on, since $16 held a call result.
                    int v3 = 1;
                    ctx->SetS32(16, 20); // li $16, 0x14
                    if (v3 != 0) goto L_001BE7C8;
                    // Zero-result path: sub_001ECD80 gets the owner in $4 and the object in $5,
                    // then 1 is stored through $19 into the flag at 272. This forces the routine
                    // to return 0 regardless of later records.
                    L_001BE7B4:;
                    ctx->SetU64(31, 0x001BE7BCu); // dla $31, return_point
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $5, $17, $0
                    sub_001ECD80(ctx, ram);
                    ctx->SetS32(2, 1); // li $2, 0x1
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)), ctx->GetU32(2)); // sw $2, 0($19)
                }
                // Restores the stride in $16 for records that skipped the object work.
                ctx->SetS32(16, 20); // li $16, 0x14
                L_001BE7C8:;
                // Recomputes the current record's address as $23 + $30*20 and rereads its type,
                // keeping only the low 32 bits of the product, also mirrored in LO and HI. For
                // example, $30 = 2 gives offset 40.
                long mul7944 = ((long)ctx->GetS32(30) * (long)ctx->GetS32(16)); // mult $3, $30, $16
                ctx->LO = ((ulong)(int)(mul7944));
                ctx->HI = ((ulong)(int)(mul7944 >> 32));
                ctx->SetS32(3, (int)mul7944);
                ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(23))); // addu $2, $3, $23
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))); // lw $3, 0($2)
                ctx->SetS32(2, 2); // li $2, 0x2
                // $19 takes this record's $21 whichever way the branch goes, so after the loop it
                // holds the last record's result.
                bool b7560 = (ctx->GetU64(3) != ctx->GetU64(2)); // bne $3, $2, L_001BE830
                ctx->SetU64(19, (ctx->GetU64(21) + ctx->GetU64(0))); // daddu $19, $21, $0
                if (!b7560) {
                    // Type 2 records get four calls to sub_00248720, each with the owner in $4,
                    // $17 in $5 (which may be zero) and a different 32-bit constant built by
                    // lui/ori in $6.
                    ctx->SetS32(6, unchecked((int)0x42480000u)); // lui $6, 0x4248
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $4, $18, $0
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $5, $17, $0
                    ctx->SetU64(31, 0x001BE7F4u); // dla $31, return_point
                    ctx->SetU64(6, ctx->GetU64(6) | (ulong)0x4156u); // ori $6, $6, 0x4156
                    sub_00248720(ctx, ram);
                    ctx->SetS32(6, unchecked((int)0x504F0000u)); // lui $6, 0x504f
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $4, $18, $0
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $5, $17, $0
                    ctx->SetU64(31, 0x001BE808u); // dla $31, return_point
                    ctx->SetU64(6, ctx->GetU64(6) | (ulong)0x5349u); // ori $6, $6, 0x5349
                    sub_00248720(ctx, ram);
                    ctx->SetS32(6, unchecked((int)0x54520000u)); // lui $6, 0x5452
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $4, $18, $0
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $5, $17, $0
                    ctx->SetU64(31, 0x001BE81Cu); // dla $31, return_point
                    ctx->SetU64(6, ctx->GetU64(6) | (ulong)0x4545u); // ori $6, $6, 0x4545
                    sub_00248720(ctx, ram);
                    ctx->SetS32(6, unchecked((int)0x54500000u)); // lui $6, 0x5450
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $5, $17, $0
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $4, $18, $0
                    ctx->SetU64(31, 0x001BE830u); // dla $31, return_point
                    ctx->SetU64(6, ctx->GetU64(6) | (ulong)0x5250u); // ori $6, $6, 0x5250
                    sub_00248720(ctx, ram);
                }
                // Advances to the next record; the loop continues while that record's first word
                // is nonzero, so a zero type word ends the array.
                ctx->SetS32(30, (int)(ctx->GetS32(30) + 1)); // addiu $30, $30, 0x1
                ctx->SetS32(22, (int)(ctx->GetS32(22) + 20)); // addiu $22, $22, 0x14
                long mul7864 = ((long)ctx->GetS32(30) * (long)ctx->GetS32(16)); // mult $2, $30, $16
                ctx->LO = ((ulong)(int)(mul7864));
                ctx->HI = ((ulong)(int)(mul7864 >> 32));
                ctx->SetS32(2, (int)mul7864);
                ctx->SetS32(3, (int)(ctx->GetS32(2) + ctx->GetS32(23))); // addu $3, $2, $23
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))); // lw $2, 0($3)
                bool b7824 = (ctx->GetU64(2) != ctx->GetU64(0)); // bne $2, $0, L_001BE668
                ctx->SetS32(20, (int)(ctx->GetS32(20) + 20)); // addiu $20, $20, 0x14
                if (b7824) continue;
                break;
            }
        }
        // Result selection by movz: $2 stays 0 when the flag at 272 is set, else it takes $19. For
        // example, flag 0 with a last $21 of -250 returns -250.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 272u))); // lw $3, 272($29)
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
        // Restores the saved registers from the same frame offsets used in the prologue, then
        // releases the 448-byte frame before returning through $31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 432u))); // lq $16, 432($29)
        if (ctx->GetU64(3) == 0) {
            ctx->SetU64(2, ctx->GetU64(19)); // movz $2, $19, $3
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 416u))); // lq $17, 416($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 400u))); // lq $18, 400($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 384u))); // lq $19, 384($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 368u))); // lq $20, 368($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 352u))); // lq $21, 352($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 336u))); // lq $22, 336($29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320u))); // lq $23, 320($29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304u))); // lq $30, 304($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 288u))); // ld $31, 288($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 448)); // addiu $29, $29, 448
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Uses $6 and $7 as inputs and leaves the caller's $5 untouched for the first sub_00251578
    /// call. Returns 7 or 0 in $2, depending on $7 and a value obtained from the object.
    /// </summary>
    public static unsafe void sub_001BE888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001BE888u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80)); // addiu $29, $29, -0x50
        ctx->SetS32(2, 0x00510000); // lui $2, 0x51
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(16)); // sq $16, 64($29)
        // The unsigned add wraps, so 0x510000 + 0xFFFFA6AC addresses 0x50A6AC; the word there is
        // passed to both sub_00251578 calls.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFA6ACu))); // lw $16, -0x5954($2)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(18)); // sq $18, 32($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(19)); // sq $19, 16($29)
        // $18 and $19 keep the third and fourth arguments across all the calls below.
        ctx->SetU64(18, ((ctx->GetU64(6) + ctx->GetU64(0)))); // daddu $18, $6, $0
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(17)); // sq $17, 48($29)
        ctx->SetU64(19, ((ctx->GetU64(7) + ctx->GetU64(0)))); // daddu $19, $7, $0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetU64(31, 0x001BE8B8u); // dla $31, return_point
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
        // The first call's result is moved to $17 before the second call runs, and that saved
        // value is what sub_00250DD0 receives; the second call gets $18 in $5.
        sub_00251578(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $4, $16, $0
        ctx->SetU64(5, ((ctx->GetU64(18) + ctx->GetU64(0)))); // daddu $5, $18, $0
        ctx->SetU64(31, 0x001BE8C8u); // dla $31, return_point
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $17, $2, $0
        sub_00251578(ctx, ram);
        ctx->SetU64(31, 0x001BE8D0u); // dla $31, return_point
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $4, $17, $0
        sub_00250DD0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $16, $2, $0
        ctx->SetU64(5, ((ctx->GetU64(18) + ctx->GetU64(0)))); // daddu $5, $18, $0
        // Same table dispatch as in sub_001BE600, but the table pointer sits at offset 0 of the
        // object in $16; entry 32/36 is called with $18 in $5.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw $3, 0($16)
        ctx->SetS32(4, (short)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32u))); // lh $4, 32($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36u))); // lw $2, 36($3)
        uint entry8656 = ((uint)(ctx->GetU32(2)));
        ctx->SetU64(31, 0x001BE8ECu); // dla $31, return_point
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4))); // addu $4, $16, $4
        RuntimeDispatcher.CallIndirect(entry8656, ctx, ram);
        // Signed compare: results below 3, including negatives, trigger entry 40/44 with $18 and
        // 3, then entry 32/36 again.
        ctx->SetU64(2, ((ulong)(ctx->GetS64(2) < 3L ? 1UL : 0UL))); // slti $2, $2, 0x3
        bool b8624 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $2, $0, L_001BE928
        ctx->SetU64(5, ((ctx->GetU64(18) + ctx->GetU64(0)))); // daddu $5, $18, $0
        if (!b8624) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw $3, 0($16)
            ctx->SetS32(6, 3); // li $6, 0x3
            ctx->SetS32(4, (short)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 40u))); // lh $4, 40($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44u))); // lw $2, 44($3)
            uint entry8520 = ((uint)(ctx->GetU32(2)));
            ctx->SetU64(31, 0x001BE910u); // dla $31, return_point
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4))); // addu $4, $16, $4
            RuntimeDispatcher.CallIndirect(entry8520, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw $3, 0($16)
            ctx->SetU64(5, ((ctx->GetU64(18) + ctx->GetU64(0)))); // daddu $5, $18, $0
            ctx->SetS32(4, (short)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32u))); // lh $4, 32($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36u))); // lw $2, 36($3)
            uint entry8512 = ((uint)(ctx->GetU32(2)));
            ctx->SetU64(31, 0x001BE928u); // dla $31, return_point
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4))); // addu $4, $16, $4
            RuntimeDispatcher.CallIndirect(entry8512, ctx, ram);
        }
        // Calls entry 64/68 with $18 and 0; its result moves to $5 and is the value compared
        // below.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))); // lw $3, 0($16)
        ctx->SetU64(5, ((ctx->GetU64(18) + ctx->GetU64(0)))); // daddu $5, $18, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $6, $0, $0
        ctx->SetS32(4, (short)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64u))); // lh $4, 64($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 68u))); // lw $2, 68($3)
        uint entry8712 = ((uint)(ctx->GetU32(2)));
        ctx->SetU64(31, 0x001BE944u); // dla $31, return_point
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4))); // addu $4, $16, $4
        RuntimeDispatcher.CallIndirect(entry8712, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $5, $2, $0
        ctx->SetS32(2, 3); // li $2, 0x3
        // $7 = 3 compares against the word at 0x5B85A0, $7 = 7 compares against the word at
        // 0x5B85B0, and any other $7 returns 0.
        bool b8592 = (ctx->GetU64(19) == ctx->GetU64(2)); // beq $19, $2, L_001BE964
        ctx->SetS32(2, 7); // li $2, 0x7
        if (!b8592) {
            bool b8604 = (ctx->GetU64(19) == ctx->GetU64(2)); // beq $19, $2, L_001BE980
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
            if (b8604) goto L_001BE980;
            int v = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u))); // lq $16, 64($29)
            if (v != 0) goto L_001BE99C;
        }
        // 0x5C0000 - 0x7A60 = 0x5B85A0. For $7 = 3 the result is 7 when the value is strictly less
        // than that word, else 0; value 10 with limit 12 gives 7.
        ctx->SetS32(3, 0x005C0000); // lui $3, 0x5c
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xFFFF85A0u))); // lw $2, -0x7a60($3)
        ctx->SetU64(2, ((ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL))); // slt $2, $5, $2
        bool b8616 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $2, $0, L_001BE994
        ctx->SetS32(2, 7); // li $2, 0x7
        if (b8616) goto L_001BE994;
        int v2 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u))); // lq $16, 64($29)
        if (v2 != 0) goto L_001BE99C;
        // For $7 = 7 the sense is reversed: the result is 7 when the value is not less than the
        // word at 0x5B85B0, otherwise execution falls into L_001BE994 and sets 0. With limit 12,
        // value 10 gives 0 and value 15 gives 7.
        L_001BE980:;
        ctx->SetS32(4, 0x005C0000); // lui $4, 0x5c
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0xFFFF85B0u))); // lw $3, -0x7a50($4)
        ctx->SetU64(3, ((ulong)(ctx->GetS64(5) < ctx->GetS64(3) ? 1UL : 0UL))); // slt $3, $5, $3
        bool b8598 = (ctx->GetU64(3) == ctx->GetU64(0)); // beq $3, $0, L_001BE998
        ctx->SetS32(2, 7); // li $2, 0x7
        if (b8598) goto L_001BE998;
        // Each return path restores $16, either here or just before jumping to L_001BE99C.
        L_001BE994:;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
        L_001BE998:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u))); // lq $16, 64($29)
        L_001BE99C:;
        // Restores the remaining saved registers and $31, then releases the 80-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u))); // lq $17, 48($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u))); // lq $18, 32($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u))); // lq $19, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))); // ld $31, 0($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80)); // addiu $29, $29, 80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
