/*
 * Three routines look up an entry in a table of 208-byte records, through the structure whose
 * address arrives in register 4, using the selector value in register 5. If the selector has any
 * bit of 0x200FF set, the entry index is the word at offset 8, where -1 means no entry, and the
 * entry is kept only if its word at offset 56 passes a bit test. Otherwise the selector must equal
 * one of the single bits 0x100 through 0x10000, which add 0 to 8 to the base index at offset 64.
 * The entry address is the table base at offset 76 plus index times 208. sub_003F3CC0 returns that
 * address or 0, sub_003F3B20 uses it to return the entry's word at 192 or 1, and sub_003F3E30
 * stores the float in f12 and its sign into the entry.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Finds the entry for the selector in register 5, then returns in register 2 either the
    /// entry's word at offset 192 or 1. The word at 192 is returned only when the entry exists, its
    /// word at 56 shares a bit with the selector, and its word at 196 equals 1. The selector path
    /// is tested at 0x20000 of the entry's word 56 here, not against the selector as the sibling
    /// routines do.
    /// </summary>
    public static unsafe void sub_003F3B20(CpuContext* ctx, byte* ram)
    {
        // 4143904 is this routine's address 0x3F3B20 in decimal. When CheckEntry returns true the
        // body is skipped and registers are left as CheckEntry leaves them.
        if (RuntimeDispatcher.CheckEntry(4143904u, ctx, ram)) return;
        (*ctx).SetS32(2, 131072)/* lui 2, 2@00020000 */;
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 255UL)/* ori 2, 2, 255@000000FF */;
        (*ctx).SetU64(2, (*ctx).GetU64(5) & (*ctx).GetU64(2))/* and 2, 5, 2 */;
        // The test result is captured before register 2 is reloaded with -1 on the next line.
        // Every comparison in these routines follows this order, so the next load must stay after
        // the test it feeds.
        bool condition_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
        long t;
        // Any bit of 0xFF or 0x20000 in the selector takes the current-index path. Example:
        // selector 0x20001 gives 0x20001 & 0x200FF = 0x20001, which is not zero.
        if (false == condition_1)
        {
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u))/* lw 6, 8(4) */;
            // Register 2 still holds -1 from the line before the branch, so this compares the
            // index read from offset 8 against -1, the value meaning no current entry.
            bool condition_2 = (*ctx).GetU64(6) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 208)/* addiu 2, 0, 208@000000D0 */;
            if (false == condition_2)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u))/* lw 3, 76(4) */;
                // The 32-bit signed product is stored in LO and HI, and only LO is used. Example:
                // index 3 at base 0x1000 gives 3*208 = 624, so the entry is at 0x1270.
                t = (long)(*ctx).GetS32(6) * (*ctx).GetS32(2) /* mult 6, 2 */;
                (*ctx).LO = (ulong)(int)t; (*ctx).HI = (ulong)(int)(t >> 32);
                (*ctx).SetS32(2, (int)t)/* mflo 2 */;
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3))/* addu 2, 2, 3 */;
                // The load between setting the flag and the goto always runs before the jump, as
                // in a MIPS branch delay slot. Register 3 then holds the entry's word at offset 56
                // when it reaches label_0.
                int label0 = 1;
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 56u))/* lw 3, 56(2) */;
                if (label0 != 0) { goto label_0; }
            }
            (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0))/* addu 3, 0, 0 */;
            label_0:
            (*ctx).SetS32(2, 131072)/* lui 2, 2@00020000 */;
            (*ctx).SetU64(2, (*ctx).GetU64(3) & (*ctx).GetU64(2))/* and 2, 3, 2 */;
            // Tests bit 0x20000 of the entry's word at 56. Register 6 still holds the index, and
            // register 2 is reloaded with the 208 stride that label_11 multiplies by.
            bool condition_3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 208)/* addiu 2, 0, 208@000000D0 */;
            if (!condition_3)
            {
                // With the bit set, label_11 builds the entry address from register 6 into
                // register 4.
                goto label_11;
            }
            // With the bit clear, register 4 becomes 0 in the delay-slot position, so label_13
            // skips every entry test and returns 1.
            int label1 = 1;
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0))/* addu 4, 0, 0 */;
            if (label1 != 0) { goto label_13; }
        }
        (*ctx).SetS32(2, 4096)/* addiu 2, 0, 4096@00001000 */;
        // This is the selector path: none of 0x200FF is set. Selector 4096 skips the whole block
        // and lands on the offset-4 load after it. A selector of 0 also comes here, matches
        // nothing and ends with result 1.
        bool condition_4 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 4097L ? 1 : 0)) /* slti 2, 5, 4097 */;
        if (false == condition_4)
        {
            // condition_5 is true when the selector is 4097 or more, so this block handles values
            // up to 4096 that are not exactly 4096.
            bool condition_5 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 512)/* addiu 2, 0, 512@00000200 */;
            if (false == condition_5)
            {
                // Register 2 holds 512 here, and the slti that follows reuses register 2 only
                // after the comparison has been taken.
                bool condition_6 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 513L ? 1 : 0)) /* slti 2, 5, 513 */;
                if (condition_6)
                {
                    goto label_2;
                }
                bool condition_7 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 256)/* addiu 2, 0, 256@00000100 */;
                if (false == condition_7)
                {
                    bool condition_8 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetS32(6, -1)/* addiu 6, 0, -1@FFFFFFFF */;
                    if (condition_8)
                    {
                        goto label_1;
                    }
                    // No bit matched. Register 2 is set to -1 so that the comparison at label_10
                    // finds register 6 equal to it, and the routine takes label_12 with no entry.
                    int label2 = 1;
                    (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
                    if (label2 != 0) { goto label_10; }
                }
                (*ctx).SetS32(2, 1024)/* addiu 2, 0, 1024@00000400 */;
                bool condition_9 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, 2048)/* addiu 2, 0, 2048@00000800 */;
                if (condition_9)
                {
                    goto label_3;
                }
                bool condition_10 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetS32(6, -1)/* addiu 6, 0, -1@FFFFFFFF */;
                if (condition_10)
                {
                    goto label_4;
                }
                int label3 = 1;
                (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
                if (label3 != 0) { goto label_10; }
            }
            (*ctx).SetS32(2, 16384)/* addiu 2, 0, 16384@00004000 */;
            bool condition_11 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 16385L ? 1 : 0)) /* slti 2, 5, 16385 */;
            if (condition_11)
            {
                goto label_6;
            }
            bool condition_12 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 8192)/* addiu 2, 0, 8192@00002000 */;
            if (false == condition_12)
            {
                bool condition_13 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetS32(6, -1)/* addiu 6, 0, -1@FFFFFFFF */;
                if (condition_13)
                {
                    goto label_5;
                }
                int label4 = 1;
                (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
                if (label4 != 0) { goto label_10; }
            }
            (*ctx).SetU64(2, (*ctx).GetU64(0) | 32768UL)/* ori 2, 0, 32768@00008000 */;
            bool condition_14 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 65536)/* lui 2, 1@00010000 */;
            if (condition_14)
            {
                goto label_7;
            }
            bool condition_15 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(6, -1)/* addiu 6, 0, -1@FFFFFFFF */;
            if (condition_15)
            {
                goto label_8;
            }
            int label5 = 1;
            (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
            if (label5 != 0) { goto label_10; }
            // Each label below loads the base index at offset 64, adds a fixed step, and goes to
            // label_9. Selector 256 adds 0, so the index is the base itself.
            label_1:
            int label6 = 1;
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 6, 64(4) */;
            if (label6 != 0) { goto label_9; }
            // Selector 512 gives base + 1. Example: base 10 gives index 11, and the entry is at
            // 11*208 = 2288 bytes past the table start.
            label_2:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
            int label7 = 1;
            (*ctx).SetS32(6, (*ctx).GetS32(2) + 1)/* addiu 6, 2, 1 */;
            if (label7 != 0) { goto label_9; }
            label_3:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
            int label8 = 1;
            (*ctx).SetS32(6, (*ctx).GetS32(2) + 2)/* addiu 6, 2, 2 */;
            if (label8 != 0) { goto label_9; }
            label_4:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
            int label9 = 1;
            (*ctx).SetS32(6, (*ctx).GetS32(2) + 3)/* addiu 6, 2, 3 */;
            if (label9 != 0) { goto label_9; }
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
        int label10 = 1;
        (*ctx).SetS32(6, (*ctx).GetS32(2) + 4)/* addiu 6, 2, 4 */;
        if (label10 != 0) { goto label_9; }
        label_5:
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
        int label11 = 1;
        (*ctx).SetS32(6, (*ctx).GetS32(2) + 5)/* addiu 6, 2, 5 */;
        if (label11 != 0) { goto label_9; }
        label_6:
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
        int label12 = 1;
        (*ctx).SetS32(6, (*ctx).GetS32(2) + 6)/* addiu 6, 2, 6 */;
        if (label12 != 0) { goto label_9; }
        label_7:
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
        int label13 = 1;
        (*ctx).SetS32(6, (*ctx).GetS32(2) + 7)/* addiu 6, 2, 7 */;
        if (label13 != 0) { goto label_9; }
        label_8:
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
        (*ctx).SetS32(6, (*ctx).GetS32(2) + 8)/* addiu 6, 2, 8 */;
        // Every successful selector case passes here, so the index in register 6 is compared
        // against -1 at label_10. A base of -1 with step 0 (selector 256) is treated as no entry.
        label_9:
        (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
        label_10:
        bool condition_16 = (*ctx).GetU64(6) == (*ctx).GetU64(2);
        (*ctx).SetS32(2, 208)/* addiu 2, 0, 208@000000D0 */;
        // An index equal to -1 means no entry: register 4 is cleared and the result becomes 1.
        if (condition_16)
        {
            goto label_12;
        }
        // Entry address = word at offset 76 + index * 208. Both the current-index path and the
        // selector path arrive with the index in register 6 and 208 in register 2.
        label_11:
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u))/* lw 3, 76(4) */;
        t = (long)(*ctx).GetS32(6) * (*ctx).GetS32(2) /* mult 6, 2 */;
        (*ctx).LO = (ulong)(int)t; (*ctx).HI = (ulong)(int)(t >> 32);
        (*ctx).SetS32(2, (int)t)/* mflo 2 */;
        int label14 = 1;
        (*ctx).SetS32(4, (*ctx).GetS32(3) + (*ctx).GetS32(2))/* addu 4, 3, 2 */;
        if (label14 != 0) { goto label_13; }
        label_12:
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0))/* addu 4, 0, 0 */;
        // From here register 4 holds the entry address, not the structure, so the reads at 56, 196
        // and 192 are fields of the entry itself.
        label_13:
        if (!((*ctx).GetU64(4) == (*ctx).GetU64(0)))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 56u))/* lw 2, 56(4) */;
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(5))/* and 2, 2, 5 */;
            // Tests whether the entry's word at 56 shares any bit with the selector. Register 2 is
            // then reloaded with 1, which serves as both the comparison constant and the default
            // result.
            bool condition_17 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 1)/* addiu 2, 0, 1@00000001 */;
            if (false == condition_17)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 196u))/* lw 3, 196(4) */;
                // The entry's word at 196 must equal exactly 1. Any other value falls through to
                // the default result of 1.
                if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 192u))/* lw 2, 192(4) */;
                    // Returns the entry's word at offset 192 in register 2.
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
                }
            }

        }
        (*ctx).SetS32(2, 1)/* addiu 2, 0, 1@00000001 */;
        // Every other path returns 1: no entry, no shared bit, or a word at 196 other than 1.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Returns in register 2 the address of the entry for the selector in register 5, or 0 when
    /// there is none. On the current-index path the entry counts only if its word at 56 shares a
    /// bit with the selector. On the selector path any index other than -1 is accepted without a
    /// flag test.
    /// </summary>
    public static unsafe void sub_003F3CC0(CpuContext* ctx, byte* ram)
    {
        // 4144320 is this routine's address 0x3F3CC0 in decimal. A true result from CheckEntry
        // skips the body.
        if (RuntimeDispatcher.CheckEntry(4144320u, ctx, ram)) return;
        (*ctx).SetS32(2, 131072)/* lui 2, 2@00020000 */;
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 255UL)/* ori 2, 2, 255@000000FF */;
        (*ctx).SetU64(2, (*ctx).GetU64(5) & (*ctx).GetU64(2))/* and 2, 5, 2 */;
        bool condition_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
        if (false == condition_1)
        {
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u))/* lw 6, 8(4) */;
            // The index from offset 8 is compared against the -1 still in register 2, before
            // register 2 becomes the 208 stride.
            bool condition_2 = (*ctx).GetU64(6) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 208)/* addiu 2, 0, 208@000000D0 */;
            if (false == condition_2)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u))/* lw 3, 76(4) */;
                long t = (long)(*ctx).GetS32(6) * (*ctx).GetS32(2) /* mult 6, 2 */;
                (*ctx).LO = (ulong)(int)t; (*ctx).HI = (ulong)(int)(t >> 32);
                (*ctx).SetS32(2, (int)t)/* mflo 2 */;
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3))/* addu 2, 2, 3 */;
                // The delay-slot load replaces the computed address in register 2 with the entry's
                // word at offset 56. The address is rebuilt below only if the test passes.
                int label0 = 1;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 56u))/* lw 2, 56(2) */;
                if (label0 != 0) { goto label_0; }
            }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0))/* addu 2, 0, 0 */;
            label_0:
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(5))/* and 2, 2, 5 */;
            bool condition_3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 208)/* addiu 2, 0, 208@000000D0 */;
            if (false == condition_3)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u))/* lw 3, 76(4) */;
                // Register 6 still holds the index and register 2 holds 208. The returned address
                // is the word at 76 plus index * 208.
                long t = (long)(*ctx).GetS32(6) * (*ctx).GetS32(2) /* mult 6, 2 */;
                (*ctx).LO = (ulong)(int)t; (*ctx).HI = (ulong)(int)(t >> 32);
                (*ctx).SetS32(2, (int)t)/* mflo 2 */;
                (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2))/* addu 2, 3, 2 */;
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
            }
        }
        else
        {
            (*ctx).SetS32(2, 4096)/* addiu 2, 0, 4096@00001000 */;
            bool condition_4 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 4097L ? 1 : 0)) /* slti 2, 5, 4097 */;
            if (false == condition_4)
            {
                bool condition_5 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 512)/* addiu 2, 0, 512@00000200 */;
                if (false == condition_5)
                {
                    bool condition_6 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 513L ? 1 : 0)) /* slti 2, 5, 513 */;
                    if (condition_6)
                    {
                        goto label_2;
                    }
                    bool condition_7 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, 256)/* addiu 2, 0, 256@00000100 */;
                    if (false == condition_7)
                    {
                        bool condition_8 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                        (*ctx).SetS32(5, -1)/* addiu 5, 0, -1@FFFFFFFF */;
                        if (condition_8)
                        {
                            goto label_1;
                        }
                        int label1 = 1;
                        (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
                        if (label1 != 0) { goto label_10; }
                    }
                    (*ctx).SetS32(2, 1024)/* addiu 2, 0, 1024@00000400 */;
                    bool condition_9 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetS32(2, 2048)/* addiu 2, 0, 2048@00000800 */;
                    if (condition_9)
                    {
                        goto label_3;
                    }
                    bool condition_10 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetS32(5, -1)/* addiu 5, 0, -1@FFFFFFFF */;
                    if (condition_10)
                    {
                        goto label_4;
                    }
                    int label2 = 1;
                    (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
                    if (label2 != 0) { goto label_10; }
                }
                (*ctx).SetS32(2, 16384)/* addiu 2, 0, 16384@00004000 */;
                bool condition_11 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 16385L ? 1 : 0)) /* slti 2, 5, 16385 */;
                if (condition_11)
                {
                    goto label_6;
                }
                bool condition_12 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 8192)/* addiu 2, 0, 8192@00002000 */;
                if (false == condition_12)
                {
                    bool condition_13 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetS32(5, -1)/* addiu 5, 0, -1@FFFFFFFF */;
                    if (condition_13)
                    {
                        goto label_5;
                    }
                    int label3 = 1;
                    (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
                    if (label3 != 0) { goto label_10; }
                }
                (*ctx).SetU64(2, (*ctx).GetU64(0) | 32768UL)/* ori 2, 0, 32768@00008000 */;
                bool condition_14 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, 65536)/* lui 2, 1@00010000 */;
                if (condition_14)
                {
                    goto label_7;
                }
                bool condition_15 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetS32(5, -1)/* addiu 5, 0, -1@FFFFFFFF */;
                if (condition_15)
                {
                    goto label_8;
                }
                int label4 = 1;
                (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
                if (label4 != 0) { goto label_10; }
                label_1:
                int label5 = 1;
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 5, 64(4) */;
                if (label5 != 0) { goto label_9; }
                label_2:
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
                int label6 = 1;
                (*ctx).SetS32(5, (*ctx).GetS32(2) + 1)/* addiu 5, 2, 1 */;
                if (label6 != 0) { goto label_9; }
                label_3:
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
                int label7 = 1;
                (*ctx).SetS32(5, (*ctx).GetS32(2) + 2)/* addiu 5, 2, 2 */;
                if (label7 != 0) { goto label_9; }
                label_4:
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
                int label8 = 1;
                (*ctx).SetS32(5, (*ctx).GetS32(2) + 3)/* addiu 5, 2, 3 */;
                if (label8 != 0) { goto label_9; }
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
            int label9 = 1;
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 4)/* addiu 5, 2, 4 */;
            if (label9 != 0) { goto label_9; }
            label_5:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
            int label10 = 1;
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 5)/* addiu 5, 2, 5 */;
            if (label10 != 0) { goto label_9; }
            label_6:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
            int label11 = 1;
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 6)/* addiu 5, 2, 6 */;
            if (label11 != 0) { goto label_9; }
            label_7:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
            int label12 = 1;
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 7)/* addiu 5, 2, 7 */;
            if (label12 != 0) { goto label_9; }
            label_8:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 8)/* addiu 5, 2, 8 */;
            // Register 2 is set to -1 so that label_10 can test whether the resolved index means
            // no entry.
            label_9:
            (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
            label_10:
            bool condition_16 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 208)/* addiu 2, 0, 208@000000D0 */;
            // A valid index returns the entry address. Example: index 2 gives 416 bytes past the
            // table base.
            if (!condition_16)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u))/* lw 3, 76(4) */;
                long t = (long)(*ctx).GetS32(5) * (*ctx).GetS32(2) /* mult 5, 2 */;
                (*ctx).LO = (ulong)(int)t; (*ctx).HI = (ulong)(int)(t >> 32);
                (*ctx).SetS32(2, (int)t)/* mflo 2 */;
                (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2))/* addu 2, 3, 2 */;
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
            }
        }
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0))/* addu 2, 0, 0 */;
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Finds the entry the same way as sub_003F3CC0, then, if the entry's word at 196 equals 1,
    /// records the float in f12. Bit 0x08000000 of the entry's word at 56 is set when f12 is below
    /// zero and cleared otherwise, and the raw bits of f12 are stored at entry offset 92. Nothing
    /// in memory changes when there is no entry or the word at 196 differs from 1.
    /// </summary>
    public static unsafe void sub_003F3E30(CpuContext* ctx, byte* ram)
    {
        // 4144688 is this routine's address 0x3F3E30 in decimal. A true result from CheckEntry
        // skips the body.
        if (RuntimeDispatcher.CheckEntry(4144688u, ctx, ram)) return;
        (*ctx).SetS32(2, 131072)/* lui 2, 2@00020000 */;
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 255UL)/* ori 2, 2, 255@000000FF */;
        (*ctx).SetU64(2, (*ctx).GetU64(5) & (*ctx).GetU64(2))/* and 2, 5, 2 */;
        bool condition_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
        if (false == condition_1)
        {
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u))/* lw 6, 8(4) */;
            bool condition_2 = (*ctx).GetU64(6) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 208)/* addiu 2, 0, 208@000000D0 */;
            long t;
            if (false == condition_2)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u))/* lw 3, 76(4) */;
                t = (long)(*ctx).GetS32(6) * (*ctx).GetS32(2) /* mult 6, 2 */;
                (*ctx).LO = (ulong)(int)t; (*ctx).HI = (ulong)(int)(t >> 32);
                (*ctx).SetS32(2, (int)t)/* mflo 2 */;
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3))/* addu 2, 2, 3 */;
                int label0 = 1;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 56u))/* lw 2, 56(2) */;
                if (label0 != 0) { goto label_0; }
            }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0))/* addu 2, 0, 0 */;
            label_0:
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(5))/* and 2, 2, 5 */;
            bool condition_3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 208)/* addiu 2, 0, 208@000000D0 */;
            // If no bit is shared, label_11 clears register 4 and the update is skipped.
            if (condition_3)
            {
                goto label_11;
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u))/* lw 3, 76(4) */;
            t = (long)(*ctx).GetS32(6) * (*ctx).GetS32(2) /* mult 6, 2 */;
            (*ctx).LO = (ulong)(int)t; (*ctx).HI = (ulong)(int)(t >> 32);
            (*ctx).SetS32(2, (int)t)/* mflo 2 */;
            int label1 = 1;
            (*ctx).SetS32(4, (*ctx).GetS32(3) + (*ctx).GetS32(2))/* addu 4, 3, 2 */;
            if (label1 != 0) { goto label_12; }
        }
        else
        {
            (*ctx).SetS32(2, 4096)/* addiu 2, 0, 4096@00001000 */;
            bool condition_4 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 4097L ? 1 : 0)) /* slti 2, 5, 4097 */;
            if (false == condition_4)
            {
                bool condition_5 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 512)/* addiu 2, 0, 512@00000200 */;
                if (false == condition_5)
                {
                    bool condition_6 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 513L ? 1 : 0)) /* slti 2, 5, 513 */;
                    if (condition_6)
                    {
                        goto label_2;
                    }
                    bool condition_7 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, 256)/* addiu 2, 0, 256@00000100 */;
                    if (false == condition_7)
                    {
                        bool condition_8 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                        (*ctx).SetS32(5, -1)/* addiu 5, 0, -1@FFFFFFFF */;
                        if (condition_8)
                        {
                            goto label_1;
                        }
                        int label2 = 1;
                        (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
                        if (label2 != 0) { goto label_10; }
                    }
                    (*ctx).SetS32(2, 1024)/* addiu 2, 0, 1024@00000400 */;
                    bool condition_9 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetS32(2, 2048)/* addiu 2, 0, 2048@00000800 */;
                    if (condition_9)
                    {
                        goto label_3;
                    }
                    bool condition_10 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetS32(5, -1)/* addiu 5, 0, -1@FFFFFFFF */;
                    if (condition_10)
                    {
                        goto label_4;
                    }
                    int label3 = 1;
                    (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
                    if (label3 != 0) { goto label_10; }
                }
                (*ctx).SetS32(2, 16384)/* addiu 2, 0, 16384@00004000 */;
                bool condition_11 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 16385L ? 1 : 0)) /* slti 2, 5, 16385 */;
                if (condition_11)
                {
                    goto label_6;
                }
                bool condition_12 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 8192)/* addiu 2, 0, 8192@00002000 */;
                if (false == condition_12)
                {
                    bool condition_13 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetS32(5, -1)/* addiu 5, 0, -1@FFFFFFFF */;
                    if (condition_13)
                    {
                        goto label_5;
                    }
                    int label4 = 1;
                    (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
                    if (label4 != 0) { goto label_10; }
                }
                (*ctx).SetU64(2, (*ctx).GetU64(0) | 32768UL)/* ori 2, 0, 32768@00008000 */;
                bool condition_14 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, 65536)/* lui 2, 1@00010000 */;
                if (condition_14)
                {
                    goto label_7;
                }
                bool condition_15 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetS32(5, -1)/* addiu 5, 0, -1@FFFFFFFF */;
                if (condition_15)
                {
                    goto label_8;
                }
                int label5 = 1;
                (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
                if (label5 != 0) { goto label_10; }
                label_1:
                int label6 = 1;
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 5, 64(4) */;
                if (label6 != 0) { goto label_9; }
                label_2:
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
                int label7 = 1;
                (*ctx).SetS32(5, (*ctx).GetS32(2) + 1)/* addiu 5, 2, 1 */;
                if (label7 != 0) { goto label_9; }
                label_3:
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
                int label8 = 1;
                (*ctx).SetS32(5, (*ctx).GetS32(2) + 2)/* addiu 5, 2, 2 */;
                if (label8 != 0) { goto label_9; }
                label_4:
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
                int label9 = 1;
                (*ctx).SetS32(5, (*ctx).GetS32(2) + 3)/* addiu 5, 2, 3 */;
                if (label9 != 0) { goto label_9; }
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
            int label10 = 1;
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 4)/* addiu 5, 2, 4 */;
            if (label10 != 0) { goto label_9; }
            label_5:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
            int label11 = 1;
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 5)/* addiu 5, 2, 5 */;
            if (label11 != 0) { goto label_9; }
            label_6:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
            int label12 = 1;
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 6)/* addiu 5, 2, 6 */;
            if (label12 != 0) { goto label_9; }
            label_7:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
            int label13 = 1;
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 7)/* addiu 5, 2, 7 */;
            if (label13 != 0) { goto label_9; }
            label_8:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u))/* lw 2, 64(4) */;
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 8)/* addiu 5, 2, 8 */;
            label_9:
            (*ctx).SetS32(2, -1)/* addiu 2, 0, -1@FFFFFFFF */;
            label_10:
            bool condition_16 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 208)/* addiu 2, 0, 208@000000D0 */;
            // An index other than -1 gives the entry address in register 4. A miss falls out of
            // the else block to label_11.
            if (false == condition_16)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u))/* lw 3, 76(4) */;
                long t = (long)(*ctx).GetS32(5) * (*ctx).GetS32(2) /* mult 5, 2 */;
                (*ctx).LO = (ulong)(int)t; (*ctx).HI = (ulong)(int)(t >> 32);
                (*ctx).SetS32(2, (int)t)/* mflo 2 */;
                int label14 = 1;
                (*ctx).SetS32(4, (*ctx).GetS32(3) + (*ctx).GetS32(2))/* addu 4, 3, 2 */;
                if (label14 != 0) { goto label_12; }
            }
        }
        // Both miss paths meet here: register 4 becomes 0 so the update below is skipped.
        label_11:
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0))/* addu 4, 0, 0 */;
        label_12:
        bool condition_17 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 1)/* addiu 2, 0, 1@00000001 */;
        if (false == condition_17)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 196u))/* lw 3, 196(4) */;
            if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
            {
                (*ctx).SetFpuBits(0, (*ctx).GetU32(0))/* mtc1 0, 0 */;
                (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[12]/* 12 */, (*ctx).F[0]/* 0 */)/* c.lt.s 12, 0 */;
                bool condition_18 = false == (*ctx).Cop1Condition;
                (*ctx).SetS32(3, 134217728)/* lui 3, 2048@08000000 */;
                if (false == condition_18)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 56u))/* lw 2, 56(4) */;
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3))/* or 2, 2, 3 */;
                    int label15 = 1;
                    // Writes the entry's word at 56 back with bit 27 set, then skips the clearing
                    // path.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 56u, (*ctx).GetU32(2));
                    if (label15 != 0) { goto label_13; }
                }
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 56u))/* lw 3, 56(4) */;
                (*ctx).SetS32(2, -134283264)/* lui 2, 63487@F7FF0000 */;
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535UL)/* ori 2, 2, 65535@0000FFFF */;
                (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2))/* and 3, 3, 2 */;
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 56u, (*ctx).GetU32(3));
                // Both sign cases end here: the raw 32-bit pattern of f12 is stored at entry
                // offset 92.
                label_13:
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 92u, (*ctx).GetFpuBits(12))/* swc1 12, 92(4) */;
            }
        }
        // Returns through the address in register 31. When the update is skipped, register 2 holds
        // 1.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}
