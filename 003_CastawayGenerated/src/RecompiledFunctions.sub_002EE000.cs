/*
 * Walks four slots of a record reached through an object's index field. For each slot it calls
 * sub_002E8688 on the object's sub-block at offset 152 with the slot number. When the object's
 * words at offsets 0 and 28 are both nonzero, it then passes that result to sub_0027A1D0 with a
 * constant chosen by the slot's stored value: 0, 1 or anything else. Arguments and results travel
 * through the register file in ctx, with register 4 holding the object on entry, and guest memory
 * in ram is reached through Ps2Memory. Registers 16 to 21 and 31 are saved in a 112-byte stack
 * frame so the loop state survives the calls.
 */
namespace Castaway.Generated {
    using Castaway.Core;
    
    public static partial class RecompiledFunctions {
        public static unsafe void sub_002EE000(Castaway.Core.CpuContext* ctx, byte* ram) {
            // When the dispatcher reports that it handled this entry address, the body is skipped,
            // so no frame is built and nothing needs restoring.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(3072000, ctx, ram)) {
                return;
            }
            // Allocates 112 bytes on the guest stack; the saves below use offsets 0 through 111 of
            // it, and the epilogue releases the same amount.
            ctx->SetS32(29, ((ctx->GetS32(29) + -112)));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(17));
            // Register 16 keeps the incoming object pointer for the whole call, because register 4
            // is overwritten with call arguments later; register 17 starts the slot counter at
            // zero.
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(19));
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(21));
            // Registers 20 and 21 hold constants: 1 for the second slot-value test and 20 as the
            // row stride.
            ctx->SetS32(20, 1);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(18));
            ctx->SetS32(21, 20);
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
            // Index lookup: the word at object+160, times 4, picks a pointer from the array at
            // object+164, so index 3 reads object+176. Register 18 gets that pointer, register 19
            // the base of its 20-byte rows at +12, and register 3 the row number at +72.
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 160)))));
            ctx->SetS32(2, ((ctx->GetS32(2) << 2)));
            ctx->SetS32(2, ((ctx->GetS32(16) + ctx->GetS32(2))));
            ctx->SetS32(18, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 164)))));
            ctx->SetS32(19, ((ctx->GetS32(18) + 12)));
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 72)))));
            for (;;) {
                ctx->SetS32(2, ((ctx->GetS32(17) << 2)));
                {
                    // Row times 20 uses a full 64-bit product; LO and HI receive its low and high
                    // halves, while only the low 32 bits feed the address.
                    long tmp = ((long)(ctx->GetS32(3))) * ((long)(ctx->GetS32(21)));
                    ctx->LO = unchecked((ulong)(((int)tmp)));
                    ctx->HI = unchecked((ulong)(((int)(tmp >> 32))));
                    ctx->SetS32(3, ((int)tmp));
                }
                ctx->SetS32(2, unchecked((ctx->GetS32(2) + ctx->GetS32(3))));
                ctx->SetS32(2, unchecked((ctx->GetS32(19) + ctx->GetS32(2))));
                // Loads the slot word at pointer + 12 + row*20 + counter*4; row 2 with counter 1
                // gives pointer+56.
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0)))));
                bool isZero = (ctx->GetU64(2) == ctx->GetU64(0));
                // The slot counter becomes the second argument of the first call in every branch.
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (isZero) {
                    ctx->SetU64(31, 3072124);
                    ctx->SetS32(4, ((ctx->GetS32(16) + 152)));
                    {
                        sub_002E8688(ctx, ram);
                    }
                    // The first call's result in register 2 becomes the second argument of
                    // sub_0027A1D0.
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // The second call needs both the word at object+0 and the word at object+28 to
                    // be nonzero; the word at 28 is the first argument, the word at 124 the
                    // fourth, and register 8 is cleared.
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)))));
                    if ((ctx->GetU64(2) != ctx->GetU64(0))) {
                        ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28)))));
                        bool noTarget = (ctx->GetU64(4) == ctx->GetU64(0));
                        // Register 6 is built as a high half with a low half ORed in; it is set
                        // before the target check but only used when the call happens.
                        ctx->SetS32(6, ((int)0x4F150000));
                        if (!noTarget) {
                            ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124)))));
                            ctx->SetU64(6, (ctx->GetU64(6) | 63380));
                            ctx->SetU64(31, 3072220);
                            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                            {
                                sub_0027A1D0(ctx, ram);
                            }
                        }
                    }
                } else if ((ctx->GetU64(2) == ctx->GetU64(20))) {
                    ctx->SetU64(31, 3072172);
                    ctx->SetS32(4, ((ctx->GetS32(16) + 152)));
                    {
                        sub_002E8688(ctx, ram);
                    }
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)))));
                    if ((ctx->GetU64(2) != ctx->GetU64(0))) {
                        ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28)))));
                        if ((ctx->GetU64(4) != ctx->GetU64(0))) {
                            ctx->SetS32(6, unchecked(((int)0xCBB40000)));
                            ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124)))));
                            ctx->SetU64(6, (ctx->GetU64(6) | 16113));
                            ctx->SetU64(31, 3072220);
                            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                            {
                                sub_0027A1D0(ctx, ram);
                            }
                        }
                    }
                } else {
                    // Any other slot value uses a third constant and its own return address.
                    ctx->SetU64(31, 3072236);
                    ctx->SetS32(4, ((ctx->GetS32(16) + 152)));
                    {
                        sub_002E8688(ctx, ram);
                    }
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)))));
                    if ((ctx->GetU64(2) != ctx->GetU64(0))) {
                        ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28)))));
                        if ((ctx->GetU64(4) != ctx->GetU64(0))) {
                            ctx->SetS32(6, unchecked(((int)0x9F930000)));
                            ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124)))));
                            ctx->SetU64(6, (ctx->GetU64(6) | 65396));
                            ctx->SetU64(31, 3072284);
                            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                            {
                                sub_0027A1D0(ctx, ram);
                            }
                        }
                    }
                }
                // Counts slots 0 to 3; the loop ends after the fourth slot.
                ctx->SetS32(17, ((ctx->GetS32(17) + 1)));
                ctx->SetU64(2, ((ctx->GetS64(17) < 4L) ? 1UL : 0UL));
                if ((ctx->GetU64(2) == ctx->GetU64(0))) {
                    break;
                }
                // The row number is reloaded because register 3 is not among the registers this
                // frame preserves, so it cannot be relied on after the calls.
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 72)))));
            }
            // Restores the saved registers, pops the frame and passes the return address in
            // register 31 to the dispatcher.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
            ctx->SetS32(29, ((ctx->GetS32(29) + 112)));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
