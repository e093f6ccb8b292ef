/*
 * Runs a per-object state machine on an emulated register context, with the object address
 * arriving in register 4 and kept in register 17. The object's flags word is at +280 and its state
 * word at +288. Before the state logic, the function passes 11 and then 13 with the flags address
 * to sub_001249A0, and depending on the results may clear bit 11 of the flags and bit 10 of a
 * linked word. State -1 does nothing. State 0 claims a fixed global slot, makes an indirect call,
 * searches two word tables and sets state 1; state 1 writes zero to that slot and may set state 2;
 * state 2 rewrites the flags and sets state -1. A single call can advance through several states
 * when each test allows it.
 */
#pragma warning disable CS0162
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00130D10(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address, the whole body is
        // skipped, including the frame setup, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(1248528u, ctx, ram)) {
            return;
        }
        // Opens a 64-byte frame on register 29. Offsets 0, 16, 32 and 48 hold registers 31, 18, 17
        // and 16, and the epilogue reloads them from the same offsets before adding 64 back.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(5, 11);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 17 keeps the object address for the whole function. Registers 4 and 2 are
        // overwritten by every call, so all later object accesses go through register 17.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Register 16 holds the address of the flags word (object + 280), so it can be copied into
        // register 4 again after each call.
        ctx->SetS32(16, ctx->GetS32(17) + 280);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Each call is preceded by a distinct return value in register 31. This is why register 31
        // was saved at frame offset 0 and is reloaded before OnReturn.
        ctx->SetU64(31, 1248568u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001249A0(ctx, ram);
        // Register 4 is set up again because the call may have changed it. The following tests
        // read sub_001249A0's result from register 2.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetU64(31, 1248584u);
            ctx->SetS32(5, 13);
            sub_001249A0(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetU64(31, 1248600u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001450F8(ctx, ram);
                // -2049 is every bit except 2048, so the AND below clears only bit 11 of the flags
                // word. It is loaded before the test because the value is needed only on the taken
                // path.
                ctx->SetS32(3, -2049);
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 280u));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 15);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    ctx->SetU64(31, 1248632u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 280u, ctx->GetU32(2));
                    sub_001249A0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        // Follows the object's first word to a linked record. Only when that
                        // record's word at +32 is zero does the code use the record's word at +28,
                        // and only when that word is nonzero.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u));
                            ctx->SetS32(2, 6);
                            if (ctx->GetU64(4) != ctx->GetU64(0)) {
                                // The value at object + 260 is divided by 6 below, and only the
                                // remainder moves on (through HI into register 5).
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260u));
                                if (ctx->GetU64(2) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                                int t0 = ctx->GetS32(3);
                                int t1 = ctx->GetS32(2);
                                // Signed division that fills LO and HI: a zero divisor and
                                // int.MinValue / -1 get fixed results, and other cases use C#
                                // truncating division. Examples: 20 / 6 gives LO 3, HI 2; -7 / 6
                                // gives LO -1, HI -1.
                                if (t1 == 0) { ctx->LO = t0 < 0 ? (ulong)1 : ~(ulong)0; ctx->HI = (ulong)t0; } else if (t0 == int.MinValue && t1 == -1) { ctx->LO = 0xFFFFFFFF80000000ul; ctx->HI = 0; } else { ctx->LO = (ulong)(t0 / t1); ctx->HI = (ulong)(t0 % t1); }
                                ctx->SetU64(5, ctx->HI);
                                ctx->SetU64(31, 1248696u);
                                // sub_001249A0 receives the linked word + 196 in register 4 and
                                // the remainder in register 5.
                                ctx->SetS32(4, ctx->GetS32(4) + 196);
                                sub_001249A0(ctx, ram);
                                // -1025 clears only bit 10 (value 1024), applied to the word at
                                // +196 of the record found through the object's first word and
                                // that record's +28 word.
                                ctx->SetS32(9, -1025);
                                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetS32(4, 4915200);
                                    // sub_00279D38 receives a fixed address in register 4 (4915200
                                    // - 23816) and zeros in registers 5 to 8.
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                                    ctx->SetS32(4, ctx->GetS32(4) + -23816);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
                                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(9));
                                    ctx->SetU64(31, 1248752u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 196u, ctx->GetU32(2));
                                    sub_00279D38(ctx, ram);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Reads the state word. Register 2 holds -1 for the comparison, so a state of -1 skips
        // straight to the epilogue.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u));
        ctx->SetS32(2, -1);
        // Restores register 16 from the frame so it holds the caller's value again. Branches that
        // reuse register 16 reload it from offset 48 before they finish.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        if (ctx->GetU64(3) != ctx->GetU64(2)) {
            bool advanceState = true;
            // For any nonzero state the word is simply reloaded and the state checks below decide
            // what runs.
            if (ctx->GetU64(3) != ctx->GetU64(0)) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u));
            }
            else
            {
                ctx->SetS32(18, 4784128);
                // A word at a fixed address (4784128 + 7932) acts as a single slot. State 0
                // advances only while it is zero; otherwise this call stops after the state 0
                // check.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 7932u));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    advanceState = false;
                }
                else
                {
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(16, ctx->GetS32(17) + 280);
                    // Reads an object pointer from a fixed global and uses its first word as a
                    // table. The signed 16-bit value at table + 64, added to the object pointer,
                    // becomes register 4, and the word at table + 68 is the call target.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1832u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                    uint callTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 1248824u);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    // Puts this object's address in the global slot and sets the state to 1. The
                    // slot is written with zero again only on the state 1 path.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 7932u, ctx->GetU32(17));
                    ctx->SetS32(2, 1);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(2));
                    ctx->SetU64(31, 1248848u);
                    ctx->SetS32(5, 12);
                    sub_001249A0(ctx, ram);
                    // The result of sub_001249A0 for 12 becomes the second argument to
                    // sub_0012FC20, with the object as the first.
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 1248860u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0012FC20(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 280u));
                    ctx->SetS32(3, -4097);
                    // -4097 clears only bit 12 (value 4096) of the flags word.
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    ctx->SetU64(31, 1248880u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 280u, ctx->GetU32(2));
                    sub_001451D0(ctx, ram);
                    // sub_001451D0's result is the entry count for the search loop. The comparison
                    // on the next lines is unsigned, so a count of zero ends the loop at once with
                    // no match.
                    ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    bool matched = false;
                    do {
                        // Each pass compares the word at object + 268 with entry i of the table at
                        // 4915200 - 25048, and then with entry i of the table at 4915200 - 24888.
                        // The two tables start 160 bytes (40 words) apart.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(8) ? 1 : 0));
                        bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, 4915200);
                        if (atEnd) { break; }
                        // Register 5 keeps the byte offset 4·i. A match in the second table still
                        // leaves register 5 at 4·i, because only register 7 is incremented
                        // afterwards.
                        ctx->SetS32(5, (int)ctx->GetU32(7) << 2);
                        ctx->SetS32(3, ctx->GetS32(3) + -25048);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 268u));
                        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        matched = ctx->GetU64(2) == ctx->GetU64(6);
                        ctx->SetS32(2, 4915200);
                        if (matched) { break; }
                        ctx->SetS32(2, ctx->GetS32(2) + -24888);
                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        matched = ctx->GetU64(3) == ctx->GetU64(6);
                        ctx->SetS32(7, ctx->GetS32(7) + 1);
                    } while (!matched);
                    if (matched) {
                        // On a match at index i, the word at (word at object + 264) + 4·i replaces
                        // the word at object + 268. For example, i = 3 reads at offset 12. If
                        // nothing matches, the word at object + 268 is left unchanged.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 264u));
                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 268u, ctx->GetU32(3));
                    }
                    ctx->SetU64(31, 1248980u);
                    ctx->SetS32(5, 15);
                    sub_001249A0(ctx, ram);
                    ctx->SetS32(5, 1);
                    // A nonzero result for 15 means another indirect call. It goes through the
                    // word at +508 of the object at object + 196, with a signed 16-bit adjustment
                    // at +40 and the target at +44, and with 1 and 0 in registers 5 and 6. The
                    // state is then reloaded, so a call can go on into state 1.
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 508u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                        uint handlerTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 1249016u);
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(handlerTarget, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1249036u);
                        // Register 16 now holds 5308416, used as the base of the fixed address
                        // 5308416 + 15408 passed to sub_00347498 and sub_00317120.
                        ctx->SetS32(16, 5308416);
                        sub_00145060(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 280u));
                        }
                        else
                        {
                            ctx->SetU64(31, 1249052u);
                            ctx->SetS32(4, ctx->GetS32(16) + 15408);
                            sub_00347498(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 280u));
                        }

                        ctx->SetS32(4, ctx->GetS32(16) + 15408);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(6, 2);
                        // Sets bit 14 (value 16384) of the flags word. sub_00317120 then gets the
                        // fixed address, the object and 2. The state stays 1 and this call stops.
                        ctx->SetU64(2, ctx->GetU64(2) | 16384u);
                        ctx->SetU64(31, 1249080u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 280u, ctx->GetU32(2));
                        sub_00317120(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                        advanceState = false;
                    }
                }
            }
            if (advanceState) {
                bool checkStateTwo = true;
                ctx->SetS32(2, 1);
                // A state other than 1 is reloaded and passed to the state 2 check.
                if (ctx->GetU64(3) != ctx->GetU64(2)) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u));
                }
                else
                {
                    ctx->SetS32(16, ctx->GetS32(17) + 280);
                    ctx->SetS32(5, 15);
                    ctx->SetU64(31, 1249116u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001249A0(ctx, ram);
                    bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 2 must hold the slot base 4784128 when the slot is cleared below.
                    // It is set before the test and set again after sub_001324B0, because that
                    // call may change register 2.
                    ctx->SetS32(2, 4784128);
                    if (flagClear) {
                        ctx->SetU64(31, 1249132u);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00145060(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            // A nonzero sub_00145060 result keeps the object in state 1 and ends
                            // this call, after restoring register 16.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                            checkStateTwo = false;
                        }
                        else
                        {
                            ctx->SetU64(31, 1249148u);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                            sub_001324B0(ctx, ram);
                            ctx->SetS32(2, 4784128);
                        }
                    }
                    if (checkStateTwo) {
                        ctx->SetS32(3, 2);
                        // Writes zero to the global slot (register 0 always reads as zero here)
                        // and sets the state to 2. The state 2 check runs in the same call only if
                        // the following test for 15 is nonzero.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 7932u, ctx->GetU32(0));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(3));
                        ctx->SetU64(31, 1249176u);
                        ctx->SetS32(5, 15);
                        sub_001249A0(ctx, ram);
                        bool stopHere = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                        if (stopHere) {
                            checkStateTwo = false;
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u));
                        }
                    }
                }
                if (checkStateTwo) {
                    ctx->SetS32(2, 2);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                    // State 2: calls sub_001321F8 with the word at object + 196 when the test for
                    // 15 is zero. Both branches then reload the flags word for the rewrite below.
                    if (ctx->GetU64(3) == ctx->GetU64(2)) {
                        ctx->SetS32(16, ctx->GetS32(17) + 280);
                        ctx->SetS32(5, 15);
                        ctx->SetU64(31, 1249216u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001249A0(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetU64(31, 1249232u);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                            sub_001321F8(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 280u));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 280u));
                        }
                        ctx->SetS32(4, -8193);
                        ctx->SetS32(3, -65536);
                        ctx->SetS32(5, -1);
                        // The flags are rewritten as: clear bit 13, set bit 3, clear bit 15
                        // (-65536 | 32767 is every bit but 32768). For example, 40960 becomes
                        // 32768, then 32776, then 8. The state is set back to -1.
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                        ctx->SetU64(3, ctx->GetU64(3) | 32767u);
                        ctx->SetU64(2, ctx->GetU64(2) | 8u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(5));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 280u, ctx->GetU32(2));
                        ctx->SetU64(31, 1249284u);
                        ctx->SetS32(5, 15);
                        sub_001249A0(ctx, ram);
                        // Repeats the linked-record test from the start of the function, using the
                        // same remainder of the value at object + 260 divided by 6.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u));
                                ctx->SetS32(2, 6);
                                if (ctx->GetU64(4) != ctx->GetU64(0)) {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260u));
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                                    int t0v = ctx->GetS32(3);
                                    int t1v = ctx->GetS32(2);
                                    if (t1v == 0) { ctx->LO = t0v < 0 ? (ulong)1 : ~(ulong)0; ctx->HI = (ulong)t0v; } else if (t0v == int.MinValue && t1v == -1) { ctx->LO = 0xFFFFFFFF80000000ul; ctx->HI = 0; } else { ctx->LO = (ulong)(t0v / t1v); ctx->HI = (ulong)(t0v % t1v); }
                                    ctx->SetU64(5, ctx->HI);
                                    ctx->SetU64(31, 1249348u);
                                    ctx->SetS32(4, ctx->GetS32(4) + 196);
                                    sub_001249A0(ctx, ram);
                                    ctx->SetS32(4, 4915200);
                                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                        ctx->SetS32(4, ctx->GetS32(4) + -23784);
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
                                        // Sets bit 10 of the record's word at +196 again, which
                                        // the earlier path cleared. sub_00279D38 then receives the
                                        // fixed address 4915200 - 23784 and zeros.
                                        ctx->SetU64(2, ctx->GetU64(2) | 1024u);
                                        ctx->SetU64(31, 1249400u);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 196u, ctx->GetU32(2));
                                        sub_00279D38(ctx, ram);
                                    }
                                }
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                            } else {
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                            }
                        } else {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                        }
                    }
                }
            }
        }
        // The epilogue reloads registers 17, 18 and 31 and frees the 64 bytes. OnReturn receives
        // the return value that register 31 held on entry.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
