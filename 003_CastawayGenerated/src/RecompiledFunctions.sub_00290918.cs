/*
 * Compares the value in register 5 against four entries at successive addresses from 0x4C0000 +
 * 30520, calling sub_0047C808 on each, and acts on the first entry for which that call returns
 * zero. Registers follow the MIPS convention: 29 is the stack pointer, 31 the return address, 4 to
 * 7 are arguments, 2 is the result, and 16 to 18 hold the incoming arguments across calls after
 * being saved in an 80-byte frame. A match on the first entry stores sub_003E0188's result at
 * offset 144 of the object in register 4, and matches on the second and third do nothing further.
 * A match on the fourth passes register 6 and two stack words preset to -1 to sub_003D6C98, and on
 * a result of 2 it may call sub_0027A268 or sub_0027A1D0. Every path restores the saved registers
 * and passes the return address to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /* Function: sub_00290918 | PS2 Addr: 0x00290918 */
    public static unsafe void sub_00290918(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports true the body is skipped before any frame is allocated, so
        // nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x00290918, ctx, ram)) return;
        // Saves below put register 17 at +48, 16 at +64, 18 at +32 and the return address at +16,
        // and every exit reloads them from those offsets before adding 80 back.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Adding register 0, which is always zero, is a plain copy: register 17 keeps the object
        // whose words at 0, 28, 124, 144, 164, 228 and 232 are used later.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        /* Abs upper: 4c0000 */
        ctx->SetS32(4, 4980736);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Register 18 keeps the third argument, which goes to sub_003E0188 or sub_003D6C98
        // depending on which entry matches.
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        // Register 31 is set to the guest address after each call, the value a jal would leave.
        ctx->SetU64(31, 0x00290944);
        // The first entry is 0x4C0000 + 30520 = 0x4C7738; the later checks use 0x4C7740, 0x4C7750
        // and 0x4C7760.
        ctx->SetS32(4, ctx->GetS32(4) + 30520);
        sub_0047C808(ctx, ram);
        /* Abs upper: 4c0000 */
        ctx->SetS32(4, 4980736);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(31, 0x00290954);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003E0188(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 144, ctx->GetU32(2));
            goto L18;
        }
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00290968);
        ctx->SetS32(4, ctx->GetS32(4) + 30528);
        sub_0047C808(ctx, ram);
        /* Abs upper: 4c0000 */
        ctx->SetS32(4, 4980736);
        // A zero result here means the second entry matched, and the code leaves through L18 with
        // no further work; the third check behaves the same way.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0029097c);
            ctx->SetS32(4, ctx->GetS32(4) + 30544);
            sub_0047C808(ctx, ram);
            /* Abs upper: 4c0000 */
            ctx->SetS32(4, 4980736);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x00290990);
                ctx->SetS32(4, ctx->GetS32(4) + 30560);
                sub_0047C808(ctx, ram);
                // Register 16 is restored before the branch because L6 skips the L18 reload.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    goto L6;
                }
                // Register 16 now holds -1, written into the stack words at sp+0 and sp+4 before
                // their addresses go to sub_003D6C98 in registers 6 and 7.
                ctx->SetS32(16, -1);
                /* Abs upper: 4c0000 */
                ctx->SetS32(5, 4980736);
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(5, ctx->GetS32(5) + 30624);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(16));
                ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4, ctx->GetU32(16));
                ctx->SetU64(31, 0x002909bc);
                // OR with 4 gives sp+4 because the 16-byte saves at sp+32 to sp+64 need the low
                // bits of sp clear.
                ctx->SetU64(7, (ctx->GetU64(29) | 4));
                sub_003D6C98(ctx, ram);
                // Only a return of exactly 2 continues; any other value exits via L6.
                ctx->SetS32(3, 2);
                if (!(ctx->GetU64(2) == ctx->GetU64(3))) {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64));
                    goto L6;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4));
                // A negative first word exits via L18. The first word scales by 4 into a table at
                // 0x4C0000 + 30320 = 0x4C7670 and into the array at object+164; for example, a
                // first word of 3 reads 0x4C767C.
                if (ctx->GetS64(4) >= 0) {
                    // A second word still at -1 pairs the object's word at +228 with the table
                    // entry. Any other value indexes 8-byte records from the pointer at
                    // object+232; for example, a second word of 2 reads pointer+16.
                    if (!(ctx->GetU64(3) == ctx->GetU64(16))) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 232));
                    } else {
                        /* Abs upper: 4c0000 */
                        ctx->SetS32(2, 4980736);
                        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + 30320);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 228));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                        goto L0;
                    }
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // A zero record word skips sub_004127D8 and goes to L2.
                    if (ctx->GetU64(5) == ctx->GetU64(0)) {
                        goto L2;
                    }
                    /* Abs upper: 590000 */
                    ctx->SetS32(4, 5832704);
                    ctx->SetS32(4, ctx->GetS32(4) + 7152);
                    ctx->SetU64(31, 0x00290a20);
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // Called with 0x591BF0 (0x590000 + 7152), the record word, and zeros. A zero
                    // result leads to L1; otherwise the result is passed to sub_004491D8.
                    sub_004127D8(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
                    if (ctx->GetU64(5) == ctx->GetU64(0)) {
                        goto L1;
                    }
                    ctx->SetS32(16, (ctx->GetS32(17) + 164));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetU64(31, 0x00290a44);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    sub_004491D8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
                    /* Abs upper: 4c0000 */
                    ctx->SetS32(3, 4980736);
                    ctx->SetS32(3, ctx->GetS32(3) + 30320);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    // The array slot is read again after sub_004491D8, so any change that call
                    // made is what is passed on.
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    // A zero word at offset 0 or offset 28 of the object ends the function;
                    // otherwise sub_0027A268 receives the word at offset 28, the table entry, the
                    // third value, the word at 124 and zero.
                    L0:
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64));
                    if (ctx->GetU64(4) == ctx->GetU64(0)) {
                        goto L6;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 28));
                    if (ctx->GetU64(4) == ctx->GetU64(0)) {
                        // This exit reloads register 17 itself and jumps past L6 to L7, so the
                        // restore matches the other paths.
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));
                        goto L7;
                    }
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 124));
                    ctx->SetU64(31, 0x00290a88);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A268(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64));
                    goto L6;
                    L1:
                    /* Abs upper: 4c0000 */
                    ctx->SetS32(3, 4980736);
                    ctx->SetS32(3, ctx->GetS32(3) + 30320);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    if (ctx->GetU64(4) == ctx->GetU64(0)) {
                        goto L18;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 28));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64));
                    if (ctx->GetU64(4) == ctx->GetU64(0)) {
                        goto L6;
                    }
                    /* Abs upper: d2200000 */
                    ctx->SetS32(6, -769654784);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 124));
                    ctx->SetU64(6, (ctx->GetU64(6) | 20885));
                    ctx->SetU64(31, 0x00290acc);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64));
                    goto L6;
                    // Reached when the record word was zero; this repeats L1's checks and call
                    // without sub_004127D8 having run.
                    L2:
                    /* Abs upper: 4c0000 */
                    ctx->SetS32(2, 4980736);
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + 30320);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 28));
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64));
                        if (ctx->GetU64(4) == ctx->GetU64(0)) {
                            goto L6;
                        }
                        /* Abs upper: d2200000 */
                        ctx->SetS32(6, -769654784);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 124));
                        ctx->SetU64(6, (ctx->GetU64(6) | 20885));
                        ctx->SetU64(31, 0x00290b10);
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_0027A1D0(ctx, ram);
                    }
                }
            }
        }
        // L6 and L7 enter this shared restore further down, skipping reloads that a path has
        // already made.
        L18:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64));
        L6:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));
        L7:
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // The return address saved at sp+16 goes to the dispatcher rather than being returned to
        // directly.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
