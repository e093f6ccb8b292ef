/*
 * Builds and fills a record for the object passed in register 4, and returns it in register 2, but
 * only when register 5 is not positive and bit 4 of the first word reached through the object's
 * +36 pointer is set; on every other path register 2 instead gets a word loaded from a fixed
 * global address. The record comes from sub_003ACFC8 and is then prepared by sub_003ACB48 and
 * sub_003A2418. Eight float fields of the +36 structure follow: +44, +48, +52 and +40 are scaled
 * by 100.0, and +60, +64, +68 and +56 by 255.0. Each is turned into an integer and stored in a
 * node, which is either taken from a linked list whose head word sits at 4849664 minus 2524, or
 * made through sub_003AD6B8 and sub_003ACB48 when that list is empty. Each node is then passed to
 * sub_003A26B0 together with the record's +12 address and one entry of a table based at 5439488
 * minus 21480. Registers 16 to 22 and 31 are kept in a 128-byte stack frame and restored before
 * control goes back through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments come in guest registers, following the MIPS convention the code plainly uses:
    /// register 4 is the object pointer, register 5 is a signed value that must be zero or negative
    /// for any work to happen, register 29 is the stack pointer and register 31 the return address.
    /// Register 0 is read as the constant zero throughout, so "x + register 0" is a plain copy. The
    /// result is left in register 2.
    /// </summary>
    public static unsafe void sub_003AEA50(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the method returns before the
        // prologue, so no frame is pushed and no guest register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x003AEA50, ctx, ram)) { return; }
        // Reserves 128 bytes: seven 16-byte slots at offsets 16 to 112 for registers 16 to 22, and
        // the 64-bit return address at offset 0. The epilogue reads back the same offsets, so the
        // frame size and these offsets must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // Whole 128-bit values are saved so the upper halves survive as well, because the building
        // path overwrites all of registers 16 to 22 with working values.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        // The test is on the signed 64-bit value. Any positive register 5 skips the whole building
        // path and falls through to the global load after it: 1 skips, while 0 or -1 continue.
        bool b00135 = ctx->GetS64(5) > 0;
        // The return address is saved before any call, because every call below first loads
        // register 31 with a new value.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // This flag is set only on the last step of the building path. Every other exit leaves it
        // false, so the fallback load supplies register 2.
        bool built = false;
        if (!b00135)
        {
            // Register 19 keeps this pointer, taken from the object's +36 word, for the rest of
            // the method. Its +0 word gates the work, and its float fields at +40 to +68 feed the
            // eight nodes.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
            // An arithmetic shift by 4 followed by a mask of 1 isolates bit 4. A flags word of 16
            // gives 1 and building proceeds; 15 gives 0 and the fallback value is returned.
            ctx->SetS32(2, ctx->GetS32(2) >> 4); // sra
            ctx->SetU64(2, ctx->GetU64(2) & 1); // andi
            bool b = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 is given this base before the branch and is used as such for the global
            // read on the building path. When the bit is clear, the fallback load overwrites it.
            ctx->SetS32(2, 5439488); // lui
            if (!b)
            {
                ctx->SetS32(5, 36);
                // Register 31 is set to the address just after this call site within the routine,
                // the value a MIPS jal would leave, before the callee runs.
                ctx->SetU64(31, 3861148);
                // The large constant is added in unsigned 32-bit arithmetic and wraps, so it acts
                // as an offset of -26340 from 5439488. The word found there becomes the first
                // argument, with 36 as the second.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956));
                sub_003ACFC8(ctx, ram);
                // The returned record stays in register 20 until the end, where it becomes the
                // return value. No check is made on it before it is used.
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 27);
                ctx->SetU64(31, 3861164);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // sub_003ACB48 is called on the new record, with 27 as the second argument, before
                // any of the record's fields are written here.
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5177344); // lui
                ctx->SetS32(4, ctx->GetS32(20) + 12);
                ctx->SetS32(3, ctx->GetS32(3) + 4928);
                ctx->SetS32(5, 8);
                ctx->SetU64(31, 3861188);
                // This store to +8 happens before sub_003A2418 is called on the record's +12
                // address with 8. The +8 word is overwritten again a few steps later with a
                // different constant.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetU32(3));
                sub_003A2418(ctx, ram);
                // Zeroes the byte at +32, which lies inside the word read back from +32 below, so
                // the later masks work on a word whose byte at +32 is already zero.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(20) + 32, (byte)ctx->GetU32(0));
                // -257 and -513 each have a single bit clear, bit 8 and bit 9. Applying both
                // clears those two bits of the +32 word; for example 768 becomes 0 and 1023
                // becomes 255.
                ctx->SetS32(5, -257);
                ctx->SetS32(6, -513);
                ctx->SetS32(2, 5177344); // lui
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32));
                ctx->SetS32(2, ctx->GetS32(2) + 17464);
                // Replaces the value stored at +8 before sub_003A2418 ran with 5177344 plus 17464.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetU32(2));
                ctx->SetS32(4, 4849664); // lui
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5)); // and
                // These bits, moved into float register 1, are the single-precision value 100.0,
                // the scale for the first four fields.
                ctx->SetS32(1, 1120403456); // lui
                ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6)); // and
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 32, ctx->GetU32(3));
                // Reads the list head at 4849664 minus 2524; the constant wraps in the same way as
                // before. A zero head means no node can be reused, which selects the allocation
                // path.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294964772));
                // Field +44 is multiplied by the scale and converted to a 32-bit integer, which
                // lands in register 18. For example 0.5 becomes 50.0 and then 50, and either path
                // then stores it in the node's +12 word.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44)); // lwc1
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s
                ctx->SetS32(18, (int)ctx->GetFpuBits(1)); // mfc1
                bool b0 = ctx->GetU64(6) == ctx->GetU64(0);
                // Register 17 keeps the 4849664 base because register 4 is reused for list reads
                // and call arguments. Every later block reads the list head through register 17.
                ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                if (!b0)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                    ctx->SetS32(3, 4849664);
                    // The node's +12 word is its link to the next node. Copying that link into the
                    // head word unlinks this node, and only then is +12 overwritten with the
                    // scaled integer.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                    // Register 5 points to a descriptor at 4849664 minus 8332, holding a limit at
                    // +0, a count at +4 and an array pointer at +8. Each block reads this pointer
                    // again because register 5 also carries call arguments.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
                    // Bit 2 (value 4) is set in the node's +0 flags when the node is taken. It
                    // stays set only if the node also gets a slot in the array.
                    ctx->SetU64(7, ctx->GetU64(2) | 4); // ori
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294964772, (uint)ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                    // Signed comparison of the count against the limit; a node is appended only
                    // while the count is strictly lower. With count 3 and limit 4 it goes to index
                    // 3 and the count becomes 4; with count 4 and limit 4 it is not added.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)); // slt
                    bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (!b1)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                        // Shifting the index left by 2 gives the byte offset of the 32-bit slot,
                        // which is then added to the array pointer from +8.
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2)); // sll
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    }
                    else
                    {
                        // -5 has only bit 2 clear, so a full array leaves the node with bit 2 off
                        // while its other flag bits keep the values just written.
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2)); // and
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(2));
                    }
                    // Runs after the link has been copied to the head, so replacing +12 with the
                    // scaled integer does not lose the rest of the list.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, (uint)ctx->GetS32(18));
                }
                else
                {
                    // An empty list leads here. A new node is obtained from sub_003AD6B8, called
                    // with 16 and the word at 5439488 minus 26344, and is then passed to
                    // sub_003ACB48 with 7.
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 3861376);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                    sub_003AD6B8(ctx, ram);
                    // Register 16 holds the new node across the following call, since register 2
                    // is reused.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 7);
                    ctx->SetU64(31, 3861392);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880); // lui
                    // The new node gets the scaled integer at +12 and 5242880 minus 27280 at +8.
                    // It is not entered in the array, and its flags are not set here.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetS32(18));
                    ctx->SetS32(3, ctx->GetS32(3) + -27280);
                    // Copying the node into register 6 means both paths leave the node in the
                    // register that serves as the third argument of sub_003A26B0.
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                }
                ctx->SetS32(5, 5439488); // lui
                ctx->SetS32(4, ctx->GetS32(20) + 12);
                // Register 22 keeps 5439488 and register 21 keeps the record's +12 address,
                // because all eight calls to sub_003A26B0 need them after registers 4 and 5 have
                // been reused.
                ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
                // The second argument is 5439488 - 21480 + 488. Each later block adds its own
                // offset to the same base taken from register 22: 232, 148, 116, 496, 236, 152 and
                // 120.
                ctx->SetS32(5, ctx->GetS32(5) + -21480);
                ctx->SetU64(31, 3861440);
                ctx->SetS32(5, ctx->GetS32(5) + 488);
                // First of eight calls, passing the record's +12 address, the table entry and the
                // node from register 6.
                sub_003A26B0(ctx, ram);
                // The scale is loaded again because float register 1 was overwritten by the
                // previous field's converted integer.
                ctx->SetS32(1, 1120403456); // lui
                ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1
                // Second field, +48, scaled by 100.0. The same choice between reusing and
                // allocating a node follows.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48)); // lwc1
                // The head is read again through register 17 because the previous block may have
                // removed a node from the list.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294964772));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s
                ctx->SetS32(18, (int)ctx->GetFpuBits(1)); // mfc1
                bool b2 = ctx->GetU64(6) == ctx->GetU64(0);
                // Register 3 is set before the test here, since the reuse path needs it as the
                // descriptor base; in the first block this happened inside the branch.
                ctx->SetS32(3, 4849664); // lui
                if (!b2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
                    ctx->SetU64(7, ctx->GetU64(2) | 4); // ori
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294964772, (uint)ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)); // slt
                    bool b3 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (!b3)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2)); // sll
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2)); // and
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(2));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, (uint)ctx->GetS32(18));
                }
                else
                {
                    // Allocation path for the second field, matching the first: a node from
                    // sub_003AD6B8, prepared with 7, and given the value and the 5242880 - 27280
                    // word.
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 3861580);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 7);
                    ctx->SetU64(31, 3861596);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880); // lui
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetS32(18));
                    ctx->SetS32(3, ctx->GetS32(3) + -27280);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                }
                // The table entry for the +48 value is 232 bytes past the base in register 22.
                ctx->SetS32(5, ctx->GetS32(22) + -21480);
                ctx->SetS32(5, ctx->GetS32(5) + 232);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 3861632);
                sub_003A26B0(ctx, ram);
                ctx->SetS32(1, 1120403456); // lui
                ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1
                // Third field, +52, scaled by 100.0. Fields are handled in this fixed order, which
                // is not their order in memory.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 52)); // lwc1
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294964772));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s
                ctx->SetS32(18, (int)ctx->GetFpuBits(1)); // mfc1
                bool b4 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(3, 4849664); // lui
                if (!b4)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
                    ctx->SetU64(7, ctx->GetU64(2) | 4); // ori
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294964772, (uint)ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)); // slt
                    bool b5 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (!b5)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2)); // sll
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2)); // and
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(2));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, (uint)ctx->GetS32(18));
                }
                else
                {
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 3861772);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 7);
                    ctx->SetU64(31, 3861788);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880); // lui
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetS32(18));
                    ctx->SetS32(3, ctx->GetS32(3) + -27280);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                }
                // The table entry for the +52 value is at offset 148.
                ctx->SetS32(5, ctx->GetS32(22) + -21480);
                ctx->SetS32(5, ctx->GetS32(5) + 148);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 3861824);
                sub_003A26B0(ctx, ram);
                ctx->SetS32(1, 1120403456); // lui
                ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1
                // Fourth field, +40, the last one scaled by 100.0. It sits before +44 in memory
                // but is processed after +52.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40)); // lwc1
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294964772));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s
                ctx->SetS32(18, (int)ctx->GetFpuBits(1)); // mfc1
                bool b6 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(3, 4849664); // lui
                if (!b6)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
                    ctx->SetU64(7, ctx->GetU64(2) | 4); // ori
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294964772, (uint)ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)); // slt
                    bool b7 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (!b7)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2)); // sll
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2)); // and
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(2));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, (uint)ctx->GetS32(18));
                }
                else
                {
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 3861964);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 7);
                    ctx->SetU64(31, 3861980);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880); // lui
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetS32(18));
                    ctx->SetS32(3, ctx->GetS32(3) + -27280);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                }
                // The table entry for the +40 value is at offset 116.
                ctx->SetS32(5, ctx->GetS32(22) + -21480);
                ctx->SetS32(5, ctx->GetS32(5) + 116);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 3862016);
                sub_003A26B0(ctx, ram);
                // These bits are the single-precision value 255.0, the scale for the remaining
                // four fields; 1.0 becomes 255 and 0.5 becomes 127.5 before conversion.
                ctx->SetS32(1, 1132396544); // lui
                ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1
                // Fifth field, +60, scaled by 255.0 and stored through the same reuse-or-allocate
                // steps.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 60)); // lwc1
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294964772));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s
                ctx->SetS32(18, (int)ctx->GetFpuBits(1)); // mfc1
                bool b8 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(3, 4849664); // lui
                if (!b8)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
                    ctx->SetU64(7, ctx->GetU64(2) | 4); // ori
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294964772, (uint)ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)); // slt
                    bool b9 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (!b9)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2)); // sll
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2)); // and
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(2));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, (uint)ctx->GetS32(18));
                }
                else
                {
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 3862156);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 7);
                    ctx->SetU64(31, 3862172);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880); // lui
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetS32(18));
                    ctx->SetS32(3, ctx->GetS32(3) + -27280);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                }
                // The table entry for the +60 value is at offset 496.
                ctx->SetS32(5, ctx->GetS32(22) + -21480);
                ctx->SetS32(5, ctx->GetS32(5) + 496);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 3862208);
                sub_003A26B0(ctx, ram);
                ctx->SetS32(1, 1132396544); // lui
                ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1
                // Sixth field, +64, scaled by 255.0.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 64)); // lwc1
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294964772));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s
                ctx->SetS32(18, (int)ctx->GetFpuBits(1)); // mfc1
                bool b10 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(3, 4849664); // lui
                if (!b10)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
                    ctx->SetU64(7, ctx->GetU64(2) | 4); // ori
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294964772, (uint)ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)); // slt
                    bool b11 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (!b11)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2)); // sll
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2)); // and
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(2));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, (uint)ctx->GetS32(18));
                }
                else
                {
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 3862348);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 7);
                    ctx->SetU64(31, 3862364);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880); // lui
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetS32(18));
                    ctx->SetS32(3, ctx->GetS32(3) + -27280);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                }
                // The table entry for the +64 value is at offset 236.
                ctx->SetS32(5, ctx->GetS32(22) + -21480);
                ctx->SetS32(5, ctx->GetS32(5) + 236);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 3862400);
                sub_003A26B0(ctx, ram);
                ctx->SetS32(1, 1132396544); // lui
                ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1
                // Seventh field, +68, scaled by 255.0.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 68)); // lwc1
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294964772));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s
                ctx->SetS32(18, (int)ctx->GetFpuBits(1)); // mfc1
                bool b12 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(3, 4849664); // lui
                if (!b12)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
                    ctx->SetU64(7, ctx->GetU64(2) | 4); // ori
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294964772, (uint)ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)); // slt
                    bool b13 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (!b13)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2)); // sll
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2)); // and
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(2));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, (uint)ctx->GetS32(18));
                }
                else
                {
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 3862540);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 7);
                    ctx->SetU64(31, 3862556);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880); // lui
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetS32(18));
                    ctx->SetS32(3, ctx->GetS32(3) + -27280);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                }
                // The table entry for the +68 value is at offset 152.
                ctx->SetS32(5, ctx->GetS32(22) + -21480);
                ctx->SetS32(5, ctx->GetS32(5) + 152);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 3862592);
                sub_003A26B0(ctx, ram);
                ctx->SetS32(1, 1132396544); // lui
                ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1
                // Eighth and last field, +56, scaled by 255.0.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56)); // lwc1
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294964772));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s
                ctx->SetS32(18, (int)ctx->GetFpuBits(1)); // mfc1
                bool b14 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(3, 4849664); // lui
                if (!b14)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
                    ctx->SetU64(7, ctx->GetU64(2) | 4); // ori
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294964772, (uint)ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)); // slt
                    bool b15 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (!b15)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2)); // sll
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2)); // and
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(2));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, (uint)ctx->GetS32(18));
                }
                else
                {
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 3862732);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 7);
                    ctx->SetU64(31, 3862748);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880); // lui
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetS32(18));
                    ctx->SetS32(3, ctx->GetS32(3) + -27280);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                }
                // The last table entry, at offset 120, goes with the +56 value.
                ctx->SetS32(5, ctx->GetS32(22) + -21480);
                ctx->SetS32(5, ctx->GetS32(5) + 120);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 3862784);
                sub_003A26B0(ctx, ram);
                // Register 2 is set to the record held in register 20, replacing whatever the last
                // call left there.
                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                built = true;
            }
        }
        // Fallback result, used when register 5 was positive or bit 4 was clear: the word at
        // 5439488 minus 21524, loaded through register 3 so register 2 receives only the value.
        if (!built)
        {
            ctx->SetS32(3, 5439488); // lui
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772));
        }
        // Restores registers 16 to 22 from the offsets used in the prologue. On the fallback path
        // they were never changed, but they are restored anyway.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // The saved return address is reloaded before the frame is released, because the calls
        // overwrote register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // Releases the 128 bytes reserved in the prologue, so register 29 returns to its value at
        // entry.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // Hands the restored return address to RuntimeDispatcher.OnReturn as the final step;
        // nothing else runs in this method after it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
    }
}
