/*
 * Runs four MIPS-style routines on a CpuContext register file and a ram byte buffer, with
 * arguments in $4-$10, results in $2, the stack pointer in $29 and the return address in $31. Each
 * routine first lets RuntimeDispatcher.CheckEntry take over its entry address and ends by handing
 * $31 to RuntimeDispatcher.OnReturn. All four finish the same way: an object pointer is appended
 * to an array whose count is at word 0 and base at word 8 of a caller-supplied structure, and the
 * object is then called through the table at its +8, with $5, $6 and $7 set to the same three
 * constants. sub_00378B88 and sub_00378C08 pick that object from a table at offset 0x38 of the
 * structure, using one or two bytes read from a stream cursor. sub_003789D0 and sub_00378C98
 * instead read a 4-aligned word from the stream and have sub_003B5168 build a record from it into
 * the stack slot at 0($29). They then swap that record into a holder, adjusting 16-bit counts as
 * they go.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    // Function: sub_003789D0
    public static void sub_003789D0(CpuContext* ctx, byte* ram)
    {
        // $4 is the append target and $5 points to a stream cursor word. The node is taken from a
        // global slot, or obtained through sub_003AD6B8 and sub_003A4BC0 when that slot is zero.
        // It then receives a fresh record from sub_003B5168, is appended to the target array and
        // is called through its table. When CheckEntry returns true, the rest of the body is
        // skipped, so nothing is saved or changed.
        if (RuntimeDispatcher.CheckEntry(0x003789D0, ctx, ram)) return;
        // Sets up a 96-byte frame. $16-$19 are saved as full 128-bit values at 0x50 down to 0x20
        // and $31 at 0x10, and word 0 is left free for sub_003B5168 to fill.
        ctx->SetS32(29, ctx->GetS32(29) + -96);                    // addiu $29, $29, -0x60
        // Together with the ori below, this gives $6 a mask whose low 32 bits are 0xFFFFFFFC, so
        // ANDing with it clears only the two lowest bits.
        ctx->SetS32(6, -65536);                    // lui $6, 0xffff
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); // sq $16, 0x50($29)
        ctx->SetU64(6, ctx->GetU64(6) | 65532);              // ori $6, $6, 0xfffc
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); // sq $18, 0x30($29)
        ctx->SetS32(7, 4849664);                    // lui $7, 0x4a00
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19)); // sq $19, 0x20($29)
        // $18 keeps the first argument across the calls below, because $4 is reused as an argument
        // register.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));                // daddu $18, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); // sq $17, 0x40($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));                 // sd $31, 0x10($29)
        // $16 gets the word held in the global slot at 0x4a000000 - 0x9c0; zero there selects the
        // allocation path.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964800)); // lw $16, -0x9c0($7)
        // Rounds the cursor up to a multiple of 4 into $19 and moves the cursor past that word.
        // For example, cursor 0x1001 gives (0x1001 + 3) & ~3 = 0x1004 and stores 0x1008, while an
        // aligned 0x1004 stays 0x1004.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));                 // lw $3, 0x0($5)
        ctx->SetS32(3, ctx->GetS32(3) + 3);                    // addiu $3, $3, 0x3
        ctx->SetU64(19, ctx->GetU64(3) & ctx->GetU64(6));              // and $19, $3, $6
        ctx->SetS32(2, ctx->GetS32(19) + 4);                   // addiu $2, $19, 0x4
        // The zero test is taken here, but the cursor store on the next line runs on both paths,
        // as the branch delay-slot instruction.
        bool vif0BusyInit = ctx->GetU64(16) == ctx->GetU64(0);  // beq $16, $0, 0x378a90
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));                   // sw $2, 0x0($5)
        if (!vif0BusyInit)
        {
            // Unlinks the node: the global slot receives the node's +16 word, and the node's word
            // 0 is written back with bit 0x4 set.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));                // lw $2, 0x0($16)
            ctx->SetS32(3, 4849664);                    // lui $3, 0x4a00
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));           // lw $4, 0x10($16)
            // $5 points to a bounded list read from the global at 0x4a000000 - 0x208c: capacity at
            // word 0, count at word 4, array base at word 8.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));    // lw $5, -0x208c($3)
            ctx->SetU64(6, ctx->GetU64(2) | 4);               // ori $6, $2, 0x4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964800, ctx->GetU32(4));                 // sw $4, -0x9c0($7)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));                 // sw $6, 0x0($16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));             // lw $4, 0x4($5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));                 // lw $2, 0x0($5)
            // A signed count below capacity means there is room. For example, count 2 with
            // capacity 8 stores the node at base + 8 and raises the count to 3.
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));       // slt $2, $4, $2
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));         // lw $2, 0x8($5)
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);                  // sll $3, $4, 2
                ctx->SetS32(4, ctx->GetS32(4) + 1);                    // addiu $4, $4, 0x1
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));                   // addu $3, $3, $2
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));                 // sw $16, 0x0($3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));                 // sw $4, 0x4($5)
            }
            else
            {
                // -5 has every bit set except 0x4. On a full list the node's word 0 is rewritten
                // with that bit cleared, so bit 0x4 stays set only when the node went into the
                // list.
                ctx->SetS32(2, -5);                    // li $2, -5
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));                  // and $2, $6, $2
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));                 // sw $2, 0x0($16)
            }
            // $17 = node + 12 is the argument to sub_00364250. A zero result in $2 leads to
            // sub_003B3B98 being called with ($17, 0) before going on.
            ctx->SetS32(17, ctx->GetS32(16) + 12);                 // addiu $17, $16, 0xc
            // $31 receives the return address before the argument line that follows it. That line
            // stands for the MIPS delay slot, which runs before the call.
            ctx->SetU64(31, 3639924);                   // jal 0x364250
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));                // daddu $4, $17, $0
            sub_00364250(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // Both outcomes reload $5 with the aligned stream word at $19, the argument
                // sub_003B5168 takes below.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));                // lw $5, 0x0($19)
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));                // daddu $4, $17, $0
                ctx->SetU64(31, 3639944);                   // jal 0x3b3b98
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));                 // daddu $5, $0, $0
                sub_003B3B98(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));                // lw $5, 0x0($19)
            }
        }
        else
        {
            // Empty-slot path: sub_003AD6B8 is called with the global word at 0x53000000 - 0x66e8
            // and 20. Its $2 result is handed to sub_003A4BC0, and that result becomes the node in
            // $16.
            ctx->SetS32(2, 5439488);                   // lui $2, 0x5300
            ctx->SetS32(5, 20);                   // li $5, 20
            ctx->SetU64(31, 3639968);                   // jal 0x3ad6b8
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));    // lw $4, -0x66e8($2)
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(31, 3639976);                   // jal 0x3a4bc0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));                 // daddu $4, $2, $0
            sub_003A4BC0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));                // daddu $16, $2, $0
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));                // lw $5, 0x0($19)
        }
        // sub_003B5168 gets $4 = $29, the frame's word 0, and $5 = the aligned stream word; the
        // record it leaves at 0($29) is used next.
        ctx->SetU64(31, 3639992);                   // jal 0x3b5168
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                // daddu $4, $29, $0
        sub_003B5168(ctx, ram);
        // Raises the new record's 16-bit count at offset 0 by one; the halfword store wraps 0xFFFF
        // to 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));                // lw $3, 0x0($29)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));         // lhu $2, 0x0($3)
        ctx->SetS32(2, ctx->GetS32(2) + 1);                    // addiu $2, $2, 0x1
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));                // sh $2, 0x0($3)
        // Lowers the count of the record currently held at node + 12. The andi checks only the low
        // 16 bits, so 1 becomes 0 and triggers the call below, while 0 becomes 0xFFFF and does
        // not.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));           // lw $5, 0xc($16)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));         // lhu $2, 0x0($5)
        ctx->SetS32(2, ctx->GetS32(2) + -1);                   // addiu $2, $2, -0x1
        ctx->SetU64(3, ctx->GetU64(2) & 65535);              // andi $3, $2, 0xffff
        bool recordReady = !(ctx->GetU64(3) == ctx->GetU64(0));  // bne $3, $0, 0x378af4
        // The lowered count is stored whether or not the call follows, again as the delay-slot
        // instruction.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));                // sh $2, 0x0($5)
        if (!recordReady)
        {
            // sub_003AD7F8 receives the global word at 0x53000000 - 0x66e8, the record in $5, and
            // the record's halfword at offset 4 plus 9; for example, 23 at offset 4 passes 32.
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));     // lhu $6, 0x4($5)
            ctx->SetS32(2, 5439488);                   // lui $2, 0x5300
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));    // lw $4, -0x66e8($2)
            ctx->SetU64(31, 3640052);                   // jal 0x3ad7f8
            ctx->SetS32(6, ctx->GetS32(6) + 9);                    // addiu $6, $6, 0x9
            sub_003AD7F8(ctx, ram);
        }
        // The order of steps matters. The old record's count was lowered first, then node + 12
        // takes the new record from the stack slot, then the new record's count is lowered again.
        // That last step undoes the earlier increment and makes the call if the count reaches
        // zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));                // lw $2, 0x0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));               // sw $2, 0xc($16)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));                // lw $5, 0x0($29)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));         // lhu $2, 0x0($5)
        ctx->SetS32(2, ctx->GetS32(2) + -1);                   // addiu $2, $2, -0x1
        ctx->SetU64(3, ctx->GetU64(2) & 65535);              // andi $3, $2, 0xffff
        bool advanceReady = !(ctx->GetU64(3) == ctx->GetU64(0)); // bne $3, $0, 0x378b28
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));                // sh $2, 0x0($5)
        if (!advanceReady)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));     // lhu $6, 0x4($5)
            ctx->SetS32(2, 5439488);                   // lui $2, 0x5300
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));    // lw $4, -0x66e8($2)
            ctx->SetU64(31, 3640104);                   // jal 0x3ad7f8
            ctx->SetS32(6, ctx->GetS32(6) + 9);                    // addiu $6, $6, 0x9
            sub_003AD7F8(ctx, ram);
        }
        // Appends the node at array[count] of the first argument. For example, count 3 with base B
        // writes to B + 12 and stores 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));                // lw $3, 0x0($18)
        // $5, $6 and $7 are set to fixed values only as arguments for the indirect call at the
        // end.
        ctx->SetS32(5, 5111808);                   // lui $5, 0x4e00
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));            // lw $4, 0x8($18)
        ctx->SetS32(6, 5111808);                   // lui $6, 0x4e00
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);                  // sll $2, $3, 2
        ctx->SetS32(5, ctx->GetS32(5) + -6480);                // addiu $5, $5, -0x1950
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));                   // addu $2, $2, $4
        ctx->SetS32(3, ctx->GetS32(3) + 1);                    // addiu $3, $3, 0x1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));                 // sw $16, 0x0($2)
        ctx->SetS32(6, ctx->GetS32(6) + -6424);                // addiu $6, $6, -0x1918
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));                // sw $3, 0x0($18)
        ctx->SetS32(7, 138);                   // li $7, 138
        // Indirect call through the node's +8 table: the signed halfword at table + 8 is added to
        // the node to form $4, and the word at table + 12 is the target. For example, an offset of
        // -4 with node N passes N - 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));            // lw $2, 0x8($16)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));      // lh $4, 0x8($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));            // lw $3, 0xc($2)
        uint vuCode12 = ctx->GetU32(3);
        ctx->SetU64(31, 3640172);                   // jalr $3
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));                  // addu $4, $16, $4
        RuntimeDispatcher.CallIndirect(vuCode12, ctx, ram);
        // Restores $16-$19 and $31 from the slots used at entry and frees the 96 bytes before $31
        // goes to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $16, 0x50($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $17, 0x40($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $18, 0x30($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $19, 0x20($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));                 // ld $31, 0x10($29)
        ctx->SetS32(29, ctx->GetS32(29) + 96);                 // addiu $29, $29, 0x60
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00378B88
    public static void sub_00378B88(CpuContext* ctx, byte* ram)
    {
        // Reads one byte from the stream whose cursor word is at $5 and uses it to pick an object
        // from the table at $4 + 0x38. The object is appended to the array at $4 and called
        // through its table. Only $31 is saved, in a 16-byte frame, because no saved register is
        // used.
        if (RuntimeDispatcher.CheckEntry(0x00378B88, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);                    // addiu $29, $29, -0x10
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));                 // daddu $3, $5, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));                 // sd $31, 0x0($29)
        ctx->SetS32(5, 5111808);                   // lui $5, 0x4e00
        ctx->SetS32(6, 5111808);                   // lui $6, 0x4e00
        ctx->SetS32(5, ctx->GetS32(5) + -6480);                // addiu $5, $5, -0x1950
        // Fetches the byte: the cursor is read into $2, one byte is loaded, and the cursor is
        // advanced by one and written back. A byte of 5 selects the entry at table + 20.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));                 // lw $2, 0x0($3)
        ctx->SetS32(6, ctx->GetS32(6) + -6424);                // addiu $6, $6, -0x1918
        ctx->SetS32(7, 138);                   // li $7, 138
        ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));          // lbu $8, 0x0($2)
        ctx->SetS32(2, ctx->GetS32(2) + 1);                    // addiu $2, $2, 0x1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));                 // sw $2, 0x0($3)
        ctx->SetS32(8, (int)ctx->GetU32(8) << 2);                  // sll $8, $8, 2
        // $8 = table + byte*4 addresses the entry, and the pointer loaded from it into $9 is the
        // object that is appended and called.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));            // lw $2, 0x38($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));                 // lw $3, 0x0($4)
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));            // lw $10, 0x8($4)
        ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));                   // addu $8, $8, $2
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));                 // lw $9, 0x0($8)
        // Appends the object at array[count] and stores count + 1. For example, count 7 with base
        // B writes to B + 28 and stores 8.
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);                  // sll $2, $3, 2
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(10));                  // addu $2, $2, $10
        ctx->SetS32(3, ctx->GetS32(3) + 1);                    // addiu $3, $3, 0x1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(9));                 // sw $9, 0x0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));                 // sw $3, 0x0($4)
        // Same dispatch as the other routines: $4 = object + the signed halfword at table + 8, and
        // the target is the word at table + 12.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8));             // lw $2, 0x8($9)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));      // lh $4, 0x8($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));            // lw $3, 0xc($2)
        uint vuCode13 = ctx->GetU32(3);
        ctx->SetU64(31, 3640312);                   // jalr $3
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));                   // addu $4, $9, $4
        RuntimeDispatcher.CallIndirect(vuCode13, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));                 // ld $31, 0x0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 16);                 // addiu $29, $29, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00378C08
    public static void sub_00378C08(CpuContext* ctx, byte* ram)
    {
        // Works like sub_00378B88, except the index is a 16-bit little-endian value built from two
        // stream bytes, so it can reach table entries up to 65535.
        if (RuntimeDispatcher.CheckEntry(0x00378C08, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);                    // addiu $29, $29, -0x10
        // $9 first holds the cursor pointer and is later overwritten with the selected object, so
        // the cursor is written back before the table lookup.
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));                 // daddu $9, $5, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));                 // sd $31, 0x0($29)
        ctx->SetS32(5, 5111808);                   // lui $5, 0x4e00
        ctx->SetS32(6, 5111808);                   // lui $6, 0x4e00
        ctx->SetS32(5, ctx->GetS32(5) + -6480);                // addiu $5, $5, -0x1950
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));                 // lw $2, 0x0($9)
        ctx->SetS32(6, ctx->GetS32(6) + -6424);                // addiu $6, $6, -0x1918
        ctx->SetS32(7, 138);                   // li $7, 138
        // Reads the low byte, then the high byte. For example, bytes 0x34 and 0x12 give 0x34 |
        // 0x1200 = 0x1234, which scales to offset 0x48D0 into the table, and the cursor advances
        // by 2.
        ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));          // lbu $8, 0x0($2)
        ctx->SetS32(2, ctx->GetS32(2) + 1);                    // addiu $2, $2, 0x1
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));          // lbu $3, 0x0($2)
        ctx->SetS32(2, ctx->GetS32(2) + 1);                    // addiu $2, $2, 0x1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));                 // sw $2, 0x0($9)
        ctx->SetS32(3, (int)ctx->GetU32(3) << 8);                  // sll $3, $3, 8
        ctx->SetU64(8, ctx->GetU64(8) | ctx->GetU64(3));       // or $8, $8, $3
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));            // lw $2, 0x38($4)
        ctx->SetS32(8, (int)ctx->GetU32(8) << 2);                  // sll $8, $8, 2
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));                 // lw $3, 0x0($4)
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));            // lw $10, 0x8($4)
        ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));                   // addu $8, $8, $2
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));                 // lw $9, 0x0($8)
        // Appends to the array at $4 as in sub_00378B88, with the count at word 0 going up by one.
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);                  // sll $2, $3, 2
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(10));                  // addu $2, $2, $10
        ctx->SetS32(3, ctx->GetS32(3) + 1);                    // addiu $3, $3, 0x1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(9));                 // sw $9, 0x0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));                 // sw $3, 0x0($4)
        // $4 = object + the signed halfword at table + 8, and the call goes to the word at table +
        // 12.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8));             // lw $2, 0x8($9)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));      // lh $4, 0x8($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));            // lw $3, 0xc($2)
        uint vuCode14 = ctx->GetU32(3);
        ctx->SetU64(31, 3640456);                   // jalr $3
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));                   // addu $4, $9, $4
        RuntimeDispatcher.CallIndirect(vuCode14, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));                 // ld $31, 0x0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 16);                 // addiu $29, $29, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00378C98
    public static void sub_00378C98(CpuContext* ctx, byte* ram)
    {
        // Reads an aligned word from the stream structure at $5 and has sub_003B5168 build a
        // record from it into the stack slot. That record is swapped into the global slot at
        // 0x53000000 - 0x6730, with count handling. An object is then obtained from sub_00367848,
        // appended to the array at $4 and called through its table. $17 keeps $4 and $16 keeps $5
        // across the calls.
        if (RuntimeDispatcher.CheckEntry(0x00378C98, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);                    // addiu $29, $29, -0x60
        // Builds the same mask as in sub_003789D0 (low 32 bits 0xFFFFFFFC), used below to align
        // the cursor.
        ctx->SetS32(2, -65536);                    // lui $2, 0xffff
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); // sq $16, 0x50($29)
        ctx->SetU64(2, ctx->GetU64(2) | 65532);              // ori $2, $2, 0xfffc
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); // sq $17, 0x40($29)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));                // daddu $16, $5, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); // sq $18, 0x30($29)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));                // daddu $17, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19)); // sq $19, 0x20($29)
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                // daddu $4, $29, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));                 // sd $31, 0x10($29)
        // $18 keeps the 0x53000000 base for the global slot accesses, and $19 holds the slot's own
        // address, later passed to sub_00367848 in $7.
        ctx->SetS32(18, 5439488);                   // lui $18, 0x5300
        ctx->SetS32(19, ctx->GetS32(18) + -26416);             // addiu $19, $18, -0x6730
        // Aligns the cursor up to 4 into $3 and stores $3 + 4 back. For example, 0x2002 becomes
        // 0x2004 and the cursor becomes 0x2008.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));                // lw $3, 0x0($16)
        ctx->SetS32(3, ctx->GetS32(3) + 3);                    // addiu $3, $3, 0x3
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));              // and $3, $3, $2
        ctx->SetS32(2, ctx->GetS32(3) + 4);                    // addiu $2, $3, 0x4
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));                 // sw $2, 0x0($16)
        ctx->SetU64(31, 3640552);                   // jal 0x3b5168
        // This delay-slot instruction runs before sub_003B5168, so $5 is the aligned stream word;
        // $4 was already set to $29.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));                 // lw $5, 0x0($3)
        sub_003B5168(ctx, ram);
        // Raises the new record's 16-bit count at offset 0 by one.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));                // lw $3, 0x0($29)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));         // lhu $2, 0x0($3)
        ctx->SetS32(2, ctx->GetS32(2) + 1);                    // addiu $2, $2, 0x1
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));                // sh $2, 0x0($3)
        // Lowers the count of the record held in the global slot. If the low 16 bits reach zero,
        // sub_003AD7F8 is called with that record and its offset-4 halfword plus 9.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294940880));   // lw $5, -0x6730($18)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));         // lhu $2, 0x0($5)
        ctx->SetS32(2, ctx->GetS32(2) + -1);                   // addiu $2, $2, -0x1
        ctx->SetU64(3, ctx->GetU64(2) & 65535);              // andi $3, $2, 0xffff
        bool recordReady = !(ctx->GetU64(3) == ctx->GetU64(0)); // bne $3, $0, 0x378d24
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));                // sh $2, 0x0($5)
        if (!recordReady)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));     // lhu $6, 0x4($5)
            ctx->SetS32(2, 5439488);                   // lui $2, 0x5300
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));    // lw $4, -0x66e8($2)
            ctx->SetU64(31, 3640612);                   // jal 0x3ad7f8
            ctx->SetS32(6, ctx->GetS32(6) + 9);                    // addiu $6, $6, 0x9
            sub_003AD7F8(ctx, ram);
        }
        // The global slot takes the new record only after the old one is handled. The new record's
        // count is then lowered once, undoing the increment and making the same call if it reaches
        // zero.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));                // lw $5, 0x0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294940880, ctx->GetU32(5));       // sw $5, -0x6730($18)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));         // lhu $2, 0x0($5)
        ctx->SetS32(2, ctx->GetS32(2) + -1);                   // addiu $2, $2, -0x1
        ctx->SetU64(3, ctx->GetU64(2) & 65535);              // andi $3, $2, 0xffff
        bool advanceReady = !(ctx->GetU64(3) == ctx->GetU64(0)); // bne $3, $0, 0x378d54
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));                // sh $2, 0x0($5)
        if (!advanceReady)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));     // lhu $6, 0x4($5)
            ctx->SetS32(2, 5439488);                   // lui $2, 0x5300
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));    // lw $4, -0x66e8($2)
            ctx->SetU64(31, 3640660);                   // jal 0x3ad7f8
            ctx->SetS32(6, ctx->GetS32(6) + 9);                    // addiu $6, $6, 0x9
            sub_003AD7F8(ctx, ram);
        }
        // sub_00367848 receives $4 = the array holder, $5 and $6 = the words at +4 and +8 of the
        // stream structure, $7 = the global slot's address, $8 = 1, $9 = 1 and $10 = 0. Its $2
        // result is the object that is appended and called.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));            // lw $6, 0x8($16)
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));                // daddu $7, $19, $0
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));            // lw $5, 0x4($16)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));                // daddu $4, $17, $0
        ctx->SetS32(8, 1);                     // li $8, 1
        ctx->SetS32(9, 1);                     // li $9, 1
        ctx->SetU64(31, 3640692);                   // jal 0x367848
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));                // daddu $10, $0, $0
        sub_00367848(ctx, ram);
        // Appends the returned object at array[count] of the holder and stores count + 1. For
        // example, count 0 with base B writes to B and stores 1.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));                // lw $4, 0x0($17)
        ctx->SetS32(5, 5111808);                   // lui $5, 0x4e00
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));            // lw $7, 0x8($17)
        ctx->SetS32(6, 5111808);                   // lui $6, 0x4e00
        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);                  // sll $3, $4, 2
        ctx->SetS32(5, ctx->GetS32(5) + -6480);                // addiu $5, $5, -0x1950
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));                   // addu $3, $3, $7
        ctx->SetS32(4, ctx->GetS32(4) + 1);                    // addiu $4, $4, 0x1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));                 // sw $2, 0x0($3)
        ctx->SetS32(6, ctx->GetS32(6) + -6424);                // addiu $6, $6, -0x1918
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(4));                // sw $4, 0x0($17)
        ctx->SetS32(7, 138);                   // li $7, 138
        // $8 carries the call target because $3 holds the table pointer. $4 = object + the signed
        // halfword at table + 8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));             // lw $3, 0x8($2)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));      // lh $4, 0x8($3)
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));            // lw $8, 0xc($3)
        uint vuCode15 = ctx->GetU32(8);
        ctx->SetU64(31, 3640760);                   // jalr $8
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));                   // addu $4, $2, $4
        RuntimeDispatcher.CallIndirect(vuCode15, ctx, ram);
        // Restores $16-$19 and $31 and frees the 96-byte frame before returning through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $16, 0x50($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $17, 0x40($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $18, 0x30($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $19, 0x20($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));                 // ld $31, 0x10($29)
        ctx->SetS32(29, ctx->GetS32(29) + 96);                 // addiu $29, $29, 0x60
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
