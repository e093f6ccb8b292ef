/*
 * Decides, for the object passed in r4, whether a chain of checks and table calls completes,
 * returning 0 in r2 when a check fails and 1 when the full path runs. It works on emulated CPU
 * state: r29 is the stack pointer, r31 the return address, and r16–r19 are saved in an 80-byte
 * frame and restored before OnReturn. The object pointer stays in r16, and an object cached at its
 * offset 396 is queried through slots of its table. The results of sub_0034B468 and the first slot
 * call are compared to pick the path. The final step may call sub_002CBA40 with a zero flag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002CB870(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the body, including the frame
        // setup, is skipped, so no registers or stack are touched.
        if (RuntimeDispatcher.CheckEntry(0x002CB870u, ctx, ram)) return;

        // Opens an 80-byte frame: r16–r19 go in 16-byte slots at offsets 64 down to 16 and r31 at
        // offset 0; the epilogue reads the same offsets, so both sides must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r31 is loaded with the guest address after each call site, as a jump-and-link would;
        // every later call sets it the same way.
        ctx->SetU64(31, 2930832u);
        // Adding register 0, the MIPS zero register, is a plain move: the argument pointer is kept
        // in r16 so it survives the calls below.
        ctx->SetU64(16, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        sub_002E2F18(ctx, ram);
        // The test reads the callee's result before r2 is cleared on the same line; a zero result
        // leaves r2 = 0 as the return value and jumps to the epilogue.
        bool pred_3160 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        if (!pred_3160)
        {
            ctx->SetU64(31, 2930848u);
            ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
            sub_002E2F18(ctx, ram);
            ctx->SetU64(31, 2930856u);
            // The second call's result is stored at +396 before sub_0034B468 runs; every table
            // call below reads it back from there rather than from a register.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 396u, unchecked((uint)ctx->GetU32(2)));
            sub_0034B468(ctx, ram);
            ctx->SetU64(31, 2930864u);
            // r19 keeps sub_0034B468's result for the signed comparison after the first table
            // call.
            ctx->SetU64(19, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
            sub_002E8E60(ctx, ram);
            // r17 keeps sub_002E8E60's result; zero ends with r2 = 0, otherwise it is passed in r5
            // to later table calls.
            ctx->SetU64(17, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
            bool pred_3212 = ((ctx->GetU64(17)) == (ctx->GetU64(0))); ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
            if (!pred_3212)
            {
                // Table call pattern used throughout: load the object at +396, its table pointer
                // at +4, a signed 16-bit adjustment at table+32 and a code address at table+36,
                // then add the adjustment to the object pointer to form r4. Example: object 0x1000
                // with adjustment 8 calls with r4 = 0x1008.
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396u))));
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))));
                ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)))));
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u))));
                uint target_3236 = ctx->GetU32(2);
                ctx->SetU64(31, 2930900u);
                ctx->SetS32(4, ((ctx->GetS32(5)) + (ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(target_3236, ctx, ram);
                // r18 keeps this result; it is compared with r19 here and later added to a global
                // word.
                ctx->SetU64(18, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
                // Signed 64-bit set-less-than: when r19 is below r18, +396 is cleared and r2 = 0
                // is returned.
                ctx->SetU64(2, (((ctx->GetS64(19)) < (ctx->GetS64(18)) ? 1UL : 0UL)));
                bool pred_3260 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                if (!pred_3260)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 396u, ctx->GetU32(0));
                }
                else
                {
                    // Same table pattern at slots 136/140, with r17 passed in r5.
                    ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396u))));
                    ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u))));
                    ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u)))));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u))));
                    uint target_3316 = ctx->GetU32(2);
                    ctx->SetU64(31, 2930952u);
                    ctx->SetS32(4, ((ctx->GetS32(6)) + (ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(target_3316, ctx, ram);
                    bool pred_3320 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
                    // A zero result clears +396, stores 1 at +308 and calls sub_00272378 with r4 =
                    // object + 160, constant-based addresses in r5, r6 and r9, r7 = 0 and r8 = 1;
                    // the function then returns 0.
                    if (pred_3320)
                    {
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 396u, ctx->GetU32(0));
                        ctx->SetS32(5, 5046272);
                        ctx->SetS32(6, 5046272);
                        ctx->SetS32(9, 5046272);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308u, unchecked((uint)ctx->GetU32(2)));
                        ctx->SetS32(4, ((ctx->GetS32(16)) + (160)));
                        ctx->SetS32(5, ((ctx->GetS32(5)) + (3832)));
                        ctx->SetS32(6, ((ctx->GetS32(6)) + (3856)));
                        ctx->SetS32(9, ((ctx->GetS32(9)) + (-544)));
                        ctx->SetU64(7, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                        ctx->SetU64(31, 2931012u);
                        ctx->SetS32(8, (1));
                        sub_00272378(ctx, ram);
                        ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                    }
                    else
                    {
                        // Slot 80/84 chooses between the 144/148 call and the conditional 152/156
                        // call; both branches rejoin at the shared tail below.
                        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396u))));
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))));
                        ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u)))));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u))));
                        uint target_3384 = ctx->GetU32(2);
                        ctx->SetU64(31, 2931040u);
                        ctx->SetS32(4, ((ctx->GetS32(5)) + (ctx->GetS32(4))));
                        RuntimeDispatcher.CallIndirect(target_3384, ctx, ram);
                        bool pred_3388 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
                        if (pred_3388)
                        {
                            ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396u))));
                            ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u))));
                            ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 144u)))));
                            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148u))));
                            uint target_3460 = ctx->GetU32(3);
                            ctx->SetU64(31, 2931120u);
                            ctx->SetS32(4, ((ctx->GetS32(6)) + (ctx->GetS32(4))));
                            RuntimeDispatcher.CallIndirect(target_3460, ctx, ram);
                        }
                        else
                        {
                            // The 152/156 call runs only when the word at +344 is nonzero; it gets
                            // r17 in r5 and the word at +352 in r6.
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 344u))));
                            bool pred_3400 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
                            ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                            if (!pred_3400)
                            {
                                ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396u))));
                                ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352u))));
                                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u))));
                                ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 152u)))));
                                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156u))));
                                uint target_3436 = ctx->GetU32(3);
                                ctx->SetU64(31, 2931088u);
                                ctx->SetS32(4, ((ctx->GetS32(7)) + (ctx->GetS32(4))));
                                RuntimeDispatcher.CallIndirect(target_3436, ctx, ram);
                            }
                        }
                        ctx->SetS32(3, 4849664);
                        // Shifting left, then arithmetic-right by 16 sign-extends the low half of
                        // r18 into r4 for sub_002E8DE0. Example: r18 = 0x18000 has low half
                        // 0x8000, so r4 = -32768.
                        ctx->SetS32(4, unchecked((int)(((uint)(ctx->GetU32(18))) << (int)(16))));
                        // The large offset wraps in 32-bit addition, so this addresses a word
                        // below the base in r3; it is read, increased by the full r18 and written
                        // back.
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294941352u))));
                        ctx->SetS32(4, ((ctx->GetS32(4)) >> 16));
                        // From here r17 serves as the base of a global pointer slot at +10540.
                        ctx->SetS32(17, 4784128);
                        ctx->SetS32(2, ((ctx->GetS32(2)) + (ctx->GetS32(18))));
                        ctx->SetU64(31, 2931152u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294941352u, ctx->GetU32(2));
                        sub_002E8DE0(ctx, ram);
                        ctx->SetS32(2, 1);
                        // The slot is read first; 1 is then stored at +332 whatever the branch
                        // below does.
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u))));
                        bool pred_3480 = !((ctx->GetU64(3)) == (ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 332u, ctx->GetU32(2));
                        // When the slot is empty, sub_003C03B0 is called with 140, its result goes
                        // to sub_00273678, and that result is cached in the slot for later runs.
                        if (!pred_3480)
                        {
                            ctx->SetU64(31, 2931176u);
                            ctx->SetS32(4, (140));
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 2931184u);
                            ctx->SetU64(4, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540u, unchecked((uint)ctx->GetU32(2)));
                        }
                        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u))));
                        // The upper and lower halves are combined with OR into one 32-bit value,
                        // passed in r5 alongside the cached pointer.
                        ctx->SetS32(5, 927662080);
                        ctx->SetU64(31, 2931204u);
                        ctx->SetU64(5, ((ctx->GetU64(5)) | (56554)));
                        sub_002737C8(ctx, ram);
                        // When +344 is zero, sub_002CBA40 is called with this object and a zero
                        // second argument; either way r2 = 1 is returned.
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 344u))));
                        bool pred_3528 = !((ctx->GetU64(2)) == (ctx->GetU64(0))); ctx->SetS32(2, (1));
                        if (!pred_3528)
                        {
                            ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                            ctx->SetU64(31, 2931228u);
                            ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                            sub_002CBA40(ctx, ram);
                            ctx->SetS32(2, (1));
                        }
                    }
                }
            }
        }
        // Restores the saved registers from the prologue's offsets and releases the 80 bytes
        // before the return address goes to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
