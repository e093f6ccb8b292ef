/*
 * Both functions work on an emulated register context and a RAM block, and share one calling
 * pattern. The dispatcher is checked first on entry. S0–S4 and Ra are stored in a frame taken from
 * Sp. Arguments go in A0–A3, with Ra set before each call, and the frame is undone before OnReturn
 * receives Ra. sub_001D7DF0 takes a record whose words at +0 and +4 bound a run walked in 72-byte
 * steps; it computes a scaled size before and after a call to sub_001B7348, then either calls two
 * helpers or pulls the end word back, and finally passes every step's address to sub_001C0E90.
 * sub_001D7F30 hands each nonzero start word of five start/end pairs inside an object to
 * sub_003C0540, then passes the object itself to sub_003C0480 when bit 0 of its second argument is
 * set.
 */
#pragma warning disable CS0105
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // sub_001D7DF0 @ 0x001D7DF0
        public static unsafe void sub_001D7DF0(CpuContext* ctx, byte* ram) {
            // When CheckEntry returns true the whole body is skipped, so no stack space is taken
            // and no registers are touched.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x001D7DF0u, ctx, ram)) return;
            // The 192-byte frame holds S0–S4 in 16-byte slots from offset 176 down to 112, Ra at
            // 96 and one local word at 80; the frame's base address itself is later passed as an
            // argument in the negative branch.
            ctx->SetS32((int)Reg.Sp, ctx->GetS32((int)Reg.Sp) - 192);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 176u, ctx->GetVec((int)Reg.S0));
            ctx->SetS32((int)Reg.A1, ctx->GetS32((int)Reg.Sp) + 80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 160u, ctx->GetVec((int)Reg.S1));
            // S0 is built in two steps, upper bits here and low bits ORed in below, and is the
            // multiplier for both size computations.
            ctx->SetS32((int)Reg.S0, 954400768);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 144u, ctx->GetVec((int)Reg.S2));
            // S1 keeps the incoming A0 record pointer for the whole function; its words at +0 and
            // +4 are reread after calls rather than cached, so changes made by callees are seen.
            ctx->SetU64((int)Reg.S1, ctx->GetU64((int)Reg.A0) + ctx->GetU64((int)Reg.Zero));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 128u, ctx->GetVec((int)Reg.S3));
            ctx->SetU64((int)Reg.S0, ctx->GetU64((int)Reg.S0) | 36409ul);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 112u, ctx->GetVec((int)Reg.S4));
            // S3 and S4 keep the incoming A2 and A3 for the per-entry calls at the end; A2 is also
            // copied into A0 as the first argument of sub_001B7348.
            ctx->SetU64((int)Reg.S3, ctx->GetU64((int)Reg.A2) + ctx->GetU64((int)Reg.Zero));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.Sp) + 96u, ctx->GetU64((int)Reg.Ra));
            ctx->SetU64((int)Reg.A0, ctx->GetU64((int)Reg.S3) + ctx->GetU64((int)Reg.Zero));
            ctx->SetU64((int)Reg.S4, ctx->GetU64((int)Reg.A3) + ctx->GetU64((int)Reg.Zero));
            // sub_001B7348 receives A0 = the original A2, A1 = address of the local word at Sp+80,
            // and A2 = 1.
            ctx->SetS32((int)Reg.A2, 1);
            ctx->SetS32((int)Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S1)));
            ctx->SetS32((int)Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S1) + 4u));
            // End word minus start word is multiplied by S0; only the low 32 bits of the product
            // land in V0 (LO and HI get the sign-extended halves), and the arithmetic shift right
            // by 3 gives the value stored in the local word.
            ctx->SetS32((int)Reg.V0, ctx->GetS32((int)Reg.V0) - ctx->GetS32((int)Reg.V1));
            { long _rd=(long)ctx->GetS32((int)Reg.V0)*(long)ctx->GetS32((int)Reg.S0); ctx->LO=(ulong)(int)_rd; ctx->HI=(ulong)(int)(_rd>>32); ctx->SetS32((int)Reg.V0, (int)_rd); }
            ctx->SetS32((int)Reg.V0, ctx->GetS32((int)Reg.V0) >> 3);
            ctx->SetU64((int)Reg.Ra, 1932872ul);
            // The store precedes the call because the callee gets this word's address in A1; the
            // word is read back afterwards instead of reusing V0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)Reg.Sp) + 80u, ctx->GetU32((int)Reg.V0));
            sub_001B7348(ctx, ram);
            // The same size is computed again from the record's current words, with S2 holding the
            // current end word.
            ctx->SetS32((int)Reg.S2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S1) + 4u));
            ctx->SetS32((int)Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S1)));
            ctx->SetS32((int)Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.Sp) + 80u));
            ctx->SetS32((int)Reg.V0, ctx->GetS32((int)Reg.S2) - ctx->GetS32((int)Reg.V0));
            { long _rd=(long)ctx->GetS32((int)Reg.V0)*(long)ctx->GetS32((int)Reg.S0); ctx->LO=(ulong)(int)_rd; ctx->HI=(ulong)(int)(_rd>>32); ctx->SetS32((int)Reg.V0, (int)_rd); }
            ctx->SetS32((int)Reg.V0, ctx->GetS32((int)Reg.V0) >> 3);
            // V1 = new size minus the local word as the callee left it, and S0 is its negation;
            // for example 5 now against 3 stored gives V1 = 2 and S0 = -2.
            ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.V0) - ctx->GetS32((int)Reg.A0));
            // The 64-bit test reads the sign-extended 32-bit difference written just above.
            bool notNegative = ctx->GetS64((int)Reg.V1) >= 0L;
            ctx->SetS32((int)Reg.S0, ctx->GetS32((int)Reg.A0) - ctx->GetS32((int)Reg.V0));
            // A negative V1 (local word larger than the current size) takes this path; a zero V1
            // goes to the else branch and changes nothing there.
            if (!notNegative) {
                ctx->SetU64((int)Reg.Ra, 1932916ul);
                // The frame's base address goes to sub_001C0DD8 as A0 and then to sub_001D7468 as
                // A3, alongside the record in A0, the old end word in A1 and the positive
                // shortfall S0 in A2.
                ctx->SetU64((int)Reg.A0, ctx->GetU64((int)Reg.Sp) + ctx->GetU64((int)Reg.Zero));
                sub_001C0DD8(ctx, ram);
                ctx->SetU64((int)Reg.A1, ctx->GetU64((int)Reg.S2) + ctx->GetU64((int)Reg.Zero));
                ctx->SetU64((int)Reg.A2, ctx->GetU64((int)Reg.S0) + ctx->GetU64((int)Reg.Zero));
                ctx->SetU64((int)Reg.A0, ctx->GetU64((int)Reg.S1) + ctx->GetU64((int)Reg.Zero));
                ctx->SetU64((int)Reg.Ra, 1932936ul);
                ctx->SetU64((int)Reg.A3, ctx->GetU64((int)Reg.Sp) + ctx->GetU64((int)Reg.Zero));
                sub_001D7468(ctx, ram);
            } else {
                // Only a positive V1 moves the end word; V0 is loaded with 72 first because it is
                // the multiplier.
                bool notPositive = ctx->GetS64((int)Reg.V1) <= 0L;
                ctx->SetS32((int)Reg.V0, 72);
                if (!notPositive) {
                    { long _rd=(long)ctx->GetS32((int)Reg.V1)*(long)ctx->GetS32((int)Reg.V0); ctx->LO=(ulong)(int)_rd; ctx->HI=(ulong)(int)(_rd>>32); ctx->SetS32((int)Reg.V0, (int)_rd); }
                    // V1 becomes the end word minus V1*72 bytes; with V1 = 2 that is 144 bytes
                    // before S2.
                    ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.S2) - ctx->GetS32((int)Reg.V0));
                    ctx->SetU64((int)Reg.A1, ctx->GetU64((int)Reg.S2) + ctx->GetU64((int)Reg.Zero));
                    ctx->SetU64((int)Reg.V0, (ulong)(ctx->GetU64((int)Reg.V1) < ctx->GetU64((int)Reg.A1) ? 1 : 0));
                    bool atEnd = ctx->GetU64((int)Reg.V0) == ctx->GetU64((int)Reg.Zero);
                    // A0 is fixed here, before the loop changes V1, so the amount later subtracted
                    // from the end word is exactly the original V1*72 whatever the loop does; the
                    // loop's compares are unsigned.
                    ctx->SetS32((int)Reg.A0, ctx->GetS32((int)Reg.A1) - ctx->GetS32((int)Reg.V1));
                    if (!atEnd) {
                        ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.V1) + 72);
                        while (true) {
                            ctx->SetU64((int)Reg.V0, (ulong)(ctx->GetU64((int)Reg.V1) < ctx->GetU64((int)Reg.A1) ? 1 : 0));
                            if (ctx->GetU64((int)Reg.V0) == ctx->GetU64((int)Reg.Zero)) break;
                            ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.V1) + 72);
                        }
                    }
                    // The end word is reread from the record and decreased by A0; in the example
                    // it ends 144 bytes lower.
                    ctx->SetS32((int)Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S1) + 4u));
                    ctx->SetS32((int)Reg.V0, ctx->GetS32((int)Reg.V0) - ctx->GetS32((int)Reg.A0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)Reg.S1) + 4u, ctx->GetU32((int)Reg.V0));
                }
            }
            // The walk starts from the record's words as they stand after whichever branch ran.
            ctx->SetS32((int)Reg.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S1)));
            ctx->SetS32((int)Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S1) + 4u));
            // Start equal to end skips the loop; otherwise the loop stops only when the cursor
            // equals the end word exactly, so the span from start must be a multiple of 72.
            if (ctx->GetU64((int)Reg.S0) != ctx->GetU64((int)Reg.V0)) {
                ctx->SetU64((int)Reg.A0, ctx->GetU64((int)Reg.S0) + ctx->GetU64((int)Reg.Zero));
                bool more;
                do {
                    // Each call gets the entry address in A0 plus the function's original A2 and
                    // A3 in A1 and A2.
                    ctx->SetU64((int)Reg.A1, ctx->GetU64((int)Reg.S3) + ctx->GetU64((int)Reg.Zero));
                    ctx->SetU64((int)Reg.A2, ctx->GetU64((int)Reg.S4) + ctx->GetU64((int)Reg.Zero));
                    ctx->SetU64((int)Reg.Ra, 1933056ul);
                    // The cursor advances before the call, but A0 already holds the current entry,
                    // so each call receives the entry being visited.
                    ctx->SetS32((int)Reg.S0, ctx->GetS32((int)Reg.S0) + 72);
                    sub_001C0E90(ctx, ram);
                    // The end word is reread after each call, so a callee that moves it changes
                    // where the walk stops.
                    ctx->SetS32((int)Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S1) + 4u));
                    more = ctx->GetU64((int)Reg.S0) != ctx->GetU64((int)Reg.V0);
                    ctx->SetU64((int)Reg.A0, ctx->GetU64((int)Reg.S0) + ctx->GetU64((int)Reg.Zero));
                } while (more);
            }
            // Restoring from the prologue's slots returns S0–S4 and Ra to the caller's values
            // before the frame is released.
            ctx->SetVec((int)Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 176u));
            ctx->SetVec((int)Reg.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 160u));
            ctx->SetVec((int)Reg.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 144u));
            ctx->SetVec((int)Reg.S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 128u));
            ctx->SetVec((int)Reg.S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 112u));
            ctx->SetU64((int)Reg.Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.Sp) + 96u));
            ctx->SetS32((int)Reg.Sp, ctx->GetS32((int)Reg.Sp) + 192);
            // Control leaves through OnReturn with the restored Ra rather than by an ordinary
            // return alone.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.Ra));
        }

        // sub_001D7F30 @ 0x001D7F30
        public static unsafe void sub_001D7F30(CpuContext* ctx, byte* ram) {
            // As in the function above, a true result from CheckEntry skips the body.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x001D7F30u, ctx, ram)) return;
            // The 96-byte frame holds S0–S4 at offsets 80 down to 16 and Ra at offset 0.
            ctx->SetS32((int)Reg.Sp, ctx->GetS32((int)Reg.Sp) - 96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 80u, ctx->GetVec((int)Reg.S0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 64u, ctx->GetVec((int)Reg.S1));
            // S0 keeps the object pointer; S1 holds the second argument only until its bit 0 is
            // copied into S4.
            ctx->SetU64((int)Reg.S0, ctx->GetU64((int)Reg.A0) + ctx->GetU64((int)Reg.Zero));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 48u, ctx->GetVec((int)Reg.S2));
            ctx->SetU64((int)Reg.S1, ctx->GetU64((int)Reg.A1) + ctx->GetU64((int)Reg.Zero));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 32u, ctx->GetVec((int)Reg.S3));
            // The object holds five word pairs at offsets 80, 64, 48, 32 and 12, each read as a
            // start word at +0 and an end word at +4, and handled in that order.
            ctx->SetS32((int)Reg.A0, ctx->GetS32((int)Reg.S0) + 80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 16u, ctx->GetVec((int)Reg.S4));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)Reg.Sp), ctx->GetU64((int)Reg.Ra));
            // A cursor starts at the start word and steps by 44 while unsigned-below the end word;
            // the call that follows depends only on the start word.
            ctx->SetS32((int)Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S0) + 80u));
            ctx->SetS32((int)Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.A0) + 4u));
            ctx->SetU64((int)Reg.V0, (ulong)(ctx->GetU64((int)Reg.V1) < ctx->GetU64((int)Reg.A1) ? 1 : 0));
            if (ctx->GetU64((int)Reg.V0) != ctx->GetU64((int)Reg.Zero)) {
                ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.V1) + 44);
                bool more;
                do {
                    ctx->SetU64((int)Reg.V0, (ulong)(ctx->GetU64((int)Reg.V1) < ctx->GetU64((int)Reg.A1) ? 1 : 0));
                    more = ctx->GetU64((int)Reg.V0) != ctx->GetU64((int)Reg.Zero);
                    ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.V1) + 44);
                } while (more);
            }
            // A0 still points at the pair at offset 80, so this rereads its start word.
            ctx->SetS32((int)Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.A0)));
            // A zero start word skips the call; otherwise sub_003C0540 receives the start word as
            // A0.
            if (ctx->GetU64((int)Reg.A0) != ctx->GetU64((int)Reg.Zero)) {
                ctx->SetU64((int)Reg.Ra, 1933212ul);
                sub_003C0540(ctx, ram);
            }
            // The pair at offset 64 repeats the pattern with a 4-byte step.
            ctx->SetS32((int)Reg.A0, ctx->GetS32((int)Reg.S0) + 64);
            ctx->SetS32((int)Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S0) + 64u));
            ctx->SetS32((int)Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.A0) + 4u));
            // Only bit 0 of the second argument matters: 2 leaves it clear, 3 sets it.
            ctx->SetU64((int)Reg.S4, ctx->GetU64((int)Reg.S1) & 1ul);
            // The addresses of the pairs at 48, 32 and 12 are computed now into S1, S2 and S3,
            // which the epilogue restores for the caller.
            ctx->SetS32((int)Reg.S1, ctx->GetS32((int)Reg.S0) + 48);
            ctx->SetS32((int)Reg.S2, ctx->GetS32((int)Reg.S0) + 32);
            ctx->SetU64((int)Reg.V0, (ulong)(ctx->GetU64((int)Reg.V1) < ctx->GetU64((int)Reg.A1) ? 1 : 0));
            bool atEnd = ctx->GetU64((int)Reg.V0) == ctx->GetU64((int)Reg.Zero);
            ctx->SetS32((int)Reg.S3, ctx->GetS32((int)Reg.S0) + 12);
            if (!atEnd) {
                ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.V1) + 4);
                bool more;
                do {
                    ctx->SetU64((int)Reg.V0, (ulong)(ctx->GetU64((int)Reg.V1) < ctx->GetU64((int)Reg.A1) ? 1 : 0));
                    more = ctx->GetU64((int)Reg.V0) != ctx->GetU64((int)Reg.Zero);
                    ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.V1) + 4);
                } while (more);
            }
            // Same zero test and call for the pair at offset 64.
            ctx->SetS32((int)Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.A0)));
            if (ctx->GetU64((int)Reg.A0) != ctx->GetU64((int)Reg.Zero)) {
                ctx->SetU64((int)Reg.Ra, 1933300ul);
                sub_003C0540(ctx, ram);
            }
            // Pair at offset 48, addressed through S1, stepping by 4.
            ctx->SetS32((int)Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S0) + 48u));
            ctx->SetS32((int)Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S1) + 4u));
            ctx->SetU64((int)Reg.V0, (ulong)(ctx->GetU64((int)Reg.V1) < ctx->GetU64((int)Reg.A0) ? 1 : 0));
            if (ctx->GetU64((int)Reg.V0) != ctx->GetU64((int)Reg.Zero)) {
                ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.V1) + 4);
                bool more;
                do {
                    ctx->SetU64((int)Reg.V0, (ulong)(ctx->GetU64((int)Reg.V1) < ctx->GetU64((int)Reg.A0) ? 1 : 0));
                    more = ctx->GetU64((int)Reg.V0) != ctx->GetU64((int)Reg.Zero);
                    ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.V1) + 4);
                } while (more);
            }
            ctx->SetS32((int)Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S1)));
            if (ctx->GetU64((int)Reg.A0) != ctx->GetU64((int)Reg.Zero)) {
                ctx->SetU64((int)Reg.Ra, 1933372ul);
                sub_003C0540(ctx, ram);
            }
            // Pair at offset 32, addressed through S2, stepping by 4.
            ctx->SetS32((int)Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S0) + 32u));
            ctx->SetS32((int)Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S2) + 4u));
            ctx->SetU64((int)Reg.V0, (ulong)(ctx->GetU64((int)Reg.V1) < ctx->GetU64((int)Reg.A0) ? 1 : 0));
            if (ctx->GetU64((int)Reg.V0) != ctx->GetU64((int)Reg.Zero)) {
                ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.V1) + 4);
                bool more;
                do {
                    ctx->SetU64((int)Reg.V0, (ulong)(ctx->GetU64((int)Reg.V1) < ctx->GetU64((int)Reg.A0) ? 1 : 0));
                    more = ctx->GetU64((int)Reg.V0) != ctx->GetU64((int)Reg.Zero);
                    ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.V1) + 4);
                } while (more);
            }
            ctx->SetS32((int)Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S2)));
            if (ctx->GetU64((int)Reg.A0) != ctx->GetU64((int)Reg.Zero)) {
                ctx->SetU64((int)Reg.Ra, 1933444ul);
                sub_003C0540(ctx, ram);
            }
            // Pair at offset 12, addressed through S3, stepping by 20.
            ctx->SetS32((int)Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S0) + 12u));
            ctx->SetS32((int)Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S3) + 4u));
            ctx->SetU64((int)Reg.V0, (ulong)(ctx->GetU64((int)Reg.V1) < ctx->GetU64((int)Reg.A0) ? 1 : 0));
            if (ctx->GetU64((int)Reg.V0) != ctx->GetU64((int)Reg.Zero)) {
                ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.V1) + 20);
                while (true) {
                    ctx->SetU64((int)Reg.V0, (ulong)(ctx->GetU64((int)Reg.V1) < ctx->GetU64((int)Reg.A0) ? 1 : 0));
                    if (ctx->GetU64((int)Reg.V0) == ctx->GetU64((int)Reg.Zero)) break;
                    ctx->SetS32((int)Reg.V1, ctx->GetS32((int)Reg.V1) + 20);
                }
            }
            // After this test, each nonzero start word among the five has been passed to
            // sub_003C0540 exactly once.
            ctx->SetS32((int)Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)Reg.S3)));
            if (ctx->GetU64((int)Reg.A0) != ctx->GetU64((int)Reg.Zero)) {
                ctx->SetU64((int)Reg.Ra, 1933516ul);
                sub_003C0540(ctx, ram);
            }
            // Only after all five pairs does a set bit 0 pass the object itself to sub_003C0480;
            // with bit 0 clear it is not called.
            if (ctx->GetU64((int)Reg.S4) != ctx->GetU64((int)Reg.Zero)) {
                ctx->SetU64((int)Reg.Ra, 1933532ul);
                ctx->SetU64((int)Reg.A0, ctx->GetU64((int)Reg.S0) + ctx->GetU64((int)Reg.Zero));
                sub_003C0480(ctx, ram);
            }
            // Restore and release mirror the prologue's offsets before OnReturn receives Ra.
            ctx->SetVec((int)Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 80u));
            ctx->SetVec((int)Reg.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 64u));
            ctx->SetVec((int)Reg.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 48u));
            ctx->SetVec((int)Reg.S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 32u));
            ctx->SetVec((int)Reg.S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)Reg.Sp) + 16u));
            ctx->SetU64((int)Reg.Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)Reg.Sp)));
            ctx->SetS32((int)Reg.Sp, ctx->GetS32((int)Reg.Sp) + 96);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)Reg.Ra));
        }
    }
}
