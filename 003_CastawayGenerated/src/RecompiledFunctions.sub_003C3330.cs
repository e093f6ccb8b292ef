/*
 * Rebuilds a chained hash table in emulated memory at a new bucket count, working on a CPU
 * register context and a RAM byte buffer. The table header pointer arrives in register 4 and the
 * new count in register 5. The word at header offset 4 acts as a busy flag: it is set for the
 * rebuild and cleared afterwards. A new bucket array comes from the function pointer at header
 * offset 20 and is passed to sub_0047C480, then every node in the old buckets is relinked into it
 * and the old array goes to the function pointer at offset 24. Register 2 returns 0 only when the
 * allocation yields zero, and 1 otherwise, including when the busy flag was already set.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public unsafe static partial class RecompiledFunctions
    {
        /// <summary>
        /// PS2 function at 0x3C3330
        /// </summary>
        public static void sub_003C3330(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the function returns before touching
            // the stack or any register.
            if (RuntimeDispatcher.CheckEntry(0X3c3330, ctx, ram)) return;
            // Opens a 128-byte frame. Registers 16 to 22 are saved as 128-bit values and register
            // 31, the return address, as 64 bits at the frame base; all are restored from the same
            // slots before return.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
            // Register 16 holds the header for the whole call. Adding register 0, which reads as
            // zero, is how values are copied between registers.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // A nonzero word at header offset 4 means a rebuild is already running, so all work is
            // skipped. Register 22 is set to 1 before this test, so the function then returns 1.
            bool busy = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(22, 1);
            if (!busy)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(22));
                // Byte size of the new array is four bytes per bucket, so a count of 8 gives 32.
                ctx->SetS32(18, (int)ctx->GetU32(21) << 2);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                // Registers 20 and 19 keep the old bucket count and old array pointer, read before
                // the header is overwritten.
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                uint allocTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x3C3388);
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // The allocator receives the byte size in register 4 and the header's offset 28
                // word in register 5, and returns its result in register 2.
                RuntimeDispatcher.CallIndirect(allocTarget, ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                bool allocFailed = ctx->GetU64(17) == ctx->GetU64(0);
                // Register 22 becomes 1 for a nonzero result and 0 for zero, and is the value
                // finally returned.
                ctx->SetU64(22, (ulong)(ctx->GetU64(0) < ctx->GetU64(17) ? 1 : 0));
                if (!allocFailed)
                {
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3C33A4);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // Called with the new array, zero and the byte size in registers 4, 5 and 6.
                    sub_0047C480(ctx, ram);
                    // The new count and array are stored in the header before relinking, because
                    // the loop reads the count back from offset 8 for each node.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(21));
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    bool noBuckets = ctx->GetU64(20) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
                    if (!noBuckets)
                    {
                        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                        bool moreBuckets;
                        do
                        {
                            // Register 19 plus index times four addresses the old bucket slot; a
                            // zero slot holds no chain.
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            bool emptyBucket = ctx->GetU64(6) == ctx->GetU64(0);
                            ctx->SetS32(7, ctx->GetS32(3) + 1);
                            if (!emptyBucket)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                while (true)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                                    // Each node's word at offset 0 is shifted right by 3 and
                                    // reduced modulo the new count. For example, 0x58 gives 11,
                                    // and with 4 buckets the remainder 3 selects the slot at byte
                                    // offset 12.
                                    ctx->SetS32(2, (int)ctx->GetU32(2) >>> 3);
                                    uint dividend = ctx->GetU32(2);
                                    uint divisor = ctx->GetU32(3);
                                    // Division by zero leaves LO all ones and HI equal to the
                                    // dividend, and a zero count then raises Break code 7.
                                    if (divisor == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)dividend; }
                                    else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
                                    if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 0x7);
                                    // The next pointer at node offset 8 is saved before it is
                                    // overwritten.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                                    ctx->SetU64(4, ctx->HI);
                                    ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
                                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                    // Pushes the node onto the front of its new bucket, so nodes
                                    // landing in the same bucket end up in reverse of their old
                                    // order.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(6));
                                    ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                                    if (ctx->GetU64(6) == ctx->GetU64(0)) break;
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                }
                            }
                            ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
                            // Register 7 held index plus one, so buckets 0 through old count minus
                            // 1 are visited. The zero-count check before the loop stops it running
                            // once on an empty table.
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(20) ? 1 : 0));
                            moreBuckets = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                        } while (moreBuckets);
                    }
                    // A zero old array pointer skips the release call; otherwise the offset 28
                    // word again goes in register 5.
                    bool noOldTable = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!noOldTable)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                        uint freeTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x3C3430);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                        RuntimeDispatcher.CallIndirect(freeTarget, ctx, ram);
                    }
                }
                // The busy flag is cleared whether or not the allocation succeeded.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            }
            // Returns register 22 in register 2, then restores the saved registers and stack
            // pointer before passing the return address to the dispatcher.
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
