/*
 * Fills in a guest object whose address arrives in register 4, and hands that same address back in
 * register 2. All work goes through the MIPS-style register file in ctx and the guest memory in
 * ram. After saving registers 16 to 21 and 31 in a 176-byte stack frame, it clears the object's
 * fields and builds five 16-byte records at object offsets 0x28 through 0x68. It then caches nine
 * pointers kept in words at 0x00490000 plus fixed offsets, calling a pair of functions to fill any
 * word that is still zero. Next comes a long run of calls against those pointers, most skipped
 * when the word at object+0x00 reads zero, plus a nine-entry table walk and a few unconditional
 * calls. Saved registers are restored and control leaves through RuntimeDispatcher.OnReturn.
 */
#nullable disable
#pragma warning disable CS0219
using Castaway.Core;
using System.Runtime.Intrinsics;
namespace Castaway.Generated {
    public static unsafe partial class RecompiledFunctions {
        /// <summary>
        /// Arguments and results travel in ctx registers rather than C# parameters, and guest
        /// memory is reached through ram with 32-bit guest addresses.
        /// </summary>
        public static void sub_002D34F8(CpuContext* ctx, byte* ram) {
            // When CheckEntry returns true, the method returns at once, before any frame is set
            // up, so this body changes no guest register or memory.
            if (RuntimeDispatcher.CheckEntry(0x002D34F8u, ctx, ram)) return;
            // Opens a 176-byte frame, since 0xFFFFFF50 is -176 as a signed 32-bit value; the +176
            // at the end closes it. Registers 16 to 21 are saved as 128-bit values at sp+0x50
            // through sp+0xA0, and register 31 as 64 bits at sp+0x40.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF50u));
            ctx->SetS32(2, unchecked((int)0x004C0000u));
            // The saves are interleaved with setup of registers 2, 3 and 4, but each of registers
            // 16 to 21 is saved before it is first changed, so the frame holds the caller's
            // values.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFF770u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(17));
            // Adding register 0, which the MIPS register file holds at zero, makes this a plain
            // copy. Register 16 keeps the object address for the whole body, while register 4 is
            // reloaded before every call.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(18));
            ctx->SetS32(3, unchecked((int)0x004D0000u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(19));
            ctx->SetS32(4, unchecked((int)0x004D0000u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(20));
            ctx->SetS32(3, ctx->GetS32(3) + 13536);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(21));
            // Register 17 points at the 8-byte scratch slot sp+0x10 that four of the five record
            // blocks pass as their call source; it is repointed at a table much later.
            ctx->SetS32(17, ctx->GetS32(29) + 16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU64(31));
            // The word at object+0x84 gets 0x004BF770 (0x004C0000 + 0xFFFFF770) here. A few steps
            // later it is overwritten with 0x004D34E0 (0x004D0000 + 13536) before anything in this
            // body reads it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x84, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)0x002E0000u));
            // Register 18 carries the fourth word of each 16-byte record. It starts at 0x002E6A08
            // (0x002E0000 + 27144), and each later record uses a value 120 higher.
            ctx->SetS32(18, ctx->GetS32(2) + 27144);
            ctx->SetS32(8, ctx->GetS32(4) + 6872);
            // A load-double-left/right pair reads 8 bytes whatever the alignment. Together with
            // the store pair below, it copies the 8 bytes at 0x004D1AD8 (0x004D0000 + 6872) into
            // the scratch slot at sp+0x10.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(8) + 0x07);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x17);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x10);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x84, ctx->GetU32(3));
            // Register 5, the second argument, is kept at object+0x98.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x98, ctx->GetU32(5));
            // Clears words 0x00 to 0x18 and every 8-byte-spaced word from 0x28 to 0x90. The record
            // copies and the pointer caching below later overwrite many of these, and the word at
            // 0x00 is set to 1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x04, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x08, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0C, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x14, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x30, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x38, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x50, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x60, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x58, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x70, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x68, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x78, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x80, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x88, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x90, ctx->GetU32(0));
            // The test is taken before the store below, which runs on both paths and puts the
            // object address at sp+0x08 as the record's third word. For a nonzero object,
            // sub_00463750 gets sp in register 4, the scratch slot in register 5 and 8 in register
            // 6. For a null object, only the word at sp+0x00 is zeroed.
            bool branchLikely_1 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08, ctx->GetU32(16));
            if (!branchLikely_1) {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // Register 31 gets the link value the callee sees, as a MIPS jump-and-link would
                // set it; every call in this body is preceded by such a load.
                ctx->SetU64(31, 0x002D35C8ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                // dsOne is always 1, so after the store below control always jumps to the label
                // and skips the null-object stores. Both paths leave register 18's value at
                // sp+0x0C.
                int dsOne = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0C, ctx->GetU32(18));
                if (dsOne != 0) goto L_002D351C;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0C, ctx->GetU32(18));
            L_002D351C:
            ctx->SetS32(2, unchecked((int)0x002E0000u));
            // Registers 4 and 6 move the 16 bytes at sp+0x00..0x0F into object+0x28..0x37. That
            // forms the first record: the 8 bytes from the block above, then the object address,
            // then register 18's value.
            ctx->SetS32(3, unchecked((int)0x004D0000u));
            // Register 18 for the second record becomes 0x002E0000 + 27264 = 0x002E6A80.
            ctx->SetS32(18, ctx->GetS32(2) + 27264);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 0x07);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x0F);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x08);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 0x2F);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 0x28);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 0x37);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 0x30);
            // Unlike the other blocks, this one stages its 8 source bytes, copied from 0x004D1AE0,
            // at sp+0x20 and passes that address in register 5. That is why its call block loads
            // no register 5 of its own.
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            ctx->SetS32(7, ctx->GetS32(3) + 6880);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 0x07);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x27);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x20);
            // Same test-then-store pattern as the first record; the resulting 16 bytes land at
            // object+0x38 in the next block.
            bool branchLikely_2 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08, ctx->GetU32(16));
            if (!branchLikely_2) {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002D3630ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                int dsOne = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0C, ctx->GetU32(18));
                if (dsOne != 0) goto L_002D35DC;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0C, ctx->GetU32(18));
            L_002D35DC:
            ctx->SetS32(2, unchecked((int)0x002E0000u));
            // Third step: the second record goes to object+0x38..0x47. Then 8 bytes from
            // 0x004D1AE8 are staged at sp+0x10, with register 18 at 0x002E6AF8.
            ctx->SetS32(3, unchecked((int)0x004D0000u));
            ctx->SetS32(18, ctx->GetS32(2) + 27384);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0x07);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 0x0F);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0x08);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 0x3F);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 0x38);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 0x47);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 0x40);
            ctx->SetS32(4, ctx->GetS32(3) + 6888);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 0x07);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0x17);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0x10);
            bool branchLikely_3 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08, ctx->GetU32(16));
            if (!branchLikely_3) {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002D3698ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                int dsOne = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0C, ctx->GetU32(18));
                if (dsOne != 0) goto L_002D363C;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0C, ctx->GetU32(18));
            L_002D363C:
            ctx->SetS32(2, unchecked((int)0x002E0000u));
            // Fourth step: the third record goes to object+0x48..0x57. The next source is
            // 0x004D1AF0, and register 18 is 0x002E6B70.
            ctx->SetS32(3, unchecked((int)0x004D0000u));
            ctx->SetS32(18, ctx->GetS32(2) + 27504);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 0x07);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x0F);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x08);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 0x4F);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 0x48);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 0x57);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 0x50);
            ctx->SetS32(6, ctx->GetS32(3) + 6896);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 0x07);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x17);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x10);
            bool branchLikely_4 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08, ctx->GetU32(16));
            if (!branchLikely_4) {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002D3700ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                int dsOne = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0C, ctx->GetU32(18));
                if (dsOne != 0) goto L_002D369C;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0C, ctx->GetU32(18));
            L_002D369C:
            ctx->SetS32(2, unchecked((int)0x002E0000u));
            // Fifth step: the fourth record goes to object+0x58..0x67. The source is 0x004CFA78,
            // because 0xFFFFFA78 adds -1416 to 0x004D0000, and register 18 is 0x002E6BE8.
            ctx->SetS32(3, unchecked((int)0x004D0000u));
            ctx->SetS32(18, ctx->GetS32(2) + 27624);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0x07);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0x0F);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0x08);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 0x5F);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 0x58);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 0x67);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 0x60);
            ctx->SetS32(2, ctx->GetS32(3) + unchecked((int)0xFFFFFA78u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 0x07);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x17);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x10);
            bool branchLikely_5 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08, ctx->GetU32(16));
            if (!branchLikely_5) {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002D3768ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                int dsOne = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0C, ctx->GetU32(18));
                if (dsOne != 0) goto L_002D36FC;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0C, ctx->GetU32(18));
            L_002D36FC:
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            // Register 17 becomes 0x00490000, the base of the cached pointer words read below.
            // Each creation path reloads it before the next lookup, so every slot address is
            // formed from the same base.
            ctx->SetS32(17, unchecked((int)0x00490000u));
            ctx->SetS32(2, ctx->GetS32(2) + 6904);
            // The fifth record lands at object+0x68..0x77, and object+0x7C gets 0x004D1AF8
            // (0x004D0000 + 6904). That word is passed in register 7 to most of the calls further
            // down.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x07);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 0x0F);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0x08);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 0x6F);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 0x68);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 0x77);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 0x70);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x7C, ctx->GetU32(2));
            // First cached pointer: a nonzero word at 0x00492930 is used as is. Otherwise
            // sub_003C03B0 is called with 16 in register 4, and its register 2 result goes to
            // sub_0027B220 in register 4. That call's register 2 result is written back to the
            // word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2930));
            bool branchLikely_6 = ctx->GetU64(3) == ctx->GetU64(0);
            if (!branchLikely_6) {
                ctx->SetS32(17, unchecked((int)0x00490000u));
                goto L_002D3770;
            }
            // On the creation path the new value is both stored and reread into register 3. Both
            // paths therefore reach the label with register 3 holding the slot's current word.
            ctx->SetU64(31, 0x002D37BCul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002D37C4ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2930, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2930));
            ctx->SetS32(17, unchecked((int)0x00490000u));
            L_002D3770:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2934));
            // The same get-or-create step repeats for the words at offsets 0x2934, 0x2938, 0x2F40,
            // 0x2940, 0x2F44, 0x2918, 0x291C and 0x292C, each with its own second function. The
            // store placed beside each test writes the previous step's pointer, so object+0x04
            // through object+0x20 receive the pointers in that order, one step behind.
            bool branchLikely_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Done before the branch, this store puts the first cached pointer at object+0x04.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x04, ctx->GetU32(3));
            if (!branchLikely_7) {
                ctx->SetU64(31, 0x002D37E4ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002D37ECul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B500(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2934, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2934));
            ctx->SetS32(17, unchecked((int)0x00490000u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2938));
            bool branchLikely_8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x08, ctx->GetU32(3));
            if (!branchLikely_8) {
                ctx->SetU64(31, 0x002D380Cul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002D3814ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B8D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2938, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2938));
            ctx->SetS32(17, unchecked((int)0x00490000u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2F40));
            bool branchLikely_9 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0C, ctx->GetU32(3));
            if (!branchLikely_9) {
                ctx->SetU64(31, 0x002D3834ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002D383Cul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280568(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2F40, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2F40));
            ctx->SetS32(17, unchecked((int)0x00490000u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2940));
            bool branchLikely_10 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(3));
            if (!branchLikely_10) {
                ctx->SetU64(31, 0x002D385Cul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002D3864ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027C2A8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2940, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2940));
            ctx->SetS32(17, unchecked((int)0x00490000u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2F44));
            bool branchLikely_11 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x14, ctx->GetU32(3));
            if (!branchLikely_11) {
                ctx->SetU64(31, 0x002D3884ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002D388Cul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280950(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2F44, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2F44));
            ctx->SetS32(17, unchecked((int)0x00490000u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2918));
            bool branchLikely_12 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18, ctx->GetU32(3));
            if (!branchLikely_12) {
                ctx->SetU64(31, 0x002D38ACul);
                // This slot passes 20 to sub_003C03B0 instead of 16; the next two slots pass 32
                // and 140.
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002D38B4ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027A020(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2918, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2918));
            ctx->SetS32(17, unchecked((int)0x00490000u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x291C));
            bool branchLikely_13 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1C, ctx->GetU32(3));
            if (!branchLikely_13) {
                ctx->SetU64(31, 0x002D38D4ul);
                ctx->SetS32(4, 32);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002D38DCul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00272B68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x291C, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x291C));
            ctx->SetS32(17, unchecked((int)0x00490000u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x292C));
            bool branchLikely_14 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x20, ctx->GetU32(3));
            if (!branchLikely_14) {
                ctx->SetU64(31, 0x002D38FCul);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002D3904ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x292C, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x292C));
            // object+0x00 becomes 1 and the last cached pointer goes to object+0x24. From here on,
            // each gated call rereads object+0x00 and is skipped when it reads zero, so a callee
            // that clears that word stops the remaining gated calls.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00, ctx->GetU32(2));
            ctx->SetU64(31, 0x002D391Cul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x24, ctx->GetU32(3));
            sub_002E92C8(ctx, ram);
            ctx->SetS32(3, unchecked((int)0x004A0000u));
            ctx->SetS32(4, unchecked((int)0x004A0000u));
            // 0x004A0000 + 0xFFFF9C70 wraps in unsigned 32-bit arithmetic to 0x00499C70, and the
            // word read there is stored at object+0x94. The next store likewise zeroes the word at
            // 0x0049A6E4.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF9C70));
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFFA6E4, ctx->GetU32(0));
            // 0x004D0000 + 16896 = 0x004D4200 is kept at object+0x8C; the same address is the base
            // of the nine-entry table walked further down.
            ctx->SetS32(2, ctx->GetS32(2) + 16896);
            ctx->SetS32(3, unchecked((int)0x004D0000u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, ctx->GetS32(3) + 6920);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8C, ctx->GetU32(2));
            // Six calls to sub_0027ADE8 follow, each needing both object+0x00 and the pointer at
            // object+0x24 nonzero. Each passes that pointer in register 4 and an address in
            // register 5, from 0x004D1B08 upward in steps of 16. It also passes a 32-bit constant
            // in register 6 and object+0x7C in register 7.
            bool branchLikely_15 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x94, ctx->GetU32(5));
            if (!branchLikely_15) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24));
                bool branchLikely_16 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0x004D0000u));
                // Jumping here skips the register 2 reload below, which would set the same value,
                // so both paths reach the label with register 2 at 0x004D0000.
                if (branchLikely_16) goto L_002D3B88;
                ctx->SetS32(6, unchecked((int)0x649E0000u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7C));
                // Register 5 takes the 0x004D1B08 address prepared in register 3 before the test;
                // the later blocks set register 5 outside the branch instead.
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002D396Cul);
                // OR-ing 0x20F6 into the register whose upper half was set to 0x649E gives
                // 0x649E20F6 in its low word. The other five blocks build their register 6
                // constants the same way.
                ctx->SetU64(6, ctx->GetU64(6) | 0x20F6ul);
                sub_0027ADE8(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            L_002D3B88:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_17 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 6936);
            if (!branchLikely_17) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24));
                bool branchLikely_18 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0x004D0000u));
                // This label sits past the reread of object+0x00. On this path no call has run
                // since the read above, so register 3 still holds the same nonzero value a reread
                // would give.
                if (branchLikely_18) goto L_002D3BF0;
                ctx->SetS32(6, unchecked((int)0xA9FA0000u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7C));
                ctx->SetU64(31, 0x002D3998ul);
                ctx->SetU64(6, ctx->GetU64(6) | 0x57FCul);
                sub_0027ADE8(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            L_002D3BF0:
            bool branchLikely_19 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 6952);
            if (!branchLikely_19) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24));
                bool branchLikely_20 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0x004D0000u));
                if (branchLikely_20) goto L_002D3BF8;
                ctx->SetS32(6, unchecked((int)0x00640000u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7C));
                ctx->SetU64(31, 0x002D39C4ul);
                ctx->SetU64(6, ctx->GetU64(6) | 0xAC15ul);
                sub_0027ADE8(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            L_002D3BF8:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_21 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 6968);
            if (!branchLikely_21) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24));
                bool branchLikely_22 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0x004D0000u));
                if (branchLikely_22) goto L_002D3AF8;
                ctx->SetS32(6, unchecked((int)0x6E270000u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7C));
                ctx->SetU64(31, 0x002D39F0ul);
                ctx->SetU64(6, ctx->GetU64(6) | 0x78B7ul);
                sub_0027ADE8(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            L_002D3AF8:
            bool branchLikely_23 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 6984);
            if (!branchLikely_23) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24));
                bool branchLikely_24 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0x004D0000u));
                if (branchLikely_24) goto L_002D397C;
                ctx->SetS32(6, unchecked((int)0x374B0000u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7C));
                ctx->SetU64(31, 0x002D3A1Cul);
                ctx->SetU64(6, ctx->GetU64(6) | 0xDCEAul);
                sub_0027ADE8(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            L_002D397C:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_25 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7000);
            if (!branchLikely_25) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24));
                bool branchLikely_26 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0x004D0000u));
                if (branchLikely_26) goto L_002D3AC0;
                ctx->SetS32(6, unchecked((int)0x76D80000u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7C));
                ctx->SetU64(31, 0x002D3A48ul);
                ctx->SetU64(6, ctx->GetU64(6) | 0x1C2Aul);
                sub_0027ADE8(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            L_002D3AC0:
            bool branchLikely_27 = ctx->GetU64(3) == ctx->GetU64(0);
            // Eleven calls to sub_0027B380 follow, gated only on object+0x00. Each passes the
            // pointer at object+0x04 in register 4 and a fixed address from 0x004D1B68 upward in
            // register 5. Register 6 holds the first record's address, object+0x28.
            ctx->SetS32(5, ctx->GetS32(2) + 7016);
            if (!branchLikely_27) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x04));
                ctx->SetU64(31, 0x002D3A64ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x28);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_28 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7032);
            if (!branchLikely_28) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x04));
                ctx->SetU64(31, 0x002D3A80ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x28);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_29 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7048);
            if (!branchLikely_29) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x04));
                ctx->SetU64(31, 0x002D3A9Cul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x28);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_30 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7064);
            if (!branchLikely_30) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x04));
                ctx->SetU64(31, 0x002D3AB8ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x28);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_31 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7088);
            if (!branchLikely_31) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x04));
                ctx->SetU64(31, 0x002D3AD4ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x28);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_32 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7112);
            if (!branchLikely_32) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x04));
                ctx->SetU64(31, 0x002D3AF0ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x28);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_33 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7128);
            if (!branchLikely_33) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x04));
                ctx->SetU64(31, 0x002D3B0Cul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x28);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_34 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7152);
            if (!branchLikely_34) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x04));
                ctx->SetU64(31, 0x002D3B28ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x28);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_35 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7176);
            if (!branchLikely_35) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x04));
                ctx->SetU64(31, 0x002D3B44ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x28);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_36 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7192);
            if (!branchLikely_36) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x04));
                ctx->SetU64(31, 0x002D3B60ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x28);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_37 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7216);
            if (!branchLikely_37) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x04));
                ctx->SetU64(31, 0x002D3B7Cul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x28);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_38 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7240);
            if (!branchLikely_38) {
                // Four calls to sub_0027B660 follow, passing the pointer at object+0x08 and, in
                // register 6, the second record at object+0x38.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x08));
                ctx->SetU64(31, 0x002D3B98ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x38);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_39 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7256);
            if (!branchLikely_39) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x08));
                ctx->SetU64(31, 0x002D3BB4ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x38);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_40 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7272);
            if (!branchLikely_40) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x08));
                ctx->SetU64(31, 0x002D3BD0ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x38);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_41 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7288);
            if (!branchLikely_41) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x08));
                ctx->SetU64(31, 0x002D3BECul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x38);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_42 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7304);
            if (!branchLikely_42) {
                // Four calls to sub_0027BA38 follow, passing the pointer at object+0x0C and, in
                // register 6, the third record at object+0x48.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0C));
                ctx->SetU64(31, 0x002D3C08ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x48);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_43 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7320);
            if (!branchLikely_43) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0C));
                ctx->SetU64(31, 0x002D3C24ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x48);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_44 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7336);
            if (!branchLikely_44) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0C));
                ctx->SetU64(31, 0x002D3C40ul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x48);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchLikely_45 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7352);
            if (!branchLikely_45) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0C));
                ctx->SetU64(31, 0x002D3C5Cul);
                ctx->SetS32(6, ctx->GetS32(16) + 0x48);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            // Loop setup: register 21 keeps 0x00510000 for later address math and register 19
            // keeps 0x004D0000. Register 17 points 8 bytes into the table at 0x004D4200, register
            // 20 holds object+0x80, and register 18 is the countdown starting at 8.
            ctx->SetS32(21, unchecked((int)0x00510000u));
            ctx->SetS32(2, ctx->GetS32(2) + 16896);
            ctx->SetS32(19, unchecked((int)0x004D0000u));
            ctx->SetS32(17, ctx->GetS32(2) + 8);
            ctx->SetS32(20, ctx->GetS32(16) + 0x80);
            ctx->SetS32(18, 8);
            // Runs nine times: register 18 goes 8, 7, ..., 0, and the loop exits once it drops to
            // -1. Each pass reads the words at offsets 4 and 8 of one 24-byte entry into registers
            // 5 and 6. When object+0x00 and the pointer at object+0x1C are both nonzero, it calls
            // sub_0027A1D0 with that pointer, object+0x7C and zero in register 8.
            while (true) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFFFFC));
                bool branchLikely_46 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                if (!branchLikely_46) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1C));
                    // A zero pointer decrements here and jumps past the shared decrement, so the
                    // count drops by exactly one on every path.
                    if (ctx->GetU64(4) == ctx->GetU64(0)) {
                        ctx->SetS32(18, ctx->GetS32(18) + unchecked((int)0xFFFFFFFFu));
                        goto L_002D3D64;
                    }
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7C));
                    ctx->SetU64(31, 0x002D3CA0ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
                ctx->SetS32(18, ctx->GetS32(18) + unchecked((int)0xFFFFFFFFu));
                L_002D3D64:
                bool branchLikely_47 = ctx->GetS64(18) >= 0;
                // Register 17 advances 24 bytes per pass. The last entry read starts at 0x004D42C0
                // (0x004D4200 + 8 × 24), and after the loop register 17 sits at 0x004D42E0.
                ctx->SetS32(17, ctx->GetS32(17) + 24);
                if (!branchLikely_47) break;
            }
            // sp+0x30 is zeroed before its address is handed to sub_0019E6C0 as register 5, and
            // its word is read back afterwards.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetU32(0));
            // 0x00510000 + 19760 = 0x00514D30. The pointer at +0x174 from there, and then the
            // pointer at +0xEC from that, must both be nonzero for the sub_0019E6C0 path.
            // Otherwise control goes to the fallback label with register 2 already loaded from
            // object+0x00.
            ctx->SetS32(2, ctx->GetS32(21) + 19760);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x174));
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                goto L_002D3E40;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xEC));
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                goto L_002D3E40;
            }
            ctx->SetU64(31, 0x002D3CD4ul);
            // Register 4 still holds the nonzero pointer read from +0xEC, so sub_0019E6C0 gets it
            // as its first argument.
            ctx->SetS32(5, ctx->GetS32(29) + 0x30);
            sub_0019E6C0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // On this path sub_0027A268 receives the word left at sp+0x30 in register 6 and
            // 0x004D1CC8 in register 5. sub_004525B8 is then called with that same word whatever
            // the gate decided.
            ctx->SetS32(5, ctx->GetS32(19) + 7368);
            bool branchLikely_48 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30));
            if (!branchLikely_48) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1C));
                if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7C));
                    ctx->SetU64(31, 0x002D3CFCul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A268(ctx, ram);
                }
            }
            ctx->SetU64(31, 0x002D3D04ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30));
            sub_004525B8(ctx, ram);
            // dsOneTail is always 1, so this path always skips the fallback block and rejoins at
            // the next label with register 2 at 0x004D0000.
            int dsOneTail = 1;
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            if (dsOneTail != 0) goto L_002D3E64;
            L_002D3E40:
            bool branchLikely_49 = ctx->GetU64(2) == ctx->GetU64(0);
            // Fallback when either pointer was zero: sub_0027A1D0 gets the same 0x004D1CC8 address
            // but the fixed value 0x9F93FF74 in register 6, in place of the word at sp+0x30.
            ctx->SetS32(5, ctx->GetS32(19) + 7368);
            if (!branchLikely_49) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1C));
                bool branchLikely_50 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0x004D0000u));
                if (branchLikely_50) goto L_002D3E64;
                ctx->SetS32(6, unchecked((int)0x9F930000u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7C));
                ctx->SetU64(6, ctx->GetU64(6) | 0xFF74ul);
                ctx->SetU64(31, 0x002D3D34ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)0x004D0000u));
            L_002D3E64:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // Both paths meet here for one more gated sub_0027A1D0 call, with 0x004D1CD0 in
            // register 5 and 0x656D5C79 in register 6.
            bool branchLikely_51 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 7376);
            if (!branchLikely_51) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1C));
                bool branchLikely_52 = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 2 is set to 0x00514D30 on both paths, for the load of the word at
                // +0x1F0 below.
                ctx->SetS32(2, ctx->GetS32(21) + 19760);
                if (branchLikely_52) goto L_002D3E90;
                ctx->SetS32(6, unchecked((int)0x656D0000u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x7C));
                ctx->SetU64(6, ctx->GetU64(6) | 0x5C79ul);
                ctx->SetU64(31, 0x002D3D64ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
            ctx->SetS32(2, ctx->GetS32(21) + 19760);
            L_002D3E90:
            ctx->SetS32(5, 51);
            // The remaining calls run whatever object+0x00 holds. sub_00277070 gets the word at
            // 0x00514D30 + 0x1F0 and 51. Then sub_00279B18 gets 0x004D1CE0, and its register 2
            // result is stored at object+0x90.
            ctx->SetU64(31, 0x002D3D74ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x1F0));
            sub_00277070(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x004D0000u));
            ctx->SetU64(31, 0x002D3D80ul);
            ctx->SetS32(4, ctx->GetS32(4) + 7392);
            sub_00279B18(ctx, ram);
            ctx->SetU64(31, 0x002D3D88ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x90, ctx->GetU32(2));
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, unchecked((int)0x004D0000u));
            // sub_00280418 receives sub_002800F0's result in register 4, object+0x80 in register 5
            // and 0x004D1CF0 in register 6.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D3D9Cul);
            ctx->SetS32(6, ctx->GetS32(6) + 7408);
            sub_00280418(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x004D0000u));
            // sub_00279D38 gets 0x004D1210 (0x004D0000 + 4624) in register 4 with registers 5
            // through 8 all zero.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 4624);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002D3DB8ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
            // Register 2, the MIPS return-value register, is set to the object address, so the
            // caller gets back the pointer it passed in.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)0x00510000u));
            ctx->SetS32(3, ctx->GetS32(3) + 19376);
            // Restores registers 16 to 21 and 31 from the same frame slots they were saved to at
            // entry.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40));
            // Zeroes the word at 0x00514C6C (0x00510000 + 19376 + 0xBC), using register 3, which
            // is not among the restored registers.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xBC, ctx->GetU32(0));
            // Releases the 176-byte frame and hands the restored register 31 to
            // RuntimeDispatcher.OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
