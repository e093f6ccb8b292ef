/*
 * Initializes a block of guest memory whose address arrives in $4, using the pointers passed in $5
 * and $6, and returns that same address in $2. It saves $16–$20 and $31 in a 160-byte stack frame,
 * then calls sub_001E34C0 with the original arguments and sub_002541C0 on the field at +132. It
 * fills many fields with zeros, the incoming pointers, or results from other calls. It sizes up to
 * three halfword buffers from signed halfwords of a record reached through the $5 pointer. When
 * the word at $5+8 is not -1, it builds a helper object through two calls and queries it through
 * table-dispatched calls; afterwards each buffer with a positive count is zero-filled.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest arguments: $4 is the block to fill, $5 is a pointer whose target supplies the words at
    /// +8 and +56, and $6 is stored unchanged at +180; $2 holds the block address on return.
    /// </summary>
    public static unsafe void sub_0020EF58(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, none of the body runs, so no frame is
        // pushed and no guest register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x0020EF58u, ctx, ram))
        {
            return;
        }
        // Frame layout: $31 at sp+64, and the 128-bit registers $20, $19, $18, $17 and $16 at
        // sp+80 through sp+144. They are restored from the same slots before returning.
        ctx->SetS32(29, (int)(int)(ctx->GetS32(29) + (-160)));  // addiu $29,$29,-160
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));  // sq $19,96($29)
        // The three arguments are copied into callee-saved $19, $17 and $18 because every later
        // call may overwrite $4–$6.
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));  // addu $19,$4,$0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));  // sq $17,128($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));  // sq $18,112($29)
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));  // addu $17,$5,$0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));  // sq $16,144($29)
        ctx->SetU64(18, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));  // addu $18,$6,$0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));  // sq $20,80($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));  // sd $31,64($29)
        // Before each call, $31 is set to the guest address after the call site, as a jal would
        // do, so a callee that returns through OnReturn sees the expected link.
        ctx->SetU64(31, 0x0020EF88ul);  // return address
        ctx->SetS32(20, (int)(int)5308416);  // lui $20,81
        // No argument register has been changed yet, so sub_001E34C0 receives the same $4, $5 and
        // $6 this function received.
        sub_001E34C0(ctx, ram);
        ctx->SetS32(16, (int)(int)(ctx->GetS32(19) + 208));  // addiu $16,$19,208
        // The fixed value built in $2 by the lui/addiu pair is stored at +80 before the next call.
        ctx->SetS32(2, (int)(int)4980736);  // lui $2,76
        ctx->SetS32(4, (int)(int)(ctx->GetS32(19) + 132));  // addiu $4,$19,132
        ctx->SetS32(2, (int)(int)(ctx->GetS32(2) + (-14800)));  // addiu $2,$2,-14800
        ctx->SetU64(31, 0x0020EFA0ul);  // return address
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 80u, (uint)(ctx->GetU32(2)));  // sw $2,80($19)
        sub_002541C0(ctx, ram);
        // Three groups of three words, at +240, +256 and +272, are each cleared at offsets 0, 4
        // and 8. The zero stores are interleaved with the argument setup for the next call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 240u, (uint)(ctx->GetU32(0)));  // sw $0,240($19)
        ctx->SetS32(2, (int)(int)(ctx->GetS32(19) + 240));  // addiu $2,$19,240
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, (uint)(ctx->GetU32(0)));  // sw $0,8($2)
        ctx->SetS32(3, (int)(int)(ctx->GetS32(19) + 256));  // addiu $3,$19,256
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, (uint)(ctx->GetU32(0)));  // sw $0,4($2)
        ctx->SetS32(4, (int)(int)(ctx->GetS32(19) + 272));  // addiu $4,$19,272
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 256u, (uint)(ctx->GetU32(0)));  // sw $0,256($19)
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));  // addu $5,$17,$0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, (uint)(ctx->GetU32(0)));  // sw $0,8($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, (uint)(ctx->GetU32(0)));  // sw $0,4($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 272u, (uint)(ctx->GetU32(0)));  // sw $0,272($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, (uint)(ctx->GetU32(0)));  // sw $0,8($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, (uint)(ctx->GetU32(0)));  // sw $0,4($4)
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944412u));  // lw $4,-22884($20)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 180u, (uint)(ctx->GetU32(18)));  // sw $18,180($19)
        // The block stores its own address in its first word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0u, (uint)(ctx->GetU32(19)));  // sw $19,0($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 288u, (uint)(ctx->GetU32(0)));  // sw $0,288($19)
        ctx->SetU64(31, 0x0020EFECul);  // return address
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 236u, (uint)(ctx->GetU32(17)));  // sw $17,236($19)
        sub_0021E318(ctx, ram);
        ctx->SetU64(31, 0x0020EFF4ul);  // return address
        // sub_001DF4E8 gets no new arguments and runs with whatever $4–$7 the previous call left
        // behind. Its $2 result is kept at +188.
        sub_001DF4E8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 188u, (uint)(ctx->GetU32(2)));  // sw $2,188($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 228u, (uint)(ctx->GetU32(0)));  // sw $0,228($19)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 192u, (ushort)(ctx->GetU32(0)));  // sh $0,192($19)
        // The word at offset 56 of the $5 target is cached at +232; every later count is read from
        // the record it points to.
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 236u));  // lw $2,236($19)
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));  // lw $3,56($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 196u, (uint)(ctx->GetU32(0)));  // sw $0,196($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 232u, (uint)(ctx->GetU32(3)));  // sw $3,232($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 200u, (uint)(ctx->GetU32(0)));  // sw $0,200($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 204u, (uint)(ctx->GetU32(0)));  // sw $0,204($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 224u, (uint)(ctx->GetU32(0)));  // sw $0,224($19)
        // Through $16 (block+208), the four words from +208 to +220 are cleared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, (uint)(ctx->GetU32(0)));  // sw $0,4($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, (uint)(ctx->GetU32(0)));  // sw $0,12($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, (uint)(ctx->GetU32(0)));  // sw $0,8($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 208u, (uint)(ctx->GetU32(0)));  // sw $0,208($19)
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 228u));  // lw $2,228($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 184u, (uint)(ctx->GetU32(0)));  // sw $0,184($19)
        ctx->SetU64(2, ctx->GetU64(2) | 512u);  // ori $2,$2,512
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232u));  // lw $4,232($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 228u, (uint)(ctx->GetU32(2)));  // sw $2,228($19)
        // The signed halfword at +116 of the +232 record becomes the first count at +88. It is
        // stored before the zero test is acted on, so a zero count is first written and then
        // replaced by 8.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 116u));  // lh $3,116($4)
        bool branch_2157h = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 88u, (uint)(ctx->GetU32(3)));  // sw $3,88($19)
        if (!branch_2157h)
        {
            ctx->SetS32(2, (int)(int)8);  // addiu $2,$0,8
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 88u, (uint)(ctx->GetU32(2)));  // sw $2,88($19)
        }
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 88u));  // lw $4,88($19)
        ctx->SetU64(31, 0x0020F060ul);  // return address
        // The shift runs before the call because $4 is the argument: a count of 8 passes 16, one
        // halfword per entry. The returned $2 is the base of the buffer that the first clearing
        // loop walks.
        ctx->SetS32(4, (int)ctx->GetU32(4) << 1);  // sll $4,$4,1
        sub_003C0418(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 84u, (uint)(ctx->GetU32(2)));  // sw $2,84($19)
        // The second count and buffer (+96, +92) and the third buffer (+100) start at zero, so the
        // later loops skip them unless they are set below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 96u, (uint)(ctx->GetU32(0)));  // sw $0,96($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 92u, (uint)(ctx->GetU32(0)));  // sw $0,92($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 100u, (uint)(ctx->GetU32(0)));  // sw $0,100($19)
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232u));  // lw $2,232($19)
        // The third count comes from the signed halfword at +118 of the same record. Only a
        // positive value gets a buffer of count*2 bytes at +100; otherwise +100 stays 0.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 118u));  // lh $4,118($2)
        bool branch_20h = ctx->GetS64(4) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 104u, (uint)(ctx->GetU32(4)));  // sw $4,104($19)
        if (!branch_20h)
        {
            ctx->SetU64(31, 0x0020F088ul);  // return address
            ctx->SetS32(4, (int)ctx->GetU32(4) << 1);  // sll $4,$4,1
            sub_003C0418(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 100u, (uint)(ctx->GetU32(2)));  // sw $2,100($19)
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 312u, (uint)(ctx->GetU32(0)));  // sw $0,312($19)
        // lui with 65535 sign-extends to 0xFFFFFFFFFFFF0000, and the OR fills the low 16 bits, so
        // $2 is -1 in all 64 bits. The word loaded at +8 is sign-extended too, so a stored
        // 0xFFFFFFFF compares equal and skips the whole helper path.
        ctx->SetS32(2, (int)(int)(-65536));  // lui $2,65535
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 236u));  // lw $3,236($19)
        ctx->SetU64(2, ctx->GetU64(2) | 65535u);  // ori $2,$2,65535
        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));  // lw $5,8($3)
        if (ctx->GetU64(5) == ctx->GetU64(2))  // beq $5,$2
        {
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 88u));  // lw $2,88($19)
        }
        else
        {
            ctx->SetU64(31, 0x0020F0B0ul);  // return address
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944412u));  // lw $4,-22884($20)
            // $5 still holds the word from +8, so sub_0021FD00 is called with the global word and
            // that value.
            sub_0021FD00(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // addu $4,$2,$0
            // sub_002010F8 is called with $4 = the previous result, $5 = 256, $6 = that result
            // plus 8, $7 = a fixed value built by lui/ori, and $8 = 2.
            ctx->SetS32(7, (int)(int)1807941632);  // lui $7,27587
            ctx->SetS32(5, (int)(int)256);  // addiu $5,$0,256
            ctx->SetS32(6, (int)(int)(ctx->GetS32(4) + 8));  // addiu $6,$4,8
            ctx->SetU64(7, ctx->GetU64(7) | 31685u);  // ori $7,$7,31685
            ctx->SetU64(31, 0x0020F0CCul);  // return address
            ctx->SetS32(8, (int)(int)2);  // addiu $8,$0,2
            sub_002010F8(ctx, ram);
            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // addu $5,$2,$0
            bool branch_2252h = ctx->GetU64(5) == ctx->GetU64(0);
            // The returned pointer is spilled to sp+48 because the dispatched calls below may
            // overwrite $5. It is reloaded before each use.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, (uint)(ctx->GetU32(5)));  // sw $5,48($29)
            if (!branch_2252h)  // beq $5,$0
            {
                // Table dispatch: the object's first word points to a table. The entry at +16/+20
                // holds a signed halfword offset and a target address, and the target is called
                // with $4 = object + offset.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $3,0($5)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));  // lh $4,16($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));  // lw $2,20($3)
                uint callee_2254h = ctx->GetU32(2);
                ctx->SetU64(31, 0x0020F0ECul);  // return address
                ctx->SetS32(4, (int)(int)(ctx->GetS32(5) + ctx->GetS32(4)));  // addu $4,$5,$4
                RuntimeDispatcher.CallIndirect(callee_2254h, ctx, ram);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));  // lw $5,48($29)
            if (ctx->GetU64(5) == ctx->GetU64(0))  // beq $5,$0
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 88u));  // lw $2,88($19)
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $3,0($5)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));  // lh $4,120($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));  // lw $2,124($3)
                uint callee_2268h = ctx->GetU32(2);
                ctx->SetU64(31, 0x0020F10Cul);  // return address
                ctx->SetS32(4, (int)(int)(ctx->GetS32(5) + ctx->GetS32(4)));  // addu $4,$5,$4
                RuntimeDispatcher.CallIndirect(callee_2268h, ctx, ram);
                // The entry at +120/+124 is called once just to test its result. If the result is
                // 0 or negative, +96 and +92 stay zero.
                bool branch_227ch = ctx->GetS64(2) <= 0L;  // blez $2
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));  // lw $5,48($29)
                if (!branch_227ch)  // blez $2
                {
                    // The same entry is called a second time, and this second result becomes the
                    // second count at +96.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $3,0($5)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));  // lh $4,120($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));  // lw $2,124($3)
                    uint callee_2280h = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0020F128ul);  // return address
                    ctx->SetS32(4, (int)(int)(ctx->GetS32(5) + ctx->GetS32(4)));  // addu $4,$5,$4
                    RuntimeDispatcher.CallIndirect(callee_2280h, ctx, ram);
                    // The doubled count is the byte size passed to sub_003C0418. For example, a
                    // result of 5 stores 5 at +96 and passes 10, and the returned base goes to
                    // +92.
                    ctx->SetS32(4, (int)ctx->GetU32(2) << 1);  // sll $4,$2,1
                    ctx->SetU64(31, 0x0020F134ul);  // return address
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 96u, (uint)(ctx->GetU32(2)));  // sw $2,96($19)
                    sub_003C0418(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 92u, (uint)(ctx->GetU32(2)));  // sw $2,92($19)
                }
                ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));  // lw $5,48($29)
                if (ctx->GetU64(5) == ctx->GetU64(0))  // beq $5,$0
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 88u));  // lw $2,88($19)
                }
                else
                {
                    // The table entry at +24/+28 is called for its effect only; its result is
                    // overwritten by the reload of the first count.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $3,0($5)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));  // lh $4,24($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));  // lw $2,28($3)
                    uint callee_2294h = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0020F158ul);  // return address
                    ctx->SetS32(4, (int)(int)(ctx->GetS32(5) + ctx->GetS32(4)));  // addu $4,$5,$4
                    RuntimeDispatcher.CallIndirect(callee_2294h, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 88u));  // lw $2,88($19)
                }
            }
        }
        // Every path reaches this point with $2 holding the first count from +88, and $4 is the
        // loop index starting at 0.
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // addu $4,$0,$0
        bool branch_22d0h = ctx->GetS64(2) <= 0L;  // blez $2
        ctx->SetS32(5, (int)(int)(ctx->GetS32(19) + 114));  // addiu $5,$19,114
        if (!branch_22d0h)  // blez $2
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));  // lw $2,84($19)
            // Each pass clears the halfword at base + index*2 and reloads both the base (+84) and
            // the count (+88) from memory. For example, a count of 3 clears base+0, base+2 and
            // base+4; a count of 0 or less skips the loop.
            while (true)
            {
                ctx->SetS32(3, (int)ctx->GetU32(4) << 1);  // sll $3,$4,1
                ctx->SetS32(4, (int)(int)(ctx->GetS32(4) + 1));  // addiu $4,$4,1
                ctx->SetS32(3, (int)(int)(ctx->GetS32(3) + ctx->GetS32(2)));  // addu $3,$3,$2
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(0)));  // sh $0,0($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 88u));  // lw $2,88($19)
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));  // slt $2,$4,$2
                if (ctx->GetU64(2) == ctx->GetU64(0))  // beq $2,$0
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));  // lw $2,84($19)
            }
        }
        // The second buffer (+92) is cleared the same way, using the count at +96; when the helper
        // path was not taken, that count is 0 and nothing is written.
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));  // lw $2,96($19)
        bool branch_2338h = ctx->GetS64(2) <= 0L;  // blez $2
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // addu $4,$0,$0
        if (!branch_2338h)  // blez $2
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 92u));  // lw $2,92($19)
            while (true)
            {
                ctx->SetS32(3, (int)ctx->GetU32(4) << 1);  // sll $3,$4,1
                ctx->SetS32(4, (int)(int)(ctx->GetS32(4) + 1));  // addiu $4,$4,1
                ctx->SetS32(3, (int)(int)(ctx->GetS32(3) + ctx->GetS32(2)));  // addu $3,$3,$2
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(0)));  // sh $0,0($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));  // lw $2,96($19)
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));  // slt $2,$4,$2
                if (ctx->GetU64(2) == ctx->GetU64(0))  // beq $2,$0
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 92u));  // lw $2,92($19)
            }
        }
        // The third buffer (+100) is cleared using the count at +104, and only when that count is
        // positive, which is the same case in which +100 was filled.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 104u));  // lw $2,104($19)
        bool branch_23c0h = ctx->GetS64(2) <= 0L;  // blez $2
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // addu $4,$0,$0
        if (!branch_23c0h)  // blez $2
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 100u));  // lw $2,100($19)
            while (true)
            {
                ctx->SetS32(3, (int)ctx->GetU32(4) << 1);  // sll $3,$4,1
                ctx->SetS32(4, (int)(int)(ctx->GetS32(4) + 1));  // addiu $4,$4,1
                ctx->SetS32(3, (int)(int)(ctx->GetS32(3) + ctx->GetS32(2)));  // addu $3,$3,$2
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(0)));  // sh $0,0($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 104u));  // lw $2,104($19)
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));  // slt $2,$4,$2
                if (ctx->GetU64(2) == ctx->GetU64(0))  // beq $2,$0
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 100u));  // lw $2,100($19)
            }
        }
        // This loop clears eight halfwords, walking downward. With $2 = block+128 and $4 = 7, it
        // writes at 128, 126, …, 114 and stops once $4 drops to -1 after the eighth write.
        ctx->SetS32(2, (int)(int)(ctx->GetS32(5) + 14));  // addiu $2,$5,14
        ctx->SetS32(4, (int)(int)7);  // addiu $4,$0,7
        bool keepClearing;
        do
        {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(0)));  // sh $0,0($2)
            ctx->SetS32(4, (int)(int)(ctx->GetS32(4) + (-1)));  // addiu $4,$4,-1
            keepClearing = ctx->GetS64(4) >= 0L;  // bgez $4
            ctx->SetS32(2, (int)(int)(ctx->GetS32(2) + (-2)));  // addiu $2,$2,-2
        } while (keepClearing);
        // A word is read from a fixed global address built by lui plus the offset -584, and copied
        // into +304.
        ctx->SetS32(2, (int)(int)4849664);  // lui $2,74
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));  // lq $16,144($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u));  // lw $3,-584($2)
        // The block address becomes the return value in $2; $19 is still valid as a base for the
        // remaining stores and is restored only after them.
        ctx->SetU64(2, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));  // addu $2,$19,$0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 108u, (uint)(ctx->GetU32(0)));  // sw $0,108($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 304u, (uint)(ctx->GetU32(3)));  // sw $3,304($19)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 112u, (ushort)(ctx->GetU32(0)));  // sh $0,112($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 292u, (uint)(ctx->GetU32(0)));  // sw $0,292($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 296u, (uint)(ctx->GetU32(0)));  // sw $0,296($19)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 300u, (uint)(ctx->GetU32(0)));  // sw $0,300($19)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));  // lq $17,128($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));  // lq $18,112($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));  // lq $19,96($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));  // lq $20,80($29)
        // $31 is restored from sp+64 and the 160-byte frame is released before control goes back
        // through RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));  // ld $31,64($29)
        ctx->SetS32(29, (int)(int)(ctx->GetS32(29) + 160));  // addiu $29,$29,160
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
