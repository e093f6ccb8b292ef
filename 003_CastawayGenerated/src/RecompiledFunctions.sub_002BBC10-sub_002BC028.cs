/*
 * Small guest routines run against a shared CPU register context and a flat RAM block. Each is
 * entered through RuntimeDispatcher.CheckEntry and left through RuntimeDispatcher.OnReturn with
 * the address in register 31; arguments arrive in registers 4 and 5 and results leave in register
 * 2. Register 29 serves as the stack pointer, register 0 supplies zero, and whichever of registers
 * 16 to 19 a routine uses are saved to its frame first and restored before it returns. Most
 * routines read a pointer field from the object in register 4 and forward the call to another
 * routine only when that field is nonzero. Two routines share an object whose pointer is cached in
 * the word 10540 past the base 4784128; they create it on first use and then hand it to
 * sub_002737C8.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002BBC10(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, including the OnReturn
            // call; register 29 has not moved yet, so nothing needs undoing.
            if (RuntimeDispatcher.CheckEntry(0x002BBC10u, ctx, ram)) return;
            // Opens a 16-byte frame whose first doubleword keeps the incoming return address,
            // because the call below overwrites register 31.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 4 is replaced by the pointer stored 168 bytes into the incoming object, so
            // the callee receives that member rather than the outer object.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 168u));
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            // The return address is reloaded before the test; on the skip path nothing changes
            // register 31 again, so this one load is enough there.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!b)
            {
                // Register 31 is set to the resume address before the call, so the saved value has
                // to be reloaded from the frame right after it.
                ctx->SetU64(31, 0x002BBC2Cu);
                sub_002BE238(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            // The frame is popped on both paths, so register 29 leaves with the value it came in
            // with.
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBC38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBC38u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 168u));
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 2 is zeroed before the test, so a null member at offset 168 makes this
            // routine return 0; otherwise the result is whatever sub_002BE150 leaves in register
            // 2.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b)
            {
                ctx->SetU64(31, 0x002BBC54u);
                sub_002BE150(ctx, ram);
            }
            // Here the reload of register 31 comes after the branch and covers both the call path
            // and the skip path.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBC60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBC60u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Same forwarding pattern as sub_002BBC10, but the member comes from offset 160 and
            // the target is sub_00295E50; register 2 is not preset, so on a null member it keeps
            // the caller's value.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160u));
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!b)
            {
                ctx->SetU64(31, 0x002BBC7Cu);
                sub_00295E50(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBC88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBC88u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Offset 176 holds the member used by this wrapper and the next three, each forwarding
            // to a different routine only when the member is nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176u));
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!b)
            {
                ctx->SetU64(31, 0x002BBCA4u);
                sub_002D9890(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBCB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBCB0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176u));
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!b)
            {
                ctx->SetU64(31, 0x002BBCCCu);
                // Forwards the member at offset 176 to sub_002E7878; the null case returns with
                // register 2 untouched.
                sub_002E7878(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBCD8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBCD8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176u));
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!b)
            {
                ctx->SetU64(31, 0x002BBCF4u);
                // Forwards the member at offset 176 to sub_002E7898 under the same nonzero test.
                sub_002E7898(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBD00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBD00u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176u));
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            // As in sub_002BBC38, register 2 is cleared first so a null member at offset 176
            // yields 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b)
            {
                ctx->SetU64(31, 0x002BBD1Cu);
                sub_002E78A0(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBD28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBD28u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Offset 160 again, forwarded to sub_002962C0, the routine that sub_002BBD50 also
            // calls for each populated entry.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160u));
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!b)
            {
                ctx->SetU64(31, 0x002BBD44u);
                sub_002962C0(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBD50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBD50u, ctx, ram)) return;
            // An 80-byte frame holds registers 16 to 19 as full 128-bit values plus the return
            // address, because all four must survive the calls inside the loop.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            // Register 17 keeps the member pointer from offset 160 for the whole routine and is
            // passed as register 4 to every call.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160u));
            bool b = ctx->GetU64(17) == ctx->GetU64(0);
            // Register 16 walks the result slots: the first is 296 bytes into the member, and each
            // later one sits 80 bytes further on.
            ctx->SetS32(16, ctx->GetS32(17) + 296);
            if (!b)
            {
                // Register 18 walks the matching flag words from offset 236 in 80-byte steps,
                // while register 19 counts down from 17.
                ctx->SetS32(18, ctx->GetS32(17) + 236);
                ctx->SetS32(19, 17);
                bool d;
                do
                {
                    // A zero flag word skips the entry; only the slot pointer advances, which
                    // keeps it in step with register 18.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    if ((long)ctx->GetU64(2) == (long)ctx->GetU64(0))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 80);
                    }
                    else
                    {
                        // The word just before the result slot (offset 292 for the first entry)
                        // goes to sub_002B9060 as the second argument.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFFFFCu));
                        ctx->SetU64(31, 0x002BBD98u);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002B9060(ctx, ram);
                        bool c = ctx->GetU64(2) == ctx->GetU64(0);
                        // The returned value is stored into the slot even when it is zero, so a
                        // zero result overwrites whatever the slot held before.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        if (!c)
                        {
                            // Only a nonzero result is passed on to sub_002962C0, together with
                            // the member pointer.
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002BBDACu);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_002962C0(ctx, ram);
                        }
                        ctx->SetS32(16, ctx->GetS32(16) + 80);
                    }
                    // The loop stops once the decremented counter turns negative: starting at 17
                    // it runs 18 times, so flags are read at offsets 236 to 1596 and results
                    // written at 296 to 1656.
                    ctx->SetS32(19, ctx->GetS32(19) + -1);
                    d = ctx->GetS64(19) >= 0;
                    ctx->SetS32(18, ctx->GetS32(18) + 80);
                } while (d);
                // After the loop, the word at offset 1676 (236 + 18 × 80, one entry past the last
                // flag) decides whether sub_002B90F8 is called with the member pointer.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1676u));
                bool e = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 16 is restored on each path, including the null-member path below,
                // before the shared restore of registers 17 to 19.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                if (!e)
                {
                    ctx->SetU64(31, 0x002BBDD0u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002B90F8(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                }
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBDF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBDF0u, ctx, ram)) return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160u));
            // An unsigned compare against zero turns the member pointer at offset 160 into 1 when
            // it is nonzero and 0 when it is null; no frame is needed since nothing is called.
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBE00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBE00u, ctx, ram)) return;
            // The result defaults to 0 when the member at offset 144 is null.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
            bool b = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b)
            {
                // A nonzero word at offset 436 of that member is returned as it is, and the float
                // test is skipped.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 436u));
                if ((long)ctx->GetU64(2) == (long)ctx->GetU64(0))
                {
                    // Otherwise the float at offset 236 of the outer object is compared with a
                    // constant placed as raw bits into FPU register 0.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236u));
                    ctx->SetS32(1, 1077936128);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // The condition holds when the constant is strictly less than the stored
                    // float, and only then is 1 returned; an equal or smaller float leaves 0.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(2, 1);
                    }
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBE58(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBE58u, ctx, ram)) return;
            // A 48-byte frame saves registers 16 and 17 and the return address; register 17 keeps
            // the incoming object because register 4 is reused for call arguments.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // The sign of register 5 chooses the first phase: negative and positive each send a
            // different 32-bit code to sub_002737C8, and zero sends nothing.
            bool b = ctx->GetS64(5) >= 0;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!b)
            {
                // Register 16 holds a base address, and the word 10540 past it caches the shared
                // object pointer.
                ctx->SetS32(16, 4784128);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                // On first use the object is created: sub_003C03B0 is called with 140, its result
                // is passed to sub_00273678, and that call's return value is stored in the cache
                // word.
                if ((long)ctx->GetU64(2) == (long)ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x002BBE88u);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x002BBE90u);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                }
                // The code is built in two halves: this constant has zero low 16 bits, and the OR
                // below fills them in.
                ctx->SetS32(5, -450756608);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                ctx->SetU64(31, 0x002BBEA4u);
                ctx->SetU64(5, ctx->GetU64(5) | 22139ul);
                sub_002737C8(ctx, ram);
            }
            else
            {
                // The positive branch repeats the same lazy creation, while a zero argument falls
                // through without touching the shared object.
                bool c = ctx->GetS64(5) <= 0;
                ctx->SetS32(16, 4784128);
                if (!c)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                    if ((long)ctx->GetU64(2) != (long)ctx->GetU64(0))
                    {
                        // The upper half is set on both sub-paths, so the OR below completes the
                        // same code whichever way the cache check went.
                        ctx->SetS32(5, 823328768);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x002BBEC8u);
                        ctx->SetS32(4, 140);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x002BBED0u);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                        ctx->SetS32(5, 823328768);
                    }
                    // The cached pointer is read again from memory so that a freshly created
                    // object is the one passed on.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                    ctx->SetU64(31, 0x002BBEE4u);
                    ctx->SetU64(5, ctx->GetU64(5) | 37449ul);
                    sub_002737C8(ctx, ram);
                }
            }
            // Second phase, run for every sign of register 5: if the member at offset 156 exists
            // and sub_002E6FB8 returns nonzero for it, sub_002E6FE8 is called on that member.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156u));
            if ((long)ctx->GetU64(4) == (long)ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
            }
            else
            {
                ctx->SetU64(31, 0x002BBEF8u);
                sub_002E6FB8(ctx, ram);
                if ((long)ctx->GetU64(2) == (long)ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                }
                else
                {
                    ctx->SetU64(31, 0x002BBF08u);
                    // Register 4 is reloaded from offset 156 instead of relying on its value
                    // surviving the call to sub_002E6FB8.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156u));
                    sub_002E6FE8(ctx, ram);
                    // Every path through this phase ends with register 4 holding the member at
                    // offset 140.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                }
            }
            // sub_002FB5B8 is called on the offset-140 member only when it is nonzero.
            bool d = (long)ctx->GetU64(4) == (long)ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            if (!d)
            {
                ctx->SetU64(31, 0x002BBF1Cu);
                sub_002FB5B8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBF30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBF30u, ctx, ram)) return;
            // Stores the second argument into the word at offset 532 of the first argument and
            // returns 1 in every case.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 532u, ctx->GetU32(5));
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBF40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBF40u, ctx, ram)) return;
            ctx->SetS32(3, 4849664);
            // The large unsigned offset wraps modulo 2^32, so the address is 4849664 − 25140 =
            // 4824524; the halfword there is sign-extended into the result.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294942156u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBF50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BBF50u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            // This is the same cached shared object as in sub_002BBE58, kept 10540 past base
            // 4784128.
            ctx->SetS32(16, 4784128);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            bool b = !((long)ctx->GetU64(2) == (long)ctx->GetU64(0));
            // Register 4 is loaded before the check, which serves the cached case; after a fresh
            // creation it is loaded again below.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            if (!b)
            {
                ctx->SetU64(31, 0x002BBF74u);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002BBF7Cu);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
            }
            // As with the codes in sub_002BBE58, this constant has zero low 16 bits and the OR
            // supplies them before the call to sub_002737C8.
            ctx->SetS32(5, 1115291648);
            ctx->SetU64(31, 0x002BBF90u);
            ctx->SetU64(5, ctx->GetU64(5) | 5397ul);
            sub_002737C8(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 1);
            // Register 4 points at the record at 5308416 + 19760, whose word at offset 528 is used
            // as a small counter.
            ctx->SetS32(4, ctx->GetS32(2) + 19760);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 528u));
            // The counter advances 0 → 1 → 2 → 0: 1 becomes 2, 2 becomes 0, 0 becomes 1, and any
            // other value, such as −1 or 5, is left unchanged.
            bool c = (long)ctx->GetU64(3) == (long)ctx->GetU64(5);
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 2L) ? 1 : 0));
            if (!c)
            {
                if ((long)ctx->GetU64(2) == (long)ctx->GetU64(0))
                {
                    ctx->SetS32(2, 2);
                    bool e = (long)ctx->GetU64(3) == (long)ctx->GetU64(2);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                    if (e)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 528u, ctx->GetU32(0));
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                    }
                }
                else
                {
                    bool d = (long)ctx->GetU64(3) == (long)ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                    if (d)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 528u, ctx->GetU32(5));
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                    }
                }
            }
            else
            {
                ctx->SetS32(2, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 528u, ctx->GetU32(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BBFF8(CpuContext* ctx, byte* ram)
        {
            // Apart from the entry check, this body changes no register or memory and returns at
            // once.
            if (RuntimeDispatcher.CheckEntry(0x002BBFF8u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BC000(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BC000u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Forwards the member at offset 152 to sub_002ABBE0 with 1 as the second argument, but
            // only when that member is nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 152u));
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!b)
            {
                ctx->SetU64(31, 0x002BC01Cu);
                ctx->SetS32(5, 1);
                sub_002ABBE0(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_002BC028(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002BC028u, ctx, ram)) return;
            // Register 2 gets a copy of the pointer, so the routine returns the same address it
            // clears.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            // Four 32-bit stores from register 0 zero bytes 0 to 15 of the block.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
