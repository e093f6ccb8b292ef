/*
 * Runs one guarded routine against the MIPS-style register file in ctx and the emulated RAM. It
 * saves the callee-saved registers, the return address and F20 in a 176-byte stack frame, then
 * calls sub_001249A0 on the object passed in register 4. Only when that call returns zero and two
 * global words are both nonzero does it run a four-slot loop. Each pass adds scaled table values
 * to a float accumulator in the object, and when an accumulator reaches the threshold in F20 it
 * calls sub_0035D708. If any slot did so, it passes the stack buffer to sub_001E1230. Every path
 * ends by restoring the frame and calling RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00355208(CpuContext* ctx, byte* ram) {
        // A true result from the dispatcher means the call was handled elsewhere, so nothing here
        // runs and no stack frame is built.
        if (RuntimeDispatcher.CheckEntry(3494408u, ctx, ram)) return;
        ctx->SetS32(29, unchecked((ctx->GetS32(29) + -176)));
        ctx->SetS32(5, 9);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        // Register 17 keeps the incoming object pointer for the whole routine, because register 4
        // is reused for call arguments.
        ctx->SetU64(17, unchecked((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        ctx->SetS32(4, unchecked((ctx->GetS32(17) + 264)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 31 holds the address that sub_001249A0 returns to, 60 bytes past this routine's
        // entry.
        ctx->SetU64(31, 3494468u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(20));
        sub_001249A0(ctx, ram);
        // A nonzero result from sub_001249A0 skips all the work and goes straight to the epilogue.
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        if (!b) {
            ctx->SetS32(3, 5308416);
            // Adding 4294944384u wraps in 32 bits, so this reads 22912 bytes below the base:
            // 5308416 - 22912 = 5285504.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944384u));
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            // The base is kept in register 23 so the same word can be read again after the loop.
            ctx->SetU64(23, unchecked((ctx->GetU64(3) + ctx->GetU64(0))));
            if (!c) {
                ctx->SetS32(2, 5308416);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
                bool d = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(4, unchecked((ctx->GetU64(29) + ctx->GetU64(0))));
                if (!d) {
                    ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    ctx->SetU64(31, 3494528u);
                    // The arguments are register 4 = the stack pointer, register 5 = 0 and
                    // register 6 = 8, naming the 8-byte area at the bottom of the frame that the
                    // loop later fills with four 16-bit values.
                    ctx->SetS32(6, 8);
                    sub_0047C480(ctx, ram);
                    ctx->SetU64(21, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetU64(20, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetS32(22, 3);
                    ctx->SetU64(19, unchecked((ctx->GetU64(29) + ctx->GetU64(0))));
                    ctx->SetS32(16, unchecked((ctx->GetS32(17) + 244)));
                    // Loop state: register 20 counts slots 0 to 3, 19 points to a 16-bit output
                    // slot, 16 points to the float at object+244, 18 is the byte offset into the
                    // tables, and 21 flags that any slot fired.
                    ctx->SetU64(18, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                    bool g;
                    do {
                        bool skip = false;
                        // Slots 0 to 2 always load the object+260 pointer; slot 3 first has to
                        // pass a range test.
                        if (!(ctx->GetU64(20) == ctx->GetU64(22))) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260u));
                        } else {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1100u));
                            // Slot 3 runs only when word(object+1096) <= word(object+80) <
                            // word(object+1100), using signed comparisons; otherwise it is
                            // skipped.
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                skip = true;
                            } else {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1096u));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                    skip = true;
                                } else {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260u));
                                }
                            }
                        }
                        if (!skip) {
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            // When the pointer at object+260 is null, the scale factor F2 keeps
                            // the constant just loaded; otherwise it is read from that table at
                            // the current offset.
                            bool e = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                            if (!e) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                                ctx->SetS32(2, unchecked((ctx->GetS32(2) + ctx->GetS32(18))));
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            }
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(2, unchecked((ctx->GetS32(2) + ctx->GetS32(18))));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                            // The accumulator gets two scaled terms. The first comes from the
                            // table reached through object+152, the second from the table reached
                            // through object+124 at +20, both at the same offset.
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(1));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                            ctx->SetS32(2, unchecked((ctx->GetS32(2) + ctx->GetS32(18))));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                            ctx->F[12] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                            // The condition is true when the threshold F20 set before the loop is
                            // less than or equal to the new accumulator value.
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[12]);
                            bool f = !ctx->Cop1Condition;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(12));
                            if (!f) {
                                ctx->SetU64(31, 3494708u);
                                ctx->SetS32(21, 1);
                                sub_0035D708(ctx, ram);
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                // After sub_0035D708, F0 is truncated to an integer and stored as
                                // a 16-bit value in this slot's output. The same F0 is subtracted
                                // from the stored accumulator, leaving the remainder.
                                ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                ctx->SetS32(2, (int)ctx->GetFpuBits(2));
                                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(19), (ushort)ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(1));
                            }
                        }
                        ctx->SetS32(20, unchecked((ctx->GetS32(20) + 1)));
                        ctx->SetS32(19, unchecked((ctx->GetS32(19) + 2)));
                        ctx->SetS32(16, unchecked((ctx->GetS32(16) + 4)));
                        // Four passes in all; for example, on pass 2 the output slot is sp+4, the
                        // float is object+252 and the table offset is 8.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(20) < 4L ? 1 : 0));
                        g = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(18, unchecked((ctx->GetS32(18) + 4)));
                    } while (g);
                    bool h = ctx->GetU64(21) == ctx->GetU64(0);
                    // The global word is read again through register 23 and becomes the first
                    // argument, with the output buffer at the stack pointer as the second.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944384u));
                    if (!h) {
                        ctx->SetU64(31, 3494772u);
                        ctx->SetU64(5, unchecked((ctx->GetU64(29) + ctx->GetU64(0))));
                        sub_001E1230(ctx, ram);
                    }
                    // Register 16 was used as the loop pointer, so it is reloaded from its save
                    // slot.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                }
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        // Releases the 176-byte frame only after every saved register has been reloaded from it.
        ctx->SetS32(29, unchecked((ctx->GetS32(29) + 176)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
