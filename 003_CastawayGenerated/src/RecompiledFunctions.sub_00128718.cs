/*
 * Counts down four byte counters at offsets 29, 28, 26 and 24 of the structure whose address is
 * stored at offset 672 of the first argument, and rewrites counters from call results when they
 * expire. A nonzero byte at +29 is only decremented; otherwise +28, +26 and +24 are tried in
 * order, and the first nonzero one is decremented (the one at +24 is only passed on) before the
 * bytes above it are reloaded through indirect calls. Each call takes its target from a table
 * whose address sits at structure+32: a signed 16-bit value at table+N is added to the structure
 * address to form argument register 4, and the 32-bit address at table+N+4 is called. Register 2
 * returns 0 only when all four counters were zero, otherwise 1.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works only through ctx registers and ram: register 4 brings the argument in, register 2
    /// carries the result out, register 29 is the stack pointer and register 0 is read wherever a
    /// zero is needed.
    /// </summary>
    public static unsafe void sub_00128718(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns at once, before any frame is built or
        // register is changed.
        if (RuntimeDispatcher.CheckEntry(1214232u, ctx, ram)) return;
        // Opens a 64-byte frame; registers 16, 17, 18 and 31 are saved into it because this method
        // overwrites them and must give the caller back their old values.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        // Keeps the first argument in register 18, which the frame saves and restores, so it is
        // still available after every indirect call below.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 6 holds the structure address read from argument+672; the +24 branch below
        // still relies on it, since no path to there changes register 6.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6) + 29u)));
        // The zero test uses the byte before the decrement; a zero byte is never written back, so
        // it cannot wrap to 255.
        bool firstEmpty = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(3, (ctx->GetS32(3) + -1));
        // Example: +29 holds 3, so 2 is stored back and the method returns 1 without touching the
        // other counters.
        if (!firstEmpty) {
            ctx->SetS32(2, 1);
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(6) + 29u), ctx->GetU8(3));
        } else {
            // The byte at +29 is zero here, so the byte at +28 decides the next step.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6) + 28u)));
            bool secondEmpty = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            // A nonzero +28 is decremented and then only +29 is reloaded, through the block
            // guarded by this flag.
            bool refreshFirst = !secondEmpty;
            if (!secondEmpty) {
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(6) + 28u), ctx->GetU8(2));
            } else {
                // Both +29 and +28 are zero; the byte at +26 is tested next.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6) + 26u)));
                bool thirdEmpty = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                if (!thirdEmpty) {
                    // Decrementing +26 starts a full reload of +25, +27, +28 and +29, in that
                    // order.
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(6) + 26u), ctx->GetU8(2));
                    // The structure address is reread from argument+672 before every call instead
                    // of being kept in a register the callee could change.
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u))));
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 26u)));
                    // Table entry 424/428: the signed 16-bit value adjusts the structure address
                    // passed in register 4, register 5 carries the byte just stored at +26, and
                    // register 2 holds the target.
                    ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 424u))))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 428u))));
                    // Register 31 gets a distinct constant before each call; it is the only
                    // setting of register 31 between the save and the restore.
                    ctx->SetU64(31, 1214392u);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    // Only the low byte of the call result is stored, so results above 255 are cut
                    // to their low eight bits.
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 25u), ctx->GetU8(2));
                    ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u))));
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 26u)));
                    // Table entry 432/436 is called the same way, again with the +26 byte in
                    // register 5, and its result fills +27.
                    ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 432u))))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 436u))));
                    ctx->SetU64(31, 1214424u);
                    ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 27u), ctx->GetU8(2));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32u))));
                    // Register 16 keeps the target address +28 across the calls so the final byte
                    // store knows where to write.
                    ctx->SetS32(16, (ctx->GetS32(4) + 28));
                    ctx->SetS32(5, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 248u))))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 252u))));
                    ctx->SetU64(31, 1214456u);
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    // Double-call rule used for +28, +29 and +26: if the first result minus one is
                    // negative the byte becomes 0, otherwise the same entry is called again and
                    // its result minus one is stored. Example: 5 then 5 stores 4; 0 stores 0.
                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    if ((ctx->GetS64(2) < 0L)) {
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    } else {
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32u))));
                        ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 248u))))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 252u))));
                        ctx->SetU64(31, 1214492u);
                        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                        ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    }
                    // Writes the reloaded +28 byte, then hands over to the +29 reload by setting
                    // the flag.
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16)), ctx->GetU8(2));
                    refreshFirst = true;
                }
            }
            // finalStep marks that the +29 entry must be called a second time; storeResult marks
            // that register 2 must be written to the address in register 16 and the method must
            // return 1.
            bool finalStep = false;
            bool storeResult = false;
            if (refreshFirst) {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32u))));
                // Register 16 now points at +29, the byte this block reloads through table entry
                // 256/260.
                ctx->SetS32(16, (ctx->GetS32(4) + 29));
                ctx->SetS32(5, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 256u))))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 260u))));
                ctx->SetU64(31, 1214328u);
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                // A non-negative first result needs the repeat call, which runs in the finalStep
                // block further down using the structure address placed in register 5.
                if (!(ctx->GetS64(2) < 0L)) {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                    finalStep = true;
                } else {
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                storeResult = true;
            } else {
                // All of +29, +28 and +26 were zero; the byte at +24 is the last one tested.
                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6) + 24u)));
                bool fourthEmpty = (ctx->GetU64(5) == ctx->GetU64(0));
                ctx->SetS32(5, (ctx->GetS32(5) + -1));
                // All four counters were zero: register 2 is cleared, nothing is stored, and the
                // method returns 0.
                if (fourthEmpty) {
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                } else {
                    // The decremented +24 value, masked to 0–255, goes as register 5 to entry
                    // 96/100; it is not written back to +24 here.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 32u))));
                    ctx->SetU64(5, (ctx->GetU64(5) & 255u));
                    ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 96u))))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 100u))));
                    ctx->SetU64(31, 1214540u);
                    ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    // Entry 104/108 is called next, with the reread structure address left in
                    // register 5; its result picks the entry used to reload +26.
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32u))));
                    ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 104u))))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 108u))));
                    ctx->SetU64(31, 1214564u);
                    ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    ctx->SetS32(3, 28);
                    // A result equal to 28 selects table entry 224/228 with register 5 cleared;
                    // any other result selects 240/244, with register 5 holding that entry's
                    // 16-bit adjustment value.
                    bool notFull = (ctx->GetU64(2) != ctx->GetU64(3));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                    bool clearResult = false;
                    if (!notFull) {
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32u))));
                        // Register 16 points at +26, the byte both branches reload with the
                        // double-call rule.
                        ctx->SetS32(16, (ctx->GetS32(4) + 26));
                        ctx->SetS32(6, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 224u))))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 228u))));
                        ctx->SetU64(31, 1214604u);
                        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(6)));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                        ctx->SetS32(2, (ctx->GetS32(2) + -1));
                        bool negative = (ctx->GetS64(2) < 0L);
                        // Register 5 is cleared again because the call may have changed it, and
                        // the repeat call at entry 224/228 needs it zero.
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (negative) {
                            // A negative first result leaves clearResult set, which later forces 0
                            // into register 2 before the +26 store.
                            clearResult = true;
                        } else {
                            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 32u))));
                            ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 224u))))));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 228u))));
                            ctx->SetU64(31, 1214640u);
                            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                            ctx->SetS32(2, (ctx->GetS32(2) + -1));
                        }
                    } else {
                        // Same double-call rule as the other branch, using entry 240/244 and
                        // storing 0 directly when the first result minus one is negative.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32u))));
                        ctx->SetS32(16, (ctx->GetS32(4) + 26));
                        ctx->SetS32(5, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 240u))))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 244u))));
                        ctx->SetU64(31, 1214672u);
                        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                        ctx->SetS32(2, (ctx->GetS32(2) + -1));
                        if ((ctx->GetS64(2) < 0L)) {
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        } else {
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32u))));
                            ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 240u))))));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 244u))));
                            ctx->SetU64(31, 1214708u);
                            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                            ctx->SetS32(2, (ctx->GetS32(2) + -1));
                        }
                    }
                    if (clearResult) {
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    // Stores the new +26 byte, then repeats the same +25, +27, +28 and +29 reload
                    // sequence used after +26 was decremented.
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16)), ctx->GetU8(2));
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u))));
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 26u)));
                    ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 424u))))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 428u))));
                    ctx->SetU64(31, 1214752u);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    // Entry 424/428 receives the freshly stored +26 byte in register 5, as in the
                    // earlier sequence.
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 25u), ctx->GetU8(2));
                    ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u))));
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 26u)));
                    ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 432u))))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 436u))));
                    ctx->SetU64(31, 1214784u);
                    ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 27u), ctx->GetU8(2));
                    // Register 16 is pointed at +28 before the call because it must survive until
                    // the store below.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32u))));
                    ctx->SetS32(16, (ctx->GetS32(4) + 28));
                    ctx->SetS32(5, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 248u))))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 252u))));
                    ctx->SetU64(31, 1214816u);
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    if ((ctx->GetS64(2) < 0L)) {
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0))); } else {
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32u))));
                        ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 248u))))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 252u))));
                        ctx->SetU64(31, 1214852u);
                        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                        ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    }
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16)), ctx->GetU8(2));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32u))));
                    // Register 16 is pointed at +29 before the call; the final store, in this
                    // block or in the storeResult block, writes there.
                    ctx->SetS32(16, (ctx->GetS32(4) + 29));
                    ctx->SetS32(5, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 256u))))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 260u))));
                    ctx->SetU64(31, 1214888u);
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    if ((ctx->GetS64(2) < 0L)) {
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    } else {
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 672u))));
                        finalStep = true;
                    }
                    storeResult = true;
                }
            }
            // Second call to entry 256/260 for +29, reached only when the first result minus one
            // was non-negative; register 5 holds the structure address read just before.
            if (finalStep) {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32u))));
                ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 256u))))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 260u))));
                ctx->SetU64(31, 1214924u);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
            }
            // Writes the reloaded +29 byte and reports 1; paths that leave storeResult false have
            // already set register 2.
            if (storeResult) {
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16)), ctx->GetU8(2));
                ctx->SetS32(2, 1);
            }
        }
        // Restores registers 16, 17, 18 and 31 from the frame before closing it; every path that
        // passed the entry check ends here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        // Leaves through OnReturn with the restored register 31 value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
