/*
 * Two routines that work on guest memory through a register context, using MIPS register roles: 29
 * is the stack pointer, 31 the return address, 4 to 8 carry arguments, 2 carries the result, and
 * 16 to 19 are spilled to the stack on entry and reloaded before return. sub_00337728 walks a
 * singly linked list twice. It calls a helper and per-element table entries along the way, then
 * passes the address of the list head field to sub_003DD8C0. sub_003377E0 checks a state word and
 * brackets its work with sub_00253ED0 and sub_00248BE0 on a stack buffer. When a lookup succeeds
 * it builds and fills a 1520-byte block, picks one of several address triples to store into it,
 * and dispatches through that block's table. Every call site sets register 31 before the call and
 * passes ctx and ram through unchanged.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions. Each method corresponds to one function in
/// the original binary, translated from MIPS R5900 to C#.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    // sub_00337728 @ 0x00337728
    public static void sub_00337728(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // frame setup, and nothing is written.
        if (RuntimeDispatcher.CheckEntry(0x00337728, ctx, ram))
            return;

        // --- Entry ---
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFB0)));
        // The frame is 80 bytes, since 0xFFFFFFB0 is -80 as a signed word. Registers 16 to 19 are
        // stored as full 128-bit values at offsets 64, 48, 32 and 16, and the return address as 64
        // bits at offset 0, matching the reloads at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(18)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(19)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(16)); // sq
        // Argument 0 is kept in register 19 and argument 1 in register 18 so both survive the
        // calls below. Adding register 0, which holds zero, makes this a plain copy.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31)); // sd
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(17)); // sq
        // Register 17 takes the word at argument 0 plus 4, the first list node. A zero value means
        // an empty list and skips the first loop.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)4)); // lw
        uint t55 = ctx->GetU64(17) == ctx->GetU64(0) ? 1u : 0u; // beq
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // move
        if (t55 == 0)
        {
            // --- Block ---
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)28)); // lw
            // First pass: the element at node offset 28 goes to sub_00186B70 together with
            // argument 1, then through the element's own table. The next node is read from offset
            // 16 only after both calls return.
            while (true)
            {
                // --- Block ---
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move
                // Register 31 gets an address inside this routine past the call site: 3372900 is
                // 0x337764, 60 bytes after the entry 0x337728.
                ctx->SetU64(31, 3372900u); // return address
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // move
                sub_00186B70(ctx, ram); // jal
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // move
                // The element's first word points to a table. The signed 16-bit value at 392 is
                // added to the element address to form argument 0, the word at 396 is the call
                // target, and argument 1 is again the routine's argument 1.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)392)); // lh
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)396)); // lw
                uint t56 = ctx->GetU32(3); // move
                ctx->SetU64(31, 3372924u); // return address
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4))); // addu
                // The target comes from memory, so what runs depends on the table contents at run
                // time.
                RuntimeDispatcher.CallIndirect(t56, ctx, ram); // jalr
                // The link is reread from memory after the calls, so any change they made to the
                // list is followed.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)16)); // lw
                if (ctx->GetU64(17) == ctx->GetU64(0))
                    break;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)28)); // lw
            }
        }
        // The list head is reread from argument 0 plus 4 instead of reusing the earlier value.
        // Register 17 is set to that field's address for the final call.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)4)); // lw
        uint t57 = ctx->GetU64(16) == ctx->GetU64(0) ? 1u : 0u; // beq
        ctx->SetS32(17, (int)(ctx->GetS32(19) + 4)); // addiu
        if (t57 == 0)
        {
            // --- Block ---
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)28)); // lw
            // Second pass: the next link at offset 16 is read before the indirect call, so the
            // walk never touches the current node after the callee runs, even if the callee
            // detaches or releases it.
            while (true)
            {
                // --- Block ---
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)16)); // lw
                // Here the table slots are at 8 and 12. Register 5 still holds the element itself,
                // so the callee gets the adjusted element in argument 0 and the raw element in
                // argument 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)8)); // lh
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)12)); // lw
                uint t58 = ctx->GetU32(3); // move
                ctx->SetU64(31, 3372976u); // return address
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4))); // addu
                RuntimeDispatcher.CallIndirect(t58, ctx, ram); // jalr
                // The loop ends when the link read before the call was zero.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                    break;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)28)); // lw
            }
        }
        ctx->SetU64(31, 3372992u); // return address
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move
        // sub_003DD8C0 receives the address of the head field, not the head node, and only after
        // both passes have finished.
        sub_003DD8C0(ctx, ram); // jal
        // Saved registers and the return address come back from the offsets they were spilled to.
        // The 80-byte frame is released before OnReturn receives the restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)80)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
    }

    // sub_003377E0 @ 0x003377E0
    public static void sub_003377E0(CpuContext* ctx, byte* ram)
    {
        // As in the routine above, a true entry check skips the entire body.
        if (RuntimeDispatcher.CheckEntry(0x003377E0, ctx, ram))
            return;

        // --- Entry ---
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFA0)));
        // Register 3 holds 0x7C4 only for the comparison below and is overwritten before any later
        // read.
        ctx->SetS32(3, (int)0x7C4); // li
        // The frame is 96 bytes: the return address is at 16 and registers 16 to 19 are at 80, 64,
        // 48 and 32. The 16 bytes at the stack pointer are not written here; their address is what
        // sub_00253ED0 and sub_00248BE0 receive.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(18)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(19)); // sq
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(17)); // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31)); // sd
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(16)); // sq
        // Register 16 takes the object pointer at argument 1 plus 232. If that object's word at 28
        // equals 0x7C4, the routine returns 0 without calling anything.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)232)); // lw
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)28)); // lw
        // The flag is 1 when the values are equal, and that is the early-return path.
        uint t59 = ctx->GetU64(2) == ctx->GetU64(3) ? 1u : 0u; // bne
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // move
        if (t59 != 0)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move
        }
        else
        {
            // sub_00253ED0 gets the stack buffer and argument 1. Both exits after this point call
            // sub_00248BE0 with the same buffer and 2, so the two calls stay paired.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move
            ctx->SetU64(31, 3373092u); // return address
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // move
            sub_00253ED0(ctx, ram); // jal
            // found becomes true only when four conditions hold: the object is non-null, its
            // pointer at 192 is non-null, the word 4 bytes before the address stored there is
            // positive, and the first entry at that address is non-null.
            bool found = false;
            uint t61 = ctx->GetU64(16) == ctx->GetU64(0) ? 1u : 0u; // beq
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move
            if (t61 == 0)
            {
                // Register 3 keeps the pointer from object offset 192 for the rest of the routine.
                // The byte reads at 5 and 6 below come from it.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)192)); // lw
                uint t62 = ctx->GetU64(3) == ctx->GetU64(0) ? 1u : 0u; // beq
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move
                if (t62 == 0)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
                    // A null address yields 0; otherwise the word at offset -4 is read, because
                    // 0xFFFFFFFC wraps to subtract 4. For example, an address of 0x1000 reads from
                    // 0xFFC.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move
                    else
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFC)); // lw
                }
                // blez compares as signed, so a negative word fails the test just as zero does.
                uint t63 = ctx->GetS64(2) <= 0L ? 1u : 0u; // blez
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move
                if (t63 == 0)
                {
                    // --- Block ---
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
                    // Register 17 holds the first entry, which one later case compares with
                    // sub_00412B08's result.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                    uint t64 = ctx->GetU64(17) == ctx->GetU64(0) ? 1u : 0u; // bne
                    if (t64 == 0)
                    {
                        // The signed halfword at object offset 20 chooses between the two families
                        // of cases below. Zero leads to the family that may call sub_00412B08.
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)20)); // lh
                        found = true;
                    }
                    else
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move
                }
            }
            if (!found)
            {
                // If any lookup step fails, the buffer is passed to sub_00248BE0 and the routine
                // returns 0.
                ctx->SetU64(31, 3373164u); // return address
                ctx->SetS32(5, 2); // li
                sub_00248BE0(ctx, ram); // jal
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move
            }
            else
            {
                // storeFields is cleared only where sub_00412B08's result differs from the first
                // entry. Every other case writes three fields into the new block.
                bool storeFields = true;
                uint t67 = ctx->GetU64(2) == ctx->GetU64(0) ? 1u : 0u; // bne
                // The byte at offset 5 is tested against 1 first, then the byte at 6. The first
                // one equal to 1 decides the case.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + (uint)5)); // lbu
                if (t67 != 0)
                {
                    ctx->SetS32(4, 1); // li
                    if (ctx->GetU64(2) == ctx->GetU64(4))
                    {
                        // --- Block ---
                        ctx->SetU64(31, 3373200u); // return address
                        // Each case builds a block the same way. sub_003BD250's result is passed
                        // to sub_003BFC60 with 1520, 16 and two zero arguments, and that result
                        // becomes register 16. sub_0047C480 then gets it with 0 and the same size
                        // 1520, and finally sub_00330070 is called on it.
                        sub_003BD250(ctx, ram); // jal
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move
                        ctx->SetS32(5, 1520); // li
                        ctx->SetU64(31, 3373224u); // return address
                        ctx->SetS32(6, 16); // li
                        sub_003BFC60(ctx, ram); // jal
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                        ctx->SetU64(31, 3373244u); // return address
                        ctx->SetS32(6, 1520); // li
                        sub_0047C480(ctx, ram); // jal
                        // Register 17, the routine's eventual result, is set to the new block.
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0)); // move
                        ctx->SetU64(31, 3373256u); // return address
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                        sub_00330070(ctx, ram); // jal
                        // Registers 3, 2 and 4 are formed as 5111808 plus a sign-extended negative
                        // offset; for example, 0x4E0000 plus 0xFFFFADD0 wraps to 0x4DADD0.
                        // Register 3 gets the same value in every storing case, while 2 and 4 vary
                        // per case.
                        ctx->SetS32(3, 5111808); // li
                        ctx->SetS32(2, 5111808); // li
                        ctx->SetS32(4, 5111808); // li
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + unchecked((int)0xffffadd0))); // addiu
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xffffabb0))); // addiu
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + unchecked((int)0xffffabe8))); // addiu
                    }
                    else
                    {
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + (uint)6)); // lbu
                        if (ctx->GetU64(2) == ctx->GetU64(4))
                        {
                            // --- Block ---
                            ctx->SetU64(31, 3373300u); // return address
                            sub_003BD250(ctx, ram); // jal
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move
                            ctx->SetS32(5, 1520); // li
                            ctx->SetU64(31, 3373324u); // return address
                            ctx->SetS32(6, 16); // li
                            sub_003BFC60(ctx, ram); // jal
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                            ctx->SetU64(31, 3373344u); // return address
                            ctx->SetS32(6, 1520); // li
                            sub_0047C480(ctx, ram); // jal
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0)); // move
                            ctx->SetU64(31, 3373356u); // return address
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                            sub_00330070(ctx, ram); // jal
                            ctx->SetS32(3, 5111808); // li
                            ctx->SetS32(2, 5111808); // li
                            ctx->SetS32(4, 5111808); // li
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + unchecked((int)0xffffadd0))); // addiu
                            // This case differs from the byte-5 case only in the offsets used for
                            // registers 2 and 4.
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xffffa770))); // addiu
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + unchecked((int)0xffffa7a8))); // addiu
                        }
                        else
                        {
                            ctx->SetS32(4, 5111808); // li
                            ctx->SetS32(5, 1); // li
                            ctx->SetU64(31, 3373396u); // return address
                            // sub_00412B08 receives 5111808 plus 0xFFFF9F10 and the value 1. Its
                            // result is then compared with the first entry still held in register
                            // 17.
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + unchecked((int)0xffff9f10))); // addiu
                            sub_00412B08(ctx, ram); // jal
                            // The flag is 1 when the result equals the first entry, which selects
                            // the storing case below.
                            uint t71 = ctx->GetU64(2) == ctx->GetU64(17) ? 1u : 0u; // bne
                            if (t71 != 0)
                            {
                                // --- Block ---
                                ctx->SetU64(31, 3373412u); // return address
                                sub_003BD250(ctx, ram); // jal
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move
                                ctx->SetS32(5, 1520); // li
                                ctx->SetU64(31, 3373436u); // return address
                                ctx->SetS32(6, 16); // li
                                sub_003BFC60(ctx, ram); // jal
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                                ctx->SetU64(31, 3373456u); // return address
                                ctx->SetS32(6, 1520); // li
                                sub_0047C480(ctx, ram); // jal
                                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0)); // move
                                ctx->SetU64(31, 3373468u); // return address
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                                sub_00330070(ctx, ram); // jal
                                ctx->SetS32(3, 5111808); // li
                                ctx->SetS32(2, 5111808); // li
                                ctx->SetS32(4, 5111808); // li
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + unchecked((int)0xffffadd0))); // addiu
                                // When the result matches, the block gets its own offsets for
                                // registers 2 and 4.
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xffffa550))); // addiu
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + unchecked((int)0xffffa588))); // addiu
                            }
                            else
                            {
                                // --- Block ---
                                ctx->SetU64(31, 3373504u); // return address
                                sub_003BD250(ctx, ram); // jal
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move
                                ctx->SetS32(5, 1520); // li
                                ctx->SetU64(31, 3373528u); // return address
                                ctx->SetS32(6, 16); // li
                                sub_003BFC60(ctx, ram); // jal
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                                ctx->SetU64(31, 3373548u); // return address
                                ctx->SetS32(6, 1520); // li
                                sub_0047C480(ctx, ram); // jal
                                ctx->SetU64(31, 3373556u); // return address
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                                sub_00330070(ctx, ram); // jal
                                // In this case register 17 takes sub_00330070's return value
                                // instead of the new block, and the stores are skipped, so the
                                // later dispatch uses that value.
                                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // move
                                storeFields = false;
                            }
                        }
                    }
                }
                else
                {
                    // --- Block ---
                    ctx->SetS32(4, 1); // li
                    // Nonzero halfword at 20: the same byte-5 and byte-6 tests apply, but the
                    // fallback builds a block directly instead of calling sub_00412B08.
                    if (ctx->GetU64(2) == ctx->GetU64(4))
                    {
                        // --- Block ---
                        ctx->SetU64(31, 3373584u); // return address
                        sub_003BD250(ctx, ram); // jal
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move
                        ctx->SetS32(5, 1520); // li
                        ctx->SetU64(31, 3373608u); // return address
                        ctx->SetS32(6, 16); // li
                        sub_003BFC60(ctx, ram); // jal
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                        ctx->SetU64(31, 3373628u); // return address
                        ctx->SetS32(6, 1520); // li
                        sub_0047C480(ctx, ram); // jal
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0)); // move
                        ctx->SetU64(31, 3373640u); // return address
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                        sub_00330070(ctx, ram); // jal
                        ctx->SetS32(3, 5111808); // li
                        ctx->SetS32(2, 5111808); // li
                        ctx->SetS32(4, 5111808); // li
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + unchecked((int)0xffffadd0))); // addiu
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xffffabb0))); // addiu
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + unchecked((int)0xffffabe8))); // addiu
                    }
                    else
                    {
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + (uint)6)); // lbu
                        if (ctx->GetU64(2) == ctx->GetU64(4))
                        {
                            // --- Block ---
                            ctx->SetU64(31, 3373684u); // return address
                            sub_003BD250(ctx, ram); // jal
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move
                            ctx->SetS32(5, 1520); // li
                            ctx->SetU64(31, 3373708u); // return address
                            ctx->SetS32(6, 16); // li
                            sub_003BFC60(ctx, ram); // jal
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                            ctx->SetU64(31, 3373728u); // return address
                            ctx->SetS32(6, 1520); // li
                            sub_0047C480(ctx, ram); // jal
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0)); // move
                            ctx->SetU64(31, 3373740u); // return address
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                            sub_00330070(ctx, ram); // jal
                            ctx->SetS32(3, 5111808); // li
                            ctx->SetS32(2, 5111808); // li
                            ctx->SetS32(4, 5111808); // li
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + unchecked((int)0xffffadd0))); // addiu
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xffffa770))); // addiu
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + unchecked((int)0xffffa7a8))); // addiu
                        }
                        else
                        {
                            // --- Block ---
                            ctx->SetU64(31, 3373776u); // return address
                            sub_003BD250(ctx, ram); // jal
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move
                            ctx->SetS32(5, 1520); // li
                            ctx->SetU64(31, 3373800u); // return address
                            ctx->SetS32(6, 16); // li
                            sub_003BFC60(ctx, ram); // jal
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                            ctx->SetU64(31, 3373820u); // return address
                            ctx->SetS32(6, 1520); // li
                            sub_0047C480(ctx, ram); // jal
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0)); // move
                            ctx->SetU64(31, 3373832u); // return address
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                            sub_00330070(ctx, ram); // jal
                            ctx->SetS32(3, 5111808); // li
                            ctx->SetS32(2, 5111808); // li
                            ctx->SetS32(4, 5111808); // li
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + unchecked((int)0xffffadd0))); // addiu
                            // The fallback offsets for registers 2 and 4 appear only in this
                            // family.
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xffffa990))); // addiu
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + unchecked((int)0xffffa9c8))); // addiu
                        }
                    }
                }
                if (storeFields)
                {
                    // The stores land at 24, 896 and 0 of register 16, all inside the 1520-byte
                    // block. Offset 0 receives register 4, so in these cases the block's first
                    // word becomes the table read by the dispatch that follows.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)24, ctx->GetU32(3)); // sw
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)896, ctx->GetU32(2)); // sw
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)0, ctx->GetU32(4)); // sw
                }
                // The dispatch reads the table from the result object's first word and uses slot
                // 352/356. Argument 1 is passed through, and argument 2 comes from the word at
                // argument 0 plus 16.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // move
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)16)); // lw
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)352)); // lh
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)356)); // lw
                uint t77 = ctx->GetU32(2); // move
                ctx->SetU64(31, 3373896u); // return address
                ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4))); // addu
                RuntimeDispatcher.CallIndirect(t77, ctx, ram); // jalr
                // The object at argument 1 plus 232 is reread because register 16 now holds the
                // block. Bits 1 and 2 of its halfword at 182 gate a second call: 0x0004 & 6 is 4
                // and skips it, while 0x0009 & 6 is 0 and makes it.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)232)); // lw
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)182)); // lhu
                ctx->SetU64(2, ctx->GetU64(2) & 6ul); // and
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // --- Block ---
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw
                    // The second call uses table slot 376/380 on the same result object.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)376)); // lh
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)380)); // lw
                    uint t78 = ctx->GetU32(3); // move
                    ctx->SetU64(31, 3373936u); // return address
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4))); // addu
                    RuntimeDispatcher.CallIndirect(t78, ctx, ram); // jalr
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move
                }
                else
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move
                // The buffer is passed to sub_00248BE0 on the success path too, and the object in
                // register 17 is returned in register 2.
                ctx->SetU64(31, 3373948u); // return address
                ctx->SetS32(5, 2); // li
                sub_00248BE0(ctx, ram); // jal
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // move
            }
        }
        // The restores mirror the entry spills, taking the return address from offset 16 and
        // releasing the 96-byte frame last.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)96)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
    }
}
