/*
 * Runs one guest routine with register 29 as the stack pointer and returns a byte address in
 * register 2. It copies incoming registers 4 to 8 into 16 to 20 and may push the register-6 object
 * onto a list at offsets 36 and 44 of the register-4 structure. It then calls sub_00367848 and
 * scans bytes from register 18, dispatching each through an address table that receives a block at
 * the stack pointer. The scan stops on a handler flag, a stop flag, a length limit or a zero byte.
 * Cleanup trims the list counted at offset 0 back toward a mark at offset 88, undoes the push and
 * may call sub_003B35D8.
 */
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    /// <summary>
    /// Inputs arrive in registers 4 through 8. Register 0 is read as zero throughout, so adding it
    /// is a plain register copy.
    /// </summary>
    public static unsafe void sub_0036A028(Castaway.Core.CpuContext* ctx, byte* ram) {
        // Try to transfer control to existing recompiled code
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3579944, ctx, ram)) {
            return;
        }
        // Reserves a 208-byte frame: the 128-bit saves fill offsets 64 to 192 and register 31 goes
        // at 48, leaving the low offsets for the local scan block and the saved mark at 32.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // Register 2 is set to -1 only for the push test; the interleaved saves and copies do not
        // touch it.
        ctx->SetS32(2, -1);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
        // Incoming registers 4, 6, 5, 7 and 8 move into 16, 17, 18, 19 and 20 so they survive the
        // calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(22));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(23));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(30));
        // The push happens only when register 19 equals exactly -1; any other value, including
        // other negatives, skips it.
        bool skipPush = !(ctx->GetU64(19) == ctx->GetU64(2));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        if (!skipPush) {
            // Reads the list count at offset 36 and base at offset 44, stores register 17 at base
            // + count*4, then writes count + 1 back. Example: count 3 at base B stores at B+12 and
            // leaves count 4.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
            ctx->SetS32(6, 5111808);
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(5, ctx->GetS32(5) + -5064);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(17));
            ctx->SetS32(6, ctx->GetS32(6) + -6984);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(3));
            ctx->SetS32(7, 120);
            // Calls through the pushed object. A table pointer at its offset 8 supplies a signed
            // 16-bit adjustment at +8 and a code address at +12, and the object pointer plus that
            // adjustment goes in register 4.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint pushTarget = ctx->GetU32(3);
            // Register 31 receives the guest return address before each call, here and at every
            // call below.
            ctx->SetU64(31, 3580084);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(pushTarget, ctx, ram);
        }
        // Sets up the sub_00367848 arguments. Registers 4 and 5 copy 16 and 17 and register 6 is
        // zero. Register 7 is an address built by three additions, registers 8 and 9 are one, and
        // register 10 is zero.
        ctx->SetS32(7, 5439488);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(7) + -21480);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Builds the block that byte handlers receive in register 5. Offset 0 is the cursor,
        // starting at register 18, and offset 4 is the register-17 object. Offsets 8 and 12 hold
        // an object and a marker address, both zero here. Offset 16 gets the sub_00367848 result,
        // 20 a stop flag and 24 register 20.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(17));
        ctx->SetS32(7, ctx->GetS32(7) + 640);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
        ctx->SetS32(8, 1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
        ctx->SetS32(9, 1);
        ctx->SetU64(31, 3580140);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00367848(ctx, ram);
        // The old offset-88 value is kept at frame offset 32, and offset 88 is overwritten with
        // the current count from offset 0. This gives the cleanup its mark; offset 88 gets the
        // saved value back on every exit path.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(3));
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(20));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(3));
        // Scanning runs only when offset 84 of the register-16 structure is zero on entry.
        // Otherwise scanExit stays 0 and cleanup runs directly.
        bool hasPending = !(ctx->GetU64(4) == ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
        int scanExit = 0;
        if (!hasPending) {
            // These addresses stay fixed for the loop: register 21 is the base of the per-byte
            // handler table, indexed by byte value times four.
            ctx->SetS32(2, 4849664);
            ctx->SetS32(22, 5111808);
            ctx->SetS32(21, ctx->GetS32(2) + -8200);
            ctx->SetS32(17, 5111808);
            ctx->SetS32(30, 5439488);
            ctx->SetS32(20, 5111808);
            ctx->SetS32(23, 5111808);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            bool keepScanning;
            do {
                // A zero marker at offset 12 disables the marker check; a nonzero one is compared
                // with the cursor at offset 0.
                bool noMarker = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!noMarker) {
                    bool notAtMarker = !(ctx->GetU64(2) == ctx->GetU64(3));
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!notAtMarker) {
                        // When the cursor reaches the marker, the object at offset 8 is called
                        // through table slot +16/+20. Offsets 8 and 12 are then cleared, so that
                        // call happens once per marker.
                        ctx->SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                        ctx->SetS32(5, ctx->GetS32(22) + -4504);
                        ctx->SetS32(6, ctx->GetS32(17) + -6008);
                        ctx->SetS32(7, 2983);
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
                        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                        uint markerTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 3580260);
                        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(markerTarget, ctx, ram);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    }
                } else {
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                // The byte under the cursor is fetched and the advanced cursor stored before the
                // stop flag at offset 20 is tested. A stop therefore still counts that byte as
                // consumed without dispatching it.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                ctx->SetZ32(4, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                bool stopRequested = !(ctx->GetU64(2) == ctx->GetU64(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                if (stopRequested) {
                    break;
                }
                // A negative register 19 means no length limit. Otherwise the scan ends with
                // scanExit 2 once bytes consumed exceed the limit. Example: start 1000, limit 3:
                // the fourth byte leaves the cursor at 1004, 4 consumed, and 3 < 4 exits
                // undispatched.
                bool unlimited = ctx->GetS64(19) < 0L;
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(18));
                if (!unlimited) {
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        scanExit = 2;
                        break;
                    }
                }
                bool notEnd = !(ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
                if (!notEnd) {
                    // A zero byte ends the scan. Without a limit it breaks with scanExit 0. With a
                    // limit it appends the word at a fixed global address to the list at offset 8,
                    // counted at offset 0, and sets scanExit 3.
                    bool unlimitedAtEnd = ctx->GetS64(19) < 0L;
                    ctx->SetS32(5, ctx->GetS32(20) + -6480);
                    if (unlimitedAtEnd) {
                        break;
                    }
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    ctx->SetS32(6, ctx->GetS32(23) + -6424);
                    ctx->SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) - 21524));
                    ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
                    ctx->SetS32(7, 138);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                    scanExit = 3;
                    break;
                }
                // A nonzero byte has its handler read from register 21 + byte*4 and called with
                // the register-16 structure and the local block. Example: byte 7 reads the entry
                // at offset 28.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                uint handlerTarget = ctx->GetU32(3);
                ctx->SetU64(31, 3580392);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Castaway.Core.RuntimeDispatcher.CallIndirect(handlerTarget, ctx, ram);
                // A handler ends the scan by leaving offset 84 nonzero. The marker at offset 12 is
                // reread for the next pass.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
                keepScanning = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            } while (keepScanning);
        }
        // When the limit is exceeded, the same global value is appended and registers 5, 6 and 7
        // get the values the zero-byte path loads. Both exits therefore reach the shared call
        // below in the same state.
        if (scanExit == 2) {
            ctx->SetS32(4, 5439488);
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) - 21524));
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
            ctx->SetS32(6, 5111808);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            ctx->SetS32(5, ctx->GetS32(5) + -6480);
            ctx->SetS32(6, ctx->GetS32(6) + -6424);
            ctx->SetS32(7, 138);
        }
        // For exits 2 and 3, register 8 still holds the appended value, which is called through
        // its table slot +8/+12 like the initial push.
        if (scanExit != 0) {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint endPushTarget = ctx->GetU32(3);
            ctx->SetU64(31, 3580612);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(endPushTarget, ctx, ram);
        }
        // Cleanup compares the count at offset 0 with the mark at offset 88. Stage 7 means the
        // count is not above the mark and nothing is popped. Otherwise entries above the mark are
        // visited, one fewer when register 19 is non-negative.
        bool countUnlimited = ctx->GetS64(19) < 0L;
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        int stage;
        if (!countUnlimited) {
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0));
            bool nothingNew = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(4));
            if (nothingNew) {
                stage = 7;
            } else {
                ctx->SetS32(18, ctx->GetS32(2) + -1);
                // Stage 8 skips the popping and the count write. The test count < count - mark - 1
                // holds, barring 32-bit wraparound, only when the mark is below -1.
                ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(18) ? 1 : 0));
                bool overrun = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                if (overrun) {
                    stage = 8;
                } else {
                    // With a pop total of zero or less, stage 5 still rewrites the count as count
                    // minus register 18. A total of zero leaves the count unchanged.
                    bool noneToPop = ctx->GetS64(18) <= 0L;
                    ctx->SetS32(17, 1);
                    if (noneToPop) {
                        stage = 5;
                    } else {
                        ctx->SetS32(21, 5111808);
                        ctx->SetS32(20, 5111808);
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        bool morePops;
                        // Each pass calls the entry at base + (count - k)*4, k = 1, 2, and so on,
                        // through slot +16/+20, stopping after k reaches register 18. Example:
                        // count 10, mark 6 gives register 18 = 3, so indices 9, 8 and 7 are called
                        // and the count becomes 7.
                        do {
                            ctx->SetS32(5, ctx->GetS32(21) + -6224);
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                            ctx->SetS32(6, ctx->GetS32(20) + -6424);
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
                            ctx->SetS32(7, 180);
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(9, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8));
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                            ctx->SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                            uint popTarget = ctx->GetU32(8);
                            ctx->SetU64(31, 3580520);
                            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(popTarget, ctx, ram);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(17) ? 1 : 0));
                            morePops = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        } while (morePops);
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                        stage = 6;
                    }
                }
            }
        } else {
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0));
            bool nothingNew = ctx->GetU64(2) == ctx->GetU64(0);
            // Without a limit every entry above the mark is visited. Count 10 and mark 6 give four
            // calls, indices 9 to 6, and a final count of 6.
            ctx->SetS32(18, ctx->GetS32(3) - ctx->GetS32(4));
            if (nothingNew) {
                stage = 7;
            } else {
                // Here overrun means count < count - mark, which barring wraparound holds only for
                // a negative mark.
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(18) ? 1 : 0));
                bool overrun = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                if (overrun) {
                    stage = 8;
                } else {
                    bool noneToPop = ctx->GetS64(18) <= 0L;
                    ctx->SetS32(17, 1);
                    if (!noneToPop) {
                        ctx->SetS32(21, 5111808);
                        ctx->SetS32(20, 5111808);
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        while (true) {
                            ctx->SetS32(5, ctx->GetS32(21) + -6224);
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                            ctx->SetS32(6, ctx->GetS32(20) + -6424);
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
                            ctx->SetS32(7, 180);
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(9, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8));
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                            ctx->SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                            uint popTarget = ctx->GetU32(8);
                            ctx->SetU64(31, 3580728);
                            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(popTarget, ctx, ram);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(17) ? 1 : 0));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                break;
                            }
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        }
                    }
                    stage = 5;
                }
            }
        }
        // The stages fall through. Stage 5 computes the new count, stages 5 and 6 store it, and
        // stages up to 7 reload the saved mark. Every stage, 8 included, then writes register 2 to
        // offset 88, restoring its entry value.
        if (stage == 5) {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
        }
        if (stage <= 6) {
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        }
        if (stage <= 7) {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(2));
        ctx->SetS32(2, -1);
        // When the initial push happened, the top entry of the offset-44 list, at base + count*4 -
        // 4, is called through slot +16/+20. The count at offset 36 then drops by one, undoing the
        // push.
        if (!(ctx->GetU64(19) == ctx->GetU64(2))) {
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        } else {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
            ctx->SetS32(6, 5111808);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(5, ctx->GetS32(5) + -7024);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(6, ctx->GetS32(6) + -6984);
            ctx->SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 4));
            ctx->SetS32(7, 126);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            uint popEntryTarget = ctx->GetU32(3);
            ctx->SetU64(31, 3580832);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(popEntryTarget, ctx, ram);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(2));
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        // Register 3 becomes 1 when the count at offset 0 is zero, or when it is one and the sole
        // entry equals the global value appended on scan exit. In every other case it stays zero.
        bool stackNotEmpty = !(ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!stackNotEmpty) {
            ctx->SetS32(3, 1);
        } else {
            ctx->SetS32(2, 1);
            if (ctx->GetU64(6) == ctx->GetU64(2)) {
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->SetS32(3, 5439488);
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 21524));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                // The XOR is zero only when the first entry matches that global value, so any
                // mismatch clears register 3.
                ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(4));
                if (ctx->GetU64(2) != 0ul) {
                    ctx->SetU64(3, ctx->GetU64(0));
                }
            }
        }
        bool notDone = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        // A global pointer is loaded into register 4, and sub_003B35D8 runs only when the word at
        // its offset 4 is nonzero.
        if (!notDone) {
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 8332));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            bool noCallback = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 2 takes the cursor from offset 0 on every path, after the call where one
            // happens. The routine thus returns the address past the last byte read, or the
            // starting register 18 value when no scan ran.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!noCallback) {
                ctx->SetU64(31, 3580936);
                sub_003B35D8(ctx, ram);
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
        } else {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        // Restores the prologue's registers from the same offsets, then releases the 208-byte
        // frame before handing the return address to the dispatcher.
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
