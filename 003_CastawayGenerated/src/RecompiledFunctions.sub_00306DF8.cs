/*
 * Runs a routine over a register context and an emulated memory image, keeping a 176-byte stack
 * frame in that memory for the callee-saved registers. It reads two words reached from the object
 * pointer passed in A0. It calls sub_002704F8, and only if that returns zero does it run Evaluate.
 * Evaluate shares state with its helpers through registers: S1 and S2 hold the handles passed to
 * every lookup, S6 holds the value passed as A2 to every event call, and S7, S4, S3 and A1 carry
 * four lookup results into Resolve. Stack slots SP+0, SP+4 and SP+8 hold the object pointer, the
 * engaged flag and a readiness word. V0 is zero on every return.
 */
using static Castaway.Core.Ps2Memory;
using Castaway.Core;
using ctx = Castaway.Core.CpuContext;
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    public static unsafe void sub_00306DF8(ctx* ctx, byte* ram) {
        // When the dispatcher reports this entry as handled, return before any frame is built, so
        // no register or stack word changes.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3173880, ctx, ram)) { return; }
        const int V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, T0 = 8;
        const int S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, S5 = 21, S6 = 22, S7 = 23;
        const int SP = 29, FP = 30, RA = 31;
        const uint TableBase = 4849664u;
        const uint StateBase = 5308416u;

        // Frame layout: S0 at SP+160 down to S7 at SP+48 in 16-byte steps, FP at SP+32, RA at
        // SP+16, and scratch words at SP+0, SP+4 and SP+8. The restore code below reads back the
        // same offsets, so any change must be made in both places.
        ctx->SetS32(SP, ctx->GetS32(SP) - 176);
        for (int r = S0; r <= S7; r++) {
            Write128(ctx, ram, ctx->GetU32(SP) + 160u - (uint)(r - S0) * 16u, ctx->GetVec(r));
        }
        Write128(ctx, ram, ctx->GetU32(SP) + 32u, ctx->GetVec(FP));
        Write64(ctx, ram, ctx->GetU32(SP) + 16u, ctx->GetU64(RA));
        // The incoming A2 is kept in S0 and the incoming A1 in S1, because both survive the calls
        // that follow.
        ctx->SetU64(S0, ctx->GetU64(A2));
        Write32(ctx, ram, ctx->GetU32(SP), ctx->GetU32(A0));

        // A zero word at object+848 skips all work. A zero word at object+928 does the same.
        ctx->SetS32(V0, (int)Read32(ctx, ram, ctx->GetU32(A0) + 848u));
        bool active = ctx->GetU64(V0) != 0;
        ctx->SetU64(S1, ctx->GetU64(A1));
        if (active) {
            ctx->SetS32(V1, (int)Read32(ctx, ram, ctx->GetU32(SP)));
            ctx->SetS32(V0, (int)Read32(ctx, ram, ctx->GetU32(V1) + 928u));
            bool ready = ctx->GetU64(V0) != 0;
            ctx->SetU64(V0, 0ul);
            if (ready) {
                ctx->SetU64(RA, 3173968ul);
                sub_002704F8(ctx, ram);
                // A nonzero result from sub_002704F8 skips Evaluate.
                bool blocked = ctx->GetU64(V0) != 0;
                ctx->SetU64(V0, 0ul);
                if (!blocked) {
                    Evaluate(ctx, ram);
                }
            }
        }
        ctx->SetU64(V0, 0ul);

        for (int r = S0; r <= S7; r++) {
            ctx->SetVec(r, Read128(ctx, ram, ctx->GetU32(SP) + 160u - (uint)(r - S0) * 16u));
        }
        ctx->SetVec(FP, Read128(ctx, ram, ctx->GetU32(SP) + 32u));
        ctx->SetU64(RA, Read64(ctx, ram, ctx->GetU32(SP) + 16u));
        ctx->SetS32(SP, ctx->GetS32(SP) + 176);
        // RA has just been restored from the frame, so the dispatcher continues at the caller's
        // return value.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));

        static unsafe void Evaluate(CpuContext* cpu, byte* mem) {
            // The caller's A2 becomes A1 for sub_00411190. S6 is the caller's A1 plus 2, for
            // example 5 becomes 7.
            cpu->SetS32(V0, (int)TableBase);
            cpu->SetU64(A1, cpu->GetU64(S0));
            cpu->SetS32(A0, (int)Read32(cpu, mem, cpu->GetU32(V0) + 1664u));
            cpu->SetS32(S6, cpu->GetS32(S1) + 2);
            // SP+4 starts at zero and is set to 1 only by the first two engagement tests below.
            Write32(cpu, mem, cpu->GetU32(SP) + 4u, 0u);
            cpu->SetU64(RA, 3174004ul);
            cpu->SetU64(S3, 0ul);
            sub_00411190(cpu, mem);
            cpu->SetS32(A0, (int)Read32(cpu, mem, cpu->GetU32(SP)));
            cpu->SetU64(RA, 3174016ul);
            cpu->SetU64(S1, cpu->GetU64(V0));
            sub_00344E98(cpu, mem);
            cpu->SetS32(A0, 5046272);
            cpu->SetU64(S2, cpu->GetU64(V0));
            cpu->SetU64(RA, 3174032ul);
            // 5046272 + 28640 gives the argument 5074912 for sub_0027BD20. Its result is stored at
            // SP+8 and later chooses between code ranges 47–50 and 1–4.
            cpu->SetS32(A0, cpu->GetS32(A0) + 28640);
            sub_0027BD20(cpu, mem);
            Write32(cpu, mem, cpu->GetU32(SP) + 8u, cpu->GetU32(V0));
            cpu->SetS32(V0, (int)StateBase);
            // S0 points at StateBase+19376, which is 5327792. It is overwritten by the first
            // lookup, so the engagement tests must come first.
            cpu->SetS32(S0, cpu->GetS32(V0) + 19376);

            // Tests run in order, and the first one that succeeds sets S3: a nonzero word at +76,
            // +72 or +84; a nonzero result from sub_002BB288; a nonzero word at +100; or a zero
            // word at +128.
            cpu->SetS32(V1, (int)Read32(cpu, mem, cpu->GetU32(S0) + 76u));
            if (cpu->GetU64(V1) != 0) {
                cpu->SetS32(S3, 1);
                Write32(cpu, mem, cpu->GetU32(SP) + 4u, cpu->GetU32(S3));
            } else {
                cpu->SetS32(V0, (int)Read32(cpu, mem, cpu->GetU32(S0) + 72u));
                if (cpu->GetU64(V0) != 0) {
                    cpu->SetS32(S3, 1);
                    Write32(cpu, mem, cpu->GetU32(SP) + 4u, cpu->GetU32(S3));
                } else {
                    cpu->SetS32(V0, (int)Read32(cpu, mem, cpu->GetU32(S0) + 84u));
                    if (cpu->GetU64(V0) != 0) {
                        cpu->SetS32(S3, 1);
                    } else {
                        cpu->SetS32(V0, (int)StateBase);
                        cpu->SetU64(RA, 3174100ul);
                        cpu->SetS32(A0, (int)Read32(cpu, mem, cpu->GetU32(V0) + 20252u));
                        sub_002BB288(cpu, mem);
                        if (cpu->GetU64(V0) != 0) {
                            cpu->SetS32(S3, 1);
                        } else {
                            cpu->SetS32(V0, (int)Read32(cpu, mem, cpu->GetU32(S0) + 100u));
                            if (cpu->GetU64(V0) != 0) {
                                cpu->SetS32(S3, 1);
                            } else {
                                cpu->SetS32(V0, (int)Read32(cpu, mem, cpu->GetU32(S0) + 128u));
                                if (cpu->GetU64(V0) == 0) {
                                    cpu->SetS32(S3, 1);
                                }
                            }
                        }
                    }
                }
            }

            bool engaged = cpu->GetU64(S3) != 0;
            cpu->SetS32(V0, (int)Read32(cpu, mem, cpu->GetU32(SP) + 8u));
            if (engaged) {
                bool ready = cpu->GetU64(V0) != 0;
                cpu->SetU64(A0, cpu->GetU64(S1));
                // The first pass uses primary lookups with codes 47–50 when SP+8 is nonzero, and
                // 1–4 otherwise.
                Series(cpu, mem, ready ? 3174156u : 3174356u, true, ready ? 47 : 1, 3174564u);
                Resolve(cpu);

                // A0 is loaded before each test so that Raise passes the matching event id: 14,
                // 15, 1 or 2.
                cpu->SetS32(A0, 14);
                if (cpu->GetU64(A2) != 0) { Raise(cpu, mem, 3174740u); }
                cpu->SetS32(A0, 15);
                if (cpu->GetU64(S0) != 0) { Raise(cpu, mem, 3174760u); }
                cpu->SetS32(A0, 1);
                if (cpu->GetU64(S5) != 0) { Raise(cpu, mem, 3174780u); }
                cpu->SetS32(A0, 2);
                if (cpu->GetU64(FP) != 0) { Raise(cpu, mem, 3174800u); }

                cpu->SetS32(V1, (int)Read32(cpu, mem, cpu->GetU32(SP) + 8u));
                ready = cpu->GetU64(V1) != 0;
                cpu->SetU64(A0, cpu->GetU64(S1));
                // The second pass repeats the four codes with secondary lookups, and Resolve then
                // rebuilds the flags from the new results.
                Series(cpu, mem, ready ? 3174820u : 3175020u, false, ready ? 47 : 1, 3175228u);
                Resolve(cpu);

                // Each of the four results that is zero clears its slot in the two four-word
                // tables.
                Reset(cpu, mem, S7, 0u);
                Reset(cpu, mem, S4, 4u);
                Reset(cpu, mem, S3, 8u);
                Reset(cpu, mem, A1, 12u);

                // For each flag that is set, sub_00306D10 is asked about slot 0–3, and a nonzero
                // answer raises that flag's event id.
                Confirm(cpu, mem, A2, 0, 3175496u, 14);
                Confirm(cpu, mem, S0, 1, 3175532u, 15);
                Confirm(cpu, mem, S5, 2, 3175568u, 1);
                Confirm(cpu, mem, FP, 3, 3175604u, 2);
            } else {
                // When not engaged, all four slots are written as Reset writes them: zero in the
                // four words from TableBase-22664, and 22 in the four words from TableBase-22680.
                cpu->SetS32(A1, (int)TableBase);
                cpu->SetS32(A2, (int)TableBase);
                Write32(cpu, mem, cpu->GetU32(A1) - 22664u, 0u);
                cpu->SetS32(V0, 22);
                cpu->SetS32(A0, cpu->GetS32(A2) - 22680);
                cpu->SetS32(V1, cpu->GetS32(A1) - 22664);
                Write32(cpu, mem, cpu->GetU32(A0) + 12u, cpu->GetU32(V0));
                Write32(cpu, mem, cpu->GetU32(A2) - 22680u, cpu->GetU32(V0));
                Write32(cpu, mem, cpu->GetU32(V1) + 12u, 0u);
                Write32(cpu, mem, cpu->GetU32(V1) + 4u, 0u);
                Write32(cpu, mem, cpu->GetU32(A0) + 4u, cpu->GetU32(V0));
                Write32(cpu, mem, cpu->GetU32(V1) + 8u, 0u);
                Write32(cpu, mem, cpu->GetU32(A0) + 8u, cpu->GetU32(V0));
            }
            cpu->SetU64(A0, cpu->GetU64(S1));

            // Each check code pairs with the event at the same index. Each step advances the
            // return values by 72. For example, i=2 probes code 5 at 3175840 and raises event 120.
            // After nine steps, at reaches 3176344, the value used next.
            ReadOnlySpan<int> checks = new int[] { 8, 7, 5, 6, 11, 12, 13, 14, 9 };
            ReadOnlySpan<int> events = new int[] { 300, 301, 120, 116, 306, 307, 308, 309, 99 };
            uint at = 3175696u;
            for (int i = 0; i < checks.Length; i++, at += 72u) {
                Probe(cpu, mem, at, true, checks[i]);
                bool hit = cpu->GetU64(V0) != 0;
                cpu->SetS32(A0, events[i]);
                if (hit) { Raise(cpu, mem, at + 60u); }
            }

            Probe(cpu, mem, 3176344u, true, 10);
            bool found = cpu->GetU64(V0) != 0;
            cpu->SetS32(A0, 111);
            if (found) {
                Raise(cpu, mem, 3176404u);
                cpu->SetU64(A0, cpu->GetU64(S1));
            } else {
                // Runs only when the primary code-10 probe misses. Event 117 needs both a
                // secondary hit and a nonzero SP+4.
                Probe(cpu, mem, 3176424u, false, 10);
                bool matched = cpu->GetU64(V0) != 0;
                cpu->SetS32(V0, (int)Read32(cpu, mem, cpu->GetU32(SP) + 4u));
                if (matched) {
                    cpu->SetU64(A1, 0ul);
                    if (cpu->GetU64(V0) != 0) {
                        cpu->SetS32(A0, 117);
                        Raise(cpu, mem, 3176492u);
                    }
                }
                cpu->SetU64(A0, cpu->GetU64(S1));
            }

            Probe(cpu, mem, 3176504u, true, 16);
            bool last = cpu->GetU64(V0) != 0;
            // A2 is set to S6 here, as Raise also does.
            cpu->SetU64(A2, cpu->GetU64(S6));
            if (last) {
                cpu->SetS32(A0, 115);
                Raise(cpu, mem, 3176564u);
            }
        }

        // Both lookups take A0=S1 and A1=S2. The first result is left in S0 and comes from
        // sub_00463330 when primary, or from sub_004631D0 otherwise. The second result is left in
        // V0 and always comes from sub_004631D0.
        static unsafe void Fetch(CpuContext* cpu, byte* mem, uint ra, bool primary) {
            cpu->SetU64(A0, cpu->GetU64(S1));
            cpu->SetU64(RA, ra);
            cpu->SetU64(A1, cpu->GetU64(S2));
            if (primary) { sub_00463330(cpu, mem); } else { sub_004631D0(cpu, mem); }
            cpu->SetU64(S0, cpu->GetU64(V0));
            cpu->SetU64(A0, cpu->GetU64(S1));
            cpu->SetU64(RA, ra + 16u);
            cpu->SetU64(A1, cpu->GetU64(S2));
            sub_004631D0(cpu, mem);
        }

        // Passes the two results from Fetch as A2 and A3, with T0 zero and the code in A1. Its
        // answer is left in V0.
        static unsafe void Classify(CpuContext* cpu, byte* mem, uint ra, int code) {
            cpu->SetU64(A2, cpu->GetU64(S0));
            cpu->SetU64(A3, cpu->GetU64(V0));
            cpu->SetU64(T0, 0ul);
            cpu->SetU64(A0, cpu->GetU64(S1));
            cpu->SetS32(A1, code);
            cpu->SetU64(RA, ra);
            sub_00462BB8(cpu, mem);
        }

        // One probe takes return values ra, ra+16 and ra+40. This is why Series steps its probes
        // 56 apart.
        static unsafe void Probe(CpuContext* cpu, byte* mem, uint ra, bool primary, int code) {
            Fetch(cpu, mem, ra, primary);
            Classify(cpu, mem, ra + 40u, code);
        }

        // Results for code, code+1, code+2 and code+3 land in S7, S4, S3 and A1, in that order.
        // The last classify uses its own return value.
        static unsafe void Series(CpuContext* cpu, byte* mem, uint ra, bool primary, int code, uint lastRa) {
            Probe(cpu, mem, ra, primary, code);
            cpu->SetU64(S7, cpu->GetU64(V0));
            Probe(cpu, mem, ra + 56u, primary, code + 1);
            cpu->SetU64(S4, cpu->GetU64(V0));
            Probe(cpu, mem, ra + 112u, primary, code + 2);
            cpu->SetU64(S3, cpu->GetU64(V0));
            Fetch(cpu, mem, ra + 168u, primary);
            Classify(cpu, mem, lastRa, code + 3);
            cpu->SetU64(A1, cpu->GetU64(V0));
        }

        // Sets at most one of A2 or S0, for the first and second results, and at most one of S5 or
        // FP, for the third and fourth. Pairs are checked first, then single results. For example,
        // second, third and fourth all nonzero gives S0=1 and FP=1.
        static unsafe void Resolve(CpuContext* cpu) {
            ulong first = cpu->GetU64(S7), second = cpu->GetU64(S4), third = cpu->GetU64(S3), fourth = cpu->GetU64(A1);
            cpu->SetU64(A2, 0ul);
            cpu->SetU64(S0, 0ul);
            cpu->SetU64(S5, 0ul);
            cpu->SetU64(FP, 0ul);
            if (first != 0 && fourth != 0) {
                cpu->SetS32(A2, 1);
                cpu->SetS32(FP, 1);
            } else if (first != 0 && third != 0) {
                cpu->SetS32(A2, 1);
                cpu->SetS32(S5, 1);
            } else if (second != 0 && fourth != 0) {
                cpu->SetS32(S0, 1);
                cpu->SetS32(FP, 1);
            } else if (second != 0 && third != 0) {
                cpu->SetS32(S0, 1);
                cpu->SetS32(S5, 1);
            } else if (first != 0) {
                cpu->SetS32(A2, 1);
            } else if (second != 0) {
                cpu->SetS32(S0, 1);
            } else if (fourth != 0) {
                cpu->SetS32(FP, 1);
            } else {
                cpu->SetU64(S5, third != 0 ? 1ul : 0ul);
            }
        }

        // A0 must already hold the event id. A1 is cleared and A2 is set to S6 before sub_00362F78
        // runs.
        static unsafe void Raise(CpuContext* cpu, byte* mem, uint ra) {
            cpu->SetU64(A1, 0ul);
            cpu->SetU64(RA, ra);
            cpu->SetU64(A2, cpu->GetU64(S6));
            sub_00362F78(cpu, mem);
        }

        static unsafe void Reset(CpuContext* cpu, byte* mem, int flag, uint offset) {
            bool set = cpu->GetU64(flag) != 0;
            cpu->SetS32(V0, (int)TableBase);
            if (!set) {
                cpu->SetS32(A0, (int)TableBase);
                cpu->SetS32(V1, 22);
                // For example, offset 4 writes 0 at TableBase-22660 and 22 at TableBase-22676.
                Write32(cpu, mem, cpu->GetU32(V0) - 22664u + offset, 0u);
                Write32(cpu, mem, cpu->GetU32(A0) - 22680u + offset, cpu->GetU32(V1));
            }
        }

        static unsafe void Confirm(CpuContext* cpu, byte* mem, int flag, int slot, uint ra, int id) {
            bool set = cpu->GetU64(flag) != 0;
            // A0 is reloaded with the object pointer whether or not the flag is set.
            cpu->SetS32(A0, (int)Read32(cpu, mem, cpu->GetU32(SP)));
            if (set) {
                cpu->SetU64(RA, ra);
                cpu->SetS32(A1, slot);
                sub_00306D10(cpu, mem);
                bool hit = cpu->GetU64(V0) != 0;
                cpu->SetS32(A0, id);
                if (hit) { Raise(cpu, mem, ra + 20u); }
            }
        }
    }
}
