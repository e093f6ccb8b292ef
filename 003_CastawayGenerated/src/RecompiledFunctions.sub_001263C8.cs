/*
 * Runs one guest routine of a PS2 program against an emulated MIPS register file (ctx) and guest
 * RAM (ram), and returns 1 or 0 in r2. The object passed in r4 is kept in r19. Work goes ahead
 * only when its word at +8 is 1 and its word at +16 is nonzero, and after that only while a chain
 * of helper calls and dispatch-table calls keeps succeeding; any failed check leads to a zero
 * result. On the full path it calls sub_003C03B0 with 820 twice and passes 32-byte blocks between
 * the resulting object and the areas at r19+24 and r19+56. It may then move data in 1024-byte
 * chunks between two handles and runs a two-pass check through sub_004600D0. The callee-saved
 * registers r16–r23, r30 and r31 are kept in a 368-byte stack frame and restored before control
 * returns through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Guest calling convention: the argument arrives in r4, the result leaves in r2, r29 is the
    /// stack pointer and r31 the return address. r0 reads as zero, so "x + r0" copies a register
    /// and "r0 + r0" clears one.
    /// </summary>
    public static void sub_001263C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the method returns before r29 is
        // touched, so no frame is built and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x1263C8u, ctx, ram)) return;
        // Allocates the 368-byte frame. sp+0, +4 and +8 are scratch words; sp+16 and sp+48 are two
        // 32-byte buffers; sp+80 is a handle slot; sp+96..+148 is a record; sp+152..+176 are
        // further slots; sp+192 and +196 are output words; sp+200 is a flag; sp+208 holds r31;
        // sp+224..+352 hold the saved registers.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -368));
        // r3 = 1 serves only as the comparison value for the +8 gate below.
        ctx->SetS32(3, (int)(uint)1);
        // Saves the full 128-bit contents of every callee-saved register this routine reuses. All
        // of them are read back from the same offsets in the epilogue.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(16));
        // r19 holds the incoming object pointer for the whole routine. Its caller's value was
        // saved two lines earlier, before this overwrite.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(30));
        // Only the low 64 bits of r31 are saved, because it holds a return address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU64(31));
        // First gate: continue only if the word at object+8 equals 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        // The condition is taken before r2 is cleared on the next line. That clearing is what
        // makes this early exit return 0; swapping the two lines would compare against zero
        // instead of the loaded word.
        bool branch85 = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch85)
        {
            // Second gate: the word at object+16 must be nonzero. After the test, r2 is reused as
            // the base 0x490000 for the global word at +9400.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
            bool branch87 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)((int)0x0049_0000u));
            // clearResult marks paths that must end with a zero result. It is set here when
            // object+16 is zero and again on later failures, and it is applied once at the end of
            // the outer block.
            bool clearResult = !branch87;
            if (branch87)
            {
                // r5 = 0x5B0000 + 32448 and r4 = the global word at 0x490000 + 9400 are the two
                // arguments to sub_0020C890. The same 0x5B0000 + 32448 value reappears later as r6
                // of the second sub_003C6858 call.
                ctx->SetS32(5, (int)((int)0x005B_0000u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400u));
                // r20 keeps the 0x490000 base so the global at +9400 can be reread after calls
                // overwrite r2.
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                // r31 is set to the guest address this call site returns to, as a jump-and-link
                // would. Every call below sets r31 the same way before transferring control.
                ctx->SetU64(31, (ulong)(0x12642C + 4));
                ctx->SetS32(5, ctx->GetS32(5) + 32448);
                sub_0020C890(ctx, ram);
                // A nonzero result from sub_0020C890 ends the work. r2 is cleared on the next
                // line, so clearResult can stay false on this path.
                bool branch105 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branch105)
                {
                    // Dispatch through the global object at 0x490000 + 9400. Its word at +12
                    // points to a table whose entry holds a signed 16-bit adjustment at +120 and a
                    // target at +124. The adjustment is added to the object pointer to form r4.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 9400u));
                    // The upper half is loaded first and the low 16 bits are ORed in, giving one
                    // 32-bit constant in r5 that is reused later as r6 of sub_00149FE8.
                    ctx->SetS32(5, (int)((int)0x5573_0000u));
                    ctx->SetU64(5, ctx->GetU64(5) | 25970ul);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                    uint target1 = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)(0x126454 + 4));
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                    // Unsigned compare of the call result against the word at object+16. A result
                    // of 4 against a field of 10 sets r2 = 1 and exits with 0, while 10 against 10
                    // continues.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                    bool branch131 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branch131)
                    {
                        // Follows the pointer at object+0 and reads its word at +16. sub_00145410
                        // is called only when that word is nonzero. r16 is cleared beforehand, so
                        // a zero word leaves r16 = 0 and takes the zero-result path.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                        bool branch135 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!branch135)
                        {
                            ctx->SetU64(31, (ulong)(0x12647C + 4));
                            sub_00145410(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                        bool branch139 = ctx->GetU64(16) == ctx->GetU64(0);
                        // r2 = 0x4B0000 is used by the else branch to form r18 = 0x4B0000 - 14072.
                        ctx->SetS32(2, (int)((int)0x004B_0000u));
                        if (branch139)
                        {
                            clearResult = true;
                        }
                        else
                        {
                            // sp+0 is zeroed and sp+8 is set to r18. The same r18 value is written
                            // back to sp+8 just before each later release of the object held at
                            // sp+4.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                            ctx->SetS32(18, (int)(ctx->GetS32(2) + -14072));
                            // sub_003C03B0 is called with 820 in r4. Its result goes to
                            // sub_0012A6B8 with r5 = 0, and that call's result is kept at sp+4.
                            ctx->SetS32(4, (int)((uint)820));
                            ctx->SetU64(31, (ulong)(0x12649C + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(18));
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, (ulong)(0x1264A8 + 4));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_0012A6B8(ctx, ram);
                            // Before the second sub_003C03B0(820) call, sp+4 holds the first
                            // object and sp+0 holds the word at object+12. The second result is
                            // passed to sub_0012A998 with r5 = r16, and that call's result
                            // replaces r16.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                            ctx->SetS32(4, (int)((uint)820));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                            ctx->SetU64(31, (ulong)(0x1264BC + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, (ulong)(0x1264C8 + 4));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_0012A998(ctx, ram);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            // If sp+4 holds an object, it is released through the table at its
                            // +816. The entry's 16-bit adjustment at +8 is added to the pointer,
                            // and the target at +12 is called with r5 = 3. sp+4 is cleared
                            // afterwards so the slot no longer names that object.
                            bool branch173 = ctx->GetU64(6) == ctx->GetU64(0);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            if (!branch173)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u));
                                ctx->SetS32(5, (int)((uint)3));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                                uint target2 = ctx->GetU32(3);
                                ctx->SetU64(31, (ulong)(0x1264EC + 4));
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                            }
                            // sp+4 now holds r16, the sub_0012A998 result, called obj below.
                            // sub_003DFFA0 runs with obj and sp+16, then with obj+64 and sp+48,
                            // each with length 32. The two buffers sit back to back at sp+16..47
                            // and sp+48..79.
                            ctx->SetS32(17, (int)(ctx->GetS32(29) + 16));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, (ulong)(0x126508 + 4));
                            ctx->SetS32(6, (int)((uint)32));
                            sub_003DFFA0(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetS32(16, (int)(ctx->GetS32(29) + 48));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)((uint)32));
                            ctx->SetU64(31, (ulong)(0x126520 + 4));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 64));
                            sub_003DFFA0(ctx, ram);
                            // sub_003DFF48 is called with the same two pairs in reversed argument
                            // order, buffer first and obj second, again with length 32.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, (ulong)(0x126530 + 4));
                            ctx->SetS32(6, (int)((uint)32));
                            sub_003DFF48(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)((uint)32));
                            ctx->SetU64(31, (ulong)(0x126544 + 4));
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 64));
                            sub_003DFF48(ctx, ram);
                            // Sets bit 1 (value 2) of the word at obj+136 and keeps its other
                            // bits; for example 0x5 becomes 0x7.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetS32(2, (int)((int)0x0049_0000u));
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9408u));
                            ctx->SetS32(6, (int)((int)0x5573_0000u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 136u));
                            // Arguments for sub_00149FE8: r4 = sp, whose first three words hold
                            // the object+12 word, obj and r18; r5 = the global at 0x490000 + 9400;
                            // r6 = the constant built at the top; r7 = the sign-extended low half
                            // of object+16; r8 = the global word at 0x490000 + 9408.
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 9400u));
                            ctx->SetU64(6, ctx->GetU64(6) | 25970ul);
                            ctx->SetU64(2, ctx->GetU64(2) | 2ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 136u, ctx->GetU32(2));
                            ctx->SetU64(31, (ulong)(0x126574 + 4));
                            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 16u));
                            sub_00149FE8(ctx, ram);
                            // A nonzero result skips the next block and leaves continueWork false,
                            // which leads to releasing obj and returning 0. sp+4 is reread into r6
                            // for that release.
                            bool branch236 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            // continueWork becomes true only when every check in the next block
                            // passes. False sends control to the release-and-return-0 path.
                            bool continueWork = false;
                            if (!branch236)
                            {
                                // The offset 4294944428 added to a uint wraps modulo 2^32, so this
                                // reads the word at 0x510000 - 22868 = 0x50A6AC. That word and the
                                // global at +9400 are the arguments to sub_00203970.
                                ctx->SetS32(2, (int)((int)0x0051_0000u));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 9400u));
                                ctx->SetU64(31, (ulong)(0x12658C + 4));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                                sub_00203970(ctx, ram);
                                ctx->SetS32(3, (int)((int)0x0051_0000u));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                                ctx->SetU64(31, (ulong)(0x12659C + 4));
                                // Likewise, 4294944412 wraps to 0x510000 - 22884 = 0x50A69C. That
                                // word and object+12 are the arguments to sub_00254590, and a zero
                                // result from it means failure.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944412u));
                                sub_00254590(ctx, ram);
                                bool branch262 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                if (!branch262)
                                {
                                    // sub_003DE498 prepares the slot at sp+80. Every slot prepared
                                    // this way is later handed to sub_003DE4A8 together with its
                                    // current word.
                                    ctx->SetU64(31, (ulong)(0x1265AC + 4));
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 80));
                                    sub_003DE498(ctx, ram);
                                    // sub_003D1FB8 is called with sp+80 and 0x4B0000 - 27840. The
                                    // word it leaves at sp+80 is then passed, with the global at
                                    // +9400, to sub_0020C390.
                                    ctx->SetS32(5, (int)((int)0x004B_0000u));
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 80));
                                    ctx->SetU64(31, (ulong)(0x1265BC + 4));
                                    ctx->SetS32(5, (int)(ctx->GetS32(5) + -27840));
                                    sub_003D1FB8(ctx, ram);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 9400u));
                                    ctx->SetU64(31, (ulong)(0x1265C8 + 4));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                    sub_0020C390(ctx, ram);
                                    // A zero result is the success case here. Otherwise the sp+80
                                    // slot goes straight back to sub_003DE4A8, and r6 is reloaded
                                    // from sp+4 for the release path.
                                    bool branch282 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                    if (branch282)
                                    {
                                        continueWork = true;
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, (ulong)(0x1265D8 + 4));
                                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 80));
                                        sub_003DE4A8(ctx, ram);
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                    }
                                }
                            }
                            // Failure path: stores r18 into sp+8, releases obj through its +816
                            // table with r5 = 3 if sp+4 is nonzero, clears sp+4 and returns 0.
                            if (!continueWork)
                            {
                                bool branch288 = ctx->GetU64(6) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(18));
                                if (!branch288)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u));
                                    ctx->SetS32(5, (int)((uint)3));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                                    uint target3 = ctx->GetU32(3);
                                    ctx->SetU64(31, (ulong)(0x1265FC + 4));
                                    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                                    RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                                }
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                                clearResult = true;
                            }
                            else
                            {
                                // Success path: the two output words at sp+192 and sp+196 start at
                                // zero so the lookups below can fill them.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU32(0));
                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetU32(0));
                                ctx->SetU64(31, (ulong)(0x126618 + 4));
                                // r16 = 0x530000 + 4528 is the first argument to both sub_003C6858
                                // calls. r21 keeps 0x530000 so that value can be rebuilt after r16
                                // is reused.
                                ctx->SetS32(16, (int)((int)0x0053_0000u));
                                sub_004827E0(ctx, ram);
                                ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
                                // First sub_003C6858 call: r5 = sp+192 (also kept in r22), r6 =
                                // the word at sp+80, r7 = 0x4B0000 - 27824, r8 = 2, r9 =
                                // 0x80000000 and r10 = 0.
                                ctx->SetS32(5, (int)(ctx->GetS32(29) + 192));
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + 4528));
                                ctx->SetS32(7, (int)((int)0x004B_0000u));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
                                ctx->SetS32(7, (int)(ctx->GetS32(7) + -27824));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(8, (int)((uint)2));
                                ctx->SetS32(9, int.MinValue);
                                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, (ulong)(0x12664C + 4));
                                // r30 = object+24 and r23 = object+56 are set whether or not this
                                // lookup succeeds, because the copies after the lookup block use
                                // them. The two 32-byte areas are adjacent: bytes 24..55 and
                                // 56..87.
                                ctx->SetS32(30, (int)(ctx->GetS32(19) + 24));
                                sub_003C6858(ctx, ram);
                                bool branch366 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(23, (int)(ctx->GetS32(19) + 56));
                                if (!branch366)
                                {
                                    // The word the lookup left at sp+192 names an object whose +20
                                    // word is kept in r17. It is compared with the result of
                                    // sub_00252640, and only equal values continue toward the
                                    // chunked loop.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
                                    ctx->SetU64(31, (ulong)(0x126660 + 4));
                                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                                    sub_00252640(ctx, ram);
                                    bool branch373 = !(ctx->GetU64(17) == ctx->GetU64(2));
                                    // r4 = 0x530000 + 4528 is set on every route to the
                                    // sub_003DA0A8 call below, so that call always receives the
                                    // same first argument.
                                    ctx->SetS32(4, (int)(ctx->GetS32(21) + 4528));
                                    if (!branch373)
                                    {
                                        // Continue only when r17 is a multiple of 1024, because
                                        // the mask keeps the low ten bits. For example, 3072 &
                                        // 1023 = 0 continues, while 3000 & 1023 = 952 skips the
                                        // copy.
                                        ctx->SetU64(2, ctx->GetU64(17) & 1023ul);
                                        bool branch377 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(5, (int)(ctx->GetS32(29) + 196));
                                        if (!branch377)
                                        {
                                            // Second sub_003C6858 call: r5 = sp+196 (kept in r20),
                                            // r6 = 0x5B0000 + 32448, r7 = 0x4B0000 - 27816, and
                                            // the same r8, r9 and r10 as the first call.
                                            ctx->SetS32(7, (int)((int)0x004B_0000u));
                                            ctx->SetS32(2, (int)((int)0x005B_0000u));
                                            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            ctx->SetS32(6, (int)(ctx->GetS32(2) + 32448));
                                            ctx->SetS32(7, (int)(ctx->GetS32(7) + -27816));
                                            ctx->SetS32(8, (int)((uint)2));
                                            ctx->SetS32(9, int.MinValue);
                                            ctx->SetU64(31, (ulong)(0x12669C + 4));
                                            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                                            sub_003C6858(ctx, ram);
                                            bool branch399 = ctx->GetU64(2) == ctx->GetU64(0);
                                            // r4 is reset so that a failed second lookup still
                                            // reaches sub_003DA0A8 with 0x530000 + 4528.
                                            ctx->SetS32(4, (int)(ctx->GetS32(21) + 4528));
                                            if (!branch399)
                                            {
                                                ctx->SetU64(31, (ulong)(0x1266AC + 4));
                                                // r18 counts bytes and starts at zero.
                                                // sub_003BD250's result, 1024 and 0 go to
                                                // sub_003BFB58. Its result, r17, is passed as r5 to
                                                // both table calls in the loop and to sub_003BFF60
                                                // afterwards.
                                                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                                sub_003BD250(ctx, ram);
                                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                                ctx->SetS32(5, (int)((uint)1024));
                                                ctx->SetU64(31, (ulong)(0x1266BC + 4));
                                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                                sub_003BFB58(ctx, ram);
                                                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                                // Each pass calls the object at sp+192 and then the
                                                // one at sp+196 through the table at their +40
                                                // (entries +24/+28, then +32/+36), both with r17 and
                                                // length 1024. With a limit of 3072 and every call
                                                // returning 1024, r18 runs 0, 1024, 2048, and the
                                                // loop ends after three passes.
                                                while (true)
                                                {
                                                    ctx->SetU64(31, (ulong)(0x1266F4 + 4));
                                                    sub_00252640(ctx, ram);
                                                    // Unsigned test of the running count against the
                                                    // limit returned by sub_00252640. Reaching or
                                                    // passing the limit stops the loop.
                                                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(2) ? 1 : 0));
                                                    bool branch460 = ctx->GetU64(2) == ctx->GetU64(0);
                                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
                                                    if (branch460) break;
                                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                                    ctx->SetS32(6, (int)((uint)1024));
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u));
                                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                                                    uint target4 = ctx->GetU32(2);
                                                    ctx->SetU64(31, (ulong)(0x12671C + 4));
                                                    ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                                                    RuntimeDispatcher.CallIndirect(target4, ctx, ram);
                                                    // r16 is reused for the first call's result, which
                                                    // is why the 0x530000 + 4528 argument is rebuilt
                                                    // from r21 after the loop.
                                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                                    ctx->SetS32(2, (int)((uint)1024));
                                                    bool branch475 = ctx->GetU64(16) == ctx->GetU64(2);
                                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u));
                                                    // Any count other than exactly 1024 from the first
                                                    // call ends the loop.
                                                    if (!branch475) break;
                                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                                    ctx->SetS32(6, (int)((uint)1024));
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u));
                                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                                                    uint target5 = ctx->GetU32(2);
                                                    ctx->SetU64(31, (ulong)(0x1266E0 + 4));
                                                    ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                                                    RuntimeDispatcher.CallIndirect(target5, ctx, ram);
                                                    // The second call must return the same count as the
                                                    // first; otherwise the loop ends without adding
                                                    // 1024.
                                                    if (ctx->GetU64(2) != ctx->GetU64(16)) break;
                                                    ctx->SetS32(18, (int)(ctx->GetS32(18) + 1024));
                                                }
                                                // After the loop, sub_003BD250's result and r17 are
                                                // passed to sub_003BFF60. sub_003DA0A8 then receives
                                                // 0x530000 + 4528 and sp+196.
                                                ctx->SetU64(31, (ulong)(0x126734 + 4));
                                                sub_003BD250(ctx, ram);
                                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                                ctx->SetU64(31, (ulong)(0x126740 + 4));
                                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                                sub_003BFF60(ctx, ram);
                                                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                                ctx->SetU64(31, (ulong)(0x12674C + 4));
                                                ctx->SetS32(4, (int)(ctx->GetS32(21) + 4528));
                                                sub_003DA0A8(ctx, ram);
                                                ctx->SetS32(4, (int)(ctx->GetS32(21) + 4528));
                                            }
                                        }
                                    }
                                    // sub_003DA0A8 receives 0x530000 + 4528 and sp+192. It runs
                                    // whenever the first sub_003C6858 returned nonzero, whatever
                                    // happened after that.
                                    ctx->SetU64(31, (ulong)(0x126758 + 4));
                                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                    sub_003DA0A8(ctx, ram);
                                }
                                // sub_003DFFA0 receives obj with object+24, then obj+64 with
                                // object+56, each with length 32. This matches the earlier pair,
                                // with the object areas in place of the stack buffers.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                                ctx->SetU64(31, (ulong)(0x126768 + 4));
                                ctx->SetS32(6, (int)((uint)32));
                                sub_003DFFA0(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetS32(6, (int)((uint)32));
                                ctx->SetU64(31, (ulong)(0x12677C + 4));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 64));
                                sub_003DFFA0(ctx, ram);
                                // sub_00126FE0 receives the object in r4 and obj in r5.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                ctx->SetU64(31, (ulong)(0x126788 + 4));
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                sub_00126FE0(ctx, ram);
                                // r3 is set to 1 and replaced by zero when sub_00126FE0 returned
                                // 0, so sp+200 holds exactly 1 or 0.
                                ctx->SetS32(3, (int)((uint)1));
                                if (ctx->GetU64(2) == 0ul) ctx->SetU64(3, ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetU32(3));
                                // The +20 word of the structure at object+0 decides whether the
                                // two-pass block runs. When that word is zero, r16 = 0 and the
                                // routine returns 0.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                                bool branch512 = ctx->GetU64(16) == ctx->GetU64(0);
                                ctx->SetS32(4, (int)(ctx->GetS32(29) + 96));
                                if (!branch512)
                                {
                                    ctx->SetU64(31, (ulong)(0x1267AC + 4));
                                    // r20 collects the pass result and starts at zero, so a
                                    // failing sub_00144C68 leaves it at 0.
                                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_003DE498(ctx, ram);
                                    // After sub_003DE498 prepares the record at sp+96, bytes 100,
                                    // 101 and 108 and halfwords 104–116 are cleared, byte 102 = 2,
                                    // byte 118 = 32 and byte 119 = 8. Words 120, 124, 128, 144 and
                                    // 148 are also cleared. r3 = sp+100, so r3+2, r3+18 and r3+19
                                    // are 102, 118 and 119.
                                    ctx->SetS32(3, (int)(ctx->GetS32(29) + 100));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 100u, (byte)(ctx->GetU32(0)));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 101u, (byte)(ctx->GetU32(0)));
                                    ctx->SetS32(2, (int)((uint)2));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 2u, (byte)(ctx->GetU32(2)));
                                    ctx->SetS32(5, (int)((uint)32));
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 104u, (ushort)(ctx->GetU32(0)));
                                    ctx->SetS32(2, (int)((uint)8));
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 106u, (ushort)(ctx->GetU32(0)));
                                    // r4 = sp+152 is set before the stores, so the next
                                    // sub_003DE498 call prepares that slot. The following calls
                                    // prepare 156, 160, 164 and 176 in turn.
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 152));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 108u, (byte)(ctx->GetU32(0)));
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 110u, (ushort)(ctx->GetU32(0)));
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 112u, (ushort)(ctx->GetU32(0)));
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 114u, (ushort)(ctx->GetU32(0)));
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 116u, (ushort)(ctx->GetU32(0)));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 18u, (byte)(ctx->GetU32(5)));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 19u, (byte)(ctx->GetU32(2)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 124u, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(0));
                                    ctx->SetU64(31, (ulong)(0x126808 + 4));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(0));
                                    sub_003DE498(ctx, ram);
                                    ctx->SetU64(31, (ulong)(0x126810 + 4));
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 156));
                                    sub_003DE498(ctx, ram);
                                    ctx->SetU64(31, (ulong)(0x126818 + 4));
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 160));
                                    sub_003DE498(ctx, ram);
                                    ctx->SetU64(31, (ulong)(0x126820 + 4));
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 164));
                                    sub_003DE498(ctx, ram);
                                    ctx->SetU64(31, (ulong)(0x126828 + 4));
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 176));
                                    sub_003DE498(ctx, ram);
                                    // sub_00144C68 receives the +20 word, 0, 64, 64, 32 and 0. A
                                    // zero result skips the two-pass block and leaves r20 at 0.
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(6, (int)((uint)64));
                                    ctx->SetS32(7, (int)((uint)64));
                                    ctx->SetS32(8, (int)((uint)32));
                                    ctx->SetU64(31, (ulong)(0x126844 + 4));
                                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_00144C68(ctx, ram);
                                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                    bool branch575 = ctx->GetU64(18) == ctx->GetU64(0);
                                    ctx->SetS32(2, (int)((uint)64));
                                    if (!branch575)
                                    {
                                        // The words at sp+148 and sp+144 are set to 64 for the
                                        // first pass. Their address sp+144 is kept in r21 and
                                        // passed as r9.
                                        ctx->SetS32(5, (int)((int)0x004B_0000u));
                                        ctx->SetS32(21, (int)(ctx->GetS32(29) + 144));
                                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 152));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(2));
                                        // sub_003DE5E0 fills sp+152 from 0x4B0000 - 27808 and
                                        // sp+160 from 0x4B0000 - 27792.
                                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -27808));
                                        ctx->SetU64(31, (ulong)(0x12686C + 4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(2));
                                        sub_003DE5E0(ctx, ram);
                                        ctx->SetS32(5, (int)((int)0x004B_0000u));
                                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 160));
                                        ctx->SetU64(31, (ulong)(0x12687C + 4));
                                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -27792));
                                        sub_003DE5E0(ctx, ram);
                                        // sub_003D1FB8 is called with sp+176, 0x4B0000 - 27784,
                                        // object+24 and object+56, and sub_003DED30 then runs on
                                        // sp+176.
                                        ctx->SetS32(17, (int)(ctx->GetS32(29) + 176));
                                        ctx->SetS32(5, (int)((int)0x004B_0000u));
                                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -27784));
                                        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                        ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                                        ctx->SetU64(31, (ulong)(0x126898 + 4));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_003D1FB8(ctx, ram);
                                        ctx->SetU64(31, (ulong)(0x1268A0 + 4));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_003DED30(ctx, ram);
                                        // r16 = 0x4B0000 - 27760 is reused in both passes.
                                        // sub_003D1FB8 is called with sp+80, r16, the word at
                                        // object+92 and the word at sp+176, followed by
                                        // sub_003DE700 on sp+80.
                                        ctx->SetS32(16, (int)((int)0x004B_0000u));
                                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
                                        ctx->SetS32(16, (int)(ctx->GetS32(16) + -27760));
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 92u));
                                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 80));
                                        ctx->SetU64(31, (ulong)(0x1268BC + 4));
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_003D1FB8(ctx, ram);
                                        ctx->SetU64(31, (ulong)(0x1268C4 + 4));
                                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 80));
                                        sub_003DE700(ctx, ram);
                                        // First sub_004600D0 pass: r4 = the record at sp+96 (kept
                                        // in r22), r5 = the word at sp+80, r6 = the sub_00144C68
                                        // result, r7 = 1, r8 = 1, r9 = sp+144 and r10 = 0.
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                        ctx->SetS32(22, (int)(ctx->GetS32(29) + 96));
                                        ctx->SetS32(8, (int)((uint)1));
                                        ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
                                        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetU64(31, (ulong)(0x1268E8 + 4));
                                        ctx->SetS32(7, (int)((uint)1));
                                        sub_004600D0(ctx, ram);
                                        // The second pass sets the sp+144 pair to 32 and 32 and
                                        // uses 0x4B0000 - 27752 for sp+176, then rebuilds sp+80
                                        // the same way as the first pass.
                                        ctx->SetS32(3, (int)((uint)32));
                                        ctx->SetS32(5, (int)((int)0x004B_0000u));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(3));
                                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -27752));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(3));
                                        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                        ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetU64(31, (ulong)(0x126910 + 4));
                                        // The first pass result is saved in r20 here, before
                                        // sub_003D1FB8 overwrites r2.
                                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_003D1FB8(ctx, ram);
                                        ctx->SetU64(31, (ulong)(0x126918 + 4));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_003DED30(ctx, ram);
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 92u));
                                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 80));
                                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
                                        ctx->SetU64(31, (ulong)(0x12692C + 4));
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_003D1FB8(ctx, ram);
                                        ctx->SetU64(31, (ulong)(0x126934 + 4));
                                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 80));
                                        sub_003DE700(ctx, ram);
                                        // The second sub_004600D0 runs only if the first returned
                                        // nonzero. r20 ends as 1 only when both passes return
                                        // nonzero; results 5 then 0 give r20 = 0.
                                        bool branch636 = ctx->GetU64(20) == ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!branch636)
                                        {
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                            ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
                                            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetS32(7, (int)((uint)1));
                                            ctx->SetS32(8, (int)((uint)1));
                                            ctx->SetU64(31, (ulong)(0x12695C + 4));
                                            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                                            sub_004600D0(ctx, ram);
                                            ctx->SetS32(3, (int)((uint)1));
                                            if (ctx->GetU64(2) == 0ul) ctx->SetU64(3, ctx->GetU64(0));
                                            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                                        }
                                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                                        // Calls go through the global object at 0x4A0000 + 1832,
                                        // whose first word points to its table. Entries +216/+220
                                        // and +208/+212 are called with r5 = the sub_00144C68
                                        // result. Entry +64/+68 is called only when the first of
                                        // these returned nonzero.
                                        ctx->SetS32(17, (int)((int)0x004A_0000u));
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220u));
                                        uint target6 = ctx->GetU32(2);
                                        ctx->SetU64(31, (ulong)(0x12698C + 4));
                                        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                                        RuntimeDispatcher.CallIndirect(target6, ctx, ram);
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208u));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
                                        uint target7 = ctx->GetU32(3);
                                        ctx->SetU64(31, (ulong)(0x1269AC + 4));
                                        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                                        RuntimeDispatcher.CallIndirect(target7, ctx, ram);
                                        bool branch696 = ctx->GetU64(16) == ctx->GetU64(0);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                                        if (!branch696)
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                                            uint target8 = ctx->GetU32(3);
                                            ctx->SetU64(31, (ulong)(0x1269C8 + 4));
                                            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                                            RuntimeDispatcher.CallIndirect(target8, ctx, ram);
                                        }
                                    }
                                    // r16 becomes 1 only when sp+200 is nonzero and r20 is
                                    // nonzero; the unsigned test 0 < r20 turns any nonzero r20
                                    // into 1. Every other case gives 0.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
                                    bool branch704 = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!branch704)
                                    {
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(20) ? 1 : 0));
                                    }
                                    // Hands each prepared slot back to sub_003DE4A8 with its
                                    // current word, in reverse order of preparation: 176, 164,
                                    // 160, 156, 152, then the record at 96.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 176));
                                    ctx->SetU64(31, (ulong)(0x1269EC + 4));
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_003DE4A8(ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u));
                                    ctx->SetU64(31, (ulong)(0x1269F8 + 4));
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 164));
                                    sub_003DE4A8(ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
                                    ctx->SetU64(31, (ulong)(0x126A04 + 4));
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 160));
                                    sub_003DE4A8(ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156u));
                                    ctx->SetU64(31, (ulong)(0x126A10 + 4));
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 156));
                                    sub_003DE4A8(ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
                                    ctx->SetU64(31, (ulong)(0x126A1C + 4));
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 152));
                                    sub_003DE4A8(ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                                    ctx->SetU64(31, (ulong)(0x126A28 + 4));
                                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 96));
                                    sub_003DE4A8(ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                }
                                else
                                {
                                    // No +20 word: r16 = 0, and only the sp+80 slot needs handing
                                    // back.
                                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                }
                                // The sp+80 slot is handed back on both branches.
                                ctx->SetU64(31, (ulong)(0x126A40 + 4));
                                ctx->SetS32(4, (int)(ctx->GetS32(29) + 80));
                                sub_003DE4A8(ctx, ram);
                                // Common tail: stores 0x4B0000 - 14072 into sp+8, releases obj
                                // through its +816 table with r5 = 3 if sp+4 is nonzero, and
                                // clears sp+4.
                                ctx->SetS32(3, (int)((int)0x004B_0000u));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                ctx->SetS32(2, (int)(ctx->GetS32(3) + -14072));
                                bool branch732 = ctx->GetU64(6) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                                if (!branch732)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u));
                                    ctx->SetS32(5, (int)((uint)3));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                                    uint target9 = ctx->GetU32(3);
                                    ctx->SetU64(31, (ulong)(0x126A6C + 4));
                                    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                                    RuntimeDispatcher.CallIndirect(target9, ctx, ram);
                                }
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                                // The return value comes from r16, which is 1 or 0 on every route
                                // into this tail.
                                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            }
                        }
                    }
                }
            }
            // Forces a zero result for every path that set clearResult.
            if (clearResult) ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores each saved register from the slot it was stored in at entry, including r19,
        // which held the object for the whole routine.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208u));
        // Frees the 368-byte frame, matching the adjustment made at entry.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 368));
        // Control returns through the dispatcher using the restored r31, the caller's return
        // address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
