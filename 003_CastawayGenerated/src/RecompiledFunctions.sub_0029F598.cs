/*
 * Runs one pass of a state-driven update over a record whose address arrives in register 4 and
 * stays in register 18 for the whole call, working on the CPU context and RAM it is given. While
 * the word at offset 232 is below 100 it acts as a setup counter: table-selected steps fill empty
 * pointer slots in the record, one step calls two helpers and forces the counter to 100, and every
 * path that stays in this method adds one. From 100 on, each pass advances shared float timers and
 * a global counter, dispatches on that counter modulo 6, reacts to flag words and pointer slots in
 * the record, and runs a short step sequence kept at offset 556. Registers 16 to 22 and the return
 * address are spilled to a 128-byte stack frame on entry and reloaded before OnReturn on every
 * normal exit.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results move only through ctx registers: register 4 carries the record pointer
    /// in, register 2 carries each callee's result back, and ram is passed unchanged to every
    /// memory access and callee.
    /// </summary>
    public static unsafe void sub_0029F598(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is given this routine's entry address; when it returns true the method
        // returns before the stack frame is built, so there is nothing to restore.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2749848, ctx, ram)) { return; }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
        // Frame layout after register 29 is lowered by 128: 16-byte slots at offsets 16 to 112
        // hold registers 22 down to 16 as the stores show, and the 8 bytes at offset 0 hold the
        // return address. Register 18 is saved here, before the following line overwrites it with
        // the record pointer.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(22));
        // The return address is stored last; the epilogue reloads it into register 31 and hands it
        // to OnReturn.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 232));
        (*ctx).SetU64(2, (*ctx).GetS64(3) < 100L ? 1UL : 0ul);
        // The below-100 result is captured in a bool before register 2 is reused for the below-7
        // test. The first test is signed and the second unsigned on the sign-extended value, so a
        // negative counter counts as below 100 but not below 7 and takes the below-15 path further
        // down.
        bool bne_0029F5E8_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(3) < 7 ? 1UL : 0ul);
        // Setup branch, taken while the counter is below 100. Every path inside that stays in this
        // method writes an incremented counter and jumps to the epilogue, so none of the per-pass
        // work after this block runs in the same call.
        if (bne_0029F5E8_taken) {
            bool bne_0029F604_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetS32(2, 5046272);
            // Counter 0 to 6: the counter shifted left by 2 is a byte offset into a word table at
            // 5046272 - 20784, so counter 3 reads the word 12 bytes in. The word read is matched
            // against the seven label targets below.
            if (bne_0029F604_taken) {
                (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 2));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -20784);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                switch ((*ctx).GetU32(4))
                {
                    case 2749936u: goto L_0029F630;
                    case 2749980u: goto L_0029F67C;
                    case 2750016u: goto L_0029F6B4;
                    case 2750052u: goto L_0029F6EC;
                    case 2750088u: goto L_0029F728;
                    case 2750124u: goto L_0029F7A0;
                    case 2750180u: goto L_0029F818;
                }
                // A table word matching none of the known targets is handed to JumpIndirect, and
                // this method returns straight away.
                RuntimeDispatcher.JumpIndirect((*ctx).GetU32(4), ctx, ram);
                return;
// Target for slot 176: sub_002BB960 runs first with register 4 cleared. If the slot is already
// nonzero only the counter is incremented; otherwise sub_003C03B0 gets 460 in register 4, its
// result goes to sub_002D83A8, and that call's register-2 result is stored in the slot.
L_0029F630:
                (*ctx).SetU64(31, 2749944);
                (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_002BB960(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 176));
                bool bne_0029F634_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                if (bne_0029F634_taken) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 232));
                    goto L_0029F7F4;
                }
                (*ctx).SetU64(31, 2749964);
                (*ctx).SetS32(4, 460);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2749972);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_002D83A8(ctx, ram);
                // The bb_ flags are the constant 1, so the store on the next line always runs and
                // the jump to the shared increment always follows; control never falls into the
                // next target.
                int bb_0029F660 = 1;
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 176, (*ctx).GetU32(2));
                if (bb_0029F660 != 0) { goto L_0029F818; }
// Same fill-if-empty rule for slot 152: 400 goes to sub_003C03B0 and sub_002AAD38 produces the
// stored value; a nonzero slot just bumps the counter.
L_0029F67C:
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 152));
                bool bne_0029F680_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                if (bne_0029F680_taken) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 232));
                    goto L_0029F7F4;
                }
                (*ctx).SetU64(31, 2750000);
                (*ctx).SetS32(4, 400);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2750008);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_002AAD38(ctx, ram);
                int bb_0029F6B0 = 1;
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 152, (*ctx).GetU32(2));
                if (bb_0029F6B0 != 0) { goto L_0029F818; }
// Same rule for slot 156, with 188 passed to sub_003C03B0 and sub_002D4A50 producing the stored
// value.
L_0029F6B4:
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 156));
                bool bne_0029F6B8_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                if (bne_0029F6B8_taken) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 232));
                    goto L_0029F7F4;
                }
                (*ctx).SetU64(31, 2750036);
                (*ctx).SetS32(4, 188);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2750044);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_002D4A50(ctx, ram);
                int bb_0029F6E8 = 1;
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 156, (*ctx).GetU32(2));
                if (bb_0029F6E8 != 0) { goto L_0029F818; }
// Same rule for slot 140, with 180 passed to sub_003C03B0 and sub_002F53F0 producing the stored
// value.
L_0029F6EC:
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 140));
                bool bne_0029F6F0_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                if (bne_0029F6F0_taken) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 232));
                    goto L_0029F7F4;
                }
                (*ctx).SetU64(31, 2750072);
                (*ctx).SetS32(4, 180);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2750080);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_002F53F0(ctx, ram);
                int bb_0029F724 = 1;
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 140, (*ctx).GetU32(2));
                if (bb_0029F724 != 0) { goto L_0029F818; }
// Same rule for slot 168, with 164 passed to sub_003C03B0 and sub_002A9920 producing the stored
// value.
L_0029F728:
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 168));
                bool bne_0029F72C_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                if (bne_0029F72C_taken) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 232));
                    goto L_0029F7F4;
                }
                (*ctx).SetU64(31, 2750108);
                (*ctx).SetS32(4, 164);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 2750116);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_002A9920(ctx, ram);
                int bb_0029F79C = 1;
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 168, (*ctx).GetU32(2));
                if (bb_0029F79C != 0) { goto L_0029F818; }
// Target that ends setup: the counter is set to 100 before sub_002A0268 (register 4 zero) and
// sub_002BBF30 (record, register 5 one) run. The counter is then reread, so unless those calls
// change offset 232 this pass ends with it at 101.
L_0029F7A0:
                (*ctx).SetS32(2, 100);
                (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2750140);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 232, (*ctx).GetU32(2));
                sub_002A0268(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2750152);
                (*ctx).SetS32(5, 1);
                sub_002BBF30(ctx, ram);
                int bb_0029F814 = 1;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 232));
                if (bb_0029F814 != 0) { goto L_0029F7F4; }
            }
            (*ctx).SetU64(2, (*ctx).GetS64(3) < 15L ? 1UL : 0ul);
            // Counter 7 to 99, or negative: values below 15 (signed) are only incremented, while
            // 15 to 99 are forced to 100 first. For example 9 becomes 10, and 20 becomes 101 after
            // the shared increment.
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 232));
                goto L_0029F7F4;
            }
            (*ctx).SetS32(2, 100);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 232, (*ctx).GetU32(2));
// Reload the counter so the increment sees any value just written by the paths above.
L_0029F818:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 232));
L_0029F7F4:
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            int bb_0029F7FC = 1;
            // Store counter plus one and leave through the epilogue; for example 7 is stored back
            // as 8.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 232, (*ctx).GetU32(2));
            if (bb_0029F7FC != 0) { goto L_002A005C; }
        }
        (*ctx).SetU64(31, 2750204);
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // From here on the counter at offset 232 is 100 or more. sub_002A0578 receives the record
        // first. Register 22 then keeps the base 4849664 and register 21 the base 5308416 for
        // later offset reads; register 21 is repointed only inside one step target further down.
        sub_002A0578(ctx, ram);
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(5, 4849664);
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294966724u));
        (*ctx).SetU64(22, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4294940656u));
        (*ctx).SetS32(4, 6);
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 236));
        (*ctx).SetS32(3, 5308416);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
        (*ctx).SetU64(21, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        { int dividend = (*ctx).GetS32(2), divisor = (*ctx).GetS32(4); 
          // Register 2 holds the global counter read from 4849664 - 26640, plus one, and the
          // divisor is the constant 6. LO gets the quotient and HI the remainder with truncating
          // C# semantics: 20 gives LO 3 and HI 2, -7 gives LO -1 and HI -1. Offsets such as
          // 4294940656u wrap in 32-bit addition and act as subtraction.
          if (divisor == 0) { (*ctx).LO = dividend < 0 ? unchecked((ulong)(long)1) : unchecked((ulong)(long)-1); (*ctx).HI = unchecked((ulong)(long)dividend); }
          else if (dividend == int.MinValue && divisor == -1) { (*ctx).LO = unchecked((ulong)(long)int.MinValue); (*ctx).HI = 0UL; }
          else { (*ctx).LO = unchecked((ulong)(long)(dividend / divisor)); (*ctx).HI = unchecked((ulong)(long)(dividend % divisor)); }
        }
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0],(*ctx).F[1]);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 19760);
        // The float at offset 236 grows by the per-pass amount read from base - 572 (register 22
        // keeps that base for later reads of the same amount).
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 236, (*ctx).GetFpuBits(0));
        // The incremented global counter is written back, so while it stays non-negative and
        // nothing else writes it, its remainder steps through 0 to 5 on successive passes.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4294940656u, (*ctx).GetU32(2));
        if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) { Castaway.Core.RuntimeDispatcher.Break(ctx, ram, 7); }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 372));
        (*ctx).SetU64(6, (*ctx).HI);
        // Per-pass dispatch runs only if the word at offset 372 of the register-21 + 19760 area is
        // nonzero. The remainder is copied to register 6 first, and the unsigned below-6 test
        // makes a negative remainder, sign-extended to a huge value, skip the table.
        bool bne_0029F8F8_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(6) < 6UL ? 1UL : 0ul);
        if (bne_0029F8F8_taken) {
            bool bne_0029F904_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetS32(2, 5046272);
            // Remainder 0 to 5 indexes a second word table at 5046272 - 20752, 4 bytes per entry.
            // Its words are matched against four targets, three of which call one helper on a
            // record slot when that slot is nonzero.
            if (bne_0029F904_taken) {
                (*ctx).SetS32(3, (int)((*ctx).GetU32(6) << 2));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -20752);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                switch ((*ctx).GetU32(4))
                {
                    case 2750320u: goto L_0029F930;
                    case 2750348u: goto L_0029F95C;
                    case 2750376u: goto L_0029F9D4;
                    case 2750396u: goto L_0029FA10;
                }
                RuntimeDispatcher.JumpIndirect((*ctx).GetU32(4), ctx, ram);
                return;
// Target: a nonzero slot 140 is passed to sub_002F6068.
L_0029F930:
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 140));
                bool beq_0029F934_taken = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 4849664);
                if (beq_0029F934_taken) {
                    goto L_0029FA4C;
                }
                (*ctx).SetU64(31, 2750340);
                sub_002F6068(ctx, ram);
                int bb_0029F958 = 1;
                (*ctx).SetS32(2, 4849664);
                if (bb_0029F958 != 0) { goto L_0029FA4C; }
// Target: a nonzero slot 156 is passed to sub_002D5618.
L_0029F95C:
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 156));
                bool beq_0029F960_taken = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 4849664);
                if (beq_0029F960_taken) {
                    goto L_0029FA4C;
                }
                (*ctx).SetU64(31, 2750368);
                sub_002D5618(ctx, ram);
                int bb_0029F9D0 = 1;
                (*ctx).SetS32(2, 4849664);
                if (bb_0029F9D0 != 0) { goto L_0029FA4C; }
// Target: a nonzero slot 152 is passed to sub_002ABBE0 with register 5 cleared.
L_0029F9D4:
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 152));
                bool beq_0029F9D8_taken = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 4849664);
                if (beq_0029F9D8_taken) {
                    goto L_0029FA4C;
                }
                (*ctx).SetU64(31, 2750396);
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_002ABBE0(ctx, ram);
            }
// Target that calls no helper; like the others it only sets register 2 to the 4849664 base used
// just below.
L_0029FA10:
            (*ctx).SetS32(2, 4849664);
// Reached with register 2 at base 4849664 on every path. sub_004111C0 is called with the word at
// base + 1664, and its result stays in register 19 for the checks that follow; a zero result skips
// each of them.
L_0029FA4C:
            (*ctx).SetU64(31, 2750408);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1664));
            sub_004111C0(ctx, ram);
            (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 228));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetU64(2, (*ctx).GetU64(2) < 2 ? 1UL : 0ul);
            // Runs only when the word at offset 228 is 1 or 2: subtracting 1 and testing unsigned
            // below 2 maps 1 to 0 and 2 to 1, while 0 wraps to a huge value and fails.
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {
                bool beq_0029FA84_taken = (*ctx).GetU64(19) == (*ctx).GetU64(0);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Register 6 becomes a 0/1 flag. sub_004631D0 is called twice with register 19 and
                // the word at offset 208, the two results go to registers 6 and 7, and
                // sub_00462BB8 is called with 49 in register 5 and register 8 cleared. A nonzero
                // result sets the flag; a zero register 19 leaves it 0.
                if (!beq_0029FA84_taken) {
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 208));
                    (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2750456);
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_004631D0(ctx, ram);
                    (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2750472);
                    (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    sub_004631D0(ctx, ram);
                    (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    (*ctx).SetS32(5, 49);
                    (*ctx).SetU64(31, 2750496);
                    (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    sub_00462BB8(ctx, ram);
                    (*ctx).SetU64(6, (*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1UL : 0ul);
                }
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 228));
                (*ctx).SetS32(2, 2);
                // Mode 2 drives slot 156 through sub_002E6FC0 and mode 1 drives slot 152 through
                // sub_002BE970. Register 2 is set to 1 so the else-if compares against mode 1.
                bool bne_0029FAF8_taken = (*ctx).GetU64(3) != (*ctx).GetU64(2);
                (*ctx).SetS32(2, 1);
                if (!bne_0029FAF8_taken) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 204));
                    // Calls happen only when the flag differs from the value cached at offset 204
                    // and the slot is nonzero. The new flag is cached first and passed in register
                    // 5 to the slot's helper; sub_002FB5D8 then receives slot 140 and the cached
                    // flag. A repeated flag causes no calls.
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(6)) {
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 156));
                        if ((*ctx).GetU64(4) != (*ctx).GetU64(0)) {
                            (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 2750552);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 204, (*ctx).GetU32(6));
                            sub_002E6FC0(ctx, ram);
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 140));
                            (*ctx).SetU64(31, 2750564);
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 204));
                            sub_002FB5D8(ctx, ram);
                        }
                    }
                } else if ((*ctx).GetU64(3) == (*ctx).GetU64(2)) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 204));
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(6)) {
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 152));
                        if ((*ctx).GetU64(4) != (*ctx).GetU64(0)) {
                            (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 2750616);
                            // Same caching rule for mode 1: offset 204 is updated before
                            // sub_002BE970 and sub_002FB5D8 run.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 204, (*ctx).GetU32(6));
                            sub_002BE970(ctx, ram);
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 140));
                            (*ctx).SetU64(31, 2750628);
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 204));
                            sub_002FB5D8(ctx, ram);
                        }
                    }
                }
            }
            // Second check on the same register-19 value, with 6 as the code in register 5.
            // Register 20 stays 1 when sub_00462BB8 returns nonzero and becomes 0 otherwise, or
            // when register 19 is zero.
            bool beq_0029FA88_taken = (*ctx).GetU64(19) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            if (!beq_0029FA88_taken) {
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 208));
                (*ctx).SetS32(20, 1);
                (*ctx).SetU64(31, 2750652);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_004631D0(ctx, ram);
                (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2750668);
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                sub_004631D0(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, 6);
                (*ctx).SetU64(31, 2750692);
                (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_00462BB8(ctx, ram);
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 212));
                    goto L_0029FB10;
                }
            }
            (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 212));
// Compares the new register-20 state with the copy at offset 212. With no change, control goes
// straight to the countdown. A change to 1 only records it. A change to 0 runs the sequence below
// and then records it.
L_0029FB10:
            if ((*ctx).GetU64(20) == (*ctx).GetU64(2)) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 592));
            } else {
                bool bne_0029FB14_taken = (*ctx).GetU64(20) != (*ctx).GetU64(0);
                if (bne_0029FB14_taken) {
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 212, (*ctx).GetU32(20));
                } else {
                    (*ctx).SetS32(2, (*ctx).GetS32(21) + 19760);
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 372));
                    // The sequence needs a nonzero word at offset 372 of the register-21 + 19760
                    // area and a nonzero slot 144. The pointer at that word's offset 80 supplies a
                    // signed 16-bit adjustment at 456, which is added to the word to form register
                    // 4, and a function address at 460. Register 17 starts at 1 and is cleared
                    // only if the inner path below runs.
                    bool beq_0029FB24_taken = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                    (*ctx).SetS32(17, 1);
                    if (!beq_0029FB24_taken) {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 144));
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 80));
                            (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 456)));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 460));
                            uint jalr_0029FB40_target = (*ctx).GetU32(2);
                            (*ctx).SetU64(31, 2750772);
                            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(jalr_0029FB40_target, ctx, ram);
                            // Register 5 is set to 1 whatever the result; it is the second
                            // argument to sub_002E04C8 when the indirect call returns nonzero.
                            bool bnel_0029FB44_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                            (*ctx).SetS32(5, 1);
                            if (bnel_0029FB44_taken) {
                                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 144));
                                (*ctx).SetU64(31, 2750792);
                                (*ctx).SetS32(16, 4784128);
                                // sub_002E04C8 receives slot 144 and 1. The word at 4784128 +
                                // 10540 is filled on first use: if it is zero, sub_003C03B0 with
                                // 140 and then sub_00273678 produce the value stored there. It is
                                // then reread into register 4 for sub_002737C8.
                                sub_002E04C8(ctx, ram);
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 10540));
                                if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {
                                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 10540));
                                } else {
                                    (*ctx).SetU64(31, 2750812);
                                    (*ctx).SetS32(4, 140);
                                    sub_003C03B0(ctx, ram);
                                    (*ctx).SetU64(31, 2750820);
                                    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                    sub_00273678(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 10540, (*ctx).GetU32(2));
                                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 10540));
                                }
                                (*ctx).SetS32(5, 76152832);
                                (*ctx).SetU64(5, (*ctx).GetU64(5) | 59727UL);
                                (*ctx).SetU64(31, 2750844);
                                (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                // Register 17 is cleared just before this call, which suppresses
                                // the sub_001E1200 call after the block. Register 5 carries a
                                // constant built by ORing a low half into a high half.
                                sub_002737C8(ctx, ram);
                                (*ctx).SetU64(31, 2750852);
                                // sub_00177FC8's result is kept in register 16 and checked by
                                // sub_00178030. Only a nonzero result there runs sub_00177F18 with
                                // registers 5 and 6 cleared, and a nonzero result from that is
                                // passed on to sub_00176698.
                                sub_00177FC8(ctx, ram);
                                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                (*ctx).SetU64(31, 2750864);
                                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                sub_00178030(ctx, ram);
                                bool beq_0029FBFC_taken = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                if (!beq_0029FBFC_taken) {
                                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                    (*ctx).SetU64(31, 2750884);
                                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                    sub_00177F18(ctx, ram);
                                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {
                                        (*ctx).SetU64(31, 2750900);
                                        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                        sub_00176698(ctx, ram);
                                    }
                                }
                            }
                        }
                    }
                    // When the inner path did not run (register 17 still 1), sub_001E1200 is
                    // called with the word at 5308416 - 22912. In both cases the new 0 state is
                    // then stored at offset 212.
                    bool bne_0029FB18_taken = (*ctx).GetU64(17) != (*ctx).GetU64(0);
                    (*ctx).SetS32(2, 5308416);
                    if (bne_0029FB18_taken) {
                        (*ctx).SetU64(31, 2750916);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944384u));
                        sub_001E1200(ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 212, (*ctx).GetU32(20));
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 592));
            }
            // Countdown at offset 592, which register 2 holds on every path here. A positive value
            // is decremented and stored, and reaching zero calls sub_002A0408 with the record and
            // 0. So 1 becomes 0 and makes the call, 3 becomes 2 and does not, and zero or negative
            // values are left alone.
            bool blez_0029FB38_taken = (*ctx).GetS64(2) <= 0L;
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            if (!blez_0029FB38_taken) {
                bool bne_0029FB48_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 592, (*ctx).GetU32(2));
                if (!bne_0029FB48_taken) {
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2750952);
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    sub_002A0408(ctx, ram);
                }
            }
        }
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 164));
        // From here the code runs on every pass with the counter at 100 or more, whether or not
        // the dispatch above ran. A nonzero slot 164 goes to sub_002BCDA8, and the word at offset
        // 200 is read on both paths.
        if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 200));
            goto L_0029FB8C;
        }
        (*ctx).SetU64(31, 2750972);
        sub_002BCDA8(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 200));
L_0029FB8C:
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 196));
            goto L_0029FBD4;
        }
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 172));
        // A set flag at offset 200 first handles slot 172 by an indirect call. The pointer at its
        // offset 132 gives a signed 16-bit adjustment at +8 and a function address at +12, which
        // is called with the adjusted pointer and 3 in register 5; the slot is then zeroed. The
        // flag is cleared and sub_002A0268 runs with 0.
        bool beq_0029FB9C_taken = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        (*ctx).SetS32(5, 3);
        if (!beq_0029FB9C_taken) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 132));
            (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12));
            uint jalr_0029FBCC_target = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 2751016);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(jalr_0029FBCC_target, ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 172, (*ctx).GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 200, (*ctx).GetU32(0));
        (*ctx).SetU64(31, 2751032);
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_002A0268(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 196));
L_0029FBD4:
        bool bne_0029FBD4_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetS32(2, (*ctx).GetS32(21) + 19760);
        // A set flag at offset 196 fills slot 172, but only while the word at offset 136 of the
        // pointer at (register 21 + 19760) + 492 is zero. sub_003C03B0 with 176 comes first, then
        // sub_002B7B70 with that result and the words at 188 and 192; its result is stored in slot
        // 172 and 196 is cleared. Otherwise 196 stays set and is tried again next pass.
        if (bne_0029FBD4_taken) {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 492));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 136));
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
                (*ctx).SetU64(31, 2751068);
                (*ctx).SetS32(4, 176);
                sub_003C03B0(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 188));
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2751084);
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 192));
                sub_002B7B70(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 172, (*ctx).GetU32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 196, (*ctx).GetU32(0));
            }
        }
        (*ctx).SetU64(31, 2751100);
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // sub_002A0318's result picks a pairing for slot 140. Nonzero pairs sub_002FB4B0 with
        // sub_0027BD98 and register 5 = 1; zero pairs sub_002FB4F8 with sub_0027BD98 and register
        // 5 = 0. Each pairing runs only when sub_002FB540 on slot 140 returns zero for the first
        // case and nonzero for the second.
        sub_002A0318(ctx, ram);
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {
            (*ctx).SetU64(31, 2751116);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 140));
            sub_002FB540(ctx, ram);
            bool bne_0029FC1C_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(21) + 19760);
            // On the nonzero branch, the slot 152 and 156 steps below are skipped by jumping
            // straight to L_0029FC70, with register 2 already set to register 21 + 19760.
            if (bne_0029FC1C_taken) {
                goto L_0029FC70;
            }
            (*ctx).SetU64(31, 2751132);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 140));
            sub_002FB4B0(ctx, ram);
            (*ctx).SetS32(4, 5046272);
            (*ctx).SetS32(5, 1);
            (*ctx).SetU64(31, 2751148);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -22432);
            sub_0027BD98(ctx, ram);
            int bb_0029FC68 = 1;
            (*ctx).SetS32(2, (*ctx).GetS32(21) + 19760);
            if (bb_0029FC68 != 0) { goto L_0029FC70; }
        }
        (*ctx).SetU64(31, 2751164);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 140));
        sub_002FB540(ctx, ram);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 152));
        } else {
            (*ctx).SetU64(31, 2751180);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 140));
            sub_002FB4F8(ctx, ram);
            (*ctx).SetS32(4, 5046272);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2751196);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -22432);
            sub_0027BD98(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 152));
        }
        // A nonzero slot 152 goes to sub_002BE790, after which sub_002FB4F8 runs on slot 140
        // again. Then a nonzero slot 156 goes to sub_002E6FA8.
        if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 156));
            goto L_0029FD20;
        }
        (*ctx).SetU64(31, 2751216);
        sub_002BE790(ctx, ram);
        (*ctx).SetU64(31, 2751224);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 140));
        sub_002FB4F8(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 156));
L_0029FD20:
        bool bne_0029FD20_taken = (*ctx).GetU64(4) != (*ctx).GetU64(0);
        (*ctx).SetS32(2, (*ctx).GetS32(21) + 19760);
        if (bne_0029FD20_taken) {
            (*ctx).SetU64(31, 2751244);
            sub_002E6FA8(ctx, ram);
            (*ctx).SetS32(2, (*ctx).GetS32(21) + 19760);
        }
// Every path arrives with register 2 at register 21 + 19760. The word at offset 140 of the pointer
// at its offset 492 decides whether sub_002A0408 runs with the record and 0.
L_0029FC70:
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 492));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 140));
        bool bne_0029FD3C_taken = (*ctx).GetU64(4) != (*ctx).GetU64(0);
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        if (bne_0029FD3C_taken) {
            (*ctx).SetU64(31, 2751272);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_002A0408(ctx, ram);
        }
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 164));
        // sub_002BCE10 runs on a nonzero slot 164, and F0 as left by that call is compared with
        // the fixed bit pattern placed in F1. When F0 is below it, slot 164 gets the same indirect
        // call with register 5 = 3 and is then zeroed.
        if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 560));
            goto L_0029FE08;
        }
        (*ctx).SetU64(31, 2751292);
        sub_002BCE10(ctx, ram);
        (*ctx).SetS32(1, -1063256064);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0],(*ctx).F[1]);
        if (!(*ctx).Cop1Condition) { (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 560));
        } else {
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 164));
            bool beq_0029FDB4_taken = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, 3);
            if (!beq_0029FDB4_taken) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 132));
                (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12));
                uint jalr_0029FDE4_target = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 2751352);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(jalr_0029FDE4_target, ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 164, (*ctx).GetU32(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 560));
        }
L_0029FE08:
        bool bne_0029FE08_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5308416);
        // A set flag at offset 560 gives slot 180 the same indirect call. The slot is then zeroed,
        // sub_002A0268 runs with 0, and 560 is cleared. With slot 180 already empty, 560 stays
        // set.
        if (bne_0029FE08_taken) {
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 180));
            bool beq_0029FE20_taken = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, 3);
            if (!beq_0029FE20_taken) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 132));
                (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12));
                uint jalr_0029FE48_target = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 2751400);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(jalr_0029FE48_target, ctx, ram);
                // Slot 180 is zeroed only after its indirect call returns, so that call still sees
                // the slot's old contents.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 180, (*ctx).GetU32(0));
                (*ctx).SetU64(31, 2751412);
                (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_002A0268(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 560, (*ctx).GetU32(0));
                (*ctx).SetS32(2, 5308416);
            }
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 19568));
        // A nonzero global at 5308416 + 19568 resets the step at offset 556 to 0. Otherwise the
        // steps run only while offset 600 is nonzero, and a zero there also resets the step to 0
        // further down.
        if ((*ctx).GetU64(3) != (*ctx).GetU64(0)) {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 556, (*ctx).GetU32(0));
        } else {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 600));
            bool bne_0029FE9C_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetS32(2, 5308416);
            if (bne_0029FE9C_taken) {
                (*ctx).SetU64(31, 2751452);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944384u));
                // A nonzero result from sub_001DB320 ends the pass. Register 16 is reloaded here,
                // and the jump lands after the epilogue's own reload of it.
                sub_001DB320(ctx, ram);
                bool bne_0029FEA8_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
                if (bne_0029FEA8_taken) {
                    goto L_002A0060;
                }
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 556));
                (*ctx).SetU64(2, (*ctx).GetU64(3) < 5 ? 1UL : 0ul);
                // Steps 0 to 4 index a third word table at 5046272 - 20720. A step of 5 or more
                // skips it and, like the L_002A048C target, sets the word at 4784128 + 10504 to 1.
                bool bne_0029FEC4_taken = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(2, 5046272);
                if (bne_0029FEC4_taken) {
                    (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 2));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -20720);
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                    switch ((*ctx).GetU32(4))
                    {
                        case 2751500u: goto L_0029FEFC;
                        case 2751536u: goto L_0029FF30;
                        case 2751588u: goto L_0029FF94;
                        case 2751780u: goto L_0029FFF4;
                        case 2752112u: goto L_002A048C;
                    }
                    RuntimeDispatcher.JumpIndirect((*ctx).GetU32(4), ctx, ram);
                    return;
// Step target: a fixed float goes into the timer at 4849664 - 26636, and the step advances by one.
L_0029FEFC:
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 556));
                    (*ctx).SetS32(3, 4849664);
                    (*ctx).SetS32(1, 953221120);
                    (*ctx).SetU64(1, (*ctx).GetU64(1) | 46871UL);
                    (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4294940660u, (*ctx).GetFpuBits(0));
                    int bb_0029FF2C = 1;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 556, (*ctx).GetU32(2));
                    if (bb_0029FF2C != 0) { goto L_002A005C; }
L_0029FF30:
                    (*ctx).SetS32(2, 4849664);
                    (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4294966724u));
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940660u));
                    (*ctx).SetFpuBits(1, (*ctx).GetU32(0));
                    (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0],(*ctx).F[2]);
                    (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0],(*ctx).F[1]);
                    bool bc1f_0029FF5C_taken = !(*ctx).Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294940660u, (*ctx).GetFpuBits(0));
                    if (bc1f_0029FF5C_taken) {
                        goto L_002A005C;
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 556));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                    int bb_0029FF90 = 1;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 556, (*ctx).GetU32(2));
                    if (bb_0029FF90 != 0) { goto L_002A005C; }
// Step target: sub_003078A8 gets the word at offset 364 of the register-21 + 19760 area and the
// value at offset 208. sub_00279B18 then gets the word at offset 124, and its result replaces
// offset 208. The timer is reset to another fixed float.
L_0029FF94:
                    (*ctx).SetS32(2, (*ctx).GetS32(21) + 19760);
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 208));
                    (*ctx).SetU64(31, 2751604);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 364));
                    sub_003078A8(ctx, ram);
                    (*ctx).SetU64(31, 2751612);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 124));
                    sub_00279B18(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 208, (*ctx).GetU32(2));
                    (*ctx).SetS32(4, 4849664);
                    (*ctx).SetS32(1, 1114636288);
                    (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                    (*ctx).SetS32(2, 5046272);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                    (*ctx).SetS32(5, (*ctx).GetS32(2) + -20976);
                    // Five calls to sub_0027B730 follow, each with the word at offset 8 in
                    // register 4 and a register-5 address 16 bytes after the last, from 5046272 -
                    // 20976 up to - 20912. Each call runs only if the word at offset 0 is nonzero
                    // when reread just before it.
                    bool bne_0029FFF0_taken = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4294940660u, (*ctx).GetFpuBits(0));
                    if (bne_0029FFF0_taken) {
                        (*ctx).SetU64(31, 2751656);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8));
                        sub_0027B730(ctx, ram);
                    }
                    (*ctx).SetS32(2, 5046272);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                    bool bne_0029FFFC_taken = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                    (*ctx).SetS32(5, (*ctx).GetS32(2) + -20960);
                    if (bne_0029FFFC_taken) {
                        (*ctx).SetU64(31, 2751680);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8));
                        sub_0027B730(ctx, ram);
                    }
                    (*ctx).SetS32(2, 5046272);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                    bool bne_002A0008_taken = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                    (*ctx).SetS32(5, (*ctx).GetS32(2) + -20944);
                    if (bne_002A0008_taken) {
                        (*ctx).SetU64(31, 2751704);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8));
                        sub_0027B730(ctx, ram);
                    }
                    (*ctx).SetS32(2, 5046272);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                    bool bne_002A0014_taken = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                    (*ctx).SetS32(5, (*ctx).GetS32(2) + -20928);
                    if (bne_002A0014_taken) {
                        (*ctx).SetU64(31, 2751728);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8));
                        sub_0027B730(ctx, ram);
                    }
                    (*ctx).SetS32(2, 5046272);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                    bool bne_002A0020_taken = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                    (*ctx).SetS32(5, (*ctx).GetS32(2) + -20912);
                    if (bne_002A0020_taken) {
                        (*ctx).SetU64(31, 2751752);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8));
                        sub_0027B730(ctx, ram);
                    }
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2751764);
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // sub_002BBF30 then runs with the record and 0, and the step advances by one.
                    sub_002BBF30(ctx, ram);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 556));
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
                    int bb_002A00C8 = 1;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 556, (*ctx).GetU32(3));
                    if (bb_002A00C8 != 0) { goto L_002A005C; }
// Step target: offset 552 is set to 1, and register 21 is repointed to 4849664 for the rest of
// this pass; the epilogue restores it. A passing sub_004111C0/sub_00462BB8 check with code 7
// advances the step.
L_0029FFF4:
                    (*ctx).SetS32(2, 4849664);
                    (*ctx).SetS32(3, 1);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1664));
                    (*ctx).SetU64(21, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2751804);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 552, (*ctx).GetU32(3));
                    sub_004111C0(ctx, ram);
                    (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    bool bne_002A003C_taken = (*ctx).GetU64(19) != (*ctx).GetU64(0);
                    (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    if (bne_002A003C_taken) {
                        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 208));
                        (*ctx).SetU64(31, 2751828);
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_004631D0(ctx, ram);
                        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 2751844);
                        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                        sub_004631D0(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 7);
                        (*ctx).SetU64(31, 2751868);
                        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        sub_00462BB8(ctx, ram);
                        bool beq_002A0084_taken = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetS32(2, 4849664);
                        if (beq_002A0084_taken) {
                            goto L_002A0090;
                        }
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 556));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 556, (*ctx).GetU32(2));
                    }
                    (*ctx).SetS32(2, 4849664);
// When the timer is below a fixed threshold, the code-5 check runs and, if it fails, the code-6
// check; either one passing advances the step, and the timer is reset to another fixed float. The
// timer then drops by the per-pass amount in every case. Since the code-7 advance and this one can
// both happen, one pass can move the step by two.
L_002A0090:
                    (*ctx).SetS32(1, 1113063424);
                    (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940660u));
                    (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0],(*ctx).F[1]);
                    bool bc1f_002A00A4_taken = !(*ctx).Cop1Condition;
                    (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    if (!bc1f_002A00A4_taken) {
                        (*ctx).SetU64(31, 2751928);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 1664));
                        sub_004111C0(ctx, ram);
                        (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        bool beq_002A00E0_taken = (*ctx).GetU64(19) == (*ctx).GetU64(0);
                        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                        if (!beq_002A00E0_taken) {
                            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 208));
                            (*ctx).SetU64(31, 2751952);
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            sub_004631D0(ctx, ram);
                            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 2751968);
                            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                            sub_004631D0(ctx, ram);
                            (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                            (*ctx).SetS32(5, 5);
                            (*ctx).SetU64(31, 2751992);
                            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            sub_00462BB8(ctx, ram);
                            if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 556));
                            } else {
                                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 208));
                                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                                (*ctx).SetU64(31, 2752016);
                                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                sub_004631D0(ctx, ram);
                                (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                (*ctx).SetU64(31, 2752032);
                                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                                sub_004631D0(ctx, ram);
                                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                                (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                (*ctx).SetS32(5, 6);
                                (*ctx).SetU64(31, 2752056);
                                (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                sub_00462BB8(ctx, ram);
                                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                                    goto L_002A0150;
                                }
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 556));
                            }
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 556, (*ctx).GetU32(2));
                        }
L_002A0150:
                        (*ctx).SetS32(1, 1106247680);
                        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 4294940660u, (*ctx).GetFpuBits(0));
                    }
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4294940660u));
                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 4294966724u));
                    (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0],(*ctx).F[1]);
                    int bb_002A0198 = 1;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 4294940660u, (*ctx).GetFpuBits(0));
                    if (bb_002A0198 != 0) { goto L_002A005C; }
                }
// Sets the word at 4784128 + 10504 to 1 and ends the pass without changing the step.
L_002A048C:
                (*ctx).SetS32(3, 1);
                (*ctx).SetS32(2, 4784128);
                int bb_002A0498 = 1;
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 10504, (*ctx).GetU32(3));
                if (bb_002A0498 != 0) { goto L_002A005C; }
            }
            // Offset 600 is zero here, so the step is reset to 0.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 556, (*ctx).GetU32(0));
        }
// Epilogue: reload registers 16 to 22 and the return address from the slots filled on entry,
// release the 128 bytes, and pass the return address to OnReturn.
L_002A005C:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
L_002A0060:
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
