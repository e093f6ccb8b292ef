/*
 * Serializes or deserializes one object through a stream-like context, and `arg2` acts as a
 * version number that decides which blocks run. The three arguments arrive in registers 4, 5 and 6
 * and are kept in saved registers: the object base in 21, the context in 20 and the version in 19.
 * A fixed header part runs first, then blocks for versions 123 and up, 110 and up, 119 and up, 120
 * and up, 126 and up, and 127 and up, in that order. Many steps test the word at context+12 and
 * take a different path when it is nonzero. Registers 16 to 23, 30 and 31 are saved in a 192-byte
 * stack frame and restored before returning.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00204408(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports this entry as handled, the whole body is skipped before any
        // stack frame is built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(2114568u, ctx, ram)) return;

        // Register 29 serves as the stack pointer. Each saved register gets its own slot between
        // sp+32 and sp+176. sp+0 (a halfword) and sp+16 (a word) are free for use as locals later.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        // Adding register 0, the MIPS always-zero register, is a plain copy. This keeps the
        // version (arg2) in 19, the context (arg1) in 20 and the object (arg0) in 21, so they
        // survive the calls below.
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
        ctx->SetS32(5, ctx->GetS32(21) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
        // This first call passes the context, object+16 and a size of 36.
        ctx->SetS32(6, 36);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        // Before every call, register 31 is loaded with a constant return address. OnReturn at the
        // end uses the value restored into it.
        ctx->SetU64(31, 2114644ul);
        // The sign-extended halfword at object+18 is read into register 16 before the call,
        // because the call may overwrite that field. The branch below needs the old value.
        ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 18u));
        sub_001B71B8(ctx, ram);

        // The word at context+12 is the flag that many steps below branch on. When it is zero, the
        // header fields are adjusted here.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        bool streamFlagSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        if (!streamFlagSet)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetU64(3, ctx->GetU64(16) & 65535ul);
            // The unsigned addition wraps in 32-bit arithmetic, so this reads a pointer stored
            // below the base loaded into register 2.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944424u));
            ctx->SetU64(3, ctx->GetU64(3) < 2ul ? 1ul : 0ul);
            bool lowValue = ctx->GetU64(3) != ctx->GetU64(0);
            // The halfword read before the call is written back to object+18. If its low 16 bits
            // are 2 or more, it is replaced with 0, so only 0 or 1 survive. For example, 1 stays 1
            // and 5 becomes 0.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 18u, (ushort)ctx->GetU32(16));
            if (!lowValue)
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 18u, (ushort)ctx->GetU32(0));
            }
            // A byte at offset 860 of the record read above overrides object+18, unless it is 255.
            // The byte at offset 861 does the same for object+20.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 860u));
            ctx->SetS32(3, 255);
            if (ctx->GetU64(2) != ctx->GetU64(3))
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 18u, (ushort)ctx->GetU32(2));
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 861u));
            if (ctx->GetU64(2) != ctx->GetU64(3))
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 20u, (ushort)ctx->GetU32(2));
            }
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        }

        ctx->SetU64(31, 2114724ul);
        ctx->SetS32(5, ctx->GetS32(21) + 88);
        // This call always runs and passes object+88.
        sub_001B7D28(ctx, ram);
        // The comparison against 123 is kept in register 17, because the version-110 block reuses
        // it further down.
        ctx->SetU64(17, ctx->GetS64(19) < 123L ? 1ul : 0ul);
        bool below123 = ctx->GetU64(17) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetS64(19) < 110L ? 1ul : 0ul);
        if (!below123)
        {
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(21) + 332);
            ctx->SetU64(31, 2114752ul);
            ctx->SetS32(6, 1);
            // For versions 123 and up, two one-unit calls cover object+332 and object+336.
            sub_001B7348(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(21) + 336);
            ctx->SetU64(31, 2114768ul);
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);
            ctx->SetU64(2, ctx->GetS64(19) < 110L ? 1ul : 0ul);
        }

        bool below110 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetS64(19) < 119L ? 1ul : 0ul);
        if (!below110)
        {
            // This block only runs when the version is 110 or more, so the version is never below
            // 17 here. The choice therefore comes down to register 17.
            ctx->SetU64(2, ctx->GetS64(19) < 17L ? 1ul : 0ul);
            bool below17 = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 16 now holds object+196, the field whose stored pointer leads to the
            // handler record.
            ctx->SetS32(16, ctx->GetS32(21) + 196);
            bool useHandler;
            if (below17)
            {
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(21) + 200);
                ctx->SetS32(6, 78);
                useHandler = true;
            }
            else
            {
                useHandler = ctx->GetU64(17) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                if (useHandler)
                {
                    ctx->SetS32(5, ctx->GetS32(21) + 200);
                    ctx->SetS32(6, 128);
                }
            }

            if (useHandler)
            {
                ctx->SetU64(31, 2114832ul);
                // For versions 110 to 122, the 128-unit call on object+200 is made
                // unconditionally. It is followed by an indirect call.
                sub_001DEF78(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 196u));
                // The indirect call uses a record pointed to by the word at object+196. The signed
                // halfword at record+8 is added to object+196 to form the first argument, and the
                // word at record+12 is the target. For example, a halfword of -4 gives object+192.
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                uint handler = ctx->GetU32(3);
                ctx->SetU64(31, 2114852ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                ctx->SetU64(2, ctx->GetS64(19) < 119L ? 1ul : 0ul);
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
                // XOR with 1 yields zero only when the flag word is exactly 1. Only in that case
                // is the marker byte at object+196+131 set to 1 before the call.
                ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                bool flagClear = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(21) + 200);
                if (!flagClear)
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 131u, (byte)ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                }
                ctx->SetU64(31, 2114896ul);
                ctx->SetS32(6, 128);
                sub_001DEF78(ctx, ram);
                // The flag is reread after the call because the call may change it. The indirect
                // handler runs only if the flag is now zero and the marker byte is not 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
                bool flagSetAfter = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(19) < 119L ? 1ul : 0ul);
                if (!flagSetAfter)
                {
                    ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 131u));
                    ctx->SetS32(2, 1);
                    bool markerIsOne = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(2, ctx->GetS64(19) < 119L ? 1ul : 0ul);
                    if (!markerIsOne)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 196u));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        uint handler = ctx->GetU32(3);
                        ctx->SetU64(31, 2114944ul);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                        ctx->SetU64(2, ctx->GetS64(19) < 119L ? 1ul : 0ul);
                    }
                }
            }
        }

        bool below119 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetS64(19) < 120L ? 1ul : 0ul);
        if (!below119)
        {
            ctx->SetU64(31, 2114964ul);
            // For versions 119 and up, the value returned by the first call becomes the first
            // argument of the second call. The context and version follow it.
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2114980ul);
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            sub_001B4150(ctx, ram);
            ctx->SetU64(2, ctx->GetS64(19) < 120L ? 1ul : 0ul);
        }

        ctx->SetU64(23, ctx->GetS64(19) < 126L ? 1ul : 0ul);
        bool below120 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(30, ctx->GetS64(19) < 127L ? 1ul : 0ul);
        if (!below120)
        {
            // The word at this base plus 9624 caches a shared object pointer. When it is zero, the
            // object is created by allocating with 296 and passing the result through a second
            // call, and the result is stored back so later calls reuse it.
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9624u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            }
            else
            {
                ctx->SetU64(31, 2115020ul);
                ctx->SetS32(4, 296);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2115028ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0024FC08(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9624u, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            }

            // Register 16 is reloaded from the cache in both cases, so it is the shared object
            // from here on.
            bool countFlagSet = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9624u));
            if (!countFlagSet)
            {
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2115060ul);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
            }
            else
            {
                // When the flag is set, 27 is stored in the stack halfword before the call. When
                // it is clear, the call receives the buffer as it stands. Either way, the halfword
                // then serves as the entry count.
                ctx->SetS32(2, 27);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2115092ul);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
            }
            // The address object+218 is kept at sp+16 because registers 2 and 3 are reused. The
            // final call of this block needs it back.
            ctx->SetS32(3, ctx->GetS32(16) + 218);

            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(22, ctx->GetS32(16) + 216);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            ctx->SetU64(23, ctx->GetS64(19) < 126L ? 1ul : 0ul);
            // A count of zero or less skips the loop entirely. Because the loop is do-while, a
            // positive count runs it at least once.
            bool noEntries = ctx->GetS64(2) <= 0L;
            ctx->SetU64(30, ctx->GetS64(19) < 127L ? 1ul : 0ul);
            if (!noEntries)
            {
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                bool more;
                // Each pass handles a pair: a one-unit call on object+8i, then one on object+4+8i.
                // For example, a count of 2 covers offsets 0, 4, 8 and 12. The count is reread
                // from the stack each pass, so a call that changes it changes the trip count.
                do
                {
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 2115152ul);
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    sub_001B71B8(ctx, ram);
                    ctx->SetS32(17, ctx->GetS32(17) + 8);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 2115176ul);
                    ctx->SetS32(16, ctx->GetS32(16) + 8);
                    sub_001B7348(ctx, ram);
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1ul : 0ul);
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                } while (more);
            }

            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2115208ul);
            ctx->SetS32(6, 1);
            // After the pairs, object+216 is handled as a single unit.
            sub_001B71B8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            bool sizeFlagSet = ctx->GetU64(2) != ctx->GetU64(0);
            // The value 72 is the size stored in the stack halfword when the flag is set. The
            // halfword read afterwards is the size argument for the final call on object+218.
            ctx->SetS32(2, 72);
            if (!sizeFlagSet)
            {
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2115236ul);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2115264ul);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
            }
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));

            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2115280ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            sub_001DEF78(ctx, ram);
        }

        bool below126 = ctx->GetU64(23) != ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!below126)
        {
            // For versions 126 and up, the neighbouring wrapped-offset word is a target pointer.
            // The call is skipped when that pointer is zero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944420u));
            bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            if (!noTarget)
            {
                ctx->SetU64(31, 2115308ul);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00352C48(ctx, ram);
            }
        }

        bool below127 = ctx->GetU64(30) != ctx->GetU64(0);
        // Register 16 is restored here because the version-127 block is the only later user that
        // changes it. That block restores it again at its end.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        if (!below127)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            bool tableFlagSet = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 19 is reused as object+384, since the version no longer matters. The test
            // for this block was already taken from register 30.
            ctx->SetS32(19, ctx->GetS32(21) + 384);
            if (!tableFlagSet)
            {
                // When the flag is zero, two halfword counts and two tables are cleared. The first
                // count is at object+384, the second at object+384+8196 (object+8580). The loop
                // counts register 3 from 1023 down to 0, so it clears 1024 words in each of two
                // arrays. The arrays are object+388..4483 and object+4484..8579.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 384u, (ushort)ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(21) + 388);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 8196u, (ushort)ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(21) + 4484);
                ctx->SetS32(3, 1023);
                bool clearing;
                do
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                    clearing = ctx->GetS64(3) >= 0L;
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                } while (clearing);
            }
            else
            {
                ctx->SetU64(31, 2115392ul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // When the flag is nonzero, a separate call receives the table base instead of it
                // being cleared.
                sub_001FC618(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));

            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 2115412ul);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001B71B8(ctx, ram);
            // The count is the halfword at the table base, which the call just before may have
            // set. The loop walks two parallel word arrays, starting at base+4 and base+4100, with
            // a one-unit call on each per pass. The count is reread every pass, as in the earlier
            // loop.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19)));
            bool tableEmpty = ctx->GetS64(2) <= 0L;
            ctx->SetS32(17, ctx->GetS32(19) + 4100);
            if (!tableEmpty)
            {
                ctx->SetS32(16, ctx->GetS32(19) + 4);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 2115448ul);
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    sub_001B7348(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 2115472ul);
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                    sub_001B7348(ctx, ram);
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19)));
                    ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1ul : 0ul);
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                } while (more);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        }

        // The saved registers are restored from the same slots they were stored to. The frame is
        // then released, and control passes to the dispatcher with the restored return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
