/*
 * Sets up a guest-memory object whose address arrives in $4, working only through the guest
 * registers in CpuContext and guest memory in ram. It pushes a 176-byte stack frame, clears and
 * seeds a run of fields, and passes five embedded sub-blocks to two helper routines. It builds
 * five 16-byte records on the stack and copies them into the object. It then fills nine pointer
 * fields from a table of global slots at 0x490000, creating a slot's value only when the slot is
 * zero and otherwise reusing what is there. Last, it sets field 0 to 1, makes one more call,
 * restores the saved registers and returns the object address in $2 through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object address in $4 and hands the same address back in $2. $29 must point at
    /// usable guest stack with at least 176 bytes below it, because $16–$22 and $31 are spilled
    /// there and restored before the return.
    /// </summary>
    public static void sub_002DC370(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check for guest address 2999152 (0x2DC370) returns true, the
        // method leaves at once, before any register or memory is touched, so no frame is pushed.
        if (RuntimeDispatcher.CheckEntry(2999152, ctx, ram)) return;
        // Frame layout: bytes 0–15 hold the record being built, 16–23 and 32–39 hold staged 8-byte
        // values, 48 holds $31, and 64–175 hold seven 128-bit saves, from $22 at 64 up to $16 at
        // 160.
        ctx->SetS32(29, ctx->GetS32(29) + -176);       // addiu $29,$29,-176
        // 5046272 is 0x4D0000, the upper half; the addiu that follows completes it to 0x4D0000 +
        // 0x3D98 = 0x4D3D98, the value later stored at object offset 132.
        ctx->SetS32(3, 5046272);
        // sq saves the whole 128-bit register, so the upper halves of $16–$22 come back intact
        // after the calls below.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));   // sq $22,64($29)
        ctx->SetS32(3, ctx->GetS32(3) + 15768);        // addiu $3,$3,15768 (0x3D98)
        // $22 keeps the object address for the whole method. Adding $0, which always reads zero,
        // makes this a plain 64-bit copy.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));  // move $22, $4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));  // sq $16,160($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));  // sq $17,144($29)
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));  // sq $18,128($29)
        // $16 points at a sub-block at object offset 136, so $16+n below means object offset
        // 136+n; for example $16+144 is offset 280.
        ctx->SetS32(16, ctx->GetS32(22) + 136);        // addiu $16,$22,136 (0x88)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));  // sq $19,112($29)
        // Negative addiu works by sign extension: 0x4D0000 - 6512 = 0x4CE690, which is stored
        // through $16+144 at object offset 280.
        ctx->SetS32(2, ctx->GetS32(2) + -6512);        // addiu $2,$2,-6512 (0xE690)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));   // sq $20,96($29)
        // This 1 is stored at $16+20 (object offset 156) instead of the zero its neighbours get.
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));   // sq $21,80($29)
        // $18, $19, $20 and $21 hold object offsets 180, 188, 192 and 196 across several calls.
        // Offset 184 is only computed inline at its one call, because it is not passed to the
        // second helper.
        ctx->SetS32(18, ctx->GetS32(22) + 180);        // addiu $18,$22,180 (0xB4)
        // Only the low 64 bits of $31 are saved, with sd, and reloaded with ld at the end.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));  // sd $31,48($29)
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $18
        // Object offset 132 gets 0x4D3D98, built in $3 above.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 132, ctx->GetU32(3));   // sw $3,132($22)
        ctx->SetS32(19, ctx->GetS32(22) + 188);        // addiu $19,$22,188 (0xBC)
        // Offsets 0 through 128 are cleared before any call. This method writes offset 0 again
        // only at the end, setting it to 1, and overwrites offsets 4–36 and 40–124 later with
        // pointers and records.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));        // sw $0,0($22)
        // $3 = -1 is stored at $16+24, which is object offset 160.
        ctx->SetS32(3, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(0));    // sw $0,4($22)
        ctx->SetS32(20, ctx->GetS32(22) + 192);        // addiu $20,$22,192 (0xC0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(0));    // sw $0,8($22)
        ctx->SetS32(21, ctx->GetS32(22) + 196);        // addiu $21,$22,196 (0xC4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12, ctx->GetU32(0));   // sw $0,12($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16, ctx->GetU32(0));   // sw $0,16($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20, ctx->GetU32(0));   // sw $0,20($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24, ctx->GetU32(0));   // sw $0,24($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 48, ctx->GetU32(0));   // sw $0,48($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 40, ctx->GetU32(0));   // sw $0,40($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 64, ctx->GetU32(0));   // sw $0,64($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 56, ctx->GetU32(0));   // sw $0,56($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 80, ctx->GetU32(0));   // sw $0,80($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 72, ctx->GetU32(0));   // sw $0,72($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 96, ctx->GetU32(0));   // sw $0,96($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 88, ctx->GetU32(0));   // sw $0,88($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 112, ctx->GetU32(0));  // sw $0,112($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 104, ctx->GetU32(0));  // sw $0,104($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 120, ctx->GetU32(0));  // sw $0,120($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 128, ctx->GetU32(0));  // sw $0,128($22)
        // $16+144 is object offset 280; it receives 0x4CE690.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(2));  // sw $2,144($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 136, ctx->GetU32(0));  // sw $0,136($22)
        // $16+4 through $16+40 cover object offsets 140 to 176. All are cleared except $16+20,
        // which gets 1, and $16+24, which gets -1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));    // sw $0,4($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));    // sw $0,8($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));   // sw $0,12($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));   // sw $0,16($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));   // sw $0,28($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));   // sw $0,32($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));   // sw $0,36($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));   // sw $0,40($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(3));   // sw $3,24($16)
        // Before each call $31 is loaded with the guest return address a jal would leave. 2999372
        // is the entry 2999152 plus 220, so each callee sees the address just past this call site.
        ctx->SetU64(31, (ulong)2999372);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(5));   // sw $5,20($16)
        // sub_00261588 runs five times, with $4 set to object offsets 180, 184, 188, 192 and 196
        // in that order. $18–$21 are reused across the calls, so the code relies on callees
        // preserving them.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, (ulong)2999380);
        // Offset 184 is built directly into $4, since no saved register holds it.
        ctx->SetS32(4, ctx->GetS32(22) + 184);         // addiu $4,$22,184 (0xB8)
        sub_00261588(ctx, ram);
        ctx->SetU64(31, (ulong)2999388);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // move $4, $19
        sub_00261588(ctx, ram);
        ctx->SetU64(31, (ulong)2999396);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));  // move $4, $20
        sub_00261588(ctx, ram);
        ctx->SetU64(31, (ulong)2999404);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));  // move $4, $21
        sub_00261588(ctx, ram);
        // $16+64 to $16+84 and the halfwords at $16+88 and $16+90 cover object offsets 200 to 227.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90, (ushort)ctx->GetU32(0));  // sh $0,90($16)
        ctx->SetS32(17, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));   // sw $0,64($16)
        // $17 = 0x4D0000 - 1896 = 0x4CF898. It is copied into $5 before every sub_00261738 call,
        // because $5 is not kept across calls.
        ctx->SetS32(17, ctx->GetS32(17) + -1896);      // addiu $17,$17,-1896 (0xF898)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));   // sw $0,68($16)
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));  // move $5, $17
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));   // sw $0,72($16)
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $18
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));   // sw $0,76($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));   // sw $0,80($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(0));   // sw $0,84($16)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88, (ushort)ctx->GetU32(0));   // sh $0,88($16)
        // Six words at offsets 228, 236, 244, 252, 260 and 268 are cleared before the second
        // helper runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 236, ctx->GetU32(0));  // sw $0,236($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 228, ctx->GetU32(0));  // sw $0,228($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 252, ctx->GetU32(0));  // sw $0,252($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 244, ctx->GetU32(0));  // sw $0,244($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 268, ctx->GetU32(0));  // sw $0,268($22)
        ctx->SetU64(31, (ulong)2999480);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 260, ctx->GetU32(0));  // sw $0,260($22)
        // sub_00261738 runs four times, with $4 set to offsets 180, 188, 192 and 196 and $5 =
        // 0x4CF898. Offset 184, which the first helper received, is not passed here.
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));  // move $5, $17
        ctx->SetU64(31, (ulong)2999492);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // move $4, $19
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));  // move $5, $17
        ctx->SetU64(31, (ulong)2999504);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));  // move $4, $20
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));  // move $5, $17
        ctx->SetU64(31, (ulong)2999516);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));  // move $4, $21
        sub_00261738(ctx, ram);
        // Five 16-byte records are now built in stack bytes 0–15 and copied into the object at
        // offsets 40, 56, 72, 88 and 104. In each one, bytes 0–7 come from sub_00463750 or are
        // cleared, the word at 8 is the object address, and the word at 12 comes from $17.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 3080192);
        // $7 = 0x4D0000 + 0x2DA0 = 0x4D2DA0, the address of the first record's 8-byte source.
        ctx->SetS32(7, ctx->GetS32(2) + 11680);        // addiu $7,$2,11680 (0x2DA0)
        // An ldl/ldr pair at +7 and +0 reads all 8 bytes of one doubleword whatever its alignment.
        // The sdl/sdr pair writes them the same way to stack bytes 16–23.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);   // ldl $4,7($7)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));       // ldr $4,0($7)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);         // sdl $4,23($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);        // sdr $4,16($29)
        // $16 now points at the staged bytes at stack offset 16 and keeps that value through the
        // fifth record. It becomes 0x490000 only after that.
        ctx->SetS32(16, ctx->GetS32(29) + 16);         // addiu $16,$29,16
        // Offsets 284 and 288 are cleared here, between the staging steps.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 284, ctx->GetU32(0));  // sw $0,284($22)
        // $17 = 0x2F0000 - 26432 = 0x2E98C0, which goes into the record's word at 12. The later
        // records use 0x2E9938, 0x2E99B0, 0x2E9A28 and 0x2E9AA0, each 120 higher than the one
        // before.
        ctx->SetS32(17, ctx->GetS32(3) + -26432);      // addiu $17,$3,-26432 (0x98C0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 288, ctx->GetU32(0));  // sw $0,288($22)
        // The test reads $22 before the store to stack word 8, which happens on both paths.
        bool cmp_4 = ctx->GetU64(22) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));   // sw $22,8($29)
        // For a nonzero object address, sub_00463750 is called with $4 = stack byte 0, $5 = the
        // staged 8 bytes and $6 = 8. The word at 12 is written after the call returns.
        if (!cmp_4) {
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // move $4, $29
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // move $5, $16
        ctx->SetU64(31, (ulong)2999584);
        ctx->SetS32(6, 8);
        sub_00463750(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));  // sw $17,12($29)
        } else {
        // For a zero object address no call is made; the word at stack byte 0 is cleared and the
        // word at 12 is set.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));        // sw $0,0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));  // sw $17,12($29)
        }
        ctx->SetS32(2, 3080192);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(17, ctx->GetS32(2) + -26312);      // addiu $17,$2,-26312 (0x9938)
        // The finished record, two doublewords at stack bytes 0 and 8, is copied with unaligned
        // pairs to object offsets 40–55, so 0x2E98C0 ends up at offset 52.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);   // ldl $8,7($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));      // ldr $8,0($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);  // ldl $4,15($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);  // ldr $4,8($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(22) + 47);         // sdl $8,47($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(22) + 40);        // sdr $8,40($22)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 55);         // sdl $4,55($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 48);        // sdr $4,48($22)
        // The second source, 0x4D0000 - 760 = 0x4CFD08, is staged at stack bytes 32–39, not 16–23.
        // $5 already points there, so this record's call does not reload $5 from $16.
        ctx->SetS32(5, ctx->GetS32(29) + 32);          // addiu $5,$29,32
        ctx->SetS32(6, ctx->GetS32(3) + -760);         // addiu $6,$3,-760 (0xFD08)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);    // ldl $8,7($6)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));       // ldr $8,0($6)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39);         // sdl $8,39($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32);        // sdr $8,32($29)
        bool cmp_7 = ctx->GetU64(22) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));   // sw $22,8($29)
        if (!cmp_7) {
        // Same rule as the first record: the call runs only for a nonzero object address.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // move $4, $29
        ctx->SetU64(31, (ulong)2999688);
        ctx->SetS32(6, 8);
        sub_00463750(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));  // sw $17,12($29)
        } else {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));        // sw $0,0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));  // sw $17,12($29)
        }
        ctx->SetS32(2, 3080192);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(17, ctx->GetS32(2) + -26192);      // addiu $17,$2,-26192 (0x99B0)
        // The second record is copied to object offsets 56–71.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);   // ldl $7,7($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));      // ldr $7,0($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);  // ldl $8,15($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);  // ldr $8,8($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 63);         // sdl $7,63($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 56);        // sdr $7,56($22)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(22) + 71);         // sdl $8,71($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(22) + 64);        // sdr $8,64($22)
        // The third source, 0x4CFD10, is 8 bytes past the second and is staged back at stack bytes
        // 16–23, where $16 points.
        ctx->SetS32(2, ctx->GetS32(3) + -752);         // addiu $2,$3,-752 (0xFD10)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);    // ldl $6,7($2)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));       // ldr $6,0($2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);         // sdl $6,23($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);        // sdr $6,16($29)
        bool cmp_10 = ctx->GetU64(22) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));   // sw $22,8($29)
        if (!cmp_10) {
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // move $4, $29
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // move $5, $16
        ctx->SetU64(31, (ulong)2999792);
        ctx->SetS32(6, 8);
        sub_00463750(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));  // sw $17,12($29)
        } else {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));        // sw $0,0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));  // sw $17,12($29)
        }
        ctx->SetS32(2, 3080192);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(17, ctx->GetS32(2) + -26072);      // addiu $17,$2,-26072 (0x9A28)
        // The third record is copied to object offsets 72–87.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);   // ldl $4,7($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));      // ldr $4,0($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);  // ldl $5,15($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);  // ldr $5,8($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 79);         // sdl $4,79($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 72);        // sdr $4,72($22)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(22) + 87);         // sdl $5,87($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(22) + 80);        // sdr $5,80($22)
        // The fourth source is 0x4D0000 + 0x1AF0 = 0x4D1AF0. $5 holds that address here and is
        // reset to $16 before the call.
        ctx->SetS32(5, ctx->GetS32(3) + 6896);         // addiu $5,$3,6896 (0x1AF0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);    // ldl $8,7($5)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));       // ldr $8,0($5)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);         // sdl $8,23($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);        // sdr $8,16($29)
        bool cmp_13 = ctx->GetU64(22) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));   // sw $22,8($29)
        if (!cmp_13) {
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // move $4, $29
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // move $5, $16
        ctx->SetU64(31, (ulong)2999896);
        ctx->SetS32(6, 8);
        sub_00463750(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));  // sw $17,12($29)
        } else {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));        // sw $0,0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));  // sw $17,12($29)
        }
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 3080192);
        // The fourth record is copied to object offsets 88–103.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);   // ldl $6,7($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));      // ldr $6,0($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);  // ldl $7,15($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);  // ldr $7,8($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(22) + 95);         // sdl $6,95($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(22) + 88);        // sdr $6,88($22)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 103);        // sdl $7,103($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 96);        // sdr $7,96($22)
        ctx->SetS32(17, ctx->GetS32(2) + -25952);      // addiu $17,$2,-25952 (0x9AA0)
        // The fifth source, 0x4D0000 - 1416 = 0x4CFA78, is read through $8, with $5 carrying the 8
        // bytes to the stack.
        ctx->SetS32(8, ctx->GetS32(3) + -1416);        // addiu $8,$3,-1416 (0xFA78)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);    // ldl $5,7($8)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));       // ldr $5,0($8)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);         // sdl $5,23($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);        // sdr $5,16($29)
        bool cmp_19 = ctx->GetU64(22) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));   // sw $22,8($29)
        if (!cmp_19) {
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // move $5, $16
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // move $4, $29
        ctx->SetU64(31, (ulong)3000000);
        ctx->SetS32(6, 8);
        sub_00463750(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));  // sw $17,12($29)
        } else {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));        // sw $0,0($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));  // sw $17,12($29)
        }
        ctx->SetS32(2, 5046272);
        // $16 becomes 0x490000, the base of the global slot table used by every lookup below.
        // Offset 124 receives 0x4D0000 + 0x2DA8 = 0x4D2DA8.
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, ctx->GetS32(2) + 11688);        // addiu $2,$2,11688 (0x2DA8)
        // The fifth record is copied to offsets 104–119, which fills every record slot from 40 to
        // 119.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);   // ldl $3,7($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));      // ldr $3,0($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);  // ldl $4,15($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);  // ldr $4,8($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(22) + 111);        // sdl $3,111($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(22) + 104);       // sdr $3,104($22)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 119);        // sdl $4,119($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 112);       // sdr $4,112($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 124, ctx->GetU32(2));  // sw $2,124($22)
        // Each slot follows one pattern. Read it; if it is zero, call sub_003C03B0 with a value in
        // $4, pass that result in $4 to the slot's own routine, and store the routine's $2 back in
        // the slot. For example, slot 10544 holds 0, sub_003C03B0(16) returns X, sub_0027B220(X)
        // returns Y, and the slot and offset 4 both become Y. On a later run the slot already
        // holds Y and neither call is made.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544));  // lw $3,10544($16)
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
        ctx->SetS32(16, 4784128);
        } else {
        ctx->SetU64(31, (ulong)3000084);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, (ulong)3000092);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $4, $2
        sub_0027B220(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544, ctx->GetU32(2));  // sw $2,10544($16)
        // The slot is read again after it is filled, so $3 holds the stored value on both paths.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544));  // lw $3,10544($16)
        ctx->SetS32(16, 4784128);
        }
        // The next slot is loaded and tested before the previous value is stored at offset 4. The
        // store happens on both paths, and the branch depends only on the new slot.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548));  // lw $2,10548($16)
        bool cmp_25 = ctx->GetU64(2) != ctx->GetU64(0);
        // The slot 10544 value goes to offset 4; the final call reads it back from there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(3));    // sw $3,4($22)
        if (!cmp_25) {
        ctx->SetU64(31, (ulong)3000124);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, (ulong)3000132);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $4, $2
        sub_0027B500(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548, ctx->GetU32(2));  // sw $2,10548($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548));  // lw $3,10548($16)
        ctx->SetS32(16, 4784128);
        // Slots are not visited in address order: 10548, 10552, 12096, 10560, 12100, 10520, 10524
        // and 10540 feed offsets 8 through 36 in turn. A slot's object offset follows its place in
        // this sequence, not its address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552));  // lw $2,10552($16)
        bool cmp_26 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(3));    // sw $3,8($22)
        if (!cmp_26) {
        ctx->SetU64(31, (ulong)3000164);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, (ulong)3000172);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $4, $2
        sub_0027B8D8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552, ctx->GetU32(2));  // sw $2,10552($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552));  // lw $3,10552($16)
        ctx->SetS32(16, 4784128);
        // Slot 12096 feeds offset 16, through sub_00280568 when it is empty.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096));  // lw $2,12096($16)
        bool cmp_27 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12, ctx->GetU32(3));   // sw $3,12($22)
        if (!cmp_27) {
        ctx->SetU64(31, (ulong)3000204);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, (ulong)3000212);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $4, $2
        sub_00280568(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096, ctx->GetU32(2));  // sw $2,12096($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096));  // lw $3,12096($16)
        ctx->SetS32(16, 4784128);
        // Slot 10560 feeds offset 20, through sub_0027C2A8 when it is empty.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560));  // lw $2,10560($16)
        bool cmp_28 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16, ctx->GetU32(3));   // sw $3,16($22)
        if (!cmp_28) {
        ctx->SetU64(31, (ulong)3000244);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, (ulong)3000252);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $4, $2
        sub_0027C2A8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560, ctx->GetU32(2));  // sw $2,10560($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560));  // lw $3,10560($16)
        ctx->SetS32(16, 4784128);
        // Slot 12100 feeds offset 24, through sub_00280950 when it is empty.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100));  // lw $2,12100($16)
        bool cmp_29 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20, ctx->GetU32(3));   // sw $3,20($22)
        if (!cmp_29) {
        ctx->SetU64(31, (ulong)3000284);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, (ulong)3000292);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $4, $2
        sub_00280950(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100, ctx->GetU32(2));  // sw $2,12100($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100));  // lw $3,12100($16)
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520));  // lw $2,10520($16)
        bool cmp_30 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24, ctx->GetU32(3));   // sw $3,24($22)
        if (!cmp_30) {
        ctx->SetU64(31, (ulong)3000324);
        // $4 is 20 for slot 10520, unlike the 16 passed for the six slots before it; the next two
        // pass 32 and 140.
        ctx->SetS32(4, 20);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, (ulong)3000332);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $4, $2
        sub_0027A020(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520, ctx->GetU32(2));  // sw $2,10520($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520));  // lw $3,10520($16)
        ctx->SetS32(16, 4784128);
        // Slot 10524 feeds offset 28, through sub_00272B68 when it is empty.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524));  // lw $2,10524($16)
        bool cmp_31 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 28, ctx->GetU32(3));   // sw $3,28($22)
        if (!cmp_31) {
        ctx->SetU64(31, (ulong)3000364);
        ctx->SetS32(4, 32);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, (ulong)3000372);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $4, $2
        sub_00272B68(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524, ctx->GetU32(2));  // sw $2,10524($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524));  // lw $3,10524($16)
        ctx->SetS32(16, 4784128);
        // Slot 10540 is last and feeds offset 36, through sub_00273678 when it is empty.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));  // lw $2,10540($16)
        bool cmp_32 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 32, ctx->GetU32(3));   // sw $3,32($22)
        if (!cmp_32) {
        ctx->SetU64(31, (ulong)3000404);
        ctx->SetS32(4, 140);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, (ulong)3000412);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $4, $2
        sub_00273678(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));  // sw $2,10540($16)
        }
        // The last slot is read straight into $2 and stored at offset 36 below, without going
        // through $3.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));  // lw $2,10540($16)
        ctx->SetS32(3, 1);
        // $4 for the final call is read again from offset 4, the slot 10544 value, not taken from
        // a register.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));  // lw $4,4($22)
        ctx->SetS32(5, 5046272);
        // Offset 0 becomes 1 only after all nine pointer fields are filled, and just before the
        // final call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(3));        // sw $3,0($22)
        ctx->SetS32(6, ctx->GetS32(22) + 40);          // addiu $6,$22,40 (0x28)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 36, ctx->GetU32(2));   // sw $2,36($22)
        ctx->SetU64(31, (ulong)3000452);
        // sub_0027B380 receives $4 = the offset-4 pointer, $5 = 0x4D0000 + 0x2DB0 = 0x4D2DB0 and
        // $6 = object + 40, the first of the five records.
        ctx->SetS32(5, ctx->GetS32(5) + 11696);        // addiu $5,$5,11696 (0x2DB0)
        sub_0027B380(ctx, ram);
        // The object address is returned in $2, replacing whatever sub_0027B380 left there.
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));  // move $2, $22
        // Each restore reads the same frame offset its save used, so $16–$22 get back their full
        // 128-bit values from the caller.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));  // lq $16,160($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));  // lq $17,144($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));  // lq $18,128($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // lq $19,112($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));   // lq $20,96($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));   // lq $21,80($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));   // lq $22,64($29)
        // $31 is reloaded from frame offset 48, which gives back the caller's return address that
        // the calls above replaced.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));  // ld $31,48($29)
        // Releasing exactly 176 bytes gives back the caller's $29 before control leaves.
        ctx->SetS32(29, ctx->GetS32(29) + 176);        // addiu $29,$29,176 (0xB0)
        // Control returns through the dispatcher using the restored $31, with the object address
        // in $2.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
