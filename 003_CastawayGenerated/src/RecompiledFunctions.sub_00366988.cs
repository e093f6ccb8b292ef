/*
 * Returns in register 2 a node whose word at offset 12 holds a marker (1, 0, or a copied word),
 * chosen by inspecting the last entry of a counted pointer array at 0x00529958; it works on the
 * emulated MIPS registers in ctx and guest memory in ram. A zero register 5 short-cuts to
 * returning the word at 0x0052ABEC. Otherwise the entry's tag (word 0 shifted right by 25) and its
 * bit 4 decide between three routes: popping a node directly, calling sub_003A8808 and testing F0
 * against zero, or scanning the text of a record obtained through sub_003A8AC8. Nodes come from a
 * free list whose head word is at 0x0049F61C and whose links sit at offset 12; when that list is
 * empty, sub_003AD6B8 (size 16) and sub_003ACB48 (with 5) supply one and offset 8 is set to
 * 0x004F81C0. Each popped node gets bit value 4 set in word 0 and is appended to a bounded array
 * described at 0x0049DF74, with the bit cleared again when that array is full.
 */
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
/// <summary>
/// Inputs are register 5 and the guest globals read below; the result is left in register 2.
/// Registers 16, 17 and 18 carry the current item or node, the marker and a base address across the
/// calls, so the frame saves and restores all three.
/// </summary>
public static unsafe void sub_00366988(CpuContext* ctx, byte* ram)
{
    // CheckEntry is consulted before any guest state changes; when it returns true the whole body,
    // including the frame setup, is skipped and ctx and ram are left exactly as passed in.
    if (RuntimeDispatcher.CheckEntry(0x00366988u, ctx, ram))
    {
        return;
    }
    (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
    // The stack pointer (register 29) has just dropped by 96, and registers 16, 17 and 18 are
    // stored as full 128-bit values at sp+80, +64 and +48 so their upper halves survive too. The
    // epilogue at L_0036715C reads back the same offsets.
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(16));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(17));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(18));
    // This is the only test of the incoming register 5; further down, register 5 is overwritten
    // with the tag and later with pointers. Equality with register 0, which reads as zero, selects
    // the short exit.
    bool branch_142_large = !((*ctx).GetU64(5) == (*ctx).GetU64(0)); // !=
    // The return address is saved at sp+32 because every later sub_ call overwrites register 31
    // with its own continuation address.
    Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
    // Zero argument: the result is the word at 0x00530000 + 0xFFFFABEC. That sum wraps in 32-bit
    // unsigned arithmetic to 0x0052ABEC, and no node list is touched on this path.
    if (!branch_142_large)
    {
        (*ctx).SetS32(3, 5439488); // lui $3, 0x0053
        // branch_142_small is a constant true, so once the word is loaded the zero-argument case
        // always leaves through the epilogue.
        bool branch_142_small = true;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294945772u)); // lw $2, -21524($3)
        if (branch_142_small)
        {
            goto L_0036715C_main;
        }
    }
    (*ctx).SetS32(2, 5439488); // lui $2, 0x0053
    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294941016u)); // lw $3, -26280($2)
    (*ctx).SetS32(2, (*ctx).GetS32(2) + -26280); // addiu $2, $2, -26280(0xffff9958)
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u)); // lw $4, 8($2)
    (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 2)); // sll $3, $3, 2
    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4)); // addu $3, $3, $4
    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294967292u)); // lw $16, -4($3)
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $4, 0($16)
    (*ctx).SetS32(5, (int)((*ctx).GetU32(4) >>> 25)); // srl $5, $4, 25
    (*ctx).SetS32(2, (*ctx).GetS32(5) + -12); // addiu $2, $5, -12(0xfffffff4)
    (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) < 8ul ? 1 : 0)); // sltiu $2, $2, 8(0x00000008)
    // The lines above find the item: the word at 0x00529958 is a count and the word at 0x00529960
    // a base, and register 16 becomes the word at base + count*4 - 4. For example, count 3 and
    // base 0x00600000 read 0x00600008. Register 5 becomes the item's word 0 shifted right by 25,
    // and register 2 is 1 only for tags 12..19, because tag-12 is compared unsigned with 8. Tag 5
    // gives -7, which is huge when unsigned, so it fails.
    bool branch_153_large = (*ctx).GetU64(2) == (*ctx).GetU64(0);
    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $6, $0, $0
    // Only tags 12..19 read bit 4 (value 16) of word 0; register 6 starts at zero, so every other
    // tag counts as bit clear here. Example: word 0 = 0x1A000010 has tag 13 and bit 4 set, so
    // register 6 becomes 1.
    if (!branch_153_large)
    {
        (*ctx).SetS32(2, (*ctx).GetS32(4) >> 4); // sra $2, $4, 4
        (*ctx).SetU64(6, (*ctx).GetU64(2) & 1ul); // andi $6, $2, 1(0x00000001)
    }
    // A set bit 4 with tag 12..19 skips straight to the marker-1 pop. Register 7 gets 0x004A0000
    // on both paths because that pop addresses the free-list head through it.
    bool branch_158_large = !((*ctx).GetU64(6) == (*ctx).GetU64(0));
    (*ctx).SetS32(7, 4849664); // lui $7, 0x004A
    if (!branch_158_large)
    {
        (*ctx).SetS32(2, 27); // addiu $2, $0, 27(0x0000001b)
        // Tag 27 gets the same bit-4 test; for any other tag register 3 stays zero, and control
        // leaves for L_00366AA4.
        bool branch_160_large = !((*ctx).GetU64(5) == (*ctx).GetU64(2));
        (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $3, $0, $0
        if (!branch_160_large)
        {
            (*ctx).SetS32(2, (*ctx).GetS32(4) >> 4); // sra $2, $4, 4
            (*ctx).SetU64(3, (*ctx).GetU64(2) & 1ul); // andi $3, $2, 1(0x00000001)
        }
        bool branch_165_large = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetS32(7, 4849664); // lui $7, 0x004A
        if (branch_165_large)
        {
            goto L_00366AA4_main;
        }
    }
    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4294964764u)); // lw $16, -2532($7)
    // Marker-1 pop: register 16 becomes the free-list head from 0x0049F61C and register 17 the
    // value that will later be stored at offset 12. A null head means the list is empty, and
    // allocation at L_00366A78 takes over.
    bool branch_167_large = (*ctx).GetU64(16) == (*ctx).GetU64(0);
    (*ctx).SetS32(17, 1); // addiu $17, $0, 1(0x00000001)
    if (branch_167_large)
    {
        goto L_00366A78_main;
    }
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $2, 0($16)
    (*ctx).SetS32(3, 4849664); // lui $3, 0x004A
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u)); // lw $4, 12($16)
    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u)); // lw $5, -8332($3)
    (*ctx).SetU64(6, (*ctx).GetU64(2) | 4ul); // ori $6, $2, 4(0x00000004)
    // This unlinks the node, since its offset-12 word becomes the new head. Offset 12 therefore
    // acts as the next link while a node is free, and is overwritten with the marker once the node
    // is handed out.
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4294964764u, (*ctx).GetU32(4)); // sw $4, -2532($7)
    // Word 0 is stored with bit value 4 set (register 6 = word 0 | 4); the full-array case at
    // L_00366A4C clears that bit again.
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(6)); // sw $6, 0($16)
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u)); // lw $4, 4($5)
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5))); // lw $2, 0($5)
    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0)); // slt $2, $4, $2
    // Register 5 points at the descriptor at 0x0049DF74: word 0 is a limit, word 4 a count, word 8
    // a base. A signed count below the limit means there is room, so register 2 takes the base and
    // the append at L_00366A58 runs.
    if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
    {
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u)); // lw $2, 8($5)
        goto L_00366A58_main;
    }
    (*ctx).SetS32(2, -5); // addiu $2, $0, -5(0xfffffffb)
// Full array: register 2 = -5 (0xFFFFFFFB), so the AND clears only bit value 4 and keeps every
// other bit of word 0. Example: 0x1A000014 becomes 0x1A000010. The bit ends up clear even if it
// was already set before the pop.
L_00366A4C_main:;
    (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2)); // and $2, $6, $2
    // always_170 is the constant 1, so the jump below is unconditional; the store of the masked
    // word is placed before it so that it happens first.
    int always_170 = 1;
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2)); // sw $2, 0($16)
    if (always_170 != 0)
    {
        goto L_00366A6C_main;
    }
// Append: the node pointer goes to base + count*4 and count+1 is written back to word 4. Example:
// count 2 at base B stores at B+8 and count becomes 3. Every path into this label tests count <
// limit first, so the count never exceeds the limit here.
L_00366A58_main:;
    (*ctx).SetS32(3, (int)((*ctx).GetU32(4) << 2)); // sll $3, $4, 2
    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1); // addiu $4, $4, 1(0x00000001)
    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2)); // addu $3, $3, $2
    // Register 3 holds the slot address computed from the old count, so the slot is filled before
    // the incremented count is published.
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(16)); // sw $16, 0($3)
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4u, (*ctx).GetU32(4)); // sw $4, 4($5)
// Both array outcomes meet here. Offset 12 takes register 17, which is 1 on the direct paths and
// the source item's word 12 on the tag-5 path, and the node becomes the result. This route skips
// the offset-8 store that freshly allocated nodes receive.
L_00366A6C_main:;
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(17)); // sw $17, 12($16)
    int always_175 = 1;
    (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // addu $2, $16, $0
    if (always_175 != 0)
    {
        goto L_0036715C_main;
    }
// Empty free list: sub_003AD6B8 is called with register 4 = the word at 0x00529918 and register 5
// = 16, and its register 2 result becomes the node in register 16.
L_00366A78_main:;
    (*ctx).SetS32(2, 5439488); // lui $2, 0x0053
    (*ctx).SetS32(5, 16); // addiu $5, $0, 16(0x00000010)
    (*ctx).SetU64(31, 3566216ul); // jal 0x003AD6B8
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)); // lw $4, -26344($2)
    sub_003AD6B8(ctx, ram);
    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $16, $2, $0
    (*ctx).SetS32(5, 5); // addiu $5, $0, 5(0x00000005)
    (*ctx).SetU64(31, 3566232ul); // jal 0x003ACB48
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // addu $4, $16, $0
    // The new node is passed to sub_003ACB48 with 5. Register 16 must still hold the node
    // afterwards, since offsets 12 and 8 are written through it; MIPS treats register 16 as
    // callee-saved.
    sub_003ACB48(ctx, ram);
    (*ctx).SetS32(3, 5242880); // lui $3, 0x0050
    // Register 3 = 0x00500000 here so that L_00367150 can form 0x004F81C0. Every branch into that
    // label sets register 3 this way first, and the fall-through from L_00367128 does too.
    int always_180 = 1;
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(17)); // sw $17, 12($16)
    if (always_180 != 0)
    {
        goto L_00367150_main;
    }
// Items not taken by the first tests come here. The item is compared with the word at 0x0052ABEC,
// the same word returned for a zero argument; equality pops a marker-0 node. Register 6 = 6 is
// preset for the tag comparisons at L_00366AF8.
L_00366AA4_main:;
    (*ctx).SetS32(2, 5439488); // lui $2, 0x0053
    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294945772u)); // lw $3, -21524($2)
    bool branch_182_large = !((*ctx).GetU64(16) == (*ctx).GetU64(3));
    (*ctx).SetS32(6, 6); // addiu $6, $0, 6(0x00000006)
    if (branch_182_large)
    {
        goto L_00366AF8_main;
    }
    (*ctx).SetS32(8, 4849664); // lui $8, 0x004A
// Marker-0 pop. Every route here sets register 8 to 0x004A0000 first, register 5 receives the head
// from 0x0049F61C, and a null head leads to allocation at L_00367128.
L_00366AB8_main:;
    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 4294964764u)); // lw $5, -2532($8)
    bool branch_185_large = (*ctx).GetU64(5) == (*ctx).GetU64(0);
    (*ctx).SetS32(3, 4849664); // lui $3, 0x004A
    if (branch_185_large)
    {
        goto L_00367128_main;
    }
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5))); // lw $2, 0($5)
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 12u)); // lw $4, 12($5)
    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u)); // lw $6, -8332($3)
    (*ctx).SetU64(7, (*ctx).GetU64(2) | 4ul); // ori $7, $2, 4(0x00000004)
    // The head is unlinked through offset 12 as in the marker-1 pop, but here the node stays in
    // register 5 and the descriptor from 0x0049DF74 goes to register 6.
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(8) + 4294964764u, (*ctx).GetU32(4)); // sw $4, -2532($8)
// L_00366F84 also enters here after it has already updated the head through register 18, so only
// the flag store and the array handling follow.
L_00366AD8_main:;
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(7)); // sw $7, 0($5)
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u)); // lw $4, 4($6)
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))); // lw $2, 0($6)
    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0)); // slt $2, $4, $2
    // This is the same capacity test as before. Register 2 is preset to -5 so the full case can
    // jump straight to the AND at L_003670FC.
    bool branch_193_large = (*ctx).GetU64(2) == (*ctx).GetU64(0);
    (*ctx).SetS32(2, -5); // addiu $2, $0, -5(0xfffffffb)
    if (branch_193_large)
    {
        goto L_003670FC_main;
    }
    // There is room in the array: register 2 takes the base (word 8) and the append at L_00367108
    // runs.
    int always_194 = 1;
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u)); // lw $2, 8($6)
    if (always_194 != 0)
    {
        goto L_00367108_main;
    }
// Tag dispatch using register 6 = 6 and register 3 = 7. Tag 6 or tag 7 with bit 4 set reloads word
// 0 into register 4 and goes to L_00366FA4. Anything else continues to the tag-1/42 test below.
L_00366AF8_main:;
    bool branch_195_large = !((*ctx).GetU64(5) == (*ctx).GetU64(6));
    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $2, $0, $0
    if (!branch_195_large)
    {
        (*ctx).SetS32(2, (*ctx).GetS32(4) >> 4); // sra $2, $4, 4
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul); // andi $2, $2, 1(0x00000001)
    }
    if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
    {
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $4, 0($16)
        goto L_00366FA4_main;
    }
    (*ctx).SetS32(3, 7); // addiu $3, $0, 7(0x00000007)
    bool branch_202_large = !((*ctx).GetU64(5) == (*ctx).GetU64(3));
    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $2, $0, $0
    if (!branch_202_large)
    {
        (*ctx).SetS32(2, (*ctx).GetS32(4) >> 4); // sra $2, $4, 4
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul); // andi $2, $2, 1(0x00000001)
    }
    if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
    {
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $4, 0($16)
        goto L_00366FA4_main;
    }
    bool branch_209_large = !((*ctx).GetU64(5) == (*ctx).GetU64(3));
    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $2, $0, $0
    if (!branch_209_large)
    {
        (*ctx).SetS32(2, (*ctx).GetS32(4) >> 4); // sra $2, $4, 4
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul); // andi $2, $2, 1(0x00000001)
    }
    bool branch_213_large = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $2, $0, $0
    if (!branch_213_large)
    {
        if ((*ctx).GetU64(5) == (*ctx).GetU64(6))
        {
            (*ctx).SetS32(2, (*ctx).GetS32(4) >> 4); // sra $2, $4, 4
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul); // andi $2, $2, 1(0x00000001)
        }
        bool branch_215_large = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $2, $0, $0
        // Here register 4 = 1 is compared with the tag. For tag 1 or tag 42, register 3 becomes
        // bit 4 of the item's word 0 (1 or 0); any other tag jumps to L_00366B88 with register 3
        // still 0.
        if (!branch_215_large)
        {
            (*ctx).SetS32(4, 1); // addiu $4, $0, 1(0x00000001)
            bool branch_222_large = (*ctx).GetU64(5) == (*ctx).GetU64(4);
            (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $3, $0, $0
            if (!branch_222_large)
            {
                (*ctx).SetS32(2, 42); // addiu $2, $0, 42(0x0000002a)
                if (!((*ctx).GetU64(5) == (*ctx).GetU64(2)))
                {
                    goto L_00366B88_main;
                }
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $2, 0($16)
            (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $3, $0, $0
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 4); // sra $2, $2, 4
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul); // andi $2, $2, 1(0x00000001)
            if ((*ctx).GetU64(2) != 0ul)
            {
                (*ctx).SetU64(3, (*ctx).GetU64(4)); // move $3, $4
            }
// A nonzero register 3 (tag 1 or 42 with bit 4 set) takes the text-scanning branch. Zero skips it
// and reaches the sub_003636D0 test after the block.
L_00366B88_main:;
            bool branch_228_large = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetS32(6, 4849664); // lui $6, 0x004A
            // Register 5 = sp, register 4 = the item. The halfword at 0x0049F628 is incremented,
            // and that address is placed at sp+0 before sub_003A8AC8 runs.
            if (!branch_228_large)
            {
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0)); // move $5, $29
                (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 4294964776u)); // lhu $3, -2520($6)
                (*ctx).SetS32(2, (*ctx).GetS32(6) + -2520); // addiu $2, $6, -2520(0xfffff628)
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // move $4, $16
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2)); // sw $2, 0($29)
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 1); // addiu $3, $3, 1(0x00000001)
                (*ctx).SetU64(31, 3566512ul); // jal 0x003A8AC8
                // Only the low 16 bits are stored, so the counter wraps from 65535 to 0. The store
                // precedes the call, so the callee sees the new value.
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(6) + 4294964776u, (ushort)((*ctx).GetU32(3))); // sh $3, -2520($6)
                sub_003A8AC8(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw $5, 0($29)
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 2u)); // lhu $6, 2($5)
                // The record layout as used below: halfword 0 is a count dropped once on every
                // exit from the scan, halfword 2 a length, halfword 4 a size, and bytes from
                // offset 8 the text. A nonzero length loads the first byte; a zero length releases
                // the record and gives result 1.
                if (!((*ctx).GetU64(6) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5) + 8u)); // lb $3, 8($5)
                }
                else
                {
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5))); // lhu $2, 0($5)
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1); // addiu $2, $2, -1(0xffffffff)
                    (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul); // andi $3, $2, 65535(0x0000ffff)
                    // Release pattern: halfword 0 minus 1 is stored back. Only when its low 16
                    // bits reach zero does sub_003AD7F8 get the word at 0x00529918, the record in
                    // register 5, and halfword 4 plus 9. Example: count 1 becomes 0 and size 20
                    // passes 29.
                    bool branch_242_large = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2))); // sh $2, 0($5)
                    if (branch_242_large)
                    {
                        goto L_00366EE8_main;
                    }
                    (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u)); // lhu $6, 4($5)
                    (*ctx).SetS32(2, 5439488); // lui $2, 0x0053
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)); // lw $4, -26344($2)
                    (*ctx).SetU64(31, 3566568ul); // jal 0x003AD7F8
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 9); // addiu $6, $6, 9(0x00000009)
                    // The release call runs only on the zero-count branch; either way the result
                    // for an empty text is 1.
                    sub_003AD7F8(ctx, ram);
                    int always_247 = 1;
                    (*ctx).SetS32(2, 1); // addiu $2, $0, 1(0x00000001)
                    if (always_247 != 0)
                    {
                        goto L_00366EEC_main;
                    }
                }
                (*ctx).SetS32(2, 48); // addiu $2, $0, 48(0x00000030)
                // First byte 48: a length below 3 (a signed compare) or a second byte other than
                // 120 sends the text to the general scan at L_00366C6C, with register 2 reloaded
                // from sp+0 on each path.
                bool branch_251_large = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                (*ctx).SetS32(4, (*ctx).GetS32(5) + 8); // addiu $4, $5, 8(0x00000008)
                if (!branch_251_large)
                {
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(6) < 3L ? 1 : 0)); // slti $2, $6, 3(0x00000003)
                    bool branch_252_large = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw $2, 0($29)
                    if (branch_252_large)
                    {
                        goto L_00366C6C_main;
                    }
                    (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5) + 9u)); // lb $3, 9($5)
                    (*ctx).SetS32(2, 120); // addiu $2, $0, 120(0x00000078)
                    bool branch_255_large = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw $2, 0($29)
                    if (branch_255_large)
                    {
                        // When the text starts with 48 then 120 and has length 3 or more,
                        // sub_00480E50 is called with register 4 = record+8, register 5 = sp+16
                        // and register 6 = 16. The word left at sp+16 is then used as a byte
                        // pointer.
                        goto L_00366C6C_main;
                    }
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 16); // addiu $5, $29, 16(0x00000010)
                    (*ctx).SetU64(31, 3566628ul); // jal 0x00480E50
                    (*ctx).SetS32(6, 16); // addiu $6, $0, 16(0x00000010)
                    sub_00480E50(ctx, ram);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u)); // lw $3, 16($29)
                    (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3))); // lb $2, 0($3)
                    // A nonzero byte at that pointer still sends the text through the general
                    // scan. A zero byte releases the record and yields result 0.
                    bool branch_259_large = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw $2, 0($29)
                    if (branch_259_large)
                    {
                        goto L_00366C6C_main;
                    }
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw $5, 0($29)
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5))); // lhu $2, 0($5)
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1); // addiu $2, $2, -1(0xffffffff)
                    (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul); // andi $3, $2, 65535(0x0000ffff)
                    bool branch_263_large = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2))); // sh $2, 0($5)
                    if (!branch_263_large)
                    {
                        (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u)); // lhu $6, 4($5)
                        (*ctx).SetS32(2, 5439488); // lui $2, 0x0053
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)); // lw $4, -26344($2)
                        (*ctx).SetU64(31, 3566688ul); // jal 0x003AD7F8
                        (*ctx).SetS32(6, (*ctx).GetS32(6) + 9); // addiu $6, $6, 9(0x00000009)
                        // This is the same release call as elsewhere, run only when the count
                        // reached zero; register 2 is then set to 0 on both branches.
                        sub_003AD7F8(ctx, ram);
                    }
                    int always_268 = 1;
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $2, $0, $0
                    if (always_268 != 0)
                    {
                        goto L_00366EEC_main;
                    }
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw $2, 0($29)
// General scan. Register 13, the seen-46 flag, starts at 0. The last text byte is read at record +
// length + 7, i.e. offset 8 + (length-1); for example, length 4 reads offset 11. Register 5 keeps
// the record for the release paths.
L_00366C6C_main:;
                (*ctx).SetU64(13, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $13, $0, $0
                (*ctx).SetS32(4, 45); // addiu $4, $0, 45(0x0000002d)
                (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 2u)); // lhu $3, 2($2)
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2)); // addu $3, $3, $2
                (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 7u)); // lb $3, 7($3)
                bool branch_273_large = (*ctx).GetU64(3) == (*ctx).GetU64(4);
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $5, $2, $0
                // A last byte of 45, 43, 101 or 46 lets the scan go on. Any other last byte needs
                // bit value 4 in the byte table at 0x00510000 - 27607 = 0x00509429, indexed by the
                // signed byte; otherwise the record is released with result 1.
                if (!branch_273_large)
                {
                    (*ctx).SetS32(2, 43); // addiu $2, $0, 43(0x0000002b)
                    bool branch_274_large = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                    (*ctx).SetS32(2, 101); // addiu $2, $0, 101(0x00000065)
                    if (!branch_274_large)
                    {
                        bool branch_276_large = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                        (*ctx).SetS32(2, 46); // addiu $2, $0, 46(0x0000002e)
                        if (!branch_276_large)
                        {
                            bool branch_277_large = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                            (*ctx).SetS32(2, 5308416); // lui $2, 0x0051
                            if (!branch_277_large)
                            {
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -27607); // addiu $2, $2, -27607(0xffff9429)
                                (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2)); // addu $2, $3, $2
                                (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2))); // lbu $3, 0($2)
                                (*ctx).SetU64(3, (*ctx).GetU64(3) & 4ul); // andi $3, $3, 4(0x00000004)
                                if (!((*ctx).GetU64(3) == (*ctx).GetU64(0)))
                                {
                                    (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5) + 8u)); // lb $3, 8($5)
                                    goto L_00366CF0_main;
                                }
                                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5))); // lhu $2, 0($5)
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1); // addiu $2, $2, -1(0xffffffff)
                                (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul); // andi $3, $2, 65535(0x0000ffff)
                                bool branch_284_large = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2))); // sh $2, 0($5)
                                if (branch_284_large)
                                {
                                    goto L_00366EE8_main;
                                }
                                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u)); // lhu $6, 4($5)
                                (*ctx).SetS32(2, 5439488); // lui $2, 0x0053
                                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)); // lw $4, -26344($2)
                                (*ctx).SetU64(31, 3566820ul); // jal 0x003AD7F8
                                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9); // addiu $6, $6, 9(0x00000009)
                                // This releases the record when the last-byte check fails;
                                // register 2 = 1 is set after the call so the callee cannot
                                // disturb it.
                                sub_003AD7F8(ctx, ram);
                                int always_289 = 1;
                                (*ctx).SetS32(2, 1); // addiu $2, $0, 1(0x00000001)
                                if (always_289 != 0)
                                {
                                    goto L_00366EEC_main;
                                }
                            }
                        }
                    }
                }
                (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5) + 8u)); // lb $3, 8($5)
// First-byte check: 46, 45 or 43 pass outright, and any other byte needs the table's value-4 bit.
// Every accepted case starts the scan at index 1 in register 7; a rejected byte goes to
// L_00366D2C, which releases the record with result 1.
L_00366CF0_main:;
                (*ctx).SetS32(2, 46); // addiu $2, $0, 46(0x0000002e)
                bool branch_291_large = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, 45); // addiu $2, $0, 45(0x0000002d)
                if (!branch_291_large)
                {
                    bool branch_292_large = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                    (*ctx).SetS32(2, 43); // addiu $2, $0, 43(0x0000002b)
                    if (!branch_292_large)
                    {
                        bool branch_293_large = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                        (*ctx).SetS32(2, 5308416); // lui $2, 0x0051
                        if (!branch_293_large)
                        {
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + -27607); // addiu $2, $2, -27607(0xffff9429)
                            (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2)); // addu $2, $3, $2
                            (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2))); // lbu $3, 0($2)
                            (*ctx).SetU64(3, (*ctx).GetU64(3) & 4ul); // andi $3, $3, 4(0x00000004)
                            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                            {
                                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5))); // lhu $2, 0($5)
                                goto L_00366D2C_main;
                            }
                        }
                    }
                }
                int always_299 = 1;
                (*ctx).SetS32(7, 1); // addiu $7, $0, 1(0x00000001)
                if (always_299 != 0)
                {
                    goto L_00366D58_main;
                }
L_00366D2C_main:;
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1); // addiu $2, $2, -1(0xffffffff)
                (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul); // andi $3, $2, 65535(0x0000ffff)
                bool branch_300_large = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2))); // sh $2, 0($5)
                if (branch_300_large)
                {
                    goto L_00366EE8_main;
                }
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u)); // lhu $6, 4($5)
                (*ctx).SetS32(2, 5439488); // lui $2, 0x0053
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)); // lw $4, -26344($2)
                (*ctx).SetU64(31, 3566928ul); // jal 0x003AD7F8
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9); // addiu $6, $6, 9(0x00000009)
                sub_003AD7F8(ctx, ram);
                int always_305 = 1;
                (*ctx).SetS32(2, 1); // addiu $2, $0, 1(0x00000001)
                if (always_305 != 0)
                {
                    goto L_00366EEC_main;
                }
// The loop runs only while index < length (signed), so a one-byte text goes straight to the final
// release and result 0. Register 6 walks the text from offset 9, register 12 holds the text start,
// registers 9 and 8 hold 43 and 45, register 10 the table, and register 11 0x00530000 for release
// calls.
L_00366D58_main:;
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 2u)); // lhu $2, 2($5)
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(7) < (*ctx).GetS64(2) ? 1 : 0)); // slt $2, $7, $2
                bool branch_306_large = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(18, 4849664); // lui $18, 0x004A
                if (!branch_306_large)
                {
                    (*ctx).SetS32(2, 5308416); // lui $2, 0x0051
                    (*ctx).SetS32(3, (*ctx).GetS32(7) + 8); // addiu $3, $7, 8(0x00000008)
                    (*ctx).SetS32(10, (*ctx).GetS32(2) + -27607); // addiu $10, $2, -27607(0xffff9429)
                    (*ctx).SetS32(6, (*ctx).GetS32(3) + (*ctx).GetS32(5)); // addu $6, $3, $5
                    (*ctx).SetS32(12, (*ctx).GetS32(5) + 8); // addiu $12, $5, 8(0x00000008)
                    (*ctx).SetS32(9, 43); // addiu $9, $0, 43(0x0000002b)
                    (*ctx).SetS32(8, 45); // addiu $8, $0, 45(0x0000002d)
                    (*ctx).SetS32(11, 5439488); // lui $11, 0x0053
                    bool branch_308;
                    do
                    {
                        (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(6))); // lb $3, 0($6)
                        (*ctx).SetS32(2, 46); // addiu $2, $0, 46(0x0000002e)
                        // Byte 46: the first one sets register 13 and moves to the next index. A
                        // later one goes to the 101 test and, since it is not 101, to the table
                        // check on the byte itself.
                        bool branch_311_large = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                        (*ctx).SetS32(2, (*ctx).GetS32(12) + (*ctx).GetS32(7)); // addu $2, $12, $7
                        if (!branch_311_large)
                        {
                            bool branch_312_large = !((*ctx).GetU64(13) == (*ctx).GetU64(0));
                            (*ctx).SetS32(4, 101); // addiu $4, $0, 101(0x00000065)
                            if (branch_312_large)
                            {
                                goto L_00366DAC_main;
                            }
                            int always_313 = 1;
                            (*ctx).SetS32(13, 1); // addiu $13, $0, 1(0x00000001)
                            if (always_313 != 0)
                            {
                                goto L_00366E68_main;
                            }
                        }
                        (*ctx).SetS32(4, 101); // addiu $4, $0, 101(0x00000065)
L_00366DAC_main:;
                        (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2))); // lb $3, 0($2)
                        // Byte 101 is handled by position. At index 1 the table alone judges it.
                        // At index 2, a first byte of 43 or 45 makes it fail. In other positions,
                        // a final 101 is accepted; otherwise the following byte must be 45, 43 or
                        // pass the table test.
                        if (!((*ctx).GetU64(3) == (*ctx).GetU64(4)))
                        {
                            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(6))); // lb $2, 0($6)
                        }
                        else
                        {
                            (*ctx).SetS32(2, 1); // addiu $2, $0, 1(0x00000001)
                            bool branch_317_large = (*ctx).GetU64(7) == (*ctx).GetU64(2);
                            (*ctx).SetS32(2, 2); // addiu $2, $0, 2(0x00000002)
                            if (!branch_317_large)
                            {
                                if (!((*ctx).GetU64(7) == (*ctx).GetU64(2)))
                                {
                                    (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 2u)); // lhu $3, 2($5)
                                }
                                else
                                {
                                    (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(5) + 8u)); // lb $2, 8($5)
                                    // Index 2 with a leading 43 (register 9) or 45 (register 8)
                                    // goes straight to the release with halfword 0 already loaded,
                                    // giving result 1.
                                    if ((*ctx).GetU64(2) == (*ctx).GetU64(9))
                                    {
                                        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5))); // lhu $2, 0($5)
                                        goto L_00366E40_main;
                                    }
                                    if ((*ctx).GetU64(2) == (*ctx).GetU64(8))
                                    {
                                        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5))); // lhu $2, 0($5)
                                        goto L_00366E40_main;
                                    }
                                    (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 2u)); // lhu $3, 2($5)
                                }
                                (*ctx).SetS32(2, (*ctx).GetS32(7) + 1); // addiu $2, $7, 1(0x00000001)
                                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(2) < (*ctx).GetS64(3) ? 1 : 0)); // slt $2, $2, $3
                                // If index+1 is not below the length, 101 is the final byte. It is
                                // accepted by jumping to the loop tail with the length reloaded
                                // into register 2.
                                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                                {
                                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 2u)); // lhu $2, 2($5)
                                    goto L_00366E6C_main;
                                }
                                (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(6) + 1u)); // lb $3, 1($6)
                                // The byte after 101: 45 or 43 is consumed without a table lookup.
                                // Anything else needs the table's value-4 bit, or the record is
                                // released with result 1.
                                if ((*ctx).GetU64(3) == (*ctx).GetU64(8))
                                {
                                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 1); // addiu $6, $6, 1(0x00000001)
                                }
                                else
                                {
                                    bool branch_327_large = (*ctx).GetU64(3) == (*ctx).GetU64(9);
                                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(10)); // addu $3, $3, $10
                                    if (!branch_327_large)
                                    {
                                        (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3))); // lbu $2, 0($3)
                                        (*ctx).SetU64(2, (*ctx).GetU64(2) & 4ul); // andi $2, $2, 4(0x00000004)
                                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                                        {
                                            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5))); // lhu $2, 0($5)
                                            goto L_00366E40_main;
                                        }
                                    }
                                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 1); // addiu $6, $6, 1(0x00000001)
                                }
                                // Registers 6 and 7 advance here and again at the loop tail, so
                                // the byte after 101 is stepped over rather than checked a second
                                // time as an ordinary byte.
                                int always_333 = 1;
                                (*ctx).SetS32(7, (*ctx).GetS32(7) + 1); // addiu $7, $7, 1(0x00000001)
                                if (always_333 != 0)
                                {
                                    goto L_00366E68_main;
                                }
                            }
                            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(6))); // lb $2, 0($6)
                        }
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(10)); // addu $2, $2, $10
                        (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2))); // lbu $3, 0($2)
                        (*ctx).SetU64(3, (*ctx).GetU64(3) & 4ul); // andi $3, $3, 4(0x00000004)
                        // Ordinary bytes (and 101 at index 1) need the table's value-4 bit. With
                        // it, the loop continues with the length in register 2; without it, the
                        // record is released.
                        if (!((*ctx).GetU64(3) == (*ctx).GetU64(0)))
                        {
                            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 2u)); // lhu $2, 2($5)
                            goto L_00366E6C_main;
                        }
                        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5))); // lhu $2, 0($5)
// This is the failure exit from inside the loop. It releases the record, sets result 1 and jumps
// past L_00366EEC, relying on register 18 set before the loop.
L_00366E40_main:;
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1); // addiu $2, $2, -1(0xffffffff)
                        (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul); // andi $3, $2, 65535(0x0000ffff)
                        bool branch_344_large = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2))); // sh $2, 0($5)
                        if (!branch_344_large)
                        {
                            (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u)); // lhu $6, 4($5)
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(11) + 4294940952u)); // lw $4, -26344($11)
                            (*ctx).SetU64(31, 3567200ul); // jal 0x003AD7F8
                            (*ctx).SetS32(6, (*ctx).GetS32(6) + 9); // addiu $6, $6, 9(0x00000009)
                            sub_003AD7F8(ctx, ram);
                        }
                        int always_349 = 1;
                        (*ctx).SetS32(2, 1); // addiu $2, $0, 1(0x00000001)
                        if (always_349 != 0)
                        {
                            goto L_00366EF0_main;
                        }
L_00366E68_main:;
                        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 2u)); // lhu $2, 2($5)
// Loop tail: the index and pointer both advance, and the loop repeats while the signed index is
// below the length. Example: length 3 visits indices 1 and 2, then stops with register 7 = 3.
L_00366E6C_main:;
                        (*ctx).SetS32(7, (*ctx).GetS32(7) + 1); // addiu $7, $7, 1(0x00000001)
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(7) < (*ctx).GetS64(2) ? 1 : 0)); // slt $2, $7, $2
                        branch_308 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(6, (*ctx).GetS32(6) + 1); // addiu $6, $6, 1(0x00000001)
                    } while (branch_308);
                }
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5))); // lhu $2, 0($5)
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1); // addiu $2, $2, -1(0xffffffff)
                (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul); // andi $3, $2, 65535(0x0000ffff)
                // The scan finished without a rejection: the record is released and the result is
                // 0.
                bool branch_345_large = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2))); // sh $2, 0($5)
                if (!branch_345_large)
                {
                    (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u)); // lhu $6, 4($5)
                    (*ctx).SetS32(2, 5439488); // lui $2, 0x0053
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)); // lw $4, -26344($2)
                    (*ctx).SetU64(31, 3567268ul); // jal 0x003AD7F8
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 9); // addiu $6, $6, 9(0x00000009)
                    // This release call is reached only when the count hit zero; register 2 is
                    // cleared afterwards so the result is 0 regardless of the call.
                    sub_003AD7F8(ctx, ram);
                }
                int always_351 = 1;
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $2, $0, $0
                if (always_351 != 0)
                {
                    goto L_00366EF0_main;
                }
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $3, 0($16)
            (*ctx).SetS32(2, (*ctx).GetS32(3) >> 4); // sra $2, $3, 4
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul); // andi $2, $2, 1(0x00000001)
            (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 1ul); // xori $2, $2, 1(0x00000001)
            // Branch for register 3 zero. With bit 4 set and a tag other than 3, the result is 1.
            // With bit 4 clear, or with tag 3, sub_003636D0 is called, and the result is 1 only
            // when it returns 7.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, (int)((*ctx).GetU32(3) >>> 25)); // srl $2, $3, 25
                (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 3ul); // xori $2, $2, 3(0x00000003)
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(2, 1); // addiu $2, $0, 1(0x00000001)
                    goto L_00366EEC_main;
                }
            }
            (*ctx).SetU64(31, 3567324ul); // jal 0x003636D0
            (*ctx).SetS32(18, 4849664); // lui $18, 0x004A
            // Register 18 is loaded before the call and used after it, relying on register 18
            // being callee-saved under the MIPS convention.
            sub_003636D0(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 7ul); // xori $2, $2, 7(0x00000007)
            // xori 7 followed by sltiu 1 maps a return value of 7 to 1 and any other value to 0.
            // Example: 7^7 = 0 < 1 gives 1, while 5^7 = 2 gives 0.
            int always_356 = 1;
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) < 1ul ? 1 : 0)); // sltiu $2, $2, 1(0x00000001)
            if (always_356 != 0)
            {
                goto L_00366EF0_main;
            }
// This is the shared landing for the failure exits that reach it from the release paths; the
// result is 1.
L_00366EE8_main:;
            (*ctx).SetS32(2, 1); // addiu $2, $0, 1(0x00000001)
        }
    }
// Register 18 = 0x004A0000 is the base for the free-list head at 0x0049F61C in both paths below.
L_00366EEC_main:;
    (*ctx).SetS32(18, 4849664); // lui $18, 0x004A
L_00366EF0_main:;
    // Result 1 goes to the marker-0 pop at L_00366F84 with the head already loaded into register
    // 5. Result 0 first calls sub_003A8808 with the item in register 4.
    bool branch_358_large = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294964764u)); // lw $5, -2532($18)
    if (branch_358_large)
    {
        goto L_00366F84_main;
    }
    (*ctx).SetU64(31, 3567360ul); // jal 0x003A8808
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // addu $4, $16, $0
    sub_003A8808(ctx, ram);
    (*ctx).SetFpuBits(1, (*ctx).GetU32(0)); // mtc1 $0, $f1
    (*ctx).Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]); // c.eq.s $f0, $f1
    // Register 5 is reloaded from the head before the branch because L_00366F84 expects it there.
    bool branch_361_large = (*ctx).Cop1Condition;
    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294964764u)); // lw $5, -2532($18)
    if (branch_361_large)
    {
        goto L_00366F84_main;
    }
    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294964764u)); // lw $16, -2532($18)
    // Marker-1 pop, as at the first one but using register 18 as the head base. A null head goes
    // to allocation at L_00366F58.
    bool branch_364_large = (*ctx).GetU64(16) == (*ctx).GetU64(0);
    (*ctx).SetS32(17, 1); // addiu $17, $0, 1(0x00000001)
    if (branch_364_large)
    {
        goto L_00366F58_main;
    }
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $2, 0($16)
    (*ctx).SetS32(3, 4849664); // lui $3, 0x004A
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u)); // lw $4, 12($16)
    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u)); // lw $5, -8332($3)
    (*ctx).SetU64(6, (*ctx).GetU64(2) | 4ul); // ori $6, $2, 4(0x00000004)
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 4294964764u, (*ctx).GetU32(4)); // sw $4, -2532($18)
// The tag-5 and tag-6/7 paths also arrive here. Register 16 is the node, register 5 the
// descriptor, register 6 the flagged word 0 and register 17 the marker; the flag is stored and the
// capacity handling at L_00366A4C or L_00366A58 is reused.
L_00366F38_main:;
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(6)); // sw $6, 0($16)
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u)); // lw $4, 4($5)
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5))); // lw $2, 0($5)
    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0)); // slt $2, $4, $2
    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
    {
        (*ctx).SetS32(2, -5); // addiu $2, $0, -5(0xfffffffb)
        // The jump carries register 2 = -5 so that L_00366A4C clears bit value 4 from register 6.
        goto L_00366A4C_main;
    }
    int always_369 = 1;
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u)); // lw $2, 8($5)
    if (always_369 != 0)
    {
        // Room in the array: register 2 takes the base and the append at L_00366A58 runs, ending
        // at the offset-12 store of register 17.
        goto L_00366A58_main;
    }
// Allocation for a marker taken from register 17, with the same calls and offset writes as at
// L_00366A78.
L_00366F58_main:;
    (*ctx).SetS32(2, 5439488); // lui $2, 0x0053
    (*ctx).SetS32(5, 16); // addiu $5, $0, 16(0x00000010)
    (*ctx).SetU64(31, 3567464ul); // jal 0x003AD6B8
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)); // lw $4, -26344($2)
    sub_003AD6B8(ctx, ram);
    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $16, $2, $0
    (*ctx).SetS32(5, 5); // addiu $5, $0, 5(0x00000005)
    (*ctx).SetU64(31, 3567480ul); // jal 0x003ACB48
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // addu $4, $16, $0
    sub_003ACB48(ctx, ram);
    (*ctx).SetS32(3, 5242880); // lui $3, 0x0050
    int always_372 = 1;
    // The marker goes to offset 12 before the jump; L_00367150 then writes offset 8 and returns
    // the node.
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(17)); // sw $17, 12($16)
    if (always_372 != 0)
    {
        goto L_00367150_main;
    }
// Marker-0 pop with the head already in register 5. The head update goes through register 18, and
// execution rejoins the shared code at L_00366AD8.
L_00366F84_main:;
    bool branch_373_large = (*ctx).GetU64(5) == (*ctx).GetU64(0);
    (*ctx).SetS32(3, 4849664); // lui $3, 0x004A
    if (branch_373_large)
    {
        goto L_00367128_main;
    }
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5))); // lw $2, 0($5)
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 12u)); // lw $4, 12($5)
    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u)); // lw $6, -8332($3)
    (*ctx).SetU64(7, (*ctx).GetU64(2) | 4ul); // ori $7, $2, 4(0x00000004)
    int always_375 = 1;
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 4294964764u, (*ctx).GetU32(4)); // sw $4, -2532($18)
    if (always_375 != 0)
    {
        goto L_00366AD8_main;
    }
// Dispatch on the item in register 16, whose word 0 is in register 4. Tag 5 with bit 4 set copies
// the item's word 12 into register 17 and pops or allocates a node carrying that value.
L_00366FA4_main:;
    (*ctx).SetS32(2, 5); // addiu $2, $0, 5(0x00000005)
    (*ctx).SetS32(3, (int)((*ctx).GetU32(4) >>> 25)); // srl $3, $4, 25
    bool branch_380_large = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $5, $0, $0
    if (!branch_380_large)
    {
        (*ctx).SetS32(2, (*ctx).GetS32(4) >> 4); // sra $2, $4, 4
        (*ctx).SetU64(5, (*ctx).GetU64(2) & 1ul); // andi $5, $2, 1(0x00000001)
    }
    bool branch_384_large = (*ctx).GetU64(5) == (*ctx).GetU64(0);
    (*ctx).SetS32(7, 4849664); // lui $7, 0x004A
    // Register 17 is read from the item before register 16 is reused for the free-list head; the
    // item is not referenced again on this path.
    if (!branch_384_large)
    {
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u)); // lw $17, 12($16)
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4294964764u)); // lw $16, -2532($7)
        bool branch_387_large = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, 4849664); // lui $3, 0x004A
        if (!branch_387_large)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $2, 0($16)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u)); // lw $4, 12($16)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u)); // lw $5, -8332($3)
            (*ctx).SetU64(6, (*ctx).GetU64(2) | 4ul); // ori $6, $2, 4(0x00000004)
            int always_392 = 1;
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4294964764u, (*ctx).GetU32(4)); // sw $4, -2532($7)
            if (always_392 != 0)
            {
                goto L_00366F38_main;
            }
        }
        (*ctx).SetS32(2, 5439488); // lui $2, 0x0053
        (*ctx).SetS32(5, 16); // addiu $5, $0, 16(0x00000010)
        (*ctx).SetU64(31, 3567612ul); // jal 0x003AD6B8
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)); // lw $4, -26344($2)
        sub_003AD6B8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $16, $2, $0
        (*ctx).SetS32(5, 5); // addiu $5, $0, 5(0x00000005)
        (*ctx).SetU64(31, 3567628ul); // jal 0x003ACB48
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // addu $4, $16, $0
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(3, 5242880); // lui $3, 0x0050
        int always_403 = 1;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(17)); // sw $17, 12($16)
        if (always_403 != 0)
        {
            goto L_00367150_main;
        }
    }
    (*ctx).SetS32(2, 6); // addiu $2, $0, 6(0x00000006)
    // Only tag 6 or tag 7 with bit 4 set reaches sub_003A8808. Every other combination, including
    // those tags with bit 4 clear, ends at the marker-0 pop at L_003670C0 with register 8 set.
    bool branch_406_large = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $5, $0, $0
    if (!branch_406_large)
    {
        (*ctx).SetS32(2, (*ctx).GetS32(4) >> 4); // sra $2, $4, 4
        (*ctx).SetU64(5, (*ctx).GetU64(2) & 1ul); // andi $5, $2, 1(0x00000001)
    }
    bool branch_410_large = !((*ctx).GetU64(5) == (*ctx).GetU64(0));
    (*ctx).SetS32(2, 7); // addiu $2, $0, 7(0x00000007)
    if (!branch_410_large)
    {
        bool branch_411_large = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // addu $5, $0, $0
        if (!branch_411_large)
        {
            (*ctx).SetS32(2, (*ctx).GetS32(4) >> 4); // sra $2, $4, 4
            (*ctx).SetU64(5, (*ctx).GetU64(2) & 1ul); // andi $5, $2, 1(0x00000001)
        }
        bool branch_415_large = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        (*ctx).SetS32(8, 4849664); // lui $8, 0x004A
        if (branch_415_large)
        {
            goto L_003670C0_main;
        }
    }
    (*ctx).SetU64(31, 3567700ul); // jal 0x003A8808
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // addu $4, $16, $0
    // This is the same float test as before. F0 equal to +0.0 gives marker 0 via L_00366AB8, with
    // register 8 set first; otherwise a marker-1 node is popped or allocated.
    sub_003A8808(ctx, ram);
    (*ctx).SetFpuBits(1, (*ctx).GetU32(0)); // mtc1 $0, $f1
    (*ctx).Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]); // c.eq.s $f0, $f1
    bool branch_420_large = (*ctx).Cop1Condition;
    (*ctx).SetS32(8, 4849664); // lui $8, 0x004A
    if (branch_420_large)
    {
        goto L_00366AB8_main;
    }
    (*ctx).SetS32(7, 4849664); // lui $7, 0x004A
    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4294964764u)); // lw $16, -2532($7)
    // Marker-1 pop through register 7; a non-null head rejoins at L_00366F38, and a null head
    // falls through to allocation.
    bool branch_424_large = (*ctx).GetU64(16) == (*ctx).GetU64(0);
    (*ctx).SetS32(17, 1); // addiu $17, $0, 1(0x00000001)
    if (!branch_424_large)
    {
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))); // lw $2, 0($16)
        (*ctx).SetS32(3, 4849664); // lui $3, 0x004A
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u)); // lw $4, 12($16)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u)); // lw $5, -8332($3)
        (*ctx).SetU64(6, (*ctx).GetU64(2) | 4ul); // ori $6, $2, 4(0x00000004)
        int always_430 = 1;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4294964764u, (*ctx).GetU32(4)); // sw $4, -2532($7)
        if (always_430 != 0)
        {
            goto L_00366F38_main;
        }
    }
    (*ctx).SetS32(2, 5439488); // lui $2, 0x0053
    (*ctx).SetS32(5, 16); // addiu $5, $0, 16(0x00000010)
    (*ctx).SetU64(31, 3567780ul); // jal 0x003AD6B8
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)); // lw $4, -26344($2)
    // This allocation passes the word at 0x00529918 with 16, then the node with 5 to sub_003ACB48;
    // register 17 = 1 is stored at offset 12.
    sub_003AD6B8(ctx, ram);
    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $16, $2, $0
    (*ctx).SetS32(5, 5); // addiu $5, $0, 5(0x00000005)
    (*ctx).SetU64(31, 3567796ul); // jal 0x003ACB48
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // addu $4, $16, $0
    sub_003ACB48(ctx, ram);
    (*ctx).SetS32(3, 5242880); // lui $3, 0x0050
    int always_441 = 1;
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(17)); // sw $17, 12($16)
    if (always_441 != 0)
    {
        goto L_00367150_main;
    }
// Marker-0 pop with register 8 as the head base. The flag store, capacity test and append mirror
// L_00366AB8.
L_003670C0_main:;
    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 4294964764u)); // lw $5, -2532($8)
    bool branch_444_large = (*ctx).GetU64(5) == (*ctx).GetU64(0);
    (*ctx).SetS32(3, 4849664); // lui $3, 0x004A
    if (branch_444_large)
    {
        goto L_00367128_main;
    }
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5))); // lw $2, 0($5)
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 12u)); // lw $4, 12($5)
    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u)); // lw $6, -8332($3)
    (*ctx).SetU64(7, (*ctx).GetU64(2) | 4ul); // ori $7, $2, 4(0x00000004)
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(8) + 4294964764u, (*ctx).GetU32(4)); // sw $4, -2532($8)
    // The flagged word 0 is stored before the capacity test; the full case then overwrites it with
    // the bit cleared.
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(7)); // sw $7, 0($5)
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u)); // lw $4, 4($6)
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))); // lw $2, 0($6)
    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0)); // slt $2, $4, $2
    if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
    {
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u)); // lw $2, 8($6)
        goto L_00367108_main;
    }
    (*ctx).SetS32(2, -5); // addiu $2, $0, -5(0xfffffffb)
// Full array: bit value 4 is cleared again, as at L_00366A4C, here on the node held in register 5.
L_003670FC_main:;
    (*ctx).SetU64(2, (*ctx).GetU64(7) & (*ctx).GetU64(2)); // and $2, $7, $2
    int always_455 = 1;
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2)); // sw $2, 0($5)
    if (always_455 != 0)
    {
        goto L_0036711C_main;
    }
// Append at base + count*4 with count+1 written back, as at L_00366A58, but with the node in
// register 5 and the descriptor in register 6.
L_00367108_main:;
    (*ctx).SetS32(3, (int)((*ctx).GetU32(4) << 2)); // sll $3, $4, 2
    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1); // addiu $4, $4, 1(0x00000001)
    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2)); // addu $3, $3, $2
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(5)); // sw $5, 0($3)
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 4u, (*ctx).GetU32(4)); // sw $4, 4($6)
// Marker-0 result: offset 12 is cleared through register 0 and the node is returned in register 2.
// This pop path does not write offset 8.
L_0036711C_main:;
    (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0)); // addu $2, $5, $0
    int always_462 = 1;
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 12u, (*ctx).GetU32(0)); // sw $0, 12($5)
    if (always_462 != 0)
    {
        goto L_0036715C_main;
    }
// Allocation fallback for marker 0: the same two calls as the other allocation sites, then offset
// 12 is set to zero.
L_00367128_main:;
    (*ctx).SetS32(2, 5439488); // lui $2, 0x0053
    (*ctx).SetS32(5, 16); // addiu $5, $0, 16(0x00000010)
    (*ctx).SetU64(31, 3567928ul); // jal 0x003AD6B8
    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)); // lw $4, -26344($2)
    sub_003AD6B8(ctx, ram);
    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // addu $16, $2, $0
    (*ctx).SetS32(5, 5); // addiu $5, $0, 5(0x00000005)
    (*ctx).SetU64(31, 3567944ul); // jal 0x003ACB48
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // addu $4, $16, $0
    sub_003ACB48(ctx, ram);
    (*ctx).SetS32(3, 5242880); // lui $3, 0x0050
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(0)); // sw $0, 12($16)
// Reached only by allocated nodes: offset 8 receives 0x00500000 - 32320 = 0x004F81C0 and the node
// is returned. Popped nodes skip this store.
L_00367150_main:;
    (*ctx).SetS32(3, (*ctx).GetS32(3) + -32320); // addiu $3, $3, -32320(0xffff81c0)
    (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // addu $2, $16, $0
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(3)); // sw $3, 8($16)
// Epilogue shared by every exit after the frame was opened. It restores registers 16-18 as 128-bit
// values, the return address and the stack pointer, in that order.
L_0036715C_main:;
    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u)); // lq $16, 80($29)
    (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u)); // lq $17, 64($29)
    (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u)); // lq $18, 48($29)
    (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u)); // ld $31, 32($29)
    (*ctx).SetS32(29, (*ctx).GetS32(29) + 96); // addiu $29, $29, 96(0x00000060)
    // The restored register 31 goes to OnReturn, which receives the guest address this routine
    // returns to.
    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    return;
}
}
