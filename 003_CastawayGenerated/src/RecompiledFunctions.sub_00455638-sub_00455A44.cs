/*
 * Runs a group of routines over a CPU register context and a flat RAM buffer. Register 4 carries
 * the first argument and register 5 the second, register 2 carries the result, register 29 is the
 * stack pointer, register 31 holds the return address, and register 0 reads as zero. Each routine
 * first asks RuntimeDispatcher.CheckEntry whether to skip its body, and each non-leaf routine
 * saves register 31 (and 16/17 when it uses them) in a stack frame before making nested calls.
 * sub_00455638 and sub_00455730 look up a one-byte id in an object's id table and switch the
 * object to that entry. sub_00455818 advances a float progress value and resets the object once it
 * reaches a limit. sub_00455A08 and sub_00455A44 initialise an object's header fields, and the
 * short routines return fixed addresses or globals.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 0 or 1 in register 2 for object register 4 and id register 5. If bit 1 of the flag
    /// word at +0x60 is clear it returns 0. If the current id byte at +88 already equals the id it
    /// returns 1. If bit 2 is set it returns 0. Otherwise it searches the id table, activates the
    /// match and returns 1, or returns 0 when nothing matches.
    /// </summary>
    public static unsafe void sub_00455638(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x455638, ctx, ram)) return;
        // Opens a 0x30-byte frame with register 31 at sp+0, register 17 at sp+0x10 and register 16
        // at sp+0x20. The epilogue reads them back from the same offsets, so the layout must match
        // there.
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        // Register 17 keeps the object pointer across the nested calls below, because register 4
        // is overwritten before each call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 3 keeps this flag word for the bit-2 test further down, so it must not be
        // reused before that test.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x60u));
        ctx->SetS32(2, ctx->GetS32(3) >> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 1uL);
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        // Only the low byte of the requested id is compared, matching the byte-sized id reads
        // below.
        ctx->SetU64(5, ctx->GetU64(5) & 0xFFuL);
        if (flagClear)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 88u));
            bool sameId = ctx->GetU64(2) == ctx->GetU64(5);
            // The bit-2 shift is done before the branch, so the same-id case still returns 1 even
            // when the object is busy.
            ctx->SetS32(2, ctx->GetS32(3) >> 2);
            if (sameId)
            {
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(2) & 1uL);
                bool busy = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!busy)
                {
                    // The byte at +76 is the table length. Register 7 keeps it, and register 16
                    // starts at index 0. After the search, register 16 equals the length exactly
                    // when nothing matched, and the length-zero case falls through as not found.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 76u));
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    bool empty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!empty)
                    {
                        // The word at +0x50 points to the byte array of ids. Index 0 is tested
                        // here, and the loop starts at index 1 only if index 0 misses.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x50u));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        if (ctx->GetU64(2) != ctx->GetU64(5))
                        {
                            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            while (true)
                            {
                                // This is a signed comparison of index against length, so the loop
                                // stops when the index reaches the length. Example: length 3, ids
                                // [7,2,9], id 9. Index 0 holds 7 and misses, index 1 holds 2 and
                                // misses, index 2 holds 9 and hits, so register 16 ends at 2.
                                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(4) ? 1 : 0));
                                bool done = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(16));
                                if (done) break;
                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                if (ctx->GetU64(3) == ctx->GetU64(5)) break;
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                            }
                        }
                    }
                    // The index equals the length, so nothing matched: the result is 0 and the
                    // object is left unchanged.
                    if (ctx->GetU64(16) == ctx->GetU64(7))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x4556D8uL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // sub_00445BE8 runs on the object before any activation fields are
                        // rewritten. The flag word is then re-read, so the changes below apply on
                        // top of whatever that call stored.
                        sub_00445BE8(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x60u));
                        // Converts the index into a byte offset into the 4-byte-per-entry array
                        // whose base is the word at +0x54. For example, index 2 gives offset 8.
                        ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0x6Cu));
                        // Together with the later -0x18F0 this builds 0x58E710 in register 4,
                        // which becomes the first argument of sub_004128A0.
                        ctx->SetS32(4, 0x590000);
                        ctx->SetU64(2, ctx->GetU64(2) | 4uL);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x54u));
                        // The old active index at +0x6C (108) is copied to +109 before +108 is
                        // overwritten with the new index.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 109u, (byte)ctx->GetU32(5));
                        ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                        // Stores the flag word with bit 2 set, so any later call while bit 2
                        // remains set returns 0.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(2));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 108u, (byte)ctx->GetU32(16));
                        // Register 5 takes the selected entry's word. It is stored at +0x64 and
                        // also passed as the second argument to sub_004128A0.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(31, 0x455710uL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x64u, ctx->GetU32(5));
                        sub_004128A0(ctx, ram);
                        ctx->SetS32(2, 1);
                    }
                }
            }
        }
        // Restores registers 16, 17 and 31 and releases the frame on every path, so callers get
        // their saved registers back.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the same steps as sub_00455638 but assigns no 0/1 result, so register 2 keeps
    /// whatever the last step left in it. Register 16 is restored on every path: directly when bit
    /// 2 is set or nothing matched, and through reload16 otherwise.
    /// </summary>
    public static unsafe void sub_00455730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x455730, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x60u));
        ctx->SetS32(2, ctx->GetS32(3) >> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 1uL);
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(5) & 0xFFuL);
        // reload16 tracks whether register 16 still needs restoring at exit. It is set to false
        // only after the early restore on the mismatch path, and set back to true after the
        // activation call.
        bool reload16 = true;
        if (!flagClear)
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 88u));
            bool sameId = ctx->GetU64(2) == ctx->GetU64(5);
            ctx->SetS32(2, ctx->GetS32(3) >> 2);
            if (!sameId)
            {
                ctx->SetU64(2, ctx->GetU64(2) & 1uL);
                bool busy = ctx->GetU64(2) != ctx->GetU64(0);
                // Restoring register 16 here is harmless when bit 2 is set. When bit 2 is clear,
                // register 16 is immediately reused as the search index and restored again below.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
                reload16 = false;
                if (!busy)
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 76u));
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    bool empty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!empty)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x50u));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        if (ctx->GetU64(2) != ctx->GetU64(5))
                        {
                            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            while (true)
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(4) ? 1 : 0));
                                bool done = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(16));
                                if (done) break;
                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                if (ctx->GetU64(3) == ctx->GetU64(5)) break;
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                            }
                        }
                    }
                    if (ctx->GetU64(16) == ctx->GetU64(7))
                    {
                        // The search found nothing, so register 16 held the end index and has to
                        // be reloaded from the frame here.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x4557C8uL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00445BE8(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x60u));
                        // Same activation as in sub_00455638: it sets flag bit 2, moves the old
                        // active index from +108 to +109, records the new index, copies the
                        // selected word into +0x64, and calls sub_004128A0 with 0x58E710.
                        ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0x6Cu));
                        ctx->SetS32(4, 0x590000);
                        ctx->SetU64(2, ctx->GetU64(2) | 4uL);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x54u));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 109u, (byte)ctx->GetU32(5));
                        ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(2));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 108u, (byte)ctx->GetU32(16));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(31, 0x455800uL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x64u, ctx->GetU32(5));
                        sub_004128A0(ctx, ram);
                        reload16 = true;
                    }
                }
            }
        }
        if (reload16)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Advances object register 4 by the float step in register 12. A step of exactly 0.0 does
    /// nothing. Otherwise the accumulator at +0x68 grows by the step. If it is still below the
    /// limit at +0x48, sub_00448630 receives the ratio accumulator/limit. When the accumulator
    /// reaches the limit, sub_00448630 gets 0.0, then sub_004473C8 runs, and the object and its
    /// optional linked record are reset.
    /// </summary>
    public static unsafe void sub_00455818(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x455818, ctx, ram)) return;
        // Float register 2 becomes 0.0 from register 0's bits. It is both the value the step is
        // compared against and the value passed on completion.
        ctx->SetFpuBits(2, ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[2]);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool bcond = ctx->Cop1Condition;
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!bcond)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x68u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x48u));
            // The updated sum is written back before the limit test, so progress is kept whichever
            // branch runs. Example: accumulator 0.5, step 0.25, limit 1.0 gives 0.75 and the ratio
            // branch. A step of 0.5 instead gives 1.0 and the completion branch.
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
            bool bcond2 = ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x68u, ctx->GetFpuBits(0));
            if (bcond2)
            {
                ctx->SetU64(31, 0x45585CuL);
                ctx->SetFpuBits(12, ctx->GetFpuBits(2));
                sub_00448630(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1Cu));
                ctx->SetU64(31, 0x455868uL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_004473C8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
                // Builds the mask 0xFFFFFFF7, which clears only bit 3 of the flag word at +0x60.
                ctx->SetS32(2, -0x10000);
                ctx->SetU64(2, ctx->GetU64(2) | 0xFFF7uL);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x70u));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1Cu, ctx->GetU32(0));
                // The word at +0x70 is a pointer to a linked record, and the release steps below
                // run only when it is non-zero.
                bool noChild = ctx->GetU64(17) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x60u, ctx->GetU32(3));
                if (!noChild)
                {
                    // The record's fields at +0x18, +0xC and +0 are each passed with argument 2.
                    // After that, sub_00412CE0 receives 0x58E710 and the record itself.
                    ctx->SetS32(4, ctx->GetS32(17) + 0x18);
                    ctx->SetU64(31, 0x455894uL);
                    ctx->SetS32(5, 2);
                    sub_004573B0(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(17) + 0xC);
                    ctx->SetU64(31, 0x4558A0uL);
                    ctx->SetS32(5, 2);
                    sub_00457310(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x4558ACuL);
                    ctx->SetS32(5, 2);
                    sub_00457310(ctx, ram);
                    ctx->SetS32(4, 0x590000);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x4558BCuL);
                    ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                    sub_00412CE0(ctx, ram);
                }
                // The link is cleared after those calls, so the object no longer refers to the
                // released record.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x70u, ctx->GetU32(0));
            }
            else
            {
                // Passes the fraction accumulator/limit in float register 12, which is below 1.0
                // here for a positive limit.
                ctx->F[12] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->SetU64(31, 0x4558D8uL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00448630(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003BD250 with the caller's arguments unchanged. Its register 2 result goes to
    /// sub_003BFB58 together with 0x24 and 0. The register 2 result of sub_003BFB58 then goes to
    /// sub_00455A08, so this routine returns that header-initialised pointer in register 2.
    /// </summary>
    public static unsafe void sub_004558F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4558F0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x455900uL);
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, 0x24);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x455910uL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 0x455918uL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00455A08(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Wraps sub_00455A08 in its own frame with the caller's registers unchanged, so control comes
    /// back here before returning.
    /// </summary>
    public static unsafe void sub_00455928(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x455928, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x455938uL);
        sub_00455A08(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards register 4 unchanged to sub_00455A70 with the second argument fixed at 2.
    /// </summary>
    public static unsafe void sub_00455948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x455948, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x455958uL);
        ctx->SetS32(5, 2);
        sub_00455A70(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls through a table whose address is stored in the first word of object register 4. A null
    /// object does nothing.
    /// </summary>
    public static unsafe void sub_00455968(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x455968, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        bool isNull = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!isNull)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, 3);
            // Register 4 is adjusted by the signed halfword at table+0x30, the call target is the
            // word at table+0x34, and register 5 is set to 3.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x30u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x34u));
            uint t1 = ctx->GetU32(3);
            ctx->SetU64(31, 0x455990uL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_004559A0(CpuContext* ctx, byte* ram)
    {
        // Returns the fixed address 0x5B9598 (0x5C0000 - 0x6A68) in register 2, with no memory
        // access.
        if (RuntimeDispatcher.CheckEntry(0x4559A0, ctx, ram)) return;
        ctx->SetS32(2, 0x5C0000);
        ctx->SetS32(2, ctx->GetS32(2) + -0x6A68);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_004559B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4559B0, ctx, ram)) return;
        ctx->SetS32(3, 0x5C0000);
        // The 32-bit add wraps around, so 0x5C0000 + 0xFFFF95A4 reads the word at 0x5B95A4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF95A4u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_004559C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4559C0, ctx, ram)) return;
        ctx->SetS32(3, 0x5C0000);
        // The 32-bit add wraps around, so this reads the word at 0x5B95A8, just past the one
        // sub_004559B0 reads.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF95A8u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_004559D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4559D0, ctx, ram)) return;
        ctx->SetS32(3, 0x5C0000);
        // Reads the halfword at 0x5B95AC, zero-extended to 32 bits.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xFFFF95ACu));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises the header of object register 4: it sets the word at +0x10 to 0x01000000, the
    /// halfword at +12 to 1 and the word at +0 to 0x504F60, then jumps straight into sub_00455A44.
    /// That routine returns through this one's return address.
    /// </summary>
    public static unsafe void sub_00455A08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x455A08, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x10u));
        ctx->SetS32(3, -0x01000000);
        ctx->SetS32(6, 0x01000000);
        ctx->SetS32(5, 0x1FF0000);
        // The masks and OR combine into a constant. Keeping the top byte, setting bit 24, and then
        // keeping only bits 0 to 24 always yields 0x01000000, whatever was stored at +0x10 before.
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetS32(7, 1);
        ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFuL);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
        ctx->SetS32(3, 0x00500000);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 12u, (ushort)ctx->GetU32(7));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
        ctx->SetS32(3, ctx->GetS32(3) + 0x00004F60);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x10u, ctx->GetU32(2));
        // Register 5 gets object+0x14 as the second argument to sub_00455A44, so that routine's
        // register-5 stores land at object+0x18 and +0x1C.
        ctx->SetS32(5, ctx->GetS32(4) + 0x14);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        sub_00455A44(ctx, ram);
    }

    /// <summary>
    /// Zeroes the words at +4, +8 and +0x14 and the halfword at +14 of register 4, then the words
    /// at +8 and +4 of register 5. It returns register 4 in register 2. It moves the stack pointer
    /// down and back up by 0x10 without storing anything there.
    /// </summary>
    public static unsafe void sub_00455A44(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x455A44, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000004u, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000008u, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 14u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000014u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00000008u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00000004u, ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
