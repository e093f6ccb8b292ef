/*
 * Runs a translated routine on the structure whose address arrives in register 4, which is kept in
 * register 18 throughout. After saving registers in a 208-byte stack frame, it calls sub_002535B0
 * and stops early if that returns zero. Otherwise it makes up to eight passes. Each pass moves a
 * pair of base words copied from the structure by one step chosen through a jump table, packs the
 * result into bytes for sub_00254C50, and then calls a handler for each entry while the record it
 * fills stays nonzero. Handlers that return nonzero set the pass's bit in a 16-bit mask in
 * register 21, which is finally stored on the stack and passed with the structure to sub_00253FD8.
 * Registers follow MIPS roles: 0 reads as zero, 29 is the stack pointer and 31 the return address.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00200900(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry, the whole body is skipped before any
        // frame is pushed, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(2099456, ctx, ram))
        {
            return;
        }

        // Reserves 208 bytes: offsets 0 to 79 hold locals and 80 to 207 hold saved registers, so
        // this size must match the +208 in the epilogue.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // Saves registers 16 to 22 in full 128-bit form, since this routine overwrites each of
        // them and the epilogue puts them back.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(22));
        // Saves the return address because each call below replaces register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        // Each value stored into register 31 before a call acts as a jal link address; the callee
        // passes it to OnReturn when it finishes.
        ctx->SetU64(31, 2099500);
        // Copies the incoming register 4 argument into register 18 so it survives the calls; every
        // structure offset below (80, 132, 196, 224) is relative to it.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        sub_002535B0(ctx, ram);
        {
            // A zero result from sub_002535B0 skips the whole body and goes straight to the
            // epilogue.
            var isNull = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 21 is cleared on both paths; it collects the bit mask that is stored at the
            // end.
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isNull)
            {
                // Register 17 is the pass index, starting at 0; registers 16 and 20 point at the
                // stack slots sp+20 and sp+48 used in every pass.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(22, ctx->GetS32(18) + 132);
                ctx->SetS32(16, ctx->GetS32(29) + 20);
                ctx->SetS32(20, ctx->GetS32(29) + 48);
                // Register 22 keeps the first argument for sub_00215868 so it can be reloaded at
                // the bottom of each pass.
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                bool continueLoop;
                do
                {
                    ctx->SetU64(31, 2099536);
                    ctx->SetS32(5, 1);
                    sub_00215868(ctx, ram);
                    // Reads a signed halfword from the address sub_00215868 returned; adding the
                    // pass index and masking with 7 selects a table slot. Example: halfword 6 with
                    // index 3 gives 9 & 7 = 1.
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    // Copies eight possibly unaligned bytes from structure offset 196 to sp+0 with
                    // the left/right load and store pair, giving the base words at sp and sp+4.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 203);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 196);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                    // The two step counters at sp+16 and sp+20 are reset to zero on every pass.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
                    ctx->SetU64(3, ctx->GetU64(3) & 7);
                    // After the mask the value lies between 0 and 7, so this comparison yields 1
                    // and the table lookup runs.
                    ctx->SetU64(2, unchecked((ulong)((ctx->GetU64(3) < 8) ? 1 : 0)));
                    var skipAdjust = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
                    if (!skipAdjust)
                    {
                        // Builds the table base from two constants and indexes it by slot times
                        // four; the word read is a code address that is matched against the cases
                        // below.
                        ctx->SetS32(2, 4980736);
                        ctx->SetS32(3, unchecked((int)ctx->GetU32(3) * 4));
                        ctx->SetS32(2, ctx->GetS32(2) + -26000);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // Each case moves the counters (sp+16, sp+20) by one step: (+1,-1),
                        // (0,-1), (+1,+1), (+1,0), (-1,+1), (0,+1), (-1,-1) and (-1,0), which are
                        // the eight nonzero combinations. Cases use goto where one adjustment
                        // continues into another.
                        switch (ctx->GetU32(4))
                        {
                            case 2099608:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                                goto case 2099620;
                            }
                            case 2099620:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                goto L9;
                            }
                            case 2099636:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                goto case 2099648;
                            }
                            case 2099648:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                goto L8;
                            }
                            case 2099660:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                                goto case 2099672;
                            }
                            case 2099672:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                goto L9;
                            }
                            case 2099688:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                goto case 2099700;
                            }
                            case 2099700:
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                goto L8;
                            }
                            // A table word that matches none of the cases is handed to the
                            // dispatcher as a jump target, and this method returns without running
                            // its epilogue.
                            default:
                            {
                                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                                return;
                            }
                        }

                        // Shared store for the cases whose last change was to the counter at
                        // sp+16, which is held in register 2.
                        L8:
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                    }

                    // Scales each counter by 16 and adds it to its base word. The sums are written
                    // back, and shifted right by 4 into the bytes at sp+48 and sp+49. Example:
                    // base 53 with counter +1 gives 69, which is stored as 69 and packed as 4.
                    L9:
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    ctx->SetS32(4, ctx->GetS32(29) + 64);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(6, ctx->GetS32(6) << 4);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    ctx->SetS32(7, ctx->GetS32(7) << 4);
                    ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(6));
                    // The third packed byte at sp+50 is the low eight bits of the word at
                    // structure offset 224.
                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 224));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(8) >> 4)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48, (byte)ctx->GetU32(2));
                    ctx->SetS32(9, unchecked((int)(ctx->GetS32(3) >> 4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(6));
                    // Register 19 keeps index+1 now, because register 17 is turned into a bit mask
                    // further down.
                    ctx->SetS32(19, ctx->GetS32(17) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(8));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(20) + 1, (byte)ctx->GetU32(9));
                    ctx->SetU64(31, 2099804);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(20) + 2, (byte)ctx->GetU32(10));
                    // sub_00254C50 gets sp+64 in register 4, the three packed bytes at sp+48 in
                    // register 5 and zero in register 6.
                    sub_00254C50(ctx, ram);
                    // Copies the twelve bytes written at sp+64 to sp+32, the record that
                    // sub_00220208 later advances.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                    // A zero word at sp+36 means there is nothing to visit, so the handler loop is
                    // skipped for this pass.
                    var listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!listEmpty)
                    {
                        // Turns the index into its bit, 1 << index; for index 5 this gives 32.
                        ctx->SetS32(17, unchecked((int)ctx->GetU32(2) << ((int)ctx->GetU32(17) & 31)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                        while (true)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                            // The pointer at structure offset 80 is reloaded on every iteration.
                            // Its halfword at +320 is added to the structure address to form
                            // register 4, and its word at +324 is the handler. Register 5 carries
                            // the current word at sp+36.
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 320));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 324));
                            var handler = ctx->GetU32(2);
                            ctx->SetU64(31, 2099868);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                            // A nonzero handler result ORs this pass's bit into register 21, and
                            // the shift pair keeps the result sign-extended to 16 bits. A zero
                            // result leaves the mask unchanged.
                            var handlerReturnedZero = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(21) | ctx->GetU64(17));
                            if (!handlerReturnedZero)
                            {
                                ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 16));
                                ctx->SetS32(21, ctx->GetS32(2) >> 16);
                            }

                            ctx->SetU64(31, 2099892);
                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                            // sub_00220208 advances the record at sp+32, and the loop ends once
                            // its word at sp+36 reads zero.
                            sub_00220208(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                break;
                            }

                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                        }
                    }

                    // Restores the index from register 19 and repeats while it is below 8, so at
                    // most eight passes run, for indices 0 to 7.
                    ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(17) < 8) ? 1 : 0)));
                    continueLoop = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                } while (continueLoop);

                // sub_0047C480 gets the stack base, zero and 8; after it returns, the mask is
                // written as a halfword at sp+0.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2099936);
                ctx->SetS32(6, 8);
                sub_0047C480(ctx, ram);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(21));
                // Passes the structure, 8, zero and the stack address that holds the mask to
                // sub_00253FD8.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, 8);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2099960);
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00253FD8(ctx, ram);
            }

            // Restores the registers saved on entry, pops the 208-byte frame and returns through
            // the dispatcher using the restored return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetS32(29, ctx->GetS32(29) + 208);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
