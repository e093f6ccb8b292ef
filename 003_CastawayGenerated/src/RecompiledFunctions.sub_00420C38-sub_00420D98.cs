/*
 * Two routines append a fixed-layout packet to a buffer owned by the object whose address arrives
 * in register 4, copying 128-bit blocks from a source address in register 5. The object keeps a
 * start address at offset 1568, a write cursor at 1572, and further values at 1576 and 1580. Each
 * routine reserves space by testing cursor minus start plus the packet size against 16337; when
 * that fails it calls sub_0041D198 and resets all four fields before writing. A packet is a
 * 16-byte header, the copied blocks, and a 16-byte trailer whose last word comes from a word read
 * near 4849664. A zero source address skips the packet entirely.
 */
namespace Castaway.Generated;


using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

public static unsafe partial class RecompiledFunctions
{
    // Format: sub_XXXXXXXX(CpuContext* ctx, byte* ram)
    
        public static void sub_00420C38(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, so no stack frame is built
            // and OnReturn is not reached from here.
            if (RuntimeDispatcher.CheckEntry(0x00420c38u, ctx, ram)) return;
            // Register 29 acts as the stack pointer: 80 bytes hold four 128-bit saves at offsets
            // 16 to 64 and the 64-bit register 31 at offset 0, all undone in the epilogue.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 64, ctx->GetVec(16));
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 32, ctx->GetVec(18));
            // Arguments are kept in saved registers (object in 16, count in 18, source in 19)
            // because registers 2 to 8 are reused below and a call may occur.
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 16, ctx->GetVec(19));
            ctx->SetU64(18, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 48, ctx->GetVec(17));
            ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            // A zero source address jumps straight to the epilogue with no buffer change.
            bool cond_00420c5c = (ulong)((ctx->GetU64(19) == ctx->GetU64(0)) ? 1 : 0) != 0;
            Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
            if (!cond_00420c5c)
            {
                // Register 17 is the number of 16-byte blocks to copy, four per count unit; a
                // count of 3 gives 12 blocks.
                ctx->SetS32(17, (int)((uint)ctx->GetS32(18) << 2 & 0xFFFFFFFFu));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1568)));
                // Bytes needed are (blocks + 2) * 16, the data plus header and trailer; with 12
                // blocks that is 224, and the test is cursor - start + 224 < 16337.
                ctx->SetS32(3, (int)((int)ctx->GetS32(17) + 2));
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 4 & 0xFFFFFFFFu));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 16337L) ? 1 : 0));
                // With room left the current cursor is reused; otherwise sub_0041D198 runs with
                // the object in register 4, then start and cursor are both set to 1879048192,
                // offset 1576 to 16368 and offset 1580 to 1.
                bool cond_00420d20 = (ulong)((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0;
                if (!cond_00420d20)
                {
                    ctx->SetS32(5, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                }
                else
                {
                    // Register 31 gets the continuation address before the call, since the
                    // epilogue hands register 31 to OnReturn.
                    ctx->SetU64(31, (ulong)(0x00420c90));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_0041D198(ctx, ram);
                    ctx->SetS32(2, (int)(1879048192));
                    ctx->SetS32(3, (int)(1));
                    ctx->SetS32(4, (int)(16368));
                    Write32(ctx, ram, (uint)ctx->GetS32(16) + 1580, ctx->GetU32(3));
                    Write32(ctx, ram, (uint)ctx->GetS32(16) + 1568, ctx->GetU32(2));
                    Write32(ctx, ram, (uint)ctx->GetS32(16) + 1576, ctx->GetU32(4));
                    Write32(ctx, ram, (uint)ctx->GetS32(16) + 1572, ctx->GetU32(2));
                    ctx->SetS32(5, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                }
                // The header's first word is 268435456 ORed with the block count and is written at
                // the cursor.
                ctx->SetS32(2, (int)(268435456));
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) | ctx->GetU64(2)));
                ctx->SetS32(3, (int)(1811939328));
                Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(2));
                ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 32768));
                // The header's last word is count << 18 ORed with 1811939328 | 32768; a count of 1
                // gives 1811939328 + 262144 + 32768. Register 5 becomes count * 64, the data size
                // in bytes, equal to blocks * 16.
                ctx->SetS32(4, (int)((uint)ctx->GetS32(18) << 18 & 0xFFFFFFFFu));
                ctx->SetS32(5, (int)((uint)ctx->GetS32(18) << 6 & 0xFFFFFFFFu));
                ctx->SetS32(6, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) | ctx->GetU64(3)));
                ctx->SetU64(8, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                // Header words 1 and 2 are zeroed; the cursor is re-read from the object before
                // each store.
                Write32(ctx, ram, (uint)ctx->GetS32(6) + 4, ctx->GetU32(0));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                Write32(ctx, ram, (uint)ctx->GetS32(2) + 8, ctx->GetU32(0));
                ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                Write32(ctx, ram, (uint)ctx->GetS32(3) + 12, ctx->GetU32(4));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                // Data starts just past the header, and the stored cursor moves to the end of the
                // data before the copy runs, so it already points at the trailer slot.
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 16));
                ctx->SetS32(5, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
                ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                // The loop body runs once before testing, so this guard keeps a block count of
                // zero or less (signed) from copying anything.
                bool cond_00420e10 = (ulong)((ctx->GetS64(7) <= 0L) ? 1 : 0) != 0;
                Write32(ctx, ram, (uint)ctx->GetS32(16) + 1572, ctx->GetU32(5));
                if (!cond_00420e10)
                {
                    do
                    {
                        // Each pass moves one 128-bit block from source to destination, advancing
                        // both by 16 and decrementing the remaining count.
                        ctx->SetVec(2, Read128(ctx, ram, (uint)ctx->GetS32(8)));
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + -1));
                        ctx->SetS32(8, (int)(ctx->GetS32(8) + 16));
                        Write128(ctx, ram, (uint)ctx->GetS32(3), ctx->GetVec(2));
                        bool cond_00420ea4 = (ulong)((ctx->GetS64(7) > 0L) ? 1 : 0) != 0;
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 16));
                        if (!cond_00420ea4) break;
                    } while (true);
                }
                ctx->SetS32(2, (int)(1));
                // The trailer value depends on the count: exactly 1 reads the word at 4849664 +
                // 16496, any other count the word at 4849664 + 16500.
                bool cond_00420ebc = (ulong)((!(ctx->GetU64(18) == ctx->GetU64(2))) ? 1 : 0) != 0;
                ctx->SetS32(5, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                if (!cond_00420ebc)
                {
                    ctx->SetS32(2, (int)(4849664));
                    ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)ctx->GetS32(2) + 16496)));
                }
                else
                {
                    ctx->SetS32(2, (int)(4849664));
                    ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)ctx->GetS32(2) + 16500)));
                }
                // Trailer has first word 268435456, zero words 1 and 2, and last word the loaded
                // value shifted right by 3 as unsigned and ORed with 335544320. The 16-byte cursor
                // step brings the total advance to exactly the size reserved earlier.
                ctx->SetS32(3, (int)(268435456));
                Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(3));
                ctx->SetS32(2, (int)(335544320));
                ctx->SetS32(4, (int)((int)ctx->GetU32(4) >>> 3));
                ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) | ctx->GetU64(2)));
                Write32(ctx, ram, (uint)ctx->GetS32(3) + 4, ctx->GetU32(0));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                Write32(ctx, ram, (uint)ctx->GetS32(2) + 8, ctx->GetU32(0));
                ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                Write32(ctx, ram, (uint)ctx->GetS32(3) + 12, ctx->GetU32(4));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 16));
                Write32(ctx, ram, (uint)ctx->GetS32(16) + 1572, ctx->GetU32(2));
            }
            // Saved registers and the stack pointer are restored in reverse of the prologue before
            // register 31 goes to OnReturn.
            ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetS32(29) + 64));
            ctx->SetVec(17, Read128(ctx, ram, (uint)ctx->GetS32(29) + 48));
            ctx->SetVec(18, Read128(ctx, ram, (uint)ctx->GetS32(29) + 32));
            ctx->SetVec(19, Read128(ctx, ram, (uint)ctx->GetS32(29) + 16));
            ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetS32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        
        public static void sub_00420D98(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00420d98u, ctx, ram)) return;
            // The 48-byte frame holds two 128-bit saves and register 31 at offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 32, ctx->GetVec(16));
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            // A zero source address in register 5 skips the packet and goes to the epilogue.
            bool cond_00420dd0 = (ulong)((ctx->GetU64(17) == ctx->GetU64(0)) ? 1 : 0) != 0;
            Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
            if (!cond_00420dd0)
            {
                ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1568)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                // The packet size is fixed at 128 bytes: a 16-byte header, 96 data bytes in 6
                // blocks, and a 16-byte trailer, checked against the same 16337 limit.
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 128));
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 16337L) ? 1 : 0));
                bool cond_00420e20 = (ulong)((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0) != 0;
                if (!cond_00420e20)
                {
                    ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                }
                else
                {
                    // Register 4 still holds the object here because it has not changed since
                    // entry, so the call and reset match the other routine's path.
                    ctx->SetU64(31, (ulong)(0x00420dd8));
                    sub_0041D198(ctx, ram);
                    ctx->SetS32(2, (int)(1879048192));
                    ctx->SetS32(3, (int)(1));
                    ctx->SetS32(4, (int)(16368));
                    Write32(ctx, ram, (uint)ctx->GetS32(16) + 1580, ctx->GetU32(3));
                    Write32(ctx, ram, (uint)ctx->GetS32(16) + 1568, ctx->GetU32(2));
                    Write32(ctx, ram, (uint)ctx->GetS32(16) + 1576, ctx->GetU32(4));
                    Write32(ctx, ram, (uint)ctx->GetS32(16) + 1572, ctx->GetU32(2));
                    ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                }
                // The header's first word is 268435456 | 6, the block count, and its last word is
                // 1812332544 | 32768.
                ctx->SetS32(2, (int)(268435456));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 6));
                ctx->SetS32(4, (int)(1812332544));
                Write32(ctx, ram, (uint)ctx->GetS32(3), ctx->GetU32(2));
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 32768));
                ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(6, (int)(6));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                Write32(ctx, ram, (uint)ctx->GetS32(2) + 4, ctx->GetU32(0));
                ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                Write32(ctx, ram, (uint)ctx->GetS32(3) + 8, ctx->GetU32(0));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                Write32(ctx, ram, (uint)ctx->GetS32(2) + 12, ctx->GetU32(4));
                ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                // The stored cursor moves to header + 112, past the header and 96 data bytes,
                // before copying.
                ctx->SetS32(2, (int)(ctx->GetS32(3) + 112));
                Write32(ctx, ram, (uint)ctx->GetS32(16) + 1572, ctx->GetU32(2));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 16));
                // No guard is needed since the count is the constant 6, so exactly six blocks are
                // copied.
                do
                {
                    ctx->SetVec(2, Read128(ctx, ram, (uint)ctx->GetS32(5)));
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + -1));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 16));
                    Write128(ctx, ram, (uint)ctx->GetS32(3), ctx->GetVec(2));
                    bool cond_00420ea4 = (ulong)((ctx->GetS64(6) > 0L) ? 1 : 0) != 0;
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 16));
                    if (!cond_00420ea4) break;
                } while (true);
                ctx->SetS32(6, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                ctx->SetS32(2, (int)(4849664));
                // The trailer value is the word at 4849664 + 16624, shifted and combined like the
                // other routine's trailer.
                ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)ctx->GetS32(2) + 16624)));
                ctx->SetS32(3, (int)(268435456));
                Write32(ctx, ram, (uint)ctx->GetS32(6), ctx->GetU32(3));
                ctx->SetS32(5, (int)(335544320));
                ctx->SetS32(4, (int)((int)ctx->GetU32(4) >>> 3));
                ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) | ctx->GetU64(5)));
                Write32(ctx, ram, (uint)ctx->GetS32(3) + 4, ctx->GetU32(0));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                Write32(ctx, ram, (uint)ctx->GetS32(2) + 8, ctx->GetU32(0));
                ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                Write32(ctx, ram, (uint)ctx->GetS32(3) + 12, ctx->GetU32(4));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)ctx->GetS32(16) + 1572)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 16));
                Write32(ctx, ram, (uint)ctx->GetS32(16) + 1572, ctx->GetU32(2));
            }
            ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetS32(29) + 32));
            ctx->SetVec(17, Read128(ctx, ram, (uint)ctx->GetS32(29) + 16));
            ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetS32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }}
