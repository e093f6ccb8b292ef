/*
 * Two routines that work on emulated registers and memory. sub_00206A50 passes a header and then a
 * byte region of an object through a stream object, with stream+12 choosing among three paths: a
 * raw copy, an encoding loop that emits runs and literal blocks with 16-bit headers, or a loop
 * that rebuilds the region from such headers. sub_00206D68 unlinks a node from a global singly
 * linked list and sets its +16 field from an argument. While that value conflicts, it retries with
 * a stack buffer built from a counter, then pushes the node back at the head. Both save callee
 * registers and ra in their own frame, set ra before each call and restore them before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function: sub_00206A50 @ 0x00206A50
    /// </summary>
    public static unsafe void sub_00206A50(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this address the body is skipped before any frame is
        // built, so nothing needs restoring on that path.
        if (RuntimeDispatcher.CheckEntry(2124368u, ctx, ram))
        {
            return;
        }
        // The frame is 160 bytes: s0–s6 are saved as 128-bit values at sp+48..sp+144 and ra at
        // sp+32, while sp+0..sp+23 hold scratch values passed to the stream calls. Roles set just
        // below: s0 = a2 (flag), s1 = a0 (object), s3 = a1 (stream).
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        ctx->SetS32(6, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(31, 2124436ul);
        // The zero halfword is stored at sp before the call, because a1 already points there and
        // the call receives a count of 1; a second zero halfword at sp+2 follows the same pattern.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(0)));
        sub_001B71B8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(29) | 2ul);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)(ctx->GetU32(0)));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2124456ul);
        ctx->SetS32(6, 1);
        sub_001B71B8(ctx, ram);
        // Fields obj+8 and obj+4 are copied to sp+12 and sp+16 and passed from there rather than
        // in place; those slots are what sub_00206928 receives later.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetU64(5, ctx->GetU64(29) | 12ul);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 2124488ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
        sub_001DF0D0(ctx, ram);
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2124504ul);
        ctx->SetS32(6, 1);
        sub_001DF0D0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // The third 32-bit field, obj+20, is passed by its own address, unlike the two copied
        // fields.
        ctx->SetS32(5, ctx->GetS32(17) + 20);
        ctx->SetU64(31, 2124520ul);
        ctx->SetS32(6, 1);
        sub_001DF0D0(ctx, ram);
        // The flag goes through sp+20 and is read back from that slot afterwards, so the
        // raw-versus-packed choice uses what the slot holds after this call, not s0 directly.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(16));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(29) + 20);
        ctx->SetU64(31, 2124540ul);
        ctx->SetS32(6, 1);
        sub_001DF0D0(ctx, ram);
        // A zero at stream+12 hands the object and the two copied fields to sub_00206928, and a
        // zero return from it skips the whole region transfer; any non-zero value at stream+12
        // skips that call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2124568ul);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            sub_00206928(ctx, ram);
            bool callReturnedZero = ctx->GetU64(2) == ctx->GetU64(0);
            // s0 is restored on each path into L_007, because the shared epilogue restores only
            // s1–s6 and ra.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            if (callReturnedZero)
            {
                goto L_007;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        }
        // Region bounds: obj+12 points to a table of obj+8 words. The start s1 is the first entry,
        // and the end s4 is the last entry plus obj+4 * obj+20; for example, 4 entries with obj+4
        // = 16 and obj+20 = 2 give end = table[3] + 32.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        // Only the low 32 bits of the signed product are used; LO and HI also receive its low and
        // high halves.
        long product = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)(product);
        ctx->HI = unchecked((ulong)(int)((product) >> 32));
        ctx->SetS32(4, (int)(product));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // The offset 4294967292u wraps to -4, so this reads the table word just before v1, which
        // is the last entry.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        bool packingEnabled = !(ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetS32(20, ctx->GetS32(2) + ctx->GetS32(4));
        // With the flag zero, the whole region of s4 - s1 bytes goes to sub_001DEF78 in a single
        // call and the function ends.
        if (!packingEnabled)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2124640ul);
            ctx->SetS32(6, ctx->GetS32(20) - ctx->GetS32(5));
            sub_001DEF78(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            goto L_007;
        }
        // Only stream+12 == 1 runs the encoding loop; any other value jumps to the header-driven
        // loop at L_005. v0 = (s1 < s4) is computed first so that both targets know whether bytes
        // remain, and an empty region produces no blocks.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
        bool modeNotOne = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(20) ? 1ul : 0ul);
        if (modeNotOne)
        {
            goto L_005;
        }
        bool startAtEnd = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(22, ctx->GetS32(29) + 4);
        if (startAtEnd)
        {
            goto L_006;
        }
        // s5 caps every block length at 32767 so it fits in the low 15 bits of a header; a2 is the
        // scan cursor and s6 = sp+4 is the header slot.
        ctx->SetS32(21, 32767);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        while (true)
        {
            // Scans forward from a2 over runs of equal bytes. Runs shorter than 8 are stepped over
            // as literal data, and the scan stops at the start of the first run of 8 or more, or
            // at s4; a1 ends as the length of the last run measured.
            bool cursorAtEnd = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cursorAtEnd)
            {
                ctx->SetS32(4, ctx->GetS32(6) + 1);
                bool continueScan;
                do
                {
                    ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(20) ? 1ul : 0ul);
                    bool nextAtEnd = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, 1);
                    if (!nextAtEnd)
                    {
                        // Both bytes are read sign-extended, which does not change whether they
                        // are equal.
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 1u));
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                        bool bytesDiffer = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(2, ctx->GetS64(5) < 8L ? 1ul : 0ul);
                        if (bytesDiffer)
                        {
                            goto L_000;
                        }
                        // a3 holds the repeated byte and v1 walks from cursor+2 while a1 counts;
                        // two equal bytes followed by a different one give a1 = 2.
                        ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        while (true)
                        {
                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(20) ? 1ul : 0ul);
                            bool runAtEnd = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                            if (runAtEnd)
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                            if (!(ctx->GetU64(2) == ctx->GetU64(7)))
                            {
                                break;
                            }
                            ctx->SetS32(3, ctx->GetS32(3) + 1);
                        }
                    }
                    ctx->SetU64(2, ctx->GetS64(5) < 8L ? 1ul : 0ul);
                    L_000:
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(5));
                    ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(20) ? 1ul : 0ul);
                    continueScan = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(6) + 1);
                }
                while (continueScan);
            }
            // If the cursor never moved, a long run starts at s1, so s0 takes the run length and
            // s2 = 1 marks a run block; otherwise s0 = cursor - s1 literal bytes and s2 = 0.
            // Example: two differing bytes then ten equal ones produce a literal block of 2, then
            // on the next pass a run block of 10.
            bool cursorMoved = !(ctx->GetU64(6) == ctx->GetU64(17));
            ctx->SetS32(16, ctx->GetS32(6) - ctx->GetS32(17));
            if (!cursorMoved)
            {
                ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetS32(18, 1);
                goto L_001;
            }
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            L_001:
            ctx->SetU64(2, ctx->GetS64(21) < ctx->GetS64(16) ? 1ul : 0ul);
            if (ctx->GetU64(2) != 0ul)
            {
                ctx->SetU64(16, ctx->GetU64(21));
            }
            bool isLiteral = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // A run sets bit 15, so a run of 10 gives 0x800A. The shift pair sign-extends the
            // value, but only its low 16 bits are stored at sp+4.
            if (!isLiteral)
            {
                ctx->SetU64(2, ctx->GetU64(16) | 32768ul);
            }
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) >> 16);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4u, (ushort)(ctx->GetU32(2)));
            ctx->SetU64(31, 2124860ul);
            ctx->SetS32(6, 1);
            sub_001B71B8(ctx, ram);
            bool isLiteralCopy = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // A run block sends just one byte, the repeated value at s1; a literal block sends all
            // s0 bytes starting at s1.
            if (!isLiteralCopy)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2124880ul);
                ctx->SetS32(6, 1);
                sub_001DEF78(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                goto L_002;
            }
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2124900ul);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001DEF78(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            // When bit 0 of stream+8 is set, a single zero byte from sp+6 follows each block's
            // payload.
            L_002:
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool noPadding = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (!noPadding)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 6u, (byte)(ctx->GetU32(0)));
                ctx->SetS32(5, ctx->GetS32(29) + 6);
                ctx->SetU64(31, 2124932ul);
                ctx->SetS32(6, 1);
                sub_001DEF78(ctx, ram);
            }
            // s1 advances by the block length; the loop ends once s1 reaches s4 and otherwise
            // restarts the scan at s1, with v0 still 1.
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(16));
            ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(20) ? 1ul : 0ul);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        goto L_007;
        // Header-driven loop: each pass passes a 16-bit header slot at sp+8 and then reads it;
        // bits 0–14 give the length s0 and bit 15 selects run or literal, matching the layout the
        // encoding loop emits.
        L_003:
        ctx->SetS32(5, ctx->GetS32(29) + 8);
        ctx->SetU64(31, 2124972ul);
        ctx->SetS32(6, 1);
        sub_001B71B8(ctx, ram);
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->SetU64(16, ctx->GetU64(2) & 32767ul);
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 15);
        bool notRunEntry = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Run block: one byte at s1 goes through sub_001DEF78, then it is copied byte by byte into
        // s1+1 .. s1+s0-1; when s0 is 0 or 1 the copy loop is skipped.
        if (!notRunEntry)
        {
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 2125008ul);
            // s2 = s1 + s0 records where the next block starts, because s1 is still needed as this
            // block's base.
            ctx->SetS32(18, ctx->GetS32(17) + ctx->GetS32(16));
            sub_001DEF78(ctx, ram);
            ctx->SetS32(5, 1);
            ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(16) ? 1ul : 0ul);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                goto L_004;
            }
            bool moreBytes;
            do
            {
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(5));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(16) ? 1ul : 0ul);
                moreBytes = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)(ctx->GetU32(3)));
            }
            while (moreBytes);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            goto L_004;
        }
        // Literal block: all s0 bytes at s1 are passed to sub_001DEF78 in one call.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2125072ul);
        ctx->SetS32(18, ctx->GetS32(17) + ctx->GetS32(16));
        sub_001DEF78(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        L_004:
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool noPaddingAfter = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // Padding here targets the scratch slot sp+10, so a pad byte never lands inside the
        // region.
        if (!noPaddingAfter)
        {
            ctx->SetS32(5, ctx->GetS32(29) + 10);
            ctx->SetU64(31, 2125100ul);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
        }
        // The loop continues while the next block start s2 is below s4.
        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(20) ? 1ul : 0ul);
        L_005:
        bool moreInput = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        if (moreInput)
        {
            goto L_003;
        }
        L_006:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        // Shared epilogue: restores s1–s6 and ra, releases the 160-byte frame and returns through
        // OnReturn.
        L_007:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function: sub_00206D68 @ 0x00206D68
    /// </summary>
    public static unsafe void sub_00206D68(CpuContext* ctx, byte* ram)
    {
        // As in sub_00206A50, a true CheckEntry skips the body before any frame exists.
        if (RuntimeDispatcher.CheckEntry(2125160u, ctx, ram))
        {
            return;
        }
        // The frame is 656 bytes: s0–s7 are saved at sp+528..sp+640 and ra at sp+512, leaving
        // sp+0..sp+511 as a buffer. s2 = node (a0), s4 = a1, and s5 = the global base whose word
        // at +9800 is the list head.
        ctx->SetS32(29, ctx->GetS32(29) + -656);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9800u));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 640u, ctx->GetVec(16));
        // a0 holds the address of the link that may point at the node, starting with the head slot
        // itself, so unlinking works the same way for the first node and for later ones.
        ctx->SetS32(4, ctx->GetS32(2) + 9800);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetVec(23));
        // Each node's first word links to the next. When a link equals the node, the node's own
        // next word is stored into that link, which removes it; if the node is not present the
        // walk ends at null with no change.
        bool listEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 512u, ctx->GetU64(31));
        if (!listEmpty)
        {
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                if (!(ctx->GetU64(2) == ctx->GetU64(18)))
                {
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (ctx->GetU32(2)));
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
            while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        // The node leaves the list before the search, so its own +16 field is never compared with
        // itself. s1 = node+16 is passed with a1 to sub_0025DEF0, and s3 counts retries starting
        // at 0.
        ctx->SetS32(4, ctx->GetS32(18) + 16);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 2125288ul);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0025DEF0(ctx, ram);
        ctx->SetS32(23, 1);
        ctx->SetS32(22, 4980736);
        // Each pass decides whether the current node+16 value is usable: a zero from sub_002612F0
        // forces a retry immediately; otherwise each listed node's +16 field is compared through
        // sub_002612C8, and a non-zero result forces a retry.
        while (true)
        {
            ctx->SetU64(31, 2125304ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002612F0(ctx, ram);
            bool callNonZero = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 9800u));
            if (!callNonZero)
            {
                ctx->SetS32(2, 1);
                goto L_001;
            }
            bool listEnd = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!listEnd)
            {
                ctx->SetS32(4, ctx->GetS32(16) + 16);
                bool hasNext;
                do
                {
                    ctx->SetU64(31, 2125344ul);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002612C8(ctx, ram);
                    bool matched = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (matched)
                    {
                        goto L_000;
                    }
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    hasNext = !(ctx->GetU64(16) == ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(16) + 16);
                }
                while (hasNext);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // v0 = 1 when the walk stopped at a match (a0 = that node) and 0 when it ran off the
            // end (a0 = 0).
            L_000:
            ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
            if (ctx->GetU64(4) == 0ul)
            {
                ctx->SetU64(2, ctx->GetU64(0));
            }
            L_001:
            bool nameIsFree = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 9800u));
            if (nameIsFree)
            {
                break;
            }
            // Retry: sub_003D6990 fills the buffer at sp from a constant address, the value
            // sub_00261248 returns for a1, and the counter s3 (0 on the first retry, then 1, 2 and
            // so on); sub_002611E0 is then called with node+16 and sp, and the check repeats.
            ctx->SetU64(31, 2125392ul);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00261248(ctx, ram);
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(22) + -28728);
            ctx->SetU64(31, 2125412ul);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2125428ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_002611E0(ctx, ram);
        }
        // Pushes the node at the front: its first word takes the current head, and the global head
        // slot then points at the node.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 9800u, (ctx->GetU32(18)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 512u));
        ctx->SetS32(29, ctx->GetS32(29) + 656);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
