/*
 * Runs one routine on the guest CPU context and RAM. Register 4 carries an object pointer, kept in
 * register 17, and register 5 a second object, kept in register 19; register 29 is the stack
 * pointer and register 31 the return address. After an entry check and a possible early exit, it
 * copies a 12-byte block inside the object and fills a parameter block on the stack. It then walks
 * an array of 16-byte entries, and for each one either makes table-driven calls on the second
 * object or calls sub_001931C8 with the stack block. Afterwards it may pass a three-float vector
 * to sub_00337028, then calls sub_00115E60 once per node of a list whose head is at object+1376.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive only in guest registers and results are left in guest memory, so each call
    /// below sees whatever the preceding stores put in RAM and registers.
    /// </summary>
    public static unsafe void sub_00333970(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped before the stack
        // pointer moves, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x333970u, ctx, ram)) return;
        // Reserves a 352-byte frame. sp+0 to sp+56 form the parameter block for sub_001931C8,
        // sp+64 to sp+172 hold scratch values and flags, and sp+176 upward keep the saved
        // registers restored at L11.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -352));
        // Saves the 128-bit registers this function overwrites (16 to 23 and 30), the 64-bit
        // return address and FPU registers 20 and 21. These stores are interleaved with other
        // setup, but all of them finish before the first call.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272u), ctx->GetVec(19));
        // Register 17 keeps the incoming object pointer for the whole function. Adding register 0,
        // which MIPS holds at zero, is a plain move.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208u), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 344u), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 336u), ctx->GetFpuBits(20));
        // Only a nonzero word at object+384 enables the early-exit test. When it is zero, that
        // test is skipped.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 384u)));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 19 keeps the second pointer. Its fields at +168, +172, +180 and +184 serve as
        // last-set values that are compared before calls, and +152 points at an object whose +96
        // word holds a call table.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28u)));
            ctx->SetS32(2, 131072);
            // 131072 | 32768 gives 163840. That sum is added to the word at object+28, and the
            // word at +30360 from the result is compared with 2.
            ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
            ctx->SetS32(5, 2);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 30360u)));
            bool c = ctx->GetU64(3) == ctx->GetU64(5);
            // Register 16 is reloaded here because the early exit jumps to L11, which lies past
            // the reload done at the end of the normal path.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320u)));
            // When that word equals 2, the function returns without changing any other guest
            // memory.
            if (c) goto L11;
        }
        // F21 takes the float at object+4 and keeps it until the final list loop, where it is
        // passed in F13. That is why its previous value was saved at sp+344.
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
        ctx->SetS32(2, 1);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Writes 1 to sp+156 first and overwrites it with 0 only when F21 is not below the
        // constant in F1. The result is a 0/1 flag that the entry loop reads for every entry.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[1]);
        bool d = ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 156u), ctx->GetU32(2));
        if (!d) {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 156u), ctx->GetU32(0));
        }
        // Zeroes sp+12 and reloads it into F0, so the float slot at sp+144 starts with all bits
        // clear.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(0));
        // 1638400 + 16928 = 1655328, which is stored at sp+40 in the parameter block.
        ctx->SetS32(2, 1638400);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 16928));
        ctx->SetS32(3, 8192);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 12u)));
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 336));
        // The left/right doubleword pair reads bytes +336 to +343 of the object without needing
        // alignment, and the word load reads +344 to +347. The matching unaligned stores and the
        // word store put those 12 bytes at +352 to +363.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(17) + 343u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(17) + 336u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 344u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(17) + 359u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(17) + 352u));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 360u), ctx->GetU32(5));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Fills the parameter block at sp. Most slots start at zero, sp+4 holds 8192, sp+36 holds
        // the F1 constant bits, sp+40 the sum above, sp+144 the zero float, and sp+32 the object
        // pointer, written just before the call.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56u), ctx->GetU32(0));
        // Register 31 is loaded with a return address before every call in this function, in the
        // same way this function returns through its own saved value at L11.
        ctx->SetU64(31, 3357296ul);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(17));
        sub_00333520(ctx, ram);
        // A nonzero result from sub_00333520 leads to sub_0018C4E8, with object+336 in register 4,
        // sp+144 in register 5 and object+1212 in register 6. Register 4 is set before the branch,
        // so it holds that value on both paths.
        bool e = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!e) {
            // A fixed float bit pattern goes in F12 as an extra argument. The same pattern is used
            // for every call to sub_0018C4E8 in this function.
            ctx->SetS32(1, 1148846080);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 144));
            ctx->SetU64(31, 3357324ul);
            ctx->SetS32(6, (int)(ctx->GetS32(17) + 1212));
            sub_0018C4E8(ctx, ram);
            bool f = ctx->GetU64(2) == ctx->GetU64(0);
            // F1 is read from sp+144 whether or not the call succeeded, but it is used only on
            // success. In that case it is added to the float at object+360, inside the 12-byte
            // copy. For example, 2.5 at +360 and 0.5 at sp+144 leave 3.0.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
            if (!f) {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 360u)));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 360u), ctx->GetFpuBits(0));
            }
        }
        // Register 22 counts the entries left, starting from the word at object+376. Register 20
        // walks the entries from the pointer at object+372, moving 16 bytes per entry.
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 376u)));
        // sp+168 and sp+20 both receive object+352, the address of the 12-byte copy.
        ctx->SetS32(2, (int)(ctx->GetS32(17) + 352));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 168u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetU32(2));
        // sp+160 keeps the word at object+884 and later selects between two call-table slots.
        // sp+164 is a once-only flag, cleared here.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 884u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 164u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetU32(2));
        // A zero count skips the loop completely, so the do-while never starts with a zero count.
        bool g = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 372u)));
        if (!g) {
            // These registers stay fixed through the loop. Register 30 points at object+208 and
            // register 23 at object+144, the destination and source of 64-byte copies. Register 21
            // is object+924 bitwise-ORed with the word at object+884.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
            ctx->SetS32(2, (int)(ctx->GetS32(17) + 924));
            ctx->SetS32(30, (int)(ctx->GetS32(17) + 208));
            ctx->SetS32(23, (int)(ctx->GetS32(17) + 144));
            ctx->SetU64(21, ctx->GetU64(2) | ctx->GetU64(3));
            bool ak;
            do {
                // An entry whose first signed halfword is -1 goes straight to processing. Any
                // other entry is skipped when bit value 8 of its halfword at +2 is set, and the
                // count is still decremented before L9.
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(20))));
                ctx->SetS32(2, -1);
                if (ctx->GetU64(3) == ctx->GetU64(2)) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 12u)));
                }
                else {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(20) + 2u)));
                    ctx->SetU64(2, ctx->GetU64(2) & 8ul);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        ctx->SetS32(22, (int)(ctx->GetS32(22) + -1));
                        goto L9;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 12u)));
                }
                // sp+44 records the word at entry+12, and sp+52 records the word at entry+4.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44u), ctx->GetU32(3));
                // Bit value 32 of the word at entry+8 selects object+636 instead of object+388 as
                // the address stored in sp+28.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8u)));
                ctx->SetU64(2, ctx->GetU64(2) & 32ul);
                bool h = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetS32(17) + 636));
                if (!h) {
                    ctx->SetS32(2, (int)(ctx->GetS32(17) + 388));
                }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28u), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 156u)));
                // A nonzero flag at sp+156, or bit 0x10000 set in the word at entry+8, sends the
                // entry to the common path at L5. Otherwise the entry drives the table calls on
                // the second object.
                bool i = !(ctx->GetU64(4) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52u), ctx->GetU32(2));
                if (!i) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8u)));
                    ctx->SetS32(3, 65536);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u)));
                        goto L5;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 164u)));
                    // The block guarded by sp+164 runs for at most one entry per call, because it
                    // sets the flag to 1 and nothing in the loop clears it.
                    bool j = !(ctx->GetU64(5) == ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28u)));
                    if (!j) {
                        // A nonzero word at object+1296 selects the table-call branch. Zero
                        // selects the copy-and-test branch further down.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1296u)));
                        ctx->SetS32(6, 1);
                        bool k = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 164u), ctx->GetU32(6));
                        if (!k) {
                            // Second-object+180 holds the last address passed. When it already
                            // equals object+924, the calls are skipped and processing resumes at
                            // L3 with sp+28 in register 5.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 180u)));
                            ctx->SetS32(5, (int)(ctx->GetS32(17) + 924));
                            if (ctx->GetU64(2) == ctx->GetU64(5)) {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28u)));
                                goto L3;
                            }
                            // Clears +172 and records object+924 at +180 before the call, so a
                            // later visit finds a match.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 172u), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 180u), ctx->GetU32(5));
                            // Register 6 gets the word at +24 of the pointer stored at object+968,
                            // or 0 when that pointer is null. Register 5 gets the word at
                            // object+948.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 968u)));
                            bool l = ctx->GetU64(6) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24u)));
                            if (!l) {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 24u)));
                                goto L0;
                            }
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        L0:
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
                            bool n = ctx->GetU64(7) == ctx->GetU64(0);
                            // Every table call follows one pattern. It loads the table from +96 of
                            // the object in register 7, reads a signed halfword and a 32-bit
                            // target from one slot, adds the halfword to the object pointer to
                            // form register 4, and calls the target. A nonzero sp+160 picks slot
                            // +224, and zero picks +240.
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 152u)));
                            if (!n) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 96u)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 224u)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 228u)));
                                goto L1;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 96u)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 240u)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 244u)));
                        L1:
                            uint indf_tgt = (uint)ctx->GetS32(3);
                            ctx->SetU64(31, 3357624ul);
                            ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(indf_tgt, ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28u)));
                            goto L3;
                        }
                        // Copies the 64 bytes at object+144 into object+208 as four 128-bit moves.
                        // Register 18 keeps object+208 for the comparisons and stores below.
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(17) + 144u)));
                        ctx->SetS32(16, (int)(ctx->GetS32(17) + 144));
                        ctx->SetS32(5, (int)(ctx->GetS32(17) + 208));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(17) + 208u), ctx->GetVec(2));
                        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(5) + 16u), ctx->GetVec(2));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(16) + 32u)));
                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(5) + 32u), ctx->GetVec(3));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(16) + 48u)));
                        ctx->SetU64(31, 3357684ul);
                        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(5) + 48u), ctx->GetVec(2));
                        // On a nonzero result the same 64-byte copy is repeated, and sub_0018C4E8
                        // is called with object+256, sp+148 and object+1116. On a zero result,
                        // only second-object+172 is read before L2.
                        sub_00333520(ctx, ram);
                        bool r = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, (int)(ctx->GetS32(29) + 148));
                        if (!r) {
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(17) + 144u)));
                            ctx->SetS32(4, (int)(ctx->GetS32(17) + 256));
                            ctx->SetS32(1, 1148846080);
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(17) + 208u), ctx->GetVec(2));
                            ctx->SetS32(6, (int)(ctx->GetS32(17) + 1116));
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
                            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(18) + 16u), ctx->GetVec(2));
                            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(16) + 32u)));
                            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(18) + 32u), ctx->GetVec(3));
                            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(16) + 48u)));
                            ctx->SetU64(31, 3357744ul);
                            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(18) + 48u), ctx->GetVec(2));
                            sub_0018C4E8(ctx, ram);
                            // When sub_0018C4E8 returns zero, the float at sp+148 is ignored and
                            // control goes to L2 with +172 already loaded.
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 172u)));
                                goto L2;
                            }
                            // If object+912 holds a pointer, that target's +204 receives the
                            // sp+148 float multiplied by a constant. In every success case,
                            // object+264 also grows by the sp+148 float.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                            bool s = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 148u)));
                            if (!s) {
                                ctx->SetS32(1, 1098907648);
                                ctx->SetFpuBits(1, ctx->GetU32(1));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 204u), ctx->GetFpuBits(0));
                            }
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 264u)));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 148u)));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 264u), ctx->GetFpuBits(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 172u)));
                            // When second-object+172 already equals object+208, no call is made.
                            // Otherwise +180 is cleared, +172 is set, and slot +240 is called with
                            // object+208 in register 5 and 1 in register 6.
                            bool t = ctx->GetU64(2) == ctx->GetU64(18);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            if (t) goto L2;
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 180u), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 172u), ctx->GetU32(18));
                            ctx->SetS32(6, 1);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 152u)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 96u)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 240u)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 244u)));
                            uint indf_tgt2 = (uint)ctx->GetS32(3);
                            ctx->SetU64(31, 3357848ul);
                            ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(indf_tgt2, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 172u)));
                    L2:
                        bool v = ctx->GetU64(2) == ctx->GetU64(18);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(18));
                        if (!v) {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 180u), ctx->GetU32(0));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 172u), ctx->GetU32(18));
                            ctx->SetS32(6, 1);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 152u)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 96u)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 240u)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 244u)));
                            uint indf_tgt3 = (uint)ctx->GetS32(3);
                            ctx->SetU64(31, 3357900ul);
                            ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(indf_tgt3, ctx, ram);
                        }
                        // Register 5 is reloaded with sp+28 because the calls above used it for
                        // other arguments.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28u)));
                    }
                L3:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184u)));
                    if (ctx->GetU64(2) == ctx->GetU64(5)) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u)));
                    }
                    else {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 184u), ctx->GetU32(5));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 152u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 96u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 368u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 372u)));
                        uint indf_tgt4 = (uint)ctx->GetS32(3);
                        ctx->SetU64(31, 3357944ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(indf_tgt4, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u)));
                    }
                    // Second-object+168 holds the last entry+4 value. On a change, the callee
                    // object is its +20 word if nonzero, else +20 of the pointer at its +24, else
                    // 0. That object's table at +76, slot +16, is then called with the +152
                    // pointer in register 5 and 0 in register 6.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 168u)));
                    if (ctx->GetU64(2) == ctx->GetU64(3)) {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 152u)));
                    }
                    else {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 168u), ctx->GetU32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                        bool y = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 152u)));
                        if (!y) {
                            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                            goto L4;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
                        bool aa = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!aa) {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20u)));
                        }
                    L4:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 76u)));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20u)));
                        uint indf_tgt5 = (uint)ctx->GetS32(3);
                        ctx->SetU64(31, 3358024ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(indf_tgt5, ctx, ram);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 152u)));
                    }
                    // Each entry on this path ends with a call through slot +192 of the +152
                    // object's table, passing entry+12 in register 5, and then decrements the
                    // count.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 12u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 96u)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 192u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 196u)));
                    uint indf_tgt6 = (uint)ctx->GetS32(3);
                    ctx->SetU64(31, 3358052ul);
                    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(indf_tgt6, ctx, ram);
                    ctx->SetS32(22, (int)(ctx->GetS32(22) + -1));
                    goto L9;
                }
                // On the common path the callee object is found from entry+4 by the same steps:
                // its +20 word, else +20 of the pointer at its +24, else 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4u)));
            L5:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
                }
                else {
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    goto L6;
                }
                bool af = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!af) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20u)));
                }
            L6:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1296u)));
                ctx->SetU64(2, ctx->GetU64(2) & 32256ul);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(2));
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 2u)));
                bool ag = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(3));
                // With a nonzero object+1296, sp+48 and sp+24 are set to register 21 and its 64
                // bytes are copied to object+208. In this case sub_00333520 is not called.
                if (!ag) {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(21));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(21));
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(21))));
                    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(17) + 208u), ctx->GetVec(2));
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(21) + 16u)));
                    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(30) + 16u), ctx->GetVec(3));
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(21) + 32u)));
                    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(30) + 32u), ctx->GetVec(2));
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(21) + 48u)));
                    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(30) + 48u), ctx->GetVec(3));
                    goto L8;
                }
                // Otherwise object+144 is copied to object+208, and sub_00333520 decides whether
                // sub_0018C4E8 runs with sp+152. Success applies the same +264 and +912 updates as
                // the sp+148 branch.
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(17) + 144u)));
                ctx->SetS32(5, (int)(ctx->GetS32(17) + 208));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(17) + 208u), ctx->GetVec(3));
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(23) + 16u)));
                Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(5) + 16u), ctx->GetVec(2));
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(23) + 32u)));
                Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(5) + 32u), ctx->GetVec(3));
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(23) + 48u)));
                ctx->SetU64(31, 3358216ul);
                Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(5) + 48u), ctx->GetVec(2));
                sub_00333520(ctx, ram);
                bool ai = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int)(ctx->GetS32(17) + 256));
                if (!ai) {
                    ctx->SetS32(1, 1148846080);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 152));
                    ctx->SetU64(31, 3358244ul);
                    ctx->SetS32(6, (int)(ctx->GetS32(17) + 1116));
                    sub_0018C4E8(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        // Every exit from this block sets sp+24 to object+208, and L7 clears
                        // sp+48. The +1296 branch jumps past L7 and so leaves sp+48 set.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(18));
                        goto L7;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
                    bool aj = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 152u)));
                    if (!aj) {
                        ctx->SetS32(1, 1098907648);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 204u), ctx->GetFpuBits(0));
                    }
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 264u)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 152u)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(18));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 264u), ctx->GetFpuBits(0));
                }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(18));
            L7:
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(0));
            L8:
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3358324ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001931C8(ctx, ram);
                ctx->SetS32(22, (int)(ctx->GetS32(22) + -1));
            L9:
                ak = !(ctx->GetU64(22) == ctx->GetU64(0));
                ctx->SetS32(20, (int)(ctx->GetS32(20) + 16));
            } while (ak);
        }
        // 5308416 + 19760 = 5328176 is a fixed base. A nonzero word at its +380 goes straight to
        // reading object+1376.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 19760));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 380u)));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1376u)));
        }
        else {
            // Otherwise the pointer at base+464 is followed, and the word at its +688 is tested
            // for equality with 8 by XOR. A match also goes straight to object+1376.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 464u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 688u)));
            ctx->SetU64(2, ctx->GetU64(2) ^ 8ul);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1376u)));
            }
            else {
                // When the word at object+916 has bit value 1 or 8 set, the floats at object+256,
                // +260 and +264 are copied to sp+64. sub_00337028 then receives the object, the
                // +152 pointer, that vector and the word's bit value 1.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 916u)));
                ctx->SetU64(2, ctx->GetU64(7) & 9ul);
                bool al = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetS32(17) + 256));
                if (!al) {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 256u)));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                    ctx->SetU64(7, ctx->GetU64(7) & 1ul);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 152u)));
                    ctx->SetS32(6, (int)(ctx->GetS32(29) + 64));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68u), ctx->GetFpuBits(0));
                    ctx->SetU64(31, 3358436ul);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72u), ctx->GetFpuBits(2));
                    sub_00337028(ctx, ram);
                    ctx->SetS32(2, 5308416);
                    // The large unsigned offset wraps modulo 2^32, so the zero goes to a word just
                    // below 5308416. Clearing second-object+168 means a later comparison against
                    // it fails for any nonzero value.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944440u), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 168u), ctx->GetU32(0));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1376u)));
            }
        }
        // The remaining work needs a list head at object+1376, and a null head goes straight to
        // the epilogue.
        bool am = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 272));
        if (!am) {
            // Copies the 64 bytes at object+272 to sp+80, then adds the sp+144 float to the copy's
            // float at sp+136, offset 56. object+272 itself is not changed.
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(17) + 272u)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(2));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4) + 16u)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 912u)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4) + 32u)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(4) + 48u)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 136u)));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            bool an = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 136u), ctx->GetFpuBits(0));
            // With object+912 set, sub_00215868 receives that pointer plus 132 and the value 1,
            // and register 2 then takes the signed halfword at the returned address. Otherwise
            // register 2 is 0.
            if (!an) {
                ctx->SetS32(4, (int)(ctx->GetS32(5) + 132));
                ctx->SetU64(31, 3358528ul);
                ctx->SetS32(5, 1);
                sub_00215868(ctx, ram);
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2))));
                goto L10;
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L10:
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetS32(1, 1061748736);
            ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1376u)));
            bool ap = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->F[20] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            if (!ap) {
                // Walks the list from object+1376. Register 4 takes each node's +0 word, the next
                // node comes from +8, and the walk stops at null. Each call receives object+924,
                // the sp+168 address, the sp+80 copy, F20 in F12 and F21 in F13.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                while (true) {
                    ctx->SetS32(5, (int)(ctx->GetS32(17) + 924));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 168u)));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetS32(6, (int)(ctx->GetS32(29) + 80));
                    ctx->SetU64(31, 3358608ul);
                    ctx->SetFpuBits(13, ctx->GetFpuBits(21));
                    sub_00115E60(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                }
            }
        }
        // The normal path reloads register 16 here; the early exit already did so before jumping.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320u)));
    L11:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 176u)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 344u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 336u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 352));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
