/*
 * Routines for an emulated MIPS-style CPU whose registers live in CpuContext and whose memory is
 * reached only through Ps2Memory; each works on a structure whose address arrives in register 4.
 * Each one starts with RuntimeDispatcher.CheckEntry, which can skip the body, and ends by passing
 * the return address in register 31 to RuntimeDispatcher.OnReturn. Register 29 is the stack
 * pointer, registers 4 to 6 carry arguments and register 2 carries results. Registers 16 to 18 are
 * saved in the frame and restored before return. sub_001E0738 fills fields from offset 12 to 224,
 * and sub_001E08F8 runs sub_001E0A08 on its structure.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Function at 0x001E0738. Stack frame: -48 bytes.
        /// </summary>
        public static unsafe void sub_001E0738(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, including the frame
            // setup, so no register or emulated stack changes happen; each function below starts
            // this way.
            if (RuntimeDispatcher.CheckEntry(0x001E0738, ctx, ram)) return;

                // Reserves 48 bytes on the emulated stack (register 29). Register 16 is saved as a
                // full 128-bit vector at offset 32 and the return address at offset 16, and both
                // are restored before the frame is released.
                ctx->S32[29] = ctx->S32[29] + -48;
                Ps2Memory.Write128(ctx, ram, ((uint) (ctx->U32[29] + 32u)), ctx->Vec[16]);
                Ps2Memory.Write64(ctx, ram, ((uint) (ctx->U32[29] + 16u)), ctx->U64[31]);
                // Before the call, register 31 receives 1967948 (0x1E07CC), an address inside this
                // function's range; each call below is preceded by the same kind of load.
                ctx->U64[31] = (ulong) 1967948;
                // Adding register 0, which the MIPS convention keeps at zero, makes this a plain
                // copy: register 16 keeps the structure pointer across sub_00248888, which may
                // change the argument registers.
                ctx->U64[16] = ctx->U64[4] + ctx->U64[0];
                sub_00248888(ctx, ram);
                // Register 3 is built in two steps as 4915200 + 29632 = 4944832 and stored at
                // offset 12; sub_001E07E8 stores the same value there.
                ctx->S32[3] = 4915200;
                // Each store of U32[0] writes zero, so this and the following stores clear fields
                // only after sub_00248888 has run.
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 16u)), ctx->U32[0]);
                ctx->S32[3] = ctx->S32[3] + 29632;
                // Register 2 points at offset 16, so the stores through it at +8 and +4 clear
                // offsets 24 and 20; sub_001E07E8 later reads offsets 16 and 20 as a start and end
                // pair.
                ctx->S32[2] = ctx->S32[16] + 16;
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 12u)), ctx->U32[3]);
                // Registers 5 and 4 become the arguments of sub_001E3128: 8500 and the address of
                // offset 204. The 8500 is also stored at offset 172 before the call.
                ctx->S32[5] = 8500;
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[2] + 8u)), ctx->U32[0]);
                ctx->S32[4] = ctx->S32[16] + 204;
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[2] + 4u)), ctx->U32[0]);
                // The bit pattern is moved unchanged into FPU register 0 and stored at offset 164
                // below; sub_001E0948 writes the same pattern back to that offset.
                ctx->S32[1] = -1082130432;
                ctx->SetFpuBits(0, ctx->U32[1]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 152u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 156u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 160u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 168u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 176u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 180u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 184u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 188u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 192u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 196u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 200u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 164u)), ctx->GetFpuBits(0));
                ctx->U64[31] = (ulong) 1968048;
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 172u)), ctx->U32[5]);
                sub_001E3128(ctx, ram);
                // Register 2 is set to the structure pointer after sub_001E3128 returns, so the
                // caller gets the initialised structure's address as the result.
                ctx->S32[3] = 1;
                ctx->U64[2] = ctx->U64[16] + ctx->U64[0];
                // Halfword 90 starts at 1; sub_001E08F8 later clears its bit 0.
                Ps2Memory.Write16(ctx, ram, ((uint) (ctx->U32[16] + 90u)), ((ushort) (ctx->U32[3])));
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 208u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 212u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 216u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 220u)), ctx->U32[0]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 224u)), ctx->U32[0]);
                Ps2Memory.Write16(ctx, ram, ((uint) (ctx->U32[16] + 94u)), ((ushort) (ctx->U32[0])));
                ctx->Vec[16] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 32u)));
                ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ((uint) (ctx->U32[29] + 16u)));
                ctx->S32[29] = ctx->S32[29] + 48;
                // OnReturn gets the return address reloaded from the frame, not the call-site
                // values loaded before the inner calls.
                RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
        }
        /// <summary>
        /// Function at 0x001E07E8. Stack frame: -48 bytes.
        /// </summary>
        public static unsafe void sub_001E07E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E07E8, ctx, ram)) return;

                // Saves registers 16 and 17 as 128-bit vectors at offsets 32 and 16 and the return
                // address at offset 0 of the 48-byte frame.
                ctx->S32[29] = ctx->S32[29] + -48;
                ctx->S32[2] = 4915200;
                Ps2Memory.Write128(ctx, ram, ((uint) (ctx->U32[29] + 32u)), ctx->Vec[16]);
                ctx->S32[2] = ctx->S32[2] + 29632;
                Ps2Memory.Write128(ctx, ram, ((uint) (ctx->U32[29] + 16u)), ctx->Vec[17]);
                ctx->U64[16] = ctx->U64[4] + ctx->U64[0];
                Ps2Memory.Write64(ctx, ram, ((uint) (ctx->U32[29])), ctx->U64[31]);
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 12u)), ctx->U32[2]);
                // The word at offset 168 goes into register 4. If it is non-zero, it is passed to
                // sub_001A0878 with 3 in register 5; offset 168 is zeroed whether or not that call
                // was made.
                ctx->S32[4] = ((int) (Ps2Memory.Read32(ctx, ram, ((uint) (ctx->U32[16] + 168u)))));
                bool branch55 = ctx->U64[4] == ctx->U64[0];
                // The second argument is kept in register 17 because the calls below may overwrite
                // register 5; it is passed on to sub_002488C8 at the end.
                ctx->U64[17] = ctx->U64[5] + ctx->U64[0];
                if (!branch55) {
                    ctx->U64[31] = (ulong) 1968156;
                    ctx->S32[5] = 3;
                    sub_001A0878(ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 168u)), ctx->U32[0]);
                ctx->S32[4] = ctx->S32[16] + 16;
                // Offsets 16 and 20 are read as a start and end value, and register 2 records
                // start < end as an unsigned comparison.
                ctx->S32[3] = ((int) (Ps2Memory.Read32(ctx, ram, ((uint) (ctx->U32[16] + 16u)))));
                ctx->S32[5] = ((int) (Ps2Memory.Read32(ctx, ram, ((uint) (ctx->U32[4] + 4u)))));
                ctx->S32[2] = ((int) (ctx->U64[3] < ctx->U64[5]?1L:0L));
                // If start is not below end, the loop is skipped and the word at offset 16 is
                // loaded into register 4 directly.
                if (ctx->U64[2] == ctx->U64[0]) {
                    ctx->S32[4] = ((int) (Ps2Memory.Read32(ctx, ram, ((uint) (ctx->U32[4])))));
                } else {
                    // The loop steps register 3 by 20 and stops after the first comparison that
                    // finds it not below the end. With start 100 and end 140: 120 < 140 is true,
                    // step to 140; 140 < 140 is false, step to 160 and stop. Only registers 2 and
                    // 3 change.
                    ctx->S32[3] = ctx->S32[3] + 20;
                    bool branch56;
                    do {
                        ctx->S32[2] = ((int) (ctx->U64[3] < ctx->U64[5]?1L:0L));
                        branch56 = ctx->U64[2] == ctx->U64[0];
                        ctx->S32[3] = ctx->S32[3] + 20;
                    } while (!branch56);
                    ctx->S32[4] = ((int) (Ps2Memory.Read32(ctx, ram, ((uint) (ctx->U32[4])))));
                }
                // A non-zero word from offset 16 is passed to sub_003C0540; a zero word skips that
                // call. Both paths then set register 4 back to the structure pointer.
                bool branch57 = ctx->U64[4] == ctx->U64[0];
                if (branch57) {
                    ctx->U64[4] = ctx->U64[16] + ctx->U64[0];
                } else {
                    ctx->U64[31] = (ulong) 1968236;
                    sub_003C0540(ctx, ram);
                    ctx->U64[4] = ctx->U64[16] + ctx->U64[0];
                }
                // The last call receives the structure in register 4 and the saved second argument
                // in register 5; then the saved registers are restored and the frame is released.
                ctx->U64[31] = (ulong) 1968248;
                ctx->U64[5] = ctx->U64[17] + ctx->U64[0];
                sub_002488C8(ctx, ram);
                ctx->Vec[16] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 32u)));
                ctx->Vec[17] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 16u)));
                ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ((uint) (ctx->U32[29])));
                ctx->S32[29] = ctx->S32[29] + 48;
                RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
        }
        /// <summary>
        /// Function at 0x001E0890.
        /// </summary>
        public static unsafe void sub_001E0890(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E0890, ctx, ram)) return;

                // Only the return address needs saving, so the frame is 16 bytes.
                ctx->S32[29] = ctx->S32[29] + -16;
                // The shift pair sign-extends the low 16 bits of register 5. For example,
                // 0x00018083 becomes 0x80830000 after the left shift and 0xFFFF8083 (-32637) after
                // the arithmetic right shift, so only the low halfword picks the case.
                ctx->S32[5] = ((int) (ctx->U32[5] << 16));
                ctx->S32[5] = ctx->S32[5] >> 16;
                ctx->S32[2] = 131;
                // The result in register 2 is 1 when the code is 131 or 135, and 0 for any other
                // code.
                bool branch58 = ctx->U64[5] == ctx->U64[2];
                Ps2Memory.Write64(ctx, ram, ((uint) (ctx->U32[29])), ctx->U64[31]);
                if (!branch58) {
                    ctx->S32[2] = 135;
                    bool branch59 = ctx->U64[5] == ctx->U64[2];
                    // Register 2 is cleared only after branch59 was computed from it, so the 135
                    // test is unaffected. For any other code this zero is the result, and the
                    // function returns through L3 with register 31 already reloaded.
                    ctx->U64[2] = ctx->U64[0] + ctx->U64[0];
                    if (branch59) {
                        goto L0;
                    }
                    bool branch60 = true;
                    ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ((uint) (ctx->U32[29])));
                    if (branch60) {
                        goto L3;
                    }
                }
                // For code 131, the word at offset 196 is compared with register 6. It is
                // incremented and stored back only when they are equal, and the result is 1 either
                // way.
                ctx->S32[2] = ((int) (Ps2Memory.Read32(ctx, ram, ((uint) (ctx->U32[4] + 196u)))));
                if (ctx->U64[2] != ctx->U64[6]) {
                    ctx->S32[2] = 1;
                    goto L2;
                }
                ctx->S32[2] = ctx->S32[2] + 1;
                bool branch61 = true;
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[4] + 196u)), ctx->U32[2]);
                if (branch61) {
                    goto L1;
                }
                // Code 135 passes the unchanged arguments to sub_001BFA30 and then forces the
                // result to 1, discarding whatever that call left in register 2.
                L0: ;
                ctx->U64[31] = (ulong) 1968348;
                sub_001BFA30(ctx, ram);
                bool branch62 = true;
                ctx->S32[2] = 1;
                if (branch62) {
                    goto L2;
                }
                L1: ;
                ctx->S32[2] = 1;
                // L2 reloads the return address. L3 is entered with it already reloaded, and both
                // paths release the frame.
                L2: ;
                ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ((uint) (ctx->U32[29])));
                L3: ;
                ctx->S32[29] = ctx->S32[29] + 16;
                RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
        }
        /// <summary>
        /// Function at 0x001E08F8. Stack frame: -32 bytes.
        /// </summary>
        public static unsafe void sub_001E08F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E08F8, ctx, ram)) return;

                ctx->S32[29] = ctx->S32[29] + -32;
                Ps2Memory.Write128(ctx, ram, ((uint) (ctx->U32[29] + 16u)), ctx->Vec[16]);
                Ps2Memory.Write64(ctx, ram, ((uint) (ctx->U32[29])), ctx->U64[31]);
                ctx->U64[31] = (ulong) 1968396;
                // The structure pointer is kept in register 16 and also left in register 4 as the
                // argument to sub_001DB320.
                ctx->U64[16] = ctx->U64[4] + ctx->U64[0];
                sub_001DB320(ctx, ram);
                // A zero result from sub_001DB320 goes straight to the halfword read. A non-zero
                // result first clears offset 160 and runs sub_001E0A08 on the same structure.
                if (ctx->U64[2] == ctx->U64[0]) {
                    ctx->U64[2] = (ulong) ((uint) (Ps2Memory.Read16(ctx, ram, ((uint) (ctx->U32[16] + 90u)))));
                } else {
                    Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[16] + 160u)), ctx->U32[0]);
                    ctx->U64[31] = (ulong) 1968416;
                    ctx->U64[4] = ctx->U64[16] + ctx->U64[0];
                    sub_001E0A08(ctx, ram);
                    ctx->U64[2] = (ulong) ((uint) (Ps2Memory.Read16(ctx, ram, ((uint) (ctx->U32[16] + 90u)))));
                }
                ctx->U64[4] = ctx->U64[16] + ctx->U64[0];
                // Masking with 65534 (0xFFFE) clears only bit 0 of halfword 90, which sub_001E0738
                // set to 1; for example, 0x0005 becomes 0x0004. The value is written back before
                // sub_001E0C50 is called with the structure.
                ctx->U64[2] = ctx->U64[2] & 65534ul;
                ctx->U64[31] = (ulong) 1968436;
                Ps2Memory.Write16(ctx, ram, ((uint) (ctx->U32[16] + 90u)), ((ushort) (ctx->U32[2])));
                sub_001E0C50(ctx, ram);
                ctx->Vec[16] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 16u)));
                ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ((uint) (ctx->U32[29])));
                ctx->S32[29] = ctx->S32[29] + 32;
                RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
        }
        /// <summary>
        /// Function at 0x001E0948.
        /// </summary>
        public static unsafe void sub_001E0948(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E0948, ctx, ram)) return;

                // No frame is set up, since this routine calls nothing and only touches registers
                // 1 and 2 and FPU registers 0 and 1.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint) (ctx->U32[4] + 164u))));
                ctx->S32[2] = 4849664;
                ctx->S32[1] = -1082130432;
                ctx->SetFpuBits(1, ctx->U32[1]);
                // The address wraps in 32 bits: 4849664 + 4294966724 is 4849664 - 572 = 4849092.
                // The old offset-164 value is copied to that fixed word before the field is
                // overwritten.
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[2] + 4294966724u)), ctx->GetFpuBits(0));
                // Offset 164 is reset to the same bit pattern that sub_001E0738 stores there.
                Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[4] + 164u)), ctx->GetFpuBits(1));
                RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
        }
        /// <summary>
        /// Function at 0x001E0968. Stack frame: -48 bytes.
        /// </summary>
        public static unsafe void sub_001E0968(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E0968, ctx, ram)) return;

                ctx->S32[29] = ctx->S32[29] + -48;
                Ps2Memory.Write128(ctx, ram, ((uint) (ctx->U32[29] + 32u)), ctx->Vec[16]);
                Ps2Memory.Write128(ctx, ram, ((uint) (ctx->U32[29] + 16u)), ctx->Vec[17]);
                // Registers 16 and 17 hold the structure pointer and the second argument across
                // the optional call, which reuses register 4.
                ctx->U64[16] = ctx->U64[4] + ctx->U64[0];
                Ps2Memory.Write64(ctx, ram, ((uint) (ctx->U32[29])), ctx->U64[31]);
                // A non-zero third argument triggers sub_001F5058, with the word at 5308416 -
                // 22860 = 5285556 (32-bit wraparound) as its argument.
                bool branch63 = ctx->U64[6] == ctx->U64[0];
                ctx->U64[17] = ctx->U64[5] + ctx->U64[0];
                if (!branch63) {
                    ctx->S32[2] = 5308416;
                    ctx->U64[31] = (ulong) 1968528;
                    ctx->S32[4] = ((int) (Ps2Memory.Read32(ctx, ram, ((uint) (ctx->U32[2] + 4294944436u)))));
                    sub_001F5058(ctx, ram);
                }
                // A zero second argument ends the routine without reading the halfwords.
                if (ctx->U64[17] == ctx->U64[0]) {
                    ctx->Vec[16] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 32u)));
                } else {
                    // Both halfwords are read signed. The one at offset 56 picks the new value in
                    // register 4, and the one at offset 64 is the current value it is compared
                    // with.
                    ctx->S32[3] = ((int) ((short) (Ps2Memory.Read16(ctx, ram, ((uint) (ctx->U32[16] + 56u))))));
                    ctx->S32[2] = ((int) (ctx->S64[3] < 6L?1L:0L));
                    bool branch64 = ctx->U64[2] == ctx->U64[0];
                    ctx->S32[5] = ((int) ((short) (Ps2Memory.Read16(ctx, ram, ((uint) (ctx->U32[16] + 64u))))));
                    // Mapping of the offset-56 value: below 6 gives 2, exactly 6 gives 3, 7 to 17
                    // gives 0, exactly 18 gives 1, above 18 gives 2. Negative values fall into the
                    // first case.
                    if (!branch64) {
                        bool branch65 = true;
                        ctx->S32[4] = 2;
                        if (branch65) {
                            goto L0;
                        }
                    }
                    ctx->S32[2] = ((int) (ctx->S64[3] < 7L?1L:0L));
                    bool branch66 = ctx->U64[2] != ctx->U64[0];
                    ctx->S32[4] = 3;
                    if (!branch66) {
                        // For 18, the tests against 6, 7 and 18 all fail and 18 < 18 is false, so
                        // register 4 takes the 1 held in register 3. For 25, 18 < 25 is true, so
                        // the 2 stays.
                        ctx->S32[2] = ((int) (ctx->S64[3] < 18L?1L:0L));
                        bool branch67 = ctx->U64[2] != ctx->U64[0];
                        ctx->U64[4] = ctx->U64[0] + ctx->U64[0];
                        if (!branch67) {
                            ctx->S32[2] = 18;
                            ctx->S32[4] = 2;
                            ctx->S32[2] = ((int) (ctx->S64[2] < ctx->S64[3] ? 1 : 0));
                            ctx->S32[3] = 1;
                            if (ctx->U64[2] == 0ul) {
                                ctx->U64[4] = ctx->U64[3];
                            }
                        }
                    }
                    L0: ;
                    // Nothing is written when the new value equals offset 64. Otherwise it is
                    // stored there and sub_00248940 is called with 136 and 0; register 5 is
                    // cleared only after the comparison has read it.
                    bool branch68 = ctx->U64[4] == ctx->U64[5];
                    ctx->U64[5] = ctx->U64[0] + ctx->U64[0];
                    if (!branch68) {
                        Ps2Memory.Write16(ctx, ram, ((uint) (ctx->U32[16] + 64u)), ((ushort) (ctx->U32[4])));
                        ctx->U64[31] = (ulong) 1968624;
                        ctx->S32[4] = 136;
                        sub_00248940(ctx, ram);
                    }
                    ctx->Vec[16] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 32u)));
                }
                ctx->Vec[17] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 16u)));
                ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ((uint) (ctx->U32[29])));
                ctx->S32[29] = ctx->S32[29] + 48;
                RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
        }
        /// <summary>
        /// Function at 0x001E0A08. Stack frame: -64 bytes.
        /// </summary>
        public static unsafe void sub_001E0A08(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E0A08, ctx, ram)) return;

                // Saves registers 16, 17 and 18 and the return address in a 64-byte frame.
                ctx->S32[29] = ctx->S32[29] + -64;
                Ps2Memory.Write128(ctx, ram, ((uint) (ctx->U32[29] + 48u)), ctx->Vec[16]);
                Ps2Memory.Write128(ctx, ram, ((uint) (ctx->U32[29] + 32u)), ctx->Vec[17]);
                Ps2Memory.Write128(ctx, ram, ((uint) (ctx->U32[29] + 16u)), ctx->Vec[18]);
                Ps2Memory.Write64(ctx, ram, ((uint) (ctx->U32[29])), ctx->U64[31]);
                // The loop only runs when the signed halfword at offset 138 is zero; otherwise the
                // routine restores the saved registers and returns.
                ctx->S32[2] = ((int) ((short) (Ps2Memory.Read16(ctx, ram, ((uint) (ctx->U32[4] + 138u))))));
                bool branch69 = ctx->U64[2] != ctx->U64[0];
                // Register 16 is restored here, while it is still unchanged, because the early
                // exits jump to a restore sequence that leaves it out.
                ctx->Vec[16] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 48u)));
                if (!branch69) {
                    ctx->S32[2] = 5308416;
                    // Register 18 holds the word at 5308416 - 22908 = 5285508. It is passed in
                    // register 4 to both sub_00255890 and sub_00255750, and a zero word skips the
                    // loop.
                    ctx->S32[18] = ((int) (Ps2Memory.Read32(ctx, ram, ((uint) (ctx->U32[2] + 4294944388u)))));
                    bool branch70 = ctx->U64[18] == ctx->U64[0];
                    ctx->U64[17] = ctx->U64[0] + ctx->U64[0];
                    if (!branch70) {
                        // The loop enters at L1, so the bound is fetched before the first item,
                        // starting with index 0 in register 17.
                        goto L1;
                        L0: ;
                        ctx->U64[31] = (ulong) 1968712;
                        ctx->U64[5] = ctx->U64[17] + ctx->U64[0];
                        // sub_00255750 is given the list word and the index, and its result is
                        // kept in register 16. A zero result only advances the index.
                        sub_00255750(ctx, ram);
                        ctx->U64[16] = ctx->U64[2] + ctx->U64[0];
                        bool branch71 = ctx->U64[16] == ctx->U64[0];
                        ctx->S32[4] = ((int) (ctx->U32[16] + 132u));
                        if (!branch71) {
                            ctx->U64[31] = (ulong) 1968732;
                            ctx->S32[5] = 41;
                            // For a non-zero item, sub_00215868 gets the item address plus 132 and
                            // 41. The signed halfword at the address it returns is compared with
                            // the signed halfword at offset 36 of the block whose address is the
                            // item's word at 232.
                            sub_00215868(ctx, ram);
                            ctx->S32[3] = ((int) (Ps2Memory.Read32(ctx, ram, ((uint) (ctx->U32[16] + 232u)))));
                            ctx->S32[4] = ((int) ((short) (Ps2Memory.Read16(ctx, ram, ((uint) (ctx->U32[2]))))));
                            ctx->S32[2] = ((int) ((short) (Ps2Memory.Read16(ctx, ram, ((uint) (ctx->U32[3] + 36u))))));
                            ctx->S32[4] = ((int) (ctx->S64[4] < ctx->S64[2]?1L:0L));
                            bool branch72 = ctx->U64[4] != ctx->U64[0];
                            // When the first halfword is smaller, the item is skipped; otherwise
                            // sub_0020FDB8 runs on the item. Both paths add 1 to the index before
                            // L1.
                            if (branch72) {
                                ctx->S32[17] = ctx->S32[17] + 1;
                                goto L1;
                            }
                            ctx->U64[31] = (ulong) 1968764;
                            ctx->U64[4] = ctx->U64[16] + ctx->U64[0];
                            sub_0020FDB8(ctx, ram);
                        }
                        ctx->S32[17] = ctx->S32[17] + 1;
                        L1: ;
                        ctx->U64[31] = (ulong) 1968776;
                        ctx->U64[4] = ctx->U64[18] + ctx->U64[0];
                        sub_00255890(ctx, ram);
                        // The loop continues while the index is not greater than the value
                        // sub_00255890 returns, and the bound is re-read on every pass. A return
                        // of 2 visits indices 0, 1 and 2 and stops at 3.
                        ctx->S32[2] = ((int) (ctx->S64[2] < ctx->S64[17]?1L:0L));
                        bool branch73 = ctx->U64[2] == ctx->U64[0];
                        if (branch73) {
                            ctx->U64[4] = ctx->U64[18] + ctx->U64[0];
                            goto L0;
                        }
                        // Register 16 was reused as the item pointer, so it is restored here
                        // before the shared restore below.
                        ctx->Vec[16] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 48u)));
                    }
                }
                ctx->Vec[17] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 32u)));
                ctx->Vec[18] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 16u)));
                ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ((uint) (ctx->U32[29])));
                ctx->S32[29] = ctx->S32[29] + 64;
                RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
        }
        /// <summary>
        /// Function at 0x001E0AB0. Stack frame: -112 bytes.
        /// </summary>
        public static unsafe void sub_001E0AB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E0AB0, ctx, ram)) return;

                // The 112-byte frame keeps registers 16 and 17 at offsets 96 and 80 and the return
                // address at 64. Offsets 0 to 63 are a scratch area whose address is passed in
                // registers 4 and 5 below.
                ctx->S32[29] = ctx->S32[29] + -112;
                Ps2Memory.Write128(ctx, ram, ((uint) (ctx->U32[29] + 96u)), ctx->Vec[16]);
                Ps2Memory.Write128(ctx, ram, ((uint) (ctx->U32[29] + 80u)), ctx->Vec[17]);
                // Register 16 holds the new value from register 5 and register 17 the structure
                // from register 4; a zero new value skips everything.
                ctx->U64[16] = ctx->U64[5] + ctx->U64[0];
                Ps2Memory.Write64(ctx, ram, ((uint) (ctx->U32[29] + 64u)), ctx->U64[31]);
                bool branch74 = ctx->U64[16] == ctx->U64[0];
                ctx->U64[17] = ctx->U64[4] + ctx->U64[0];
                if (!branch74) {
                    ctx->S32[2] = ((int) (Ps2Memory.Read32(ctx, ram, ((uint) (ctx->U32[17] + 192u)))));
                    // If the new value equals the word at offset 192, register 16 is restored and
                    // control jumps to L0, past the shared restore, changing nothing.
                    if (ctx->U64[16] == ctx->U64[2]) {
                        ctx->Vec[16] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 96u)));
                        goto L0;
                    }
                    // A non-zero old value is first handed to sub_001E0B68, with the structure and
                    // the new value still in registers 4 and 5, before offset 192 is overwritten.
                    if (ctx->U64[2] == ctx->U64[0]) {
                        Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[17] + 192u)), ctx->U32[16]);
                    } else {
                        ctx->U64[31] = (ulong) 1968872;
                        sub_001E0B68(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ((uint) (ctx->U32[17] + 192u)), ctx->U32[16]);
                    }
                    // Three rounds follow. sub_003D6990 gets the scratch area in register 4, an
                    // address in register 5 (4915200 + 26224 = 4941424, then 4941440, then
                    // 4941456) and the value from offset 192 in register 6. sub_00411420 then gets
                    // 5802560 and the scratch area.
                    ctx->S32[5] = 4915200;
                    ctx->U64[4] = ctx->U64[29] + ctx->U64[0];
                    ctx->U64[6] = ctx->U64[16] + ctx->U64[0];
                    ctx->U64[31] = (ulong) 1968896;
                    ctx->S32[5] = ctx->S32[5] + 26224;
                    sub_003D6990(ctx, ram);
                    // From here register 16 holds 5832704 - 30144 = 5802560 for all three
                    // sub_00411420 calls. The new value is no longer in it, so the later value
                    // arguments are read back from offset 192.
                    ctx->S32[16] = 5832704;
                    ctx->U64[5] = ctx->U64[29] + ctx->U64[0];
                    ctx->S32[16] = ctx->S32[16] + -30144;
                    ctx->U64[31] = (ulong) 1968916;
                    ctx->U64[4] = ctx->U64[16] + ctx->U64[0];
                    sub_00411420(ctx, ram);
                    ctx->S32[6] = ((int) (Ps2Memory.Read32(ctx, ram, ((uint) (ctx->U32[17] + 192u)))));
                    ctx->S32[5] = 4915200;
                    ctx->U64[4] = ctx->U64[29] + ctx->U64[0];
                    ctx->U64[31] = (ulong) 1968936;
                    ctx->S32[5] = ctx->S32[5] + 26240;
                    sub_003D6990(ctx, ram);
                    ctx->U64[5] = ctx->U64[29] + ctx->U64[0];
                    ctx->U64[31] = (ulong) 1968948;
                    ctx->U64[4] = ctx->U64[16] + ctx->U64[0];
                    sub_00411420(ctx, ram);
                    ctx->S32[6] = ((int) (Ps2Memory.Read32(ctx, ram, ((uint) (ctx->U32[17] + 192u)))));
                    ctx->S32[5] = 4915200;
                    ctx->S32[5] = ctx->S32[5] + 26256;
                    ctx->U64[31] = (ulong) 1968968;
                    ctx->U64[4] = ctx->U64[29] + ctx->U64[0];
                    sub_003D6990(ctx, ram);
                    ctx->U64[4] = ctx->U64[16] + ctx->U64[0];
                    ctx->U64[31] = (ulong) 1968980;
                    ctx->U64[5] = ctx->U64[29] + ctx->U64[0];
                    sub_00411420(ctx, ram);
                }
                // Register 16 is restored on the normal path; the equal-value path restored it
                // already and enters at L0.
                ctx->Vec[16] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 96u)));
                L0: ;
                ctx->Vec[17] = Ps2Memory.Read128(ctx, ram, ((uint) (ctx->U32[29] + 80u)));
                ctx->U64[31] = Ps2Memory.Read64(ctx, ram, ((uint) (ctx->U32[29] + 64u)));
                ctx->S32[29] = ctx->S32[29] + 112;
                RuntimeDispatcher.OnReturn(ctx, ctx->U32[31]);
        }
    }
}
