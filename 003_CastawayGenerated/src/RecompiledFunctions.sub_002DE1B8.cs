/*
 * Initializes the object whose address arrives in register 4 and returns that same address in
 * register 2. It first zeroes and presets many fields. It passes five 4-byte slots at offsets 184
 * to 200 to two setup routines. It then builds five 16-byte records on the stack and copies them
 * into the object. Nine fields are filled from global slots that are created on first use and
 * reused afterwards, and later calls set a few more fields. All state lives in the CpuContext
 * registers and in emulated RAM. Register 29 acts as the stack pointer, register 31 holds the
 * resume address, and register 0 is read as zero, so "x + reg0" is a plain copy and storing reg0
 * clears memory.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes its arguments in registers: r4 is the object, and r5 to r7 are set up here only as
        /// arguments for the calls it makes. Registers 16 to 22 and 31 are saved on entry and
        /// restored before returning, so callers see them unchanged.
        /// </summary>
        public static unsafe void sub_002DE1B8(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher reports that it has handled this entry address, the body is
            // skipped and nothing is initialized or saved.
            if (RuntimeDispatcher.CheckEntry(0x2DE1B8u, ctx, ram))
            {
                return;
            }
            // Reserves a 176-byte frame: sp+64 to sp+175 hold the saved 128-bit registers, sp+48
            // holds r31, and sp+0 to sp+39 are scratch space for the record building below. The
            // frame is released at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            ctx->SetS32(3, 5046272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
            ctx->SetS32(3, ctx->GetS32(3) + 14504);
            // r22 keeps the object address for the whole function. Every field offset below is
            // relative to it, and each record block tests it against zero.
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
            ctx->SetS32(4, 5046272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
            ctx->SetS32(4, ctx->GetS32(4) + 12896);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
            ctx->SetS32(2, 5046272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
            // r16 points 140 bytes into the object, so r16+24 is object+164 and r16+144 is
            // object+284. r18 to r21 are the slot addresses object+184, +192, +196 and +200 used
            // by the setup calls.
            ctx->SetS32(16, ctx->GetS32(22) + 140);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
            ctx->SetS32(2, ctx->GetS32(2) + -6512);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            ctx->SetS32(5, 1);
            // Stores two computed addresses at object+136 and object+132, one after the other. For
            // example, r3 is 5046272 + 14504 = 5060776.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 136u, ctx->GetU32(3));
            ctx->SetS32(18, ctx->GetS32(22) + 184);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 132u, ctx->GetU32(4));
            ctx->SetS32(3, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4u, ctx->GetU32(0));
            ctx->SetS32(19, ctx->GetS32(22) + 192);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8u, ctx->GetU32(0));
            ctx->SetS32(20, ctx->GetS32(22) + 196);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12u, ctx->GetU32(0));
            ctx->SetS32(21, ctx->GetS32(22) + 200);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 48u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 40u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 64u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 56u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 80u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 72u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 96u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 88u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 112u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 104u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 120u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 128u, ctx->GetU32(0));
            // object+284 gets r2, which was computed as 5046272 - 6512. The word at object+140,
            // which is r16+0, is cleared on the next line.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 140u, ctx->GetU32(0));
            // object+164 becomes -1 and object+160 becomes 1. The words at object+144 to +156 and
            // +168 to +180 are cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
            // Before each call, r31 is loaded with the address where execution resumes. This
            // mirrors the hardware return link that the callee and OnReturn rely on.
            ctx->SetU64(31, 3007136ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 3007144ul);
            ctx->SetS32(4, ctx->GetS32(22) + 188);
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 3007152ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 3007160u);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 3007168u);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            // Clears the halfwords at object+230 and +228 and the words at +204 to +224. Meanwhile
            // r17 is set to 5046272 - 1896, which is passed as r5 to the next group of calls.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90u, (ushort)(ctx->GetU32(0)));
            ctx->SetS32(17, 5046272);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
            ctx->SetS32(17, ctx->GetS32(17) + -1896);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84u, ctx->GetU32(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88u, (ushort)(ctx->GetU32(0)));
            // Clears the words at object+232 to +272 in 8-byte steps before the second setup
            // routine runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 240u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 232u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 256u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 248u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 272u, ctx->GetU32(0));
            ctx->SetU64(31, 3007244u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 264u, ctx->GetU32(0));
            // Runs the second setup routine on the slots at object+184, +192, +196 and +200. r5 is
            // reloaded from r17 before every call, so each call gets the same second argument even
            // if a callee changes r5.
            sub_00261738(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3007256u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3007268u);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3007280u);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            // First of five record blocks. Each block copies 8 constant bytes to a stack staging
            // area, builds a 16-byte record at sp+0 to sp+15, and stores that record into the
            // object in the next block.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, 3080192);
            ctx->SetS32(7, ctx->GetS32(2) + 12672);
            // A LoadDoubleLeft at address+7 paired with a LoadDoubleRight at the same base moves
            // one whole 8-byte doubleword without needing alignment. The Store pairs write it back
            // the same way.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
            // r16 now holds sp+16, the staging address passed as r5 in blocks 1, 3, 4 and 5. The
            // object sub-pointer in r16 is no longer needed.
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 288u, ctx->GetU32(0));
            // The value in r17 is stored as the record's last word at sp+12, whichever branch
            // runs. Each block picks a different r17: 3080192 - 20880 here, then -20760, -20640,
            // -20520 and -20400.
            ctx->SetS32(17, ctx->GetS32(3) + -20880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 292u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 296u, ctx->GetU32(0));
            // Checks whether the object pointer is null. In both branches sp+8 receives the object
            // pointer, so the record is {sp+0..7 from the call or a cleared word at sp+0, object,
            // r17}.
            bool branchTaken0 = ctx->GetU64(22) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(22));
            if (!branchTaken0)
            {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3007352u);
            ctx->SetS32(6, 8);
            // The callee gets the record start (sp) in r4, the 8 staged bytes in r5, and 8 in r6.
            // Whatever it leaves at sp+0 to sp+7 becomes the record's first doubleword.
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
            // With a null object, only the word at sp+0 is cleared before r17 is stored at sp+12.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            ctx->SetS32(2, 3080192);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(17, ctx->GetS32(2) + -20760);
            // Reads record 1 from sp+0 and sp+8 into r8 and r4 and stores it as object+40 to +55.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(22) + 47u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(22) + 40u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 48u);
            // Block 2 stages its constant at sp+32 and passes that address in r5 directly, instead
            // of using r16.
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            ctx->SetS32(6, ctx->GetS32(3) + 12680);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
            bool branchTaken2 = ctx->GetU64(22) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(22));
            if (!branchTaken2)
            {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3007456u);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            ctx->SetS32(2, 3080192);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(17, ctx->GetS32(2) + -20640);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 63u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 56u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(22) + 71u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(22) + 64u);
            // Block 3 stages 8 bytes from 5046272 + 12688 at sp+16 and uses r16 again as the
            // source.
            ctx->SetS32(2, ctx->GetS32(3) + 12688);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
            bool branchTaken4 = ctx->GetU64(22) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(22));
            if (!branchTaken4)
            {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3007560u);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            ctx->SetS32(2, 3080192);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(17, ctx->GetS32(2) + -20520);
            // Record 3 is written to object+72 to +87. r4 and r5 are used as the temporaries
            // because the next call reloads them.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 79u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 72u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(22) + 87u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(22) + 80u);
            // Block 4 stages 8 bytes from 5046272 + 12696.
            ctx->SetS32(5, ctx->GetS32(3) + 12696);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
            bool branchTaken6 = ctx->GetU64(22) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(22));
            if (!branchTaken6)
            {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3007664u);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, 3080192);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(22) + 95u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(22) + 88u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 103u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 96u);
            ctx->SetS32(17, ctx->GetS32(2) + -20400);
            // Block 5 stages 8 bytes from 5046272 - 1416, using r8 as the address register.
            ctx->SetS32(8, ctx->GetS32(3) + -1416);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
            bool branchTaken8 = ctx->GetU64(22) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(22));
            if (!branchTaken8)
            {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3007768u);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(17, ctx->GetS32(2) + 12704);
            ctx->SetS32(16, 4784128);
            // Record 5 is copied into object+104 to +119, finishing the five records at object+40,
            // +56, +72, +88 and +104.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(22) + 111u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(22) + 104u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(22) + 119u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(22) + 112u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 124u, ctx->GetU32(17));
            // First of nine shared slots in the global area based at 4784128. If the word at
            // +10544 is zero, an object is created and its address is saved there, so later calls
            // reuse the same value instead of creating another.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544u));
            bool branchTaken10 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544u));
            if (!branchTaken10)
            {
            // The first call gets 16 in r4. Its r2 result goes in r4 to the second call, and the
            // second call's r2 is what gets stored in the slot.
            ctx->SetS32(4, 16);
            ctx->SetU64(31, 3007852u);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3007860u);
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544u));
            }
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548u));
            bool branchTaken11 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4u, ctx->GetU32(3));
            if (!branchTaken11)
            {
            ctx->SetS32(4, 16);
            ctx->SetU64(31, 3007892u);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3007900u);
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548u, ctx->GetU32(2));
            }
            // Reads slot +10548 once, whether or not it was just filled, and later copies it into
            // object+8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548u));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552u));
            bool branchTaken12 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8u, ctx->GetU32(3));
            if (!branchTaken12)
            {
            ctx->SetS32(4, 16);
            ctx->SetU64(31, 3007932u);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3007940u);
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552u));
            ctx->SetS32(16, 4784128);
            // The slots are not in address order. Slots +10552, +12096, +10560 and +12100 go to
            // object+12, +16, +20 and +24 in that order.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096u));
            bool branchTaken13 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12u, ctx->GetU32(3));
            if (!branchTaken13)
            {
            ctx->SetS32(4, 16);
            ctx->SetU64(31, 3007972u);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3007980u);
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096u));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560u));
            bool branchTaken14 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16u, ctx->GetU32(3));
            if (!branchTaken14)
            {
            ctx->SetS32(4, 16);
            ctx->SetU64(31, 3008012u);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3008020u);
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560u));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100u));
            bool branchTaken15 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20u, ctx->GetU32(3));
            if (!branchTaken15)
            {
            ctx->SetS32(4, 16);
            ctx->SetU64(31, 3008052u);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3008060u);
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100u));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
            bool branchTaken16 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24u, ctx->GetU32(3));
            if (!branchTaken16)
            {
            // Slots +10520, +10524 and +10540 pass 20, 32 and 140 in r4 instead of 16. Their
            // values go to object+28, +32 and +36.
            ctx->SetS32(4, 20);
            ctx->SetU64(31, 3008092u);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3008100u);
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
            bool branchTaken17 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 28u, ctx->GetU32(3));
            if (!branchTaken17)
            {
            ctx->SetS32(4, 32);
            ctx->SetU64(31, 3008132u);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3008140u);
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            bool branchTaken18 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 32u, ctx->GetU32(3));
            if (!branchTaken18)
            {
            ctx->SetS32(4, 140);
            ctx->SetU64(31, 3008172u);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3008180u);
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
            ctx->SetS32(5, 5046272);
            // object+0 becomes 1 only after all nine slot fields are filled. The following call
            // gets object+8's value in r4, 5046272 + 1768 in r5, and record 2's address object+56
            // in r6.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(3));
            ctx->SetS32(5, ctx->GetS32(5) + 1768);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            ctx->SetU64(31, 3008220u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 36u, ctx->GetU32(2));
            sub_0027B660(ctx, ram);
            ctx->SetU64(31, 3008228u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00279B18(ctx, ram);
            // Reads object+0 back after the calls, because a callee can change it from the 1 set
            // earlier. When it reads zero, the record 4 test and its call are skipped.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            bool branchTaken19 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 288u, ctx->GetU32(2));
            if (!branchTaken19)
            {
            // Checks record 4. r2 takes the word at object+96, or the word at object+88 if that is
            // zero. r4 becomes 1 when the chosen word is nonzero. For example, +96 = 0 and +88 = 5
            // gives r4 = 1; if both are zero, r4 stays 0.
            ctx->SetS32(3, ctx->GetS32(22) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool branchTaken20 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            if (!branchTaken20)
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 88u));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
            ctx->SetS32(4, 1);
            }
            bool branchTaken21 = ctx->GetU64(4) == ctx->GetU64(0);
            // r5 = 75 and r6 = object+88 are set in both cases, but they are used only if the call
            // below runs.
            ctx->SetS32(5, 75);
            if (!branchTaken21)
            {
            // Passes object+16's value in r4 and object+124's value in r7, together with 75 and
            // the record 4 address.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 16u));
            ctx->SetU64(31, 3008296u);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124u));
            sub_002806D8(ctx, ram);
            }
            }
            // Runs with whatever is left in r4 to r7 from the path taken. Its r2 result is passed
            // as r4 to the next call, with object+128 in r5 and 5046272 + 12720 in r6.
            ctx->SetU64(31, 3008304u);
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 5046272);
            ctx->SetS32(5, ctx->GetS32(22) + 128);
            ctx->SetS32(6, ctx->GetS32(6) + 12720);
            ctx->SetU64(31, 3008324u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280418(ctx, ram);
            ctx->SetU64(31, 3008332u);
            ctx->SetS32(4, 172);
            // Same two-step creation as the slots, with 172 in r4. This result is not cached
            // globally; it goes straight to object+296.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3008340u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002A4B60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 296u, ctx->GetU32(2));
            ctx->SetU64(31, 3008352u);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            // Last call receives the fully set-up object in r4. Its own r2 result is discarded,
            // because r2 is then set to the object.
            sub_002DE930(ctx, ram);
            // The function's result in r2 is the object address it was given.
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
            // Restores the saved registers from the same frame offsets used on entry, then pops
            // the 176-byte frame. r31 must be reloaded before OnReturn reads it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            // Hands control back through the dispatcher using the restored r31 as the return
            // address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
