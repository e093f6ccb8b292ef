/*
 * Routines that work on an emulated CPU state (ctx) and a flat memory image (ram). They read
 * arguments from registers 4 to 8 and leave results in register 2, with register 29 used as the
 * stack pointer, 31 as the return address, and sums with register 0 acting as plain copies. Each
 * routine first asks RuntimeDispatcher.CheckEntry whether to skip its body. Calls are made
 * directly or through CallIndirect after register 31 is loaded with the return address, and every
 * routine after the first ends through OnReturn. Two routines scan range tables ended by an
 * all-ones start word, one resolves an index through a byte table of kinds, and one drains a list
 * of pending handlers before calling sub_00358858 and sub_00358AE8.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls through a pointer loaded from a fixed address and treats the result as a slot holding
    /// a chain of records. If the current record has a pending list, it installs a record built on
    /// its own stack, pops and calls each pending handler, and puts the old record back. It then
    /// removes one record from the chain and calls sub_00358858 and sub_00358AE8.
    /// </summary>
    public static unsafe void sub_003589D0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely; the same guard opens every
        // routine here.
        if (RuntimeDispatcher.CheckEntry(0x003589D0, ctx, ram))
            return;
        ctx->SetS32(3, 4849664);
        // Reserves 1872 bytes of stack; the register saves take offsets 1616 to 1864, and the
        // locals at 1600 to 1608 sit just below them.
        ctx->SetS32(29, ctx->GetS32(29) + -1872);
        // The unsigned offset wraps in 32-bit address arithmetic, so this reads 20240 bytes below
        // the address in register 3; the word read there is the call target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294947056u));
        // Saves registers 31, 30 and 23 down to 16 as 64-bit values 16 bytes apart, then
        // floating-point registers 31 down to 20 as 32-bit words 8 bytes apart.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1760u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1744u, ctx->GetU64(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1728u, ctx->GetU64(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1712u, ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1696u, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1680u, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1664u, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1648u, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1632u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1616u, ctx->GetU64(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1864u, ctx->GetFpuBits(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1856u, ctx->GetFpuBits(30));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1848u, ctx->GetFpuBits(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1840u, ctx->GetFpuBits(28));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1832u, ctx->GetFpuBits(27));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1824u, ctx->GetFpuBits(26));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1816u, ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1808u, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1800u, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1792u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1784u, ctx->GetFpuBits(21));
        var target = ctx->GetU32(2);
        // The return address is set before the last save, and that save still lands before the
        // indirect call.
        ctx->SetU64(31, 3508792L);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1776u, ctx->GetFpuBits(20));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The callee's result in register 2 is used as a pointer: sp+1600 keeps the address of its
        // word at offset 4 (the slot), and sp+1604 keeps the address 4 bytes into the record that
        // slot holds (the pending list head).
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1600u, ctx->GetU32(2));
        ctx->SetS32(2, ctx->GetS32(3) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1604u, ctx->GetU32(2));
        // A zero list head skips the whole block and goes straight to the unlinking below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        var bnechk_tmp = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 3538944);
        if (!bnechk_tmp)
        {
            // Builds a record at sp. Word 0 keeps the record the slot held and word 4 is zero; the
            // three words from sp+8 hold sp, a value formed from register 2, and sp again. sp is
            // also cached at sp+1608.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(29) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(29));
            ctx->SetS32(2, ctx->GetS32(2) + -30088);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1608u, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1600u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1608u));
            // Points the slot at the new record, so the handlers run below see it as current.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(6));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1604u));
            // Register 3 takes the first pending node from the old record's head; register 6 is
            // reloaded from sp+1608 on both paths.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            var bnechk_tmp2 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1608u));
            if (!bnechk_tmp2)
            {
                bool bnechk_tmp_;
                do
                {
                    // Each node holds its next link at offset 0, a handler address at 4 and an
                    // argument at 8. The head advances to next before the handler runs, and the
                    // handler gets the argument in register 4 and 2 in register 5.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    ctx->SetS32(5, 2);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1604u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    var target_ = ctx->GetU32(3);
                    ctx->SetU64(31, 3508916L);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0u, ctx->GetU32(2));
                    RuntimeDispatcher.CallIndirect(target_, ctx, ram);
                    // The head is reread after each call instead of following the popped node, so
                    // nodes a handler adds to this list also run; the loop ends when the head
                    // reads zero.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1604u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    bnechk_tmp_ = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                }while (!bnechk_tmp_);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1608u));
            }
            // Writes the new record's word 0, which is the record the slot held before, back into
            // the slot.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1600u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(2));
        }
        // Runs on both paths: replaces the slot's record with that record's word 0, removing one
        // level from the chain.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1600u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
        ctx->SetU64(31, 3508968L);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0u, ctx->GetU32(3));
        // sub_00358858 runs with the return address set above; sub_00358AE8 then runs on the
        // register state that call leaves.
        sub_00358858(ctx, ram);
        sub_00358AE8(ctx, ram);
    }

    /// <summary>
    /// Calls sub_00358778 with the incoming register 4 and takes the object its result points to.
    /// If the object's first word is nonzero, it calls that word with the object in register 4, the
    /// original argument in register 5 and zero in register 6. It returns 1 when that call returns
    /// nonzero and 0 otherwise, including when there is nothing to call.
    /// </summary>
    public static unsafe void sub_00358AE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00358AE8, ctx, ram))
            return;
        // Reserves 32 bytes and saves registers 16 and 31; register 16 keeps the argument across
        // the call to sub_00358778.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 3508988L);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00358778(ctx, ram);
        // Register 2 from sub_00358778 is the address of a pointer: one load gives the object, and
        // a second gives its first word.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
        var bnechk_tmp = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (!bnechk_tmp)
        {
            // With no function to call, register 2 is cleared and the epilogue runs directly.
            var bnechkwd_tmp = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (bnechkwd_tmp != 0)goto label0;
        }
        var target = ctx->GetU32(2);
        ctx->SetU64(31, 3509020L);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The unsigned test 0 < result turns any nonzero result into 1, so 7 and -1 both become 1
        // and only 0 stays 0.
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0u);
        label0:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the 16-bit value at offset 6 from register 4, sign-extended, so 0xFFFF comes back as
    /// -1 and 0x7FFF as 32767.
    /// </summary>
    public static unsafe void sub_00358B30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00358B30, ctx, ram))
            return;
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 6u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_00358B30 but reads offset 4.
    /// </summary>
    public static unsafe void sub_00358B38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00358B38, ctx, ram))
            return;
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches a table of 12-byte entries at register 5, each holding a start word, an end word
    /// and a value word, ended by a start word of all ones. Among entries with start &lt;= register
    /// 4 &lt; end, a later one replaces the best only when its range lies within the best's range.
    /// Returns the best entry's value word, or 0 for a zero table pointer, an empty table or no
    /// containing entry.
    /// </summary>
    public static unsafe void sub_00358B40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00358B40, ctx, ram))
            return;
        ctx->SetU64(13, ctx->GetU64(5) + ctx->GetU64(0));
        var bnechk_tmp = ctx->GetU64(13) == ctx->GetU64(0);
        // Register 8 holds the best index so far, with -1 meaning none.
        ctx->SetS32(8, -1);
        if (!bnechk_tmp)
        {
            // -65536 ORed with 65535 gives all ones in the 64-bit register, matching a start word
            // of 0xFFFFFFFF once it is loaded sign-extended.
            ctx->SetS32(2, -65536);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 0u));
            ctx->SetU64(2, ctx->GetU64(2) | 65535u);
            var bnechk_tmp2 = ctx->GetU64(3) == ctx->GetU64(2);
            // Register 10 is the index of the entry under register 6 and rises by one each time
            // register 6 advances by 12.
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bnechk_tmp2)
            {
                ctx->SetS32(9, -65536);
                ctx->SetS32(12, 12);
                ctx->SetS32(11, -1);
                ctx->SetU64(9, ctx->GetU64(9) | 65535u);
                ctx->SetU64(6, ctx->GetU64(13) + ctx->GetU64(0));
                bool bnechk_tmp_;
                do
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                    // These are unsigned comparisons: an entry contains the address when start <=
                    // address and address < end.
                    ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(7) ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                        ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(5) ? 1u : 0u);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            // With a best already chosen, the current entry replaces it only if
                            // its end is not above the best's end and its start is not below the
                            // best's start; an equal range replaces the earlier entry.
                            var bnechk_tmp3 = ctx->GetU64(8) == ctx->GetU64(11);
                            // Best index times 12 gives the byte offset, so index 3 is 36 bytes
                            // past the base; the product also lands in LO and HI as a multiply
                            // leaves them.
                            var tmp1 = (long)ctx->GetS32(8) * (long)ctx->GetS32(12);
                            ctx->LO = (ulong)(int)tmp1;
                            ctx->HI = (ulong)(int)(tmp1 >> 32);
                            ctx->SetS32(2, (int)tmp1);
                            if (!bnechk_tmp3)
                            {
                                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(13));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(5) ? 1u : 0u);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(6, ctx->GetS32(6) + 12);
                                    goto label0;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                                ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(2) ? 1u : 0u);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(6, ctx->GetS32(6) + 12);
                                    goto label0;
                                }
                            }
                            var bnechkwd_tmp = 1;
                            ctx->SetU64(8, ctx->GetU64(10) + ctx->GetU64(0));
                            if (bnechkwd_tmp != 0)goto label1;
                        }
                    }
                    // For an entry that does not contain the address, the scan goes on if there is
                    // no best yet. If there is a best, reaching a start above the address ends the
                    // scan early at label2, with register 2 set to -1.
                    if (ctx->GetS64(8) < 0)
                    {
                        ctx->SetS32(6, ctx->GetS32(6) + 12);
                        goto label0;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                    ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1u : 0u);
                    var bnechk_tmp4 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, -1);
                    if (bnechk_tmp4)
                    {
                        goto label2;
                    }
                    label1:
                    ctx->SetS32(6, ctx->GetS32(6) + 12);
                    label0:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                    // The sentinel test uses the next entry's start word; register 10 is bumped in
                    // the same pass, so it always matches register 6.
                    bnechk_tmp_ = ctx->GetU64(2) == ctx->GetU64(9);
                    ctx->SetS32(10, ctx->GetS32(10) + 1);
                }while (!bnechk_tmp_);
            }
            // Both the normal end of the table and the early exit compare the best index with -1
            // here.
            ctx->SetS32(2, -1);
            label2:
            var bnechk_tmp5 = ctx->GetU64(8) == ctx->GetU64(2);
            ctx->SetS32(3, 12);
            if (!bnechk_tmp5)
            {
                // Reads the value word of the best entry at base + index*12 + 8, so index 2 reads
                // 32 bytes past the base.
                var tmp1 = (long)ctx->GetS32(8) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)tmp1;
                ctx->HI = (ulong)(int)(tmp1 >> 32);
                ctx->SetS32(2, (int)tmp1);
                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(13));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Reached for a zero table pointer, an empty table or no containing entry; returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Looks up an address in a table of 16-byte entries starting 8 bytes past register 5; each
    /// entry holds start, end, value and filter words, ended by an all-ones start. It first writes
    /// 1 to the word at register 8. It returns the value word of the first containing entry that
    /// either has no filter or whose filter is accepted by the function at register 6's first word.
    /// An accepted filter also clears the word at register 8 and stops the scan.
    /// </summary>
    public static unsafe void sub_00358C18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00358C18, ctx, ram))
            return;
        // Reserves 128 bytes and saves registers 16 to 22 and 31, then moves the arguments into
        // them so they survive the filter calls. Register 17 comes from 4, 20 from 6, 21 from 5
        // and 22 from 8, and 19 starts at 0 as the result.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(2, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(21));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(20));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(19));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(16));
        // A zero table pointer in register 5 returns 0, with the flag word already set to 1.
        var bnechk_tmp = ctx->GetU64(21) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0u, ctx->GetU32(2));
        if (!bnechk_tmp)
        {
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            var bnechk_tmp2 = ctx->GetU64(7) == ctx->GetU64(0);
            ctx->SetS32(8, ctx->GetS32(21) + 8);
            // With register 7 nonzero, register 4 is taken as a pointer into the table. Its offset
            // from the first entry, shifted right by 4, gives the entry index, and the search
            // address becomes the word 4 bytes past the pointer, minus 1.
            if (!bnechk_tmp2)
            {
                // For example, a pointer 32 bytes past the first entry gives index 2, and register
                // 3 addresses that entry.
                ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(8));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(6, ctx->GetS32(2) >> 4);
                ctx->SetS32(3, (int)ctx->GetU32(6) << 4);
                ctx->SetS32(5, ctx->GetS32(6) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(8));
                ctx->SetS32(17, ctx->GetS32(4) + -1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                // NOR with register 0 inverts the start word, giving zero only for the all-ones
                // sentinel. For any other entry the scan starts at the next index; for the
                // sentinel it starts at the sentinel itself and ends at once.
                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                var bnechkwd_tmp = 1;
                if (ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(6, ctx->GetU64(5));
                }
                if (bnechkwd_tmp != 0)goto label0;
            }
            // Without register 7, the search address is register 4 minus 1 and the scan starts at
            // index 0, so 0x2000 is looked up as 0x1FFF.
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            label0:
            ctx->SetS32(2, (int)ctx->GetU32(6) << 4);
            ctx->SetS32(3, -65536);
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(8));
            ctx->SetU64(3, ctx->GetU64(3) | 65535u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            var bnechk_tmp3 = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            if (!bnechk_tmp3)
            {
                ctx->SetS32(18, -65536);
                ctx->SetU64(18, ctx->GetU64(18) | 65535u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                // Register 2 holds search address < start for the entry under the cursor; it is
                // recomputed at the loop bottom for the next entry.
                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1u : 0u);
                bool bnechk_tmp_;
                do
                {
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1u : 0u);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(16, ctx->GetS32(16) + 16);
                        }
                        else
                        {
                            // The entry's word at 12 is its filter. A zero filter lets the value
                            // word be taken if no result is set yet, and the scan goes on.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                            {
                                // A nonzero filter needs the function whose address is the first
                                // word at register 6 (kept in register 20); if that word is zero,
                                // the entry is skipped without setting the result.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0u));
                                var bnechk_tmp4 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                if (bnechk_tmp4)goto label1;
                                // Calls it with register 6's pointer in register 4, the filter in
                                // register 5 and the table pointer in register 6; a zero return
                                // skips the entry.
                                var target = ctx->GetU32(2);
                                ctx->SetU64(31, 3509504L);
                                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(16, ctx->GetS32(16) + 16);
                                    goto label2;
                                }
                                // On acceptance, the result keeps any earlier value word or takes
                                // this entry's, the flag word is cleared to 0, and the loop exits.
                                if (ctx->GetU64(19) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                }
                                var bnechkwd_tmp2 = 1;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0u, ctx->GetU32(0));
                                if (bnechkwd_tmp2 != 0)break;
                            }
                            if (ctx->GetU64(19) == ctx->GetU64(0))
                            {
                                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                            }
                            label1:
                            ctx->SetS32(16, ctx->GetS32(16) + 16);
                        }
                    }
                    label2:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    bnechk_tmp_ = ctx->GetU64(2) == ctx->GetU64(18);
                    ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1u : 0u);
                }while (!bnechk_tmp_);
            }
        }
        // Returns the result in register 2 and restores every saved register before releasing the
        // 128 bytes.
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resolves an index through a record at register 5. The signed byte at offset 668 plus the
    /// index is the entry's kind, and 8-byte entries start at offset 24. Kind 2 forwards to the
    /// index held in the entry's low 32 bits, followed until a kind other than 2 appears. Kind 1
    /// returns the record's word 0 plus the entry's first word; any other kind goes to
    /// sub_0047D080.
    /// </summary>
    public static unsafe void sub_00358D60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00358D60, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(8, ctx->GetS32(5) + 668);
        ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(6));
        ctx->SetS32(2, 2);
        // These are signed byte loads, so a stored 0xFF reads as -1 and matches neither 1 nor 2.
        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0u));
        var bnechk_tmp = ctx->GetU64(4) != ctx->GetU64(2);
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(6));
        if (!bnechk_tmp)
        {
            ctx->SetS32(7, ctx->GetS32(5) + 24);
            ctx->SetS32(2, (int)ctx->GetU32(6) << 3);
            ctx->SetS32(4, 2);
            while (true)
            {
                // The entry address is offset 24 plus index * 8, so index 5 reads 64 bytes into
                // the record.
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 0u));
                // Shifting left and then arithmetically right by 32 keeps the low 32 bits,
                // sign-extended, as the next index.
                ctx->SetU64(6, ctx->GetU64(3) << 32);
                ctx->SetS64(6, ctx->GetS64(6) >> 32);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(6));
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0u));
                // Stops at the first index whose kind is not 2; register 2 is left addressing that
                // kind byte for the test below.
                if (ctx->GetU64(3) != ctx->GetU64(4))
                {
                    break;
                }
                ctx->SetS32(2, (int)ctx->GetU32(6) << 3);
            }
        }
        // Register 4 is 1 both as the kind to compare and as the first argument if sub_0047D080 is
        // called, with register 6 still the final index and register 3 set to that index times 8.
        ctx->SetS32(4, 1);
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0u));
        var bnechk_tmp2 = ctx->GetU64(3) != ctx->GetU64(4);
        ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
        if (!bnechk_tmp2)
        {
            // For example, kind 1 at index 3 returns the record's word 0 plus the word at offset
            // 48.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
            var bnechkwd_tmp = 1;
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            if (bnechkwd_tmp != 0)goto label0;
        }
        ctx->SetU64(31, 3509724L);
        sub_0047D080(ctx, ram);
        label0:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
