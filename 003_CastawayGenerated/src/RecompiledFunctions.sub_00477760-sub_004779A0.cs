/*
 * These routines operate on an emulated MIPS register file (ctx) and guest memory (ram), using the
 * usual register roles: r0 reads as zero, r29 is the stack pointer, r31 the return address, r2–r3
 * hold results, r4–r7 arguments, and r16–r19 are saved across calls. sub_00477760 dispatches on a
 * halfword in r4: value 1 stores to the 64-bit word at 0x12001000, while values 0 and 5 fill a
 * record whose address comes from sub_004778F0 and then tail-call sub_00482160. sub_00477900
 * passes the r2 result of sub_00486C80 to a loop that reads up to 256 bytes into a stack buffer,
 * then hands a pointer near the stopping byte to sub_0047D128 and compares that routine's result
 * with a constant. sub_004779A0 only issues a syscall. Each routine starts with
 * RuntimeDispatcher.CheckEntry and leaves either through OnReturn on r31 or through a call made
 * after r31 is restored.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Function: func_00477760 @ 0x00477760
        public static void sub_00477760(CpuContext* ctx, byte* ram)
        {
            // When the entry check returns true, the whole body is skipped, including the stack
            // adjustment.
            if (RuntimeDispatcher.CheckEntry(0x00477760u, ctx, ram)) return;
            // Reserves an 80-byte frame (0xffffffb0 is -80 as 32 bits); r16–r19 and r31 go to
            // offsets 0, 16, 32, 48 and 64, and every exit reloads them from the same slots before
            // adding 80 back.
            ctx->SetS32(29, (int)((uint)((int)((uint)ctx->GetS32(29) + 0xffffffb0))));
            // Each of r4–r7 is shifted left 16 here and arithmetic-shifted right 16 below, which
            // sign-extends its low halfword: 0x0001FFFF becomes 0xFFFF0000 and then -1. r4 is
            // reused in place, while r5–r7 land in r17–r19 so they survive the calls below.
            ctx->SetS32(4, (int)((uint)((uint)ctx->GetU32(4) << 16)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, (ulong)(ctx->GetU64(19)));
            ctx->SetS32(5, (int)((uint)((uint)ctx->GetU32(5) << 16)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, (ulong)(ctx->GetU64(18)));
            ctx->SetS32(6, (int)((uint)((uint)ctx->GetU32(6) << 16)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, (ulong)(ctx->GetU64(17)));
            ctx->SetS32(7, (int)((uint)((uint)ctx->GetU32(7) << 16)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, (ulong)(ctx->GetU64(31)));
            ctx->SetS32(4, ctx->GetS32(4) >> 16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, (ulong)(ctx->GetU64(16)));
            ctx->SetS32(17, ctx->GetS32(5) >> 16);
            ctx->SetS32(18, ctx->GetS32(6) >> 16);
            ctx->SetS32(2, (int)((uint)1));
            // Dispatch order is fixed: 1 is tested first, then values below 2 (only 0 does work;
            // negatives just return), then 5. Any other value returns without touching memory.
            bool bv = ((ctx->GetU64(4) == ctx->GetU64(2)));
            ctx->SetS32(19, ctx->GetS32(7) >> 16);
            if (bv)
            {
                // Case 1 builds 0x12000000 | 0x1000 = 0x12001000, stores the 64-bit value 256
                // there, then joins the shared epilogue.
                ctx->SetS32(2, (int)((uint)0x12000000));
                ctx->SetS32(3, (int)((uint)256));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 4096ul));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(2), ctx->GetU64(3));
                ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64)));
            }
            else
            {
                // r2 = 1 when r4 < 2 (signed); comparing r2 with r0, which is always zero, selects
                // the branch for r4 >= 2.
                ctx->SetU64(2, (ulong)(((ctx->GetS64(4) < 2L) ? 1u : 0u)));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)((uint)5));
                    bool bv2 = ((ctx->GetU64(4) == ctx->GetU64(2)));
                    // r31 is reloaded before the case test, so a non-matching value can fall
                    // straight to the shared epilogue with its return address already restored.
                    ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64)));
                    if (bv2)
                    {
                        // Case 5 sets r31 to the guest return address the callee hands to
                        // OnReturn. sub_004778F0 leaves 0x004A4C50 in r2, which becomes r16, the
                        // base of a record with halfwords at +0, +2, +4 and +6.
                        ctx->SetU64(31, (ulong)(0x00477880u));
                        sub_004778F0(ctx, ram);
                        ctx->SetS32(3, (int)((uint)0x12000000));
                        unchecked { ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); }
                        ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 4096ul));
                        // r6 = 1 when r19 is non-zero (unsigned 0 < r19); this flag is stored at
                        // +4.
                        ctx->SetU64(6, (ulong)(((ctx->GetU64(0) < ctx->GetU64(19)) ? 1u : 0u)));
                        // Reads 64 bits from 0x12001000 and keeps bits 16–23 (shift by 16, mask
                        // 255; the later mask 65535 changes nothing), which are stored at +6. For
                        // example, a read of 0x00AB1234 yields 0xAB.
                        ctx->SetU64(2, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(3))));
                        // r4, r5 and r6 end up as the low bit of r17, the low byte of r18 and the
                        // low bit of r19. These are the arguments left for sub_00482160.
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) & 1ul));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4, (ushort)ctx->GetU32(6));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(18) & 255ul));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) >> 16));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(17));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 255ul));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 2, (ushort)ctx->GetU32(18));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 65535ul));
                        ctx->SetU64(6, (ulong)(ctx->GetU64(19) & 1ul));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 6, (ushort)ctx->GetU32(2));
                        // The frame is torn down before sub_00482160 runs, so that call behaves as
                        // a tail call: its OnReturn sees the caller's restored r31, and this
                        // method returns right after it.
                        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64)));
                        ctx->SetU64(19, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48)));
                        ctx->SetU64(18, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32)));
                        ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)));
                        ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)));
                        unchecked { ctx->SetS32(29, (int)((uint)((int)ctx->GetU32(29) + 80))); }
                        sub_00482160(ctx, ram);
                        return;
                    }
                }
                else
                {
                    bool bv3 = ((ctx->GetU64(4) == ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64)));
                    if (bv3)
                    {
                        // Case 0 uses the same record base as case 5, but first stores 512 at
                        // 0x12001000. The value read back after that store supplies bits 16–23 for
                        // +6, and r4 becomes 0xFF00 (r0 | 65280) as the argument for sub_004828A0.
                        ctx->SetU64(31, (ulong)(0x004777d4u));
                        sub_004778F0(ctx, ram);
                        ctx->SetS32(3, (int)((uint)0x12000000));
                        ctx->SetS32(4, (int)((uint)512));
                        ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 4096ul));
                        unchecked { ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); }
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(4));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(17));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(0) | 65280ul));
                        ctx->SetU64(2, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(3))));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 2, (ushort)ctx->GetU32(18));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) >> 16));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 255ul));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 65535ul));
                        ctx->SetU64(31, (ulong)(0x0047780cu));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 6, (ushort)ctx->GetU32(2));
                        sub_004828A0(ctx, ram);
                        // After sub_004828A0 returns, +4 receives the flag for r19 being non-zero,
                        // and the word at +8 decides whether the extra calls below run.
                        ctx->SetU64(3, (ulong)(((ctx->GetU64(0) < ctx->GetU64(19)) ? 1u : 0u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        bool bv4 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4, (ushort)ctx->GetU32(3));
                        // A non-zero word at +8 triggers sub_00482ED8 and then sub_00482260, each
                        // with r4 = 2; the second call also gets the word at +12 in r5. Both words
                        // are then zeroed, so a later call that finds +8 clear skips this block.
                        if (!bv4)
                        {
                            ctx->SetU64(31, (ulong)(0x00477824u));
                            ctx->SetS32(4, (int)((uint)2));
                            sub_00482ED8(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                            ctx->SetU64(31, (ulong)(0x00477830u));
                            ctx->SetS32(4, (int)((uint)2));
                            sub_00482260(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)(ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, (uint)(ctx->GetU64(0)));
                        }
                        // Packs the arguments and tail-calls sub_00482160 in the same way as case
                        // 5.
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) & 1ul));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(18) & 255ul));
                        ctx->SetU64(6, (ulong)(ctx->GetU64(19) & 1ul));
                        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64)));
                        ctx->SetU64(19, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48)));
                        ctx->SetU64(18, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32)));
                        ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)));
                        ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)));
                        unchecked { ctx->SetS32(29, (int)((uint)((int)ctx->GetU32(29) + 80))); }
                        sub_00482160(ctx, ram);
                        return;
                    }
                }
            }
            // Shared exit for case 1, for values of 2 or more other than 5, and for negatives. r31
            // was already reloaded on each of these paths, so only r16–r19 and the stack pointer
            // are restored here.
            ctx->SetU64(19, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48)));
            ctx->SetU64(18, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32)));
            ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)));
            ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)));
            unchecked { ctx->SetS32(29, (int)((uint)((int)ctx->GetU32(29) + 80))); }
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        // Function: func_004778F0 @ 0x004778F0
        public static void sub_004778F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004778f0u, ctx, ram)) return;
            // Leaf routine with no frame: builds 0x004A0000 + 0x4C50 = 0x004A4C50 in r2 and
            // returns through the caller's r31.
            ctx->SetS32(2, (int)((uint)0x004a0000));
            ctx->SetS32(2, (int)((uint)((int)ctx->GetU32(2) + 0x4c50)));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        // Function: func_00477900 @ 0x00477900
        public static void sub_00477900(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00477900u, ctx, ram)) return;
            // Reserves 320 bytes: sp+0 to sp+255 serve as a byte buffer, and r16, r17, r18 and r31
            // are saved at 256, 272, 288 and 304.
            ctx->SetS32(29, (int)((uint)((int)((uint)ctx->GetS32(29) + 0xfffffec0))));
            ctx->SetS32(4, (int)((uint)0x00510000));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 288, (ulong)(ctx->GetU64(18)));
            ctx->SetS32(5, (int)((uint)1));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 304, (ulong)(ctx->GetU64(31)));
            // r4 = 0x00510000 - 28888 = 0x00508F28 and r5 = 1 are the arguments for sub_00486C80;
            // its r2 result is kept in r18.
            unchecked { ctx->SetS32(4, (int)((uint)((int)ctx->GetU32(4) + -28888))); }
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272, (ulong)(ctx->GetU64(17)));
            ctx->SetU64(31, (ulong)(0x00477924u));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256, (ulong)(ctx->GetU64(16)));
            sub_00486C80(ctx, ram);
            ctx->SetU64(18, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));
            // A negative r18 makes the routine return -1 without touching the buffer or making any
            // further calls.
            bool bv = ((ctx->GetS64(18) >= 0L));
            ctx->SetU64(17, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
            if (!bv)
            {
                unchecked { ctx->SetS32(2, (int)((uint)-1)); }
            }
            else
            {
                unchecked { ctx->SetU64(16, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); }
                while (true)
                {
                    // The loop stops after 256 bytes or at the first zero byte. Each pass calls
                    // sub_004872C8 with r4 = r18, r5 = the current buffer slot and r6 = 1, then
                    // reads that slot as a signed byte and advances r16.
                    ctx->SetU64(2, (ulong)(((ctx->GetU64(17) < 256ul) ? 1u : 0u)));
                    bool bv2 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetU64(5, (ulong)((ctx->GetS64(16) + ctx->GetS64(0))));
                    if (bv2) break;
                    ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
                    ctx->SetU64(31, (ulong)(0x0047795cu));
                    ctx->SetS32(6, (int)((uint)1));
                    sub_004872C8(ctx, ram);
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
                    bool bv3 = ((ctx->GetU64(3) != ctx->GetU64(0)));
                    unchecked { ctx->SetS32(16, (int)((uint)((int)ctx->GetU32(16) + 1))); }
                    // On a zero byte r17 is not incremented, so it ends as that byte's index: a
                    // zero in slot 20 leaves r17 = 20, while reaching the cap leaves 256.
                    if (!bv3) break;
                    ctx->SetS32(17, (int)((uint)ctx->GetU32(17) + 1));
                }
                ctx->SetU64(31, (ulong)(0x00477970u));
                // sub_00486F10 receives r18 in r4 whichever way the loop ended.
                ctx->SetU64(4, (ulong)((ctx->GetS64(18) + ctx->GetS64(0))));
                sub_00486F10(ctx, ram);
                // r4 = sp + r17 - 9, which points 9 bytes before the stopping slot; with r17 = 20
                // this is sp + 11.
                unchecked { ctx->SetS32(4, (int)((uint)((int)ctx->GetU32(17) + -9))); }
                ctx->SetU64(31, (ulong)(0x0047797cu));
                unchecked { ctx->SetS32(4, (int)(((uint)((int)ctx->GetU32(29) + (int)ctx->GetU32(4))))); }
                sub_0047D128(ctx, ram);
                // Returns r2 = 1 when the r2 result of sub_0047D128 is greater than 0x01315670
                // (0x01310000 | 0x5670) under a signed comparison, and 0 otherwise.
                ctx->SetS32(3, (int)((uint)0x01310000));
                ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 22128ul));
                ctx->SetU64(2, (ulong)(((ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u)));
            }
            // Both paths end here, restoring r16–r18 and r31 from the frame before releasing the
            // 320 bytes.
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 304)));
            ctx->SetU64(18, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 288)));
            ctx->SetU64(17, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272)));
            ctx->SetU64(16, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256)));
            unchecked { ctx->SetS32(29, (int)((uint)((int)ctx->GetU32(29) + 320))); }
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        // Function: func_004779A0 @ 0x004779A0
        public static void sub_004779A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004779a0u, ctx, ram)) return;
            // Puts 128 in r3 and calls the dispatcher's Syscall with code 0; r4–r7 pass through
            // unchanged, and the routine then returns through r31.
            ctx->SetS32(3, (int)((uint)128));
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}
