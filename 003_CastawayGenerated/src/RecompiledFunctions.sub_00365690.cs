/*
 * Runs one routine as operations on a CPU register context and byte RAM. It reserves a 160-byte
 * stack frame through register 29, saves registers 16–22 and 31, and restores them before handing
 * register 31 to RuntimeDispatcher.OnReturn. For its whole run it holds one reference on a 16-bit
 * counter whose address is kept in the frame word at sp+0. Every exit releases that reference, and
 * sub_003AD7F8 is called when the count reaches zero. The working object sits at sp+16 and comes
 * either from register 5 or from the call to sub_00365310. Header bits of that object and incoming
 * registers 8–11 decide whether a target is found through indirect table calls, a list scan or
 * helper calls, and linked with sub_003A26B0 or sub_003A34E8. Register 2 returns 0 for a null
 * object or a matched early type check, and 1 on every other path.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in registers 4–11 of ctx and the result leaves in register 2; ram is
        /// the guest memory passed to every Ps2Memory access and to every callee.
        /// </summary>
        public static unsafe void sub_00365690(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this routine's address, the body is skipped: no
            // frame is built and no register or memory changes here.
            if (RuntimeDispatcher.CheckEntry(0x00365690u, ctx, ram)) return;
            // Opens a 160-byte frame: sp+0 holds the counter address, sp+16 the working object,
            // sp+32 the saved register 31, and sp+48 through sp+144 the 128-bit saves of registers
            // 22 down to 16.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + (-160)));
            ctx->SetS32(2, 4849664);
            // The 32-bit add of 0xFFFFF628 acts as a subtraction of 2520, so this reads the
            // halfword at 4849664 − 2520, the same address that is built into register 4 below.
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)+0xFFFFF628u)));
            // Callee-saved registers are stored at full 128-bit width before their low parts are
            // overwritten, and the restore block reads them back from the same offsets.
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(20));
            // Adding register 0, which reads as zero, is a plain copy: register 20 keeps incoming
            // register 4 for the whole routine.
            ctx->SetU64(20, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(18));
            ctx->SetS32(4, (int)(ctx->GetS32(2) + (-2520)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(19));
            // Increments the counter read above; the store back is truncated to 16 bits, so a
            // count of 65535 becomes 0.
            ctx->SetS32(3, (int)((ctx->GetS32(3) + 1)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(21));
            // Registers 16, 19, 18, 21 and 22 receive copies of incoming registers 7, 8, 9, 10 and
            // 11, so those values survive the calls below.
            ctx->SetU64(16, (ulong)((ctx->GetU64(7) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(22));
            ctx->SetU64(19, (ulong)((ctx->GetU64(8) + ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(17));
            ctx->SetU64(18, (ulong)((ctx->GetU64(9) + ctx->GetU64(0))));
            // Register 31 holds the return address that is handed to OnReturn at the end, so it is
            // saved before any call site overwrites it.
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
            ctx->SetU64(21, (ulong)((ctx->GetU64(10) + ctx->GetU64(0))));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2)+0xFFFFF628u), (ushort)ctx->GetU32(3));
            ctx->SetU64(22, (ulong)((ctx->GetU64(11) + ctx->GetU64(0))));
            // Register 22 is zero when incoming register 11 was zero; that case calls sub_00365310
            // instead of taking register 5 as the object.
            bool noPrevious = ctx->GetU64(22) == ctx->GetU64(0);
            // sp+0 now holds the address of the counter just incremented; every exit decrements
            // the counter that sp+0 points at, which balances this increment.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(4));
            if (noPrevious)
            {
                // The call gets incoming registers 5, 6 and 7 in registers 4–6, plus the frame
                // addresses sp+16 and sp in registers 7 and 8; afterwards the object is read back
                // from sp+16.
                ctx->SetU64(4, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
                ctx->SetS32(7, (int)(ctx->GetS32(29) + 16));
                ctx->SetU64(5, (ulong)((ctx->GetU64(6) + ctx->GetU64(0))));
                ctx->SetU64(8, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x00365700u);
                ctx->SetU64(6, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                sub_00365310(ctx, ram);
                // Only the object is reloaded here; the counter address stays in the frame at sp+0
                // and is read when a release needs it.
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
                goto afterLookup;
            }
            // Incoming register 5 becomes the object directly.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(5));
            // Takes a reference on the counter reached through the word at incoming register 7
            // before releasing the one taken at entry, so if both are the same counter it cannot
            // reach zero in between.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3))));
            ctx->SetS32(2, (int)((ctx->GetS32(2) + 1)));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3)), (ushort)ctx->GetU32(2));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5))));
            // The decrement is masked to 16 bits for the zero test: a count of 1 becomes 0 and
            // triggers the release call, while a count of 0 becomes 0xFFFF and does not.
            ctx->SetS32(2, (int)((ctx->GetS32(2) + (-1))));
            ctx->SetU64(3, (ulong)((ctx->GetU64(2) & 65535UL)));
            bool countZero1 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5)), (ushort)ctx->GetU32(2));
            if (countZero1)
            {
                // On zero, sub_003AD7F8 gets the word at 5439488 − 0x66E8 in register 4, the
                // counter address in register 5, and the halfword at counter+4 plus 9 in register
                // 6; every release point repeats this sequence.
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+0xFFFF9918u))));
                ctx->SetU64(31, 0x00365748u);
                ctx->SetS32(6, (int)((ctx->GetS32(6) + 9)));
                sub_003AD7F8(ctx, ram);
            }
            // The frame's counter address is switched to the counter that was just incremented.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
        afterLookup:
            bool objectNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
            if (!objectNull)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                // The top 7 bits of the header word form a kind; subtracting 12 and testing
                // unsigned below 8 accepts kinds 12 through 19, e.g. kind 12 gives 0, while kind
                // 11 gives a negative value that fails as a huge unsigned number.
                ctx->SetS32(2, (int)((uint)ctx->GetU32(3) >> 25));
                ctx->SetS32(2, (int)((ctx->GetS32(2) + (-12))));
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 8UL) ? 1 : 0));
                bool kindOutOfRange1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                if (!kindOutOfRange1)
                {
                    // For an accepted kind, register 4 becomes bit 4 of the header; otherwise it
                    // stays 0, so both conditions must hold to continue here.
                    ctx->SetS32(2, (int)((ctx->GetS32(3) >> 4)));
                    ctx->SetU64(4, (ulong)((ctx->GetU64(2) & 1UL)));
                }
                bool flagClear1 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                if (flagClear1) goto fullPath;
                ctx->SetU64(31, 0x0036578Cu);
                ctx->SetU64(17, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                // sub_003ACD28 gets the object in register 4; only a result of 12 leads on to
                // sub_003ACE70, and register 17 becomes 1 only when that second call returns 0.
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, (int)(12));
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 0x003657A0u);
                    ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0));
                }
                bool notMatched1 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                // If register 17 is still 0, the full handling runs; if it is 1, the object is
                // dropped through the same release-and-return-0 path as a null object.
                if (notMatched1) goto fullPath;
            }
            // Releases the counter at sp+0, which register 5 holds on both ways into this block.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5))));
            ctx->SetS32(2, (int)((ctx->GetS32(2) + (-1))));
            ctx->SetU64(3, (ulong)((ctx->GetU64(2) & 65535UL)));
            bool countZero2 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5)), (ushort)ctx->GetU32(2));
            if (countZero2)
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+0xFFFF9918u))));
                ctx->SetU64(31, 0x003657D4u);
                ctx->SetS32(6, (int)((ctx->GetS32(6) + 9)));
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            goto restore;
        fullPath:
            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8)))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 4));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) & 1UL)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) ^ 1UL)));
            bool bitSet = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ulong)((ctx->GetU64(8) + ctx->GetU64(0))));
            if (bitSet)
            {
                // Indirect call through the table whose address is the word at object+8: the
                // signed halfword at +72 is added to the object to form register 4, the word at
                // +76 is the function, and registers 5, 6 and 7 carry the object, sp and incoming
                // register 8.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                ctx->SetU64(6, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                ctx->SetU64(7, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76))));
                uint target_365814 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00365814u);
                ctx->SetS32(4, (int)((ctx->GetS32(8) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(target_365814, ctx, ram);
                // A nonzero result finishes the work, so the routine releases the counter at sp+0
                // and returns 1.
                bool handled = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                if (handled) goto releaseSelf;
            }
            // Register 18 holds incoming register 9; when it is zero, the word at incoming
            // register 4 + 48 is loaded and the branch after this whole block handles it.
            if (ctx->GetU64(18) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 48))));
            }
            else
            {
                // If incoming register 10 is zero, or the word at incoming register 4 + 48 is
                // zero, the list scan is skipped and the object's own table call below runs.
                bool listEmpty = ctx->GetU64(21) == ctx->GetU64(0);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
                if (!listEmpty)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 48))));
                    bool noOwner = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                    if (!noOwner)
                    {
                        // The word at 4849664 − 2576 chooses where the list starts: when it is
                        // nonzero it is the first node; otherwise the first node is the word at
                        // +44 of the value loaded above, and a zero there counts as not found.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+0xFFFFF5F0u))));
                        bool cacheReady = ctx->GetU64(2) != ctx->GetU64(0);
                        // Register 18 is reused to hold sp during the scan; incoming register 9 is
                        // not read again on this branch.
                        ctx->SetU64(18, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                        if (cacheReady) goto scanCached;
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44))));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                            goto scanDone;
                        }
                        ctx->SetU64(16, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                        ctx->SetS32(17, (int)((ctx->GetS32(16) + 12)));
                        // Each node is tested with sub_003A2AB8(node+12, sp); the next node is the
                        // word at node+32, and a zero link ends the scan as not found.
                        while (true)
                        {
                            ctx->SetU64(5, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                            ctx->SetU64(31, 0x00365864u);
                            ctx->SetU64(4, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
                            sub_003A2AB8(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetU64(4, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
                                goto linkEntry;
                            }
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32))));
                            if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                            ctx->SetS32(17, (int)((ctx->GetS32(16) + 12)));
                        }
                        ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                        goto scanDone;
                    // On a match, node+12 is linked with sub_003A26B0, with sp and incoming
                    // register 8 in registers 5 and 6, and the scan reports found.
                    linkEntry:
                        ctx->SetU64(5, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                        ctx->SetU64(31, 0x0036588Cu);
                        ctx->SetU64(6, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
                        sub_003A26B0(ctx, ram);
                        ctx->SetS32(2, 1);
                        goto scanDone;
                    // Same loop as the one above, but started from the nonzero word read at
                    // 4849664 − 2576; both loops share the match and finish points.
                    scanCached:
                        ctx->SetU64(16, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                        ctx->SetS32(17, (int)((ctx->GetS32(16) + 12)));
                        while (true)
                        {
                            ctx->SetU64(5, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                            ctx->SetU64(31, 0x003658ACu);
                            ctx->SetU64(4, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
                            sub_003A2AB8(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetU64(4, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
                                goto linkEntry;
                            }
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32))));
                            if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                            ctx->SetS32(17, (int)((ctx->GetS32(16) + 12)));
                        }
                        ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                    scanDone:
                        bool found = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                        if (found) goto releaseSelf;
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
                    }
                }
                // Table call through the object's table: the signed halfword at +32 is added to
                // the object to form register 4, and the word at +36 is the function; several
                // objects in this routine are called through this same slot.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
                uint target_3658E4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x003658E4u);
                ctx->SetS32(4, (int)((ctx->GetS32(5) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(target_3658E4, ctx, ram);
                ctx->SetU64(16, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                bool resultNull = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(5, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                // A nonzero result is linked with sub_003A26B0 and then passed to sub_003A34E8; a
                // zero result falls back to the kind checks further down.
                if (!resultNull)
                {
                    ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                    ctx->SetU64(31, 0x003658FCu);
                    ctx->SetU64(6, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
                    sub_003A26B0(ctx, ram);
                    // Register 7 for sub_003A34E8 is 0 only when incoming register 8 is nonnull
                    // and bit 4 of its header is set; otherwise it is 1.
                    bool targetNull = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
                    if (!targetNull)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19)))));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 4));
                        ctx->SetU64(2, (ulong)((ctx->GetU64(2) & 1UL)));
                        ctx->SetU64(2, (ulong)((ctx->GetU64(2) ^ 1UL)));
                        bool bitSetTarget = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(7, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                        if (bitSetTarget) goto callLink;
                    }
                    ctx->SetS32(7, (int)(1));
                callLink:
                    ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                    ctx->SetU64(31, 0x0036592Cu);
                    ctx->SetU64(6, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                    sub_003A34E8(ctx, ram);
                    // The further chain runs only when the object equals the word at 5439488 −
                    // 0x5410; any other object ends with a release and result 1.
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+0xFFFFABF0u))));
                    bool ownerMismatch = ctx->GetU64(4) != ctx->GetU64(3);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                    if (ownerMismatch) goto releaseSelf;
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19)))));
                    // Kind check on incoming register 8's header: subtracting 43 and testing
                    // unsigned below 3 accepts kinds 43, 44 and 45, and bit 4 must also be set.
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(3) >> 25));
                    ctx->SetS32(2, (int)((ctx->GetS32(2) + (-43))));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 3UL) ? 1 : 0));
                    bool kindOutOfRange2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                    if (!kindOutOfRange2)
                    {
                        ctx->SetS32(2, (int)((ctx->GetS32(3) >> 4)));
                        ctx->SetU64(4, (ulong)((ctx->GetU64(2) & 1UL)));
                    }
                    bool flagClear2 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                    if (flagClear2) goto releaseSelf;
                    // Chained table calls: incoming register 8's +32/+36 slot returns a value
                    // whose word at +12 is called the same way; that result's word at +8, when
                    // nonzero, is called through its table's +16/+20 slot with two fixed addresses
                    // in registers 5 and 6 and 81 in register 7.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8))));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
                    uint target_36597C = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0036597Cu);
                    ctx->SetS32(4, (int)((ctx->GetS32(19) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(target_36597C, ctx, ram);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
                    uint target_365994 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00365994u);
                    ctx->SetS32(4, (int)((ctx->GetS32(5) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(target_365994, ctx, ram);
                    ctx->SetU64(16, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                    ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                    bool childNull = ctx->GetU64(8) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)(5111808));
                    if (!childNull)
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                        ctx->SetS32(6, (int)(5111808));
                        ctx->SetS32(5, (int)((ctx->GetS32(5) + (-8344))));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                        ctx->SetS32(6, (int)((ctx->GetS32(6) + (-8296))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))));
                        ctx->SetS32(7, (int)(81));
                        uint target_3659C8 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x003659C8u);
                        ctx->SetS32(4, (int)((ctx->GetS32(8) + ctx->GetS32(4))));
                        RuntimeDispatcher.CallIndirect(target_3659C8, ctx, ram);
                    }
                    // The word at result+8 is cleared after that call, and it is also written as
                    // zero when it was already zero.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0));
                    goto reloadSelf;
                }
                // With no table result, the object's kind (12–19) and bit 4 are checked; register
                // 3 ends up holding the header for the repeat check below, unless the table call
                // through the word at incoming register 4 + 48 supplies the lookup result instead.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
                ctx->SetU64(16, (ulong)((ctx->GetU64(3) + ctx->GetU64(0))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(3) >> 25));
                ctx->SetS32(2, (int)((ctx->GetS32(2) + (-12))));
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 8UL) ? 1 : 0));
                bool kindOutOfRange3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                if (!kindOutOfRange3)
                {
                    ctx->SetS32(2, (int)((ctx->GetS32(3) >> 4)));
                    ctx->SetU64(4, (ulong)((ctx->GetU64(2) & 1UL)));
                }
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                }
                else
                {
                    // That table call runs only when the flag is clear, the word at incoming
                    // register 4 + 48 is nonzero, and incoming register 11 was zero; it calls
                    // through the table of the word at that value+40.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 48))));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                    }
                    else if (ctx->GetU64(22) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 40))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
                        uint target_365A2C = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00365A2Cu);
                        ctx->SetS32(4, (int)((ctx->GetS32(5) + ctx->GetS32(4))));
                        RuntimeDispatcher.CallIndirect(target_365A2C, ctx, ram);
                        goto linkResult;
                    }
                }
                // Repeats the kind 12–19 and bit-4 test on the header in register 3; the earlier
                // test only chose where register 3 came from, so an object that fails here ends
                // with a release and result 1.
                ctx->SetS32(2, (int)((uint)ctx->GetU32(3) >> 25));
                ctx->SetS32(2, (int)((ctx->GetS32(2) + (-12))));
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 8UL) ? 1 : 0));
                bool kindOutOfRange4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                if (!kindOutOfRange4)
                {
                    ctx->SetS32(2, (int)((ctx->GetS32(3) >> 4)));
                    ctx->SetU64(4, (ulong)((ctx->GetU64(2) & 1UL)));
                }
                bool flagClear3 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                if (flagClear3) goto reloadSelf;
                ctx->SetU64(31, 0x00365A60u);
                ctx->SetU64(17, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                // Like the earlier check, except that a result of 14 is required; on a match,
                // sub_0038A3D8 gets the word at object+72.
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, (int)(14));
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 0x00365A74u);
                    ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0));
                }
                bool notMatched2 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
                if (notMatched2) goto reloadSelf;
                ctx->SetU64(31, 0x00365A88u);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 72))));
                sub_0038A3D8(ctx, ram);
            linkResult:
                bool lookupNull = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                if (lookupNull) goto reloadSelf;
                ctx->SetU64(6, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x00365A9Cu);
                ctx->SetU64(5, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                sub_003A26B0(ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                goto releaseSelf;
            }
            // Reached when incoming register 9 was zero, with register 4 holding the word at
            // incoming register 4 + 48.
            bool ownerNull = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(16, (int)(4849664));
            if (!ownerNull)
            {
                // If the word at 4849664 − 2576 is zero, sub_003B0458 is called before it is read
                // again; that word plus 12 is then linked with sp and incoming register 8.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+0xFFFFF5F0u))));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+0xFFFFF5F0u))));
                }
                else
                {
                    ctx->SetU64(31, 0x00365AC0u);
                    sub_003B0458(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+0xFFFFF5F0u))));
                }
                ctx->SetU64(6, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
                ctx->SetU64(5, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x00365AD4u);
                ctx->SetS32(4, (int)((ctx->GetS32(4) + 12)));
                sub_003A26B0(ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                goto releaseSelf;
            }
            // When the word at incoming register 4 + 48 is zero, the object's +32/+36 table slot
            // is called; a nonzero result is linked and passed to sub_003A34E8 as in the branch
            // for nonzero register 9, but without the follow-up chain.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
            uint target_365AF4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00365AF4u);
            ctx->SetS32(4, (int)((ctx->GetS32(5) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target_365AF4, ctx, ram);
            ctx->SetU64(16, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
            bool resultNull2 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(5, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
            if (!resultNull2)
            {
                ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x00365B0Cu);
                ctx->SetU64(6, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
                sub_003A26B0(ctx, ram);
                bool targetNull2 = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
                if (!targetNull2)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19)))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 4));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) & 1UL)));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) ^ 1UL)));
                    bool bitSetTarget2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(7, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                    if (bitSetTarget2) goto callLink2;
                }
                ctx->SetS32(7, (int)(1));
            callLink2:
                ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x00365B3Cu);
                ctx->SetU64(6, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
                sub_003A34E8(ctx, ram);
            }
        // Release point shared by all paths that return 1: reloadSelf first fetches the counter
        // address from sp+0, while releaseSelf expects it already in register 5.
        reloadSelf:
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        releaseSelf:
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5))));
            ctx->SetS32(2, (int)((ctx->GetS32(2) + (-1))));
            ctx->SetU64(3, (ulong)((ctx->GetU64(2) & 65535UL)));
            bool countZero3 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5)), (ushort)ctx->GetU32(2));
            if (countZero3)
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+0xFFFF9918u))));
                ctx->SetU64(31, 0x00365B68u);
                ctx->SetS32(6, (int)((ctx->GetS32(6) + 9)));
                sub_003AD7F8(ctx, ram);
            }
            // Result 1 for every path through the release point.
            ctx->SetS32(2, (int)(1));
        restore:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
