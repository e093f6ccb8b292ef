/*
 * Handles one record passed in register 5 according to the kind word at its start. A kind from 0
 * to 8 selects one of the labelled blocks below through a table of nine code addresses in emulated
 * memory. Each block calls helper routines on the record or on the object passed in register 4,
 * then leaves through the shared exit at L_43F768. Registers 16 to 19 and 31 are saved to a
 * 96-byte frame on entry and reloaded at that exit, so every block can keep values in them across
 * calls. Register 2 carries the result: 0 from the L_43F4F4 block and 1 from every other block
 * that reaches the exit.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 and 5 of ctx, and ram is the emulated memory that every
    /// Ps2Memory call reads and writes.
    /// </summary>
    public static unsafe void sub_0043F4A8(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the method before this code touches any register or
        // memory.
        if (RuntimeDispatcher.CheckEntry(0x43F4A8, ctx, ram)) return;
        // Reserves 96 bytes below the stack pointer in register 29. The slots from +16 to +80 hold
        // saved registers, and the word at +0 is a scratch slot used in the L_43F550 block.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Registers 16 to 19 are saved as full 128-bit values because the blocks below reuse them
        // across calls and the caller expects them back unchanged.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // From here on, register 17 holds the record (the argument in register 5) and register 18
        // holds the first argument. Adding register 0 only copies the value, since that register
        // reads as zero.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // A zero record pointer skips the dispatch entirely, and the method returns 1.
        bool argIsZero = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        if (!argIsZero) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // This is an unsigned compare, so only kinds 0 to 8 pass. For a larger kind, register
            // 2 stays 0 and control falls out to the line that returns 1.
            ctx->SetU64(2, ctx->GetU64(3) < 9UL ? 1UL : 0UL);
            bool indexOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            // This value is loaded before the range test takes effect, so register 2 holds it on
            // both paths; only the in-range path uses it as the table base.
            ctx->SetS32(2, 5242880);
            if (!indexOutOfRange) {
                // Table entries are 4 bytes wide. For kind 3 the offset is 3 << 2 = 12, and the
                // entry is read from 5242880 + 19056 + 12 = 5261948.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 19056);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // The table entry is matched against the nine block addresses. A value that
                // matches none is handed to JumpIndirect, and the method returns straight away
                // without reaching the shared exit.
                switch (ctx->GetU32(4)) {
                    case 0x43F4F4: goto L_43F4F4;
                    case 0x43F504: goto L_43F504;
                    case 0x43F550: goto L_43F550;
                    case 0x43F5EC: goto L_43F5EC;
                    case 0x43F620: goto L_43F620;
                    case 0x43F6C4: goto L_43F6C4;
                    case 0x43F744: goto L_43F744;
                    case 0x43F74C: goto L_43F74C;
                    case 0x43F75C: goto L_43F75C;
                }
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
                L_43F4F4:
                ctx->SetU64(31, 0x43F4FCUL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                // These flags are always 1, so each such jump is unconditional. The line between
                // the flag and its test still runs first; here it sets the result to 0.
                int branch1 = 1;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (branch1 != 0) goto L_43F768;
                L_43F504:
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                ctx->SetU64(31, 0x43F510UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003E2080(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x43F51CUL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003E2090(ctx, ram);
                // This is a signed compare of the first helper's result with the second's.
                // sub_003E1F98 runs only when the first is smaller, for example 2 against 5.
                ctx->SetU64(16, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(16) != ctx->GetU64(0)) {
                    ctx->SetU64(31, 0x43F530UL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003E1F98(ctx, ram);
                }
                ctx->SetU64(31, 0x43F538UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                ctx->SetU64(31, 0x43F540UL);
                // The result of sub_003BF780 in register 2 becomes the argument to sub_003C0040.
                sub_003BF780(ctx, ram);
                ctx->SetU64(31, 0x43F548UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0040(ctx, ram);
                int branch2 = 1;
                ctx->SetS32(2, 1);
                if (branch2 != 0) goto L_43F768;
                L_43F550:
                ctx->SetU64(31, 0x43F558UL);
                // Register 16 is set to the first argument plus 4 and copied to register 19. This
                // keeps the same address available for the second sub_003DF2E8 call after the
                // record has been handled.
                ctx->SetS32(16, ctx->GetS32(18) + 4);
                sub_003BF780(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x43F564UL);
                ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0040(ctx, ram);
                ctx->SetU64(31, 0x43F56CUL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF2E8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                // When record+4 is zero, the sub_0040DBC0 and sub_0043F788 calls are skipped and
                // only the link word at +24 is loaded.
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                } else {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    ctx->SetU64(31, 0x43F584UL);
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    // Receives record+4, record+8 and the address of the frame's scratch word. A
                    // nonzero result skips sub_0043F788.
                    sub_0040DBC0(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    } else {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                        ctx->SetU64(31, 0x43F5A8UL);
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                        // Receives the first argument plus the record words at +4 through +20 in
                        // registers 5 to 9. Its result is then stored in the scratch word at the
                        // frame base.
                        sub_0043F788(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    }
                }
                // A nonzero word at record+24 is used as a pointer: record+8 is copied to its +4,
                // record+20 to its +8, and 1 is written to its first word.
                bool linkIsZero = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, 1);
                if (!linkIsZero) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                }
                ctx->SetU64(31, 0x43F5DCUL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // The record goes to sub_003C0480 between the two sub_003DF2E8 calls, which both
                // receive the same address from register 19.
                sub_003C0480(ctx, ram);
                ctx->SetU64(31, 0x43F5E4UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003DF2E8(ctx, ram);
                int branch3 = 1;
                ctx->SetS32(2, 1);
                if (branch3 != 0) goto L_43F768;
                L_43F5EC:
                ctx->SetS32(16, ctx->GetS32(18) + 4);
                ctx->SetU64(31, 0x43F5F8UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF2E8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                // sub_0040DD78 receives record+4, record+8 and the constant 1, and the two
                // sub_003DF2E8 calls on either side use the same address.
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 0x43F608UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                sub_0040DD78(ctx, ram);
                ctx->SetU64(31, 0x43F610UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                ctx->SetU64(31, 0x43F618UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DF2E8(ctx, ram);
                int branch4 = 1;
                ctx->SetS32(2, 1);
                if (branch4 != 0) goto L_43F768;
                L_43F620:
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                if (ctx->GetU64(5) == ctx->GetU64(0)) {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                } else {
                    // Makes a call through a table found at word +3380 of the object at record+4.
                    // The signed 16-bit value at table+48 is added to the object pointer to form
                    // the first argument, the word at table+52 is the call target, and the result
                    // replaces record+12.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 3380));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
                    uint callTarget1 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x43F640UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget1, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                }
                // When the object at record+12 is zero, both calls below are skipped and control
                // goes straight to the flag test at record+32.
                bool objectIsZero = ctx->GetU64(7) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!objectIsZero) {
                    // Uses the same table scheme, starting from word +40 of the object. The first
                    // call uses the entry at +40/+44 with record+16 and 0 as further arguments;
                    // the second uses +24/+28 with record+28 and record+20, and its result is
                    // stored back into record+20.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                    uint callTarget2 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x43F668UL);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    uint callTarget3 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x43F688UL);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget3, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    bool linkIsZero2 = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(2));
                    if (!linkIsZero2) {
                        // Unlike the L_43F550 block, this clears link+4 to 0 before copying
                        // record+20 to link+8 and setting the link's first word to 1.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
                        ctx->SetS32(5, 1);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                    }
                }
                // A nonzero word at record+32 returns 1 at once. A zero word goes through
                // L_43F74C, which first calls sub_003C0480 on the record.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
                bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (flagSet) goto L_43F768;
                goto L_43F74C;
                // Repeats the second half of the block above without refreshing record+12. Its
                // second call uses the table entry at +32/+36 instead of +24/+28.
                L_43F6C4:
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                bool objectIsZero2 = ctx->GetU64(7) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!objectIsZero2) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                    uint callTarget4 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x43F6E8UL);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget4, ctx, ram);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                    uint callTarget5 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x43F708UL);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget5, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    bool linkIsZero3 = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(2));
                    if (!linkIsZero3) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
                        ctx->SetS32(5, 1);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
                bool flagSet2 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (flagSet2) goto L_43F768;
                goto L_43F74C;
                L_43F744:
                ctx->SetU64(31, 0x43F74CUL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                sub_004122F8(ctx, ram);
                L_43F74C:
                ctx->SetU64(31, 0x43F754UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                int branch5 = 1;
                ctx->SetS32(2, 1);
                if (branch5 != 0) goto L_43F768;
                // After its one call, this block falls out of the dispatch to the line that sets
                // the result to 1.
                L_43F75C:
                ctx->SetU64(31, 0x43F764UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
        }
        // Reached when the record is zero, the kind is above 8, or from L_43F75C; every other
        // block jumps past this line with register 2 already set.
        ctx->SetS32(2, 1);
        L_43F768:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Hands control back using the return address that was just restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
