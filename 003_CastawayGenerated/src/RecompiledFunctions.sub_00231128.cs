/*
 * Runs a routine on a MIPS register file held in ctx, with register 29 as stack pointer and 31 as
 * return address, and leaves a status of 1 or -1 in register 2. It copies an 8-byte record from
 * the address in register 6 onto the stack, then calls sub_00235968 twice: first with the record's
 * halfwords at offsets 2 and 0, then with those at 6 and 4. If either call returns -1, the whole
 * routine returns -1. Otherwise the words at sp+20 and sp+24, whose addresses went to the first
 * call, pick one of three paths. It either passes a remainder of sub_00262AF0's result to
 * sub_00238860, or writes that remainder as a float through the sp+24 pointer, or records error
 * code 4 or 19 and makes an indirect call.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    public static void sub_00231128(CpuContext* ctx, byte* ram) {
        // When the dispatcher claims this entry address, the whole body is skipped, including the
        // prologue, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x231128, ctx, ram)) {
            return;
        }
        // Reserves a 144-byte frame; registers 16 to 21 are saved as 128-bit values at offsets 48
        // to 128 and the return address at 32, and all are restored in the same layout at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Register 0 is the MIPS zero register, so adding it to itself clears a register and
        // adding it to another is a plain move; here register 9 becomes 0 for the first call.
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        // Registers 8 and 7 carry the addresses sp+24 and sp+20 into the first call; the words
        // there are read back later to choose the path, and register 21 keeps sp+20 for
        // sub_00238860.
        ctx->SetS32(8, ctx->GetS32(29) + 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        ctx->SetS32(21, ctx->GetS32(29) + 20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        // Register 16 holds -1, the failure value compared against each sub_00235968 result.
        ctx->SetS32(16, -1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // The left/right load and store pairs copy 8 bytes from a possibly unaligned address to
        // sp+0, so the halfwords at sp+0, +2, +4 and +6 can be read directly.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        // Shifting left and then arithmetic right by 16 sign-extends the halfword, e.g. 0xFFFE
        // becomes 0xFFFE0000 and then -2.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        // Register 31 receives a return address before each direct call, as the MIPS call
        // convention does.
        ctx->SetU64(31, 2298248);
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        sub_00235968(ctx, ram);
        // This read runs whether or not the first call failed; it only feeds the second call's
        // first halfword argument.
        ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 6));
        if (!(ctx->GetU64(2) == ctx->GetU64(16))) {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
            ctx->SetS32(5, ctx->GetS32(5) >> 16);
            ctx->SetS32(6, ctx->GetS32(6) >> 16);
            ctx->SetS32(9, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2298300);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00235968(ctx, ram);
            // The failure test is taken before the next line, because that line overwrites
            // register 16, the -1 it compares against.
            var secondLookupFailed = ctx->GetU64(2) == ctx->GetU64(16);
            // From here register 16 holds the signed halfword at sp+16, the address passed in
            // register 9 to the second call, and serves as divisor and zero test.
            ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16));
            if (!secondLookupFailed) {
                ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16));
                // A zero halfword at sp+16 records error code 4: 1 is written to a fixed address,
                // and 4 goes into register 3, which is stored at object offset 72, and into
                // register 5, the argument of the indirect call.
                if (!(!(ctx->GetU64(16) == ctx->GetU64(0)))) {
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
                    ctx->SetS32(3, 4);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                    ctx->SetS32(5, 4);
                    if (true) {
                        goto L_1;
                    }
                }
                // A non-zero word at sp+20 selects the sub_00238860 path.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2));
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)ctx->GetU32(4) << 16);
                    ctx->SetS32(16, ctx->GetS32(2) >> 16);
                    ctx->SetS32(20, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
                    // Register 18 keeps a copy of the divisor for the zero check after the
                    // division.
                    ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(19, ctx->GetS32(3) >> 16);
                    if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                        ctx->SetU64(31, 2298392);
                        sub_00262AF0(ctx, ram);
                        {
                            // Unsigned divide as the CPU does it: a zero divisor gives LO all ones
                            // and HI the dividend instead of throwing. HI holds the remainder,
                            // e.g. 1000 from sub_00262AF0 with divisor 7 leaves 6.
                            var n = ctx->GetU32(2);
                            var d = ctx->GetU32(16);
                            if (d == 0) {
                                ctx->LO = unchecked((ulong)-1);
                                ctx->HI = unchecked((ulong)(int)n);
                            } else {
                                ctx->LO = unchecked((ulong)(int)(n / d));
                                ctx->HI = unchecked((ulong)(int)(n % d));
                            }
                        }

                        if (ctx->GetU64(18) == ctx->GetU64(0)) {
                            // Break code 7 is raised only for a zero divisor, after LO and HI are
                            // already set.
                            RuntimeDispatcher.Break(ctx, ram, 0x7);
                        }

                        ctx->SetU64(3, ctx->HI);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (true) {
                            goto L_0;
                        }
                    }
                    // With a zero divisor the remainder argument is 0 and sub_00262AF0 is not
                    // called.
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                L_0:
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 2298444);
                    ctx->SetU64(8, ctx->GetU64(3) + ctx->GetU64(0));
                    sub_00238860(ctx, ram);
                    ctx->SetS32(2, 1);
                    if (true) {
                        goto L_3;
                    }
                }
                // With sp+20 zero, a non-zero word at sp+24 is used as the address that receives
                // the remainder as a float.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                ctx->SetS32(4, 5308416);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                        ctx->SetU64(31, 2298480);
                        sub_00262AF0(ctx, ram);
                        {
                            var n = ctx->GetU32(2);
                            var d = ctx->GetU32(16);
                            if (d == 0) {
                                ctx->LO = unchecked((ulong)-1);
                                ctx->HI = unchecked((ulong)(int)n);
                            } else {
                                ctx->LO = unchecked((ulong)(int)(n / d));
                                ctx->HI = unchecked((ulong)(int)(n % d));
                            }
                        }

                        if (ctx->GetU64(17) == ctx->GetU64(0)) {
                            RuntimeDispatcher.Break(ctx, ram, 0x7);
                        }

                        ctx->SetU64(3, ctx->HI);
                    } else {
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // CvtSW reads the remainder bits as a signed int and converts them to single
                    // precision, so 6 is stored as 6.0f at the address reloaded from sp+24.
                    ctx->SetFpuBits(0, ctx->GetU32(3));
                    ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                    if (true) {
                        goto L_2;
                    }
                }
                // When both sp+20 and sp+24 are zero, error code 19 is recorded the same way as
                // code 4.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
                ctx->SetS32(3, 19);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                ctx->SetS32(5, 19);
            L_1:
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72, (ushort)ctx->GetU32(3));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
                {
                    var target = ctx->GetU32(3);
                    ctx->SetU64(31, 2298572);
                    ctx->SetS32(4, ctx->GetS32(17) + (int)ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
            }
        }
        // Reached after either sub_00235968 failure and after the indirect call, so those paths
        // return -1 whatever the callee returned.
        ctx->SetS32(2, -1);
        if (true) {
            goto L_3;
        }
    L_2:
        ctx->SetS32(2, 1);
    L_3:
        ;
        // Epilogue shared by every exit: restores the saved registers and return address, releases
        // the frame and reports the return to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
