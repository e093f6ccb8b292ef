/*
 * Both routines work on the emulated CPU registers and RAM that are passed in as ctx and ram.
 * sub_0037E300 takes a structure pointer in register 4 and walks several arrays inside it. For
 * each non-empty entry it calls a function whose address is loaded from a fixed global word, and
 * it then calls sub_00392970 and sub_0037ED48. sub_0037E600 steps through records between two
 * positions stored in a structure and runs per-record callbacks chosen by a kind word. It clears
 * that word, advances through sub_0037EF58, and finally resets both positions. Both routines
 * reserve a frame through register 29 and save the registers they reuse, plus register 31, into
 * it; they restore all of these before passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects register 4 to point at a structure whose words at +0, +4, +12 through +44, +100,
    /// +148, +152 and +160 it reads; all pointers are guest addresses resolved through Ps2Memory.
    /// </summary>
    public static unsafe void sub_0037E300(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the body is skipped
        // completely, so no frame is built and no registers change here.
        if (RuntimeDispatcher.CheckEntry(0x0037E300u, ctx, ram)) return;
        // Reserves 160 bytes; the nine 128-bit saves and the 64-bit save of register 31 fill
        // offsets 0 through 159 exactly, and the same offsets are read back at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        // The structure pointer is copied into register 17 because the argument registers are
        // overwritten before every call and register 17 is restored on exit.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A word at +100 that is zero skips this call; otherwise it is passed in register 5, with
        // zero in register 4 and a fixed address in register 6.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 100u));
        ctx->SetS32(2, 0x004A0000);
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(6, 0x004E0000);
            // The call target is read from the global word each time rather than cached, so
            // whatever that word holds at this moment is the function that runs.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFF5ACu));
            ctx->SetS32(6, ctx->GetS32(6) + 1240);
            uint target = ctx->GetU32(3);
            // Register 31 is set to the resume address before each call so the callee and OnReturn
            // can tell where control comes back.
            ctx->SetU64(31, 0x0037E350ul);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // The same pattern is repeated for the word at +148, with a different address in register
        // 6.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        ctx->SetS32(2, 0x004A0000);
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(6, 0x004E0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFF5ACu));
            ctx->SetS32(6, ctx->GetS32(6) + 1280);
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x0037E370ul);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Starts the first array walk; the element count sits at +4 and the base pointer at +0,
        // and the array holds 4-byte words.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        // Registers 21, 22 and 23 point at +8, +24 and +32 so that the later halfword counts can
        // be read at +10, +26 and +34.
        ctx->SetS32(21, ctx->GetS32(17) + 8);
        ctx->SetS32(22, ctx->GetS32(17) + 24);
        ctx->SetS32(23, ctx->GetS32(17) + 32);
        // The count is tested as signed, so a zero or negative count skips the loop, which would
        // otherwise run at least once.
        if (ctx->GetS64(2) > 0L)
        {
            ctx->SetS32(19, 0x004A0000);
            ctx->SetS32(18, 0x004E0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            while (true)
            {
                // The byte offset is index times 4; for example index 3 reads the word at base+12.
                ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0xFFFFF5ACu));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(6, ctx->GetS32(18) + 1320);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                uint target = ctx->GetU32(7);
                ctx->SetU64(31, 0x0037E3B8ul);
                // The index is incremented before the call because register 16 survives the call,
                // and the exit test below compares the already-advanced value with the count.
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // The count and base are re-read after each call, so a callee that changes +4 or
                // +0 changes how many entries are visited. With a count of 2 the loop reads
                // base[0] and base[1] and then stops once the index reaches 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
        }
        // The second walk takes its count from +16 and its base from +20; register 18 is the index
        // and register 16 is a byte offset into 28-byte records.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetS64(2) > 0L)
        {
            ctx->SetS32(20, 0x004A0000);
            ctx->SetS32(19, 0x004E0000);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            while (true)
            {
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xFFFFF5ACu));
                ctx->SetS32(6, ctx->GetS32(19) + 1360);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                // Only the first word of each 28-byte record is passed as register 5.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x0037E408ul);
                // The offset grows by 28 per record, so records are read at base+0, base+28,
                // base+56 and so on.
                ctx->SetS32(16, ctx->GetS32(16) + 28);
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            }
        }
        // The third count is an unsigned halfword at +10. It is read once into register 18 and not
        // re-read inside the loop, unlike the first two walks.
        ctx->SetZ32(18, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 2u));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            ctx->SetS32(20, 0x004A0000);
            ctx->SetS32(19, 0x004E0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            while (true)
            {
                ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // Null entries are skipped without a call, but the global function pointer is
                // loaded on every pass either way.
                bool isEmpty = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xFFFFF5ACu));
                if (!isEmpty)
                {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0037E450ul);
                    ctx->SetS32(6, ctx->GetS32(19) + 1416);
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            }
        }
        // Same walk for the halfword count at +26 and the word array whose base is at +28.
        ctx->SetZ32(18, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 2u));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            ctx->SetS32(20, 0x004A0000);
            ctx->SetS32(19, 0x004E0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            while (true)
            {
                ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool isEmpty = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xFFFFF5ACu));
                if (!isEmpty)
                {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0037E498ul);
                    ctx->SetS32(6, ctx->GetS32(19) + 1464);
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            }
        }
        // Same walk for the halfword count at +34 and the word array whose base is at +36.
        ctx->SetZ32(18, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(23) + 2u));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            ctx->SetS32(20, 0x004A0000);
            ctx->SetS32(19, 0x004E0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            while (true)
            {
                ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool isEmpty = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xFFFFF5ACu));
                if (!isEmpty)
                {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0037E4E0ul);
                    ctx->SetS32(6, ctx->GetS32(19) + 1512);
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            }
        }
        // A non-zero word at +40 is handed to sub_00392970 with zero in register 5; a zero word
        // skips the call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x0037E504ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            RecompiledFunctions.sub_00392970(ctx, ram);
        }
        // sub_0037ED48 is called unconditionally with the word at +152 in register 4.
        ctx->SetU64(31, 0x0037E50Cul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
        RecompiledFunctions.sub_0037ED48(ctx, ram);
        // The last walk covers 32-byte records whose count is at +160 and whose base is at +44;
        // register 5 carries the record index into the loop.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetS64(2) > 0L)
        {
            ctx->SetS32(30, 0x004A0000);
            ctx->SetS32(23, 0x004E0000);
            // The record offset is index shifted left by 5; for example index 2 gives offset 64.
            ctx->SetS32(3, (int)(ctx->GetU32(5) << 5));
            while (true)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Register 21 keeps index+1 across the calls, because register 5 is reused as an
                // argument.
                ctx->SetS32(21, ctx->GetS32(5) + 1);
                // A record whose first word is zero is skipped entirely, including its inner list.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // The record's word at +4 becomes register 5 for the per-record call.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0xFFFFF5ACu));
                    ctx->SetS32(6, ctx->GetS32(23) + 1560);
                    // The inner-loop counter is cleared before the call because register 16 is
                    // preserved across it.
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0037E55Cul);
                    ctx->SetS32(22, 0x004A0000);
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // The base at +44 is re-read after the call, and the inner count at record+20
                    // is read once as the loop bound held in register 18.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    if (ctx->GetS64(18) > 0L)
                    {
                        ctx->SetS32(20, 0x004E0000);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                        while (true)
                        {
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0xFFFFF5ACu));
                            ctx->SetS32(6, ctx->GetS32(20) + 1616);
                            // Register 3 ends up at record+20, where the inner count lives; the
                            // inner array base is the word 8 bytes further on, at record+28.
                            ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                            ctx->SetS32(3, ctx->GetS32(3) + 20);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                            // The element index is (count − counter − 1), so the inner array is
                            // visited from last to first. With a count of 3, counter values 0, 1
                            // and 2 pick elements 2, 1 and 0. The count used here is re-read from
                            // memory, while the bound stays as first loaded.
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                            uint innerTarget = ctx->GetU32(7);
                            ctx->SetU64(31, 0x0037E5ACul);
                            // The −4 offset turns (count − counter) × 4 into the address of the
                            // element one slot lower.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu));
                            RuntimeDispatcher.CallIndirect(innerTarget, ctx, ram);
                            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                        }
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
                // The saved next index is moved back into register 5, and the loop continues while
                // it is less than the freshly re-read count at +160.
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL);
                ctx->SetS32(3, (int)(ctx->GetU32(5) << 5));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            }
        }
        // The saved registers are reloaded from the same frame offsets they were written to, and
        // the frame is then released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // Control returns through the dispatcher using the restored return address rather than by
        // falling back to a caller directly.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a structure in register 4 whose word at +4 is the current record and whose word at +8
    /// is the stop position, and processes records until the stop position is reached.
    /// </summary>
    public static unsafe void sub_0037E600(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry, nothing else in this method
        // runs.
        if (RuntimeDispatcher.CheckEntry(0x0037E600u, ctx, ram)) return;
        // Reserves 144 bytes: eight 128-bit saves at 16 through 143 and register 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // When the current position equals the stop position at entry, no record is processed and
        // only the final reset runs.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(21, 0x004E0000);
        if (ctx->GetU64(16) != ctx->GetU64(2))
        {
            ctx->SetS32(20, 0x004E0000);
            // Registers 19 and 18 hold the two argument addresses so they can be reloaded into
            // registers 5 and 6 after a call overwrites them; registers 23 and 22 hold the kind
            // values 1 and 2.
            ctx->SetS32(19, ctx->GetS32(21) + 1672);
            ctx->SetS32(18, ctx->GetS32(20) + 744);
            ctx->SetS32(23, 1);
            ctx->SetS32(22, 2);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetS32(5, ctx->GetS32(21) + 1672);
                // Each record's first word selects the action: 1 means one callback, 2 means two
                // callbacks, and any other value means none.
                if (ctx->GetU64(2) == ctx->GetU64(23))
                {
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    ctx->SetS32(6, ctx->GetS32(20) + 744);
                    ctx->SetS32(7, 1655);
                    // The object's word at +8 points to a table. The table supplies a signed
                    // 16-bit adjustment at +16 and a function address at +20.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0037E680ul);
                    // The function receives the object address plus that adjustment; for example
                    // an object at 0x1000 with a halfword of 0xFFF8 (−8) passes 0x0FF8 in register
                    // 4.
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // The kind word is cleared after the callback, so a record is not treated as
                    // kind 1 again if it is reached a second time.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                }
                else if (ctx->GetU64(2) == ctx->GetU64(22))
                {
                    // Kind 2 applies the same table call first to the object at +8 and then to the
                    // object at +12, passing a different constant in register 7 for each.
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(7, 1659);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    uint firstTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0037E6B4ul);
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                    // Registers 5 and 6 are reloaded from 19 and 18 because the first call may
                    // have changed them.
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(7, 1660);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    uint secondTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0037E6D8ul);
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                }
                else
                {
                    // Records of any other kind only have their kind word cleared.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                }
                // sub_0037EF58 receives the structure in register 4 and the current record in
                // register 5; its result in register 2 becomes the next record.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0037E6E8ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                RecompiledFunctions.sub_0037EF58(ctx, ram);
                // The stop position at +8 is re-read after each step, so a change made during the
                // callbacks moves the end point; the loop stops when the next record equals it
                // exactly.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                if (ctx->GetU64(16) == ctx->GetU64(3)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        // After the walk, or when it was skipped, both +4 and +8 are set to the word at +0, so the
        // current and stop positions become equal.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // Returns through the dispatcher after register 29 has been restored to its value on
        // entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
