/*
 * Two routines that work on the emulated CPU registers and guest RAM. Each one saves the registers
 * it uses to a stack frame, does its work, restores them, and hands control back through
 * RuntimeDispatcher.OnReturn with register 31. sub_002DBB78 filters an array of entry pointers
 * against a criteria record in two passes. The first pass counts matches; a buffer sized from that
 * count comes from sub_003C0418, and the second pass copies the matching pointers into it, with
 * the count and the buffer start written to two caller-given addresses. sub_002DBD78 finds a
 * target object through a fixed global base, passes it through helper calls, and runs a fixed call
 * chain on each node of a linked list whose head is the first word of its argument. Both use
 * register 0 as zero, registers 4 and up for arguments, register 2 for results, and set register
 * 31 to the resume address before each call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>sub_002DBB78 @ 0x2DBB78</summary>
        public static unsafe void sub_002DBB78(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this function's address, the whole body is skipped,
            // including the frame setup and restore, so the stack pointer is left untouched.
            if (RuntimeDispatcher.CheckEntry(2997112u,ctx,ram)) { return; }
            // Register 29 is the stack pointer; this reserves 176 bytes, and every save slot below
            // is an offset into this frame, released by the matching +176 at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            // Callee-saved registers are stored as full 128-bit values, interleaved with the
            // argument copies; each register is stored before its first write, e.g. register 17
            // here before it receives register 8 just below.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144),ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112),ctx->GetVec(19));
            // Register 17 keeps the fifth argument (register 8), the criteria record read at
            // offsets 0, 2, 4, 8 and 12 by the match test.
            ctx->SetU64(17, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96),ctx->GetVec(20));
            // Register 19 keeps the array of 32-bit entry pointers (third argument) so both passes
            // can start from its first entry.
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80),ctx->GetVec(21));
            // Register 20 is the loop index and register 22 the match count; both start at zero.
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64),ctx->GetVec(22));
            // Register 21 holds the entry count (fourth argument), compared unsigned against the
            // index at the end of every step.
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32),ctx->GetVec(30));
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160),ctx->GetVec(16));
            // Register 30 keeps the second argument, the address that receives the final match
            // count.
            ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128),ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48),ctx->GetVec(23));
            // Only the low 64 bits of the return address register are saved, at frame offset 16.
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16),ctx->GetU64(31));
            var emptyList = ctx->GetU64(21) == ctx->GetU64(0);
            // The first argument, the address that receives the buffer pointer, is parked at frame
            // offset 0 because register 4 is reused as the argument to every call; it is read back
            // at the end.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29),ctx->GetU32(4));
            // A zero count skips the first pass, since the do-while below would otherwise test at
            // least one entry.
            if (!emptyList)
            {
                // Register 18 walks the pointer array four bytes per entry.
                ctx->SetU64(18, ctx->GetU64(19) + ctx->GetU64(0));
                bool moreEntries;
                do
                {
                    // Each entry is a 32-bit pointer; a null entry adds 0 to the count and makes
                    // no calls.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                    var entryIsNull = ctx->GetU64(16) == ctx->GetU64(0);
                    // Register 2 is the per-entry result, 1 for a match and 0 otherwise; it is
                    // cleared first so every early exit below counts as no match.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!entryIsNull)
                    {
                        // Before each call, register 31 is set to the address just after this call
                        // site, as a jump-and-link would leave it.
                        ctx->SetU64(31, 2997212ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // sub_001DA240 gets the entry in register 4; a nonzero result in register
                        // 2 rejects the entry.
                        sub_001DA240(ctx, ram);
                        var rejected = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!rejected)
                        {
                            // The entry's word at offset 56 points to the record that is actually
                            // tested; if that word is null, the entry does not match.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 56)));
                            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                            {
                                // The record's signed halfword at 138 is compared with the
                                // criteria halfword at 4; when they differ, the entry survives
                                // only if the criteria word at 12 is zero.
                                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 138)));
                                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 4)));
                                var excluded = false;
                                if (ctx->GetU64(3) == ctx->GetU64(2))
                                {
                                    // Register 2 becomes the record's halfword at 80, whose zero
                                    // test decides the next step.
                                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 80)));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12)));
                                    // A nonzero criteria word at 12 excludes every entry whose
                                    // halfword at 138 differs from the criteria value at 4.
                                    excluded = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!excluded)
                                    {
                                        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 80)));
                                    }
                                }
                                if (!excluded)
                                {
                                    // valueSet comes from the signed read of offset 80; register 3
                                    // now gets the same halfword zero-extended, as the mask
                                    // operand.
                                    var valueSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 80)));
                                    var fieldClear = false;
                                    // When the halfword at 80 is zero, a zero criteria word at 8
                                    // ends the test with no match. A nonzero word falls through,
                                    // but the mask AND below is then zero too, so a zero field
                                    // never matches.
                                    if (!valueSet)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8)));
                                        fieldClear = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                    if (!fieldClear)
                                    {
                                        // The criteria halfword at 0 is a mask that must share a
                                        // bit with the record's halfword at 80; e.g. a field of
                                        // 0x0005 with mask 0x0004 gives 4 and passes, while mask
                                        // 0x0002 gives 0 and fails.
                                        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))));
                                        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                                        var maskMiss = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!maskMiss)
                                        {
                                            // Final test: the entry matches when its signed
                                            // halfword at 12 is not greater than the criteria
                                            // halfword at 2. With limit 5 and value 3, 5 < 3 is
                                            // false and register 2 becomes 1; with value 7, 5 < 7
                                            // is true and there is no match.
                                            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 12)));
                                            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 2)));
                                            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                            var belowLimit = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!belowLimit)
                                            {
                                                ctx->SetS32(2, 1);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Every entry advances the index, and its 0 or 1 result is added to the match
                    // count; e.g. three entries with two matches leave register 22 at 2.
                    ctx->SetS32(20, ctx->GetS32(20) + 1);
                    ctx->SetS32(22, ctx->GetS32(22) + ctx->GetS32(2));
                    // The loop continues while the index is below the count (unsigned); the
                    // pointer advances by 4 only after the test is computed.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(20) < ctx->GetU64(21) ? 1 : 0));
                    moreEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(18, ctx->GetS32(18) + 4);
                }
                while (moreEntries);
            }
            // Register 4 is the match count times four, the byte size of the pointer buffer; e.g.
            // 2 matches request 8 bytes.
            var anyMatched = !(ctx->GetU64(22) == ctx->GetU64(0));
            ctx->SetS32(4, (int)ctx->GetU32(22) << 2);
            // With no matches, no buffer is requested, and zero is stored at both output
            // addresses: the count address in register 30 and the pointer address saved at frame
            // offset 0.
            if (!anyMatched)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(30),ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2),ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 2997376ul);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                // sub_003C0418 gets the byte size in register 4; its register 2 result, kept in
                // register 23, is the start of the buffer the second pass fills.
                sub_003C0418(ctx, ram);
                var emptyInput = ctx->GetU64(21) == ctx->GetU64(0);
                ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                if (!emptyInput)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    // The second pass restarts at the array's first entry with the index at zero;
                    // register 19 becomes the write cursor at the buffer start (register 2 is
                    // zero, so the shifted value adds nothing).
                    ctx->SetU64(18, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(19, ctx->GetS32(2) + ctx->GetS32(23));
                    bool moreEntries;
                    do
                    {
                        // The match test repeats the first pass step for step, so the pointers
                        // written fit the buffer sized from the first count only when every entry
                        // gives the same result both times.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                        var entryIsNull = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!entryIsNull)
                        {
                            ctx->SetU64(31, 2997420ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001DA240(ctx, ram);
                            var rejected = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!rejected)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 56)));
                                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 138)));
                                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 4)));
                                    var excluded = false;
                                    if (ctx->GetU64(3) == ctx->GetU64(2))
                                    {
                                        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 80)));
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12)));
                                        excluded = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!excluded)
                                        {
                                            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 80)));
                                        }
                                    }
                                    if (!excluded)
                                    {
                                        var valueSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 80)));
                                        var fieldClear = false;
                                        if (!valueSet)
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8)));
                                            fieldClear = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        }
                                        if (!fieldClear)
                                        {
                                            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))));
                                            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                                            var maskMiss = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!maskMiss)
                                            {
                                                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 12)));
                                                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 2)));
                                                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                                var belowLimit = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!belowLimit)
                                                {
                                                    ctx->SetS32(2, 1);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // A matched entry's pointer is reread from the array and stored at the
                        // write cursor, which then moves four bytes; unmatched entries are
                        // skipped, so the buffer keeps the array's order.
                        var notMatched = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                        if (!notMatched)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19),ctx->GetU32(2));
                            ctx->SetS32(19, ctx->GetS32(19) + 4);
                        }
                        ctx->SetU64(2, (ulong)(ctx->GetU64(20) < ctx->GetU64(21) ? 1 : 0));
                        moreEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(18, ctx->GetS32(18) + 4);
                    }
                    while (moreEntries);
                }
                // The match count goes to the address in register 30, and the buffer start to the
                // address saved at frame offset 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(30),ctx->GetU32(22));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2),ctx->GetU32(23));
            }
            // The saved registers and return address come back from the same frame offsets they
            // were stored at, then the 176-byte frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            // Control leaves through RuntimeDispatcher.OnReturn with the restored register 31
            // value rather than through a plain return value.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }

        /// <summary>sub_002DBD78 @ 0x2DBD78</summary>
        public static unsafe void sub_002DBD78(CpuContext* ctx, byte* ram)
        {
            // Same entry check as above, keyed by this function's address.
            if (RuntimeDispatcher.CheckEntry(2997624u,ctx,ram)) { return; }
            // The 144-byte frame holds registers 16 to 21 at offsets 48 to 128 and the return
            // address at 32, leaving offsets 0 to 31 for a local area and a word slot at 16 used
            // below.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112),ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128),ctx->GetVec(16));
            // Register 17 keeps the first argument, whose first word is read as the head of a node
            // list here and again before the walk.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96),ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80),ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64),ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48),ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32),ctx->GetU64(31));
            // A null head word returns 0 in register 2 at once, without reading the global data.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            var hasList = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            var vec16Restored = false;
            if (!hasList)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // The word at the fixed base in register 2 plus 19460 is the owner pointer; a null
                // owner also returns 0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 19460)));
                var noOwner = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noOwner)
                {
                    // The owner's word at 144 is the target object, kept in register 20 for the
                    // rest of the function; a null target returns 0.
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 144)));
                    var noTarget = ctx->GetU64(20) == ctx->GetU64(0);
                    // Register 16 is reloaded here on both paths; the no-target path sets
                    // vec16Restored so the final restore skips it, while the target path may
                    // overwrite register 16 and so reloads it at the end.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
                    if (noTarget)
                    {
                        vec16Restored = true;
                    }
                    else
                    {
                        // The target's word at 352 is tested, falling back to its word at 364 when
                        // that is zero; the block below runs only when one of them is nonzero, and
                        // the list walk follows either way.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 352)));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 364)));
                        }
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            // The word at 356 picks the path: nonzero calls sub_002C28A0 with the
                            // target and a zero second argument, while zero instead stores 1 into
                            // the target's word at 360.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 356)));
                            var inactive = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            if (!inactive)
                            {
                                ctx->SetU64(31, 2997748ul);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_002C28A0(ctx, ram);
                            }
                            else
                            {
                                ctx->SetS32(2, 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 360,  ctx->GetU32(2));
                            }
                            ctx->SetU64(31, 2997772ul);
                            // The register 2 result of sub_00177FC8 is kept in register 16 and
                            // passed to sub_00178030; when that returns nonzero, it is also passed
                            // to sub_00177F18 with two zero arguments.
                            sub_00177FC8(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 2997784ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00178030(ctx, ram);
                            var noHandle = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            if (!noHandle)
                            {
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 2997804ul);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00177F18(ctx, ram);
                                // A nonzero result from sub_00177F18 is handed on to sub_00176698;
                                // a zero result skips that call.
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetU64(31, 2997820ul);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_00176698(ctx, ram);
                                }
                            }
                        }
                        ctx->SetU64(31, 2997828ul);
                        // The stack area at frame offset 0 is the first argument of sub_00261588
                        // here, of sub_00261738 in every node step, and of sub_00261698 with 2 at
                        // the end.
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00261588(ctx, ram);
                        // The list head is reread from the first argument, and the word slot at
                        // frame offset 16 is cleared before any node is visited.
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                        var noNodes = ctx->GetU64(19) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16,  ctx->GetU32(0));
                        if (!noNodes)
                        {
                            // Register 21 is the target address plus 240, the base of a word table
                            // that each step indexes by the target's word at 336.
                            ctx->SetS32(21, ctx->GetS32(20) + 240);
                            // Each node's first word points to a payload whose word at 912 is the
                            // object (register 18) that the per-node calls work on.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
                            do
                            {
                                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 912)));
                                ctx->SetU64(31, 2997860ul);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                // The result of sub_003495D8 becomes the second argument of
                                // sub_00261738, after the stack area.
                                sub_003495D8(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 2997872ul);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00261738(ctx, ram);
                                ctx->SetS32(5, ctx->GetS32(29) + 16);
                                ctx->SetU64(31, 2997884ul);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                // sub_003260E8 gets the object and the address of the slot at
                                // frame offset 16; its result and the slot's value afterwards go
                                // to registers 16 and 17, so register 17 no longer holds the first
                                // argument.
                                sub_003260E8(ctx, ram);
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 2997900ul);
                                ctx->SetS32(4, 96);
                                // sub_003C03B0 is called with 96, and its result goes straight to
                                // sub_002DFFB0, whose result then replaces register 16.
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(31, 2997908ul);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_002DFFB0(ctx, ram);
                                // Arguments for sub_002E0060: register 4 is the sub_002DFFB0
                                // result, 5 the object, 6 zero, 7 the stack area, 8 the
                                // sub_003260E8 result, 9 the slot value and 10 zero.
                                ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 2997944ul);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_002E0060(ctx, ram);
                                // The table word picked by the target's word at 336 is the first
                                // argument of sub_002E0178, with the sub_002DFFB0 result as the
                                // second; e.g. index 3 reads the word at target + 240 + 12.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 336)));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                                ctx->SetU64(31, 2997968ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                                sub_002E0178(ctx, ram);
                                // A nonzero word left in the slot at frame offset 16 goes to
                                // sub_004525B8, and the slot is then cleared so the next node
                                // starts with zero there.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
                                if (ctx->GetU64(4) == ctx->GetU64(0))
                                {
                                    // The node's word at 8 is the next link; a null link ends the
                                    // walk, otherwise the next node's payload is loaded and the
                                    // step repeats.
                                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8)));
                                }
                                else
                                {
                                    ctx->SetU64(31, 2997988ul);
                                    sub_004525B8(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16,  ctx->GetU32(0));
                                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8)));
                                }
                                if (ctx->GetU64(19) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
                            }
                            while (true);
                        }
                        // After the walk, sub_002C1E18 is called with the target and zero, then
                        // sub_00261698 with the stack area and 2, and the function returns 1 in
                        // register 2.
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 2998016ul);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002C1E18(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 2998028ul);
                        ctx->SetS32(5, 2);
                        sub_00261698(ctx, ram);
                        ctx->SetS32(2, 1);
                    }
                }
            }
            // Register 16 is restored here unless the no-target path already restored it.
            if (!vec16Restored)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
            }
            // The other saved registers and the return address come back from their frame slots,
            // and the 144-byte frame is released before control returns through the dispatcher.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
    }
}
