// Auto-generated RecompiledFunctions
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {

        /// <summary>
        /// Saves registers 16, 17, 18 and 31 in a 64-byte stack frame. It then checks the word at
        /// offset 324 of the object passed in register 4. If that word is nonzero, it calls
        /// sub_0040A2C8 once per element of an array. The array's base address is at offset 76 and
        /// its count at offset 80. Each call receives the address of one 32-byte element in
        /// register 4.
        /// </summary>
        public static unsafe void sub_00454380(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports it has handled this entry, the method returns before
            // touching the stack or any register.
            if (RuntimeDispatcher.CheckEntry(0x454380, ctx, ram)) return;
            // Moves the stack pointer down 64 bytes; the saves below fill offsets 0 to 63, and the
            // epilogue restores them and adds the 64 back, so the two adjustments must stay equal.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            // The object address is copied from register 4 into register 17, which this method
            // saves, because register 4 is overwritten with an element address before every call.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 324));
            // Register 0 serves as the zero value throughout, so a zero word at offset 324 skips
            // all the work and goes straight to the epilogue.
            bool isInactive = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(17) + 76);
            if (!isInactive)
            {
                // Register 16 is the element index and starts at 0; register 18 keeps the address
                // of offset 76, so the count at offset 80 can be reread after each call.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                // The count is compared as a signed value, so a zero or negative count skips the
                // loop entirely.
                bool isEmpty = ctx->GetS64(2) <= 0L;
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                if (!isEmpty)
                {
                    // The base address is read here and reread at the end of every pass, so each
                    // element address is built from the current base rather than a cached one.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                    while (true)
                    {
                        // The index is shifted left by 5, giving 32-byte elements; index 3 becomes
                        // offset 96. The index is bumped before the call, so after the call it
                        // already counts the elements done.
                        ctx->SetS32(4, ((int)ctx->GetU32(16) << 5));
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        // Register 31 is loaded with the resume address handed to the callee as
                        // its return address.
                        ctx->SetU64(31, 0x4543C8);
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        sub_0040A2C8(ctx, ram);
                        // The count is reread after the call and the loop continues while index <
                        // count. For a count of 2, the check after the first call is 1 < 2, so it
                        // goes on. The check after the second call is 2 < 2, so it stops.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                    }
                }
            }
            // Restores the saved registers from the same offsets they were written to, then
            // releases the frame before handing register 31 to the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 1 or 0 in register 2. If the word at offset 324 is zero, or the word at offset
        /// 176 is zero, or the word at offset 188 is zero, or the count at offset 80 is not
        /// positive, the result is 1. Otherwise it calls sub_0040A328 for each 32-byte element of
        /// the array at offset 76 and returns 1 only if every call left a nonzero register 2. It
        /// stops at the first call that returns zero.
        /// </summary>
        public static unsafe void sub_004543F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x4543F0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 324));
            bool isInactive = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 18 holds the running result and starts at 1. Paths that leave resultSet
            // false copy it into register 2 just before the epilogue.
            ctx->SetS32(18, 1);
            bool resultSet = false;
            if (!isInactive)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176));
                bool firstMissing = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 2 is set to 1 here, so the path where the word at offset 176 is zero
                // returns 1 without the final copy.
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                if (firstMissing)
                {
                    resultSet = true;
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188));
                    bool secondMissing = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 3 gets the address of offset 76. The array count is then read from
                    // 4 bytes further on, at offset 80.
                    ctx->SetS32(3, ctx->GetS32(17) + 76);
                    if (!secondMissing)
                    {
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                        bool isEmpty = ctx->GetS64(2) <= 0L;
                        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
                        if (!isEmpty)
                        {
                            // The base address is reread on every pass, as in sub_00454380.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                            while (true)
                            {
                                ctx->SetS32(4, (int)ctx->GetU32(16) << 5);
                                // Besides the element address in register 4, each call gets the
                                // current words at offsets 176 and 188 in registers 5 and 6. These
                                // words are reread on every pass.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188));
                                ctx->SetU64(31, 0x45445C);
                                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                sub_0040A328(ctx, ram);
                                // Unsigned 0 < value turns any nonzero return into 1 and zero into
                                // 0. A return of 5 gives 1; a return of 0 gives 0.
                                ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                                // ANDing keeps register 18 at 1 only while every call so far has
                                // returned nonzero.
                                ctx->SetU64(18, ctx->GetU64(18) & ctx->GetU64(2));
                                bool failed = ctx->GetU64(18) == ctx->GetU64(0);
                                // On failure, register 2 is set to 0 and resultSet stops the final
                                // copy, so the method returns 0 and the remaining elements are not
                                // visited.
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (failed)
                                {
                                    resultSet = true;
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                                // Unlike sub_00454380, the index is advanced only after a call
                                // succeeds, just before it is compared with the reread count.
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                            }
                        }
                    }
                }
            }
            if (!resultSet)
            {
                // Paths that reach here without setting register 2 return the running result: 1
                // for the early-exit cases, or 1 after every call succeeded.
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// When the word at offset 324 is nonzero, it makes two passes over the object in register
        /// 4. The first calls sub_0043B978 for each element of the array at offset 200, whose count
        /// is at offset 204. The second calls sub_0040A3C0 for each 32-byte element of the array at
        /// offset 76, whose count is at offset 80. The frame is 96 bytes and saves registers 16 to
        /// 20 plus 31.
        /// </summary>
        public static unsafe void sub_004544A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x4544A0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 324));
            bool isInactive = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(17) + 200);
            if (!isInactive)
            {
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                // Register 20 keeps the address of offset 200 so the count at offset 204 can be
                // reread after each call.
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                bool firstEmpty = ctx->GetS64(3) <= 0L;
                // Register 19 keeps the address of offset 76 for the second pass.
                ctx->SetS32(19, ctx->GetS32(17) + 76);
                if (!firstEmpty)
                {
                    // Register 18 is a byte offset into the first array. It grows by 224 each
                    // pass, so the third element (index 2) is at base + 448.
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    bool hasMore;
                    // A do-while is used because the count was already checked to be positive; the
                    // loop runs while the incremented index is below the reread count.
                    do
                    {
                        // The base at offset 200 is reread on every pass and added to the byte
                        // offset to give the element address in register 4.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200));
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetU64(31, 0x4544F8);
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                        sub_0043B978(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                        hasMore = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(18, ctx->GetS32(18) + 224);
                    } while (hasMore);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                bool secondEmpty = ctx->GetS64(2) <= 0L;
                // The index is reset to 0 before the second pass. The second pass runs whether or
                // not the first one did anything, as long as the object passed the offset-324
                // check.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!secondEmpty)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                    // Same walk as in sub_00454380: 32-byte elements, index bumped before the
                    // call, base and count reread every pass.
                    while (true)
                    {
                        ctx->SetS32(4, ((int)ctx->GetU32(16) << 5));
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetU64(31, 0x454528);
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        sub_0040A3C0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                    }
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Does the same walk as sub_00454380 with sub_0040A260 as the callee. When the word at
        /// offset 324 was nonzero, it then writes zero to that word. After that, this method,
        /// sub_00454380, sub_004543F0 and sub_004544A0 all take their early-exit path for the
        /// object until offset 324 is set again.
        /// </summary>
        public static unsafe void sub_00454558(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x454558, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 324));
            bool isInactive = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(17) + 76);
            if (!isInactive)
            {
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                bool isEmpty = ctx->GetS64(2) <= 0L;
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                if (!isEmpty)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                    while (true)
                    {
                        ctx->SetS32(4, ((int)ctx->GetU32(16) << 5));
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetU64(31, 0x4545A0);
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        sub_0040A260(ctx, ram);
                        // The loop test uses register 3 instead of register 2, but the condition
                        // is the same: continue while index < the reread count.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                        ctx->SetU64(3, (ulong)((ctx->GetS64(16) < ctx->GetS64(3)) ? 1 : 0));
                        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                    }
                }
                // The word at offset 324 is cleared even when the count was zero or negative and
                // no element was visited.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324, ctx->GetU32(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Loops over two byte-sized counts on the object in register 4, calling sub_00444C80 and
        /// then sub_00444D98 with the object and each index. If the register 5 argument was zero,
        /// it sets the word at offset 324 to 1. Then, for each of the words at offsets 184, 188,
        /// 172 and 176, it calls sub_003BD250, passes that call's register 2 result and the word to
        /// sub_003BFF60, and zeroes the word. The count bytes at offsets 192 and 180 are zeroed as
        /// well.
        /// </summary>
        public static unsafe void sub_004545D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x4545D0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Register 16 is the index for both loops and starts at 0.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The count at offset 180 is a single byte read zero-extended, so it ranges from 0 to
            // 255.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 180));
            bool firstEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // The caller's register 5 is kept in register 18, because register 5 is reused to pass
            // the loop index.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            if (!firstEmpty)
            {
                // Each call gets the object in register 4 and the current index in register 5; for
                // a count byte of 3, the calls see indices 0, 1 and 2.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                bool hasMore;
                do
                {
                    ctx->SetU64(31, 0x454608);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00444C80(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // The count byte is reread after each call, and the loop continues while the
                    // index is below it.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 180));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                    hasMore = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                } while (hasMore);
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 192));
            bool secondEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // The index is reset to 0 for the second loop, which walks the count byte at offset
            // 192 the same way with sub_00444D98.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!secondEmpty)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                bool hasMore;
                do
                {
                    ctx->SetU64(31, 0x454638);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00444D98(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 192));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                    hasMore = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                } while (hasMore);
            }
            // Only when the caller passed zero in register 5 is the word at offset 324 set. The 1
            // loaded into register 2 on the next line is the value written.
            bool keepFlag = ctx->GetU64(18) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!keepFlag)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324, ctx->GetU32(2));
            }
            // The result of sub_003BD250 comes back in register 2 and is moved into register 4.
            // Together with the word at offset 184 in register 5, it forms the two arguments to
            // sub_003BFF60.
            ctx->SetU64(31, 0x454660);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184));
            ctx->SetU64(31, 0x45466C);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(31, 0x454674);
            // The word at offset 184 is zeroed after its sub_003BFF60 call and before the next
            // sub_003BD250 call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184, ctx->GetU32(0));
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188));
            ctx->SetU64(31, 0x454680);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            // Once the word at offset 188 has been passed on, both it and the count byte at offset
            // 192 are zeroed. The next call therefore finds no elements for the second loop.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188, ctx->GetU32(0));
            ctx->SetU64(31, 0x45468C);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 192, ((byte)(ctx->GetU32(0))));
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
            ctx->SetU64(31, 0x454698);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(31, 0x4546A0);
            // The same call pair runs for the word at offset 172, which is then zeroed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172, ctx->GetU32(0));
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176));
            ctx->SetU64(31, 0x4546AC);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            // The last pair handles offset 176. Zeroing that word makes a later sub_004543F0 call
            // on this object return 1 at its first check on offset 176, provided the word is not
            // set again. The count byte at offset 180 is zeroed as well.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 180, ((byte)(ctx->GetU32(0))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
