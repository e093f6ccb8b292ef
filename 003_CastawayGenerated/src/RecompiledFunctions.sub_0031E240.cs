/*
 * Recompiled MIPS routine that, for a given object, calls sub_0031E8B0 once for every pair of
 * indices in two nested ranges whose sizes come from two queries on a global word. From the object
 * pointer in $4 it first builds a four-entry stack table of (field address, count) pairs. $5
 * chooses entries 0-1 or 2-3, and it also decides whether the two queried sizes and the index
 * order passed to sub_00248E18 are swapped. An outer loop makes two passes, one per chosen entry,
 * while middle and inner loops walk the index pairs. Values that must survive calls live in fixed
 * slots of the 368-byte frame, so the stack offsets below must stay consistent with each other.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0031E240(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the body is
        // skipped, so no frame is pushed and no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x0031E240, ctx, ram)) return;
        // Pushes a 368-byte frame; the epilogue adds the same amount back. Incoming $4-$8 are kept
        // at sp+160 to sp+176.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -368));
        ctx->SetS32(2, 5308416);// lui $2, 0x51
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 164), ctx->GetU32(5));// sw $5, 164($29)
        ctx->SetU64(3, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));// addu $3, $5, $0
        // Reads the global word at 0x510000 - 28320 = 0x509160. It is saved at sp+180 and later
        // passed to both size queries and to sub_001C5470.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294938976))));// lw $2, -28320($2)
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));// addu $5, $0, $0
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetU32(4));// sw $4, 160($29)
        // $3 becomes 1 when the incoming $5 is zero and 0 otherwise. It is kept at sp+184 and
        // later multiplied by 16 to choose table entries 2-3 instead of 0-1.
        ctx->SetU64(3, (ulong)((ctx->GetU64(3) < 1) ? 1UL : 0UL));// sltiu $3, $3, 1
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 168), ctx->GetU32(6));// sw $6, 168($29)
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));// addiu $4, $29, 32
        // Callee-saved registers are stored as full 128-bit quads and reloaded the same way before
        // returning, so the upper halves survive as well.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 352), ctx->GetVec(16));// sq $16, 352($29)
        ctx->SetS32(6, 8);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 336), ctx->GetVec(17));// sq $17, 336($29)
        ctx->SetS32(16, 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 184), ctx->GetU32(3));// sw $3, 184($29)
        ctx->SetS32(17, 8);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320), ctx->GetVec(18));// sq $18, 320($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304), ctx->GetVec(19));// sq $19, 304($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288), ctx->GetVec(20));// sq $20, 288($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetVec(21));// sq $21, 272($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256), ctx->GetVec(22));// sq $22, 256($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(23));// sq $23, 240($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(30));// sq $30, 224($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetU64(31));// sd $31, 208($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 180), ctx->GetU32(2));// sw $2, 180($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 172), ctx->GetU32(7));// sw $7, 172($29)
        // Setting $31 mirrors the jal. The store on the following line is the branch delay slot,
        // so it runs before the call, as it would on the CPU.
        ctx->SetU64(31, 3269296UL);// jal 0x47C480
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetU32(8));// sw $8, 176($29)
        // First of four calls with (stack address, 0, 8), made at sp+32, sp+40, sp+48 and sp+56.
        // Each 8-byte entry's two words are written only after its own call, so the call cannot
        // overwrite them.
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160))));// lw $4, 160($29)
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));// addu $5, $0, $0
        // Entry 0 becomes (a0+40, 1). $16 still holds the 1 set in the prologue here, and only
        // afterwards is it zeroed as the outer pass index.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(16));// sw $16, 36($29)
        ctx->SetS32(6, 8);
        ctx->SetS32(2, (int)(ctx->GetS32(4) + 40));// addiu $2, $4, 40
        ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));// addu $16, $0, $0
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 40));// addiu $4, $29, 40
        ctx->SetU64(31, 3269332UL);// jal 0x47C480
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(2));// sw $2, 32($29)
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160))));// lw $3, 160($29)
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));// addiu $4, $29, 48
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));// addu $5, $0, $0
        ctx->SetS32(6, 8);
        ctx->SetS32(2, (int)(ctx->GetS32(3) + 16));// addiu $2, $3, 16
        ctx->SetS32(3, 4);// addiu $3, $0, 4
        // Entry 1 becomes (a0+16, 4).
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(2));// sw $2, 40($29)
        ctx->SetU64(31, 3269368UL);// jal 0x47C480
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44), ctx->GetU32(3));// sw $3, 44($29)
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160))));// lw $4, 160($29)
        ctx->SetS32(2, 2);// addiu $2, $0, 2
        // Entry 2 becomes (a0+28, 2).
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(2));// sw $2, 52($29)
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));// addu $5, $0, $0
        ctx->SetS32(3, (int)(ctx->GetS32(4) + 28));// addiu $3, $4, 28
        ctx->SetS32(6, 8);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU32(3));// sw $3, 48($29)
        ctx->SetU64(31, 3269404UL);// jal 0x47C480
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 56));// addiu $4, $29, 56
        sub_0047C480(ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160))));// lw $2, 160($29)
        // Entry 3 becomes (a0+4, 8), using the 8 still held in $17. sp+64 is zeroed; it is the
        // slot whose address goes to sub_0031E8B0 as $6.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(17));// sw $17, 60($29)
        ctx->SetS32(3, (int)(ctx->GetS32(2) + 4));// addiu $3, $2, 4
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(0));// sw $0, 64($29)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56), ctx->GetU32(3));// sw $3, 56($29)
        do
        {
            ctx->SetU64(31, 3269432UL);// jal 0x1E4378
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 180))));// lw $4, 180($29)
            sub_001E4378(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 180))));// lw $4, 180($29)
            ctx->SetU64(31, 3269444UL);// jal 0x1E4380
            // $22 takes the result of sub_001E4378 and $21 that of sub_001E4380, both queried with
            // the saved global word. They bound the middle and inner loops.
            ctx->SetU64(22, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));// addu $22, $2, $0
            sub_001E4380(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 164))));// lw $3, 164($29)
            ctx->SetU64(21, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));// addu $21, $2, $0
            // When the incoming $5 was zero, the two sizes are exchanged, so the middle loop runs
            // over the second query's count and the inner loop over the first.
            if (ctx->GetU64(3) == ctx->GetU64(0))// bne $3, $0, 0x31E308
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));// addu $2, $22, $0
                ctx->SetU64(22, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));// addu $22, $21, $0
                ctx->SetU64(21, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));// addu $21, $2, $0
            }
            // The next pass index is parked at sp+196 because $16 is reused as the sp+80 buffer
            // pointer inside the inner loop. It is reloaded at the bottom of the outer loop.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 1));// addiu $4, $16, 1
            ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));// addu $18, $0, $0
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 196), ctx->GetU32(4));// sw $4, 196($29)
            // With a middle-loop size of zero or less the whole body is skipped, but the outer
            // pass still advances.
            if (ctx->GetS64(22) > 0)// blez $22, 0x31E438
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 184))));// lw $4, 184($29)
                // The table offset is pass*8 + flag*16. For example, incoming $5 == 0 on pass 1
                // gives 8 + 16 = 24, the entry at sp+56 = (a0+4, 8). Nonzero $5 on pass 0 gives 0,
                // the entry (a0+40, 1).
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 3));// sll $2, $16, 3
                ctx->SetS32(3, (int)(ctx->GetU32(4) << 4));// sll $3, $4, 4
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));// addu $2, $2, $3
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 36));// addiu $4, $29, 36
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2)));// addu $4, $4, $2
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 188), ctx->GetU32(2));// sw $2, 188($29)
                // sp+188 keeps the byte offset, and sp+192 keeps the address of that entry's count
                // word (sp+36 + offset). Both are reread on every middle iteration.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetU32(4));// sw $4, 192($29)
                do
                {
                    // Each middle iteration restarts the inner index $17 at 0. It loads $20 with
                    // the entry's count and $30 with its field address, reached through sp+32 +
                    // offset.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 192))));// lw $2, 192($29)
                    ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));// addu $17, $0, $0
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 188))));// lw $3, 188($29)
                    ctx->SetS32(20, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));// lw $20, 0($2)
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(29)));// addu $3, $3, $29
                    ctx->SetS32(2, (int)(ctx->GetS32(3) + 32));// addiu $2, $3, 32
                    ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));// addu $4, $20, $0
                    ctx->SetS32(30, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));// lw $30, 0($2)
                    ctx->SetS32(2, (int)(ctx->GetS32(18) + 1));// addiu $2, $18, 1
                    ctx->SetU64(31, 3269564UL);// jal 0x4637C0
                    // The next middle index is kept at sp+200 and copied into $18 after the inner
                    // loop. The inner loop still passes the current $18 to sub_00248E18.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 200), ctx->GetU32(2));// sw $2, 200($29)
                    sub_004637C0(ctx, ram);
                    // $23 is the result of sub_004637C0 called with the entry's count. It stays
                    // fixed for the row and goes to sub_0031E8B0 as $11.
                    ctx->SetU64(23, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));// addu $23, $2, $0
                    // The inner loop runs only when its size is positive. Even so, its body
                    // executes once before the first bound check.
                    if (ctx->GetS64(21) > 0)// bgtz $21, 0x31E388
                    {
                        // sp+80 and sp+96 are scratch buffers, held in $16 and $19 for the whole
                        // inner loop. This is why the pass index had to be saved.
                        ctx->SetS32(16, (int)(ctx->GetS32(29) + 80));// addiu $16, $29, 80
                        ctx->SetS32(19, (int)(ctx->GetS32(29) + 96));// addiu $19, $29, 96
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));// addu $4, $16, $0
                        do
                        {
                            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));// addu $5, $0, $0
                            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));// addu $6, $0, $0
                            ctx->SetU64(31, 3269600UL);// jal 0x248B20
                            ctx->SetS32(7, 1);
                            // sp+80 is first set up by sub_00248B20(sp+80, 0, 0, 1) and then by
                            // sub_00248E18 with the two indices.
                            sub_00248B20(ctx, ram);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 164))));// lw $3, 164($29)
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));// addu $4, $16, $0
                            // A nonzero incoming $5 passes (middle, inner) as ($5, $6); a zero one
                            // passes (inner, middle). This matches the earlier size swap, so each
                            // argument keeps the same range either way.
                            if (ctx->GetU64(3) != ctx->GetU64(0))// bne $3, $0, 0x31E468
                            {
                                ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));// addu $5, $18, $0
                                ctx->SetU64(6, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));// addu $6, $17, $0
                                ctx->SetU64(31, 3269628UL);// jal 0x248E18
                                ctx->SetS32(7, 1);
                                sub_00248E18(ctx, ram);
                            }
                            else
                            {
                                ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));// addu $5, $17, $0
                                ctx->SetU64(6, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));// addu $6, $18, $0
                                ctx->SetU64(31, 3269652UL);// jal 0x248E18
                                ctx->SetS32(7, 1);
                                sub_00248E18(ctx, ram);
                            }
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 180))));// lw $5, 180($29)
                            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));// addu $4, $19, $0
                            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));// addu $6, $16, $0
                            // sub_001C5470 fills sp+96 from the global word and sp+80. The column
                            // increment in the delay slot runs first, so the later bound test uses
                            // column+1.
                            ctx->SetU64(31, 3269672UL);// jal 0x1C5470
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));// addiu $17, $17, 1
                            sub_001C5470(ctx, ram);
                            // sub_0031E8B0 takes eight register arguments plus three stack words.
                            // sp+0, sp+8 and sp+16 get the incoming $6, $7 and $8 that were saved
                            // at sp+168, sp+172 and sp+176.
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 168))));// lw $4, 168($29)
                            ctx->SetU64(8, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));// addu $8, $20, $0
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 172))));// lw $2, 172($29)
                            ctx->SetU64(9, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));// addu $9, $0, $0
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(4));// sw $4, 0($29)
                            ctx->SetU64(10, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));// addu $10, $19, $0
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 176))));// lw $3, 176($29)
                            ctx->SetU64(11, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));// addu $11, $23, $0
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160))));// lw $4, 160($29)
                            ctx->SetS32(6, (int)(ctx->GetS32(29) + 64));// addiu $6, $29, 64
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(2));// sw $2, 8($29)
                            ctx->SetU64(7, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));// addu $7, $16, $0
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(3));// sw $3, 16($29)
                            // In the delay slot, $5 receives the entry's field address, and $4
                            // already holds the incoming object pointer.
                            ctx->SetU64(31, 3269732UL);// jal 0x31E8B0
                            ctx->SetU64(5, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));// addu $5, $30, $0
                            sub_0031E8B0(ctx, ram);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));// addu $4, $19, $0
                            ctx->SetU64(31, 3269744UL);// jal 0x1E2B20
                            ctx->SetS32(5, 2);
                            // After each call both scratch buffers are passed to a release-style
                            // call with 2: sp+96 to sub_001E2B20 and sp+80 to sub_00248BE0.
                            sub_001E2B20(ctx, ram);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));// addu $4, $16, $0
                            ctx->SetU64(31, 3269756UL);// jal 0x248BE0
                            ctx->SetS32(5, 2);
                            sub_00248BE0(ctx, ram);
                            // Repeats while column+1 < inner size. For example, a size of 3 runs
                            // columns 0, 1 and 2.
                            ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(21)) ? 1UL : 0UL));// slt $2, $17, $21
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));// addu $4, $16, $0
                        } while (ctx->GetU64(2) != ctx->GetU64(0));// bne $2, $0, 0x31E4F4
                    }
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 176))));// lw $4, 176($29)
                    ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200))));// lw $18, 200($29)
                    // The sp+64 slot is handled only when the incoming $8, reread from sp+176, is
                    // zero.
                    if (ctx->GetU64(4) == ctx->GetU64(0))// beq $4, $0, 0x31E410
                    {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64))));// lw $5, 64($29)
                        // A zero slot is just stored back as zero. A nonzero slot is treated as an
                        // object pointer and used for an indirect call.
                        if (ctx->GetU64(5) == ctx->GetU64(0))// beqz $5, 0x31E3F8
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(0));// sw $0, 64($29)
                        }
                        else
                        {
                            // The word at object+60 points to a record. Its signed halfword at +16
                            // is added to the object pointer to form $4, and its word at +20 is
                            // the target given to CallIndirect.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 60))));// lw $2, 60($5)
                            ctx->SetS32(4, (int)(uint)(short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 16)))));// lh $4, 16($2)
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));// lw $3, 20($2)
                            uint i = (uint)(ctx->GetU32(3));
                            ctx->SetU64(31, 3269812UL);// jalr $3
                            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));// addu $4, $5, $4
                            RuntimeDispatcher.CallIndirect(i, ctx, ram);

                            // The slot is cleared after the indirect call, and $18 is then
                            // reloaded from sp+200.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(0));// sw $0, 64($29)
                        }
                        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200))));// lw $18, 200($29)
                    }
                    // Repeats while row+1 < middle size. sp+64 is zeroed on every row, whichever
                    // branch was taken.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(22)) ? 1UL : 0UL));// slt $2, $18, $22
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(0));// sw $0, 64($29)
                } while (ctx->GetU64(2) != ctx->GetU64(0));// bne $2, $0, 0x31E4A0
            }
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 196))));// lw $16, 196($29)
            // The reloaded pass index is 1 after the first pass and 2 after the second, so the
            // outer loop runs exactly twice.
            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 2) ? 1UL : 0UL));// slti $2, $16, 2
            // The caller's $17 is restored on each pass in the delay slot. Inside the loop $17 is
            // reset to 0 before each use, so this does not change the iteration.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 336)));// lq $17, 336($29)
        } while (ctx->GetU64(2) != ctx->GetU64(0));// bne $2, $0, 0x31E2E0
        // Restores the callee-saved quads and $31 from the same offsets they were stored at.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 352)));// lq $16, 352($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320)));// lq $18, 320($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304)));// lq $19, 304($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));// lq $20, 288($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272)));// lq $21, 272($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256)));// lq $22, 256($29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));// lq $23, 240($29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));// lq $30, 224($29)
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 208))));// ld $31, 208($29)
        // The sp+64 slot is cleared once more, the frame is popped, and control returns through
        // RuntimeDispatcher.OnReturn with the restored $31.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(0));// sw $0, 64($29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 368));// addiu $29, $29, 368
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31))); return;// jr $31
    }
}
