/*
 * Runs a guest routine on a CPU register context and emulated memory. Register 4 brings in an
 * object, register 5 a second object, register 29 is the stack pointer and register 31 the return
 * address. Unless the object's word at +848 is zero, it does the following in order: it calls
 * sub_003DC988 on the object's +856 area, lazily creates a shared pointer kept at 4784128+10560,
 * and runs a chain of direct calls and table-driven indirect calls through
 * RuntimeDispatcher.CallIndirect. A one-shot block fills the words at +1024 to +1036, computes
 * float ratios and calls sub_003EA220 or sub_003EA4C0 and then sub_00402E40; it is guarded by the
 * flag at +852 and by two nonzero values returned through stack slots 80 and 84. Registers 16–23,
 * 30, 31 and FPU register 20 are stored in a 272-byte frame on entry and reloaded before control
 * leaves through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // sub_00306820
        public static void sub_00306820(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true for this routine's address, the
            // method returns at once, before the frame is built, so nothing below touches
            // registers or memory.
            if (RuntimeDispatcher.CheckEntry(3172384u, ctx, ram)) return;
            // Opens a 272-byte frame. Every stack offset used below, from 0 to 256, lies inside
            // it, and the closing add of 272 must match this value or the caller's stack pointer
            // is lost.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -272));
            // Registers 16–23 and 30 are saved as full 128-bit values, register 31 as 64 bits and
            // FPU register 20 as 32 bits, because the body overwrites each of them. The epilogue
            // reloads these same slots.
            Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 240u), ctx->GetVec(16));
            Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 176u), ctx->GetVec(20));
            // Register 16 keeps the incoming object pointer for the whole routine, since register
            // 4 is reused as every call's first argument. Adding register 0, which reads as zero,
            // is how a plain copy is done throughout.
            ctx->SetU64(16, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 224u), ctx->GetVec(17));
            Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 208u), ctx->GetVec(18));
            Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 192u), ctx->GetVec(19));
            Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 160u), ctx->GetVec(21));
            Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 144u), ctx->GetVec(22));
            Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 128u), ctx->GetVec(23));
            Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 112u), ctx->GetVec(30));
            Write64(ctx, ram, (uint)((ctx->GetU32(29)) + 96u), ctx->GetU64(31));
            Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 256u), ctx->GetFpuBits(20));
            // The word at +848 decides everything: when it is zero the body is skipped and only
            // the epilogue runs.
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 848u)));
            bool b = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
            // Register 20 keeps the second argument. It is copied before the branch, so it holds
            // that value on both paths, though only the nonzero path reads it.
            ctx->SetU64(20, (ctx->GetU64(5)) + (ctx->GetU64(0)));
            if (!b)
            {
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 856));
                // Loading -65536 and then OR-ing in 65535 leaves register 5 with every bit set,
                // that is -1, as the second argument to sub_003DC988.
                ctx->SetS32(5, -65536);
                // Register 30 keeps the +856 address so the call to sub_003DC9A8 at the end
                // receives the same pointer.
                ctx->SetU64(30, (ctx->GetU64(4)) + (ctx->GetU64(0)));
                // Before each call, register 31 gets the address execution resumes at, as at every
                // call site below.
                ctx->SetU64(31, 3172468ul);
                ctx->SetU64(5, (ctx->GetU64(5)) | 65535ul);
                sub_003DC988(ctx, ram);
                // Register 22 holds the base 4784128 so the shared slot at +10560 can be read
                // again after later calls.
                ctx->SetS32(3, 4784128);
                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 10560u)));
                bool c = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
                ctx->SetU64(22, (ctx->GetU64(3)) + (ctx->GetU64(0)));
                // When the slot is empty, sub_003C03B0 is called with 16 and its result is passed
                // to sub_0027C2A8. The value that call leaves in register 2 is stored into the
                // slot, so later passes reuse it instead of creating a new one.
                if (!c)
                {
                    ctx->SetU64(31, 3172492ul);
                    ctx->SetS32(4, 16);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3172500ul);
                    ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                    sub_0027C2A8(ctx, ram);
                    Write32(ctx, ram, (uint)((ctx->GetU32(22)) + 10560u), ctx->GetU32(2));
                }
                // The slot is reloaded rather than reusing register 2, so the already-set case and
                // the just-created case both pass the same value, with the second object, to
                // sub_0027C5D8.
                ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(22)) + 10560u)));
                ctx->SetU64(31, 3172516ul);
                ctx->SetU64(5, (ctx->GetU64(20)) + (ctx->GetU64(0)));
                sub_0027C5D8(ctx, ram);
                ctx->SetS32(2, 5373952);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 80));
                // Publishes the second object pointer in the global word at 5373952+23624.
                Write32(ctx, ram, (uint)((ctx->GetU32(2)) + 23624u), ctx->GetU32(20));
                ctx->SetU64(31, 3172536ul);
                // sub_003617E8 receives two stack addresses, +80 and +84, and the words it leaves
                // there are read straight afterwards.
                ctx->SetS32(5, (int)(ctx->GetS32(29) + 84));
                sub_003617E8(ctx, ram);
                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(29)) + 80u)));
                bool d = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
                ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(29)) + 84u)));
                // The setup block runs only when both returned words are nonzero and the flag at
                // +852 is still zero. It ends by setting that flag to 1, so it does not run again
                // until the flag is cleared.
                if (!d)
                {
                    bool e = ((ctx->GetU64(3)) == (ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                    if (!e)
                    {
                        ctx->SetS32(21, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 852u)));
                        bool f = !((ctx->GetU64(21)) == (ctx->GetU64(0)));
                        ctx->SetS32(17, 4849664);
                        if (!f)
                        {
                            // Register 18 takes the +84 word, register 19 takes the +80 word and
                            // register 23 takes zero. These feed the words at +1024..+1036 and the
                            // float arguments further down.
                            ctx->SetU64(18, (ctx->GetU64(3)) + (ctx->GetU64(0)));
                            // Each indirect call follows one pattern. The object pointer is read
                            // from 4849664+1832, and its first word gives a table. From a slot
                            // pair in that table (+352/+356 or +360/+364) it reads a signed 16-bit
                            // adjustment and a function address. The adjusted object pointer goes
                            // in register 4, and the result comes back in register 2.
                            ctx->SetS32(5, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 1832u)));
                            ctx->SetU64(19, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                            ctx->SetU64(23, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                            ctx->SetS32(4, (int)(int)(short)Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 352u)));
                            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 356u)));
                            uint g = ctx->GetU32(2);
                            ctx->SetU64(31, 3172604ul);
                            ctx->SetS32(4, (int)((ctx->GetS32(5)) + (ctx->GetS32(4))));
                            RuntimeDispatcher.CallIndirect(g, ctx, ram);
                            // A signed result below 641 keeps the +84 word in register 18.
                            // Otherwise registers 19 and 18 are replaced by fresh results from the
                            // +356 and +364 calls; for example, 640 keeps the stack values and 641
                            // replaces them.
                            ctx->SetU64(2, (ctx->GetS64(2) < 641L ? 1UL : 0UL));
                            if (!((ctx->GetU64(2)) == (ctx->GetU64(0))))
                            {
                                Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 1036u), ctx->GetU32(18));
                            }
                            else
                            {
                                // The result of this first +364 call is dropped, because register
                                // 2 is overwritten by the table loads that follow.
                                ctx->SetS32(5, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 1832u)));
                                ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                                ctx->SetS32(4, (int)(int)(short)Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 360u)));
                                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 364u)));
                                uint h = ctx->GetU32(2);
                                ctx->SetU64(31, 3172640ul);
                                ctx->SetS32(4, (int)((ctx->GetS32(5)) + (ctx->GetS32(4))));
                                RuntimeDispatcher.CallIndirect(h, ctx, ram);
                                ctx->SetS32(5, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 1832u)));
                                ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                                ctx->SetS32(4, (int)(int)(short)Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 352u)));
                                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 356u)));
                                uint i = ctx->GetU32(2);
                                ctx->SetU64(31, 3172664ul);
                                ctx->SetS32(4, (int)((ctx->GetS32(5)) + (ctx->GetS32(4))));
                                RuntimeDispatcher.CallIndirect(i, ctx, ram);
                                ctx->SetS32(5, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 1832u)));
                                // Register 19 takes the +356 result before register 2 is reused
                                // for the next table load.
                                ctx->SetU64(19, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                                ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                                ctx->SetS32(4, (int)(int)(short)Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 360u)));
                                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 364u)));
                                uint j = ctx->GetU32(2);
                                ctx->SetU64(31, 3172692ul);
                                ctx->SetS32(4, (int)((ctx->GetS32(5)) + (ctx->GetS32(4))));
                                RuntimeDispatcher.CallIndirect(j, ctx, ram);
                                ctx->SetU64(18, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                                Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 1036u), ctx->GetU32(18));
                            }
                            // The words at +1024, +1028 and +1032 become 0, register 19 and 0. The
                            // word at +1036 already holds register 18 from either branch.
                            Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 1032u), ctx->GetU32(0));
                            Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 1024u), ctx->GetU32(0));
                            Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 1028u), ctx->GetU32(19));
                            ctx->SetS32(5, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 1832u)));
                            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                            ctx->SetS32(4, (int)(int)(short)Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 352u)));
                            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 356u)));
                            uint k = ctx->GetU32(2);
                            ctx->SetU64(31, 3172736ul);
                            ctx->SetS32(4, (int)((ctx->GetS32(5)) + (ctx->GetS32(4))));
                            // Calls the +356 slot again. Its result is compared with the +80 word
                            // to choose which of the two routines below receives the float
                            // arguments.
                            RuntimeDispatcher.CallIndirect(k, ctx, ram);
                            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(29)) + 80u)));
                            // The comparison is signed. With +80 holding 320 and the call
                            // returning 640, 320 < 640 selects the ratio branch; an equal or
                            // smaller result selects sub_003EA4C0.
                            ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL));
                            if (!((ctx->GetU64(3)) == (ctx->GetU64(0))))
                            {
                                ctx->SetS32(5, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 1832u)));
                                ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                                ctx->SetS32(4, (int)(int)(short)Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 360u)));
                                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 364u)));
                                uint l = ctx->GetU32(2);
                                ctx->SetU64(31, 3172776ul);
                                ctx->SetS32(4, (int)((ctx->GetS32(5)) + (ctx->GetS32(4))));
                                RuntimeDispatcher.CallIndirect(l, ctx, ram);
                                ctx->SetS32(5, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 1832u)));
                                // FPU register 20 becomes the +364 result divided by the +84 word,
                                // both converted from signed integers to floats. The +84 word
                                // cannot be zero here, since the block requires it to be nonzero.
                                ctx->SetFpuBits(20, (uint)ctx->GetU32(2));
                                ctx->F[20] = CvtSW((int)(ctx->GetFpuBits(20)));
                                ctx->SetFpuBits(0, (uint)Read32(ctx, ram, (uint)((ctx->GetU32(29)) + 84u)));
                                ctx->F[0] = CvtSW((int)(ctx->GetFpuBits(0)));
                                ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                                ctx->SetS32(4, (int)(int)(short)Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 352u)));
                                ctx->F[20] = Div(ctx->F[20], ctx->F[0]);
                                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 356u)));
                                uint m = ctx->GetU32(2);
                                ctx->SetU64(31, 3172832ul);
                                ctx->SetS32(4, (int)((ctx->GetS32(5)) + (ctx->GetS32(4))));
                                RuntimeDispatcher.CallIndirect(m, ctx, ram);
                                ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
                                ctx->F[1] = CvtSW((int)(ctx->GetFpuBits(1)));
                                ctx->SetS32(1, 1065353216);
                                ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                                ctx->SetFpuBits(18, (uint)Read32(ctx, ram, (uint)((ctx->GetU32(29)) + 80u)));
                                ctx->F[18] = CvtSW((int)(ctx->GetFpuBits(18)));
                                ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                                // FPU registers 12–15 receive register 23 (zero), register 19,
                                // register 18 and register 2 (zero) as floats. FPU registers 16,
                                // 17 and 19 and the stack words at 0, 8 and 16 carry the remaining
                                // arguments to sub_003EA220.
                                ctx->SetFpuBits(12, (uint)ctx->GetU32(23));
                                ctx->F[12] = CvtSW((int)(ctx->GetFpuBits(12)));
                                ctx->SetS32(1, 1148846080);
                                ctx->SetFpuBits(17, (uint)ctx->GetU32(1));
                                ctx->SetFpuBits(13, (uint)ctx->GetU32(19));
                                ctx->F[13] = CvtSW((int)(ctx->GetFpuBits(13)));
                                ctx->SetFpuBits(16, (uint)ctx->GetFpuBits(0));
                                // FPU register 18 becomes the new +356 result over the nonzero +80
                                // word; for example, 640 / 320 gives 2.0. FPU register 19 then
                                // takes the earlier ratio from FPU register 20.
                                ctx->F[18] = Div(ctx->F[1], ctx->F[18]);
                                ctx->SetFpuBits(19, (uint)ctx->GetFpuBits(20));
                                ctx->SetFpuBits(14, (uint)ctx->GetU32(18));
                                ctx->F[14] = CvtSW((int)(ctx->GetFpuBits(14)));
                                Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(0));
                                ctx->SetFpuBits(15, (uint)ctx->GetU32(2));
                                ctx->F[15] = CvtSW((int)(ctx->GetFpuBits(15)));
                                Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 8u), ctx->GetFpuBits(0));
                                Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 16u), ctx->GetFpuBits(0));
                                ctx->SetU64(31, 3172952ul);
                                ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                                sub_003EA220(ctx, ram);
                            }
                            else
                            {
                                // This branch passes the same integer fields as floats, with
                                // register 21 in FPU register 15. Register 21 is the +852 word,
                                // which is zero on this path. FPU registers 16 and 17 get fixed
                                // bit patterns.
                                ctx->SetFpuBits(12, (uint)ctx->GetU32(23));
                                ctx->F[12] = CvtSW((int)(ctx->GetFpuBits(12)));
                                ctx->SetS32(1, 1065353216);
                                ctx->SetFpuBits(16, (uint)ctx->GetU32(1));
                                ctx->SetFpuBits(13, (uint)ctx->GetU32(19));
                                ctx->F[13] = CvtSW((int)(ctx->GetFpuBits(13)));
                                ctx->SetS32(1, 1148846080);
                                ctx->SetFpuBits(17, (uint)ctx->GetU32(1));
                                ctx->SetFpuBits(14, (uint)ctx->GetU32(18));
                                ctx->F[14] = CvtSW((int)(ctx->GetFpuBits(14)));
                                ctx->SetFpuBits(15, (uint)ctx->GetU32(21));
                                ctx->F[15] = CvtSW((int)(ctx->GetFpuBits(15)));
                                ctx->SetU64(31, 3173032ul);
                                ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                                sub_003EA4C0(ctx, ram);
                            }
                            // Builds three three-word records on the stack for sub_00402E40. The
                            // record at +32 (register 5) has two zero words and a fixed float
                            // pattern at its +8. The one at +48 (register 6) is all zeros. The one
                            // at +64 (register 7) has zero, a second fixed pattern at its +4, and
                            // zero at +72.
                            ctx->SetS32(1, 1108082688);
                            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                            ctx->SetS32(2, (int)(ctx->GetS32(29) + 32));
                            Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 32u), ctx->GetU32(0));
                            ctx->SetS32(3, (int)(ctx->GetS32(29) + 64));
                            Write32(ctx, ram, (uint)((ctx->GetU32(2)) + 8u), ctx->GetFpuBits(0));
                            ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                            Write32(ctx, ram, (uint)((ctx->GetU32(2)) + 4u), ctx->GetU32(0));
                            ctx->SetU64(7, (ctx->GetU64(3)) + (ctx->GetU64(0)));
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                            ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                            Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 48u), ctx->GetU32(0));
                            ctx->SetS32(6, (int)(ctx->GetS32(29) + 48));
                            Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 52u), ctx->GetU32(0));
                            Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 56u), ctx->GetU32(0));
                            Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 64u), ctx->GetU32(0));
                            Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 4u), ctx->GetFpuBits(0));
                            ctx->SetU64(31, 3173112ul);
                            Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 72u), ctx->GetU32(0));
                            sub_00402E40(ctx, ram);
                            // Setting +852 to 1 marks the setup as done, so later passes skip the
                            // block while the flag stays set.
                            ctx->SetS32(2, 1);
                            Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 852u), ctx->GetU32(2));
                        }
                    }
                }
                // From here on, the code runs whenever +848 was nonzero, whether or not the setup
                // block ran.
                ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                ctx->SetU64(31, 3173132ul);
                ctx->SetU64(5, (ctx->GetU64(20)) + (ctx->GetU64(0)));
                sub_00402F90(ctx, ram);
                // Register 3 takes the table pointer at +96 of the second object. Its slot pair
                // +592/+596 gives the adjustment and the function, which is called with register 5
                // at zero and FPU registers 12–15 holding two zeros and two copies of a fixed
                // pattern.
                ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(20)) + 96u)));
                ctx->SetS32(6, 4849664);
                ctx->SetFpuBits(12, (uint)ctx->GetU32(0));
                ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(14, (uint)ctx->GetU32(1));
                ctx->SetS32(4, (int)(int)(short)Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 592u)));
                ctx->SetFpuBits(13, (uint)ctx->GetFpuBits(12));
                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 596u)));
                ctx->SetFpuBits(15, (uint)ctx->GetFpuBits(14));
                // The offset 4294944540 wraps modulo 2^32, so this zero is stored 22756 bytes
                // below the base 4849664, at 4826908.
                Write32(ctx, ram, (uint)((ctx->GetU32(6)) + 4294944540u), ctx->GetU32(0));
                uint n = ctx->GetU32(2);
                ctx->SetU64(31, 3173184ul);
                ctx->SetS32(4, (int)((ctx->GetS32(20)) + (ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(n, ctx, ram);
                ctx->SetS32(4, 5308416);
                ctx->SetU64(31, 3173196ul);
                // sub_003DB680 is called with the fixed address 5308416+6736 as its only register
                // argument.
                ctx->SetS32(4, (int)((ctx->GetS32(4)) + 6736));
                sub_003DB680(ctx, ram);
                ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(20)) + 96u)));
                // A second call through the second object's table, using slot pair +312/+316, with
                // 6 as its argument in register 5.
                ctx->SetS32(5, 6);
                ctx->SetS32(4, (int)(int)(short)Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 312u)));
                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 316u)));
                uint o = ctx->GetU32(2);
                ctx->SetU64(31, 3173220ul);
                ctx->SetS32(4, (int)((ctx->GetS32(20)) + (ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(o, ctx, ram);
                ctx->SetU64(31, 3173228ul);
                sub_00362F58(ctx, ram);
                // Repeats the lazy creation of the shared slot before its value and the second
                // object are passed to sub_0027C638, so an empty slot is never passed on.
                ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(22)) + 10560u)));
                if (!((ctx->GetU64(2)) == (ctx->GetU64(0))))
                {
                    ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(22)) + 10560u)));
                }
                else
                {
                    ctx->SetU64(31, 3173248ul);
                    ctx->SetS32(4, 16);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 3173256ul);
                    ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                    sub_0027C2A8(ctx, ram);
                    Write32(ctx, ram, (uint)((ctx->GetU32(22)) + 10560u), ctx->GetU32(2));
                    ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)((ctx->GetU32(22)) + 10560u)));
                }
                ctx->SetU64(31, 3173272ul);
                ctx->SetU64(5, (ctx->GetU64(20)) + (ctx->GetU64(0)));
                sub_0027C638(ctx, ram);
                ctx->SetU64(31, 3173280ul);
                // Ends the body with sub_003DC9A8 on the +856 address kept in register 30, the
                // same pointer given to sub_003DC988 near the start.
                ctx->SetU64(4, (ctx->GetU64(30)) + (ctx->GetU64(0)));
                sub_003DC9A8(ctx, ram);
            }
            // Reloads each saved register from the slot used at entry, then releases the 272-byte
            // frame and hands the return address in register 31 to RuntimeDispatcher.OnReturn.
            ctx->SetVec(16, Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 240u)));
            ctx->SetVec(17, Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 224u)));
            ctx->SetVec(18, Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 208u)));
            ctx->SetVec(19, Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 192u)));
            ctx->SetVec(20, Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 176u)));
            ctx->SetVec(21, Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 160u)));
            ctx->SetVec(22, Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 144u)));
            ctx->SetVec(23, Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 128u)));
            ctx->SetVec(30, Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 112u)));
            ctx->SetU64(31, Read64(ctx, ram, (uint)((ctx->GetU32(29)) + 96u)));
            ctx->SetFpuBits(20, (uint)Read32(ctx, ram, (uint)((ctx->GetU32(29)) + 256u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 272));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
