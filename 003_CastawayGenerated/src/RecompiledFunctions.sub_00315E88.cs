/*
 * Copies a block of words from the record at register 6 into two frame copies, then runs a counted
 * loop that records results from two helper routines. The count comes from register 4. The work
 * runs only when the word at offset 44 of both records (registers 5 and 6) is nonzero and bit 0x10
 * of the word at offset 28 of the register 5 record is set. Each pass either calls sub_00315AA8
 * or, once that bit is set in the frame copy, skips that call. A nonzero result from sub_00315AA8
 * copies 48 frame bytes to a fixed address and ends the loop. A zero result, or the skipped call,
 * builds three scaled float sums and passes them to sub_0018C4E8. All registers the routine
 * overwrites and must keep for its caller are parked in a 320-byte frame and reloaded before
 * control goes back through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Works only through the register file in ctx and the byte array ram. Register 29 serves as
    /// the frame pointer, register 0 reads as zero, and register 31 holds the return address handed
    /// to OnReturn.
    /// </summary>
    public static unsafe void sub_00315E88(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher takes over this entry address, nothing here runs and no frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(0x315E88, ctx, ram)) return;
        // Reserves 320 bytes. The saved-register area spans offsets 160 to 307, and the lower
        // bytes hold the record copies and the float scratch values.
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        // Registers 16 through 22, 31 and FPU register 20 are all reused below, so they are parked
        // here and reloaded in the same slots at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(21));
        // Register 18 keeps the register 5 record pointer for the whole routine, because register
        // 5 is reused as an argument.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(17));
        // Register 21 keeps the destination pointer from register 8, which later becomes the
        // fourth argument to sub_00315AA8.
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304, ctx->GetFpuBits(20));
        // Copies 8 bytes at offsets 32 to 39 of the register 18 record into the register 21
        // buffer. The left/right load and store pairs allow either address to be unaligned.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 39);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 32);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(21));
        // Saves FPU register 12 at offset 160, the slot whose address later goes to sub_00315AA8
        // as its third argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(12));
        // A zero word at offset 44 of the register 18 record skips straight to the epilogue.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // Register 16 has not been changed yet, so reloading it here only keeps both exits
        // symmetrical with the loop exits.
        if(ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        }
        else {
            // The same offset 44 word in the register 17 record is a second gate, and its value is
            // reused as the twelfth word of both frame copies.
            ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
            if(!(ctx->GetU64(12) == ctx->GetU64(0))) {
                // Only bit 0x10 of the offset 28 word matters. If it is clear, nothing is copied
                // and the loop never runs.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
                ctx->SetU64(2, ctx->GetU64(2) & 0x10);
                // Register 19 takes the count from register 4. Register 4 is needed for arguments,
                // and register 19 survives the calls.
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                if(!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    // Words 0 to 8 of the register 17 record go into registers 11, 10, 9, 8 and 4
                    // to 7 and FPU 2, then into frame offsets 0 to 32. This forms the first
                    // 48-byte copy.
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                    ctx->SetS32(2, ctx->GetS32(17) + 32);
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(3, ctx->GetS32(29) + 32);
                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(9));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(11));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(10));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(2));
                    // Words 9 and 10 (offsets 36 and 40) come through registers 2 and 3, each
                    // offset by 32, so they land at frame offsets 36 and 40.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(1));
                    // A second copy of the same 48 bytes starts at frame offset 48. Loop passes
                    // refresh the first copy from this one, so the first copy can change during a
                    // pass while this one is reread.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(9));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(11));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(10));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetU32(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(2));
                    // The offset 44 word goes in at 44 and at 92, finishing both copies at twelve
                    // words each.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(12));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92, ctx->GetU32(12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(1));
                    // Copies the same 8 bytes from the register 18 record to the register 21
                    // buffer again, this time through register 8.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(18) + 39);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(18) + 32);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(21) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(21));
                    // Register 22 holds the result of sub_00315AA8. It starts at zero so that a
                    // pass which skips the call is treated like a zero result.
                    ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                    if(!(ctx->GetU64(19) == ctx->GetU64(0))) {
                        // Fills FPU register 20 with a fixed bit pattern, used below as the
                        // multiplier for every float sum.
                        ctx->SetS32(1, 1056964608);
                        ctx->SetFpuBits(20, ctx->GetU32(1));
                        // Register 20 points at offset 32 of the register 18 record, and its
                        // offset 4 and 8 words feed the zero-result branch.
                        ctx->SetS32(20, ctx->GetS32(18) + 32);
                        // The flag word is reread from frame offset 76, the offset 28 word of the
                        // second copy, and not from the record itself.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76));
                        while(true) {
                            // Register 16 is reused as a pass-local marker: 0 means sub_00315AA8
                            // was called, and 1 means the flag bit made this pass skip it.
                            ctx->SetU64(2, ctx->GetU64(2) & 0x10);
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            // With the bit clear, the helper is called with register 18, register
                            // 17, frame+160 and register 21 as its four arguments.
                            if(ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(6, ctx->GetS32(29) + 160);
                                // Moves the second copy (frame 48 to 95) down to frame 0 to 47 in
                                // 8-byte pieces, so the helper finds all 48 bytes at the bottom of
                                // the frame.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 55);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 48);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 63);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 56);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 79);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 72);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 15);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 8);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 31);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 24);
                                // The last 16 bytes (frame 80 to 95) go to frame 32 to 47,
                                // completing the 48-byte move.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 87);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 80);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 95);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 88);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 47);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 40);
                                // The helper hands 0x316038 back through OnReturn, and that value
                                // is reloaded at the end.
                                ctx->SetU64(31, 0x316038);
                                ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                                sub_00315AA8(ctx, ram);
                                // Keeps the helper's result. A nonzero value sends this pass to
                                // the fixed-address copy and ends the loop after it.
                                ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                            }
                            else {
                                // The call is skipped, so register 22 stays zero and the float
                                // branch below takes its path through the frame copy.
                                ctx->SetS32(16, 1);
                            }
                            // The fixed destination address is built in two steps: 5308416 + 15360
                            // = 5323776.
                            ctx->SetS32(2, 5308416);
                            // A nonzero result from sub_00315AA8 copies the 48 bytes now at frame
                            // 0 to 47 to that address.
                            if(!(ctx->GetU64(22) == ctx->GetU64(0))) {
                                // Register 7 becomes 5323776, and the six 8-byte pieces go to
                                // offsets 0 through 47 from it.
                                ctx->SetS32(7, ctx->GetS32(2) + 15360);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(7));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + 15);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(7) + 8);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(7) + 23);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(7) + 16);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 31);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 24);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 47);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 40);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 31);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(7) + 24);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + 39);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(7) + 32);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(7) + 47);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(7) + 40);
                                // Counts one pass even though the loop is about to end because
                                // register 22 is nonzero.
                                ctx->SetS32(19, ctx->GetS32(19) + -1);
                            }
                            else {
                                // Frame offset 32 is the first of three floats at offsets 32, 36
                                // and 40 that are added to another triple.
                                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                                // Register 16 set means this pass skipped sub_00315AA8, so the
                                // other triple comes from frame offsets 80, 84 and 88 (words 8 to
                                // 10 of the second copy).
                                if(!(ctx->GetU64(16) == ctx->GetU64(0))) {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                                    // Each sum goes to frame 128 to 136, and its product with FPU
                                    // register 20 goes to 112 to 120.
                                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                                    ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(0));
                                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
                                    ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetFpuBits(1));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(5));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(4));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(0));
                                    // The three scaled values are moved from 112 to 123 into 96 to
                                    // 107, the buffer whose address becomes the first argument
                                    // below.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 119);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 112);
                                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 103);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 96);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(9));
                                }
                                else {
                                    // When sub_00315AA8 returned zero, the other triple is offsets
                                    // 32, 36 and 40 of the register 18 record, read through
                                    // registers 20 and 18.
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                                    // Offset 32 is read directly from register 18, which is the
                                    // same address register 20 + 0 would give.
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                                    // These unscaled sums go to frame 144 to 152, and the scaled
                                    // ones again end up at frame 96 to 107.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148, ctx->GetFpuBits(1));
                                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                                    ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                                    ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152, ctx->GetFpuBits(2));
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(4));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(3));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(1));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 119);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 112);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 103);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 96);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(5));
                                }
                                // Puts a fixed bit pattern in FPU register 12 as the float
                                // argument. The entry value of that register is kept at frame
                                // offset 160.
                                ctx->SetS32(1, 1148846080);
                                ctx->SetFpuBits(12, ctx->GetU32(1));
                                // Passes the scaled triple at frame+96, the slot frame+164, and
                                // the second record copy at frame+48.
                                ctx->SetS32(4, ctx->GetS32(29) + 96);
                                ctx->SetS32(5, ctx->GetS32(29) + 164);
                                ctx->SetU64(31, 0x31619C);
                                ctx->SetS32(6, ctx->GetS32(29) + 48);
                                // sub_0018C4E8 hands back 0x31619C through OnReturn.
                                sub_0018C4E8(ctx, ram);
                                // Counts a pass. On this path register 22 is still zero, so the
                                // loop continues while the count lasts.
                                ctx->SetS32(19, ctx->GetS32(19) + -1);
                            }
                            // Reloads the parked register 16, undoing its use as the pass marker
                            // before any exit.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
                            // The count runs down by one each pass. Passing a starting count of
                            // zero never enters the loop, but a negative starting count would run
                            // until wraparound or an early exit.
                            if(ctx->GetU64(19) == ctx->GetU64(0)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76));
                            // The flag word is reread each pass, so a helper that changes frame
                            // offset 76 changes which path the next pass takes.
                            if(!(ctx->GetU64(22) == ctx->GetU64(0))) {
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
                                break;
                            }
                        }
                    }
                }
            }
        }
        // Reloads every parked register from the same slots it was saved to, in whatever order the
        // code was entered.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304));
        // Releases the 320-byte frame, bringing register 29 back to its value on entry.
        ctx->SetS32(29, ctx->GetS32(29) + 320);
        // Control leaves through the dispatcher with the reloaded return address, not through a
        // plain C# return alone.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
