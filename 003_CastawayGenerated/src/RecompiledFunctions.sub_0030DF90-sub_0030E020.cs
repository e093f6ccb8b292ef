/*
 * Two routines that work on a CpuContext's registers and on emulated memory through Ps2Memory;
 * each first offers its entry address to RuntimeDispatcher.CheckEntry and ends by passing register
 * 31 to OnReturn. sub_0030DF90 maps the float at offset 1800 of the object in register 4 onto a
 * pair of floats at a fixed address, using a range read from the object that its first word points
 * to, and leaves the result in F[0]. sub_0030E020 updates the index at offset 1844 of the object
 * in register 4 to the request in register 5, subject to a global word and a table comparison, and
 * on change may call three more routines. Register 0 is used as zero, so adding it copies a value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0030DF90(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the body is skipped and the context is left as it is.
            if (RuntimeDispatcher.CheckEntry(0x0030DF90u, ctx, ram)) return;

            // Register 6 keeps the argument, because register 4 is overwritten on the next lines
            // with the word it points to.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 440));
            bool b_00308c30 = (ctx->GetU64(2) == ctx->GetU64(3));
            // If the mode word at offset 440 is 1, the upper bound comes from offset 52; any other
            // value takes it from offset 36. The bound goes into F[1].
            if (!b_00308c30) {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
            }
            else {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52));
            }
            // The same pointer is reloaded. The lower bound comes from offset 48 when the mode
            // word is 1, and from offset 32 otherwise.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 440));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            bool b_00308c40 = (ctx->GetU64(3) == ctx->GetU64(4));
            if (!b_00308c40) {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32));
            }
            else {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 440));
            ctx->SetS32(2, 1);
            bool b_00308c50 = (ctx->GetU64(3) == ctx->GetU64(2));
            // F[3] is the range width, upper minus lower, taken before F[1] is overwritten.
            ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            // The lower bound is reloaded into F[1] with the same offset rule, because it is
            // subtracted again below.
            if (!b_00308c50) {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32));
            }
            else {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48));
            }
            // The input value is read from the argument object itself, not from the object it
            // points to.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1800));
            // The two constants add up to a fixed address whose words at +152 and +156 are the
            // start and end of the output range.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(2, ctx->GetS32(2) + 14712);
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 152));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_0030E020(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0030E020u, ctx, ram)) return;

            // Reserves 64 bytes of stack to save registers 16, 17, 18 (128 bits each) and 31,
            // which the body reuses. Every path below falls through to the restore at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1844));
            // If the current index at offset 1844 already equals the request, nothing is written
            // or called.
            bool b_001d5280 = (ctx->GetU64(6) == ctx->GetU64(5));
            // -1 is both the value stored by default and the marker tested for below.
            ctx->SetS32(4, -1);
            if (!b_001d5280) {
                bool b_001d5290 = (ctx->GetU64(6) == ctx->GetU64(4));
                ctx->SetS32(2, 5308416);
                bool storeDefault = true;
                // A request of -1 stores -1. Any other request also stores -1 when the word at
                // 19568 past the fixed base in register 2 is nonzero; it reaches the comparison
                // only when that word is zero.
                if (!b_001d5290) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19568));
                    storeDefault = ctx->GetU64(3) != ctx->GetU64(0);
                }
                if (storeDefault) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1844, ctx->GetU32(4));
                }
                else {
                    bool b_001d52b4 = (ctx->GetU64(5) == ctx->GetU64(4));
                    ctx->SetS32(7, (int)(ctx->GetU32(6) << 2));
                    bool skipUpdate = false;
                    // When an index is already set, both indices select words in a table at offset
                    // 380 of the structure that the object's first word points to. The request is
                    // dropped if its entry is signed-less than the current one: current 5 and new
                    // 3 skips, while equal entries let it through.
                    if (!b_001d52b4) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(5, (int)(ctx->GetU32(5) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + 380);
                        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(4)) ? 1 : 0));
                        skipUpdate = ctx->GetU64(3) != ctx->GetU64(0);
                    }
                    if (!skipUpdate) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        // The new index is stored before any call, so the reads of offset 1844
                        // after each call see it.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1844, ctx->GetU32(6));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 408));
                        bool b_001d5370 = (ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(18, ctx->GetS32(16) + 1736);
                        // Calls happen only when both the word at 408 + 4*index in that structure
                        // and the word at 1736 + 4*index in the object are nonzero.
                        if (!b_001d5370) {
                            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(7));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            bool b_001d5448 = (ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetS32(17, ctx->GetS32(16) + 1360);
                            if (!b_001d5448) {
                                ctx->SetS32(5, 1);
                                ctx->SetU64(31, 3203272);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                // The address of the object's field at offset 1360 is passed in
                                // register 4 with 1 in register 5. Register 31 is loaded first as
                                // the return address.
                                sub_003F1458(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1844));
                                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                // Register 2 holds what sub_003F1458 left there. The other two
                                // routines run only if it differs from the object's entry at 1736
                                // + 4*index.
                                if (ctx->GetU64(2) != ctx->GetU64(4)) {
                                    ctx->SetU64(31, 3203304);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_004037B0(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1844));
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetS32(1, -1082130432);
                                    ctx->SetFpuBits(12, ctx->GetU32(1));
                                    ctx->SetS32(5, 1);
                                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                                    ctx->SetS32(7, -1);
                                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(31, 3203348);
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    // Registers 4 to 8 and F[12], which takes the raw bits from
                                    // register 1, are the arguments set up for sub_003F19B0.
                                    sub_003F19B0(ctx, ram);
                                }
                            }
                        }
                    }
                }
            }
            // Restores the saved registers from the prologue's layout and frees the 64 bytes
            // before returning through register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
