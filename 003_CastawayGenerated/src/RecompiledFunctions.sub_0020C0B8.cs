/*
 * Switches the structure whose address arrives in register 4 over to the record whose address
 * arrives in register 5, rebuilding its per-record tables. The code runs on emulated CPU state.
 * Registers 16–22 and the return address in 31 are saved in a 128-byte frame in emulated RAM.
 * Every exit path restores them and passes register 31 to RuntimeDispatcher.OnReturn. Nothing else
 * happens when register 5 is zero or already equals the pointer at offset 332. Otherwise the steps
 * run in order: reset the record returned by sub_0020E748, fill the block at offset 324 once,
 * replace and zero the tables at offsets 328 and 312, then record the new pointer and copy its
 * fields to a fixed address.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0020C0B8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports it has handled this entry address, the function returns
            // before touching the stack, so no frame exists and nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x0020C0B8, ctx, ram)) return;
            // Register 29 is the stack pointer. The 128-byte frame holds seven 128-bit saves at
            // offsets 16–112 and the 64-bit return address at offset 0, and it must be popped by
            // the same amount at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
            // Adding register 0 is a plain copy, since register 0 reads as zero. Registers 19 and
            // 20 keep the two incoming pointers alive across the calls below.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
            bool b = (ctx->GetU64(20) == ctx->GetU64(0));
            // The return address is saved because the nested calls below overwrite register 31
            // with their own link values.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!b)
            {
                // Offset 332 holds the currently active record. The early exit when it already
                // equals the new one makes repeated calls with the same pointer cheap no-ops.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 332));
                bool c = (ctx->GetU64(2) == ctx->GetU64(20));
                // On the "already active" path register 16 is reloaded here. The other path
                // reloads it after the rebuild, because it reuses register 16 as a scratch
                // pointer.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
                if (!c)
                {
                    // These counts are read before any call because the rest of the function
                    // depends on them. Register 21 is the old record's field at offset 24, used to
                    // walk the old table at 312. Register 22 is the new record's field at 24, the
                    // new size of table 312. Register 18 is the new record's field at 28, the new
                    // size of table 328.
                    ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28));
                    // Before each call register 31 is set to the address after that call site,
                    // matching the link register a MIPS call leaves behind.
                    ctx->SetU64(31, 0x0020C104);
                    ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
                    sub_0020E748(ctx, ram);
                    // The value sub_0020E748 returns is treated as a record pointer. Its fields at
                    // 0, 20, 24 and 28 end up zero whichever branch runs.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0020C110);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00252400(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x0020C124);
                        // Only a non-zero word at offset 0 is passed on. sub_003BF780's result and
                        // that word become the two arguments of sub_003BFF60, and then the word is
                        // cleared.
                        sub_003BF780(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(31, 0x0020C130);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
                    // The block at offset 324 is filled in only while its field at 28 is zero.
                    // Once this path sets that field to 1, later calls skip straight to reading
                    // offset 328.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 324));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 328));
                    }
                    else
                    {
                        // Offset 12 of the block is pointed at the new record. Offsets 4 and 8
                        // receive the results of sub_003BFC60 and sub_003BFB58, each followed by
                        // sub_0047C480 with arguments (result, 0, byte count).
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(0));
                        ctx->SetU64(31, 0x0020C164);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(20));
                        sub_00252400(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
                        ctx->SetU64(31, 0x0020C170);
                        // The new record's field at 12 is scaled by 4 into a byte count for 32-bit
                        // entries. For example, 10 entries give 40 bytes.
                        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0020C188);
                        // Arguments are passed in registers 4 through 8, as the other calls in
                        // this function also do.
                        ctx->SetS32(6, 4);
                        sub_003BFC60(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0020C19C);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
                        sub_0047C480(ctx, ram);
                        ctx->SetU64(31, 0x0020C1A4);
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0020C1B8);
                        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                        sub_003BFB58(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
                        ctx->SetU64(31, 0x0020C1D0);
                        ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                        sub_0047C480(ctx, ram);
                        // Offset 0 keeps its existing non-zero value. When it is zero,
                        // sub_003BFC60 is asked for an 8192/64 result and that result is stored
                        // even when it is zero.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        bool d = (ctx->GetU64(3) != ctx->GetU64(0));
                        ctx->SetS32(2, 1);
                        bool skipStore = false;
                        if (!d)
                        {
                            ctx->SetU64(31, 0x0020C1E4);
                            sub_003BF780(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, 8192);
                            ctx->SetS32(6, 64);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0020C1FC);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003BFC60(ctx, ram);
                            bool e = (ctx->GetU64(2) != ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                            // A zero result leaves status 2 at offset 16 and skips the store
                            // below, so offset 28 stays zero and the block is set up again on the
                            // next call.
                            if (!e)
                            {
                                ctx->SetS32(2, 2);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(2));
                                skipStore = true;
                            }
                            else
                            {
                                ctx->SetS32(2, 1);
                            }
                        }
                        // This path runs both when offset 0 was already set and when the new value
                        // is non-zero. It marks the block as ready with 0 at offset 16 and 1 at
                        // offset 28.
                        if (!skipStore)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(2));
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 328));
                    }
                    // An existing table at offset 328 goes to sub_003C0540 before sub_003C0418
                    // supplies one sized at 4 bytes per entry of the new count in register 18.
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)ctx->GetU32(18) << 2);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x0020C230);
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(4, (int)ctx->GetU32(18) << 2);
                    }
                    ctx->SetU64(31, 0x0020C23C);
                    // Register 17 holds the byte size for table 312 and must survive the calls and
                    // loops until that table is replaced.
                    ctx->SetS32(17, (int)ctx->GetU32(22) << 2);
                    sub_003C0418(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 328, ctx->GetU32(2));
                    bool g = (ctx->GetU64(18) == ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // The do-while writes before it tests, so the count-zero check here stops it
                    // from clearing a word in an empty table. For a count of 3, words at +0, +4
                    // and +8 are zeroed.
                    if (!g)
                    {
                        bool h;
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 328));
                            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            // The loop bound uses an unsigned 64-bit compare of the incremented
                            // index against the count.
                            ctx->SetU64(4, (ctx->GetU64(5) < ctx->GetU64(18)) ? 1UL : 0UL);
                            h = (ctx->GetU64(4) != ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                        } while (h);
                    }
                    // Each non-zero entry of the old table at 312, counted by the old record's
                    // field at 24, goes to sub_003C0540. The entries are handled before the table
                    // itself.
                    bool i = (ctx->GetU64(21) == ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!i)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                        while (true)
                        {
                            // The table base is re-read from offset 312 on every pass, not cached
                            // across the call to sub_003C0540.
                            ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            bool j = (ctx->GetU64(4) == ctx->GetU64(0));
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            if (!j)
                            {
                                ctx->SetU64(31, 0x0020C28C);
                                sub_003C0540(ctx, ram);
                            }
                            ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(21)) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                        }
                    }
                    // The old table pointer at 312 is handled only when non-zero, and then
                    // replaced by a table of register-17 bytes, one 32-bit slot per entry of the
                    // new count.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x0020C2AC);
                        sub_003C0540(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    ctx->SetU64(31, 0x0020C2B8);
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003C0418(ctx, ram);
                    bool k = (ctx->GetU64(22) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 312, ctx->GetU32(2));
                    // Each slot of the new table receives its own 24-byte result from
                    // sub_003C0418, and those six words are cleared.
                    if (!k)
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                        while (true)
                        {
                            ctx->SetS32(17, (int)ctx->GetU32(18) << 2);
                            ctx->SetS32(4, 24);
                            ctx->SetU64(31, 0x0020C2D8);
                            ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(16));
                            sub_003C0418(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                            ctx->SetS32(7, ctx->GetS32(18) + 1);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            bool l;
                            do
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                                ctx->SetS32(4, (int)ctx->GetU32(6) << 2);
                                ctx->SetS32(6, ctx->GetS32(6) + 1);
                                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                                // The index in register 6 runs 0 to 5, so the writes land at
                                // offsets 0, 4, …, 20 of the slot's block, exactly 24 bytes.
                                ctx->SetU64(5, (ctx->GetS64(6) < 6L) ? 1UL : 0UL);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                                l = (ctx->GetU64(5) != ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
                            } while (l);
                            // Register 7 was set to index+1 after the inner call, so the outer
                            // index advances even though the call overwrites other argument
                            // registers.
                            ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
                            ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(22)) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312));
                        }
                    }
                    // The new record only becomes current after both tables are rebuilt. Until
                    // then, offset 332 still names the old one.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 332, ctx->GetU32(20));
                    // This fixed base is rebuilt before each store because registers 2 and 3 are
                    // reused. Four fields of the new record (28, 32, 36, 24) are copied to
                    // consecutive words at +10168 through +10180.
                    ctx->SetS32(2, 4784128);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 304));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32));
                    // This is an unsigned test of the new record's field at 24 against the value
                    // at offset 304 plus one. For example, with 304 holding 5, a field of 3 or 5
                    // clears offset 304, while 6 leaves it unchanged.
                    ctx->SetU64(4, (ctx->GetU64(6) < ctx->GetU64(4)) ? 1UL : 0UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10168, ctx->GetU32(3));
                    ctx->SetS32(2, 4784128);
                    ctx->SetS32(3, 4784128);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10176, ctx->GetU32(5));
                    ctx->SetS32(2, 4784128);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10180, ctx->GetU32(7));
                    bool m = (ctx->GetU64(4) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10172, ctx->GetU32(6));
                    if (!m)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 304, ctx->GetU32(0));
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
                }
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            }
            // The saved registers are reloaded from the same offsets they were stored at. This
            // matters because the caller relies on registers 16–22 being unchanged.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            // Control returns through the dispatcher with the restored link address, not with a
            // direct C# return target.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
