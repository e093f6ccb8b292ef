/*
 * Copies a 64-byte record from the structure passed in r5 into the structure passed in r4,
 * starting at offset 496. Depending on a float comparison and a lookup, it then attaches an object
 * pointer at offset 400 and may run up to four matching passes on that object. Finally it fills
 * two blocks returned by sub_003C03B0, records them at offsets 568 and 564, and passes them to two
 * more routines. All state lives in the CPU context and guest RAM: arguments travel in r4–r6 and
 * results come back in r2. r16–r21 and r31 are saved in a 144-byte stack frame on entry and
 * restored before OnReturn receives r31.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0015EE00(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles this entry itself, return at once, before any frame is built,
        // so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x15EE00u, ctx, ram)) return;
        // r29 is the stack pointer; the 144 bytes hold 128-bit copies of r16–r21 at offsets
        // 48–128, the 64-bit r31 at 32, and one word written at offset 0 below.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        // r17 keeps the source pointer (second argument) and r18 the destination pointer (first
        // argument) for the whole body, because r4 and r5 are reused for calls.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        // True when the source pointer is zero; in that case the whole body is skipped and only
        // the saved registers are restored.
        bool bc1t = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        if (!bc1t)
        {
            // r16 = dest+496 is the base of the copied region and r4 = dest+560 is the first
            // argument of the call below; the word at dest+512 is read first because the 24-byte
            // copy below overwrites it.
            ctx->SetS32(16, ctx->GetS32(18) + 496);
            ctx->SetS32(4, ctx->GetS32(18) + 560);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            ctx->SetS32(5, ctx->GetS32(17) + 64);
            // Each left/right pair loads one possibly unaligned 64-bit value; together with the
            // word at +24 this reads source bytes 0–27.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 0);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 8);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 23);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 16);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
            // Stores those bytes to dest+496..523, so source offset N lands at dest offset N+496;
            // for example, source+16 goes to dest+512.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 503);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 496);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 511);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 504);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 519);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18) + 512);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 520, ctx->GetU32(8));
            ctx->SetS32(19, ctx->GetS32(18) + 400);
            // The dest+512 word read earlier is written back here and also kept at stack offset 0,
            // so the copy leaves dest+512..515 unchanged.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(3));
            // The remaining fields at source 28–63 keep their widths (word, byte at +32, word,
            // halfword at +40, words, an unaligned 8 bytes at +52) and land at the same offset
            // plus 496, ending at dest+559.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(2));
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 32));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(2));
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 40));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 40, (ushort)ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 59);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 52);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 555);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 548);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 556, ctx->GetU32(3));
            // r31 is set before every call to the address execution resumes at; r21 keeps r19
            // (dest+400), which is later passed to sub_0015DAB0.
            ctx->SetU64(31, 0x15eed0uL);
            ctx->SetU64(21, ctx->GetU64(19) + ctx->GetU64(0));
            // Called with r4 = dest+560 and r5 = source+64.
            sub_00248C08(ctx, ram);
            // Source +68, +72 and +76 go to dest+564, +568 and +572; the first two are overwritten
            // at the end, while +572 is later passed to sub_002EE150.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(3));
            // r2 is the current object pointer at dest+400, r20 is the byte copied to dest+528 and
            // r16 is the word copied to dest+524; r20 and r16 feed the lookup path below.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 400));
            ctx->SetZ32(20, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 528));
            // beq is true when the object pointer is nonzero; then c1fl stays false and the lookup
            // path is skipped.
            bool beq = !unchecked((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 524));
            bool c1fl = false;
            if (!beq)
            {
                // Runs only when dest+400 is zero: calls sub_002E9578 with r4 = 1, then compares a
                // fixed constant in F1 against F0, and c1fl becomes true only when F1 < F0 does
                // not hold; r2 is set to the base used by the global read below.
                ctx->SetU64(31, 0x15ef00uL);
                ctx->SetS32(4, 1);
                sub_002E9578(ctx, ram);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->Cop1Condition=(Ps2Float.CompareLt(ctx->F[1], ctx->F[0]));
                c1fl = !ctx->Cop1Condition;
                ctx->SetS32(2, 5308416);
            }
            // Without the lookup r2 = 0, which later skips the matching loop; the block setup at
            // the end still runs.
            if (!c1fl)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // Calls sub_00254590 with r4 = the word at 5308416 + 0xffffa69c (the 32-bit add
                // wraps, so it acts as subtracting 0x5964) and r5 = the word from dest+524.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x15ef30uL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffa69cu));
                sub_00254590(ctx, ram);
                // r17 now holds the same base for the second global word, read at offset
                // 0xffffa684.
                bool beq_0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(17, 5308416);
                if (!beq_0)
                {
                    // With a nonzero result, sub_001D9E48 is called on it. sub_002215D0 then gets
                    // the global word, that call's result and zero, and sub_00255750 gets the
                    // global word and sub_002215D0's result; the final result becomes the object
                    // at dest+400.
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x15ef44uL);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xffffa684u));
                    sub_001D9E48(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x15ef54uL);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002215D0(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xffffa684u));
                    ctx->SetU64(31, 0x15ef60uL);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00255750(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0, ctx->GetU32(2));
                }
                else
                {
                    // A zero lookup result also clears dest+400.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0, ctx->GetU32(2));
                }
                bool b_1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                // With a nonzero object, sub_0015D0D8 gets dest+400, the object and the byte from
                // dest+528. Then sub_0015D380 gets dest+400, object+196 and the object, with the
                // object re-read from dest+400 after the first call.
                if (!b_1)
                {
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x15ef84uL);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0015D0D8(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x15ef98uL);
                    ctx->SetS32(5, ctx->GetS32(5) + 196);
                    sub_0015D380(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                    // The object is read again from dest+400, and 8 possibly unaligned bytes at
                    // object+196 are copied to dest+424..431.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 203);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 196);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(19) + 31);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(19) + 24);
                }
                // r2 becomes 1 if dest+400 now holds a nonzero pointer and 0 otherwise; a pointer
                // of 0x100, for example, gives 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                ctx->SetU64(2, unchecked((ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0)));
            }
            // r19 and r20 are reused as the same base for two addresses stored into the blocks
            // built at the end.
            ctx->SetS32(19, 4915200);
            bool beq_1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(20, 4915200);
            // Entered only from the lookup path with a nonzero object; if dest+532 (copied from
            // source+36) is zero, only dest+448 is cleared.
            if (!beq_1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 532));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 448, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 400));
                    bool beq_2 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!beq_2)
                    {
                        // r16 counts attempts from 0, and r2 = (r16 < 4) allows at most four
                        // passes, for r16 = 0, 1, 2 and 3.
                        ctx->SetU64(2, unchecked((ctx->GetU64(16) < 4uL ? 1u : 0)));
                        while (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            // r17 is not reloaded inside the loop, so every pass queries
                            // object+132 with r5 = 1; the returned r2 is read as a pointer to a
                            // signed halfword.
                            ctx->SetS32(4, ctx->GetS32(17) + 132);
                            ctx->SetU64(31, 0x15f004uL);
                            ctx->SetS32(5, 1);
                            sub_00215868(ctx, ram);
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 536));
                            // The loop stops as soon as that halfword equals the signed halfword
                            // at dest+536 (copied from source+40); otherwise sub_0015DAB0 is
                            // called with dest+400 and zero before the next pass.
                            if (unchecked((ctx->GetU64(3) == ctx->GetU64(2))))
                            {
                                break;
                            }
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x15efe8uL);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0015DAB0(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetU64(2, unchecked((ctx->GetU64(16) < 4uL ? 1u : 0)));
                        }
                    }
                    // dest+448 is cleared whether the loop matched, ran out of passes, or the
                    // object was zero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 448, ctx->GetU32(0));
                }
            }
            // sub_003C03B0 is called with r4 = 12; the returned pointer p gets the words 0, 0 and
            // base+2888 at offsets 0, 4 and 8, and is stored at dest+568.
            ctx->SetU64(31, 0x15f020uL);
            ctx->SetS32(4, 12);
            sub_003C03B0(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(19) + 2888);
            ctx->SetS32(4, 80);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 568, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(0));
            ctx->SetU64(31, 0x15f03cuL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
            // A second call with r4 = 80 returns q; q+76 gets base+2912, and q+0, +12, +24 and +36
            // each start a three-word group set to 0, 0, 1, while the group at q+48 and the word
            // at q+64 are zero.
            sub_003C03B0(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(20) + 2912);
            ctx->SetS32(4, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76, ctx->GetU32(3));
            ctx->SetS32(6, ctx->GetS32(2) + 24);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(2) + 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(0));
            ctx->SetS32(7, ctx->GetS32(2) + 36);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(4));
            ctx->SetS32(8, ctx->GetS32(2) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(0));
            // sub_002EE150 receives p (read back from dest+568), q and the word from dest+572; q
            // is stored at dest+564 just before the call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 568));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 572));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 64, ctx->GetU32(0));
            ctx->SetU64(31, 0x15f0acuL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 564, ctx->GetU32(2));
            sub_002EE150(ctx, ram);
            // sub_002EED18 is then called with p and q, re-read from dest+568 and dest+564.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 564));
            ctx->SetU64(31, 0x15f0b8uL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 568));
            sub_002EED18(ctx, ram);
        }
        // Restores r16–r21 and r31 from the frame and releases its 144 bytes; both the zero-source
        // path and the full path reach this point.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // Passes the restored return address to the dispatcher so execution continues at the
        // caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
