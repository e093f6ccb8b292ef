namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

/// <summary>
/// Recompiled MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_0028B1B0 (0x0028B1B0)</summary>
    public static void sub_0028B1B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it handled this entry, nothing below runs, so no frame is
        // built and no register is changed.
        if (RuntimeDispatcher.CheckEntry(0x0028B1B0, ctx, ram)) return;
        // Reserves a 336-byte frame. Every sp-relative offset below falls inside it, and the
        // matching add before return must use the same size.
        ctx->SetS32(29, ctx->GetS32(29) + -336); // addiu $29, $29, -336 /* 0x0028B1B0 */
        // Keeps the incoming $5, because $5 is reloaded as an argument before its value is stored
        // into the record.
        ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0)); // or $8, $5, $0 /* 0x0028B1BC */
        // $16 to $19 and $31 are saved because the body reuses them across calls. They are
        // restored from the same offsets just before the frame is released.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(16)); // sq $16, 320($29) /* 0x0028B1C0 */
        ctx->SetS32(9, ctx->GetS32(29) + 4); // addiu $9, $29, 4 /* 0x0028B1C4 */
        // $16 holds the incoming object pointer for the whole routine, since $4 is overwritten for
        // each call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // or $16, $4, $0 /* 0x0028B1C8 */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(17)); // sq $17, 304($29) /* 0x0028B1D4 */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(18)); // sq $18, 288($29) /* 0x0028B1D8 */
        ctx->SetS32(7, ctx->GetS32(29) + 20); // addiu $7, $29, 20 /* 0x0028B1DC */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(19)); // sq $19, 272($29) /* 0x0028B1E0 */
        ctx->SetS32(17, ctx->GetS32(29) + 128); // addiu $17, $29, 128 /* 0x0028B1E4 */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU64(31)); // sd $31, 256($29) /* 0x0028B1E8 */
        ctx->SetS32(19, ctx->GetS32(29) + 68); // addiu $19, $29, 68 /* 0x0028B1EC */
        ctx->SetS32(18, ctx->GetS32(29) + 192); // addiu $18, $29, 192 /* 0x0028B1F0 */
        ctx->SetS32(4, 1); // addiu $4, $0, 1 /* 0x0028B1F4 */
        ctx->SetS32(3, 6); // addiu $3, $0, 6 /* 0x0028B1F8 */
        // Writes 1 into seven words going down from object offset 956. $3 starts at 6 and is
        // tested after the decrement, so the passes see 5 through -1 and fill offsets 956, 952,
        // 948, 944, 940, 936 and 932.
        ctx->SetS32(2, ctx->GetS32(16) + 956); // addiu $2, $16, 956 /* 0x0028B1FC */
        bool loop_0;
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4)); // sw $4, 0($2) /* 0x0028B200 */
            ctx->SetS32(3, ctx->GetS32(3) + -1); // addiu $3, $3, -1 /* 0x0028B204 */
            loop_0 = ctx->GetS64(3) >= 0;
            ctx->SetS32(2, ctx->GetS32(2) + -4); // addiu $2, $2, -4 /* 0x0028B208 */
        } while (loop_0);
        // Builds a 60-byte record at sp+0..sp+59. The word at 16 gets the incoming $6, the word at
        // 56 the incoming $5, and the word at 0 the result of sub_0028B438. That call also gets
        // pointers to sp+4 and sp+20.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(6)); // sw $6, 16($29) /* 0x0028B20C */
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0)); // or $5, $8, $0 /* 0x0028B214 */
        ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0)); // or $6, $9, $0 /* 0x0028B218 */
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // or $4, $16, $0 /* 0x0028B21C */
        ctx->SetU64(31, 0x0028B220); // jal 0x28B438
        // This store sits in the call's delay slot, so it must land before sub_0028B438 runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(8)); // sw $8, 56($29) /* 0x0028B224 */
        sub_0028B438(ctx, ram); // [delay] jal 0x28B438 /* 0x0028B228 */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2)); // sw $2, 0($29) /* 0x0028B22C */
        // Object offset 896 holds a cursor and offset 900 a limit, compared unsigned. A cursor
        // below the limit takes the path that fills one 60-byte slot. Otherwise sub_00292390 is
        // called.
        ctx->SetS32(4, ctx->GetS32(16) + 892); // addiu $4, $16, 892 /* 0x0028B238 */
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)); // lw $5, 4($4) /* 0x0028B23C */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)); // lw $2, 8($4) /* 0x0028B240 */
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0)); // sltu $2, $5, $2 /* 0x0028B244 */
        var branch_0 = ctx->GetU64(2) == ctx->GetU64(0); // beq $2, $0, 0x28B320 /* 0x0028B248 */
        // This is a delay-slot instruction, so it runs on both paths. It gives sub_00292390 its
        // pointer to the record at object offset 980.
        ctx->SetS32(6, ctx->GetS32(16) + 980); // addiu $6, $16, 980 /* 0x0028B24C */
        if (!branch_0)
        {
            // Takes the slot at the cursor and advances the stored cursor by 60 first, e.g. 0x1000
            // becomes 0x103C.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 896)); // lw $2, 896($16) /* 0x0028B250 */
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // or $3, $2, $0 /* 0x0028B254 */
            ctx->SetS32(2, ctx->GetS32(2) + 60); // addiu $2, $2, 60 /* 0x0028B258 */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 896, ctx->GetU32(2)); // sw $2, 896($16) /* 0x0028B25C */
            // Copies the 60 bytes now at object offset 980 into the slot, as seven doublewords
            // plus one word. This must run before that record is overwritten below. Offset 980 is
            // 4 mod 8, so each doubleword takes a left/right pair.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 987); // ldl $2, 987($16) /* 0x0028B260 */
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 980); // ldr $2, 980($16) /* 0x0028B264 */
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 995); // ldl $4, 995($16) /* 0x0028B268 */
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 988); // ldr $4, 988($16) /* 0x0028B26C */
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 1003); // ldl $5, 1003($16) /* 0x0028B270 */
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 996); // ldr $5, 996($16) /* 0x0028B274 */
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 1011); // ldl $6, 1011($16) /* 0x0028B278 */
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 1004); // ldr $6, 1004($16) /* 0x0028B27C */
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7); // sdl $2, 7($3) /* 0x0028B280 */
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3)); // sdr $2, 0($3) /* 0x0028B284 */
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 15); // sdl $4, 15($3) /* 0x0028B288 */
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 8); // sdr $4, 8($3) /* 0x0028B28C */
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 23); // sdl $5, 23($3) /* 0x0028B290 */
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 16); // sdr $5, 16($3) /* 0x0028B294 */
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 31); // sdl $6, 31($3) /* 0x0028B298 */
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 24); // sdr $6, 24($3) /* 0x0028B29C */
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 1019); // ldl $2, 1019($16) /* 0x0028B2A0 */
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 1012); // ldr $2, 1012($16) /* 0x0028B2A4 */
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 1027); // ldl $4, 1027($16) /* 0x0028B2A8 */
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 1020); // ldr $4, 1020($16) /* 0x0028B2AC */
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 1035); // ldl $5, 1035($16) /* 0x0028B2B0 */
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 1028); // ldr $5, 1028($16) /* 0x0028B2B4 */
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1036)); // lw $6, 1036($16) /* 0x0028B2B8 */
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 39); // sdl $2, 39($3) /* 0x0028B2BC */
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 32); // sdr $2, 32($3) /* 0x0028B2C0 */
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 47); // sdl $4, 47($3) /* 0x0028B2C4 */
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 40); // sdr $4, 40($3) /* 0x0028B2C8 */
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 55); // sdl $5, 55($3) /* 0x0028B2CC */
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 48); // sdr $5, 48($3) /* 0x0028B2D0 */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56, ctx->GetU32(6)); // sw $6, 56($3) /* 0x0028B2D4 */
        }
        else
        {
            // On this path sub_00292390 receives $4 = object+892, $5 = the cursor and $6 =
            // object+980.
            ctx->SetU64(31, 0x0028B2D4); // jal 0x292390
            sub_00292390(ctx, ram); // [delay] jal 0x292390 /* 0x0028B324 */
        }
        // Both paths join here. The stack record replaces the 60 bytes at object offset 980.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7); // ldl $7, 7($29) /* 0x0028B32C */
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29)); // ldr $7, 0($29) /* 0x0028B330 */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15); // ldl $8, 15($29) /* 0x0028B334 */
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8); // ldr $8, 8($29) /* 0x0028B338 */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 23); // ldl $9, 23($29) /* 0x0028B33C */
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 16); // ldr $9, 16($29) /* 0x0028B340 */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 31); // ldl $10, 31($29) /* 0x0028B344 */
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 24); // ldr $10, 24($29) /* 0x0028B348 */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 987); // sdl $7, 987($16) /* 0x0028B34C */
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 980); // sdr $7, 980($16) /* 0x0028B350 */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 995); // sdl $8, 995($16) /* 0x0028B354 */
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 988); // sdr $8, 988($16) /* 0x0028B358 */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(16) + 1003); // sdl $9, 1003($16) /* 0x0028B35C */
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(16) + 996); // sdr $9, 996($16) /* 0x0028B360 */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(16) + 1011); // sdl $10, 1011($16) /* 0x0028B364 */
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(16) + 1004); // sdr $10, 1004($16) /* 0x0028B368 */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39); // ldl $7, 39($29) /* 0x0028B36C */
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32); // ldr $7, 32($29) /* 0x0028B370 */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 47); // ldl $8, 47($29) /* 0x0028B374 */
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 40); // ldr $8, 40($29) /* 0x0028B378 */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 55); // ldl $9, 55($29) /* 0x0028B37C */
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 48); // ldr $9, 48($29) /* 0x0028B380 */
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56)); // lw $10, 56($29) /* 0x0028B384 */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 1019); // sdl $7, 1019($16) /* 0x0028B388 */
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 1012); // sdr $7, 1012($16) /* 0x0028B38C */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 1027); // sdl $8, 1027($16) /* 0x0028B390 */
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 1020); // sdr $8, 1020($16) /* 0x0028B394 */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(16) + 1035); // sdl $9, 1035($16) /* 0x0028B398 */
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(16) + 1028); // sdr $9, 1028($16) /* 0x0028B39C */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1036, ctx->GetU32(10)); // sw $10, 1036($16) /* 0x0028B3A0 */
        // Upper half 0x004C0000. Adding 27104 and 27112 later gives 0x004C69E0 and 0x004C69E8.
        ctx->SetS32(5, 4980736); // lui $5, 76 /* 0x0028B3A4 */
        // Copies the record just stored at object offset 980 out to sp+64..sp+123.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 987); // ldl $2, 987($16) /* 0x0028B3A8 */
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 980); // ldr $2, 980($16) /* 0x0028B3AC */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 995); // ldl $3, 995($16) /* 0x0028B3B0 */
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 988); // ldr $3, 988($16) /* 0x0028B3B4 */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 1003); // ldl $4, 1003($16) /* 0x0028B3B8 */
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 996); // ldr $4, 996($16) /* 0x0028B3BC */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 1011); // ldl $6, 1011($16) /* 0x0028B3C0 */
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 1004); // ldr $6, 1004($16) /* 0x0028B3C4 */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71); // sdl $2, 71($29) /* 0x0028B3C8 */
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64); // sdr $2, 64($29) /* 0x0028B3CC */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 79); // sdl $3, 79($29) /* 0x0028B3D0 */
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 72); // sdr $3, 72($29) /* 0x0028B3D4 */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 87); // sdl $4, 87($29) /* 0x0028B3D8 */
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 80); // sdr $4, 80($29) /* 0x0028B3DC */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 95); // sdl $6, 95($29) /* 0x0028B3E0 */
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 88); // sdr $6, 88($29) /* 0x0028B3E4 */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 1019); // ldl $2, 1019($16) /* 0x0028B3E8 */
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 1012); // ldr $2, 1012($16) /* 0x0028B3EC */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 1027); // ldl $3, 1027($16) /* 0x0028B3F0 */
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 1020); // ldr $3, 1020($16) /* 0x0028B3F4 */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 1035); // ldl $4, 1035($16) /* 0x0028B3F8 */
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 1028); // ldr $4, 1028($16) /* 0x0028B3FC */
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1036)); // lw $6, 1036($16) /* 0x0028B400 */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103); // sdl $2, 103($29) /* 0x0028B404 */
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96); // sdr $2, 96($29) /* 0x0028B408 */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 111); // sdl $3, 111($29) /* 0x0028B40C */
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 104); // sdr $3, 104($29) /* 0x0028B410 */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 119); // sdl $4, 119($29) /* 0x0028B414 */
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 112); // sdr $4, 112($29) /* 0x0028B418 */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetU32(6)); // sw $6, 120($29) /* 0x0028B41C */
        ctx->SetS32(5, (int)(4980736U + 27104U)); // addiu $5, $5, 27104 /* 0x0028B420 */
        ctx->SetS32(4, ctx->GetS32(29) + 192); // addiu $4, $29, 192 /* 0x0028B428 */
        ctx->SetU64(31, 0x0028B3D8); // jal 0x3D6990
        // This delay slot loads the copy's word at record offset 16 (sp+80) as the third argument,
        // before sub_003D6990 runs.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80)); // lw $6, 80($29) /* 0x0028B430 */
        sub_003D6990(ctx, ram); // [delay] jal 0x3D6990 /* 0x0028B434 */
        // Builds an 8-byte pair at sp+240. With $17 at sp+128, offsets 112 and 116 land at 240 and
        // 244. The first entry is sp+68, the copy past its leading result word (64+4). The second
        // is sp+192, the buffer passed to sub_003D6990.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 116, ctx->GetU32(18)); // sw $18, 116($17) /* 0x0028B458 */
        ctx->SetS32(4, (int)(4980736U + 27112U)); // addiu $4, $4, 27112 /* 0x0028B45C */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 112, ctx->GetU32(19)); // sw $19, 112($17) /* 0x0028B460 */
        // The pair is copied to sp+224 and then to sp+208. $8 points at the last copy when
        // sub_00279D38 runs with $4 = 0x004C69E8, $5 = 0, $6 = 0 and $7 = 2.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 247); // ldl $7, 247($29) /* 0x0028B468 */
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 240); // ldr $7, 240($29) /* 0x0028B46C */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 231); // sdl $7, 231($29) /* 0x0028B470 */
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 224); // sdr $7, 224($29) /* 0x0028B474 */
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move $5, $0 /* 0x0028B478 */
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $6, $0 /* 0x0028B480 */
        ctx->SetS32(7, 2); // addiu $7, $0, 2 /* 0x0028B488 */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 231); // ldl $2, 231($29) /* 0x0028B490 */
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 224); // ldr $2, 224($29) /* 0x0028B494 */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 215); // sdl $2, 215($29) /* 0x0028B49C */
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 208); // sdr $2, 208($29) /* 0x0028B4A0 */
        ctx->SetU64(31, 0x0028B41C); // jal 0x279D38
        // Set in the delay slot, so $8 already holds sp+208 when sub_00279D38 starts.
        ctx->SetS32(8, ctx->GetS32(29) + 208); // addiu $8, $29, 208 /* 0x0028B4A8 */
        sub_00279D38(ctx, ram); // [delay] jal 0x279D38 /* 0x0028B4AC */
        // Restores come only after the last call, since the callees may change these registers.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320)); // lq $16, 320($29) /* 0x0028B4B0 */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304)); // lq $17, 304($29) /* 0x0028B4B4 */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288)); // lq $18, 288($29) /* 0x0028B4B8 */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272)); // lq $19, 272($29) /* 0x0028B4BC */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256)); // ld $31, 256($29) /* 0x0028B4C0 */
        // The frame is released only after all restores, because those loads address through $29.
        ctx->SetS32(29, ctx->GetS32(29) + 336); // addiu $29, $29, 336 /* 0x0028B4C4 */
        // Hands control back through the restored $31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
