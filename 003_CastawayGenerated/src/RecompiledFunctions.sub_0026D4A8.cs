/*
 * Builds eighteen records in a fixed order for the object passed in $4, registers each one with
 * that object, and then runs a few calls and stores on the object. The object pointer stays in $17
 * for the whole routine. Each record comes back from sub_003C03B0 for a size given in $4, and is
 * filled either by direct stores or by sub_00271670 or sub_00266868. Its pointer is kept in a
 * stack slot between 32($29) and 100($29), and sub_0026EEB8 is called with (object, record). When
 * that call returns zero, the record pointer is appended to a growable array whose header is at
 * object+44, and the object is written back into the record at offset 8. The append is done inline
 * or through sub_0026E538.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes all arguments and results through the register file in ctx and reaches emulated memory
    /// only through ram. On entry $4 holds the object pointer. The C# method returns nothing;
    /// whatever the routine produces is left in ctx registers or in emulated memory.
    /// </summary>
    public static unsafe void sub_0026D4A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the whole body is skipped, so none
        // of the register or memory changes below take place on that path.
        if (RuntimeDispatcher.CheckEntry(0x0026D4A8, ctx, ram)) return;
        // Reserves a 176-byte frame. The save area at 112..175 and the eighteen record slots at
        // 32..100 all lie inside it, and the matching +176 in the epilogue must stay in step with
        // this value.
        ctx->SetS32(29, ctx->GetS32(29) + -176);                                 // addiu $29, $29, -176
        // $17, $16 and $18 are saved as full 128-bit values because each is later loaded with
        // something that must survive many calls: the object, a record pointer, and a fixed page
        // base. They are restored from the same offsets just before returning.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));  // sq $17, 144($29)
        // $17 becomes the object pointer for the rest of the routine. Every registration call,
        // array update and back-link reads it, and $4 is overwritten almost at once, so the object
        // would be lost without this copy.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));       // addu $17, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));  // sq $16, 160($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));  // sq $18, 128($29)
        // The return address must be saved before the first call, because each SetU64(31, ...)
        // below overwrites $31 with a local link address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));  // sd $31, 112($29)
        // Each call follows the same three steps: the link address goes into $31, the next line
        // runs as the original delay slot, and then the callee is invoked. The delay-slot line
        // here is the size in $4. Moving a delay-slot line after its call would change the
        // argument the callee sees.
        ctx->SetU64(31, 0x0026D4C8);  // jal $0x3C03B0
        // $4 = 60 is handed to sub_003C03B0. The stores that follow reach offset 56 on the
        // returned $2, so the block must span at least 56 + 4 = 60 bytes.
        ctx->SetS32(4, 60);  // addiu $4, $0, 60
        // Returns the new record's address in $2. All stores below go through $2 or pointers
        // derived from it, so $2 is not reused until the pointer is parked in its stack slot.
        sub_003C03B0(ctx, ram);
        // $3 is built in two steps: lui gives 76 << 16 = 4980736, and the addiu below adds -2856,
        // giving 4977880. That address is stored at word 24 of the record.
        ctx->SetS32(3, 4980736);        // lui $3, 76
        // $4 = 1 is used for both word 0 and word 20 of this first record, and $7 = -1 fills words
        // 4 and 12.
        ctx->SetS32(4, 1);          // addiu $4, $0, 1
        ctx->SetS32(7, -1);         // addiu $7, $0, -1
        ctx->SetS32(3, ctx->GetS32(3) + -2856);         // addiu $3, $3, -2856
        // As written here, the first record holds word 0 = 1, word 4 = -1, word 8 = 0, word 12 =
        // -1, word 16 = 0, word 20 = 1, word 24 = the address in $3, and every word from 28 to 56
        // set to zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(4));   // sw $4, 20($2)
        // $6 points 36 bytes into the record, so the three stores through $6 at +12, +4 and +8
        // land on record offsets 48, 40 and 44.
        ctx->SetS32(6, ctx->GetS32(2) + 36);       // addiu $6, $2, 36
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));  // sw $4, 0($2)
        // $5 = record pointer becomes the second argument of sub_0026EEB8. $4 is set to the object
        // a few lines later, so the call sees (object, record).
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));       // addu $5, $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(7));   // sw $7, 12($2)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(3));   // sw $3, 24($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(7));   // sw $7, 4($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));   // sw $0, 8($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));  // sw $0, 16($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));  // sw $0, 28($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetU32(0));  // sw $0, 32($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(0));  // sw $0, 36($2)
        // These offsets are relative to $6, so they clear record+48, +40 and +44. Together with
        // the surrounding stores, they leave words 28 through 56 all zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(0));  // sw $0, 12($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0));   // sw $0, 4($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(0));   // sw $0, 8($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52, ctx->GetU32(0));  // sw $0, 52($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56, ctx->GetU32(0));  // sw $0, 56($2)
        // Link address for the registration call. The stack store on the next line runs before the
        // call as its delay slot.
        ctx->SetU64(31, 0x0026D528);  // jal $0x26EEB8
        // The record pointer is kept in stack slot 32 for two reasons: it must survive
        // sub_0026EEB8, and its address, sp+32, is what sub_0026E538 receives if the array has to
        // grow.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));  // sw $2, 32($29)
        // Registration call with $4 = object and $5 = record. Its result in $2 decides whether the
        // record is appended and linked back below.
        sub_0026EEB8(ctx, ram);
        // Only a zero result from sub_0026EEB8 leads to the append and the back-link. With a
        // non-zero result this routine leaves word 8 of the record at 0 and does not add the
        // record to the array.
        bool bc_00264728 = (ctx->GetU64(2) != ctx->GetU64(0));
        // This runs in the branch delay slot, so $4 = object+44 on both paths. On the non-zero
        // path it is simply overwritten by the next allocation size.
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_00264728)
        {
            // The array header at object+44 is read through $4. Word +4 (object+48) is the current
            // end pointer and word +8 (object+52) is the limit. $5 keeps the end pointer, which
            // sub_0026E538 also receives on the growth path.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // sltu compares end and limit as unsigned 64-bit values and sets $2 = 1 when end <
            // limit, so the next 4-byte entry can be written inline. For example, end 0x1000 with
            // limit 0x1008 gives 1, while end equal to limit gives 0 and takes the growth path.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_00264740 = ctx->GetU64(2) == ctx->GetU64(0);
            // $6 = sp+32, the address of the slot holding the record pointer. It matters only as
            // the third argument when sub_0026E538 is called.
            ctx->SetS32(6, ctx->GetS32(29) + 32);       // addiu $6, $29, 32
            if (!bc_00264740)
            {
                // Inline append: the end pointer is reloaded into $2 and copied to $3. The record
                // pointer is stored at the old end, and the end stored at object+48 advances by 4.
                // For example, end 0x1000 receives the pointer and becomes 0x1004.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                // The record pointer is reloaded from its slot because $2 was reused for the
                // comparison result.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lw $4, 32($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                // The advanced end is written back to object+48, and the old end, still in $3,
                // receives the record pointer on the next line.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path, taken when end >= limit. sub_0026E538 gets $4 = object+44 (the
                // array header), $5 = the current end and $6 = sp+32, so it reads the record
                // pointer from the stack slot itself.
                ctx->SetU64(31, 0x0026D568);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            // On both append paths the record is reloaded from its slot, and word 8 of the record
            // is set to the object pointer. Every record accepted here therefore points back to
            // its owner.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lw $2, 32($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Second record: $4 = 80 goes to sub_003C03B0 in the delay slot. The highest store below
        // is at offset 76, so 80 bytes cover it.
        ctx->SetU64(31, 0x0026D578);  // jal $0x3C03B0
        ctx->SetS32(4, 80);  // addiu $4, $0, 80
        sub_003C03B0(ctx, ram);
        // Word 24 of this record becomes 4980736 - 2784 = 4977952, another address in the 0x4C0000
        // page.
        ctx->SetS32(3, 4980736);        // lui $3, 76
        ctx->SetS32(6, -1);         // addiu $6, $0, -1
        ctx->SetS32(4, 1);          // addiu $4, $0, 1
        ctx->SetS32(3, ctx->GetS32(3) + -2784);         // addiu $3, $3, -2784
        // Unlike the first record, word 0 is 0 here. Word 20 is still 1 and words 4 and 12 are
        // still -1. Words 36 to 72 are not written by this routine.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(4));   // sw $4, 20($2)
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));       // addu $5, $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(6));   // sw $6, 12($2)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(3));   // sw $3, 24($2)
        // $0 as the stored value writes zero to word 0. The same register supplies zero for words
        // 8, 16, 28 and 76.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));  // sw $0, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(6));   // sw $6, 4($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));   // sw $0, 8($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));  // sw $0, 16($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));  // sw $0, 28($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76, ctx->GetU32(0));  // sw $0, 76($2)
        // sh writes only the low 16 bits of $0, so only bytes 32 and 33 are cleared; bytes 34 and
        // 35 are left as they were.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 32, (ushort)ctx->GetU32(0));  // sh $0, 32($2)
        ctx->SetU64(31, 0x0026D5C0);  // jal $0x26EEB8
        // Slot 36 holds the second record, for the same reasons slot 32 holds the first: it
        // survives the call and its address can be passed on.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));  // sw $2, 36($29)
        sub_0026EEB8(ctx, ram);
        // Same registration test as for the first record: only a zero result from sub_0026EEB8
        // appends the record and sets its owner word.
        bool bc_002647f0 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_002647f0)
        {
            // Same append sequence as before, now for slot 36: the end and limit at object+48 and
            // object+52 are compared, then the pointer is stored either inline or through
            // sub_0026E538.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_00264808 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 36);       // addiu $6, $29, 36
            if (!bc_00264808)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));  // lw $4, 36($29)
                // $3 keeps the old end so that the record pointer is written there after the
                // advanced end has been stored.
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the second record. $6 holds sp+36 from the setup above, so
                // sub_0026E538 reads this record's pointer.
                ctx->SetU64(31, 0x0026D600);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            // Back-link for the second record; it runs after either append path and only when
            // registration returned zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));  // lw $2, 36($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Third record, 32 bytes. Word 0 = 3, words 4 and 12 = -1, word 20 = 1, word 24 = 4980736
        // - 2928 = 4977808, and words 8, 16 and 28 are cleared. Offsets 0 to 28 cover exactly the
        // 32 bytes.
        ctx->SetU64(31, 0x0026D610);  // jal $0x3C03B0
        ctx->SetS32(4, 32);  // addiu $4, $0, 32
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);        // lui $6, 76
        ctx->SetS32(8, -1);         // addiu $8, $0, -1
        ctx->SetS32(6, ctx->GetS32(6) + -2928);         // addiu $6, $6, -2928
        // $3 = 3 is word 0, $7 = 1 goes to word 20 and $8 = -1 goes to words 4 and 12. Scratch
        // registers other than $4 and $5 are used because those two are about to become call
        // arguments.
        ctx->SetS32(3, 3);          // addiu $3, $0, 3
        ctx->SetS32(7, 1);          // addiu $7, $0, 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));  // sw $3, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(8));  // sw $8, 12($2)
        // $5 = record and then $4 = object set up the (object, record) pair for sub_0026EEB8 while
        // the remaining fields are still being stored.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));       // addu $5, $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(7));  // sw $7, 20($2)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(6));  // sw $6, 24($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(8));   // sw $8, 4($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));   // sw $0, 8($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));  // sw $0, 16($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));  // sw $0, 28($2)
        ctx->SetU64(31, 0x0026D654);  // jal $0x26EEB8
        // Slot 40 holds the third record; this store runs as the delay slot of the registration
        // call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(2));  // sw $2, 40($29)
        sub_0026EEB8(ctx, ram);
        // Zero from sub_0026EEB8 means the third record is appended and linked; anything else
        // skips both steps.
        bool bc_00264888 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_00264888)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Room check for the third record: 1 when the stored end is below the limit at
            // object+52.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_002648a0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 40);       // addiu $6, $29, 40
            // There is room, so the record is written inline at the end pointer and the end
            // advances by 4 bytes.
            if (!bc_002648a0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));  // lw $4, 40($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // The array is full, so sub_0026E538 receives the header, the current end and
                // sp+40.
                ctx->SetU64(31, 0x0026D694);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            // Owner back-link for the third record at word 8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));  // lw $2, 40($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Fourth record, also 32 bytes and laid out like the third, with word 0 = 4 and word 24 =
        // 4980736 - 3000 = 4977736.
        ctx->SetU64(31, 0x0026D6A4);  // jal $0x3C03B0
        ctx->SetS32(4, 32);  // addiu $4, $0, 32
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);        // lui $6, 76
        ctx->SetS32(8, -1);         // addiu $8, $0, -1
        // 4980736 - 3000 = 4977736 is the fourth record's word-24 address.
        ctx->SetS32(6, ctx->GetS32(6) + -3000);         // addiu $6, $6, -3000
        ctx->SetS32(3, 4);          // addiu $3, $0, 4
        ctx->SetS32(7, 1);          // addiu $7, $0, 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));  // sw $3, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(8));  // sw $8, 12($2)
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));       // addu $5, $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(7));  // sw $7, 20($2)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(6));  // sw $6, 24($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(8));   // sw $8, 4($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));   // sw $0, 8($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));  // sw $0, 16($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));  // sw $0, 28($2)
        ctx->SetU64(31, 0x0026D6E8);  // jal $0x26EEB8
        // Slot 44 holds the fourth record across the registration call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(2));  // sw $2, 44($29)
        sub_0026EEB8(ctx, ram);
        // The fourth record is appended and linked only when sub_0026EEB8 returns zero.
        bool bc_00264938 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_00264938)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Unsigned end-versus-limit test for the fourth record's append.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_00264950 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 44);       // addiu $6, $29, 44
            if (!bc_00264950)
            {
                // Inline append of the fourth record, with the end pointer at object+48 moved
                // forward by one 4-byte entry.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));  // lw $4, 44($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the fourth record, with $6 = sp+44.
                ctx->SetU64(31, 0x0026D728);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));  // lw $2, 44($29)
            // Word 8 of the fourth record is set to the object.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Fifth record, 52 bytes. Word 0 = 5, word 20 = 1, words 4 and 12 = -1, word 24 = 4980736
        // - 3072 = 4977664, and offsets 8, 16 and 28 to 48 are cleared. The highest offset, 48,
        // ends exactly at byte 52.
        ctx->SetU64(31, 0x0026D738);  // jal $0x3C03B0
        ctx->SetS32(4, 52);  // addiu $4, $0, 52
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);        // lui $6, 76
        ctx->SetS32(8, -1);         // addiu $8, $0, -1
        ctx->SetS32(4, 1);          // addiu $4, $0, 1
        ctx->SetS32(6, ctx->GetS32(6) + -3072);         // addiu $6, $6, -3072
        ctx->SetS32(3, 5);          // addiu $3, $0, 5
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(4));   // sw $4, 20($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));  // sw $3, 0($2)
        // $7 = record+36, so the stores through $7 at +12, +4 and +8 reach record offsets 48, 40
        // and 44.
        ctx->SetS32(7, ctx->GetS32(2) + 36);       // addiu $7, $2, 36
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(8));  // sw $8, 12($2)
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));       // addu $5, $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(6));  // sw $6, 24($2)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(8));   // sw $8, 4($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));   // sw $0, 8($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));  // sw $0, 16($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));  // sw $0, 28($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetU32(0));  // sw $0, 32($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(0));  // sw $0, 36($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12, ctx->GetU32(0));  // sw $0, 12($7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(0));   // sw $0, 4($7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(0));   // sw $0, 8($7)
        ctx->SetU64(31, 0x0026D794);  // jal $0x26EEB8
        // Slot 48 holds the fifth record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2));  // sw $2, 48($29)
        sub_0026EEB8(ctx, ram);
        // Registration result for the fifth record; zero leads to the append.
        bool bc_00264a88 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_00264a88)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Compares end against limit to choose between the inline store and the growth call
            // for the fifth record.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_00264aa0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 48);       // addiu $6, $29, 48
            if (!bc_00264aa0)
            {
                // Inline append of the fifth record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));  // lw $4, 48($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the fifth record, with $6 = sp+48.
                ctx->SetU64(31, 0x0026D7D4);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));  // lw $2, 48($29)
            // Back-link for the fifth record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Sixth record, 40 bytes. Word 0 = 6, word 24 = 4980736 - 3144 = 4977592, word 20 = 1,
        // words 4 and 12 = -1, and words 8, 16 and 36 are cleared. Words 28 and 32 are not written
        // here.
        ctx->SetU64(31, 0x0026D7E4);  // jal $0x3C03B0
        ctx->SetS32(4, 40);  // addiu $4, $0, 40
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);        // lui $6, 76
        ctx->SetS32(8, -1);         // addiu $8, $0, -1
        ctx->SetS32(6, ctx->GetS32(6) + -3144);         // addiu $6, $6, -3144
        ctx->SetS32(3, 6);          // addiu $3, $0, 6
        ctx->SetS32(7, 1);          // addiu $7, $0, 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));  // sw $3, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(8));  // sw $8, 12($2)
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));       // addu $5, $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(7));  // sw $7, 20($2)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(6));  // sw $6, 24($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(8));   // sw $8, 4($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));   // sw $0, 8($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));  // sw $0, 16($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(0));  // sw $0, 36($2)
        ctx->SetU64(31, 0x0026D828);  // jal $0x26EEB8
        // Slot 52 holds the sixth record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(2));  // sw $2, 52($29)
        sub_0026EEB8(ctx, ram);
        bool bc_00264b1c = (ctx->GetU64(2) != ctx->GetU64(0));
        // Here the delay slot loads $4 = 120 instead of object+44. On the non-zero path, 120 is
        // the size for the next sub_003C03B0 call. On the zero path, $4 is set to object+44 for
        // the append and reset to 120 afterwards, so both paths reach the next call with $4 = 120.
        ctx->SetS32(4, 120);        // addiu $4, $0, 120
        if (!bc_00264b1c)
        {
            // The header pointer has to be formed inside the branch, because the delay slot above
            // used $4 for the next size.
            ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Room check for the sixth record, using the end pointer loaded through the header
            // just formed.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_00264b38 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 52);       // addiu $6, $29, 52
            if (!bc_00264b38)
            {
                // Inline append of the sixth record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));  // lw $4, 52($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the sixth record, with $6 = sp+52.
                ctx->SetU64(31, 0x0026D86C);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));  // lw $2, 52($29)
            // Back-link for the sixth record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
            // Restores $4 = 120, because the append code above reused $4 for the header and then
            // for the record pointer.
            ctx->SetS32(4, 120);        // addiu $4, $0, 120
        }
        // Seventh record. No $4 load comes before this call, so the size 120 comes from the code
        // above. The delay slot sets $16 = 4980736.
        ctx->SetU64(31, 0x0026D880);  // jal $0x3C03B0
        ctx->SetS32(16, 4980736);       // lui $16, 76
        sub_003C03B0(ctx, ram);
        // $18 keeps 4980736 for the rest of the routine, which is why $18 is saved in the
        // prologue. The record with word 0 = 19 later adds -2336 to it.
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));       // addu $18, $16, $0
        // $4 is built as a 32-bit constant: lui sets 1398013952, and the ori below merges 21076
        // into the low half, giving 1398035028. It is stored at word 28.
        ctx->SetS32(4, 1398013952);     // lui $4, 21332
        ctx->SetS32(5, -1);         // addiu $5, $0, -1
        ctx->SetU64(4, ctx->GetU64(4) | 21076);       // ori $4, $4, 21076
        ctx->SetS32(9, 1);          // addiu $9, $0, 1
        ctx->SetS32(3, 7);          // addiu $3, $0, 7
        // $16 = 4980736 - 2336 = 4978400 is stored at word 24. Word 24 is stored again further
        // down with $6 = 4980736 - 5072 = 4975664, so the later value is the one the record keeps.
        ctx->SetS32(16, ctx->GetS32(16) + -2336);        // addiu $16, $16, -2336
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));  // sw $3, 0($2)
        // Pointers into the record: $7 = record+44, $3 = record+60 and $8 = record+84. Stores
        // through them reach offsets 52 and 48, then 80, 64, 68, 72 and 76, then 92 and 88.
        ctx->SetS32(7, ctx->GetS32(2) + 44);       // addiu $7, $2, 44
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(16));  // sw $16, 24($2)
        ctx->SetS32(3, ctx->GetS32(2) + 60);       // addiu $3, $2, 60
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(5));   // sw $5, 12($2)
        ctx->SetS32(8, ctx->GetS32(2) + 84);       // addiu $8, $2, 84
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(4));   // sw $4, 28($2)
        ctx->SetS32(6, 4980736);        // lui $6, 76
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(5));   // sw $5, 4($2)
        ctx->SetS32(6, ctx->GetS32(6) + -5072);         // addiu $6, $6, -5072
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));   // sw $0, 8($2)
        // $5 = record and $4 = object are set up for sub_0026EEB8 while the field stores continue.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));       // addu $5, $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));  // sw $0, 16($2)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        // $9 = 1 goes to word 20 here and to word 116 below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(9));  // sw $9, 20($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetU32(0));  // sw $0, 32($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(0));  // sw $0, 36($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40, ctx->GetU32(0));  // sw $0, 40($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 44, ctx->GetU32(0));  // sw $0, 44($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(0));   // sw $0, 8($7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(0));   // sw $0, 4($7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 60, ctx->GetU32(0));  // sw $0, 60($2)
        // Through $3 = record+60, these clear offsets 80, 64, 68, 72 and 76. With the store at
        // offset 60, they zero words 60 to 80.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(0));  // sw $0, 20($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));   // sw $0, 4($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));   // sw $0, 8($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(0));  // sw $0, 12($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(0));  // sw $0, 16($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 84, ctx->GetU32(0));  // sw $0, 84($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetU32(0));   // sw $0, 8($8)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(0));   // sw $0, 4($8)
        // 116 + 4 = 120 matches the size requested for this record. Words 56 and 96 are not
        // written here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 116, ctx->GetU32(9));  // sw $9, 116($2)
        // Second store to word 24; it replaces the $16 value written above.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(6));  // sw $6, 24($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 100, ctx->GetU32(0));  // sw $0, 100($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 104, ctx->GetU32(0));  // sw $0, 104($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 108, ctx->GetU32(0));  // sw $0, 108($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 112, ctx->GetU32(0));  // sw $0, 112($2)
        ctx->SetU64(31, 0x0026D934);  // jal $0x26EEB8
        // Slot 56 holds the seventh record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(2));  // sw $2, 56($29)
        sub_0026EEB8(ctx, ram);
        // Zero from the registration call leads to the append and back-link of the seventh record.
        bool bc_00264d38 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_00264d38)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // End-versus-limit test for the seventh record.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_00264d50 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 56);       // addiu $6, $29, 56
            if (!bc_00264d50)
            {
                // Inline append of the seventh record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));  // lw $4, 56($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the seventh record, with $6 = sp+56.
                ctx->SetU64(31, 0x0026D974);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));  // lw $2, 56($29)
            // Back-link for the seventh record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Eighth record, 100 bytes requested. Word 0 = 8, word 24 = 4980736 - 3216 = 4977520,
        // words 4 and 12 = -1, word 20 = 1, and words 8, 16, 28 and 32 are cleared. The rest of
        // the 100 bytes is not written here.
        ctx->SetU64(31, 0x0026D984);  // jal $0x3C03B0
        ctx->SetS32(4, 100);  // addiu $4, $0, 100
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);        // lui $6, 76
        ctx->SetS32(8, -1);         // addiu $8, $0, -1
        ctx->SetS32(6, ctx->GetS32(6) + -3216);         // addiu $6, $6, -3216
        ctx->SetS32(3, 8);          // addiu $3, $0, 8
        ctx->SetS32(7, 1);          // addiu $7, $0, 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));  // sw $3, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(8));  // sw $8, 12($2)
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));       // addu $5, $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(7));  // sw $7, 20($2)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(6));  // sw $6, 24($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(8));   // sw $8, 4($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));   // sw $0, 8($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));  // sw $0, 16($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));  // sw $0, 28($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetU32(0));  // sw $0, 32($2)
        ctx->SetU64(31, 0x0026D9CC);  // jal $0x26EEB8
        // Slot 60 holds the eighth record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(2));  // sw $2, 60($29)
        sub_0026EEB8(ctx, ram);
        // The zero test is written directly in the if, and object+44 is formed inside it. On the
        // non-zero path, $4 is next loaded with a size, so nothing has to be set beforehand.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Room check for the eighth record.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_00264dfc = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 60);       // addiu $6, $29, 60
            if (!bc_00264dfc)
            {
                // Inline append of the eighth record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));  // lw $4, 60($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the eighth record, with $6 = sp+60.
                ctx->SetU64(31, 0x0026DA10);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));  // lw $2, 60($29)
            // Back-link for the eighth record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Ninth record: 120 bytes, filled by sub_00271670 instead of inline stores.
        ctx->SetU64(31, 0x0026DA20);  // jal $0x3C03B0
        ctx->SetS32(4, 120);  // addiu $4, $0, 120
        sub_003C03B0(ctx, ram);
        // $16 holds the record pointer across sub_00271670, so it is still available for the
        // word-24 store and the registration call afterwards.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));       // addu $16, $2, $0
        // $6 is built from this lui and the ori in the next call's delay slot: 1179451392 | 16713
        // = 1179468105.
        ctx->SetS32(6, 1179451392);     // lui $6, 17997
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));       // addu $4, $16, $0
        // sub_00271670 receives $4 = record, $5 = 9 and $6 = the constant above.
        ctx->SetS32(5, 9);          // addiu $5, $0, 9
        ctx->SetU64(31, 0x0026DA38);  // jal $0x271670
        ctx->SetU64(6, ctx->GetU64(6) | 16713);       // ori $6, $6, 16713
        sub_00271670(ctx, ram);
        ctx->SetS32(3, 4980736);        // lui $3, 76
        // Slot 64 receives the ninth record from $16, because $2 may now hold sub_00271670's
        // result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(16));  // sw $16, 64($29)
        // Word 24 is set to 4980736 - 3288 = 4977448 after sub_00271670 returns, so it replaces
        // whatever that call placed there.
        ctx->SetS32(3, ctx->GetS32(3) + -3288);         // addiu $3, $3, -3288
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));       // addu $5, $16, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(3));  // sw $3, 24($16)
        // The delay slot sets $4 = object, so sub_0026EEB8 again gets (object, record) with $5
        // from $16.
        ctx->SetU64(31, 0x0026DA54);  // jal $0x26EEB8
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        sub_0026EEB8(ctx, ram);
        // The ninth record is appended and linked only when registration returns zero.
        bool bc_00264ed0 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_00264ed0)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Room check for the ninth record.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_00264ee8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 64);       // addiu $6, $29, 64
            if (!bc_00264ee8)
            {
                // Inline append of the ninth record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));  // lw $4, 64($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the ninth record, with $6 = sp+64.
                ctx->SetU64(31, 0x0026DA94);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));  // lw $2, 64($29)
            // Back-link for the ninth record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Tenth record, 32 bytes. Word 0 = 10, word 24 = 4980736 - 4712 = 4976024, words 4 and 12
        // = -1, word 20 = 1, words 8 and 16 cleared, and word 28 not written.
        ctx->SetU64(31, 0x0026DAA4);  // jal $0x3C03B0
        ctx->SetS32(4, 32);  // addiu $4, $0, 32
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);        // lui $6, 76
        ctx->SetS32(8, -1);         // addiu $8, $0, -1
        ctx->SetS32(6, ctx->GetS32(6) + -4712);         // addiu $6, $6, -4712
        ctx->SetS32(3, 10);         // addiu $3, $0, 10
        ctx->SetS32(7, 1);          // addiu $7, $0, 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));  // sw $3, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(8));  // sw $8, 12($2)
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));       // addu $5, $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(7));  // sw $7, 20($2)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(6));  // sw $6, 24($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(8));   // sw $8, 4($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));   // sw $0, 8($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));  // sw $0, 16($2)
        ctx->SetU64(31, 0x0026DAE4);  // jal $0x26EEB8
        // Slot 68 holds the tenth record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(2));  // sw $2, 68($29)
        sub_0026EEB8(ctx, ram);
        // Zero test written directly, as for the eighth record; the header pointer is formed
        // inside.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Room check for the tenth record.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_00265098 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 68);       // addiu $6, $29, 68
            if (!bc_00265098)
            {
                // Inline append of the tenth record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));  // lw $4, 68($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the tenth record, with $6 = sp+68.
                ctx->SetU64(31, 0x0026DB28);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));  // lw $2, 68($29)
            // Back-link for the tenth record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Eleventh record, 120 bytes, set up by sub_00271670 with $5 = 12 and $6 = 1179648000 |
        // 21333 = 1179669333.
        ctx->SetU64(31, 0x0026DB38);  // jal $0x3C03B0
        ctx->SetS32(4, 120);  // addiu $4, $0, 120
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));       // addu $16, $2, $0
        ctx->SetS32(6, 1179648000);     // lui $6, 18000
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));       // addu $4, $16, $0
        ctx->SetS32(5, 12);         // addiu $5, $0, 12
        ctx->SetU64(31, 0x0026DB50);  // jal $0x271670
        ctx->SetU64(6, ctx->GetU64(6) | 21333);       // ori $6, $6, 21333
        sub_00271670(ctx, ram);
        ctx->SetS32(3, 4980736);        // lui $3, 76
        // Slot 72 holds the eleventh record, taken from $16.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(16));  // sw $16, 72($29)
        // Word 24 = 4980736 - 4928 = 4975808, stored after the set-up call returns.
        ctx->SetS32(3, ctx->GetS32(3) + -4928);         // addiu $3, $3, -4928
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));       // addu $5, $16, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(3));  // sw $3, 24($16)
        ctx->SetU64(31, 0x0026DB6C);  // jal $0x26EEB8
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        sub_0026EEB8(ctx, ram);
        // Registration result for the eleventh record.
        bool bc_00265194 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_00265194)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Room check for the eleventh record.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_002651ac = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 72);       // addiu $6, $29, 72
            if (!bc_002651ac)
            {
                // Inline append of the eleventh record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));  // lw $4, 72($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the eleventh record, with $6 = sp+72.
                ctx->SetU64(31, 0x0026DBAC);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));  // lw $2, 72($29)
            // Back-link for the eleventh record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Twelfth record, 128 bytes, again set up by sub_00271670, this time with $5 = 16 and $6 =
        // 1312948224 | 18500 = 1312966724.
        ctx->SetU64(31, 0x0026DBBC);  // jal $0x3C03B0
        ctx->SetS32(4, 128);  // addiu $4, $0, 128
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));       // addu $16, $2, $0
        ctx->SetS32(6, 1312948224);     // lui $6, 20034
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));       // addu $4, $16, $0
        ctx->SetS32(5, 16);         // addiu $5, $0, 16
        ctx->SetU64(31, 0x0026DBD4);  // jal $0x271670
        ctx->SetU64(6, ctx->GetU64(6) | 18500);       // ori $6, $6, 18500
        sub_00271670(ctx, ram);
        ctx->SetS32(3, 4980736);        // lui $3, 76
        // After the set-up call, word 120 is cleared and word 24 is set to 4980736 - 5000 =
        // 4975736. Word 124, the last in the 128 bytes, is not written here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120, ctx->GetU32(0));  // sw $0, 120($16)
        ctx->SetS32(3, ctx->GetS32(3) + -5000);         // addiu $3, $3, -5000
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));       // addu $5, $16, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(3));  // sw $3, 24($16)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        ctx->SetU64(31, 0x0026DBF4);  // jal $0x26EEB8
        // Slot 76 is filled in the delay slot of the registration call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetU32(16));  // sw $16, 76($29)
        sub_0026EEB8(ctx, ram);
        // Registration result for the twelfth record.
        bool bc_002652a4 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_002652a4)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Room check for the twelfth record.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_002652bc = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 76);       // addiu $6, $29, 76
            if (!bc_002652bc)
            {
                // Inline append of the twelfth record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76));  // lw $4, 76($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the twelfth record, with $6 = sp+76.
                ctx->SetU64(31, 0x0026DC34);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76));  // lw $2, 76($29)
            // Back-link for the twelfth record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Thirteenth record, 136 bytes, set up by sub_00271670 with $5 = 11 and $6 = 1178796032 |
        // 16723 = 1178812755.
        ctx->SetU64(31, 0x0026DC44);  // jal $0x3C03B0
        ctx->SetS32(4, 136);  // addiu $4, $0, 136
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));       // addu $16, $2, $0
        ctx->SetS32(6, 1178796032);     // lui $6, 17987
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));       // addu $4, $16, $0
        ctx->SetS32(5, 11);         // addiu $5, $0, 11
        ctx->SetU64(31, 0x0026DC5C);  // jal $0x271670
        ctx->SetU64(6, ctx->GetU64(6) | 16723);       // ori $6, $6, 16723
        sub_00271670(ctx, ram);
        ctx->SetS32(3, 4980736);        // lui $3, 76
        // Words 120, 124, 128 and 132 are cleared after the set-up call; the last one ends at byte
        // 136. Word 24 = 4980736 - 4784 = 4975952.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120, ctx->GetU32(0));  // sw $0, 120($16)
        ctx->SetS32(3, ctx->GetS32(3) + -4784);         // addiu $3, $3, -4784
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124, ctx->GetU32(0));  // sw $0, 124($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(3));  // sw $3, 24($16)
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));       // addu $5, $16, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetU32(0));  // sw $0, 128($16)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(0));  // sw $0, 132($16)
        ctx->SetU64(31, 0x0026DC88);  // jal $0x26EEB8
        // Slot 80 holds the thirteenth record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(16));  // sw $16, 80($29)
        sub_0026EEB8(ctx, ram);
        // Registration result for the thirteenth record.
        bool bc_002653ac = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_002653ac)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Room check for the thirteenth record.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_002653c4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 80);       // addiu $6, $29, 80
            if (!bc_002653c4)
            {
                // Inline append of the thirteenth record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));  // lw $4, 80($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the thirteenth record, with $6 = sp+80.
                ctx->SetU64(31, 0x0026DCC8);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));  // lw $2, 80($29)
            // Back-link for the thirteenth record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Fourteenth record, 340 bytes, the largest request here. It is set up by sub_00266868
        // with $4 = record and $5 = 13, both placed around the call.
        ctx->SetU64(31, 0x0026DCD8);  // jal $0x3C03B0
        ctx->SetS32(4, 340);  // addiu $4, $0, 340
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));       // addu $16, $2, $0
        ctx->SetS32(5, 13);         // addiu $5, $0, 13
        ctx->SetU64(31, 0x0026DCE8);  // jal $0x266868
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));       // addu $4, $16, $0
        sub_00266868(ctx, ram);
        ctx->SetS32(3, 4980736);        // lui $3, 76
        // Slot 84 holds the fourteenth record, taken from $16.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(16));  // sw $16, 84($29)
        // Word 24 = 4980736 - 3856 = 4976880, written after sub_00266868 returns.
        ctx->SetS32(3, ctx->GetS32(3) + -3856);         // addiu $3, $3, -3856
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));       // addu $5, $16, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(3));  // sw $3, 24($16)
        ctx->SetU64(31, 0x0026DD04);  // jal $0x26EEB8
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        sub_0026EEB8(ctx, ram);
        // Registration result for the fourteenth record.
        bool bc_002654b8 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_002654b8)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Room check for the fourteenth record.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_002654d0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 84);       // addiu $6, $29, 84
            if (!bc_002654d0)
            {
                // Inline append of the fourteenth record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));  // lw $4, 84($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the fourteenth record, with $6 = sp+84.
                ctx->SetU64(31, 0x0026DD44);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));  // lw $2, 84($29)
            // Back-link for the fourteenth record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Fifteenth record, 28 bytes. Word 0 = 17, words 4 and 12 = -1, words 8 and 16 = 0, word
        // 20 = 1, and word 24 = 4980736 - 5216 = 4975520. Offsets 0 to 24 fill exactly the 28
        // bytes.
        ctx->SetU64(31, 0x0026DD54);  // jal $0x3C03B0
        ctx->SetS32(4, 28);  // addiu $4, $0, 28
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);        // lui $6, 76
        ctx->SetS32(8, -1);         // addiu $8, $0, -1
        ctx->SetS32(6, ctx->GetS32(6) + -5216);         // addiu $6, $6, -5216
        ctx->SetS32(3, 17);         // addiu $3, $0, 17
        ctx->SetS32(7, 1);          // addiu $7, $0, 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));  // sw $3, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(8));  // sw $8, 12($2)
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));       // addu $5, $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(7));  // sw $7, 20($2)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(6));  // sw $6, 24($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(8));   // sw $8, 4($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));   // sw $0, 8($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));  // sw $0, 16($2)
        ctx->SetU64(31, 0x0026DD94);  // jal $0x26EEB8
        // Slot 88 holds the fifteenth record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(2));  // sw $2, 88($29)
        sub_0026EEB8(ctx, ram);
        // Registration result for the fifteenth record.
        bool bc_002655b4 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_002655b4)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Room check for the fifteenth record.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_002655cc = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 88);       // addiu $6, $29, 88
            if (!bc_002655cc)
            {
                // Inline append of the fifteenth record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));  // lw $4, 88($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the fifteenth record, with $6 = sp+88.
                ctx->SetU64(31, 0x0026DDD4);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));  // lw $2, 88($29)
            // Back-link for the fifteenth record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Sixteenth record, 32 bytes. Word 0 = 18, word 24 = 4980736 - 3928 = 4976808, words 4 and
        // 12 = -1, word 20 = 1, and words 8, 16 and 28 cleared.
        ctx->SetU64(31, 0x0026DDE4);  // jal $0x3C03B0
        ctx->SetS32(4, 32);  // addiu $4, $0, 32
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);        // lui $6, 76
        ctx->SetS32(8, -1);         // addiu $8, $0, -1
        ctx->SetS32(6, ctx->GetS32(6) + -3928);         // addiu $6, $6, -3928
        ctx->SetS32(3, 18);         // addiu $3, $0, 18
        ctx->SetS32(7, 1);          // addiu $7, $0, 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));  // sw $3, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(8));  // sw $8, 12($2)
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));       // addu $5, $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(7));  // sw $7, 20($2)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(6));  // sw $6, 24($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(8));   // sw $8, 4($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));   // sw $0, 8($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));  // sw $0, 16($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));  // sw $0, 28($2)
        ctx->SetU64(31, 0x0026DE28);  // jal $0x26EEB8
        // Slot 92 holds the sixteenth record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(2));  // sw $2, 92($29)
        sub_0026EEB8(ctx, ram);
        // Registration result for the sixteenth record.
        bool bc_002656a0 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_002656a0)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Room check for the sixteenth record.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_002656b8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 92);       // addiu $6, $29, 92
            if (!bc_002656b8)
            {
                // Inline append of the sixteenth record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92));  // lw $4, 92($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the sixteenth record, with $6 = sp+92.
                ctx->SetU64(31, 0x0026DE68);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92));  // lw $2, 92($29)
            // Back-link for the sixteenth record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Seventeenth record, 120 bytes. It uses the same field and inner-pointer offsets as the
        // seventh record (44, 60 and 84), with word 0 = 19.
        ctx->SetU64(31, 0x0026DE78);  // jal $0x3C03B0
        ctx->SetS32(4, 120);  // addiu $4, $0, 120
        sub_003C03B0(ctx, ram);
        // $3 = 1128792064 | 20039 = 1128812103 and is stored at word 28.
        ctx->SetS32(3, 1128792064);     // lui $3, 17224
        // Word 24 first gets $18 - 2336 = 4978400, using the base kept in $18. The later store of
        // 4980736 - 4000 = 4976736 to the same word replaces it.
        ctx->SetS32(5, ctx->GetS32(18) + -2336);         // addiu $5, $18, -2336
        ctx->SetS32(7, -1);         // addiu $7, $0, -1
        // $10 = 1 goes to words 20 and 116, and $4 = 19 goes to word 0.
        ctx->SetS32(10, 1);         // addiu $10, $0, 1
        ctx->SetS32(4, 19);         // addiu $4, $0, 19
        ctx->SetU64(3, ctx->GetU64(3) | 20039);       // ori $3, $3, 20039
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(5));  // sw $5, 24($2)
        // $8 = record+44, $6 = record+60 and $9 = record+84, matching the seventh record's inner
        // layout.
        ctx->SetS32(8, ctx->GetS32(2) + 44);       // addiu $8, $2, 44
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));  // sw $4, 0($2)
        ctx->SetS32(6, ctx->GetS32(2) + 60);       // addiu $6, $2, 60
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(3));  // sw $3, 28($2)
        ctx->SetS32(9, ctx->GetS32(2) + 84);       // addiu $9, $2, 84
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(7));  // sw $7, 12($2)
        ctx->SetS32(3, 4980736);        // lui $3, 76
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(7));   // sw $7, 4($2)
        ctx->SetS32(3, ctx->GetS32(3) + -4000);         // addiu $3, $3, -4000
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));   // sw $0, 8($2)
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));       // addu $5, $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));  // sw $0, 16($2)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(10));  // sw $10, 20($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetU32(0));  // sw $0, 32($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(0));  // sw $0, 36($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40, ctx->GetU32(0));  // sw $0, 40($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 44, ctx->GetU32(0));  // sw $0, 44($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetU32(0));   // sw $0, 8($8)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(0));   // sw $0, 4($8)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 60, ctx->GetU32(0));  // sw $0, 60($2)
        // Through $6 = record+60, these clear offsets 80, 64, 68, 72 and 76.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20, ctx->GetU32(0));  // sw $0, 20($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0));   // sw $0, 4($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(0));   // sw $0, 8($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(0));  // sw $0, 12($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16, ctx->GetU32(0));  // sw $0, 16($6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 84, ctx->GetU32(0));  // sw $0, 84($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8, ctx->GetU32(0));   // sw $0, 8($9)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4, ctx->GetU32(0));   // sw $0, 4($9)
        // Word 116 = 1 ends at byte 120. As in the seventh record, words 56 and 96 are not written
        // here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 116, ctx->GetU32(10));  // sw $10, 116($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(3));  // sw $3, 24($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 100, ctx->GetU32(0));  // sw $0, 100($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 104, ctx->GetU32(0));  // sw $0, 104($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 108, ctx->GetU32(0));  // sw $0, 108($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 112, ctx->GetU32(0));  // sw $0, 112($2)
        ctx->SetU64(31, 0x0026DF28);  // jal $0x26EEB8
        // Slot 96 holds the seventeenth record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(2));  // sw $2, 96($29)
        sub_0026EEB8(ctx, ram);
        // Registration result for the seventeenth record.
        bool bc_002657b4 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_002657b4)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Room check for the seventeenth record.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_002657cc = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 96);       // addiu $6, $29, 96
            if (!bc_002657cc)
            {
                // Inline append of the seventeenth record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));  // lw $4, 96($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the seventeenth record, with $6 = sp+96.
                ctx->SetU64(31, 0x0026DF68);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));  // lw $2, 96($29)
            // Back-link for the seventeenth record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // Eighteenth record, 136 bytes. It is set up by sub_00271670 with $5 = 14 and the same $6
        // constant as the thirteenth record, then words 120 to 132 are cleared and word 24 =
        // 4980736 - 4856 = 4975880.
        ctx->SetU64(31, 0x0026DF78);  // jal $0x3C03B0
        ctx->SetS32(4, 136);  // addiu $4, $0, 136
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));       // addu $16, $2, $0
        ctx->SetS32(6, 1178796032);     // lui $6, 17987
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));       // addu $4, $16, $0
        ctx->SetS32(5, 14);         // addiu $5, $0, 14
        ctx->SetU64(31, 0x0026DF90);  // jal $0x271670
        ctx->SetU64(6, ctx->GetU64(6) | 16723);       // ori $6, $6, 16723
        sub_00271670(ctx, ram);
        ctx->SetS32(3, 4980736);        // lui $3, 76
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120, ctx->GetU32(0));  // sw $0, 120($16)
        ctx->SetS32(3, ctx->GetS32(3) + -4856);         // addiu $3, $3, -4856
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124, ctx->GetU32(0));  // sw $0, 124($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(3));  // sw $3, 24($16)
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));       // addu $5, $16, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetU32(0));  // sw $0, 128($16)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(0));  // sw $0, 132($16)
        ctx->SetU64(31, 0x0026DFBC);  // jal $0x26EEB8
        // Slot 100 is the last record slot. Slots 32 to 100 in steps of 4 give eighteen slots, one
        // per record, all below the save area that starts at 112.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(16));  // sw $16, 100($29)
        sub_0026EEB8(ctx, ram);
        // Registration result for the eighteenth record.
        bool bc_002658a4 = (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 44);       // addiu $4, $17, 44
        if (!bc_002658a4)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $5, 4($4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $2, 8($4)
            // Room check for the eighteenth record.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));        // sltu $2, $5, $2
            bool bc_002658bc = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 100);      // addiu $6, $29, 100
            if (!bc_002658bc)
            {
                // Inline append of the eighteenth record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));  // lw $2, 48($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));  // lw $4, 100($29)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
                ctx->SetS32(2, ctx->GetS32(2) + 4);        // addiu $2, $2, 4
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));  // sw $2, 48($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));  // sw $4, 0($3)
            }
            else
            {
                // Growth path for the eighteenth record, with $6 = sp+100.
                ctx->SetU64(31, 0x0026DFFC);  // jal $0x26E538
                sub_0026E538(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));  // lw $2, 100($29)
            // Back-link for the eighteenth record; after this, no more records are created.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(17));  // sw $17, 8($2)
        }
        // With all eighteen records handled, sub_00329C38 is called. No argument register is
        // loaded for it here, so $4 to $7 still hold whatever the last record's code left in them.
        ctx->SetU64(31, 0x0026E00C);  // jal $0x329C38
        sub_00329C38(ctx, ram);
        // Clears the word at (81 << 16) + 20948 = 5308416 + 20948 = 5329364, a fixed address not
        // derived from the object.
        ctx->SetS32(2, 5308416);        // lui $2, 81
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));       // addu $4, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20948, ctx->GetU32(0));  // sw $0, 20948($2)
        // sub_0026EE78 is called with $4 = object and $5 = 1 (set in the delay slot). Its result
        // comes back in $2 and is copied to $3.
        ctx->SetU64(31, 0x0026E020);  // jal $0x26EE78
        ctx->SetS32(5, 1);          // addiu $5, $0, 1
        sub_0026EE78(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));       // addu $3, $2, $0
        // Only a non-zero result is stored: it goes to object+64 (object+60 plus 4), and object+76
        // (object+60 plus 16) is cleared. With a zero result both words are left unchanged.
        bool bc_00265938 = (ctx->GetU64(3) == ctx->GetU64(0));
        // $2 is reused as object+60 in the delay slot. This works only because the result was
        // first copied to $3; without that copy it would be lost before the stores.
        ctx->SetS32(2, ctx->GetS32(17) + 60);       // addiu $2, $17, 60
        if (!bc_00265938)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));   // sw $3, 4($2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));  // sw $0, 16($2)
        }
        // Epilogue: restores $16, $17 and $18 from the offsets used in the prologue, reloads the
        // saved $31, and then pops the 176-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));  // lq $16, 160($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));  // lq $17, 144($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));  // lq $18, 128($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));  // ld $31, 112($29)
        ctx->SetS32(29, ctx->GetS32(29) + 176);         // addiu $29, $29, 176
        // Control passes back through OnReturn with the restored $31; the C# return that follows
        // only ends this method.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                 // jr $31
        return;
    }
}
