/*
 * These methods emulate MIPS code over a CpuContext register file and the ram byte array, with
 * registers addressed by number: 29 is the stack pointer, 31 the return address, 2 the result, and
 * 4 to 8 the arguments. Each method checks the dispatcher on entry, opens a stack frame, and saves
 * registers 16 to 19 as 128-bit values and register 31 as 64 bits. Before passing register 31 to
 * RuntimeDispatcher.OnReturn, it restores them in reverse. sub_002EDC78 tests its second argument
 * against up to five fixed addresses, fills a stack buffer along the first branch that matches,
 * and returns a freshly obtained copy of a working buffer. sub_002EDEA8 stores a new index at
 * offset 160 of the object in register 4, then resets and advances that entry's word at offset 72.
 * Both methods look up entries through pointer slots that start at offset 164 of that object, four
 * bytes per slot, indexed by the word at offset 160.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and a second pointer in register 5. It builds a result
    /// in a working buffer and returns a new copy of that buffer in register 2.
    /// </summary>
    public static void sub_002EDC78(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports true, the whole body is skipped, so no frame is opened and no
        // registers change.
        if (RuntimeDispatcher.CheckEntry(3071096u, ctx, ram)) return;
        // 002edc78: addiu $sp, $sp, -0x160
        ctx->SetS32(29, ctx->GetS32(29) + -352);
        // 002edc7c: sq $s1, 0x140($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)320, ctx->GetVec(17));
        // 002edc80: sq $s0, 0x150($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)336, ctx->GetVec(16));
        // 002edc84: addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 002edc88: li $a0, 0x2000
        ctx->SetS32(4, 8192);
        // Saves register 18, which will hold the working buffer from the first call.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)304, ctx->GetVec(18));
        // 002edc90: sq $s3, 0x120($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)288, ctx->GetVec(19));
        // 002edc94: sd $ra, 0x110($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)272, ctx->GetU64(31));
        // Register 31 gets the address just past the call, here 3071096 + 40 = 3071136, so the
        // callee can return there through the dispatcher.
        ctx->SetU64(31, 3071136ul);
        // Register 16 keeps the second argument across the calls, because register 5 is reused as
        // an argument.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Called with 8192 in register 4. Its result in register 2 becomes the working buffer held
        // in register 18 until the end.
        sub_00344028(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // Clears the first 16-bit unit of the working buffer by storing register 0, which is
        // always zero.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18), (ushort)ctx->GetU32(0));
        // Builds the first argument from a high part and an offset: 5046272 + 19752 = 5066024. The
        // next three tests use offsets 19768, 19784 and 19800.
        ctx->SetS32(4, ctx->GetS32(4) + 19752);
        ctx->SetU64(31, 3071160ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        // A nonzero result means no match, so register 4 is preloaded with the high part for the
        // next test. A zero result takes that test's branch.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 5046272);
            // The flag is always true. The assignment after it stands for a delay-slot
            // instruction, which runs before the jump is taken.
            bool c = true;
            ctx->SetS32(5, ctx->GetS32(5) + 19928);
            if (c) goto L2;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3071196ul);
        ctx->SetS32(4, ctx->GetS32(4) + 19768);
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            // Second match: sub_0047C954 runs with the stack buffer at register 29 and the address
            // 5046272 + 19936.
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3071220ul);
            ctx->SetS32(5, ctx->GetS32(5) + 19936);
            sub_0047C954(ctx, ram);
            // A second 256-byte-offset stack area is used as scratch. Register 16 now points there
            // instead of at the second argument, which the later branches no longer need.
            ctx->SetS32(16, ctx->GetS32(29) + 256);
            // The current index at offset 160 of the object is passed as the third argument.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3071244ul);
            ctx->SetS32(5, ctx->GetS32(5) + 18784);
            sub_003D6990(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3071256ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // Runs with the stack buffer first and the scratch area second. Control then joins the
            // shared tail at L1 with register 4 preset to 5308416.
            sub_0047C538(ctx, ram);
            bool d = true;
            ctx->SetS32(4, 5308416);
            if (d) goto L1;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3071276ul);
        ctx->SetS32(4, ctx->GetS32(4) + 19784);
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            // Third match: the same call shape as the fourth match, differing only in the address
            // 5046272 + 19952. It jumps into the shared code at L0.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            bool e = true;
            ctx->SetS32(5, ctx->GetS32(5) + 19952);
            if (e) goto L0;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3071316ul);
        ctx->SetS32(4, ctx->GetS32(4) + 19800);
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
            // None of the four addresses matched, so a fifth test is tried at L3.
            goto L3;
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 19984);
    // Scales the index by 4 to reach its slot. For example, index 2 reads the entry pointer at
    // object + 8 + 164.
    L0:
        ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164u));
        ctx->SetU64(31, 3071360ul);
        // The entry's word at offset 72 becomes the fourth argument. This is the same word that
        // sub_002EDEA8 resets and advances.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
        sub_003D6990(ctx, ram);
        ctx->SetS32(4, 5308416);
    L1:
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
    // Shared tail: register 4 becomes 5308416 + 19760. Register 5 is either the stack buffer or
    // the address set in the first branch.
    L2:
        ctx->SetU64(31, 3071376ul);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        sub_0034A8F8(ctx, ram);
        // A zero result sends 0 as the second argument. Otherwise the word the result points at is
        // sent.
        bool f = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!f)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 3071396ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Passes the working buffer and the value chosen above.
        sub_003DFCA0(ctx, ram);
        goto L4;
    L3:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + 20008);
        ctx->SetU64(31, 3071420ul);
        // The fifth test passes a third argument of 12, with address 5046272 + 20008.
        ctx->SetS32(6, 12);
        sub_0047CBB0(ctx, ram);
        bool g = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 19 is set to second argument + 12 on both outcomes, since it sits in a delay
        // slot.
        ctx->SetS32(19, ctx->GetS32(16) + 12);
        // Only a zero result from the fifth test continues. Any other result goes straight to L4.
        if (!g)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetU64(31, 3071452ul);
            // Loads the current entry through its slot. Register 16 takes that entry pointer.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164u));
            sub_003E0188(ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
            ctx->SetS32(3, 20);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(4, -1);
            // Computes the offset entry + 4 * call result + 20 * word at 72, and reads the word 12
            // bytes beyond it. For example, a result of 1 and a word of 2 give entry + 4 + 40,
            // read at +12.
            long b = (long)ctx->GetS32(7) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)b; ctx->HI = (ulong)(int)(b >> 32);
            ctx->SetS32(3, (int)b);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            // A value of -1 skips the buffer work entirely, and the method falls through to L4.
            bool h = ctx->GetU64(2) == ctx->GetU64(4);
            ctx->SetS32(5, 5046272);
            if (!h)
            {
                // Formats into the stack buffer with address 5046272 + 20024 and the current
                // index. It then combines the buffer with register 19 and runs the same lookup and
                // append as the shared tail.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3071508ul);
                ctx->SetS32(5, ctx->GetS32(5) + 20024);
                sub_003D6990(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3071520ul);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0047C538(ctx, ram);
                ctx->SetS32(4, 5308416);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3071536ul);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                sub_0034A8F8(ctx, ram);
                bool i = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!i)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 3071556ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
            }
        }
    // All paths meet here, and each call takes the working buffer.
    L4:
        ctx->SetU64(31, 3071564ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3071572ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 3071580ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3071588ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // Register 2 still holds the last call's result. The request size is one more than that
        // result, doubled; for example, 9 gives 20.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 3071600ul);
        ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
        sub_00344028(ctx, ram);
        // The new block is kept in register 16 across the copy and becomes the return value.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 3071616ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Takes the new block first and the working buffer second.
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 3071624ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Called on the working buffer after the copy, and nothing uses that buffer afterward.
        sub_00344060(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)320));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)336));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)304));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)288));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)272));
        ctx->SetS32(29, ctx->GetS32(29) + 352);
        // Hands control to the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object pointer in register 4 and a new index in register 5. It records the index at
    /// offset 160, picks a starting value for the new entry's word at 72, and makes calls on either
    /// side of the switch.
    /// </summary>
    public static void sub_002EDEA8(CpuContext* ctx, byte* ram)
    {
        // A true result skips the body, so the index stays unchanged.
        if (RuntimeDispatcher.CheckEntry(3071656u, ctx, ram)) return;
        // 002edea8: addiu $sp, $sp, -0x50
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 002edeac: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(17));
        // 002edeb0: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(18));
        // 002edeb4: addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 002edeb8: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(16));
        // 002edebc: addu $s2, $a1, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 002edec0: sq $s3, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(19));
        // 002edec4: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 002edec8: lw $a1, 0xa0($s1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        // Register 16 receives the entry for the index being replaced, taken from slot old index *
        // 4 + 164.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
        // The word at offset 80 of the old entry chooses the third argument later. Nonzero uses
        // the entry's word at 0, and zero uses its word at 8.
        bool c = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(17) + 136);
        if (!c)
        {
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3071728ul);
            // Register 19 keeps object + 136 for the third call of sub_002E8688 after the index
            // changes.
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002E8688(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            bool d = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // If the object's first word is zero, the notification is skipped, but the index is
            // still stored at L0.
            if (d)
            {
                goto L0;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            // If the word at 28 is zero, the call is skipped, and the new index is stored before
            // L1.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 160u, ctx->GetU32(18));
                goto L1;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
            ctx->SetU64(31, 3071768ul);
            // sub_0027A1D0 receives the word at 28, the lookup result, the chosen entry word, the
            // word at 124, and 0 in register 8.
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
            bool e = true;
            // Runs in the delay slot, so the new index is stored on this path too.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 160u, ctx->GetU32(18));
            if (e) goto L1;
        }
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 3071788ul);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        sub_002E8688(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool f = ctx->GetU64(2) == ctx->GetU64(0);
        // Old entries whose word at 80 is zero pass their word at offset 8 instead.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        if (!f)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 160u, ctx->GetU32(18));
                goto L1;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
            ctx->SetU64(31, 3071828ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
    // Every path stores the new index at offset 160 before L1.
    L0:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 160u, ctx->GetU32(18));
    L1:
        ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        // Register 16 now holds the entry for the new index.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        bool g = !(ctx->GetU64(3) == ctx->GetU64(0));
        // The counter at 72 is zeroed first. It stays 0 when the first 20-byte slot, at offset 28,
        // is nonzero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
        if (!g)
        {
            ctx->SetS32(4, 20);
            ctx->SetS32(6, ctx->GetS32(16) + 28);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
            // Scans slots 1 and 2 at offsets 48 and 68, stopping at the first nonzero word. For
            // example, if only the slot at 68 is nonzero, the counter ends at 2. If none are
            // nonzero, it ends at 3.
            while (true)
            {
                ctx->SetS32(3, ctx->GetS32(2) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < (long)3 ? 1 : 0));
                bool h = ctx->GetU64(2) == ctx->GetU64(0);
                // The counter is written before the limit test, so the value 3 is stored when the
                // scan runs out.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(3));
                if (h)
                {
                    break;
                }
                long b = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)b; ctx->HI = (ulong)(int)(b >> 32);
                ctx->SetS32(5, (int)b);
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
            }
        }
        // The lookup is repeated with the new index, using object + 136 kept in register 19.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
        ctx->SetU64(31, 3071920ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_002E8688(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool i = ctx->GetU64(2) == ctx->GetU64(0);
        // After the switch, the entry's word at offset 4 is passed instead of the word at 0 or 8.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        if (!i)
        {
            // Same guards as before: the object's first word and its word at 28 must both be
            // nonzero for sub_0027A1D0 to run.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(31, 3071960ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetU64(31, 3071968ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Runs last on the object itself, with the new index already stored.
        sub_002EE000(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
