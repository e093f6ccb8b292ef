/*
 * Runs one guest routine against a register context and a guest RAM buffer. It opens a 416-byte
 * stack frame and saves the callee-preserved registers, then sets up local objects on that frame
 * and sorts a helper's result into a mode value. Next it runs a loop that calls helpers, counts
 * keys in an array of 8-byte entries owned by the first argument, and stops on a range check, a
 * helper's answer or an iteration limit. Calls pass arguments in registers 4 to 7 and get results
 * in register 2, and the steps share state through frame slots at offsets 224, 228, 232, 236, 240,
 * 244 and 248. The routine returns 0 in register 2 on two early exits and 1 after the loop,
 * restoring saved registers on both paths.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its inputs in registers 4 to 8 of ctx and uses register 29 as the stack pointer. It
    /// relies on register 0 reading as zero, so each "x + register 0" below is a plain copy.
    /// </summary>
    public static void sub_0016CCB8(CpuContext* ctx, byte* ram)
    {
            // When the entry check returns true, control jumps to __exit, so the frame, the
            // register saves and OnReturn are all skipped.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(1494200u, ctx, ram)) goto __exit;
            // Offsets 256 to 415 of the new frame hold the saved registers. The lower offsets hold
            // local objects and scratch words.
            ctx->SetS32(29, (ctx->GetS32(29) + -416));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(18));
            // Register 20 keeps the first argument for the whole routine. Its words at offsets 436
            // to 460 are read and updated further down.
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(19));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(21));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(16));
            ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(17));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(22));
            // Register 16, and later register 22, hold this base constant. Addresses are built by
            // adding 19760 or 1952 to it, or a large unsigned offset that wraps in 32-bit addition
            // and so acts as a subtraction.
            ctx->SetS32(16, 5308416);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(23));
            // The fourth argument is parked at frame offset 228 because registers 4 to 7 are
            // reused for every call. It is read back on each pass through __fallthrough_14.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetU32(7));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(30));
            // Register 31 is saved here and restored just before OnReturn. Each call below first
            // loads register 31 with that call's return point.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU64(31));
            ctx->SetU64(31, 1494280ul);
            ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00248AC0(ctx, ram);
            ctx->SetS32(17, (ctx->GetS32(29) + 16));
            ctx->SetU64(31, 1494292ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00248AC0(ctx, ram);
            // The result of sub_0034AB58 on the word at offset 440 and base+19760 is stored at
            // frame offset 232. When the flag at 236 is set, the loop compares each key with it.
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440u));
            ctx->SetU64(31, 1494304ul);
            ctx->SetS32(4, (ctx->GetS32(16) + 19760));
            sub_0034AB58(ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetU32(2));
            ctx->SetS32(4, (ctx->GetS32(29) + 32));
            // These steps take bit value 4 of the word at offset 436: arithmetic shift right by 2,
            // then mask with 1. A field of 12 gives 1 and a field of 8 gives 0, and the result is
            // stored at frame offset 236.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 436u));
            ctx->SetS32(5, (ctx->GetS32(29) + 48));
            // The first two words of the third and second arguments are moved as raw bits through
            // FPU registers into frame slots 48/52 and 32/36. The third words, at 40 and 56, are
            // zeroed.
            ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(2));
            ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(3));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 236u, ctx->GetU32(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
            ctx->SetU64(31, 1494388ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
            // Called with frame+32, frame+48, frame+0 and frame+16. The next two calls take
            // frame+0 and frame+16 only.
            sub_00154078(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1494400ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00154378(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1494412ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001ED7E0(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 8);
            bool cse0 = (ctx->GetU64(19) == ctx->GetU64(2));
            ctx->SetS32(4, (ctx->GetS32(29) + 16));
            if (!cse0)
            {
                // Slot 240 holds the mode passed to sub_001ED2D60's successor call sub_001E2D60 on
                // every loop pass. It starts at 0 and is changed only when slot 224 holds 16 or
                // 32.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU32(0));
                ctx->SetU64(31, 1494440ul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_001E2948(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetU32(2));
                ctx->SetU64(31, 1494456ul);
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                // sub_00248AD0 is called twice: with frame+32 and frame+0, then with frame+64 and
                // frame+16. Register 23 holds frame+32 for the rest of the routine.
                sub_00248AD0(ctx, ram);
                ctx->SetS32(4, (ctx->GetS32(29) + 64));
                ctx->SetU64(31, 1494468ul);
                ctx->SetS32(5, (ctx->GetS32(29) + 16));
                sub_00248AD0(ctx, ram);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                ctx->SetS32(2, 16);
                bool cse1 = (ctx->GetU64(3) != ctx->GetU64(2));
                ctx->SetS32(18, (ctx->GetS32(29) + 224));
                // If slot 224 holds 16, the mode becomes 2 for a nonzero fifth argument and 4 for
                // zero. For example, a fifth argument of 0 gives mode 4.
                if (!cse1)
                {
                    ctx->SetS32(2, 4);
                    ctx->SetS32(3, 2);
                    if ((ctx->GetU64(21) == 0ul))
                    {
                        ctx->SetU64(3, ctx->GetU64(2));
                    }
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU32(3));
                    goto __fallthrough_1;
                }
                ctx->SetS32(2, 32);
                bool cse2 = (ctx->GetU64(3) != ctx->GetU64(2));
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                // If slot 224 holds 32, the mode becomes 1 for a nonzero fifth argument and 3 for
                // zero. Both mode branches skip the table lookup below.
                if (!cse2)
                {
                    ctx->SetS32(2, 1);
                    ctx->SetS32(4, 3);
                    if ((ctx->GetU64(21) != 0ul))
                    {
                        ctx->SetU64(4, ctx->GetU64(2));
                    }
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU32(4));
                    goto __fallthrough_1;
                }
                ctx->SetU64(31, 1494544ul);
                ctx->SetS32(5, (ctx->GetS32(29) + 64));
                // Otherwise the result of sub_001ED7E0 on frame+32 and frame+64 indexes 4-byte
                // words starting at 4915200 + 48. An index of 5 reads 4915268, and the loaded word
                // replaces register 17.
                sub_001ED7E0(ctx, ram);
                ctx->SetS32(3, 4915200);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(3, (ctx->GetS32(3) + 48));
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(4, 1);
                bool cse3 = (ctx->GetU64(5) != ctx->GetU64(4));
                ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // If slot 224 holds 1 and the fifth argument is 0, sub_001E28E8(1) rewrites slot
                // 224, and frame+32 and frame+64 go to sub_00248CE8 with base + 1952 + 3 × the
                // table word. If the fifth argument is nonzero, the test at __fallthrough_0 needs
                // 2, so nothing changes.
                if (!cse3)
                {
                    if (!(ctx->GetU64(21) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        goto __fallthrough_0;
                    }
                    ctx->SetU64(31, 1494592ul);
                    ctx->SetS32(16, (int)(ctx->GetU32(17) << 1));
                    sub_001E28E8(ctx, ram);
                    ctx->SetS32(3, 5308416);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
                    ctx->SetS32(3, (ctx->GetS32(3) + 1952));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1494624ul);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetU32(2));
                    sub_00248CE8(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1494636ul);
                    ctx->SetS32(4, (ctx->GetS32(29) + 64));
                    sub_00248CE8(ctx, ram);
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 436u));
                    goto __fallthrough_2;
                }
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                // A slot value of 2 together with a fifth argument of exactly 1 calls
                // sub_001E28E8(2) and then sub_00248CC0 with the same address formula. Any other
                // pair only reloads the word at offset 436.
                __fallthrough_0:
                ctx->SetS32(2, 2);
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 436u));
                    goto __fallthrough_2;
                }
                ctx->SetS32(2, 1);
                if (!(ctx->GetU64(21) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 436u));
                    goto __fallthrough_2;
                }
                ctx->SetU64(31, 1494680ul);
                ctx->SetS32(4, 2);
                sub_001E28E8(ctx, ram);
                ctx->SetS32(16, (int)(ctx->GetU32(17) << 1));
                ctx->SetS32(3, 5308416);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
                ctx->SetS32(3, (ctx->GetS32(3) + 1952));
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                ctx->SetS32(4, (ctx->GetS32(29) + 32));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1494716ul);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                sub_00248CC0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1494728ul);
                ctx->SetS32(4, (ctx->GetS32(29) + 64));
                sub_00248CC0(ctx, ram);
                __fallthrough_1:
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 436u));
                // On every path register 2 arrives here holding the word at offset 436. Only its
                // bit value 4 is tested, and register 4 gets the word at offset 444.
                __fallthrough_2:
                ctx->SetU64(2, ctx->GetU64(2) & 4ul);
                bool cse4 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 444u));
                if (cse4)
                {
                    goto __fallthrough_4;
                }
                // With the bit set, a word 444 of -1 goes straight to __fallthrough_6. If word 444
                // is signed-less than word 448 and the word at base+19760+1032 is zero, frame+64,
                // +32, +16 and +0 go to sub_00248BE0 with 2, and the routine returns 0.
                ctx->SetS32(2, -1);
                bool cse5 = (ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetS32(2, 5308416);
                if (cse5)
                {
                    goto __fallthrough_6;
                }
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 448u));
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0ul);
                bool cse6 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(22) + 19760));
                if (cse6)
                {
                    goto __fallthrough_4;
                }
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1032u));
                bool cse7 = (ctx->GetU64(3) != ctx->GetU64(0));
                ctx->SetS32(2, -1);
                if (cse7)
                {
                    goto __fallthrough_5;
                }
                ctx->SetS32(4, (ctx->GetS32(29) + 64));
                ctx->SetU64(31, 1494796ul);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 1494808ul);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetS32(4, (ctx->GetS32(29) + 16));
            }
            ctx->SetU64(31, 1494820ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1494832ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto __fallthrough_16;
            // Reached only when the loop counter is no longer below the result of sub_001E4388. It
            // passes frame+80 to sub_001E2B20 with 2 and joins the normal exit with register 2
            // holding the base.
            __fallthrough_3:
            ctx->SetU64(31, 1494848ul);
            ctx->SetS32(5, 2);
            sub_001E2B20(ctx, ram);
            ctx->SetS32(2, 5308416);
            goto __fallthrough_15;
            __fallthrough_4:
            ctx->SetS32(2, -1);
            __fallthrough_5:
            ;
            // If word 444 is not -1 and the flag at frame 236 is 1, word 448 is subtracted from
            // it, so 500 and 120 give 380. Every path reaches __fallthrough_6 with register 2
            // holding the base.
            bool cse8 = (ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 236u));
            if (!cse8)
            {
                ctx->SetS32(2, 1);
                bool cse9 = (ctx->GetU64(6) != ctx->GetU64(2));
                ctx->SetS32(2, 5308416);
                if (cse9)
                {
                    goto __fallthrough_6;
                }
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 448u));
                ctx->SetS32(2, (ctx->GetS32(4) - ctx->GetS32(2)));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 444u, ctx->GetU32(2));
            }
            ctx->SetS32(2, 5308416);
            __fallthrough_6:
            ctx->SetS32(21, (ctx->GetS32(29) + 80));
            ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
            ctx->SetS32(18, (ctx->GetS32(29) + 144));
            ctx->SetS32(2, (int)(ctx->GetU32(19) << 1));
            ctx->SetU64(22, ctx->GetU64(21) + ctx->GetU64(0));
            // Slot 244 gets three times the classification result, so 7 gives 21. After each pass
            // it is added to base+1952.
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244u, ctx->GetU32(2));
            ctx->SetU64(30, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetS32(16, (ctx->GetS32(16) + 1));
            bool cse10;
            do
            {
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 1494956ul);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetU32(16));
                sub_001C5470(ctx, ram);
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                ctx->SetU64(31, 1494968ul);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                sub_001E2B78(ctx, ram);
                bool cse11 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 244u));
                if (!cse11)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1494988ul);
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    sub_001E47C0(ctx, ram);
                    bool cse12 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 244u));
                    if (!cse12)
                    {
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(31, 1495012ul);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_001E2C90(ctx, ram);
                        // The key to count is the result of sub_001E2C90, held in register 7. With
                        // the flag at 236 nonzero, keys equal to slot 232 are not counted; with
                        // either flag value, a zero key is not counted.
                        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 236u));
                        bool cse13 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u));
                        if (cse13)
                        {
                            goto __fallthrough_11;
                        }
                        bool cse14 = (ctx->GetU64(7) == ctx->GetU64(3));
                        ctx->SetS32(16, (ctx->GetS32(29) + 160));
                        if (cse14)
                        {
                            goto __fallthrough_13;
                        }
                        bool cse15 = (ctx->GetU64(7) == ctx->GetU64(0));
                        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                        if (cse15)
                        {
                            goto __fallthrough_13;
                        }
                        // Words 452 and 456 of the first argument bound an array of 8-byte
                        // entries, each a key word and a count word. Their difference shifted
                        // right by 3 gives the entry count, so bounds 1000 and 1024 give 3
                        // entries, and a count of 0 or less skips the search.
                        ctx->SetS32(4, (ctx->GetS32(20) + 452));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 452u));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                        ctx->SetS32(2, ctx->GetS32(2) >> 3);
                        bool cse16 = (ctx->GetS64(2) > 0L);
                        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                        if (cse16)
                        {
                            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
                            bool cse17;
                            // A linear search: register 3 reads the keys while register 6 marks
                            // the current entry. On a match the count at entry+4 is incremented
                            // and register 10 is set to 1, which skips the append.
                            do
                            {
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                bool cse18 = (ctx->GetU64(2) == ctx->GetU64(7));
                                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                                if (cse18)
                                {
                                    goto __fallthrough_8;
                                }
                                ctx->SetS32(9, (ctx->GetS32(9) + 1));
                                ctx->SetS32(6, (ctx->GetS32(5) + 8));
                                ctx->SetU64(2, (ctx->GetS64(9) < ctx->GetS64(8)) ? 1ul : 0ul);
                                cse17 = (ctx->GetU64(2) != ctx->GetU64(0));
                                ctx->SetS32(3, (ctx->GetS32(3) + 8));
                            }
                            while (cse17);
                        }
                        __fallthrough_7:
                        ;
                        bool cse19 = (ctx->GetU64(10) != ctx->GetU64(0));
                        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                        if (cse19)
                        {
                            goto __fallthrough_14;
                        }
                        // With no match, the entry (key, 1) is built at frame 144/148. If the end
                        // word 456 is unsigned-below word 460, the end grows by 8 and the entry is
                        // copied there. Otherwise sub_001734D8 gets the header at 452, the end and
                        // frame+144.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(7));
                        ctx->SetS32(6, 1);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(6));
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul);
                        bool cse20 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (ctx->GetS32(5) + 8));
                        if (cse20)
                        {
                            goto __fallthrough_9;
                        }
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                        // The left/right doubleword load and store pairs move the 8 bytes from
                        // frame 144..151 to end..end+7 through register 2. They do not require
                        // 8-byte alignment.
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 151u);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 144u);
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                        goto __fallthrough_14;
                        __fallthrough_8:
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                        ctx->SetS32(10, 1);
                        ctx->SetS32(2, (ctx->GetS32(2) + 1));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(2));
                        goto __fallthrough_7;
                        __fallthrough_9:
                        ctx->SetU64(31, 1495208ul);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001734D8(ctx, ram);
                        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                        goto __fallthrough_14;
                        __fallthrough_10:
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetS32(9, 1);
                        ctx->SetS32(2, (ctx->GetS32(2) + 1));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(2));
                        goto __fallthrough_12;
                        __fallthrough_11:
                        ;
                        // The same search, count and append as above for a flag of 0, using
                        // registers 5, 3 and 9. Register 8 is counted before the key compare here,
                        // which yields the same number of entries checked.
                        bool cse21 = (ctx->GetU64(7) == ctx->GetU64(0));
                        ctx->SetS32(16, (ctx->GetS32(29) + 160));
                        if (cse21)
                        {
                            goto __fallthrough_13;
                        }
                        ctx->SetS32(4, (ctx->GetS32(20) + 452));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 452u));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                        ctx->SetS32(2, ctx->GetS32(2) >> 3);
                        bool cse22 = (ctx->GetS64(2) > 0L);
                        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                        if (cse22)
                        {
                            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                            bool cse23;
                            do
                            {
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                bool cse24 = (ctx->GetU64(2) == ctx->GetU64(7));
                                ctx->SetS32(8, (ctx->GetS32(8) + 1));
                                if (cse24)
                                {
                                    goto __fallthrough_10;
                                }
                                ctx->SetS32(3, (ctx->GetS32(3) + 8));
                                ctx->SetU64(2, (ctx->GetS64(8) < ctx->GetS64(6)) ? 1ul : 0ul);
                                cse23 = (ctx->GetU64(2) != ctx->GetU64(0));
                                ctx->SetS32(5, (ctx->GetS32(5) + 8));
                            }
                            while (cse23);
                        }
                        __fallthrough_12:
                        ;
                        bool cse25 = (ctx->GetU64(9) != ctx->GetU64(0));
                        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                        if (cse25)
                        {
                            goto __fallthrough_14;
                        }
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(7));
                        ctx->SetS32(2, 1);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul);
                        bool cse26 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (ctx->GetS32(5) + 8));
                        if (!cse26)
                        {
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 151u);
                            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 144u);
                            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 7u);
                            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5));
                            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                            goto __fallthrough_14;
                        }
                        ctx->SetU64(31, 1495392ul);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001734D8(ctx, ram);
                        __fallthrough_13:
                        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                        // Each pass that passed both tests ends here. sub_001E2D60 takes frame+80,
                        // the fourth argument, slot 224 and the mode. sub_001E2AF0 then takes
                        // frame+160 and frame+80, and sub_001C5910 takes the object, frame+32 and
                        // frame+160.
                        __fallthrough_14:
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u));
                        ctx->SetU64(31, 1495412ul);
                        ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
                        sub_001E2D60(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1495424ul);
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_001E2AF0(ctx, ram);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1495440ul);
                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                        sub_001C5910(ctx, ram);
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 244u));
                    }
                }
                // sub_00248D10 gets frame+144, frame+32 and base + 1952 + slot 244. sub_00248C08
                // then takes frame+32 and frame+144, and frame+144 goes to sub_00248BE0 with 2.
                // Register 19 resets to 0 as the stop flag.
                ctx->SetS32(4, 5308416);
                ctx->SetS32(4, (ctx->GetS32(4) + 1952));
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetS32(6, (ctx->GetS32(3) + ctx->GetS32(4)));
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 1495472ul);
                ctx->SetS32(4, (ctx->GetS32(29) + 144));
                sub_00248D10(ctx, ram);
                ctx->SetS32(5, (ctx->GetS32(29) + 144));
                ctx->SetU64(31, 1495484ul);
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                sub_00248C08(ctx, ram);
                ctx->SetS32(4, (ctx->GetS32(29) + 144));
                ctx->SetU64(31, 1495496ul);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetS32(2, 1);
                // Byte 34 of frame+32 is set to 1. Register 2 ends at 0 only if 0 < byte 32 <
                // word16 − 1 and 0 < byte 33 < word20 − 1 of the object, so a word16 of 10 allows
                // bytes 1 to 8.
                ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32u));
                bool cse27 = (ctx->GetS64(3) > 0L);
                Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 34u, unchecked((byte)ctx->GetU32(2)));
                if (cse27)
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1ul : 0ul);
                    bool cse28 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(3, (int)(sbyte)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 33u));
                    if (cse28)
                    {
                        bool cse29 = (ctx->GetS64(3) <= 0L);
                        ctx->SetS32(2, 1);
                        if (cse29)
                        {
                            goto __fallthrough_17;
                        }
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                        ctx->SetS32(2, (ctx->GetS32(2) + -1));
                        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1ul : 0ul);
                        bool cse30 = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (cse30)
                        {
                            goto __fallthrough_17;
                        }
                    }
                }
                ctx->SetS32(2, 1);
                __fallthrough_17:
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetS32(19, 1);
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(31, 1495584ul);
                    ctx->SetS32(5, (ctx->GetS32(29) + 64));
                    sub_00248C28(ctx, ram);
                    bool cse31 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
                    if (cse31)
                    {
                        goto __fallthrough_18;
                    }
                    ctx->SetS32(19, 1);
                }
                ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
                __fallthrough_18:
                ctx->SetU64(31, 1495608ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001E4388(ctx, ram);
                // The loop repeats while register 19 is 0 and the counter is signed-less than the
                // result of sub_001E4388. A result of 3 allows passes with counters 1, 2 and 3,
                // and each pass ends by passing frame+80 to sub_001E2B20 with 2.
                ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2)) ? 1ul : 0ul);
                bool cse32 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                if (cse32)
                {
                    goto __fallthrough_3;
                }
                ctx->SetU64(31, 1495628ul);
                ctx->SetS32(5, 2);
                sub_001E2B20(ctx, ram);
                cse10 = (ctx->GetU64(19) == ctx->GetU64(0));
                ctx->SetS32(16, (ctx->GetS32(16) + 1));
            }
            while (cse10);
            ctx->SetS32(2, 5308416);
            __fallthrough_15:
            ctx->SetU64(31, 1495648ul);
            // On this exit, sub_001F5058 gets a word read at base minus the wrapped offset. The
            // four locals then go to sub_00248BE0 in reverse order, and register 2 is set to 1.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436u));
            sub_001F5058(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 64));
            ctx->SetU64(31, 1495660ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 1495672ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(29) + 16));
            ctx->SetU64(31, 1495684ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1495696ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetS32(2, 1);
            __fallthrough_16:
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
            ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
            ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
            ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
            ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetS32(29, (ctx->GetS32(29) + 416));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        __exit:
        return;
    }
}
