/*
 * Two lookups over a table of four 144-byte entries that starts 3044 bytes into the object passed
 * in register 4. Each method first makes a call through the object's function table and then
 * checks the word at offset 4 of the object; either being zero makes the method return 0. Each
 * method then builds a name in the area at the stack pointer and scans for a live entry whose
 * two-word key equals the one at register 6 and whose name matches. sub_004220B8 decrements the
 * found entry's count and, when it reaches zero, clears the entry and runs a release path that
 * returns a status code. sub_00422370 only returns the found entry's byte at offset 136.
 */
#pragma warning disable CS1591
#pragma warning disable CS0162 // unreachable code (common in goto-based PS2 CFG output)

using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 0 when the entry check fails or no entry matches. It returns 1 while the found
    /// entry's count stays positive. Once the count falls to zero or below, the entry is cleared
    /// and the result comes from one of two release paths chosen by the first key word.
    /// </summary>
    public static unsafe void sub_004220B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check reports true, the whole body is skipped, including the
        // frame setup, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(4333752u, ctx, ram)) return;
        // The 288-byte frame keeps registers 16 to 23 at offsets 160 to 272 and register 31 at
        // 144. Offsets 128 and 132 are scratch words. The area from offset 0 is where the name is
        // built.
        ctx->SetS32(29, (ctx->GetS32(29) + -288));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 272u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 208u), ctx->GetVec(20));
        // Adding register 0 acts as a plain copy here. The arguments are moved into saved
        // registers so they survive the calls: 20 holds the object, 16 the byte pointer and 21 the
        // two-word key.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 192u), ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 256u), ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 240u), ctx->GetVec(18));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 224u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetU64(31));
        // Indirect call through the table at the object's first word. The signed halfword at +208
        // is added to the object pointer to form the callee's register 4, and the word at +212 is
        // the target.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
        ctx->SetS32(4, ((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 208u)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 212u))));
        uint T0 = ctx->GetU32(2);
        ctx->SetU64(31, 4333828ul);
        ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(T0, ctx, ram);
        // The return register is zeroed after the test, so every early exit that reaches L4 from
        // here returns 0.
        bool C0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!C0) {
            // A zero word at object+4 falls through to L1, which also returns 0. The 47 loaded
            // next serves only the byte comparison inside.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 4u))));
            bool C1 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 47);
            if (!C1) {
                // The first byte is read sign-extended and compared with 47, which picks one of
                // the two ways of building the name at the stack pointer.
                ctx->SetS32(3, (((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)))));
                bool C2 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                if (!C2) {
                    // When the byte equals 47, a single call, sub_0047C954(stack area, byte
                    // pointer), builds the name. Register 19, the found-entry result, is cleared
                    // in the delay slot before the jump to L0.
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 4333872ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0047C954(ctx, ram);
                    // delay-aware: jump to L0 moved into delay slot
                    int JS0 = 1;
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    if (JS0 != 0) goto L0;
                }
                // Otherwise register 5 still holds the stack pointer, so the call is
                // sub_004352C8(object, stack area, key). Two sub_0047C538 calls follow, on the
                // same area: first with the fixed address 5242880 + 11088, then with the byte
                // pointer.
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 4333892ul);
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                sub_004352C8(ctx, ram);
                ctx->SetS32(5, 5242880);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 4333908ul);
                ctx->SetS32(5, (ctx->GetS32(5) + 11088));
                sub_0047C538(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4333920ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C538(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                L0:
                ctx->SetS32(23, 1);
                // Entries start at object+3044 and are 144 bytes each. Register 18 points at an
                // entry's start, 17 at its key (+128) and 16 at its count (+136). The loop ends at
                // object+3756, so (3756 − 3180) / 144 = 4 entries at most are visited.
                ctx->SetS32(18, (ctx->GetS32(20) + 3044));
                ctx->SetS32(17, (ctx->GetS32(20) + 3172));
                ctx->SetS32(16, (ctx->GetS32(20) + 3180));
                ctx->SetS32(22, (ctx->GetS32(20) + 3756));
                bool C3;
                do {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    // Entries whose count is zero or negative are skipped without comparing key or
                    // name.
                    if (!(ctx->GetS64(2) > 0L)) {
                        ctx->SetS32(16, (ctx->GetS32(16) + 144));
                    }
                    else {
                        // The flag in register 4 becomes 1 only when both key words match. A
                        // mismatch in the first word leaves it 0, and a mismatch in the second
                        // word, detected by XOR, resets it to 0.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21))));
                        bool C4 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!C4) {
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 4u))));
                            ctx->SetU64(3, (ctx->GetU64(3) ^ ctx->GetU64(2)));
                            if (ctx->GetU64(3) != 0UL) {
                                ctx->SetU64(4, ctx->GetU64(0));
                            }
                        }
                        bool C5 = (ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        // Only on a key match is the entry's name, at its start, compared with the
                        // built name over 128 bytes. A zero result records the entry in register
                        // 19 and leaves the loop.
                        if (!C5) {
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 4334012UL);
                            ctx->SetS32(6, 128);
                            sub_0047CBB0(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
                                break;
                            }
                        }
                        ctx->SetS32(16, (ctx->GetS32(16) + 144));
                    }
                    // All three cursors move by 144 together on every pass that does not break, so
                    // they stay pointing into the same entry.
                    ctx->SetS32(18, (ctx->GetS32(18) + 144));
                    ctx->SetU64(2, ((ctx->GetS64(16) < ctx->GetS64(22))?1UL:0UL));
                    C3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, (ctx->GetS32(17) + 144));
                } while (C3);
                // When no entry matched, control falls to L1 and the method returns 0.
                bool C6 = !(ctx->GetU64(19) == ctx->GetU64(0));
                if (C6) {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 136u))));
                    goto L2;
                }
            }
            // L1 is shared by every path that returns 0, including several of the error codes
            // mapped further down.
            L1:
            // delay-aware: jump to L4 moved into delay slot
            int JS3 = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (JS3 != 0) goto L4;
            // Register 2 holds the count read at +136. It is decremented and stored back before
            // its sign is tested. For example, a count of 3 becomes 2 and the method returns 1.
            L2:
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            bool C7 = (ctx->GetS64(2) > 0L);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 136u), ctx->GetU32(2));
            if (!C7) {
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 4334080UL);
                // The word at +140 is loaded into register 16 before the entry is reset, because
                // the reset overwrites it with −1.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 140u))));
                sub_00435928(ctx, ram);
                ctx->SetS32(2, -1);
                // The entry is reset in three steps: count 0, the word at +140 set to −1, and
                // first name byte 0. The count of 0 also makes later scans skip it.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 136u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + 140u), ctx->GetU32(2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19), ((byte)ctx->GetU32(0)));
                // The release path depends on the first key word. Exactly 2 selects the branch
                // using the fixed address 5439488 + 4528, and any other value selects the
                // sub_004768C0 branch.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21))));
                ctx->SetU64(2, (ctx->GetU64(2) ^ 2UL));
                bool C8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 5439488);
                if (!C8) {
                    ctx->SetS32(17, (ctx->GetS32(2) + 4528));
                    ctx->SetU64(31, 4334124UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // sub_003DA158 is called on the fixed address. A zero result returns −1, as
                    // does a zero result from sub_003DA180 after it.
                    sub_003DA158(ctx, ram);
                    bool C9 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, -1);
                    if (C9) goto L4;
                    ctx->SetU64(31, 4334140UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003DA180(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        // The word at +40 of the value saved from +140 locates a function table.
                        // Its halfword at +56 adjusts the register 4 passed to the call, and its
                        // word at +60 is the target.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 40u))));
                    }
                    else {
                        // delay-aware: jump to L4 moved into delay slot
                        int JS5 = 1;
                        ctx->SetS32(2, -1);
                        if (JS5 != 0) goto L4;
                    }
                    // The value from +140 is stored at stack+128 so that its address can be passed
                    // to sub_003DA0A8 along with the fixed address.
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetU32(16));
                    ctx->SetS32(4, ((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 56u)))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 60u))));
                    uint T1 = ctx->GetU32(2);
                    ctx->SetU64(31, 4334176UL);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(T1, ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 4334188UL);
                    ctx->SetS32(5, (ctx->GetS32(29) + 128));
                    sub_003DA0A8(ctx, ram);
                    // delay-aware: jump to L4 moved into delay slot
                    int JS6 = 1;
                    // This branch ends by returning 1.
                    ctx->SetS32(2, 1);
                    if (JS6 != 0) goto L4;
                }
                ctx->SetU64(31, 4334204UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_004768C0 takes the value from +140. Its result is stored at stack+132, and
                // that slot's address is passed to sub_00476DA0 with two zero arguments. The slot
                // is then read back as the status.
                sub_004768C0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 132u), ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4334224UL);
                ctx->SetS32(6, (ctx->GetS32(29) + 132));
                sub_00476DA0(ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 132u))));
                // A status of zero or above returns 1. Negative statuses are mapped below.
                bool C10 = (ctx->GetS64(3) >= 0L);
                ctx->SetS32(2, 1);
                if (C10) goto L4;
                // Mapping: −2 → −2, −3 → −3, −4 → −7. The statuses −5, −7, −8, −101, −120 and −121
                // return 0, and any other negative status returns −1. For example, −4 reaches L3,
                // and −100 falls to the −1 exit.
                ctx->SetU64(2, ((ctx->GetS64(3) < -6L)?1UL:0UL));
                bool C11 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ((ctx->GetS64(3) < -8L)?1UL:0UL));
                if (!C11) {
                    bool C12 = (ctx->GetU64(2) == ctx->GetU64(0));
                    // Statuses −7 and −8 are not below −8, so they go to L1 and return 0.
                    ctx->SetS32(2, -120);
                    if (C12) goto L1;
                    bool C13 = (ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetU64(2, ((ctx->GetS64(3) < -119L)?1UL:0UL));
                    if (C13) goto L1;
                    bool C14 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, -121);
                    if (!C14) {
                        bool C15 = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(2, -1);
                        if (C15) goto L1;
                        // delay-aware: jump to L5 moved into delay slot
                        int JS11 = 1;
                        // Paths that jump to L5 reload register 16 themselves, because L5 starts
                        // after its restore at L4.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 272u)));
                        if (JS11 != 0) goto L5;
                    }
                    ctx->SetS32(2, -101);
                    bool C16 = (ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, -1);
                    if (C16) goto L1;
                    // delay-aware: jump to L5 moved into delay slot
                    int JS13 = 1;
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 272u)));
                    if (JS13 != 0) goto L5;
                }
                // The statuses here lie in −6 to −1. −3 skips the block and reaches the −3 return
                // after it.
                ctx->SetS32(2, -3);
                bool C17 = (ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(2, ((ctx->GetS64(3) < -2L)?1UL:0UL));
                if (!C17) {
                    bool C18 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, -5);
                    if (!C18) {
                        bool C19 = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(2, -4);
                        if (C19) goto L1;
                        bool C20 = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(2, -1);
                        // −5 went to L1 and returns 0, −4 goes to L3 and returns −7, and −6
                        // returns −1.
                        if (C20) goto L3;
                        // delay-aware: jump to L5 moved into delay slot
                        int JS16 = 1;
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 272u)));
                        if (JS16 != 0) goto L5;
                    }
                    ctx->SetS32(2, -2);
                    bool C21 = (ctx->GetU64(3) == ctx->GetU64(2));
                    // −2 returns −2 unchanged. −1 returns −1. The final return of 1 handles a zero
                    // status, which cannot reach here since the status is already known to be
                    // negative.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 272u)));
                    if (C21) goto L5;
                    bool C22 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, -1);
                    if (C22) goto L5;
                    // delay-aware: jump to L5 moved into delay slot
                    int JS17 = 1;
                    ctx->SetS32(2, 1);
                    if (JS17 != 0) goto L5;
                }
                // delay-aware: jump to L4 moved into delay slot
                int JS18 = 1;
                ctx->SetS32(2, -3);
                if (JS18 != 0) goto L4;
                L3:
                // delay-aware: jump to L4 moved into delay slot
                int JS19 = 1;
                ctx->SetS32(2, -7);
                if (JS19 != 0) goto L4;
            }
            // Reached when the decremented count is still positive.
            ctx->SetS32(2, 1);
        }
        // L4 restores register 16. Then L5 restores registers 17 to 23 and 31 from the offsets
        // used in the prologue.
        L4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 272u)));
        L5:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 256u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 224u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 208u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 192u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        // The frame is popped before the dispatcher is told of the return to the address in
        // register 31.
        ctx->SetS32(29, (ctx->GetS32(29) + 288));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Finds the live entry matching the key at register 6 and the built name, and returns its
    /// unsigned byte at offset 136. It returns 0 when the entry check, the object+4 test or the
    /// search fails. Unlike sub_004220B8, it changes no entry.
    /// </summary>
    public static unsafe void sub_00422370(CpuContext* ctx, byte* ram)
    {
        // A true result from the entry check skips the body, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(4334448u, ctx, ram)) return;
        // The 256-byte frame keeps registers 16 to 22 at offsets 144 to 240 and register 31 at
        // 128. The name is built at the stack pointer.
        ctx->SetS32(29, (ctx->GetS32(29) + -256));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 240u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 224u), ctx->GetVec(17));
        // Here register 16 holds the object, 17 the byte pointer and 19 the key. The assignments
        // differ from sub_004220B8's, so check them before editing either loop.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 192u), ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 208u), ctx->GetVec(18));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetVec(20));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetU64(31));
        // Same indirect call through the object's table as in sub_004220B8, using offsets +208 and
        // +212.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(4, ((int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 208u)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 212u))));
        uint T0 = ctx->GetU32(2);
        ctx->SetU64(31, 4334520ul);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(T0, ctx, ram);
        bool C0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!C0) {
            // A zero word at object+4 returns 0 by jumping to L1 with register 2 cleared in the
            // delay slot.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
            bool C1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (C1) {
                ctx->SetS32(3, (((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)))));
            }
            else {
                // delay-aware: jump to L1 moved into delay slot
                int JS0 = 1;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (JS0 != 0) goto L1;
            }
            // The sign-extended first byte is compared with 47. Equal uses sub_0047C954 alone.
            // Otherwise sub_004352C8(object, stack area, key) is followed by two sub_0047C538
            // calls.
            ctx->SetS32(2, 47);
            bool C2 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            if (!C2) {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4334572ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                // delay-aware: jump to L0 moved into delay slot
                int JS1 = 1;
                // The end bound object+3756 is set on both paths before L0: here in the delay
                // slot, and in the other path after the last build call.
                ctx->SetS32(21, (ctx->GetS32(16) + 3756));
                if (JS1 != 0) goto L0;
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4334592ul);
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            sub_004352C8(ctx, ram);
            ctx->SetS32(5, 5242880);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4334608ul);
            ctx->SetS32(5, (ctx->GetS32(5) + 11088));
            sub_0047C538(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 4334620ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(21, (ctx->GetS32(16) + 3756));
            L0:
            ctx->SetS32(18, (ctx->GetS32(16) + 3044));
            ctx->SetS32(17, (ctx->GetS32(16) + 3172));
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(22, 1);
            ctx->SetS32(16, (ctx->GetS32(16) + 3180));
            bool C3;
            do {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                // Entries with a non-positive count at +136 are skipped. At most four entries are
                // visited before the register 16 cursor reaches the bound.
                if (!(ctx->GetS64(2) > 0L)) {
                    ctx->SetS32(16, (ctx->GetS32(16) + 144));
                }
                else {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                    bool C4 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    // The flag is 1 only when both key words equal those at register 19.
                    if (!C4) {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4u))));
                        ctx->SetU64(3, (ctx->GetU64(3) ^ ctx->GetU64(2)));
                        if (ctx->GetU64(3) != 0UL) {
                            ctx->SetU64(4, ctx->GetU64(0));
                        }
                    }
                    bool C5 = (ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!C5) {
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 4334716UL);
                        ctx->SetS32(6, 128);
                        // A zero result from comparing 128 bytes of name records the entry in
                        // register 20 and ends the scan.
                        sub_0047CBB0(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                            break;
                        }
                    }
                    ctx->SetS32(16, (ctx->GetS32(16) + 144));
                }
                ctx->SetS32(18, (ctx->GetS32(18) + 144));
                ctx->SetU64(2, ((ctx->GetS64(16) < ctx->GetS64(21))?1UL:0UL));
                C3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(17, (ctx->GetS32(17) + 144));
            } while (C3);
            bool C6 = !(ctx->GetU64(20) == ctx->GetU64(0));
            // The result defaults to 0. When an entry was found, it is the zero-extended byte at
            // entry+136 rather than the full word.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (C6) {
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(20) + 136u))));
            }
        }
        // L1 restores registers 16 to 22 and 31, releases the 256-byte frame and reports the
        // return.
        L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 224u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 208u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 192u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 256));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
