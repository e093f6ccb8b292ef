/*
 * Three routines work on one structure whose address arrives in register 4, with ctx as the
 * register file and ram as the memory behind every load and store. sub_00220F78 runs only while
 * the word at +16 is zero. It lowers the end words of the pairs at +8328 and +24 after passing
 * each pair to sub_00463750, sets +16 to 1, and calls sub_002210A0. sub_002210A0 calls a function
 * through each 60-byte element between +8304 and +8308 and then passes a stack scratch area to
 * three calls. sub_00221168 runs only while +16 is nonzero: it dispatches on each nonzero entry of
 * the +8328 list and of the 16 slots at +8344, moves the +8328 and +24 triples out of the
 * structure, and sets +16 back to 0. Each routine returns at once when CheckEntry accepts its
 * entry address, and otherwise unwinds its frame and leaves through OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the structure address in register 4 and copies it to register 16 so that it survives
    /// the calls below.
    /// </summary>
    public static unsafe void sub_00220F78(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(Entry_sub_00220F78, ctx, ram)) return; // 0x00220F78
        // Reserves a 96-byte frame: registers 16 to 20 go to 16-byte slots from sp+16 to sp+80 and
        // register 31 to sp+0, and the epilogue reads the same offsets back, so the two must
        // change together.
        ctx->s32[29] += -96;
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 80, ctx->v128[16]); // sq $16, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 64, ctx->v128[17]); // sq $17, 0x40($29)
        // Under the MIPS rule that register 0 reads as zero, adding it makes this a plain copy;
        // the same form below copies or zeroes argument registers.
        ctx->u64[16] = (ctx->u64[4] + ctx->u64[0]); // or $16, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 48, ctx->v128[18]); // sq $18, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 32, ctx->v128[19]); // sq $19, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 16, ctx->v128[20]); // sq $20, 0x10($29)
        Ps2Memory.Write64(ctx, ram, ctx->u32[29], ctx->u64[31]); // sd $31, 0x0($29)
        ctx->s32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[16] + 16); // lw $2, 0x10($16)
        // A nonzero word at +16 skips all the work; this branch only restores register 16, which
        // the other branch restores at its own end.
        if (ctx->u64[2] != ctx->u64[0])
        {
            ctx->v128[16] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 80); // lq $16, 0x50($29)
        }
        else
        {
            // Register 17 points at the pair at +8328 (begin) and +8332 (end); both words are
            // passed to sub_00463750 as arguments 0 and 1, with 0 as argument 2.
            ctx->s32[17] = ctx->s32[16] + 8328; // addiu $17, $16, 8328
            ctx->s32[20] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[16] + 8328); // lw $20, 0x2088($16)
            ctx->s32[19] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[17] + 4); // lw $19, 0x4($17)
            ctx->u64[6] = (ctx->u64[0] + ctx->u64[0]); // or $6, $0, $0
            ctx->u64[4] = (ctx->u64[20] + ctx->u64[0]); // or $4, $20, $0
            ctx->s32[18] = ctx->s32[16] + 24; // addiu $18, $16, 24
            // The return address is set first and register 5 is filled after it, but both happen
            // before sub_00463750 runs, so the callee sees all three arguments.
            ctx->u64[31] = 0x220FC4; // jal 0x00463750
            ctx->u64[5] = (ctx->u64[19] + ctx->u64[0]); // or $5, $19, $0
            sub_00463750(ctx, ram);
            ctx->s32[5] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[17] + 4); // lw $5, 0x4($17)
            ctx->u64[3] = (ctx->u64[2] + ctx->u64[0]); // or $3, $2, $0
            ctx->u64[2] = (ctx->u64[3] < ctx->u64[5] ? 1UL : 0); // sltu $2, $3, $5
            // Register 4 is set here to +8344 and is left untouched until sub_0047C480, where it
            // is argument 0 alongside 0 and 64.
            ctx->s32[4] = ctx->s32[16] + 8344; // addiu $4, $16, 8344
            // Steps register 3 in 4-byte strides from the returned pointer until it is no longer
            // below the reread end: with 0x1000 returned and an end of 0x1008, it goes to 0x1004,
            // then 0x1008, and one more step to 0x100C on exit.
            if (ctx->u64[2] == ctx->u64[0])
            {
            }
            else
            {
                ctx->s32[3] = ctx->s32[3] + 4; // addiu $3, $3, 4
                do
                {
                    ctx->u64[2] = (ctx->u64[3] < ctx->u64[5] ? 1UL : 0); // sltu $2, $3, $5
                    ctx->s32[3] = ctx->s32[3] + 4; // addiu $3, $3, 4
                } while (ctx->u64[2] != ctx->u64[0]);
            }
            ctx->s32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[17] + 4); // lw $2, 0x4($17)
            // The end word is lowered by the span measured at entry (old end minus old begin):
            // with begin 0x2000 and end 0x2010 the span is 16, so an unchanged end of 0x2010
            // becomes 0x2000, equal to begin.
            ctx->s32[3] = ctx->s32[19] - ctx->s32[20]; // subu $3, $19, $20
            ctx->u64[5] = (ctx->u64[0] + ctx->u64[0]); // or $5, $0, $0
            ctx->s32[6] = 64; // addiu $6, $0, 64
            ctx->s32[2] = ctx->s32[2] - ctx->s32[3]; // subu $2, $2, $3
            ctx->u64[31] = 0x221014; // jal 0x0047C480
            // The store comes before the call, so sub_0047C480 already sees the updated end word.
            Ps2Memory.Write32(ctx, ram, ctx->u32[17] + 4, ctx->u32[2]); // sw $2, 0x4($17)
            sub_0047C480(ctx, ram);
            // Repeats the same sequence for the pair at +24 (begin) and +28 (end); register 18
            // holds +24 so that the end can be reread at offset 4.
            ctx->s32[19] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[16] + 24); // lw $19, 0x18($16)
            ctx->u64[6] = (ctx->u64[0] + ctx->u64[0]); // or $6, $0, $0
            ctx->s32[17] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[18] + 4); // lw $17, 0x4($18)
            ctx->u64[4] = (ctx->u64[19] + ctx->u64[0]); // or $4, $19, $0
            ctx->u64[31] = 0x22102C; // jal 0x00463750
            ctx->u64[5] = (ctx->u64[17] + ctx->u64[0]); // or $5, $17, $0
            sub_00463750(ctx, ram);
            ctx->s32[4] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[18] + 4); // lw $4, 0x4($18)
            ctx->u64[3] = (ctx->u64[2] + ctx->u64[0]); // or $3, $2, $0
            ctx->u64[2] = (ctx->u64[3] < ctx->u64[4] ? 1UL : 0); // sltu $2, $3, $4
            // Both branches reread the end word at +28, and only the stride loop differs, as
            // above.
            if (ctx->u64[2] == ctx->u64[0])
            {
                ctx->s32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[18] + 4); // lw $2, 0x4($18)
            }
            else
            {
                ctx->s32[3] = ctx->s32[3] + 4; // addiu $3, $3, 4
                do
                {
                    ctx->u64[2] = (ctx->u64[3] < ctx->u64[4] ? 1UL : 0); // sltu $2, $3, $4
                    ctx->s32[3] = ctx->s32[3] + 4; // addiu $3, $3, 4
                } while (ctx->u64[2] != ctx->u64[0]);
                ctx->s32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[18] + 4); // lw $2, 0x4($18)
            }
            // The +28 word drops by the entry span of the +24 pair, worked out the same way as for
            // the first pair.
            ctx->s32[3] = ctx->s32[17] - ctx->s32[19]; // subu $3, $17, $19
            ctx->s32[5] = 1; // addiu $5, $0, 1
            ctx->u64[4] = (ctx->u64[16] + ctx->u64[0]); // or $4, $16, $0
            ctx->s32[2] = ctx->s32[2] - ctx->s32[3]; // subu $2, $2, $3
            Ps2Memory.Write32(ctx, ram, ctx->u32[18] + 4, ctx->u32[2]); // sw $2, 0x4($18)
            ctx->u64[31] = 0x221080; // jal 0x002210A0
            // Setting +16 to 1 makes a later call return early until sub_00221168 clears it; this
            // store runs before sub_002210A0, which gets the structure in register 4 and 1 in
            // register 5.
            Ps2Memory.Write32(ctx, ram, ctx->u32[16] + 16, ctx->u32[5]); // sw $5, 0x10($16)
            sub_002210A0(ctx, ram);
            ctx->v128[16] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 80); // lq $16, 0x50($29)
        }
        // Restores registers 17 to 20 and 31 from the prologue offsets and releases the 96-byte
        // frame before OnReturn gets the return address.
        ctx->v128[17] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 64); // lq $17, 0x40($29)
        ctx->v128[18] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 48); // lq $18, 0x30($29)
        ctx->v128[19] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 32); // lq $19, 0x20($29)
        ctx->v128[20] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 16); // lq $20, 0x10($29)
        ctx->u64[31] = Ps2Memory.Read64(ctx, ram, ctx->u32[29]); // ld $31, 0x0($29)
        ctx->s32[29] = ctx->s32[29] + 96; // addiu $29, $29, 96
        OnReturn(ctx, ctx->u32[31]);
    }
    /// <summary>
    /// Takes the structure address in register 4; register 18 points at the pair at +8304 (begin)
    /// and +8308 (end) that bounds a run of 60-byte elements.
    /// </summary>
    public static unsafe void sub_002210A0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(Entry_sub_002210A0, ctx, ram)) return; // 0x002210A0
        // Reserves a 112-byte frame; sp+0 to sp+15 stay free as the scratch area passed to the
        // three calls at the end, and the saved registers start at sp+16.
        ctx->s32[29] += -112;
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 64, ctx->v128[18]); // sq $18, 0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 80, ctx->v128[17]); // sq $17, 0x50($29)
        ctx->s32[18] = ctx->s32[4] + 8304; // addiu $18, $4, 8304
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 48, ctx->v128[19]); // sq $19, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 32, ctx->v128[20]); // sq $20, 0x20($29)
        Ps2Memory.Write64(ctx, ram, ctx->u32[29] + 16, ctx->u64[31]); // sd $31, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 96, ctx->v128[16]); // sq $16, 0x60($29)
        ctx->s32[16] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[4] + 8304); // lw $16, 0x2070($4)
        ctx->s32[17] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[18] + 4); // lw $17, 0x4($18)
        ctx->u64[20] = (ctx->u64[18] + ctx->u64[0]); // or $20, $18, $0
        ctx->u64[2] = (ctx->u64[16] < ctx->u64[17] ? 1UL : 0); // sltu $2, $16, $17
        // Register 19 keeps the span (end minus begin) taken before the loop; it is subtracted
        // from the reread end word after the loop.
        ctx->s32[19] = ctx->s32[17] - ctx->s32[16]; // subu $19, $17, $16
        // When begin is not below end the loop is skipped; if begin equals end the span is 0 and
        // the end word is written back unchanged.
        if (ctx->u64[2] == ctx->u64[0])
        {
        }
        else
        {
            // Each element's first word points to a table: the signed halfword at +8 is added to
            // the element address to form argument 0, the word at +12 is the function called, and
            // argument 1 is 2.
            do
            {
                ctx->s32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[16]); // lw $2, 0x0($16)
                ctx->s32[5] = 2; // addiu $5, $0, 2
                ctx->s32[4] = (int)(short)Ps2Memory.Read16(ctx, ram, ctx->u32[2] + 8); // lh $4, 0x8($2)
                ctx->s32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[2] + 12); // lw $3, 0xc($2)
                uint target = ctx->u32[3];
                // Argument 0 is formed after the target and return address are captured but before
                // CallIndirect, so the callee gets the adjusted address.
                ctx->u64[31] = 0x2210F4; // jalr $3
                ctx->s32[4] = ctx->s32[16] + ctx->s32[4]; // addu $4, $16, $4
                CallIndirect(target, ctx, ram);
                // Elements are 60 bytes apart, and the loop stops once the pointer reaches or
                // passes the end read at entry: begin 0x3000 and end 0x3078 give two calls, at
                // 0x3000 and 0x303C.
                ctx->s32[16] = ctx->s32[16] + 60; // addiu $16, $16, 60
                ctx->u64[2] = (ctx->u64[16] < ctx->u64[17] ? 1UL : 0); // sltu $2, $16, $17
                if (ctx->u64[2] != ctx->u64[0])
                {
                }
                else
                {
                    break;
                }
            } while (true);
        }
        ctx->s32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[18] + 4); // lw $3, 0x4($18)
        // Upper half 0x49 gives 0x490000, so argument 1 is read from 0x492898; argument 0 is the
        // scratch area at sp.
        ctx->s32[2] = 4784128; // lui $2, 0x49
        ctx->s32[5] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[2] + 10392); // lw $5, 0x2898($2)
        ctx->u64[4] = (ctx->u64[29] + ctx->u64[0]); // or $4, $29, $0
        // Takes the span from before the loop, for example 120 in the case above, so an end of
        // 0x3078 becomes 0x3000.
        ctx->s32[3] = ctx->s32[3] - ctx->s32[19]; // subu $3, $3, $19
        ctx->u64[31] = 0x221120; // jal 0x001E1C38
        Ps2Memory.Write32(ctx, ram, ctx->u32[18] + 4, ctx->u32[3]); // sw $3, 0x4($18)
        sub_001E1C38(ctx, ram);
        // sub_001C1148 gets the scratch area, 100, 0, the +8304 address kept in register 20, and 0
        // in registers 8 and 9; register 5 is set after the return address but still before the
        // call.
        ctx->u64[7] = (ctx->u64[20] + ctx->u64[0]); // or $7, $20, $0
        ctx->u64[4] = (ctx->u64[29] + ctx->u64[0]); // or $4, $29, $0
        ctx->u64[6] = (ctx->u64[0] + ctx->u64[0]); // or $6, $0, $0
        ctx->u64[8] = (ctx->u64[0] + ctx->u64[0]); // or $8, $0, $0
        ctx->u64[9] = (ctx->u64[0] + ctx->u64[0]); // or $9, $0, $0
        ctx->u64[31] = 0x22113C; // jal 0x001C1148
        ctx->s32[5] = 100; // addiu $5, $0, 100
        sub_001C1148(ctx, ram);
        ctx->u64[4] = (ctx->u64[29] + ctx->u64[0]); // or $4, $29, $0
        ctx->u64[31] = 0x221148; // jal 0x001E1C48
        ctx->s32[5] = 2; // addiu $5, $0, 2
        // The last call passes the scratch area again with 2; because the area lives in this
        // frame, the frame is released only after all three calls.
        sub_001E1C48(ctx, ram);
        ctx->v128[16] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 96); // lq $16, 0x60($29)
        ctx->v128[17] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 80); // lq $17, 0x50($29)
        ctx->v128[18] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 64); // lq $18, 0x40($29)
        ctx->v128[19] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 48); // lq $19, 0x30($29)
        ctx->v128[20] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 32); // lq $20, 0x20($29)
        ctx->u64[31] = Ps2Memory.Read64(ctx, ram, ctx->u32[29] + 16); // ld $31, 0x10($29)
        ctx->s32[29] = ctx->s32[29] + 112; // addiu $29, $29, 112
        OnReturn(ctx, ctx->u32[31]);
    }
    /// <summary>
    /// Works the other way round from sub_00220F78: it takes the structure in register 4, does its
    /// work only when the word at +16 is nonzero, and ends by storing 0 there.
    /// </summary>
    public static unsafe void sub_00221168(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(Entry_sub_00221168, ctx, ram)) return; // 0x00221168
        ctx->s32[29] += -144;
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 112, ctx->v128[17]); // sq $17, 0x70($29)
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 128, ctx->v128[16]); // sq $16, 0x80($29)
        ctx->u64[17] = (ctx->u64[4] + ctx->u64[0]); // or $17, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 96, ctx->v128[18]); // sq $18, 0x60($29)
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 80, ctx->v128[19]); // sq $19, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->u32[29] + 64, ctx->v128[20]); // sq $20, 0x40($29)
        Ps2Memory.Write64(ctx, ram, ctx->u32[29] + 48, ctx->u64[31]); // sd $31, 0x30($29)
        ctx->s32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[17] + 16); // lw $2, 0x10($17)
        // The flag is tested before register 2 is reused for +8328, which both paths compute but
        // only the active path reads.
        bool inactive = ctx->u64[2] == ctx->u64[0];
        ctx->s32[2] = ctx->s32[17] + 8328; // addiu $2, $17, 8328
        if (!inactive)
        {
            ctx->s32[18] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[17] + 8328); // lw $18, 0x2088($17)
            ctx->s32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[2] + 4); // lw $3, 0x4($2)
            ctx->u64[19] = (ctx->u64[2] + ctx->u64[0]); // or $19, $2, $0
            ctx->s32[20] = ctx->s32[17] + 8344; // addiu $20, $17, 8344
            // Walks the word list from the begin at +8328 toward the end at +8332; when begin
            // equals end the walk is skipped.
            if (ctx->u64[18] != ctx->u64[3])
            {
                ctx->s32[16] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[18]); // lw $16, 0x0($18)
                while (true)
                {
                    // For a nonzero entry, sub_00223298 gets the structure and the entry; then the
                    // entry's word at +80 points to a table whose signed halfword at +40 adjusts
                    // the entry address and whose word at +44 is called with argument 1 set to 3.
                    if (ctx->u64[16] != ctx->u64[0])
                    {
                        ctx->u64[4] = (ctx->u64[17] + ctx->u64[0]); // or $4, $17, $0
                        ctx->u64[31] = 0x2211C4; // jal 0x00223298
                        ctx->u64[5] = (ctx->u64[16] + ctx->u64[0]); // or $5, $16, $0
                        sub_00223298(ctx, ram);
                        ctx->s32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[16] + 80); // lw $2, 0x50($16)
                        ctx->s32[5] = 3; // addiu $5, $0, 3
                        ctx->s32[4] = (int)(short)Ps2Memory.Read16(ctx, ram, ctx->u32[2] + 40); // lh $4, 0x28($2)
                        ctx->s32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[2] + 44); // lw $3, 0x2c($2)
                        uint target = ctx->u32[3];
                        ctx->u64[31] = 0x2211DC; // jalr $3
                        ctx->s32[4] = ctx->s32[16] + ctx->s32[4]; // addu $4, $16, $4
                        CallIndirect(target, ctx, ram);
                        // The end word is reread after each entry and the walk stops only on exact
                        // equality, so the end must be begin plus a multiple of 4.
                        ctx->s32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[19] + 4); // lw $2, 0x4($19)
                    }
                    else
                    {
                        ctx->s32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[19] + 4); // lw $2, 0x4($19)
                    }
                    ctx->s32[18] = ctx->s32[18] + 4; // addiu $18, $18, 4
                    if (ctx->u64[18] == ctx->u64[2])
                    {
                        break;
                    }
                    ctx->s32[16] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[18]); // lw $16, 0x0($18)
                }
            }
            ctx->u64[18] = (ctx->u64[20] + ctx->u64[0]); // or $18, $20, $0
            // Register 19 counts down from 15 and the loop goes on while it is not negative, so
            // exactly 16 four-byte slots from +8344 are visited, the same 64 bytes passed to
            // sub_0047C480.
            ctx->s32[19] = 15; // addiu $19, $0, 15
            bool more;
            do
            {
                ctx->s32[16] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[18]); // lw $16, 0x0($18)
                // Zero slots are skipped; nonzero slots go through the same two calls as the list
                // entries above.
                if (ctx->u64[16] != ctx->u64[0])
                {
                    ctx->u64[4] = (ctx->u64[17] + ctx->u64[0]); // or $4, $17, $0
                    ctx->u64[31] = 0x221210; // jal 0x00223298
                    ctx->u64[5] = (ctx->u64[16] + ctx->u64[0]); // or $5, $16, $0
                    sub_00223298(ctx, ram);
                    ctx->s32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[16] + 80); // lw $2, 0x50($16)
                    ctx->s32[5] = 3; // addiu $5, $0, 3
                    ctx->s32[4] = (int)(short)Ps2Memory.Read16(ctx, ram, ctx->u32[2] + 40); // lh $4, 0x28($2)
                    ctx->s32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[2] + 44); // lw $3, 0x2c($2)
                    uint target = ctx->u32[3];
                    ctx->u64[31] = 0x221228; // jalr $3
                    ctx->s32[4] = ctx->s32[16] + ctx->s32[4]; // addu $4, $16, $4
                    CallIndirect(target, ctx, ram);
                    ctx->s32[19] = ctx->s32[19] + -1; // addiu $19, $19, -1
                }
                else
                {
                    ctx->s32[19] = ctx->s32[19] + -1; // addiu $19, $19, -1
                }
                more = ctx->s64[19] >= 0L; // bgez $19
                ctx->s32[18] = ctx->s32[18] + 4; // addiu $18, $18, 4
            } while (more);
            // Copies the triple at +8328, +8332 and +8336 to sp+0, sp+4 and sp+8, then zeroes it
            // in the structure, so the structure holds zeros before sub_003C0540 gets the copied
            // begin word and, in register 5, the stack copy.
            ctx->s32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[17] + 8328); // lw $3, 0x2088($17)
            ctx->s32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[17] + 8336); // lw $2, 0x2090($17)
            ctx->s32[4] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[17] + 8332); // lw $4, 0x208c($17)
            Ps2Memory.Write32(ctx, ram, ctx->u32[29], ctx->u32[3]); // sw $3, 0x0($29)
            Ps2Memory.Write32(ctx, ram, ctx->u32[29] + 8, ctx->u32[2]); // sw $2, 0x8($29)
            Ps2Memory.Write32(ctx, ram, ctx->u32[17] + 8328, ctx->u32[0]); // sw $0, 0x2088($17)
            Ps2Memory.Write32(ctx, ram, ctx->u32[29] + 4, ctx->u32[4]); // sw $4, 0x4($29)
            Ps2Memory.Write32(ctx, ram, ctx->u32[17] + 8332, ctx->u32[0]); // sw $0, 0x208c($17)
            Ps2Memory.Write32(ctx, ram, ctx->u32[17] + 8336, ctx->u32[0]); // sw $0, 0x2090($17)
            // Performs the same 4-byte stride walk as in sub_00220F78, from the copied begin
            // toward the copied end.
            ctx->u64[2] = (ctx->u64[3] < ctx->u64[4] ? 1UL : 0); // sltu $2, $3, $4
            ctx->u64[5] = (ctx->u64[29] + ctx->u64[0]); // or $5, $29, $0
            if (ctx->u64[2] == ctx->u64[0])
            {
            }
            else
            {
                ctx->s32[3] = ctx->s32[3] + 4; // addiu $3, $3, 4
                do
                {
                    ctx->u64[2] = (ctx->u64[3] < ctx->u64[4] ? 1UL : 0); // sltu $2, $3, $4
                    ctx->s32[3] = ctx->s32[3] + 4; // addiu $3, $3, 4
                } while (ctx->u64[2] != ctx->u64[0]);
            }
            // sub_003C0540 runs only when the copied begin word is nonzero; both paths then load
            // +8344 as argument 0 for sub_0047C480 with 0 and 64.
            ctx->s32[4] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[5]); // lw $4, 0x0($5)
            if (ctx->u64[4] == ctx->u64[0])
            {
                ctx->u64[4] = (ctx->u64[20] + ctx->u64[0]); // or $4, $20, $0
            }
            else
            {
                ctx->u64[31] = 0x221294; // jal 0x003C0540
                sub_003C0540(ctx, ram);
                ctx->u64[4] = (ctx->u64[20] + ctx->u64[0]); // or $4, $20, $0
            }
            ctx->u64[5] = (ctx->u64[0] + ctx->u64[0]); // or $5, $0, $0
            ctx->u64[31] = 0x2212A4; // jal 0x0047C480
            ctx->s32[6] = 64; // addiu $6, $0, 64
            sub_0047C480(ctx, ram);
            // Moves and zeroes the triple at +24, +28 and +32 in the same way, again into sp+0 to
            // sp+8.
            ctx->s32[3] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[17] + 24); // lw $3, 0x18($17)
            ctx->s32[2] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[17] + 32); // lw $2, 0x20($17)
            ctx->s32[4] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[17] + 28); // lw $4, 0x1c($17)
            Ps2Memory.Write32(ctx, ram, ctx->u32[29], ctx->u32[3]); // sw $3, 0x0($29)
            Ps2Memory.Write32(ctx, ram, ctx->u32[29] + 8, ctx->u32[2]); // sw $2, 0x8($29)
            Ps2Memory.Write32(ctx, ram, ctx->u32[17] + 24, ctx->u32[0]); // sw $0, 0x18($17)
            Ps2Memory.Write32(ctx, ram, ctx->u32[29] + 4, ctx->u32[4]); // sw $4, 0x4($29)
            Ps2Memory.Write32(ctx, ram, ctx->u32[17] + 28, ctx->u32[0]); // sw $0, 0x1c($17)
            Ps2Memory.Write32(ctx, ram, ctx->u32[17] + 32, ctx->u32[0]); // sw $0, 0x20($17)
            ctx->u64[2] = (ctx->u64[3] < ctx->u64[4] ? 1UL : 0); // sltu $2, $3, $4
            ctx->u64[5] = (ctx->u64[29] + ctx->u64[0]); // or $5, $29, $0
            if (ctx->u64[2] == ctx->u64[0])
            {
            }
            else
            {
                ctx->s32[3] = ctx->s32[3] + 4; // addiu $3, $3, 4
                // This stride loop advances register 3 only while it is still below the end, so it
                // stops at the first value not below it rather than one step past.
                do
                {
                    ctx->u64[2] = (ctx->u64[3] < ctx->u64[4] ? 1UL : 0); // sltu $2, $3, $4
                    if (ctx->u64[2] != ctx->u64[0])
                    {
                        ctx->s32[3] = ctx->s32[3] + 4; // addiu $3, $3, 4
                    }
                } while (ctx->u64[2] != ctx->u64[0]);
            }
            // As with the first triple, sub_003C0540 is skipped for a zero begin word; either way
            // +16 is set to 0, so sub_00220F78 can run its work again.
            ctx->s32[4] = (int)Ps2Memory.Read32(ctx, ram, ctx->u32[5]); // lw $4, 0x0($5)
            if (ctx->u64[4] == ctx->u64[0])
            {
                Ps2Memory.Write32(ctx, ram, ctx->u32[17] + 16, ctx->u32[0]); // sw $0, 0x10($17)
            }
            else
            {
                ctx->u64[31] = 0x221304; // jal 0x003C0540
                sub_003C0540(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->u32[17] + 16, ctx->u32[0]); // sw $0, 0x10($17)
            }
        }
        // Restores registers 16 to 20 and 31 from the 144-byte frame; sp+0 to sp+11 held the
        // copied triples, below the saved registers at sp+48.
        ctx->v128[16] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 128); // lq $16, 0x80($29)
        ctx->v128[17] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 112); // lq $17, 0x70($29)
        ctx->v128[18] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 96); // lq $18, 0x60($29)
        ctx->v128[19] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 80); // lq $19, 0x50($29)
        ctx->v128[20] = Ps2Memory.Read128(ctx, ram, ctx->u32[29] + 64); // lq $20, 0x40($29)
        ctx->u64[31] = Ps2Memory.Read64(ctx, ram, ctx->u32[29] + 48); // ld $31, 0x30($29)
        ctx->s32[29] = ctx->s32[29] + 144; // addiu $29, $29, 144
        OnReturn(ctx, ctx->u32[31]);
    }
    /// <summary>
    /// These are the entry addresses checked by CheckEntry at the top of each routine; when it
    /// returns true the routine returns before building its frame.
    /// </summary>
    private const uint Entry_sub_00220F78 = 0x00220F78;
    private const uint Entry_sub_002210A0 = 0x002210A0;
    private const uint Entry_sub_00221168 = 0x00221168;
}
