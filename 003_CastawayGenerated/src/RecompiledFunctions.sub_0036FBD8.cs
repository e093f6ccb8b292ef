/*
 * Runs one MIPS routine on a counted pointer stack whose record address arrives in register 4.
 * First it takes an object, either by popping a global linked list or from two calls when that
 * list is empty. Next it reads a 7-bit tag from the top stack entry's first word to pick a word
 * from a table at 0x530000, which feeds a three-call sequence on the frame base. Last it calls
 * through the old top entry's table, pops it, pushes the new object and calls through that
 * object's table. Registers live in CpuContext and memory in ram: register 29 is the stack
 * pointer, 31 the return address, 0 always reads zero and 2 carries results. The callee-saved
 * registers 16 to 19 and register 31 are spilled at entry and restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs and results pass only through ctx registers and ram. The stack record at register 4
    /// keeps its count at offset 0 and an array of 4-byte pointers at offset 8.
    /// </summary>
    public static void sub_0036FBD8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for entry 0x36FBD8, the whole body is skipped,
        // including the prologue, so no register is saved or changed here.
        if (RuntimeDispatcher.CheckEntry(0x36FBD8, ctx, ram)) return;
        // Reserves a 96-byte frame. The frame base is the address handed to the later call
        // sequences, offset 16 holds register 31 and offsets 32 to 95 hold the four 128-bit
        // spills.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Register 7 keeps this base so that the list head can be read below and written back in
        // the pop branch.
        ctx->SetS32(7, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // Copies the record pointer into callee-saved register 19 so it survives every call.
        // Adding register 0, which is always zero, is how register copies are written throughout.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The added constant wraps in 32-bit unsigned arithmetic, so the address is 0x4A0000 -
        // 2496. A zero word there sends control to the fallback branch.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964800u));
        // The top entry sits at array + count*4 - 4. For example, a count of 3 with the array at A
        // reads A + 8, the third slot, and a count of 0 reads A - 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // Register 18 keeps the old top entry across both branches for the tag checks that follow.
        bool bc = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        if (!bc)
        {
            // Pops the head: its word at +16 becomes the new global head, and its first word is
            // written back with bit 2 (value 4) set.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            // Register 5 now points to a second record with a limit at +0, a count at +4 and an
            // array at +8.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
            ctx->SetU64(6, ctx->GetU64(2) | 4ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964800u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // A signed compare gives 1 only when the count is below the limit, so 5 below 8 leaves
            // room to append.
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0u);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            }
            else
            {
                // -5 is a mask with only bit 2 clear, so a full record undoes the flag just set
                // and the append is skipped.
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                {
                    // __r is always 1, so the store inside runs first and the jump is then always
                    // taken. Every later block of this shape works the same way.
                    var __r = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    if (__r != 0) { goto user_code_034b0c6b; }
                }
            }
            // Appends the object at array + count*4 and stores count + 1, so a count of 5 fills
            // slot 5 and leaves 6.
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
            user_code_034b0c6b:
            ctx->SetS32(17, ctx->GetS32(16) + 12);
            // Before each direct call, register 31 is loaded with the address that follows the
            // call, as the MIPS link convention requires.
            ctx->SetU64(31, 0x36FC74);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00364250(ctx, ram);
            // Both outcomes leave register 17 equal to the popped object. Only a zero result from
            // sub_00364250 adds a call to sub_003B3B98 with the object's +12 address and zero.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x36FC88);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003B3B98(ctx, ram);
                {
                    var __r = 1;
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                    if (__r != 0) { goto user_code_034b0c79; }
                }
            }
        }
        else
        {
            // With an empty list, sub_003AD6B8 gets the word at 0x530000 - 26344 and the value 20.
            // Its result is passed to sub_003A4BC0, whose result becomes the object in register
            // 17.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 20);
            ctx->SetU64(31, 0x36FCA0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(31, 0x36FCA8);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003A4BC0(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        }
        user_code_034b0c79:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool bd = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)(ctx->GetU32(3) >> 25));
        // When bit 4 is clear, this whole chain is bypassed and the fallback sequence after it
        // runs with the word at 0x530000 - 20804.
        if (!bd)
        {
            // Each test sets register 5 to bit 4 on a tag match and to 0 otherwise. A nonzero
            // result loads register 5 from 0x530000 minus an offset, points register 4 at the
            // frame base and jumps to the shared call sequence.
            ctx->SetS32(2, 7);
            bool bg = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bg)
            {
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(5, ctx->GetU64(2) & 1ul);
            }
            bool be = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(2, 5439488);
            if (!be)
            {
                ctx->SetS32(2, 6);
                bool bi = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bi)
                {
                    ctx->SetS32(2, ctx->GetS32(3) >> 4);
                    ctx->SetU64(5, ctx->GetU64(2) & 1ul);
                }
                bool bh = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
                if (bh)
                {
                    goto user_code_034b0c9c;
                }
            }
            // Tags 7 and 6 both select the word at 0x530000 - 21084.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            {
                var __r = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946212u));
                if (__r != 0) { goto user_code_034b0d71; }
            }
            user_code_034b0c9c:
            ctx->SetS32(2, 5);
            bool bj = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bj)
            {
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(5, ctx->GetU64(2) & 1ul);
            }
            bool bf = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 5439488);
            if (!bf)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                {
                    var __r = 1;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945972u));
                    if (__r != 0) { goto user_code_034b0d71; }
                }
            }
            // Tags 1 and 42 share one test, and register 6 holds 1 so a match can be copied from
            // it. Any other tag reaches the check with register 5 still 0.
            ctx->SetS32(6, 1);
            bool bk = ctx->GetU64(4) == ctx->GetU64(6);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bk)
            {
                ctx->SetS32(2, 42);
                if (!(ctx->GetU64(4) == ctx->GetU64(2)))
                {
                    goto user_code_034b0cca;
                }
            }
            ctx->SetS32(2, ctx->GetS32(3) >> 4);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            if (ctx->GetU64(2) != 0ul)
            {
                ctx->SetU64(5, ctx->GetU64(6));
            }
            user_code_034b0cca:
            bool bl = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 5439488);
            if (!bl)
            {
                // Tags 1 and 42 select the word at 0x530000 - 20852.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                {
                    var __r = 1;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946444u));
                    if (__r != 0) { goto user_code_034b0d71; }
                }
            }
            // The tag is recomputed from register 3, which still holds the top entry's first word.
            ctx->SetS32(4, (int)(ctx->GetU32(3) >> 25));
            ctx->SetS32(2, 27);
            bool bm = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bm)
            {
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(5, ctx->GetU64(2) & 1ul);
            }
            bool br = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(2, 5439488);
            if (!br)
            {
                ctx->SetS32(2, 22);
                bool bu = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bu)
                {
                    ctx->SetS32(2, ctx->GetS32(3) >> 4);
                    ctx->SetU64(5, ctx->GetU64(2) & 1ul);
                }
                bool bt = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
                if (bt)
                {
                    goto user_code_034b0cf7;
                }
            }
            // Tags 27 and 22 select the word at 0x530000 - 21080.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            {
                var __r = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946216u));
                if (__r != 0) { goto user_code_034b0d71; }
            }
            user_code_034b0cf7:
            ctx->SetS32(2, ctx->GetS32(4) + -12);
            ctx->SetU64(2, ctx->GetU64(2) < 8ul ? 1u : 0u);
            bool bn = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bn)
            {
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(5, ctx->GetU64(2) & 1ul);
            }
            bool bo = ctx->GetU64(5) == ctx->GetU64(0);
            // Tag XOR 3 is computed before the branch so that a failed range test can check it
            // against zero to detect tag 3.
            ctx->SetU64(2, ctx->GetU64(4) ^ 3ul);
            if (!bo)
            {
                // Register 16 is reused as a flag and starts at 0. It becomes 1 only when
                // sub_003ACD28 returns 13 and sub_003ACE70 then returns 0, since the unsigned
                // below-1 test turns 0 into 1.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x36FDE0);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 13);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 0x36FDF4);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) < 1ul ? 1u : 0u);
                }
                bool bs = !(ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetS32(2, 5439488);
                // Without the 13 hit, the entry is tested again for 18. A hit on either value
                // selects the word at 0x530000 - 21104.
                if (!bs)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x36FE0C);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003ACD28(ctx, ram);
                    ctx->SetS32(3, 18);
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetU64(31, 0x36FE20);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_003ACE70(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) < 1ul ? 1u : 0u);
                    }
                    bool bp = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(2, 5439488);
                    if (bp)
                    {
                        goto user_code_034b0d42;
                    }
                }
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                {
                    var __r = 1;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946192u));
                    if (__r != 0) { goto user_code_034b0d71; }
                }
                user_code_034b0d42:
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x36FE44);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 19);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 0x36FE58);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) < 1ul ? 1u : 0u);
                }
                bool bq = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
                if (!bq)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    {
                        var __r = 1;
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946492u));
                        if (__r != 0) { goto user_code_034b0d71; }
                    }
                }
                ctx->SetS32(2, 5439488);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                {
                    var __r = 1;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946216u));
                    if (__r != 0) { goto user_code_034b0d71; }
                }
            }
            // Tag 3 selects the word at 0x530000 - 21088.
            bool ca = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(3) >> 4);
            if (!ca)
            {
                ctx->SetS32(2, 5439488);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                {
                    var __r = 1;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946208u));
                    if (__r != 0) { goto user_code_034b0d71; }
                }
            }
            // Register 5 keeps the shifted first word for the bit 4 tests below. A clear bit 4
            // selects 0x530000 - 20804.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            bool bv = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5439488);
            if (!bv)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                {
                    var __r = 1;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946492u));
                    if (__r != 0) { goto user_code_034b0d71; }
                }
            }
            // The same subtract-and-unsigned-compare test passes only tags 43, 44 and 45.
            ctx->SetS32(2, ctx->GetS32(4) + -43);
            ctx->SetU64(2, ctx->GetU64(2) < 3ul ? 1u : 0u);
            bool bw = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bw)
            {
                ctx->SetU64(3, ctx->GetU64(5) & 1ul);
            }
            bool bx = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 5439488);
            if (!bx)
            {
                // Tag 9 joins 43 to 45 when bit 4 is set, and all four select the word at 0x530000
                // - 21260.
                ctx->SetS32(2, 9);
                bool bz = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bz)
                {
                    ctx->SetU64(3, ctx->GetU64(5) & 1ul);
                }
                bool by = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
                // A tag that matches no test leaves here, skips both call sequences and goes
                // straight to the stack update.
                if (by)
                {
                    goto user_code_034b0d3a;
                }
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946036u));
            // Register 16 becomes the new object's +12 address. The selected word plus 8 goes to
            // sub_00364288 with the frame base, then the frame base goes with the +12 address to
            // sub_00364340, then sub_003642D0 gets the frame base and 2.
            user_code_034b0d71:
            ctx->SetS32(16, ctx->GetS32(17) + 12);
            ctx->SetU64(31, 0x36FF00);
            ctx->SetS32(5, ctx->GetS32(5) + 8);
            sub_00364288(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x36FF0C);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00364340(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x36FF18);
            ctx->SetS32(5, 2);
            sub_003642D0(ctx, ram);
            {
                var __r = 1;
                // Reloads the stack count into register 2 before jumping past the fallback copy of
                // the sequence.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                if (__r != 0) { goto user_code_034b0db8; }
            }
        }
        // Reached only when bit 4 is clear: the same three calls run, with the word at 0x530000 -
        // 20804.
        ctx->SetS32(2, 5439488);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946492u));
        ctx->SetS32(16, ctx->GetS32(17) + 12);
        ctx->SetU64(31, 0x36FF38);
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        sub_00364288(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x36FF44);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00364340(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x36FF50);
        ctx->SetS32(5, 2);
        sub_003642D0(ctx, ram);
        user_code_034b0d3a:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        user_code_034b0db8:
        bool cb = ctx->GetS64(2) <= 0L;
        ctx->SetS32(16, 5111808);
        if (!cb)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, ctx->GetS32(16) + -6424);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(5, ctx->GetS32(5) + -6264);
            // The old top object's word at +8 points to a table. The signed 16-bit value at +16 is
            // added to the object pointer to form register 4, and the word at +20 is the call
            // target; registers 5 to 7 carry 0x4E0000 - 6264, 0x4E0000 - 6424 and 160.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
            ctx->SetS32(7, 160);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            var bs = ctx->GetU32(3);
            ctx->SetU64(31, 0x36FF90);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(bs, ctx, ram);
            // The count is decremented only after the call returns, so the callee still finds its
            // object on top.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        }
        // Stores register 17 at the slot the current count indexes and writes back count + 1.
        // After a pop from 3 to 2, this fills array + 8, putting the new object where the old top
        // was and restoring the count to 3.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
        ctx->SetS32(6, ctx->GetS32(16) + -6424);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(17));
        ctx->SetS32(7, 138);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
        // Calls through the new object's table in the same way, with the adjustment at +8 and the
        // target at +12. The arguments are 0x4E0000 - 6480, 0x4E0000 - 6424 and 138.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        var cc = ctx->GetU32(3);
        ctx->SetU64(31, 0x36FFDC);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(cc, ctx, ram);
        // Restores the spilled registers and the frame before passing the saved return address to
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
