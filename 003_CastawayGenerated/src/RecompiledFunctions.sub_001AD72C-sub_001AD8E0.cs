/*
 * Runs two routines against an emulated PS2 CPU state, where ctx holds the registers and ram is
 * guest memory. Register 29 is the stack pointer, 31 the return address and 0 reads as zero;
 * arguments arrive in registers 4 to 7 and results return in 2. sub_001AD72C turns a code in r6
 * into an index, reads a handler address from a table in guest memory, calls the matching routine
 * and returns its result, or -1. sub_001AD8E0 updates an object passed in r4 in several steps: an
 * optional table call, a threshold update at 0x214, stepping a list of floats toward their limits,
 * capping 16-bit values at 1000, and an optional follow-up sequence. It returns what its first
 * call produced. Both start with RuntimeDispatcher.CheckEntry, which can end the call early, and
 * leave through RuntimeDispatcher.OnReturn with the restored return address.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// The index is the low 16 bits of (r6 - 3), sign-extended, so r6 = 5 gives index 2. Indexes 0
    /// to 68 read a target address from the word table at 0x004B5D20; any other value returns -1 in
    /// r2. Handlers get r8 as their first argument and the caller's r7, kept in r9, as their data
    /// pointer.
    /// </summary>
    public static void sub_001AD72C(CpuContext* ctx, byte* ram) {
        // A true result means the dispatcher has taken this entry, so the body must not run or
        // touch the stack.
        if (RuntimeDispatcher.CheckEntry(0x001AD72Cu, ctx, ram)) return;
        // Reserves a 16-byte frame; only the return address is stored in it, at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(6) + -3);
        // r9 keeps the caller's r7 because r7 is reused below as the result register.
        ctx->SetU64(9, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(2, ((int)ctx->GetU32(2) << 16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(2) >> 16);
        // The compare is unsigned on the 64-bit sign-extended index, so a negative index fails
        // just like 69 or more; r3 is 1 only for 0 to 68.
        ctx->SetU64(3, (ctx->GetU64(4) < 0x0000000000000045ul ? 1u : 0u));
        bool _cond = ctx->GetU64(3) == ctx->GetU64(0);
        // Default result: when the index is out of range nothing else writes r7, so the shared
        // exit returns -1.
        ctx->SetS32(7, -1);
        if (!_cond) {
            ctx->SetS32(2, 0x004B0000);
            // Index times 4 plus 0x004B5D20 addresses the entry; index 2 reads the word at
            // 0x004B5D28.
            ctx->SetS32(3, ((int)ctx->GetU32(4) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + 0x00005D20);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000u));
            uint _switchVal_326871061 = ctx->GetU32(4);
            // The range split only narrows each switch. A known target jumps to its local label,
            // while any other target goes to JumpIndirect and this method returns at once.
            if (_switchVal_326871061 <= 0x001AD7E0u) {
                switch (_switchVal_326871061) {
                    case 0x001AD76Cu: goto L_0x001AD76C;
                    case 0x001AD780u: goto L_0x001AD780;
                    case 0x001AD794u: goto L_0x001AD794;
                    case 0x001AD7A4u: goto L_0x001AD7A4;
                    case 0x001AD7B8u: goto L_0x001AD7B8;
                    case 0x001AD7CCu: goto L_0x001AD7CC;
                    case 0x001AD7E0u: goto L_0x001AD7E0;
                }
            } else if (_switchVal_326871061 <= 0x001AD884u) {
                switch (_switchVal_326871061) {
                    case 0x001AD7F4u: goto L_0x001AD7F4;
                    case 0x001AD808u: goto L_0x001AD808;
                    case 0x001AD870u: goto L_0x001AD870;
                    case 0x001AD884u: goto L_0x001AD884;
                }
            } else if (_switchVal_326871061 <= 0x001AD8ACu) {
                switch (_switchVal_326871061) {
                    case 0x001AD898u: goto L_0x001AD898;
                    case 0x001AD8ACu: goto L_0x001AD8AC;
                }
            } else {
                switch (_switchVal_326871061) {
                    case 0x001AD8C0u: goto L_0x001AD8C0;
                    case 0x001AD8D0u: goto L_0x001AD8D0;
                }
            }
            RuntimeDispatcher.JumpIndirect(_switchVal_326871061, ctx, ram);
            return;
        L_0x001AD76C:;
            // Each handler follows this pattern: r4 = r8, r6 = the caller's r7, and r31 = the
            // address after the call. Afterwards the r2 result is copied into r7 before jumping to
            // the shared exit. The copy sits before the goto because it models the MIPS delay
            // slot, which runs before the jump takes effect.
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AD778ul);
            ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
            sub_001A83D0(ctx, ram);
            var _delay_19 = true;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (_delay_19) goto L_0x001AD8D0;
        L_0x001AD780:;
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AD78Cul);
            ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
            sub_001AEC30(ctx, ram);
            var _delay_23 = true;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (_delay_23) goto L_0x001AD8D0;
        L_0x001AD794:;
            // This handler sets only r4, so r6 still holds the caller's original r6, not the data
            // pointer.
            ctx->SetU64(31, 0x001AD79Cul);
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            sub_001A85E0(ctx, ram);
            var _delay_27 = true;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (_delay_27) goto L_0x001AD8D0;
        L_0x001AD7A4:;
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AD7B0ul);
            ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
            sub_001A8770(ctx, ram);
            var _delay_31 = true;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (_delay_31) goto L_0x001AD8D0;
        L_0x001AD7B8:;
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AD7C4ul);
            ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
            sub_001A8CA8(ctx, ram);
            var _delay_35 = true;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (_delay_35) goto L_0x001AD8D0;
        L_0x001AD7CC:;
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AD7D8ul);
            ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
            sub_001AF6B0(ctx, ram);
            var _delay_39 = true;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (_delay_39) goto L_0x001AD8D0;
        L_0x001AD7E0:;
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AD7ECul);
            ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
            sub_001AEEC0(ctx, ram);
            var _delay_43 = true;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (_delay_43) goto L_0x001AD8D0;
        L_0x001AD7F4:;
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AD800ul);
            ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
            sub_001AF460(ctx, ram);
            var _delay_47 = true;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (_delay_47) goto L_0x001AD8D0;
        L_0x001AD808:;
            // Derives a kind in r4 from the data at r9. If byte 3 masked to 7 bits is nonzero, r4
            // is that value plus 3, so 4 gives 7 and 5 gives 8.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(9) + 0x00000003u));
            ctx->SetU64(2, ctx->GetU64(2) & 0x000000000000007Ful);
            bool _cond49 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(2) + 3);
            if (!_cond49) {
                // When byte 3's low 7 bits are zero, byte 5 decides. r4 is its bit 0, and becomes
                // bit 0 ORed with 2 if bit 0x10 is set; so 0x11 gives 3 and 0x01 gives 1.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(9) + 0x00000005u));
                ctx->SetU64(4, ctx->GetU64(2) & 0x0000000000000001ul);
                ctx->SetU64(2, ctx->GetU64(2) & 0x0000000000000010ul);
                ctx->SetU64(3, ctx->GetU64(4) | 0x0000000000000002ul);
                if (ctx->GetU64(2) != 0) {
                ctx->SetU64(4, ctx->GetU64(3));
                }
            }
            // The unsigned test (r4 - 7) < 2 holds only for 7 and 8; smaller kinds wrap to a large
            // value and fail it.
            ctx->SetS32(2, ctx->GetS32(4) + -7);
            ctx->SetU64(2, (ctx->GetU64(2) < 0x0000000000000002ul ? 1u : 0u));
            if (ctx->GetU64(2) == 0) {
                // For other kinds, r7 becomes the object pointer stored at r8 + 0x5F0, which the
                // indirect call below uses.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x000005F0u));
            } else {
                ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001AD848ul);
                ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
                // Kinds 7 and 8 call sub_00234558 with r8 and the data pointer, then return its
                // result without the indirect call.
                sub_00234558(ctx, ram);
            var _delay_56 = true;
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                if (_delay_56) goto L_0x001AD8D0;
            }
            ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
            // The first word of the r7 object points to a table entry holding a signed 16-bit
            // adjustment at 0x48 and a function address at 0x4C. The call gets r7 plus the
            // adjustment as r4 and the data pointer as r6.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x00000000u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000048u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000004Cu));
            // The target is taken before r4 and r31 are rewritten, so the call uses the table
            // value just read.
            uint cached_2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001AD868ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(cached_2, ctx, ram);
            var _delay_58 = true;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (_delay_58) goto L_0x001AD8D0;
        L_0x001AD870:;
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AD87Cul);
            ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
            sub_001AD320(ctx, ram);
            var _delay_60 = true;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (_delay_60) goto L_0x001AD8D0;
        L_0x001AD884:;
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AD890ul);
            ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
            sub_001DCCA8(ctx, ram);
            var _delay_62 = true;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (_delay_62) goto L_0x001AD8D0;
        L_0x001AD898:;
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AD8A4ul);
            ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
            sub_001DCEB0(ctx, ram);
            var _delay_64 = true;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (_delay_64) goto L_0x001AD8D0;
        L_0x001AD8AC:;
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AD8B8ul);
            ctx->SetU64(6, ctx->GetU64(9) + ctx->GetU64(0));
            sub_001A9228(ctx, ram);
            var _delay_66 = true;
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (_delay_66) goto L_0x001AD8D0;
            }
        // Unlike the other handlers, this one passes the data pointer in r7 instead of r6; r6
        // keeps the caller's value.
        L_0x001AD8C0:;
            ctx->SetU64(7, ctx->GetU64(9) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001AD8CCul);
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            sub_00234678(ctx, ram);
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        L_0x001AD8D0:;
        // Shared exit: restores the saved return address, moves the result from r7 to r2 and
        // releases the 16-byte frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works on the object in r4 with the value in r5, kept in r16. It returns in r2 whatever
    /// sub_00255C18 returned, and when that is zero it stops after the 0x598 step.
    /// </summary>
    public static void sub_001AD8E0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001AD8E0u, ctx, ram)) return;
        // The 64-byte frame holds the full 128-bit r16, r17 and r18 at 0x30, 0x20 and 0x10, with
        // the return address at 0. All four are restored at the end, which keeps values held in
        // them across the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x001AD900ul);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // r4 and r5 still hold the caller's arguments for this call; its result is kept in r18 and
        // becomes the return value.
        sub_00255C18(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // A nonzero word at 0x598 triggers a call through the table of the object stored at 0x5F0,
        // using the adjustment at 0x58 and the function at 0x5C. A result of exactly 1 clears the
        // word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000598u));
        bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
        if (!_cond) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x000005F0u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000058u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000005Cu));
            uint cached_7 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001AD928ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(cached_7, ctx, ram);
            ctx->SetS32(3, 1);
            if (ctx->GetU64(2) == ctx->GetU64(3)) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000598u, ctx->GetU32(0));
            }
        }
        bool _cond57 = ctx->GetU64(18) == ctx->GetU64(0);
        // Setting r2 from r18 before the test makes the early exit return 0 when sub_00255C18
        // returned 0.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        if (!_cond57) {
            // This is a signed compare. The word at 0x214 is replaced by r16, and sub_001ADD48
            // runs, only when r16 is at least the stored value plus 60. With 100 stored, 160
            // triggers and 159 does not.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000214u));
            ctx->SetS32(2, ctx->GetS32(2) + 60);
            ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2) ? 1u : 0u));
            if (ctx->GetU64(2) == 0) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000214u, ctx->GetU32(16));
                ctx->SetU64(31, 0x001AD95Cul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001ADD48(ctx, ram);
            }
            // The signed 16-bit field at 0x558 plus 1 is tested for bit 0x8000. Negative sums and
            // 0x7FFF + 1 pass 0 to sub_001DD9B8; other sums pass through as is, so 4 passes 5.
            // Both calls use 8 as the second argument.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x00000558u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(3, ctx->GetU64(2) & 0x0000000000008000ul);
            bool _cond72 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!_cond72) {
                ctx->SetS32(5, 0x00000008);
                ctx->SetU64(31, 0x001AD97Cul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001DD9B8(ctx, ram);
                var _delay_71 = true;
                // On both paths r4 ends up as r17 + 0x200, so the code after the label can read
                // the end pointer at r4 + 4.
                ctx->SetS32(4, ctx->GetS32(17) + 0x00000200);
                if (_delay_71) goto L_0x001AD994;
            }
            ctx->SetS32(6, ((int)ctx->GetU32(2) << 16));
            ctx->SetS32(6, ctx->GetS32(6) >> 16);
            ctx->SetU64(31, 0x001AD994ul);
            ctx->SetS32(5, 0x00000008);
            sub_001DD9B8(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(17) + 0x00000200);
        L_0x001AD994:;
            // Walks 12-byte records from the pointer at 0x200 to the end pointer at 0x204,
            // skipping the walk when they are equal. Each record has an index word, a step float
            // at 4 and a limit float at 8, and moves the float at r17 + 0x180 + index*4 toward the
            // limit.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000200u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u));
            bool _cond154 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(16, 0x00000008);
            if (!_cond154) {
                // F3 holds 0.0 for the sign tests on the step.
                ctx->SetFpuBits(3, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000u));
            L_0x001AD9CC:;
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004u));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008u));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[3]);
                ctx->SetS32(2, ctx->GetS32(2) + 0x00000180);
                bool _cond81 = !ctx->Cop1Condition;
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                // Negative step: the step is added only when the current value is above the limit,
                // and if the sum drops below the limit the limit is stored instead.
                if (!_cond81) {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000u));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    if (!ctx->Cop1Condition) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u));
                        goto L_0x001ADAB4;
                    }
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000000u, ctx->GetFpuBits(0));
                        goto L_0x001ADA90;
                    }
                }
                // Positive step: a zero step, or a value already at or above the limit, is left
                // alone. Otherwise the sum is stored and clamped, so 1.0 with step 0.5 and limit
                // 1.2 ends at 1.2.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
                if (!ctx->Cop1Condition) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u));
                    goto L_0x001ADAB4;
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000u));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u));
                    goto L_0x001ADAB4;
                }
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000000u, ctx->GetFpuBits(0));
            L_0x001ADA90:;
                // Cop1Condition here is the post-add compare from either branch, so both branches
                // share this clamp store.
                if (ctx->Cop1Condition) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000000u, ctx->GetFpuBits(1));
                }
                // r2 held the element address, so the end pointer is reloaded before the loop
                // test.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u));
            L_0x001ADAB4:;
                // Moves to the next record; the loop stops only when the pointer equals the end
                // exactly.
                ctx->SetS32(3, ctx->GetS32(3) + 12);
                if (ctx->GetU64(3) != ctx->GetU64(2)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000u));
                    goto L_0x001AD9CC;
                }
                ctx->SetS32(16, 0x00000008);
            }
            // Checks slots 8 to 17 of a signed 16-bit array at offset 0x6C inside the object
            // stored at 0x590. Any value above 1000 is passed, with its slot and 1000, to
            // sub_00251430.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000590u));
        L_0x001AD9B4:;
            ctx->SetS32(2, (int)ctx->GetU32(16) << 1);
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x0000006Cu));
            ctx->SetU64(3, (ctx->GetS64(3) < 1001L ? 1u : 0u));
            if (ctx->GetU64(3) != 0) {
                ctx->SetS32(16, ctx->GetS32(16) + 1);
            } else {
                // r4 is still the array object here, so sub_00251430 gets that object, the slot
                // and 1000.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001ADA68ul);
                ctx->SetS32(6, 0x000003E8);
                sub_00251430(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
            }
            // Continues while r16 < 18, so ten slots are checked.
            ctx->SetU64(2, (ctx->GetU64(16) < 0x0000000000000012ul ? 1u : 0u));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                // The pointer is reloaded each pass because r4 is an argument register that the
                // call may change.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000590u));
                goto L_0x001AD9B4;
            }
            // A nonzero signed halfword at 0x54A runs three calls in order. First sub_00245720 on
            // the object, then sub_00255DC8 with its result, 0, the address 0x004B5E38 and 0, then
            // sub_001DD9B8 with 1 and 0.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x0000054Au));
            bool _cond160 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, 0x004B0000);
            if (!_cond160) {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001ADA90ul);
                // The address is built in r16 before the first call, so it lasts until
                // sub_00255DC8 needs it.
                ctx->SetS32(16, ctx->GetS32(16) + 0x00005E38);
                sub_00245720(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001ADAA8ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00255DC8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, 0x00000001);
                ctx->SetU64(31, 0x001ADAB8ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001DD9B8(ctx, ram);
            }
            // The calls above overwrite r2, so it is reset from r18 to return sub_00255C18's
            // result.
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        // Restores from the same offsets the prologue used, then releases the 64-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
