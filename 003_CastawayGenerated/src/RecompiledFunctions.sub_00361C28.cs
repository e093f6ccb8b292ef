/*
 * Consumes a byte stream of key-stamped records and keeps a list of 8-byte {object, state} entries
 * in step with it. Both are reached through a global record at 5439488 - 26336, called G below;
 * its words at +0, +4, +8 and +16 act as stream base, cursor, stream length and counter, and the
 * word at +40 points to the list header. Each pass first checks that every list entry is in state
 * 2 or 4. It then handles every record whose 32-bit key is not above the counter: kinds 0 and 1
 * forward a word to sub_0037D900, kind 2 marks a matching entry or appends a new one, and kind 3
 * may call a handler through a stored address. When the stream is used up its base and cursor are
 * cleared; otherwise a second list check and a chain of status calls decide whether to advance the
 * counter and run another pass, or to call sub_003981F0 and return. Callee-saved vector registers
 * and the return address are spilled to a 464-byte frame on entry and reloaded on every exit path.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// RuntimeDispatcher.CheckEntry gets first chance at address 0x00361C28. When it reports true
    /// the body is skipped entirely, so no frame is pushed and no register is touched here.
    /// Register 29 serves as the stack pointer for the frame below, and register 31 holds the
    /// return address that OnReturn receives at the end.
    /// </summary>
    public static unsafe void sub_00361C28(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x00361C28, ctx, ram)) return;
        // Reserves a 464-byte frame. Offsets 0 to 299 hold locals (scan iterators, the object
        // built from a kind-2 payload, temporary list entries, saved slot addresses and indices),
        // and 304 to 463 hold the spilled registers. The same 464 is added back just before
        // OnReturn, so every path out must reach that restore.
        ctx->SetS32(29, ctx->GetS32(29) + -464);
        // 5439488 is the high base reused for nearly every global below. Adding -26336 forms G =
        // 5413152, and the other globals are reached as G plus or minus a small offset.
        ctx->SetS32(2, 5439488);
        // Registers 16 to 23 and 30 are saved as full 128-bit values and register 31 as 64 bits,
        // because the body uses all of them as loop variables and pointers that must survive the
        // many calls it makes.
        Write128(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetVec(16));
        ctx->SetS32(5, ctx->GetS32(2) + -26336);
        Write128(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(23));
        Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(30));
        Write64(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetU64(31));
        // 4294940960 is 2^32 - 26336, so the 32-bit address wraps to 5439488 - 26336 = G. This
        // reads G+0, the stream base, which is the same word that is cleared once the stream has
        // been fully consumed.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294940960u));
        // G+16 is the counter that record keys are compared against. Its value plus one is kept at
        // sp+272, so the outer loop can tell when a pass has advanced the counter by exactly one.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5) + 16u));
        ctx->SetS32(2, ctx->GetS32(4) + 1);
        // A zero stream base means nothing is pending. The whole body is then skipped and only the
        // register restore runs.
        bool cond1 = ctx->GetU64(3) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU32(2));
        if (!cond1)
        {
            bool cond2 = ctx->GetU64(4) == ctx->GetU64(2);
            // Register 16 is reloaded before the branch because the exit to L20 skips the shared
            // reload of register 16 further down, and without this it would return holding a stale
            // value.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 448u));
            if (cond2) { goto L20; }
            ctx->SetS32(3, 5439488);
            bool loop1;
            do
            {
                // 4294941000 is 2^32 - 26296, so this loads the word at G+40, the pointer to the
                // list header. The header keeps the entry count at +0, the capacity at +4 and the
                // data pointer at +8, and each entry is 8 bytes: an object at +0 and a state word
                // at +4.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294941000u));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 8u));
                // The end pointer is data + count*8. With 3 entries at data 4096, the end is 4096
                // + 24 = 4120. Begin and end are written into several frame slots that are used as
                // iterator pairs by the scan below.
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                // Register 5 is the current entry pointer for the first scan. The same begin
                // address goes to sp+0, which the loop advances. Later in the pass, sp+0 is reused
                // as the first word of the object built from a kind-2 payload.
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                // Count and data are read again after the first copies, so the end bound matches
                // the list exactly as it is when the scan starts.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
                Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                // An empty list, where begin equals end, skips the scan and counts as a pass.
                bool cond3 = ctx->GetU64(5) == ctx->GetU64(2);
                Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                if (!cond3)
                {
                    bool loop2;
                    do
                    {
                        // Reads the state word at entry+4. States 4 and 2 let the scan continue.
                        // Any other state clears register 2 and leaves through L0 with the check
                        // failed, so one bad entry is enough to stop record processing for this
                        // pass.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetS32(5, 4);
                        bool cond4 = ctx->GetU64(2) == ctx->GetU64(5);
                        ctx->SetS32(6, 2);
                        if (!cond4)
                        {
                            bool cond5 = ctx->GetU64(2) != ctx->GetU64(6);
                            // Register 2 is cleared before the branch, so the failing path reaches
                            // L0 already holding zero.
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (cond5) { goto L0; }
                        }
                        // Advances the iterator at sp+0 by one 8-byte entry and rebuilds the end
                        // from the header on every step. The scan therefore stops on the count as
                        // it is read at that moment, not on a bound saved earlier.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(2, ctx->GetS32(2) + 8);
                        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8u));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                        Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                        Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
                        Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                        loop2 = ctx->GetU64(5) != ctx->GetU64(3);
                        Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
                    } while (loop2);
                }
                // Reached only when every entry was in state 2 or 4, or the list was empty.
                // Register 2 = 1 marks the check as passed.
                ctx->SetS32(2, 1);
            L0: ;
                // If the check failed, no records are consumed this pass, and control goes
                // straight to the stream-exhaustion test after the record loop.
                bool cond6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
                if (!cond6)
                {
                    // Register 30 points at sp+80, the temporary list entry that is built when a
                    // kind-2 record has to be appended.
                    ctx->SetS32(30, ctx->GetS32(29) + 80);
                    ctx->SetS32(2, ctx->GetS32(2) + -26336);
                    // Loads the cursor from G+4 into register 7 and the counter from G+16 into
                    // register 6, then enters the record loop at L14, so the key is tested before
                    // any record is handled.
                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    int always1 = 1;
                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2) + 16u));
                    if (always1 != 0) { goto L14; }
                L1: ;
                    // Each record starts with a 4-byte key. Register 8 points just past it, and
                    // the cursor in G+4 is moved to the same place before the kind is decoded, so
                    // every path below begins from an already advanced cursor.
                    ctx->SetS32(8, ctx->GetS32(7) + 4);
                    ctx->SetS32(3, ctx->GetS32(3) + -26336);
                    ctx->SetS32(4, 2);
                    Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(8));
                    // The low two bits of the byte after the key select the record kind. A byte of
                    // 0x06 gives kind 2, which goes to the block after this one; kind 3 goes to
                    // L10; kinds 0 and 1 take the word-forwarding path below.
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(7) + 4u));
                    ctx->SetU64(3, ctx->GetU64(2) & 3ul);
                    bool cond7 = ctx->GetU64(3) == ctx->GetU64(4);
                    // Register 2 is set before the branch to 1 when the kind is 0 or 1, and the
                    // next test uses it.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 3L) ? 1 : 0));
                    if (!cond7)
                    {
                        bool cond8 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(5, 3);
                        if (!cond8)
                        {
                            // The kind is neither 2 nor below 3 here, so this compares it with 3
                            // and sends a kind-3 record to L10 with register 3 already holding the
                            // high base.
                            bool cond9 = ctx->GetU64(3) == ctx->GetU64(5);
                            ctx->SetS32(3, 5439488);
                            if (cond9) { goto L10; }
                            int always2 = 1;
                            ctx->SetS32(3, ctx->GetS32(3) + -26336);
                            if (always2 != 0) { goto L13; }
                        }
                        bool cond10 = ctx->GetS64(3) < 0L;
                        ctx->SetS32(6, 5439488);
                        if (cond10) { goto L11; }
                        // Rebuilds the 32-bit little-endian word that starts at the kind byte,
                        // record offset 4. Bytes 4, 5, 6 and 7 are ORed in at shifts 0, 8, 16 and
                        // 24, so the bytes 01 02 03 04 give 0x04030201. The kind bits stay in the
                        // low byte of the forwarded value.
                        ctx->SetZ32(4, (uint)Read8(ctx, ram, ctx->GetU32(8) + 1u));
                        ctx->SetZ32(5, (uint)Read8(ctx, ram, ctx->GetU32(7) + 4u));
                        ctx->SetS32(4, (int)(ctx->GetU32(4) << 8));
                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(8) + 2u));
                        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(4));
                        ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(8) + 3u));
                        // 4294940984 wraps to G+24. That word becomes the first argument of
                        // sub_0037D900, and the assembled word becomes the second.
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(6) + 4294940984u));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                        ctx->SetS32(6, 5439488);
                        // Kind-0 and kind-1 records are 8 bytes long. The cursor moves from the
                        // start of the record to start+8 before the call, so the callee sees the
                        // stream already advanced past this record.
                        ctx->SetS32(7, ctx->GetS32(7) + 8);
                        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 24));
                        ctx->SetS32(6, ctx->GetS32(6) + -26336);
                        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(3));
                        // Register 31 gets the address that follows this call site. It is the same
                        // register this method passes to OnReturn when it exits.
                        ctx->SetU64(31, 0x00361DC8UL);
                        Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(7));
                        sub_0037D900(ctx, ram);
                        // After the call, control rejoins the record loop through L12. L12
                        // rebuilds G and reloads the cursor and counter from memory instead of
                        // keeping them in registers across the call.
                        int always3 = 1;
                        ctx->SetS32(3, 5439488);
                        if (always3 != 0) { goto L12; }
                    }
                    ctx->SetS32(2, 5439488);
                    // A kind-2 payload starts at record offset 5, after the key and kind byte. The
                    // cursor is set there and the payload address is passed to sub_0047CA6C.
                    ctx->SetS32(16, ctx->GetS32(7) + 5);
                    ctx->SetS32(2, ctx->GetS32(2) + -26336);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00361DE8UL);
                    Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(16));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetS32(4, 5439488);
                    // The cursor then moves forward by the callee's result plus one. A result of 5
                    // moves it from record offset 5 to offset 11, which is where the next record
                    // is expected.
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    ctx->SetS32(4, ctx->GetS32(4) + -26336);
                    ctx->SetS32(6, 5439488);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    ctx->SetS32(6, ctx->GetS32(6) + -26336);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetU64(31, 0x00361E14UL);
                    Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(3));
                    // sub_003B5168 receives the frame base in register 4 and the payload address
                    // in register 5, and fills the object at sp+0. The first word of that object
                    // is later used at L9 as a pointer to a 16-bit count.
                    sub_003B5168(ctx, ram);
                    ctx->SetS32(2, 5439488);
                    // For the rest of this record, register 17 keeps the address of the frame
                    // object and register 20 keeps the list header, both reloaded from stable
                    // places so they survive the calls below.
                    ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(20, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294941000u));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // Iterator pairs at sp+48 to sp+84 are set to the begin and end of the list,
                    // computed as in the state scan.
                    Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                    Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
                    Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(3));
                    Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(3));
                    Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(3));
                    Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(2));
                    Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
                    // An empty list skips the search and goes straight to the lookup that creates
                    // a new entry.
                    bool cond11 = ctx->GetU64(4) == ctx->GetU64(2);
                    Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(2));
                    if (!cond11)
                    {
                        bool loop3;
                        do
                        {
                            ctx->SetU64(31, 0x00361E78UL);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            // sub_003643B8 compares the current entry (register 4) with the frame
                            // object (register 5). A nonzero result ends the search at this entry.
                            sub_003643B8(ctx, ram);
                            bool cond12 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 48u));
                            if (!cond12)
                            {
                                // A matching entry in state 2 is moved to state 3; an entry in any
                                // other state is left as it is. Either way the record is finished,
                                // and control goes to L8 to release the frame object without
                                // appending anything.
                                ctx->SetS32(4, 2);
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                bool cond13 = ctx->GetU64(2) != ctx->GetU64(4);
                                ctx->SetS32(5, 3);
                                if (cond13) { goto L8; }
                                int always4 = 1;
                                Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(5));
                                if (always4 != 0) { goto L8; }
                            }
                            // No match yet: the iterator at sp+48 moves on by 8 and the end is
                            // rebuilt from the header, as in the first scan.
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 48u));
                            ctx->SetS32(2, ctx->GetS32(2) + 8);
                            Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                            Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(2));
                            Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(3));
                            Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                            loop3 = ctx->GetU64(4) != ctx->GetU64(3);
                            Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
                        } while (loop3);
                    }
                    ctx->SetS32(2, 5439488);
                    // No entry matched. sub_003978A0 gets an out slot at sp+64, the word at G+32
                    // (4294940992 wraps to that offset) and the frame object. The value it leaves
                    // at sp+64 decides which state the new entry gets.
                    ctx->SetS32(4, ctx->GetS32(29) + 64);
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294940992u));
                    ctx->SetU64(31, 0x00361EE4UL);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003978A0(ctx, ram);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    bool cond14 = ctx->GetU64(4) == ctx->GetU64(0);
                    // Register 16 = 1 when that value is nonzero. It is kept in a saved register
                    // because the two calls below overwrite register 2.
                    ctx->SetU64(16, (ulong)((ctx->GetU64(0) < ctx->GetU64(4)) ? 1 : 0));
                    if (!cond14)
                    {
                        ctx->SetU64(31, 0x00361EF8UL);
                        // For a nonzero value, sub_00399D98 is queried first, and sub_00399DA8 is
                        // called with the same value only when that query returns zero.
                        sub_00399D98(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x00361F08UL);
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 64u));
                            sub_00399DA8(ctx, ram);
                        }
                    }
                    // A nonzero lookup value appends an entry with state 3 in this block. A zero
                    // value takes the block after it, which appends an entry with state 1.
                    bool cond15 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                    if (!cond15)
                    {
                        ctx->SetU64(31, 0x00361F18UL);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        // sub_003642B0 builds the temporary entry at sp+80 from the frame object,
                        // and its state word at sp+84 is then set to 3.
                        sub_003642B0(ctx, ram);
                        // sp+256 and sp+260 hold the begin and end of the one-entry source range
                        // from sp+80 to sp+88. sp+276 and sp+280 keep the addresses of those two
                        // slots, so later steps can read them back after registers are reused.
                        ctx->SetS32(6, ctx->GetS32(29) + 0x100);
                        ctx->SetS32(2, ctx->GetS32(29) + 0x104);
                        Write32(ctx, ram, ctx->GetU32(29) + 276u, ctx->GetU32(6));
                        ctx->SetS32(3, 3);
                        Write32(ctx, ram, ctx->GetU32(29) + 280u, ctx->GetU32(2));
                        ctx->SetS32(4, ctx->GetS32(29) + 0x58);
                        Write32(ctx, ram, ctx->GetU32(30) + 4u, ctx->GetU32(3));
                        // Register 8 is the number of entries to insert: (sp+88 - sp+80) >> 3 = 1.
                        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(30));
                        Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU32(30));
                        ctx->SetS32(8, ctx->GetS32(2) >> 3);
                        ctx->SetS32(21, ctx->GetS32(29) + 0x60);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                        Write32(ctx, ram, ctx->GetU32(29) + 260u, ctx->GetU32(4));
                        // The insert position is the current end, data + count*8. It is written to
                        // the iterator slots at sp+96 to sp+116 so both insert paths can start
                        // from it.
                        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(3));
                        Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(3));
                        Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(3));
                        Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(6));
                        Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(6));
                        bool cond16 = ctx->GetU64(8) == ctx->GetU64(0);
                        Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(6));
                        if (!cond16)
                        {
                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(20)));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 4u));
                            // Register 22 is the size after insertion, count + 1. If it is
                            // strictly below the capacity at +4, the entry is placed in the
                            // existing storage; otherwise the growth path after this block runs. A
                            // list holding 4 entries with capacity 5 therefore grows, because 5 is
                            // not below 5.
                            ctx->SetS32(22, ctx->GetS32(5) + ctx->GetS32(8));
                            ctx->SetU64(2, (ulong)((ctx->GetS64(22) < ctx->GetS64(3)) ? 1 : 0));
                            bool cond17 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)(ctx->GetU32(5) << 3));
                            if (!cond17)
                            {
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(3));
                                Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(3));
                                Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(2));
                                Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
                                // If the insert position equals the end, the source entries are
                                // copied directly into the free slots past the end, and no
                                // existing entry has to move.
                                bool cond18 = ctx->GetU64(6) != ctx->GetU64(2);
                                Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
                                if (!cond18)
                                {
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                                    ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                    ctx->SetU64(19, ctx->GetU64(30) + ctx->GetU64(0));
                                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                                    ctx->SetS32(23, (int)(ctx->GetU32(22) << 3));
                                    // Loop4 runs unless the source range is empty. It walks the
                                    // source with register 19 and the destination with register
                                    // 18, calling sub_00364340(destination, source) and then
                                    // copying the state word, 8 bytes per step.
                                    bool cond19 = ctx->GetU64(30) == ctx->GetU64(21);
                                    ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(2));
                                    if (!cond19)
                                    {
                                        bool loop4;
                                        do
                                        {
                                            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x00361FDCUL);
                                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_00364340(ctx, ram);
                                            ctx->SetS32(19, ctx->GetS32(19) + 8);
                                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                            ctx->SetS32(18, ctx->GetS32(18) + 8);
                                            loop4 = ctx->GetU64(19) != ctx->GetU64(21);
                                            Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                                        } while (loop4);
                                    }
                                    ctx->SetU64(31, 0x00361FF8UL);
                                    ctx->SetS32(4, ctx->GetS32(29) + 144);
                                    // sub_00364268 prepares a scratch entry at sp+144, whose state
                                    // is zeroed. The scratch is then copied into the slot at index
                                    // new-size, just past the last inserted entry, and is
                                    // destroyed with sub_003642D0 using argument 2.
                                    sub_00364268(ctx, ram);
                                    Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(0));
                                    ctx->SetS32(5, ctx->GetS32(29) + 144);
                                    ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                    ctx->SetS32(16, ctx->GetS32(23) + ctx->GetS32(16));
                                    ctx->SetU64(31, 0x00362010UL);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00364340(ctx, ram);
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 148u));
                                    ctx->SetS32(4, ctx->GetS32(29) + 144);
                                    ctx->SetS32(5, 2);
                                    ctx->SetU64(31, 0x00362024UL);
                                    Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                                    sub_003642D0(ctx, ram);
                                    int always5 = 1;
                                    // Storing register 22 in the header commits the new count only
                                    // after every new entry has been written.
                                    Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(22));
                                    if (always5 != 0) { goto L4; }
                                }
                                // This path handles an insert position before the end. Each
                                // LoadDouble/StoreDouble pair copies 8 bytes through unaligned
                                // accesses; together with the word at +8, they move a 12-byte
                                // iterator triple, here from sp+96 to sp+144.
                                LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 103u);
                                LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 96u);
                                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 104u));
                                StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 151u);
                                StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 144u);
                                Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(5));
                                // Register 8 becomes the inserted size in bytes and register 23
                                // the new count in bytes, both used to place the moved tail and
                                // the scratch slot.
                                ctx->SetS32(8, (int)(ctx->GetU32(8) << 3));
                                ctx->SetS32(23, (int)(ctx->GetU32(22) << 3));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 144u));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(3));
                                Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetU32(2));
                                ctx->SetS32(7, ctx->GetS32(2) + -8);
                                Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(2));
                                Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(2));
                                Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(3));
                                // Register 18 = number of entries from the insert position to the
                                // end, (end - position) >> 3. With end 4120 and position 4104,
                                // that is 2.
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 96u));
                                ctx->SetS32(18, ctx->GetS32(2) >> 3);
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20)));
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                                Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU32(4));
                                Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetU32(3));
                                ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(4));
                                Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetU32(3));
                                ctx->SetS32(5, ctx->GetS32(5) >> 3);
                                Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(4));
                                ctx->SetS32(5, (int)(ctx->GetU32(5) << 3));
                                Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetU32(4));
                                // Register 17 is set to the last destination slot: position +
                                // inserted bytes + tail bytes - 8. The tail is moved from back to
                                // front, so no source entry is overwritten before it has been
                                // copied.
                                ctx->SetS32(3, (int)(ctx->GetU32(18) << 3));
                                ctx->SetS32(18, ctx->GetS32(18) + -1);
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(7));
                                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                                ctx->SetS32(17, ctx->GetS32(8) + ctx->GetS32(5));
                                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(3));
                                ctx->SetS32(3, -1);
                                // Register 18 is decremented before the test, so the loop runs
                                // once per tail entry and stops when it reaches -1. A tail of 0
                                // gives -1 at once and skips the loop.
                                bool cond20 = ctx->GetU64(18) == ctx->GetU64(3);
                                ctx->SetS32(17, ctx->GetS32(17) + -8);
                                if (!cond20)
                                {
                                    ctx->SetS32(19, -1);
                                    bool loop5;
                                    do
                                    {
                                        // Each step copies the entry at the descending source
                                        // iterator in sp+160 to register 17 with sub_00364340,
                                        // copies its state word, and then moves both pointers back
                                        // by 8.
                                        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 160u));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetS32(18, ctx->GetS32(18) + -1);
                                        ctx->SetU64(31, 0x003620F4UL);
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_00364340(ctx, ram);
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                        Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
                                        ctx->SetS32(17, ctx->GetS32(17) + -8);
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 160u));
                                        ctx->SetS32(2, ctx->GetS32(2) + -8);
                                        loop5 = ctx->GetU64(18) != ctx->GetU64(19);
                                        Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(2));
                                    } while (loop5);
                                }
                                // sp+276 and sp+280 give back the source begin and end. Loop6 then
                                // copies the new entries forward into the gap, starting from the
                                // iterator triple saved at sp+160.
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 276u));
                                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 280u));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
                                ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(21) + 7u);
                                LoadDoubleRight(ctx, ram, 6, ctx->GetU32(21));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 8u));
                                StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 167u);
                                StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 160u);
                                Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(2));
                                if (ctx->GetU64(18) != ctx->GetU64(19))
                                {
                                    bool loop6;
                                    do
                                    {
                                        // The iterator triple passes through sp+240 and sp+224
                                        // before use. The word read at sp+224 is the destination
                                        // slot for this entry, and sp+160 moves on by 8 each step.
                                        LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 167u);
                                        LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 160u);
                                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 168u));
                                        StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 247u);
                                        StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 240u);
                                        Write32(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetU32(6));
                                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetS32(18, ctx->GetS32(18) + 8);
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 160u));
                                        ctx->SetS32(2, ctx->GetS32(2) + 8);
                                        Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(2));
                                        LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 247u);
                                        LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 240u);
                                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 248u));
                                        StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 231u);
                                        StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 224u);
                                        Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetU32(6));
                                        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 224u));
                                        ctx->SetU64(31, 0x0036219CUL);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_00364340(ctx, ram);
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                        loop6 = ctx->GetU64(18) != ctx->GetU64(19);
                                        Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                                    } while (loop6);
                                }
                                // The final iterator goes to sp+144, and then the same
                                // scratch-slot write as in the end-insert path runs before the
                                // count is committed.
                                LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 167u);
                                LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 160u);
                                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 168u));
                                StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 151u);
                                StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 144u);
                                Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(6));
                                ctx->SetU64(31, 0x003621C8UL);
                                ctx->SetS32(4, ctx->GetS32(29) + 144);
                                sub_00364268(ctx, ram);
                                Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(0));
                                ctx->SetS32(5, ctx->GetS32(29) + 144);
                                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                ctx->SetS32(16, ctx->GetS32(23) + ctx->GetS32(16));
                                ctx->SetU64(31, 0x003621E0UL);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00364340(ctx, ram);
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 148u));
                                ctx->SetS32(4, ctx->GetS32(29) + 144);
                                ctx->SetS32(5, 2);
                                ctx->SetU64(31, 0x003621F4UL);
                                Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                                sub_003642D0(ctx, ram);
                                int always6 = 1;
                                Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(22));
                                if (always6 != 0) { goto L4; }
                            }
                            // Growth path. Register 3 still holds the capacity; it is converted to
                            // float, doubled by adding it to itself, and converted back, so a
                            // capacity of 6 becomes 12.
                            ctx->SetFpuBits(0, ctx->GetU32(3));
                            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            // Register 2 becomes the old end. The insert index, (position - data)
                            // >> 3, is saved at sp+284 because the data pointer is about to change
                            // and a raw position would then be stale.
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(4));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                            Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
                            Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(2));
                            ctx->SetS32(3, ctx->GetS32(3) >> 3);
                            Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(4));
                            ctx->SetFpuBits(1, (uint)CvtWS(ctx->F[0]));
                            ctx->SetS32(18, (int)ctx->GetFpuBits(1));
                            Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(4));
                            Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(4));
                            Write32(ctx, ram, ctx->GetU32(29) + 284u, ctx->GetU32(3));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 4u));
                            // The new capacity is the larger of the doubled capacity and the
                            // required size. Capacity 0 with a required size of 1 gives max(0, 1)
                            // = 1.
                            ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(22)) ? 1 : 0));
                            if (ctx->GetU64(2) != 0ul) { ctx->SetU64(18, ctx->GetU64(22)); }
                            // Storage is reallocated only when the current capacity is below the
                            // new one; otherwise control goes straight to L3.
                            ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(18)) ? 1 : 0));
                            bool cond21 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(2, (ulong)((ctx->GetS64(18) < 2L) ? 1 : 0));
                            if (!cond21)
                            {
                                bool cond22 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(16, ctx->GetS32(18) + 1);
                                // A new capacity below 2 is only written to the header, with no
                                // allocation, and control continues at L3.
                                if (!cond22)
                                {
                                    int always7 = 1;
                                    Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(18));
                                    if (always7 != 0) { goto L3; }
                                }
                                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                // The block holds a 16-byte header plus capacity+1 entries. A
                                // capacity of 12 requests 13*8 + 16 = 120 bytes. The first word of
                                // the block receives capacity+1, and the entries start 16 bytes
                                // in.
                                ctx->SetS32(4, (int)(ctx->GetU32(16) << 3));
                                // Register 23 is header+12. After copying, it is compared with the
                                // old data pointer to decide whether the old storage is released.
                                ctx->SetS32(23, ctx->GetS32(20) + 12);
                                ctx->SetU64(31, 0x00362274UL);
                                ctx->SetS32(4, ctx->GetS32(4) + 16);
                                sub_003C0418(ctx, ram);
                                ctx->SetS32(22, ctx->GetS32(2) + 16);
                                Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                                ctx->SetS32(21, ctx->GetS32(29) + 128);
                                ctx->SetS32(2, -1);
                                // Register 17 counts down from the capacity to -1, so each of the
                                // capacity+1 slots is prepared by sub_00364268 and given state 0.
                                bool cond23 = ctx->GetU64(18) == ctx->GetU64(2);
                                ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                                if (!cond23)
                                {
                                    ctx->SetS32(19, -1);
                                    bool loop7;
                                    do
                                    {
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x0036229CUL);
                                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                                        sub_00364268(ctx, ram);
                                        Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                                        loop7 = ctx->GetU64(17) != ctx->GetU64(19);
                                        ctx->SetS32(16, ctx->GetS32(16) + 8);
                                    } while (loop7);
                                }
                                // Iterators over the old storage are rebuilt from the header.
                                // Count and data still describe the old storage until the copy has
                                // finished.
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                                ctx->SetU64(19, ctx->GetU64(22) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                                Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(4));
                                Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(2));
                                Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
                                Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(4));
                                Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(4));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(3));
                                Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(3));
                                Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(2));
                                Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(2));
                                bool cond24 = ctx->GetU64(4) == ctx->GetU64(2);
                                Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(2));
                                if (!cond24)
                                {
                                    bool loop8;
                                    do
                                    {
                                        // Each old entry is copied into the next new slot
                                        // (register 19) by sub_00364340, with the old entry as the
                                        // source, and its state word is copied afterwards. The
                                        // loop ends when the old-side iterator at sp+128 reaches
                                        // the old end stored at sp+144.
                                        LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 135u);
                                        LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 128u);
                                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 136u));
                                        StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 231u);
                                        StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 224u);
                                        Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetU32(4));
                                        ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetS32(19, ctx->GetS32(19) + 8);
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 128u));
                                        ctx->SetS32(2, ctx->GetS32(2) + 8);
                                        Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
                                        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 231u);
                                        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 224u);
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 232u));
                                        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 215u);
                                        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 208u);
                                        Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetU32(3));
                                        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 208u));
                                        ctx->SetU64(31, 0x0036234CUL);
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_00364340(ctx, ram);
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 128u));
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 144u));
                                        loop8 = ctx->GetU64(4) != ctx->GetU64(2);
                                        Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
                                    } while (loop8);
                                }
                                // The new capacity is written before anything is freed. Old
                                // storage whose data pointer equals header+12 is not released.
                                ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                bool cond25 = ctx->GetU64(17) == ctx->GetU64(23);
                                Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(18));
                                if (!cond25)
                                {
                                    // For a non-null old data pointer, the block header sits 16
                                    // bytes before it (4294967280 is 2^32 - 16). The word there is
                                    // the slot count used to destroy the old entries.
                                    if (ctx->GetU64(17) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4294967280u));
                                    }
                                    else
                                    {
                                        // With a null old pointer, a 16-byte block is requested
                                        // and its first word is zeroed, and control continues at
                                        // L2.
                                        ctx->SetU64(31, 0x0036237CUL);
                                        ctx->SetS32(4, 16);
                                        sub_003C0418(ctx, ram);
                                        int always8 = 1;
                                        Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                                        if (always8 != 0) { goto L2; }
                                    }
                                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                                    // Destruction runs from the last slot down to the first,
                                    // passing 2 to sub_003642D0 each time. sub_003C0540 then
                                    // receives the block start, data - 16.
                                    ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
                                    bool cond26 = ctx->GetU64(17) == ctx->GetU64(16);
                                    ctx->SetS32(18, ctx->GetS32(17) + -16);
                                    if (!cond26)
                                    {
                                        ctx->SetS32(16, ctx->GetS32(16) + -8);
                                        bool loop9;
                                        do
                                        {
                                            ctx->SetS32(5, 2);
                                            ctx->SetU64(31, 0x003623ACUL);
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_003642D0(ctx, ram);
                                            loop9 = ctx->GetU64(17) != ctx->GetU64(16);
                                            ctx->SetS32(16, ctx->GetS32(16) + -8);
                                        } while (loop9);
                                    }
                                    ctx->SetU64(31, 0x003623BCUL);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    sub_003C0540(ctx, ram);
                                }
                            L2: ;
                                // The header now points at the new storage. A scratch entry from
                                // sub_00364268 at sp+128 is copied into the slot at the stored
                                // count and then destroyed, the same pattern as in the in-place
                                // path.
                                Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetU32(22));
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x003623CCUL);
                                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(20)));
                                sub_00364268(ctx, ram);
                                Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(0));
                                ctx->SetS32(16, (int)(ctx->GetU32(16) << 3));
                                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x003623E8UL);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00364340(ctx, ram);
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 132u));
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetS32(5, 2);
                                ctx->SetU64(31, 0x003623FCUL);
                                Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                                sub_003642D0(ctx, ram);
                            }
                        L3: ;
                            // L3 hands the actual insert to sub_00363D48. It receives the header,
                            // the addresses of the slots at sp+256 and sp+260 that hold the source
                            // begin and end, and at sp+128 a position rebuilt from the saved
                            // index, which stays valid after reallocation.
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 284u));
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                            ctx->SetS32(7, ctx->GetS32(29) + 128);
                            ctx->SetS32(6, (int)(ctx->GetU32(3) << 3));
                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 276u));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(6));
                            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 280u));
                            Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(3));
                            Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
                            Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(3));
                            Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(2));
                            Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(3));
                            Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(3));
                            ctx->SetU64(31, 0x0036244CUL);
                            Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(2));
                            sub_00363D48(ctx, ram);
                        }
                    L4: ;
                        // Destroys the temporary entry at sp+80 with argument 2, then releases the
                        // frame object through the pointer at sp+0 at L9.
                        ctx->SetS32(4, ctx->GetS32(29) + 80);
                        ctx->SetU64(31, 0x00362458UL);
                        ctx->SetS32(5, 2);
                        sub_003642D0(ctx, ram);
                        int always9 = 1;
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29)));
                        if (always9 != 0) { goto L9; }
                    }
                    // The same append as the state-3 block, for a zero lookup value. The temporary
                    // entry is built with state 1, and its bookkeeping lives in sp+264, sp+268 and
                    // sp+288 to sp+296 instead of sp+256 to sp+284.
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0036246CUL);
                    ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                    sub_003642B0(ctx, ram);
                    ctx->SetS32(6, ctx->GetS32(29) + 0x10C);
                    ctx->SetS32(5, ctx->GetS32(29) + 0x108);
                    Write32(ctx, ram, ctx->GetU32(29) + 292u, ctx->GetU32(6));
                    ctx->SetS32(2, 1);
                    Write32(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetU32(5));
                    ctx->SetS32(4, ctx->GetS32(29) + 0x58);
                    Write32(ctx, ram, ctx->GetU32(30) + 4u, ctx->GetU32(2));
                    ctx->SetS32(21, ctx->GetS32(29) + 0x60);
                    ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(30));
                    Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetU32(30));
                    // The inserted count is again (sp+88 - sp+80) >> 3 = 1, and the insert
                    // position is the end of the list.
                    ctx->SetS32(8, ctx->GetS32(2) >> 3);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                    Write32(ctx, ram, ctx->GetU32(29) + 268u, ctx->GetU32(4));
                    ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(3));
                    Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(3));
                    Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(3));
                    Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(6));
                    Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(6));
                    bool cond27 = ctx->GetU64(8) == ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(6));
                    if (!cond27)
                    {
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(20)));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        // The required size, count + 1, is compared with the capacity at +4. Only
                        // a strictly smaller size uses the in-place path.
                        ctx->SetS32(22, ctx->GetS32(5) + ctx->GetS32(8));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(22) < ctx->GetS64(3)) ? 1 : 0));
                        bool cond28 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)(ctx->GetU32(5) << 3));
                        if (!cond28)
                        {
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(3));
                            Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(3));
                            Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(2));
                            Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
                            bool cond29 = ctx->GetU64(6) != ctx->GetU64(2);
                            Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
                            // End insertion: the source entries are copied into the slots past the
                            // end, the scratch slot at index new-size is written, and the header
                            // count becomes register 22.
                            if (!cond29)
                            {
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                                ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                ctx->SetU64(19, ctx->GetU64(30) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                                ctx->SetS32(23, (int)(ctx->GetU32(22) << 3));
                                bool cond30 = ctx->GetU64(19) == ctx->GetU64(21);
                                ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(2));
                                if (!cond30)
                                {
                                    bool loop10;
                                    do
                                    {
                                        // Same copy step as in the state-3 block:
                                        // sub_00364340(destination, source) followed by a copy of
                                        // the state word, with both pointers moving forward 8
                                        // bytes.
                                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x00362534UL);
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_00364340(ctx, ram);
                                        ctx->SetS32(19, ctx->GetS32(19) + 8);
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                        ctx->SetS32(18, ctx->GetS32(18) + 8);
                                        loop10 = ctx->GetU64(19) != ctx->GetU64(21);
                                        Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                                    } while (loop10);
                                }
                                ctx->SetU64(31, 0x00362550UL);
                                ctx->SetS32(4, ctx->GetS32(29) + 144);
                                sub_00364268(ctx, ram);
                                Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(0));
                                ctx->SetS32(5, ctx->GetS32(29) + 144);
                                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                ctx->SetS32(16, ctx->GetS32(23) + ctx->GetS32(16));
                                ctx->SetU64(31, 0x00362568UL);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00364340(ctx, ram);
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 148u));
                                ctx->SetS32(4, ctx->GetS32(29) + 144);
                                ctx->SetS32(5, 2);
                                ctx->SetU64(31, 0x0036257CUL);
                                Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                                sub_003642D0(ctx, ram);
                                int always10 = 1;
                                Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(22));
                                if (always10 != 0) { goto L7; }
                            }
                            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 103u);
                            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 96u);
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 104u));
                            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 151u);
                            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 144u);
                            Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(4));
                            // Insertion before the end uses the same arithmetic as above. Register
                            // 17 ends on the last destination slot, so the tail moves from back to
                            // front before the new entries fill the gap.
                            ctx->SetS32(8, (int)(ctx->GetU32(8) << 3));
                            ctx->SetS32(23, (int)(ctx->GetU32(22) << 3));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 144u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(3));
                            Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetU32(2));
                            ctx->SetS32(7, ctx->GetS32(2) + -8);
                            Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(2));
                            Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(2));
                            Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(3));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 96u));
                            ctx->SetS32(18, ctx->GetS32(2) >> 3);
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20)));
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                            Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU32(4));
                            Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetU32(3));
                            ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(4));
                            Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetU32(3));
                            ctx->SetS32(5, ctx->GetS32(5) >> 3);
                            Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(4));
                            ctx->SetS32(5, (int)(ctx->GetU32(5) << 3));
                            Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetU32(4));
                            ctx->SetS32(3, (int)(ctx->GetU32(18) << 3));
                            ctx->SetS32(18, ctx->GetS32(18) + -1);
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(7));
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                            ctx->SetS32(17, ctx->GetS32(8) + ctx->GetS32(5));
                            ctx->SetS32(2, -1);
                            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(3));
                            // A tail count of 0 leaves register 18 at -1 and skips the move loop;
                            // otherwise it runs once per tail entry.
                            bool cond31 = ctx->GetU64(18) == ctx->GetU64(2);
                            ctx->SetS32(17, ctx->GetS32(17) + -8);
                            if (!cond31)
                            {
                                ctx->SetS32(19, -1);
                                bool loop11;
                                do
                                {
                                    ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 160u));
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetS32(18, ctx->GetS32(18) + -1);
                                    ctx->SetU64(31, 0x0036264CUL);
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00364340(ctx, ram);
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                    Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
                                    ctx->SetS32(17, ctx->GetS32(17) + -8);
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 160u));
                                    ctx->SetS32(2, ctx->GetS32(2) + -8);
                                    loop11 = ctx->GetU64(18) != ctx->GetU64(19);
                                    Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(2));
                                } while (loop11);
                            }
                            // Source begin and end are read back through the slot addresses saved
                            // at sp+288 and sp+292.
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 288u));
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 292u));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(4)));
                            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                            LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(21) + 7u);
                            LoadDoubleRight(ctx, ram, 5, ctx->GetU32(21));
                            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(21) + 8u));
                            StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 167u);
                            StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 160u);
                            Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(6));
                            if (ctx->GetU64(18) != ctx->GetU64(19))
                            {
                                bool loop12;
                                do
                                {
                                    // The forward copy of the new entries uses the same triple
                                    // shuffling through sp+240 and sp+224 as the state-3 block.
                                    LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 167u);
                                    LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 160u);
                                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 168u));
                                    StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 247u);
                                    StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 240u);
                                    Write32(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetU32(5));
                                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetS32(18, ctx->GetS32(18) + 8);
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 160u));
                                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                                    Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(2));
                                    LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 247u);
                                    LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 240u);
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 248u));
                                    StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 231u);
                                    StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 224u);
                                    Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetU32(4));
                                    ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 224u));
                                    ctx->SetU64(31, 0x003626F4UL);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00364340(ctx, ram);
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                    loop12 = ctx->GetU64(18) != ctx->GetU64(19);
                                    Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                                } while (loop12);
                            }
                            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 167u);
                            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 160u);
                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 168u));
                            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 151u);
                            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 144u);
                            Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(5));
                            ctx->SetU64(31, 0x00362720UL);
                            ctx->SetS32(4, ctx->GetS32(29) + 144);
                            sub_00364268(ctx, ram);
                            Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(0));
                            ctx->SetS32(5, ctx->GetS32(29) + 144);
                            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(16, ctx->GetS32(23) + ctx->GetS32(16));
                            ctx->SetU64(31, 0x00362738UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00364340(ctx, ram);
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 148u));
                            ctx->SetS32(4, ctx->GetS32(29) + 144);
                            ctx->SetS32(5, 2);
                            ctx->SetU64(31, 0x0036274CUL);
                            Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                            sub_003642D0(ctx, ram);
                            int always11 = 1;
                            Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(22));
                            if (always11 != 0) { goto L7; }
                        }
                        // Growth again doubles the capacity through the float unit, so a capacity
                        // of 3 becomes 6. The insert index is saved at sp+296 for this block.
                        ctx->SetFpuBits(0, ctx->GetU32(3));
                        ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                        ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(4));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                        ctx->SetS32(3, ctx->GetS32(3) >> 3);
                        Write32(ctx, ram, ctx->GetU32(29) + 296u, ctx->GetU32(3));
                        Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
                        ctx->SetFpuBits(1, (uint)CvtWS(ctx->F[0]));
                        ctx->SetS32(18, (int)ctx->GetFpuBits(1));
                        Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(2));
                        Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(4));
                        Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(4));
                        Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(4));
                        // The doubled capacity is raised to the required size when it is smaller:
                        // capacity 0 with a required size of 1 becomes 1.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(22)) ? 1 : 0));
                        if (ctx->GetU64(2) != 0ul) { ctx->SetU64(18, ctx->GetU64(22)); }
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(18)) ? 1 : 0));
                        bool cond32 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(2, (ulong)((ctx->GetS64(18) < 2L) ? 1 : 0));
                        if (!cond32)
                        {
                            // A new capacity below 2 only updates the header and goes to L6
                            // without allocating.
                            bool cond33 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(18) + 1);
                            if (!cond33)
                            {
                                int always12 = 1;
                                Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(18));
                                if (always12 != 0) { goto L6; }
                            }
                            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                            // Allocates (capacity+1)*8 + 16 bytes and writes capacity+1 in the
                            // first word. A capacity of 6 requests 7*8 + 16 = 72 bytes.
                            ctx->SetS32(4, (int)(ctx->GetU32(16) << 3));
                            ctx->SetS32(23, ctx->GetS32(20) + 12);
                            ctx->SetU64(31, 0x003627CCUL);
                            ctx->SetS32(4, ctx->GetS32(4) + 16);
                            sub_003C0418(ctx, ram);
                            ctx->SetS32(22, ctx->GetS32(2) + 16);
                            Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                            ctx->SetS32(21, ctx->GetS32(29) + 128);
                            ctx->SetS32(2, -1);
                            // Every one of the capacity+1 new slots is prepared by sub_00364268
                            // and its state set to 0 before the old entries are copied over.
                            bool cond34 = ctx->GetU64(18) == ctx->GetU64(2);
                            ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                            if (!cond34)
                            {
                                ctx->SetS32(19, -1);
                                bool loop13;
                                do
                                {
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x003627F4UL);
                                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                                    sub_00364268(ctx, ram);
                                    Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                                    loop13 = ctx->GetU64(17) != ctx->GetU64(19);
                                    ctx->SetS32(16, ctx->GetS32(16) + 8);
                                } while (loop13);
                            }
                            // Old-storage iterators are rebuilt from the header before copying, as
                            // in the state-3 block.
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                            ctx->SetU64(19, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(4));
                            Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(2));
                            Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
                            Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(4));
                            Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(4));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(3));
                            Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(3));
                            Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(2));
                            Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(2));
                            bool cond35 = ctx->GetU64(4) == ctx->GetU64(2);
                            Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(2));
                            if (!cond35)
                            {
                                bool loop14;
                                do
                                {
                                    LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 135u);
                                    LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 128u);
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 136u));
                                    StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 231u);
                                    StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 224u);
                                    Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetU32(4));
                                    ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetS32(19, ctx->GetS32(19) + 8);
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 128u));
                                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                                    Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
                                    LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 231u);
                                    LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 224u);
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 232u));
                                    StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 215u);
                                    StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 208u);
                                    Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetU32(3));
                                    ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 208u));
                                    ctx->SetU64(31, 0x003628A4UL);
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00364340(ctx, ram);
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 128u));
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 144u));
                                    loop14 = ctx->GetU64(4) != ctx->GetU64(2);
                                    Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
                                } while (loop14);
                            }
                            // The capacity is committed, and the old storage is released unless
                            // its data pointer equals header+12.
                            ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            bool cond36 = ctx->GetU64(17) == ctx->GetU64(23);
                            Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(18));
                            if (!cond36)
                            {
                                if (ctx->GetU64(17) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4294967280u));
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x003628D4UL);
                                    ctx->SetS32(4, 16);
                                    sub_003C0418(ctx, ram);
                                    int always13 = 1;
                                    Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                                    if (always13 != 0) { goto L5; }
                                }
                                // The old slot count from the block header bounds the destruction
                                // loop, which runs from the last slot down to the first before the
                                // block is freed.
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                                ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
                                bool cond37 = ctx->GetU64(17) == ctx->GetU64(16);
                                ctx->SetS32(18, ctx->GetS32(17) + -16);
                                if (!cond37)
                                {
                                    ctx->SetS32(16, ctx->GetS32(16) + -8);
                                    bool loop15;
                                    do
                                    {
                                        ctx->SetS32(5, 2);
                                        ctx->SetU64(31, 0x00362904UL);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_003642D0(ctx, ram);
                                        loop15 = ctx->GetU64(17) != ctx->GetU64(16);
                                        ctx->SetS32(16, ctx->GetS32(16) + -8);
                                    } while (loop15);
                                }
                                ctx->SetU64(31, 0x00362914UL);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_003C0540(ctx, ram);
                            }
                        L5: ;
                            // The header now points at the new storage, then the scratch-slot
                            // write runs at the stored count.
                            Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetU32(22));
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00362924UL);
                            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(20)));
                            sub_00364268(ctx, ram);
                            Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(0));
                            ctx->SetS32(16, (int)(ctx->GetU32(16) << 3));
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                            ctx->SetU64(31, 0x00362940UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00364340(ctx, ram);
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 132u));
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetS32(5, 2);
                            ctx->SetU64(31, 0x00362954UL);
                            Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                            sub_003642D0(ctx, ram);
                        }
                    L6: ;
                        // sub_00363D48 receives the header, the slot addresses stored at sp+288
                        // and sp+292, and a position rebuilt from the index at sp+296.
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 296u));
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20)));
                        ctx->SetS32(7, ctx->GetS32(29) + 128);
                        ctx->SetS32(6, (int)(ctx->GetU32(3) << 3));
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 288u));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 8u));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(6));
                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 292u));
                        Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(3));
                        Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
                        Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(3));
                        Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(2));
                        Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(3));
                        Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(3));
                        ctx->SetU64(31, 0x003629A4UL);
                        Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(2));
                        sub_00363D48(ctx, ram);
                    }
                L7: ;
                    // Releases the temporary entry built for a state-1 append before falling into
                    // the shared release at L8.
                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                    ctx->SetU64(31, 0x003629B0UL);
                    ctx->SetS32(5, 2);
                    sub_003642D0(ctx, ram);
                L8: ;
                    // L8 is also where a matched entry arrives. Register 5 receives the pointer
                    // held in the first word of the frame object.
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29)));
                L9: ;
                    // Decrements the 16-bit count at that pointer and writes it back. Only a
                    // result of 0 (for example 1 becoming 0) passes the pointer to sub_003AD7F8,
                    // together with the word at G-8 (4294940952 wraps there) and the halfword at
                    // +4 plus 9. A count of 0 wraps to 65535 and is not released.
                    ctx->SetZ32(2, (uint)Read16(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
                    bool cond38 = ctx->GetU64(3) != ctx->GetU64(0);
                    Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                    // A nonzero count keeps the object, and the next record is read through L11.
                    if (cond38) { goto L11; }
                    ctx->SetZ32(6, (uint)Read16(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 0x003629DCUL);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                    int always14 = 1;
                    ctx->SetS32(3, 5439488);
                    if (always14 != 0) { goto L12; }
                L10: ;
                    // Kind-3 records are 5 bytes long, so the cursor moves past the key and kind
                    // byte. 4294958956 wraps to 4849664 - 8340; the call pair below runs only when
                    // that word is zero.
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(5, 5439488);
                    ctx->SetS32(3, ctx->GetS32(7) + 5);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294958956u));
                    ctx->SetS32(5, ctx->GetS32(5) + -26336);
                    bool cond39 = ctx->GetU64(4) != ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(3));
                    if (!cond39)
                    {
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(5, 5111808);
                        ctx->SetS32(2, ctx->GetS32(2) + -26336);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2) + 16u));
                        ctx->SetU64(31, 0x00362A1CUL);
                        ctx->SetS32(5, ctx->GetS32(5) + -8936);
                        // sub_0047CF88 writes into the frame at sp+0, using the address 5111808 -
                        // 8936 and the counter from G+16. The frame is then passed to the function
                        // whose address is stored at 5439488 - 26564 (4294940732 wraps there),
                        // through CallIndirect.
                        sub_0047CF88(ctx, ram);
                        ctx->SetS32(3, 5439488);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294940732u));
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00362A2CUL);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                L11: ;
                    // L11, L12 and L13 are successive entry points that rebuild G in register 3
                    // and reload the cursor and counter, so every record path reads them fresh
                    // from memory.
                    ctx->SetS32(3, 5439488);
                L12: ;
                    ctx->SetS32(3, ctx->GetS32(3) + -26336);
                L13: ;
                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(3) + 16u));
                L14: ;
                    // L14 assembles the 4-byte little-endian key at the cursor; the bytes 0A 00 00
                    // 00 give 10.
                    ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(7) + 1u));
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(7)));
                    ctx->SetZ32(4, (uint)Read8(ctx, ram, ctx->GetU32(7) + 2u));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 8));
                    ctx->SetZ32(5, (uint)Read8(ctx, ram, ctx->GetU32(7) + 3u));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) << 16));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    ctx->SetS32(5, (int)(ctx->GetU32(5) << 24));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                    // The unsigned compare sets register 6 when the counter is below the key. A
                    // key not above the counter, such as 10 with counter 10, is handled at L1. A
                    // larger key, such as 11, ends the record loop for this pass and leaves the
                    // record unread.
                    ctx->SetU64(6, (ulong)((ctx->GetU64(6) < ctx->GetU64(2)) ? 1 : 0));
                    bool cond40 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(3, 5439488);
                    if (cond40) { goto L1; }
                }
                // Exhaustion test: bytes consumed = cursor - base, compared as signed values with
                // the length at G+8. With base 1000, cursor 1040 and length 64, 40 < 64, so the
                // state scan at L16 runs.
                ctx->SetS32(4, 5439488);
                ctx->SetS32(5, ctx->GetS32(4) + -26336);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 4294940960u));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(4)) ? 1 : 0));
                bool cond41 = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
                if (cond41) { goto L16; }
                // All bytes have been consumed: G+0 and G+4 are cleared, the word at 4849664 -
                // 8340 is left zero, and the outer loop is left for the register restore.
                ctx->SetS32(3, 4849664);
                ctx->SetS32(6, 5439488);
                Write32(ctx, ram, ctx->GetU32(6) + 4294940960u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294958956u));
                bool cond42 = ctx->GetU64(2) == ctx->GetU64(0);
                Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
                if (cond42) { break; }
                int always15 = 1;
                Write32(ctx, ram, ctx->GetU32(3) + 4294958956u, ctx->GetU32(0));
                if (always15 != 0) { break; }
            L15: ;
                int always16 = 1;
                // L15: an entry outside states 2 and 4 was found, and register 2 = 0 sends L17 to
                // the exit path.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (always16 != 0) { goto L17; }
            L16: ;
                // L16 repeats the list state scan, with the two accepted states held in registers
                // 7 (4) and 6 (2) so each step compares registers only.
                ctx->SetS32(7, 4);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294941000u));
                ctx->SetS32(6, 2);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
                Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                bool cond43 = ctx->GetU64(5) == ctx->GetU64(2);
                Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                if (!cond43)
                {
                    bool loop16;
                    do
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        if (ctx->GetU64(2) == ctx->GetU64(7))
                        {
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
                        }
                        else
                        {
                            bool cond44 = ctx->GetU64(2) != ctx->GetU64(6);
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
                            if (cond44) { goto L15; }
                        }
                        ctx->SetS32(2, ctx->GetS32(2) + 8);
                        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8u));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                        Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                        Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
                        Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                        loop16 = ctx->GetU64(5) != ctx->GetU64(3);
                        Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
                    } while (loop16);
                }
                // Every entry was in state 2 or 4, or the list was empty.
                ctx->SetS32(2, 1);
            L17: ;
                // L17: after a passing scan, the chain G+24 -> +40 -> word 0 -> +84 yields a value
                // in register 16. A failed scan or a zero value goes to L18.
                bool cond45 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
                if (!cond45)
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294940984u));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 40u));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(2) + 84u));
                    bool cond46 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!cond46)
                    {
                        ctx->SetU64(31, 0x00362B8CUL);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        // Register 17 decides whether the counter advances. It starts at 0 and
                        // becomes 1 only when sub_003ACD28 returns 18 and sub_003ACE70 then
                        // returns 0.
                        sub_003ACD28(ctx, ram);
                        ctx->SetS32(3, 18);
                        bool cond47 = ctx->GetU64(2) != ctx->GetU64(3);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!cond47)
                        {
                            ctx->SetU64(31, 0x00362BA0UL);
                            ctx->SetS32(17, 1);
                            sub_003ACE70(ctx, ram);
                            if (ctx->GetU64(2) != 0ul) { ctx->SetU64(17, ctx->GetU64(0)); }
                        }
                        bool cond48 = ctx->GetU64(17) == ctx->GetU64(0);
                        ctx->SetS32(2, 5439488);
                        if (cond48) { goto L18; }
                        ctx->SetU64(31, 0x00362BB4UL);
                        ctx->SetS32(4, 1);
                        // With register 17 set, sub_00361A50 is called with 1, and sub_003619D0
                        // runs only when that call returns nonzero.
                        sub_00361A50(ctx, ram);
                        bool cond49 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, 5439488);
                        if (!cond49)
                        {
                            ctx->SetU64(31, 0x00362BC4UL);
                            sub_003619D0(ctx, ram);
                            ctx->SetS32(3, 5439488);
                        }
                        // The counter at G+16 is incremented; L19 then decides whether another
                        // pass runs.
                        ctx->SetS32(3, ctx->GetS32(3) + -26336);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 16u));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        int always17 = 1;
                        Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(2));
                        if (always17 != 0) { goto L19; }
                    }
                }
                ctx->SetS32(2, 5439488);
            L18: ;
                ctx->SetU64(31, 0x00362BE8UL);
                // L18: sub_003981F0 receives the word at G+36 (4294940996 wraps to that offset).
                // Register 16 is reloaded and the method leaves through L20.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294940996u));
                sub_003981F0(ctx, ram);
                int always18 = 1;
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 448u));
                if (always18 != 0) { goto L20; }
            L19: ;
                ctx->SetS32(4, 5439488);
                // L19 exits when the stream base at G+0 is zero. Otherwise it loops only while
                // G+16 differs from the entry value plus one saved at sp+272: a method entered
                // with 7 ends its loop once it reads 8.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 4294940960u));
                bool cond50 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                if (cond50) { break; }
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 272u));
                ctx->SetS32(5, ctx->GetS32(5) + -26336);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 16u));
                loop1 = ctx->GetU64(2) != ctx->GetU64(6);
                ctx->SetS32(3, 5439488);
            } while (loop1);
        }
        // A normal loop exit reloads register 16 here; the paths that jump to L20 have already
        // done so.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 448u));
    L20: ;
        // Restores the remaining callee-saved registers and the return address, pops the 464-byte
        // frame, and lets RuntimeDispatcher.OnReturn continue at the address in register 31.
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 432u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 416u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetS32(29, ctx->GetS32(29) + 464);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
