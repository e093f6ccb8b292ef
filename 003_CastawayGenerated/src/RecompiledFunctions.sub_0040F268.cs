/*
 * Runs one guest routine over the CpuContext registers and the ram image. It lowers register 29 by
 * 176 bytes, saves registers 16–23 and 30 as 128-bit values and register 31 as a 64-bit value, and
 * does real work only when register 5 equals 0xFFFF. If register 4 is nonzero it sets up 21
 * records in ascending order from 0x582080 to 0x592928. If register 4 is zero it visits the same
 * records from 0x592928 down to 0x582080. Record addresses and constants stay in registers 16–23
 * and 30 across calls, so the callees must preserve those registers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Reads its inputs from registers 4 and 5 of ctx and leaves its effects in ram and in the
        /// registers; the C# method itself returns nothing. Guest addresses such as 0x582080 go to
        /// Ps2Memory as 32-bit values. Register 29 must point at writable ram with at least 176
        /// bytes free below it, because the frame is stored there before any other work.
        /// </summary>
        public static void sub_0040F268(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher check reports true, the method returns at once. Register 29 has
            // not been lowered yet and nothing has been saved, so on that path there is neither a
            // frame to undo nor an OnReturn call at the end.
            if (RuntimeDispatcher.CheckEntry(0x0040F268, ctx, ram)) return;

            // Reserves the frame by subtracting 176 from register 29 in unchecked 32-bit
            // arithmetic. For example, a stack pointer of 0x01FFF000 becomes 0x01FFEF50. The same
            // 176 is added back before OnReturn, and the save and restore offsets must stay inside
            // that range, so all of these constants change together.
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)-176)));
            // Puts 0xFFFF in register 2 by OR-ing it with register 0, which this code uses as its
            // zero source everywhere (the MIPS hardwired-zero register). Register 2 is the value
            // compared on the cc test below. When the body is skipped, register 2 still holds
            // 0xFFFF when the epilogue runs.
            ctx->SetU64(2, ctx->GetU64(0) | 0xFFFF);
            // Saves register 16 as a full 128-bit value at sp+160. The following stores fill
            // sp+144 down to sp+32 in 16-byte steps, nine slots in all. Each offset is read back
            // by the matching Read128 in the epilogue, so moving one slot means moving its partner
            // too.
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 160), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 144), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 128), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 112), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 96), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 80), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 64), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 48), ctx->GetVec(23));
            // Register 30 is saved with the others because the nonzero path loads it with 1 and
            // relies on that value after dozens of intervening calls.
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 32), ctx->GetVec(30));
            // Only 64 bits of register 31 are kept, at sp+16. The calls below overwrite register
            // 31 with their own call-site addresses. This saved copy is therefore what the
            // epilogue puts back and hands to OnReturn.
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetS32(29) + 16), ctx->GetU64(31));
            // cc is true when register 5 differs from 0xFFFF; then both branches are skipped and
            // only the frame is undone. Example: register 5 = 0x10 makes cc true, and the only ram
            // written is the 176-byte frame. Register 5 = 0xFFFF makes cc false and enters the
            // block.
            bool cc = !(ctx->GetU64(5) == ctx->GetU64(2));
            if (!cc)
            {
                // Register 4 picks the path: nonzero runs the setup sequence below, zero runs the
                // reverse sequence in the else branch. The comparison is taken before register 16
                // is written on the next line. Register 4 is not involved in that write, so the
                // order does not change the outcome.
                bool cc2 = ctx->GetU64(4) == ctx->GetU64(0);
                // Page base 0x580000 for the first record address. Only the nonzero path uses this
                // value; the zero path reloads register 16 before reading it.
                ctx->SetS32(16, 5767168);
                if (!cc2)
                {
                    // Builds 0x501E98 (0x500000 + 7832) in register 23. The register is never
                    // reassigned on the nonzero path. Each record that goes through sub_003DC9F0
                    // gets this value at offset 3380 before that call, and later gets its own
                    // per-record value in the same slot.
                    ctx->SetS32(23, 5242880);
                    ctx->SetS32(23, (int)((uint)ctx->GetS32(23) + unchecked((uint)7832)));
                    // First record O = 0x580000 + 8320 = 0x582080. Most following records sit 3384
                    // bytes apart (0x582080 + 3384 = 0x582DB8). A few gaps are wider where small
                    // separate blocks are written, so the stride cannot be assumed when adding or
                    // moving a record.
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + unchecked((uint)8320)));
                    // Passes the record base in argument register 4; adding register 0 makes this
                    // a plain 64-bit copy of register 16.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Register 31 is loaded with the guest address of this call site's
                    // continuation, 0x0040F2BC. This mirrors how the epilogue passes register 31
                    // to OnReturn. Because this write destroys the caller's return address, the
                    // copy saved at sp+16 is the only one left.
                    ctx->SetU64(31, 0x0040F2BC);
                    // Stores 0x501E98 at O+3380, which is 0x582DB4 for 0x582080 (0x582080 +
                    // 0xD34). The store comes before sub_003DC9F0 runs. With a 3384-byte stride,
                    // offset 3380 is the last word before the next record.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    // Register 20 = O+3356, which is 0x582D9C here. It is kept through the next
                    // three calls and reused as the start of the 16-byte zero-fill argument and as
                    // the self-link value stored after that call.
                    ctx->SetS32(20, (int)((uint)ctx->GetS32(16) + unchecked((uint)3356)));
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040F2CC);
                    // Clears the word at O+60 (0x5820BC) just before sub_003DE498 is called with
                    // O+64 in register 4. The call sits directly after the store, so the callee
                    // sees the zero.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    // Register 18 = O+3352 (0x582D98 for this record). It is the base for the byte
                    // at +16 and the words at +4, +8, +12 and +20 that are filled once this
                    // record's calls are done.
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F2DC);
                    // sub_00413A88 receives O+84 (0x5820D4) in register 4 and the record base
                    // 0x582080 in register 5, set on the line before the return address.
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    // Register 30 is set to 1 here and read much later, when the value is stored
                    // into offset 80 of the records at 0x586298 and 0x58CC78. Every call in
                    // between must leave register 30 unchanged, or those records get a different
                    // value.
                    ctx->SetS32(30, 1);
                    ctx->SetU64(31, 0x0040F2E8);
                    // sub_00413298 is handed O+3332 (0x582D84) in register 4. Register 5 still
                    // holds the record base from the earlier setup.
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    // Sets up the call as (O+3356, 0, 16) in registers 6, 5 and 4, and first
                    // clears the byte at O+3352. The 16 bytes starting at 0x582D9C run to
                    // 0x582DAB. That range covers the words at +3356 and +3360 that receive
                    // self-links once the call returns.
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F2FC);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // The finishing stores for 0x582080 are interleaved with setup of the next
                    // record. Register 3 = 0x500000 + 7728 = 0x501E30, the value this record keeps
                    // at +3380. Register 17 = 0x580000 + 11704 = 0x582DB8, the next record,
                    // exactly one 3384-byte stride on.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(17, 5767168);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)7728)));
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + unchecked((uint)11704)));
                    // Replaces the 0x501E98 written before sub_003DC9F0 with the record's own
                    // value. Once the nonzero path finishes, offset 3380 of 0x582080 reads
                    // 0x501E30 rather than the shared constant.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // O+3360 and O+3356 both receive O+3356, so for this record the words at
                    // 0x582DA0 and 0x582D9C both hold 0x582D9C, and the word at 0x582D9C points at
                    // itself. These stores come after the sub_0047C480 call over the same bytes,
                    // so that call cannot overwrite them.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)8)), ctx->GetU32(20));
                    // Registers 21 and 19 take the +3356 and +3352 roles for 0x582DB8, while
                    // registers 20 and 18 still point into 0x582080. The two sets alternate from
                    // record to record. The finishing stores can therefore still use the previous
                    // record's pair after the next pair has been loaded.
                    ctx->SetS32(21, (int)((uint)ctx->GetS32(17) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)4)), ctx->GetU32(20));
                    ctx->SetS32(19, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    // Clears O+3372 and O+3364 and then the byte at O+3368. The zero path later
                    // reads O+3364 (offset 12 from the O+3352 base) as the second argument to
                    // sub_00413E28, so that argument is 0 unless the word changes in between.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)20)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    // Clears offsets 68, 76, 72 and 80 of the record (0x5820C4, 0x5820CC,
                    // 0x5820C8, 0x5820D0). Offset 68 is the word the zero path tests to decide
                    // whether to call sub_00412288.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)72)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)80)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040F348);
                    // Second record 0x582DB8. Its offset 3380 at 0x583AEC gets 0x501E98 first;
                    // then the same five calls follow as for the first record: sub_003DC9F0,
                    // sub_003DE498, sub_00413A88, sub_00413298, sub_0047C480. This time the work
                    // runs through registers 17, 21 and 19.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040F354);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F360);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040F368);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // The zero-fill for 0x582DB8 starts at register 21, 0x582DB8 + 3356 =
                    // 0x583AD4, and covers 0x583AD4 through 0x583AE3.
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F37C);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x582DB8 keeps 0x500000 + 7624 = 0x501DC8 at +3380. Register 16 moves on to
                    // 0x580000 + 15088 = 0x583AF0, and registers 20 and 18 take that record's
                    // +3356/+3352 roles again.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(16, 5767168);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)7624)));
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + unchecked((uint)15088)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // The self-links for 0x582DB8 use register 19 (0x583AD0) as the base and
                    // register 21 (0x583AD4) as the stored value. Both were set during its own
                    // pass, because the freshly loaded registers 20 and 18 already belong to
                    // 0x583AF0.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)8)), ctx->GetU32(21));
                    ctx->SetS32(20, (int)((uint)ctx->GetS32(16) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)4)), ctx->GetU32(21));
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)20)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)72)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)80)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040F3C8);
                    // Third record 0x583AF0 (+3380 at 0x584824) starts the same five-call
                    // sequence, back on registers 16, 20 and 18.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040F3D4);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F3E0);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040F3E8);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F3FC);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x583AF0 keeps 0x500000 + 7520 = 0x501D60. The next record is 0x580000 +
                    // 18472 = 0x584828, in register 17.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(17, 5767168);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)7520)));
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + unchecked((uint)18472)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)8)), ctx->GetU32(20));
                    ctx->SetS32(21, (int)((uint)ctx->GetS32(17) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)4)), ctx->GetU32(20));
                    ctx->SetS32(19, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)20)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)72)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)80)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040F448);
                    // Fourth record 0x584828. Its +3380 at 0x58555C holds 0x501E98 before
                    // sub_003DC9F0; the argument is register 4 = 0x584828 from the previous block.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040F454);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F460);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040F468);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F47C);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x584828 keeps 0x501CF8 (0x500000 + 7416). Register 16 becomes 0x580000 +
                    // 21856 = 0x585560, the fifth record.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(16, 5767168);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)7416)));
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + unchecked((uint)21856)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)8)), ctx->GetU32(21));
                    ctx->SetS32(20, (int)((uint)ctx->GetS32(16) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)4)), ctx->GetU32(21));
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)20)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)72)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)80)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040F4C8);
                    // Fifth record 0x585560. Offset 3380 at 0x586294 gets 0x501E98 before its five
                    // calls.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040F4D4);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F4E0);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040F4E8);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F4FC);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x585560 keeps 0x501C90. Register 17 becomes 0x580000 + 25240 = 0x586298,
                    // which is handled differently: it gets no 0x501E98 store and goes to
                    // sub_00412130 instead of the five-call sequence.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(17, 5767168);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)7312)));
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + unchecked((uint)25240)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(3));
                    // Register 4 = 0x586298 is set well before the call. The finishing stores for
                    // 0x585560 in between use only registers 16, 18 and 20, so they leave it
                    // alone.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)8)), ctx->GetU32(20));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)4)), ctx->GetU32(20));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)20)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)72)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040F53C);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)80)), ctx->GetU32(0));
                    // sub_00412130 runs on 0x586298 only after every finishing store of 0x585560
                    // is in place, including its offset 80 on the line above.
                    sub_00412130(ctx, ram);
                    // Once sub_00412130 returns, 0x586298 receives 0x501C28 (0x500000 + 7208) at
                    // +3380 (0x586FCC). Register 16 moves to 0x580000 + 28624 = 0x586FD0, the next
                    // five-call record.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(16, 5767168);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)7208)));
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + unchecked((uint)28624)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Offset 80 of 0x586298 (0x5862E8) gets register 30, still 1 from the start of
                    // this path. The five-call records get 0 in that slot, so this is the first
                    // nonzero value written there.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)80)), ctx->GetU32(30));
                    ctx->SetS32(20, (int)((uint)ctx->GetS32(16) + unchecked((uint)3356)));
                    // 0x586FD0 gets 0x501E98 at 0x587D04. Its +3352 base, 0x587CE8, is loaded into
                    // register 18 just before sub_003DC9F0, and register 20 already holds
                    // 0x587CEC.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(23));
                    ctx->SetU64(31, 0x0040F568);
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040F574);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F580);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040F588);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F59C);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x586FD0 keeps 0x501BC0 (0x500000 + 7104). The next record is 0x580000 +
                    // 32008 = 0x587D08, in register 17.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(17, 5767168);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)7104)));
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + unchecked((uint)32008)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)8)), ctx->GetU32(20));
                    ctx->SetS32(21, (int)((uint)ctx->GetS32(17) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)4)), ctx->GetU32(20));
                    ctx->SetS32(19, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)20)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)72)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)80)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040F5E8);
                    // 0x587D08 runs the five calls through registers 17, 21 and 19, with 0x501E98
                    // at 0x588A3C.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040F5F4);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F600);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040F608);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F61C);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x587D08 keeps 0x501B58. The next record lies past the 0x580000 page.
                    // Register 18 = 0x590000 + (−30144) = 0x588A40, still 3384 bytes after
                    // 0x587D08, because the low offset is added as a signed value.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(18, 5832704);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)7000)));
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(18) + unchecked((uint)-30144)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)8)), ctx->GetU32(21));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)4)), ctx->GetU32(21));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)20)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)72)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040F65C);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)80)), ctx->GetU32(0));
                    // 0x588A40 is the second record set up by sub_00412130. The call comes after
                    // the finishing stores of 0x587D08, which use registers 17, 19 and 21, so
                    // register 4 = 0x588A40 is not disturbed.
                    sub_00412130(ctx, ram);
                    // Register 1 gets the bits 0xBF800000, which in IEEE 754 single precision are
                    // −1.0f. The bits pass through FPU register 0 and are stored at 0x588A40 +
                    // 3396 = 0x589784.
                    ctx->SetS32(1, -1082130432);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // 0x588A40 receives 0x500000 + 6840 = 0x501AB8 at +3380 and zero at +3384 and
                    // +3388, all written after sub_00412130 has returned.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)6840)));
                    ctx->SetS32(16, 5832704);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)3396)), ctx->GetFpuBits(0));
                    // Register 16 = 0x590000 − 26744 = 0x589788, 3400 bytes after 0x588A40 instead
                    // of 3384. From here register 17, not 18 or 19, holds the +3352 base
                    // (0x58A4A0), so the finishing stores for 0x589788 go through register 17.
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + unchecked((uint)-26744)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)3384)), ctx->GetU32(0));
                    ctx->SetS32(20, (int)((uint)ctx->GetS32(16) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)3388)), ctx->GetU32(0));
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    ctx->SetU64(31, 0x0040F698);
                    // 0x589788 gets 0x501E98 at 0x58A4BC and starts its five calls.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040F6A4);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F6B0);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040F6B8);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F6CC);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x589788 keeps 0x500000 + 6736 = 0x501A50 at +3380. The value comes from
                    // register 2 here because register 3 holds the page base 0x590000, which is
                    // still needed to reach the small block below.
                    ctx->SetS32(2, 5242880);
                    ctx->SetS32(3, 5832704);
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + unchecked((uint)6736)));
                    // Register 5 = 0x590000 − 23360 = 0x58A4C0, a 16-byte-aligned block ending
                    // just below the next record. Its words at +0, +4 and +8 are cleared on this
                    // path. The +0 word is reached through register 3 with the same −23360 offset.
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(3) + unchecked((uint)-23360)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(2));
                    ctx->SetS32(18, 5832704);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)8)), ctx->GetU32(20));
                    // Register 18 = 0x590000 − 23344 = 0x58A4D0, the next record, 16 bytes above
                    // the block at 0x58A4C0 and 3400 bytes above 0x589788.
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(18) + unchecked((uint)-23344)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)20)), ctx->GetU32(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(5) + unchecked((uint)4)), ctx->GetU32(0));
                    ctx->SetS32(21, (int)((uint)ctx->GetS32(18) + unchecked((uint)3356)));
                    // Writes the same word as register 5 + 0, 0x58A4C0, addressing it as page base
                    // plus −23360. Any move of that block must update both forms.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(3) + unchecked((uint)-23360)), ctx->GetU32(0));
                    ctx->SetS32(19, (int)((uint)ctx->GetS32(18) + unchecked((uint)3352)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)4)), ctx->GetU32(20));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)72)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)80)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(5) + unchecked((uint)8)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040F72C);
                    // Record 0x58A4D0 gets 0x501E98 at 0x58B204 and runs the five calls through
                    // registers 18, 21 and 19.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040F738);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F744);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040F74C);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F760);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x58A4D0 keeps 0x5019E8. The next record is 0x590000 − 19960 = 0x58B208, in
                    // register 17. Its +3356 and +3352 addresses go to registers 22 and 20, a new
                    // pairing, while registers 21 and 19 finish 0x58A4D0.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(17, 5832704);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)6632)));
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + unchecked((uint)-19960)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)8)), ctx->GetU32(21));
                    ctx->SetS32(22, (int)((uint)ctx->GetS32(17) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)4)), ctx->GetU32(21));
                    ctx->SetS32(20, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)20)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)72)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)80)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040F7AC);
                    // 0x58B208 runs the five calls. Its zero-fill argument comes from register 22,
                    // 0x58B208 + 3356 = 0x58BF24.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040F7B8);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F7C4);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040F7CC);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F7E0);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x58B208 keeps 0x501980. The next record is 0x590000 − 16576 = 0x58BF40 in
                    // register 16, with its +3356/+3352 pair in registers 21 and 19. The finishing
                    // stores for 0x58B208 go through registers 20 and 22.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(16, 5832704);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)6528)));
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + unchecked((uint)-16576)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(20) + unchecked((uint)8)), ctx->GetU32(22));
                    ctx->SetS32(21, (int)((uint)ctx->GetS32(16) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(20) + unchecked((uint)4)), ctx->GetU32(22));
                    ctx->SetS32(19, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(20) + unchecked((uint)20)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(20) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(20) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)72)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)80)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040F82C);
                    // 0x58BF40 gets 0x501E98 at 0x58CC74 and runs the five calls.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040F838);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F844);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040F84C);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F860);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x58BF40 keeps 0x501918 (0x500000 + 6424). Register 18 = 0x590000 − 13192 =
                    // 0x58CC78, the next record, which goes to sub_00412130 instead of the five
                    // calls.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(18, 5832704);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)6424)));
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(18) + unchecked((uint)-13192)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)8)), ctx->GetU32(21));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)4)), ctx->GetU32(21));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)20)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)72)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040F8A0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)80)), ctx->GetU32(0));
                    // sub_00412130 runs with register 4 = 0x58CC78, after offsets 68 to 80 of
                    // 0x58BF40 have been cleared.
                    sub_00412130(ctx, ram);
                    // 0x58CC78 gets 0x5017E0 (0x500000 + 6112) at +3380 and 1 from register 30 at
                    // +80. Register 17 = 0x590000 − 9800 = 0x58D9B8, 3392 bytes on, which also
                    // goes straight to sub_00412130.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(17, 5832704);
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + unchecked((uint)-9800)));
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)6112)));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(31, 0x0040F8C0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)80)), ctx->GetU32(30));
                    sub_00412130(ctx, ram);
                    // Register 3 = 0x590000 − 6408 = 0x58E6F8, a small block 24 bytes below the
                    // next five-call record. Register 2 is loaded with 0xDEAD0000 and OR-ed with
                    // 0xBEEF, so the low 32 bits stored at the block's +16 are 0xDEADBEEF.
                    ctx->SetS32(6, 5832704);
                    ctx->SetS32(2, -559087616);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(6) + unchecked((uint)-6408)));
                    ctx->SetU64(2, ctx->GetU64(2) | 0xBEEF);
                    // 0x58D9B8 receives 0x501778 (0x500000 + 6008) at +3380 and zero at +3384,
                    // both written after its sub_00412130 call returns.
                    ctx->SetS32(5, 5242880);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(3) + unchecked((uint)16)), ctx->GetU32(2));
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + unchecked((uint)6008)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3384)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(5));
                    ctx->SetS32(16, 5832704);
                    // Clears the block's words at +0, +12, +8 and +4. The zero path later reads
                    // the +12 word back and clears it again.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(6) + unchecked((uint)-6408)), ctx->GetU32(0));
                    // Register 16 = 0x590000 − 6384 = 0x58E710, the next five-call record, with
                    // register 20 = 0x58F42C (+3356) and register 18 = 0x58F428 (+3352).
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + unchecked((uint)-6384)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(3) + unchecked((uint)12)), ctx->GetU32(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(3) + unchecked((uint)8)), ctx->GetU32(0));
                    ctx->SetS32(20, (int)((uint)ctx->GetS32(16) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(3) + unchecked((uint)4)), ctx->GetU32(0));
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    ctx->SetU64(31, 0x0040F910);
                    // 0x58E710 gets 0x501E98 at 0x58F444 and starts the five calls.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040F91C);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F928);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040F930);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F944);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x58E710 keeps 0x501848 (0x500000 + 6216). The next record is 0x590000 −
                    // 3000 = 0x58F448, in register 17.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(17, 5832704);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)6216)));
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + unchecked((uint)-3000)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)8)), ctx->GetU32(20));
                    ctx->SetS32(21, (int)((uint)ctx->GetS32(17) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)4)), ctx->GetU32(20));
                    ctx->SetS32(19, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)20)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)72)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)80)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040F990);
                    // 0x58F448 runs the five calls, with 0x501E98 first stored at 0x59017C.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040F99C);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F9A8);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040F9B0);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040F9C4);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x58F448 keeps 0x5016A8. Register 16 = 0x590000 + 384 = 0x590180, the first
                    // record above the 0x590000 page base.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(16, 5832704);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)5800)));
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + unchecked((uint)384)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)8)), ctx->GetU32(21));
                    ctx->SetS32(20, (int)((uint)ctx->GetS32(16) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)4)), ctx->GetU32(21));
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)20)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)72)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)80)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040FA10);
                    // 0x590180 gets 0x501E98 at 0x590EB4 and runs the five calls.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040FA1C);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FA28);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040FA30);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FA44);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x590180 keeps 0x501710 (0x500000 + 5904). The next record is 0x590000 +
                    // 3768 = 0x590EB8.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(17, 5832704);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)5904)));
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + unchecked((uint)3768)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)8)), ctx->GetU32(20));
                    ctx->SetS32(21, (int)((uint)ctx->GetS32(17) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)4)), ctx->GetU32(20));
                    ctx->SetS32(19, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)20)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)72)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)80)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040FA90);
                    // 0x590EB8 runs the five calls through registers 17, 21 and 19.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040FA9C);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FAA8);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040FAB0);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FAC4);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x590EB8 keeps 0x501640. Register 18 = 0x590000 + 7152 = 0x591BF0, with its
                    // +3356 in register 22 and its +3352 in register 20.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(18, 5832704);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)5696)));
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(18) + unchecked((uint)7152)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)8)), ctx->GetU32(21));
                    ctx->SetS32(22, (int)((uint)ctx->GetS32(18) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)20)), ctx->GetU32(0));
                    ctx->SetS32(20, (int)((uint)ctx->GetS32(18) + unchecked((uint)3352)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)4)), ctx->GetU32(21));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(19) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)72)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)80)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040FB10);
                    // 0x591BF0 runs the five calls. Its zero-fill starts at register 22, 0x591BF0
                    // + 3356 = 0x59290C.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)3380)), ctx->GetU32(23));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040FB1C);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FB28);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040FB30);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FB44);
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    sub_0047C480(ctx, ram);
                    // 0x591BF0 keeps 0x5018B0 (0x500000 + 6320). Register 16 = 0x590000 + 10536 =
                    // 0x592928, the last record, with +3356 in register 19 and +3352 in register
                    // 17.
                    ctx->SetS32(3, 5242880);
                    ctx->SetS32(16, 5832704);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)6320)));
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + unchecked((uint)10536)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)3380)), ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(20) + unchecked((uint)8)), ctx->GetU32(22));
                    ctx->SetS32(19, (int)((uint)ctx->GetS32(16) + unchecked((uint)3356)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(20) + unchecked((uint)20)), ctx->GetU32(0));
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    // 0x501E98 goes to 0x59365C earlier within the block than for other records.
                    // It is still written before this record's sub_003DC9F0 call, keeping the same
                    // order as the others.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(23));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(20) + unchecked((uint)4)), ctx->GetU32(22));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(20) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(20) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)72)), ctx->GetU32(0));
                    ctx->SetU64(31, 0x0040FB90);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)80)), ctx->GetU32(0));
                    sub_003DC9F0(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    ctx->SetU64(31, 0x0040FB9C);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)60)), ctx->GetU32(0));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FBA8);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    sub_00413A88(ctx, ram);
                    ctx->SetU64(31, 0x0040FBB0);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    sub_00413298(ctx, ram);
                    // The last record has no successor, so its zero-fill call is prepared here.
                    // The byte at 0x593640 is cleared, then (0x593644, 0, 16) is placed in
                    // registers 4, 5 and 6.
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3352)), (byte)(ctx->GetU32(0)));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FBC4);
                    ctx->SetS32(6, 16);
                    sub_0047C480(ctx, ram);
                    // 0x592928 keeps 0x5015D8 (0x500000 + 5592) at +3380 and gets its self-links
                    // and cleared fields. This ends the nonzero path, which then falls through to
                    // the epilogue.
                    ctx->SetS32(3, 5242880);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)8)), ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)20)), ctx->GetU32(0));
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)5592)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)4)), ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)12)), ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)16)), (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)76)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)72)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)80)), ctx->GetU32(0));
                }
                else
                {
                    // Zero path. Register 17 holds page base 0x590000 and register 16 the last
                    // record, 0x592928. Register 20 gets 0x501E98, the same value the nonzero path
                    // kept in register 23.
                    ctx->SetS32(17, 5832704);
                    ctx->SetS32(2, 5242880);
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(17) + unchecked((uint)10536)));
                    ctx->SetS32(20, (int)((uint)ctx->GetS32(2) + unchecked((uint)7832)));
                    // Reads offset 68 of 0x592928 (0x59296C); cc3 is true when that word is zero.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68))));
                    bool cc3 = ctx->GetU64(3) == ctx->GetU64(0);
                    // Offset 3380 (0x59365C) gets 0x501E98 back before the test is acted on. If
                    // sub_00412288 is called, it sees that value rather than the per-record one.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(20));
                    // sub_00412288 runs with register 4 = record base only when offset 68 is
                    // nonzero. A record whose offset 68 still holds the 0 from the nonzero path
                    // skips the call.
                    if (!cc3)
                    {
                        ctx->SetU64(31, 0x0040FC1C);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    // Puts O+3352 (0x593640) in register 4 and the word at O+3364 (0x59364C) in
                    // register 5 for sub_00413E28. The nonzero path cleared that word.
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    ctx->SetS32(21, 5832704);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0040FC30);
                    // Register 18 = 0x590000 + 7152 = 0x591BF0, the next record going downward. It
                    // is loaded before the calls, so it must survive them in a preserved register.
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(21) + unchecked((uint)7152)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x0040FC3C);
                    // sub_004132B8 gets (O+3332, 2), here (0x59362C, 2).
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    // In each record's pass on this path, sub_003DC908 is called three times with
                    // 2 in register 5: first on O+84, then on O+24, then on O itself. Here that is
                    // 0x59297C, 0x592940 and 0x592928.
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x0040FC48);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // sub_003DE4A8 receives O+64 in register 4 and the word currently stored at
                    // O+64 in register 5, read just before the call.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x0040FC54);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(2, 5242880);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)24)));
                    // Register 19 = 0x500000 − 6976 = 0x4FE4C0. It is loaded only here and written
                    // into offset 0 of each record on this path, always just before the O+24 call.
                    ctx->SetS32(19, (int)((uint)ctx->GetS32(2) + unchecked((uint)-6976)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0040FC6C);
                    // Writes offset 0 of 0x592928 through the page base (0x590000 + 10536) rather
                    // than through register 16. Both give the same address, so changing one
                    // without the other would split them.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)10536)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    // The third sub_003DC908 call takes the record base itself, after offset 0 has
                    // been rewritten.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FC78);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x591BF0: offset 68 at 0x591C34 is tested, and 0x501E98 goes back
                    // into 0x592924, the last word before 0x592928.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)68))));
                    bool cc4 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc4)
                    {
                        ctx->SetU64(31, 0x0040FC8C);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    // sub_00413E28 gets (0x592908, word at 0x592914) for 0x591BF0.
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)3352)));
                    ctx->SetS32(22, 5832704);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0040FCA0);
                    // Register 17 = 0x590000 + 3768 = 0x590EB8 is prepared for the record after
                    // this one.
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(22) + unchecked((uint)3768)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x0040FCAC);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x0040FCB8);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x0040FCC4);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0040FCD4);
                    // Offset 0 of 0x591BF0 gets 0x4FE4C0 through register 21 + 7152. Register 21
                    // was reloaded with 0x590000 at the start of this record's pass.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(21) + unchecked((uint)7152)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FCE0);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x590EB8: test at 0x590EFC, 0x501E98 back into 0x591BEC.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68))));
                    bool cc5 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc5)
                    {
                        ctx->SetU64(31, 0x0040FCF4);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    ctx->SetS32(21, 5832704);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0040FD08);
                    // Register 16 = 0x590000 + 384 = 0x590180 is computed before sub_00413E28 so
                    // that it survives the calls.
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(21) + unchecked((uint)384)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x0040FD14);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x0040FD20);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x0040FD2C);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0040FD3C);
                    // Offset 0 of 0x590EB8 is written through register 22 + 3768.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(22) + unchecked((uint)3768)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FD48);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x590180: offset 68 at 0x5901C4, +3380 at 0x590EB4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68))));
                    bool cc6 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc6)
                    {
                        ctx->SetU64(31, 0x0040FD5C);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    ctx->SetS32(18, 5832704);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0040FD70);
                    // Register 17 = 0x590000 − 3000 = 0x58F448. The signed offset reaches below
                    // the page base.
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(18) + unchecked((uint)-3000)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x0040FD7C);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x0040FD88);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x0040FD94);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0040FDA4);
                    // Offset 0 of 0x590180 is written through register 21 + 384.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(21) + unchecked((uint)384)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FDB0);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x58F448: offset 68 at 0x58F48C, +3380 at 0x59017C.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68))));
                    bool cc7 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc7)
                    {
                        ctx->SetU64(31, 0x0040FDC4);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    ctx->SetS32(21, 5832704);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0040FDD8);
                    // Register 16 = 0x590000 − 6384 = 0x58E710.
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(21) + unchecked((uint)-6384)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x0040FDE4);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x0040FDF0);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x0040FDFC);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0040FE0C);
                    // Offset 0 of 0x58F448 is written through register 18 − 3000.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)-3000)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FE18);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x58E710: offset 68 at 0x58E754, +3380 at 0x58F444.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68))));
                    bool cc8 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc8)
                    {
                        ctx->SetU64(31, 0x0040FE2C);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    ctx->SetS32(22, 5832704);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0040FE40);
                    // Register 18 = 0x590000 − 9800 = 0x58D9B8, the next record. This register is
                    // read again right after the block handling below.
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(22) + unchecked((uint)-9800)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x0040FE4C);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x0040FE58);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x0040FE64);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0040FE74);
                    // Offset 0 of 0x58E710 is written through register 21 − 6384.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(21) + unchecked((uint)-6384)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FE80);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // After 0x58E710, register 16 points to the block at 0x590000 − 6408 =
                    // 0x58E6F8 that the nonzero path filled. sub_003BD250 is called next. Its
                    // register 2 result becomes register 4 for sub_003BFF60, with the block's +12
                    // word in register 5.
                    ctx->SetS32(16, 5832704);
                    ctx->SetU64(31, 0x0040FE8C);
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + unchecked((uint)-6408)));
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0040FE98);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    // Offset 68 of 0x58D9B8 (0x58D9FC) is read only after sub_003BFF60 returns, so
                    // any change that call makes there is seen by the test.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)68))));
                    // Clears the block's +12 word after sub_003BFF60 has used it. A later pass
                    // through this path therefore hands 0 to that call unless the word is set
                    // again.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)12)), ctx->GetU32(0));
                    bool cc9 = ctx->GetU64(2) == ctx->GetU64(0);
                    // 0x58D9B8 was set up by sub_00412130, but here it gets 0x501E98 at 0x58E6EC
                    // and the same teardown calls as the five-call records.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc9)
                    {
                        ctx->SetU64(31, 0x0040FEB0);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)3352)));
                    ctx->SetS32(21, 5832704);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0040FEC4);
                    // Register 17 = 0x590000 − 13192 = 0x58CC78.
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(21) + unchecked((uint)-13192)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x0040FED0);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x0040FEDC);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x0040FEE8);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0040FEF8);
                    // Offset 0 of 0x58D9B8 is written through register 22 − 9800.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(22) + unchecked((uint)-9800)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FF04);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x58CC78: offset 68 at 0x58CCBC, +3380 at 0x58D9AC.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68))));
                    bool cc10 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc10)
                    {
                        ctx->SetU64(31, 0x0040FF18);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    ctx->SetS32(18, 5832704);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0040FF2C);
                    // Register 16 = 0x590000 − 16576 = 0x58BF40.
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(18) + unchecked((uint)-16576)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x0040FF38);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x0040FF44);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x0040FF50);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0040FF60);
                    // Offset 0 of 0x58CC78 is written through register 21 − 13192.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(21) + unchecked((uint)-13192)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FF6C);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x58BF40: offset 68 at 0x58BF84, +3380 at 0x58CC74.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68))));
                    bool cc11 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc11)
                    {
                        ctx->SetU64(31, 0x0040FF80);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    ctx->SetS32(21, 5832704);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0040FF94);
                    // Register 17 = 0x590000 − 19960 = 0x58B208.
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(21) + unchecked((uint)-19960)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x0040FFA0);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x0040FFAC);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x0040FFB8);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0040FFC8);
                    // Offset 0 of 0x58BF40 is written through register 18 − 16576.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)-16576)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040FFD4);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x58B208: offset 68 at 0x58B24C, +3380 at 0x58BF3C.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68))));
                    bool cc12 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc12)
                    {
                        ctx->SetU64(31, 0x0040FFE8);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    ctx->SetS32(18, 5832704);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0040FFFC);
                    // Register 16 = 0x590000 − 23344 = 0x58A4D0.
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(18) + unchecked((uint)-23344)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x00410008);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x00410014);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x00410020);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x00410030);
                    // Offset 0 of 0x58B208 is written through register 21 − 19960.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(21) + unchecked((uint)-19960)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0041003C);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x58A4D0: offset 68 at 0x58A514, +3380 at 0x58B204.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68))));
                    bool cc13 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc13)
                    {
                        ctx->SetU64(31, 0x00410050);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    ctx->SetS32(21, 5832704);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x00410064);
                    // Register 17 = 0x590000 − 26744 = 0x589788.
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(21) + unchecked((uint)-26744)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x00410070);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x0041007C);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x00410088);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x00410098);
                    // Offset 0 of 0x58A4D0 is written through register 18 − 23344.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)-23344)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x004100A4);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x589788: offset 68 at 0x5897CC, +3380 at 0x58A4BC.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68))));
                    bool cc14 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc14)
                    {
                        ctx->SetU64(31, 0x004100B8);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    ctx->SetS32(18, 5832704);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x004100CC);
                    // Register 16 = 0x590000 − 30144 = 0x588A40, the lowest record reached from
                    // the 0x590000 page base.
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(18) + unchecked((uint)-30144)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x004100D8);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x004100E4);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x004100F0);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x00410100);
                    // Offset 0 of 0x589788 is written through register 21 − 26744.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(21) + unchecked((uint)-26744)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0041010C);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x588A40: offset 68 at 0x588A84, +3380 at 0x589774.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68))));
                    bool cc15 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc15)
                    {
                        ctx->SetU64(31, 0x00410120);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    // Register 21 switches to page base 0x580000. The remaining records, 0x587D08
                    // down to 0x582080, are reached with positive offsets from it.
                    ctx->SetS32(21, 5767168);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x00410134);
                    // Register 17 = 0x580000 + 32008 = 0x587D08.
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(21) + unchecked((uint)32008)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x00410140);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x0041014C);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x00410158);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x00410168);
                    // Offset 0 of 0x588A40 still goes through register 18, which holds 0x590000,
                    // hence the −30144 offset.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)-30144)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00410174);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x587D08: offset 68 at 0x587D4C, +3380 at 0x588A3C.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68))));
                    bool cc16 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc16)
                    {
                        ctx->SetU64(31, 0x00410188);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    ctx->SetS32(18, 5767168);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0041019C);
                    // Register 16 = 0x580000 + 28624 = 0x586FD0, with register 18 now holding
                    // 0x580000.
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(18) + unchecked((uint)28624)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x004101A8);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x004101B4);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x004101C0);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x004101D0);
                    // Offset 0 of 0x587D08 is written through register 21 + 32008.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(21) + unchecked((uint)32008)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x004101DC);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x586FD0: offset 68 at 0x587014, +3380 at 0x587D04.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68))));
                    bool cc17 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc17)
                    {
                        ctx->SetU64(31, 0x004101F0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    ctx->SetS32(21, 5767168);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x00410204);
                    // Register 17 = 0x580000 + 25240 = 0x586298.
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(21) + unchecked((uint)25240)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x00410210);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x0041021C);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x00410228);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x00410238);
                    // Offset 0 of 0x586FD0 is written through register 18 + 28624.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)28624)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00410244);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x586298 came from sub_00412130 on the nonzero path. Here it gets the
                    // same test at 0x5862DC and 0x501E98 at 0x586FCC.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68))));
                    bool cc18 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc18)
                    {
                        ctx->SetU64(31, 0x00410258);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    ctx->SetS32(18, 5767168);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0041026C);
                    // Register 16 = 0x580000 + 21856 = 0x585560.
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(18) + unchecked((uint)21856)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x00410278);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x00410284);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x00410290);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x004102A0);
                    // Offset 0 of 0x586298 is written through register 21 + 25240.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(21) + unchecked((uint)25240)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x004102AC);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x585560: offset 68 at 0x5855A4, +3380 at 0x586294.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68))));
                    bool cc19 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc19)
                    {
                        ctx->SetU64(31, 0x004102C0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    ctx->SetS32(21, 5767168);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x004102D4);
                    // Register 17 = 0x580000 + 18472 = 0x584828.
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(21) + unchecked((uint)18472)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x004102E0);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x004102EC);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x004102F8);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x00410308);
                    // Offset 0 of 0x585560 is written through register 18 + 21856.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)21856)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00410314);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x584828: offset 68 at 0x58486C, +3380 at 0x58555C.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68))));
                    bool cc20 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc20)
                    {
                        ctx->SetU64(31, 0x00410328);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    ctx->SetS32(18, 5767168);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0041033C);
                    // Register 16 = 0x580000 + 15088 = 0x583AF0.
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(18) + unchecked((uint)15088)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x00410348);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x00410354);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x00410360);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x00410370);
                    // Offset 0 of 0x584828 is written through register 21 + 18472.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(21) + unchecked((uint)18472)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0041037C);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x583AF0: offset 68 at 0x583B34, +3380 at 0x584824.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68))));
                    bool cc21 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc21)
                    {
                        ctx->SetU64(31, 0x00410390);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    ctx->SetS32(21, 5767168);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x004103A4);
                    // Register 17 = 0x580000 + 11704 = 0x582DB8.
                    ctx->SetS32(17, (int)((uint)ctx->GetS32(21) + unchecked((uint)11704)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x004103B0);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x004103BC);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x004103C8);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x004103D8);
                    // Offset 0 of 0x583AF0 is written through register 18 + 15088.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)15088)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x004103E4);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x582DB8: offset 68 at 0x582DFC, +3380 at 0x583AEC.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)68))));
                    bool cc22 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc22)
                    {
                        ctx->SetU64(31, 0x004103F8);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3352)));
                    ctx->SetS32(18, 5767168);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    ctx->SetU64(31, 0x0041040C);
                    // Register 16 = 0x580000 + 8320 = 0x582080, the first record of the nonzero
                    // path and the last one visited here.
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(18) + unchecked((uint)8320)));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x00410418);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x00410424);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(17) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x00410430);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x00410440);
                    // Offset 0 of 0x582DB8 is written through register 21 + 11704.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(21) + unchecked((uint)11704)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0041044C);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    // Record 0x582080: offset 68 at 0x5820C4, +3380 at 0x582DB4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)68))));
                    bool cc23 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)3380)), ctx->GetU32(20));
                    if (!cc23)
                    {
                        ctx->SetU64(31, 0x00410460);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00412288(ctx, ram);
                    }
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3352)));
                    // No record remains after 0x582080, so no next address is computed around this
                    // sub_00413E28 call. Its arguments are (0x582D98, word at 0x582DA4).
                    ctx->SetU64(31, 0x0041046C);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(4) + unchecked((uint)12))));
                    sub_00413E28(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)3332)));
                    ctx->SetU64(31, 0x00410478);
                    ctx->SetS32(5, 2);
                    sub_004132B8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)84)));
                    ctx->SetU64(31, 0x00410484);
                    ctx->SetS32(5, 2);
                    sub_003DC908(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(16) + unchecked((uint)64))));
                    ctx->SetU64(31, 0x00410490);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)64)));
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + unchecked((uint)24)));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x004104A0);
                    // Offset 0 of 0x582080 is written through register 18 + 8320.
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(18) + unchecked((uint)8320)), ctx->GetU32(19));
                    sub_003DC908(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x004104AC);
                    ctx->SetS32(5, 2);
                    // Final call of the zero path, sub_003DC908(0x582080, 2), which then falls
                    // through to the epilogue.
                    sub_003DC908(ctx, ram);
                }
            }
            // Both paths and the skip case end here. The nine Read128 calls use the same offsets
            // as the saves, so registers 16–23 and 30 get back their full 128-bit entry values
            // however the body used them.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 160)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 144)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 128)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 112)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 96)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 80)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 64)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 48)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + 32)));
            // Register 31 gets back the caller's value from sp+16, replacing the last call-site
            // address, for example 0x004104AC after the zero path.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetS32(29) + 16)));
            // Adds back the 176 bytes, so register 29 again equals its value on entry; 0x01FFEF50
            // returns to 0x01FFF000.
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)176)));
            // Hands the low 32 bits of the restored register 31 to the dispatcher as the place to
            // continue.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
