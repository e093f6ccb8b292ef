/*
 * Creates three objects in guest memory and enrols each one in a registry whose pointer is the
 * guest word at 0x50A6F8, after first running sub_00343ED8 and sub_0026F280. All state passes
 * through the register file in ctx and the byte array ram: arguments go in $4–$6, results come
 * back in $2, and each object pointer is kept in a stack slot (sp+32, sp+36, sp+40) so it survives
 * the calls. Each enrolment asks sub_0026F240 whether the object is already present. If not, it
 * appends the object to the registry's array, or defers to sub_0011C8A0 when the array is full. It
 * then stamps the object with the registry value read at the start and calls a routine found
 * through a table the object points to. Between the first and second objects, sub_00343398 runs
 * twice on the first one.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register $29 is the guest stack pointer and $31 the return address. The 112-byte frame holds
    /// $16–$18 at +96, +80 and +64, $31 at +48, and the three object pointers at +32, +36 and +40.
    /// </summary>
    public static void sub_002FE0B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this guest address, the body is skipped entirely,
        // so neither the frame nor any saved register is touched.
        if (RuntimeDispatcher.CheckEntry(0x2FE0B0, ctx, ram)) return;
            // Opens the 112-byte frame; the same amount is added back just before the return, and
            // every stack offset below is relative to this lowered $29.
            ctx->SetS32(29, ctx->GetS32(29) + (int)-112);  // addiu $29, $29, -112
            // The full 128-bit contents of $16–$18 are saved, not only the low 64 bits, and the
            // matching 128-bit loads at the end restore them.
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)96), ctx->GetVec(16));  // sq $16, 96($29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)80), ctx->GetVec(17));  // sq $17, 80($29)
            // 5308416 is 0x510000. The offset used with it below is written as 4294944504, which
            // wraps to −22792, so the word read is at 0x510000 − 0x5908 = 0x50A6F8.
            ctx->SetS32(16, (int)5308416);  // lui $16, 81
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)64), ctx->GetVec(18));  // sq $18, 64($29)
            // $31 has to be saved before the first call, because every call below overwrites $31
            // with its own return point.
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + (uint)48), ctx->GetU64(31));  // sd $31, 48($29)
            // jal 0x00343ED8 [sub_00343ED8]
            ctx->SetU64(31, 0x2FE0D0UL);
            // This copy runs before sub_00343ED8 is entered. $18 keeps the 0x510000 base for the
            // whole function because $16 is reused for object pointers.
            ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));  // addu $18, $16, $0
            sub_00343ED8(ctx, ram);
            // jal 0x0026F280 [sub_0026F280]
            ctx->SetU64(31, 0x2FE0D8UL);
            sub_0026F280(ctx, ram);
            // $17 is the registry word at 0x50A6F8 as it stands after the two setup calls. It is
            // never reloaded, so this same value is written into offset 32 of every object
            // enrolled below.
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)4294944504))));  // lw $17, -22792($16)
            // jal 0x003C03B0 [sub_003C03B0]
            ctx->SetU64(31, 0x2FE0E4UL);
            // sub_003C03B0 receives 120 in $4, and its $2 result is used as the first object's
            // address; the second object uses the same argument and the third uses 164.
            ctx->SetS32(4, (int)120);  // li $4, 120
            sub_003C03B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // addu $16, $2, $0
            // $6 is built in two 16-bit halves: the upper half here and the lower half from the
            // ori just before the call. It becomes the third argument to sub_00271670, with the
            // object in $4 and zero in $5.
            ctx->SetS32(6, (int)1397293056);  // lui $6, 21321
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu $4, $16, $0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // addu $5, $0, $0
            // jal 0x00271670 [sub_00271670]
            ctx->SetU64(31, 0x2FE0FCUL);
            ctx->SetU64(6, ctx->GetU64(6) | (uint)19795);  // ori $6, $6, 19795
            sub_00271670(ctx, ram);
            // $3 becomes 0x4C0000 − 2640 = 0x4BF5B0, which is stored at the object's offset 24 and
            // later read back as the table address for the indirect call.
            ctx->SetS32(3, (int)4980736);  // lui $3, 76
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)32), ctx->GetU32(16));  // sw $16, 32($29)
            ctx->SetS32(3, ctx->GetS32(3) + (int)-2640);  // addiu $3, $3, -2640
            // beq $16, $0, 0x002FE180
            bool firstMissing = ctx->GetU64(16) == ctx->GetU64(0);
            // This store and the stack save above run before the zero test is applied, so they
            // happen on both paths. The test compares the object against $0, which always reads
            // zero.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)24), ctx->GetU32(3));  // sw $3, 24($16)
            if (!firstMissing)
            {
            // Loads the registry pointer from 0x50A6F8; a zero registry skips the enrolment and
            // the indirect call.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + (uint)4294944504))));  // lw $4, -22792($18)
            // beql $4, $0, 0x002FE184
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
            // The branch-likely form runs this reload only on the taken path, so $16 holds the
            // first object again for the sub_00343398 calls. The other path reloads it after its
            // own call sequence.
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)32))));  // lw $16, 32($29)
            }
            else
            {
            // jal 0x0026F240 [sub_0026F240]
            ctx->SetU64(31, 0x2FE124UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // addu $5, $16, $0
            // sub_0026F240 gets the registry in $4 and the object in $5. A nonzero $2 counts as
            // already present and skips both the append and the indirect call.
            sub_0026F240(ctx, ram);
            // bne $2, $0, 0x002FE184
            bool firstRegistered = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)32))));  // lw $16, 32($29)
            if (!firstRegistered)
            {
            // The registry is reloaded because the call may have changed $4. Offset 4 is the write
            // cursor and offset 8 the end of the array, and the unsigned compare gives 1 when
            // there is room. Example: cursor 0x600010 and end 0x600020 give 1, so the pointer is
            // written at 0x600010 and the cursor becomes 0x600014.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + (uint)4294944504))));  // lw $4, -22792($18)
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)4))));  // lw $5, 4($4)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)8))));  // lw $2, 8($4)
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);  // sltu $2, $5, $2
            // beq $2, $0, 0x002FE158
            bool firstNoRoom = ctx->GetU64(2) == ctx->GetU64(0);
            // $6 is the address of slot 32. When the array is full, sub_0011C8A0 therefore
            // receives the registry in $4, the cursor in $5 and a pointer to the stored object
            // pointer in $6.
            ctx->SetS32(6, ctx->GetS32(29) + (int)32);  // addiu $6, $29, 32
            if (!firstNoRoom)
            {
            // Advances the cursor by one 4-byte entry, then writes the object pointer, read back
            // from slot 32, into the old cursor position.
            ctx->SetS32(2, ctx->GetS32(5) + (int)4);  // addiu $2, $5, 4
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)4), ctx->GetU32(2));  // sw $2, 4($4)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)32))));  // lw $3, 32($29)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5)), ctx->GetU32(3));  // sw $3, 0($5)
            }
            else
            {
            // jal 0x0011C8A0 [sub_0011C8A0]
            ctx->SetU64(31, 0x2FE160UL);
            sub_0011C8A0(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)32))));  // lw $2, 32($29)
            // After either append path, the object is reread from slot 32 and receives $17 at
            // offset 32.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)32), ctx->GetU32(17));  // sw $17, 32($2)
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)32))));  // lw $5, 32($29)
            // Offset 24 of the object holds a table address, 0x4BF5B0 for this object unless a
            // call changed it. The signed halfword at table+16 adjusts the object address, and the
            // word at table+20 is the call target.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + (uint)24))));  // lw $2, 24($5)
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + (uint)16))));  // lh $4, 16($2)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)20))));  // lw $3, 20($2)
            // jalr
            uint targetPC_43 = ctx->GetU32(3);
            ctx->SetU64(31, 0x2FE180UL);
            // The callee gets the object address plus that signed adjustment in $4. For example,
            // an object at 0x700000 with halfword −8 yields 0x6FFFF8, and a zero halfword passes
            // the object unchanged.
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // addu $4, $5, $4
            RuntimeDispatcher.CallIndirect(targetPC_43, ctx, ram);
            // Restores $16 after the indirect call so that the sub_00343398 calls receive the
            // first object.
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)32))));  // lw $16, 32($29)
            }
            }
            }
            else
            {
            // A zero first object skips enrolment; $16 reloads the zero stored in slot 32, so
            // sub_00343398 below is called with zero in $4.
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)32))));  // lw $16, 32($29)
            }
            // sub_00343398 is called twice on the first object, with 1 and then 2 in $5. $4 is set
            // again before the second call because the first may overwrite it.
            ctx->SetS32(5, (int)1);  // li $5, 1
            // jal 0x00343398 [sub_00343398]
            ctx->SetU64(31, 0x2FE190UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu $4, $16, $0
            sub_00343398(ctx, ram);
            ctx->SetS32(5, (int)2);  // li $5, 2
            // jal 0x00343398 [sub_00343398]
            ctx->SetU64(31, 0x2FE19CUL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu $4, $16, $0
            sub_00343398(ctx, ram);
            // jal 0x003C03B0 [sub_003C03B0]
            ctx->SetU64(31, 0x2FE1A4UL);
            // The second object comes from sub_003C03B0 with the same 120 argument and is kept in
            // $8. Its fields are filled in by the stores that follow.
            ctx->SetS32(4, (int)120);  // li $4, 120
            sub_003C03B0(ctx, ram);
            ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));  // addu $8, $2, $0
            ctx->SetS32(3, (int)1297416192);  // lui $3, 19797
            ctx->SetS32(2, (int)4980736);  // lui $2, 76
            ctx->SetS32(4, (int)-1);  // li $4, -1
            // $2 = 0x4C0000 − 2336 = 0x4BF6E0 goes to offset 24. Offset 24 is overwritten further
            // down with 0x4BF698 (0x4C0000 − 2408), and the later value is the one the indirect
            // call reads.
            ctx->SetS32(2, ctx->GetS32(2) + (int)-2336);  // addiu $2, $2, -2336
            ctx->SetS32(7, (int)1);  // li $7, 1
            // $3 is another two-half constant, stored at offset 28. $7 = 1 is written to offsets
            // 20 and 116, and $4 = −1 to offsets 4 and 12.
            ctx->SetU64(3, ctx->GetU64(3) | (uint)21332);  // ori $3, $3, 21332
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)24), ctx->GetU32(2));  // sw $2, 24($8)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)28), ctx->GetU32(3));  // sw $3, 28($8)
            // $5, $2 and $6 are bases at offsets 44, 60 and 84, so the stores through them reach
            // offsets 48, 52, 64–80, 88 and 92. Together with the direct stores, every 4-byte word
            // in the first 120 bytes is written except offsets 56 and 96.
            ctx->SetS32(5, ctx->GetS32(8) + (int)44);  // addiu $5, $8, 44
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)12), ctx->GetU32(4));  // sw $4, 12($8)
            ctx->SetS32(2, ctx->GetS32(8) + (int)60);  // addiu $2, $8, 60
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8)), ctx->GetU32(0));  // sw $0, 0($8)
            ctx->SetS32(6, ctx->GetS32(8) + (int)84);  // addiu $6, $8, 84
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)4), ctx->GetU32(4));  // sw $4, 4($8)
            ctx->SetS32(3, (int)4980736);  // lui $3, 76
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)8), ctx->GetU32(0));  // sw $0, 8($8)
            ctx->SetS32(3, ctx->GetS32(3) + (int)-2408);  // addiu $3, $3, -2408
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)16), ctx->GetU32(0));  // sw $0, 16($8)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)20), ctx->GetU32(7));  // sw $7, 20($8)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)32), ctx->GetU32(0));  // sw $0, 32($8)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)36), ctx->GetU32(0));  // sw $0, 36($8)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)40), ctx->GetU32(0));  // sw $0, 40($8)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)44), ctx->GetU32(0));  // sw $0, 44($8)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + (uint)8), ctx->GetU32(0));  // sw $0, 8($5)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + (uint)4), ctx->GetU32(0));  // sw $0, 4($5)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)60), ctx->GetU32(0));  // sw $0, 60($8)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)20), ctx->GetU32(0));  // sw $0, 20($2)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)4), ctx->GetU32(0));  // sw $0, 4($2)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)8), ctx->GetU32(0));  // sw $0, 8($2)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)12), ctx->GetU32(0));  // sw $0, 12($2)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)16), ctx->GetU32(0));  // sw $0, 16($2)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)84), ctx->GetU32(0));  // sw $0, 84($8)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + (uint)8), ctx->GetU32(0));  // sw $0, 8($6)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + (uint)4), ctx->GetU32(0));  // sw $0, 4($6)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)116), ctx->GetU32(7));  // sw $7, 116($8)
            // Replaces the table address stored at offset 24 earlier in this sequence.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)24), ctx->GetU32(3));  // sw $3, 24($8)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)100), ctx->GetU32(0));  // sw $0, 100($8)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)104), ctx->GetU32(0));  // sw $0, 104($8)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)108), ctx->GetU32(0));  // sw $0, 108($8)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)112), ctx->GetU32(0));  // sw $0, 112($8)
            // beq $8, $0, 0x002FE2BC
            bool secondMissing = ctx->GetU64(8) == ctx->GetU64(0);
            // Slot 36 keeps the second object across the calls. The field writes and this save all
            // run before the zero test is applied.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)36), ctx->GetU32(8));  // sw $8, 36($29)
            if (!secondMissing)
            {
            // Same enrolment as for the first object but using slot 36. A zero registry or object
            // skips straight to the third object, and $16 is not reloaded because it is next read
            // only after being restored from the frame.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + (uint)4294944504))));  // lw $4, -22792($18)
            // beq $4, $0, 0x002FE2BC
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
            // jal 0x0026F240 [sub_0026F240]
            ctx->SetU64(31, 0x2FE264UL);
            ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));  // addu $5, $8, $0
            sub_0026F240(ctx, ram);
            // bne $2, $0, 0x002FE2BC
            bool secondRegistered = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The registry is reloaded on both outcomes of the test, but only the not-present path
            // reads it.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + (uint)4294944504))));  // lw $4, -22792($18)
            if (!secondRegistered)
            {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)4))));  // lw $5, 4($4)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)8))));  // lw $2, 8($4)
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);  // sltu $2, $5, $2
            // beq $2, $0, 0x002FE294
            bool secondNoRoom = ctx->GetU64(2) == ctx->GetU64(0);
            // The address of slot 36 is the third argument for sub_0011C8A0 when the array is
            // full.
            ctx->SetS32(6, ctx->GetS32(29) + (int)36);  // addiu $6, $29, 36
            if (!secondNoRoom)
            {
            ctx->SetS32(2, ctx->GetS32(5) + (int)4);  // addiu $2, $5, 4
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)4), ctx->GetU32(2));  // sw $2, 4($4)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)36))));  // lw $3, 36($29)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5)), ctx->GetU32(3));  // sw $3, 0($5)
            }
            else
            {
            // jal 0x0011C8A0 [sub_0011C8A0]
            ctx->SetU64(31, 0x2FE29CUL);
            sub_0011C8A0(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)36))));  // lw $2, 36($29)
            // Stamps the second object with $17 and dispatches through the table at its offset 24,
            // which is 0x4BF698 unless the enrolment calls changed that word.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)32), ctx->GetU32(17));  // sw $17, 32($2)
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)36))));  // lw $5, 36($29)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + (uint)24))));  // lw $2, 24($5)
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + (uint)16))));  // lh $4, 16($2)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)20))));  // lw $3, 20($2)
            // jalr
            uint targetPC_44 = ctx->GetU32(3);
            ctx->SetU64(31, 0x2FE2BCUL);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // addu $4, $5, $4
            RuntimeDispatcher.CallIndirect(targetPC_44, ctx, ram);
            }
            }
            }
            // jal 0x003C03B0 [sub_003C03B0]
            ctx->SetU64(31, 0x2FE2C4UL);
            // The third request passes 164 to sub_003C03B0. Its result goes to sub_00269D20
            // together with 0 and a two-part constant in $6, and the object enrolled is the value
            // returned by sub_00269D20, not the sub_003C03B0 result.
            ctx->SetS32(4, (int)164);  // li $4, 164
            sub_003C03B0(ctx, ram);
            ctx->SetS32(6, (int)1281622016);  // lui $6, 19556
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // addu $4, $2, $0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // addu $5, $0, $0
            // jal 0x00269D20 [sub_00269D20]
            ctx->SetU64(31, 0x2FE2D8UL);
            ctx->SetU64(6, ctx->GetU64(6) | (uint)21347);  // ori $6, $6, 21347
            sub_00269D20(ctx, ram);
            // beq $2, $0, 0x002FE350
            bool thirdMissing = ctx->GetU64(2) == ctx->GetU64(0);
            // Slot 40 holds the third object and serves both the append and the full-array path.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)40), ctx->GetU32(2));  // sw $2, 40($29)
            if (!thirdMissing)
            {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + (uint)4294944504))));  // lw $4, -22792($18)
            // beq $4, $0, 0x002FE354
            bool thirdNoRegistry = ctx->GetU64(4) == ctx->GetU64(0);
            // $16 is not needed past this point, so its saved value from +96 is restored on every
            // path. That happens here, again after the registry check and the indirect call, and
            // in the zero-object branch.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)96)));  // lq $16, 96($29)
            if (!thirdNoRegistry)
            {
            // jal 0x0026F240 [sub_0026F240]
            ctx->SetU64(31, 0x2FE2F4UL);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // addu $5, $2, $0
            sub_0026F240(ctx, ram);
            // bne $2, $0, 0x002FE354
            bool thirdRegistered = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)96)));  // lq $16, 96($29)
            if (!thirdRegistered)
            {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + (uint)4294944504))));  // lw $4, -22792($18)
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)4))));  // lw $5, 4($4)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)8))));  // lw $2, 8($4)
            // The same cursor-versus-end test as before, with slot 40 holding the object.
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);  // sltu $2, $5, $2
            // beq $2, $0, 0x002FE328
            bool thirdNoRoom = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + (int)40);  // addiu $6, $29, 40
            if (!thirdNoRoom)
            {
            ctx->SetS32(2, ctx->GetS32(5) + (int)4);  // addiu $2, $5, 4
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)4), ctx->GetU32(2));  // sw $2, 4($4)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)40))));  // lw $3, 40($29)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5)), ctx->GetU32(3));  // sw $3, 0($5)
            }
            else
            {
            // jal 0x0011C8A0 [sub_0011C8A0]
            ctx->SetU64(31, 0x2FE330UL);
            sub_0011C8A0(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)40))));  // lw $2, 40($29)
            // Stamps the third object with $17 and calls through its offset-24 table like the
            // first two.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)32), ctx->GetU32(17));  // sw $17, 32($2)
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)40))));  // lw $5, 40($29)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + (uint)24))));  // lw $2, 24($5)
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + (uint)16))));  // lh $4, 16($2)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)20))));  // lw $3, 20($2)
            // jalr
            uint targetPC_45 = ctx->GetU32(3);
            ctx->SetU64(31, 0x2FE350UL);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // addu $4, $5, $4
            RuntimeDispatcher.CallIndirect(targetPC_45, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)96)));  // lq $16, 96($29)
            }
            }
            }
            else
            {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)96)));  // lq $16, 96($29)
            }
            // Restores the remaining saved registers and the return address, then releases the
            // 112-byte frame, leaving $29 as it was on entry.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)80)));  // lq $17, 80($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)64)));  // lq $18, 64($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + (uint)48)));  // ld $31, 48($29)
            ctx->SetS32(29, ctx->GetS32(29) + (int)112);  // addiu $29, $29, 112
            // Hands control back through the dispatcher using the restored return address, so
            // whichever guest caller entered this function is resumed.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $31
    }
}
