/*
 * Two routines work on a CpuContext register file and a guest RAM buffer. Arguments arrive in
 * registers 4 to 7 and results leave in register 2, with register 29 as the stack pointer and
 * register 31 as the return address. sub_001A83D0 takes an object in register 4 and a small record
 * in register 6, and reads the record's flag byte to pick one of three paths. It either forwards
 * to sub_00234310, empties a list of 12-byte entries kept at object+512, or decodes two values and
 * appends an entry to that list. sub_001A85E0 runs a chain of lookups for the object in register 4
 * and, if each step yields nonzero, makes a fixed series of calls on stack scratch buffers. Both
 * use one error pattern: store 1 at guest address 0x50A900, put a code at object+72, call a
 * function found through the table at object+80, and return -1.
 */
#pragma warning disable CS8981, CS0162

using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns sub_00234310's result, 1 after emptying or appending, or -1 on the error path.
        /// Register 5 is not touched before the sub_00234310 call, so that callee sees it as
        /// received.
        /// </summary>
        public static void sub_001A83D0(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry reports true for this entry address, the whole
            // body is skipped.
            if (RuntimeDispatcher.CheckEntry(0x001A83D0u, ctx, ram)) return;

            // 0xFFFFFFA0 is -96, so this reserves a 96-byte frame. The stores below save registers
            // 16 to 18 and the return address before any of them is overwritten.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFA0)); /* Addiu */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); /* Sq (align128) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); /* Sq (align128) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); /* Sq (align128) */
            // Register 17 keeps the record pointer from argument register 6, because it survives
            // the calls made below.
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); /* Addu */

            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31)); /* Sd */
            // The flag byte at record+3 selects the path. A nonzero mask 6 forwards the call, bit
            // 0 empties the list, and none of these decodes record+2. For example, flags 0x05 give
            // 4 under mask 6, so the call is forwarded.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 3)); /* Lbu */
            ctx->SetU64(2, ctx->GetU64(3) & 6); /* And */
            // The condition is captured first because the copy into register 16 on the next line
            // must run on both branches.
            bool j0002 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); /* Addu */

            if (j0002) goto L_00234004;
            // Registers 4 to 6 still hold this method's arguments, and sub_00234310's register 2
            // becomes this method's result.
            ctx->SetU64(31, 0x001A8400);
            sub_00234310(ctx, ram); /* Jal */
            // Only register 16 is reloaded here; the jump then lands past the shared reload of 16
            // to restore registers 17, 18 and 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); /* Lq (align128) */
            goto L_00234008;
            L_00234004:
            ctx->SetU64(2, ctx->GetU64(3) & 1); /* And */
            bool j0006 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 7 points at the list header at object+512. Word 0 is the first entry, word
            // 4 is the end, and the append path reads word 8 as the limit.
            ctx->SetS32(7, ctx->GetS32(16) + 512); /* Addiu */

            if (j0006) goto L_00234054;
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512))); /* Lw */
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4))); /* Lw */
            ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(5) ? 1 : 0)); /* Sltu */
            bool j0014 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(3) - ctx->GetS32(4)); /* Subu */

            if (j0014) goto L_0023404C;
            // Register 4 steps in 12-byte strides until it is no longer below the end. For
            // example, start 0x1000 and end 0x1024 run it through 0x100C, 0x1018 and 0x1024,
            // ending at 0x1030.
            ctx->SetS32(4, ctx->GetS32(4) + 12); /* Addiu */
            L_00234044:
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(5) ? 1 : 0)); /* Sltu */
            bool j0018 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(4) + 12); /* Addiu */

            if (j0018) goto L_00234044;
            L_0023404C:
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(6)); /* Subu */

            ctx->SetS32(2, 1); /* Addiu */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(3)); /* Sw */
            goto L_00234080;
            L_00234054:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2)); /* Lbu */
            ctx->SetS32(4, ctx->GetS32(2) + unchecked((int)0xFFFFFFFB)); /* Addiu */

            ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 0x0B ? 1 : 0)); /* Sltiu */
            bool j0029 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << 2))); /* Sll */

            if (j0029) goto L_001A8484;
            // The table base is 0x4B0000 + 0x5B40 = 0x4B5B40. A byte of 7 gives index 2, shifted
            // to 8, so the word at 0x4B5B48 is loaded.
            ctx->SetS32(2, 0x4B0000); /* Lui */
            ctx->SetS32(2, ctx->GetS32(2) + 0x5B40); /* Addiu */
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); /* Addu */

            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))); /* Lw */
            // Only two table targets are handled here. Any other word goes to
            // RuntimeDispatcher.JumpIndirect, and this method returns right after.
            switch (ctx->GetU32(4)) /* Jr */
            {
                case 0x1A8484: goto L_001A8484;
                case 0x1A84B8: goto L_001A84B8;
                default:
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
            }
            L_001A8484:
            ctx->SetS32(4, 0x510000); /* Lui */
            ctx->SetS32(2, 1); /* Addiu */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) - 0x5700u, ctx->GetU32(2)); /* Sw */
            ctx->SetS32(3, 0x1A); /* Addiu */
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80))); /* Lw */
            ctx->SetS32(5, 0x1A); /* Addiu */
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72, (ushort)(ctx->GetU32(3))); /* Sh */
            // In the table at object+80, the signed halfword at +56 is added to the object pointer
            // to form register 4, and the word at +60 is the function called.
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56))); /* Lh */
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60))); /* Lw */
            ctx->SetU64(31, 0x001A84B0);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); /* Addu */
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram); /* Jalr */
            // L_001A84F0 is also where both failed sub_00235968 calls land. It sets -1 whatever
            // the callee returned.
            L_001A84F0:
            ctx->SetS32(2, -1); /* Addiu */
            goto L_00234080;
            L_001A84B8:
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0)); /* Lbu */
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); /* Addu */

            ctx->SetS32(6, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4))); /* Lh */
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(31, 0x001A84DC);
            // Register 18 holds -1 and survives calls, so both results can be compared against it.
            // A -1 result sends control to the -1 exit.
            ctx->SetS32(18, -1); /* Addiu */
            sub_00235968(ctx, ram); /* Jal */
            bool j0080 = ctx->GetU64(2) == ctx->GetU64(18);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); /* Addu */

            if (j0080) goto L_001A84F0;
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1)); /* Lbu */
            ctx->SetS32(6, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 6))); /* Lh */
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); /* Addu */

            // sp|2 equals sp+2 because the frame's 128-bit stores need 16-byte alignment. The
            // second value's slot therefore sits 2 bytes above the first.
            ctx->SetU64(9, ctx->GetU64(29) | 2); /* Or */
            ctx->SetU64(31, 0x001A8500);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0)); /* Addu */

            sub_00235968(ctx, ram); /* Jal */
            bool j0087 = ctx->GetU64(2) == ctx->GetU64(18);
            // Register 6 is set to the list header before the branch, so it holds on both paths.
            ctx->SetS32(6, ctx->GetS32(16) + 512); /* Addiu */

            if (j0087) goto L_001A84F0;
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512))); /* Lw */
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4))); /* Lw */
            // This computes the entry count, (end - start) / 12. The low 32 bits of a product with
            // 0xAAAAAAAB divide an exact multiple of 3 by 3, and the shift then divides by 4. For
            // example, 36 × 0xAAAAAAAB keeps 12 in the low word, and 12 >> 2 = 3. A count of 16 or
            // more skips the append and returns 1.
            ctx->SetS32(3, unchecked((int)0xAAAA0000)); /* Lui */
            ctx->SetU64(3, ctx->GetU64(3) | 43691); /* Ori */
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4)); /* Subu */

            ctx->LO = (ulong)(int)((long)ctx->GetS32(2) * (long)ctx->GetS32(3)); ctx->HI = (ulong)(int)(((long)ctx->GetS32(2) * (long)ctx->GetS32(3)) >> 32); /* Multu */
            ctx->SetS32(2, (int)ctx->LO); /* Mflo */
            ctx->SetS32(2, ctx->GetS32(2) >> 2); /* Sra */
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 0x10 ? 1 : 0)); /* Sltiu */
            bool j0098 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, short.CreateTruncating(unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))))); /* Lh */

            if (j0098) goto L_0023416C;
            // The second value is read unsigned, then shifted left and arithmetically right by 16
            // to sign-extend it. For example, 0xFFFE becomes -2.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2)); /* Lhu */
            ctx->SetFpuBits(0, (uint)ctx->GetU32(3)); /* Mtc1 */
            // The first value is converted to float and multiplied by the single-precision
            // constant built in register 1. The second value is converted without scaling.
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0)); /* Cvt.S.W */
            ctx->SetS32(1, 0x3A110000); /* Lui */
            ctx->SetU64(1, ctx->GetU64(1) | 41653); /* Ori */
            ctx->SetFpuBits(1, (uint)ctx->GetU32(1)); /* Mtc1 */
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 16))); /* Sll */
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2)); /* Lbu */
            ctx->SetS32(2, ctx->GetS32(2) >> 16); /* Sra */
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); /* Mul.S */
            // A 12-byte entry is built at sp+16: a word holding the byte from record+2, then the
            // scaled float at +20 and the second float at +24.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)(ctx->GetU32(3))); /* Sw */
            ctx->SetFpuBits(1, (uint)ctx->GetU32(2)); /* Mtc1 */
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1)); /* Cvt.S.W */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0)); /* Swc1 */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(1)); /* Swc1 */
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4))); /* Lw */
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8))); /* Lw */
            // If end is below the limit, the entry is appended in place. Otherwise sub_001D0F80
            // gets the header in 4, the end in 5 and the entry address sp+16 in 6.
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0)); /* Sltu */
            bool j0118 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0)); /* Addu */

            if (j0118) goto L_001A8528;
            // The old end in register 3 is the destination. The end is advanced by 12 and stored
            // before the copy.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 516))); /* Lw */
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); /* Addu */

            ctx->SetS32(2, ctx->GetS32(2) + 12); /* Addiu */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 516, (uint)(ctx->GetU32(2))); /* Sw */
            // LdL/LdR and SdL/SdR move the first 8 bytes without needing 8-byte alignment. Entries
            // lie 12 bytes apart, so a destination such as 0x100C is not 8-aligned.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23); /* LdL */
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16); /* LdR */
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24))); /* Lw */
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7); /* SdL */
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3)); /* SdR */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, (uint)(ctx->GetU32(4))); /* Sw */
            ctx->SetS32(2, 1); /* Addiu */
            goto L_00234080;
            L_001A8528:
            ctx->SetU64(31, 0x001A85C0);
            ctx->SetS32(6, ctx->GetS32(29) + 16); /* Addiu */
            sub_001D0F80(ctx, ram); /* Jal */
            L_0023416C:
            ctx->SetS32(2, 1); /* Addiu */
            L_00234080:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); /* Lq (align128) */
            L_00234008:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); /* Lq (align128) */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); /* Lq (align128) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32)); /* Ld */
            ctx->SetS32(29, ctx->GetS32(29) + 96); /* Addiu */
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); /* Jr */

        }

        /// <summary>
        /// Returns 0 when either lookup yields zero, -1 after the error path or a failed table
        /// call, and 3 after the final call sequence.
        /// </summary>
        public static void sub_001A85E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001A85E0u, ctx, ram)) return;

            // 0xFFFFFF60 is -160. Registers 16 to 19 are saved at 144 down to 96 and the return
            // address at 80. Offsets 0 and 16 are later used as scratch buffers.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF60)); /* Addiu */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17)); /* Sq (align128) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16)); /* Sq (align128) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18)); /* Sq (align128) */
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19)); /* Sq (align128) */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31)); /* Sd */
            // The signed halfword at argument+4 is a key. If it is zero, the code 21 error path
            // runs; otherwise it is passed with the word at object+180 to sub_00255750.
            ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4))); /* Lh */

            bool j0162 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); /* Addu */

            if (!j0162) goto L_001A860C;
            ctx->SetS32(4, 0x510000); /* Lui */
            ctx->SetS32(2, 1); /* Addiu */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) - 0x5700u, ctx->GetU32(2)); /* Sw */
            // Code 21 goes into registers 3 and 5, the object+80 table is fetched, and control
            // joins the shared error tail.
            ctx->SetS32(3, 21); /* Addiu */
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80))); /* Lw */
            ctx->SetS32(5, 21); /* Addiu */
            goto L_001A8638;
            L_001A860C:
            ctx->SetS32(5, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4))); /* Lh */

            ctx->SetU64(31, 0x001A862C);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180))); /* Lw */
            sub_00255750(ctx, ram); /* Jal */
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0)); /* Addu */

            bool j0172 = ctx->GetU64(18) == ctx->GetU64(0);
            // Register 2 is zeroed before the branch, so a zero lookup result returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); /* Addu */

            if (j0172) goto L_001A8924;
            ctx->SetU64(31, 0x001A8640);
            // sub_001DA440 receives the word at offset 236 of the found item. A zero result also
            // returns 0.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236))); /* Lw */
            sub_001DA440(ctx, ram); /* Jal */
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); /* Addu */

            bool j0177 = ctx->GetU64(16) == ctx->GetU64(0);
            // object+132, set before the branch, becomes register 4 for sub_00215868, with 20 in
            // register 5.
            ctx->SetS32(4, ctx->GetS32(17) + 132); /* Addiu */

            if (!j0177) goto L_001A8770;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); /* Addu */
            goto L_001A8924;
            L_001A8770:
            ctx->SetU64(31, 0x001A865C);
            ctx->SetS32(5, 20); /* Addiu */
            sub_00215868(ctx, ram); /* Jal */
            // The first signed halfword at the returned pointer is kept in register 19. Register
            // 16's first word is a table: its halfword at +136 adjusts register 16, and its word
            // at +140 is called with register 19.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); /* Lw */
            ctx->SetS32(19, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))); /* Lh */
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136))); /* Lh */
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140))); /* Lw */
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); /* Addu */

            uint j = ctx->GetU32(2);
            ctx->SetU64(31, 0x001A8678);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); /* Addu */

            RuntimeDispatcher.CallIndirect(j, ctx, ram); /* Jalr */
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); /* Addu */

            // A zero result takes the code 22 error path. Register 2, set to 1 before the branch,
            // is the value stored at 0x50A900.
            bool j0181 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 1); /* Addiu */

            if (!j0181) goto L_001A8820;
            ctx->SetS32(4, 0x510000); /* Lui */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) - 0x5700u, ctx->GetU32(2)); /* Sw */
            ctx->SetS32(3, 22); /* Addiu */
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80))); /* Lw */
            ctx->SetS32(5, 22); /* Addiu */
            L_001A8638:
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72, (ushort)(ctx->GetU32(3))); /* Sh */
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56))); /* Lh */
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60))); /* Lw */
            uint j0001 = ctx->GetU32(3);
            ctx->SetU64(31, 0x001A86AC);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); /* Addu */

            RuntimeDispatcher.CallIndirect(j0001, ctx, ram); /* Jalr */
            ctx->SetS32(2, -1); /* Addiu */
            goto L_001A8924;
            L_001A8820:
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))); /* Lw */
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408))); /* Lh */
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412))); /* Lw */
            uint j0002 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001A86C8);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); /* Addu */

            RuntimeDispatcher.CallIndirect(j0002, ctx, ram); /* Jalr */
            // sub_0047C480 receives the frame address, 0 and 8. That same frame address is then
            // passed in register 6 to the next table call.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(31, 0x001A86DC);
            ctx->SetS32(6, 8); /* Addiu */
            sub_0047C480(ctx, ram); /* Jal */
            // This calls through entries +232 and +236 of the object+80 table, with the item in 5,
            // the frame in 6, register 16 in 7 and 0 in 8. A zero result returns -1.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80))); /* Lw */

            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); /* Addu */

            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232))); /* Lh */
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); /* Addu */

            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236))); /* Lw */
            uint j0003 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001A8700);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); /* Addu */

            RuntimeDispatcher.CallIndirect(j0003, ctx, ram); /* Jalr */
            bool j0184 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is repointed at sp+16 before the branch. It is register 4 for each of
            // the four calls that follow.
            ctx->SetS32(16, ctx->GetS32(29) + 16); /* Addiu */

            if (!j0184) goto L_001A8A10;
            ctx->SetS32(2, -1); /* Addiu */
            goto L_001A8924;
            L_001A8A10:
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0)); /* Addu */

            ctx->SetS32(8, 2); /* Addiu */
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(31, 0x001A8728);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); /* Addu */

            sub_001F8FD8(ctx, ram); /* Jal */
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(31, 0x001A8734);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); /* Addu */

            sub_0024D4F0(ctx, ram); /* Jal */
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(31, 0x001A8740);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); /* Addu */

            sub_001DD1D0(ctx, ram); /* Jal */
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); /* Addu */

            ctx->SetU64(31, 0x001A874C);
            ctx->SetS32(5, 2); /* Addiu */
            sub_0024D488(ctx, ram); /* Jal */
            ctx->SetS32(2, 3); /* Addiu */
            L_001A8924:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144)); /* Lq (align128) */
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); /* Lq (align128) */
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); /* Lq (align128) */
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); /* Lq (align128) */
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80)); /* Ld */
            ctx->SetS32(29, ctx->GetS32(29) + 160); /* Addiu */
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); /* Jr */

        }

    }
}
