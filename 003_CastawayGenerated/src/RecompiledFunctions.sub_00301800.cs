/*
 * Drains a ring buffer of 12-byte records based at 5308416 + 11520, whose read and write counters
 * sit just past 256 slots at offsets 3072 and 3076. For each record it copies the slot to the
 * stack and passes the record's second word to sub_0040D9C0. When that returns nonzero, a fixed
 * chain of calls fills fields reached through the address in the record's first word, appends that
 * address to a counted pointer array and advances the read counter. The loop ends when the
 * counters match or sub_0040D9C0 returns zero. Callee-saved registers s0–s7, fp and ra are spilled
 * to a 432-byte frame and restored before returning through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled from EE address 0x301800
        /// </summary>
        public static void sub_00301800(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address the whole body is skipped,
            // frame setup included.
            if (RuntimeDispatcher.CheckEntry(0x301800, ctx, ram)) return;
            // Opens a 432-byte frame: saved registers occupy offsets 272–431, the copied record
            // sits at sp+0..11 and sp+16 onward serves as a scratch buffer for calls.
            ctx->SetS32(29, ctx->GetS32(29) + -432);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(16));
            // r4 becomes the queue base 5308416 + 11520 = 5319936; 256 slots of 12 bytes fill
            // base..base+3071, so the counters at +3072 and +3076 lie directly after them.
            ctx->SetS32(4, ctx->GetS32(2) + 11520);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));
            // Equal read (+3072) and write (+3076) counters mean an empty queue, and the loop is
            // skipped entirely.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 3076u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 3072u));
            bool t0 = ctx->GetU64(3) == ctx->GetU64(2);
            // r5 is preset because the exit code rebuilds the queue base from it on every path,
            // the empty one included.
            ctx->SetS32(5, 5308416);
            if (!(t0))
            {
                // Values kept in callee-saved registers so they survive the calls: s3 the queue
                // base, s5 the slot size 12, s2 the stack buffer at sp+16, and s4, fp, s7 and s6
                // bases for later address arithmetic.
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(21, 12);
                ctx->SetS32(18, ctx->GetS32(29) + 16);
                ctx->SetS32(20, 4849664);
                ctx->SetS32(30, 5046272);
                ctx->SetS32(23, 5046272);
                ctx->SetS32(22, 5046272);
                bool t0_1;
                do
                {
                    // Only the low byte of the read counter is loaded (the low byte on the
                    // little-endian EE), so slots wrap at 256 while the counter keeps counting; a
                    // counter of 257 selects slot 1 at base+12.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 3072u));
                    ctx->SetS32(3, 5832704);
                    ctx->SetS32(4, ctx->GetS32(3) + -23344);
                    // Slot address = index × 12 + base; the product is also split into LO/HI as
                    // the MIPS mult would, but only its low 32 bits are used.
                    long q0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(21);
                    ctx->LO = (ulong)(int)q0;
                    ctx->HI = (ulong)(int)(q0 >> 32);
                    ctx->SetS32(3, (int)q0);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
                    // The unaligned left/right double load and store move bytes 0–7 and the
                    // following word moves bytes 8–11, so the whole record is copied to sp+0..11
                    // and later reads use that copy.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
                    // Each ra value is the address just past the call in this function (3152020 =
                    // 0x301800 + 148), set as the MIPS return address before the callee runs.
                    ctx->SetU64(31, 3152020ul);
                    // sub_0040D9C0 receives a0 = 5832704 - 23344 and a1 = the record's second
                    // word; its result is kept in s1.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    sub_0040D9C0(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    // A zero result stops the drain immediately without advancing the read
                    // counter; r5 is reset so the exit code can rebuild the queue base.
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, 5308416);
                        break;
                    }
                    // s0 holds the record's first word, used as a base address: its word at +256
                    // points to a structure whose fields +4 and +28 are written below, and s0+264
                    // and s0+268 receive results.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(31, 3152044ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00453030(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3152060ul);
                    // The result of sub_00453030(s1) is stored into field +4 of the structure that
                    // s0+256 points to.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                    sub_004525B8(ctx, ram);
                    // Two near-identical sequences follow, each building into the stack buffer
                    // with sub_0047C954 and sub_0047C538 and then passing it with field +4 to
                    // sub_004530F0; they differ only in the second argument to sub_0047C538,
                    // fp+28128 versus s7+28136.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 3152076ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_0047C954(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 3152088ul);
                    ctx->SetS32(5, ctx->GetS32(30) + 28128);
                    sub_0047C538(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256u));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 3152104ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    sub_004530F0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256u));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // The first sub_004530F0 result goes to field +28 and is copied from there
                    // into s0+264; the second goes directly to s0+268.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28u, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 264u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetU64(31, 3152140ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_0047C954(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 3152152ul);
                    ctx->SetS32(5, ctx->GetS32(23) + 28136);
                    sub_0047C538(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256u));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 3152168ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    sub_004530F0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 268u, ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetU64(31, 3152188ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // sub_002FF3A0 receives a0 = the word addressed by the record's third word and
                    // a1 = the structure pointer from s0+256.
                    sub_002FF3A0(ctx, ram);
                    // Adding 4294944520u wraps modulo 2^32, giving s4 - 22776, a count word; s0 is
                    // stored at 5396552 + count × 4 and the count is written back plus one, so a
                    // count of 3 stores at 5396564.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944520u));
                    ctx->SetS32(4, 5373952);
                    ctx->SetS32(4, ctx->GetS32(4) + 22600);
                    ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                    ctx->SetU64(31, 3152224ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294944520u, ctx->GetU32(3));
                    // At this call a0 still holds the array base 5396552 left by the append.
                    sub_00301CB0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    // sub_00362FD8 receives a0 = s6 + 28144, a1 = a2 = 0, a3 = 1, and in r8 the
                    // word addressed by the record's third word.
                    ctx->SetS32(4, ctx->GetS32(22) + 28144);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(31, 3152252ul);
                    ctx->SetS32(7, 1);
                    sub_00362FD8(ctx, ram);
                    // Both counters are reread after the calls and compared unsigned on their
                    // sign-extended values; only while read is below write is the slot at the
                    // pre-increment low byte recopied to the stack and the read counter stored
                    // plus one.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 3072u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 3076u));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));
                    bool t6 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 0xffuL);
                    if (!(t6))
                    {
                        long q0_1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(21);
                        ctx->LO = (ulong)(int)q0_1;
                        ctx->HI = (ulong)(int)(q0_1 >> 32);
                        ctx->SetS32(4, (int)q0_1);
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(19));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 3072u, ctx->GetU32(3));
                    }
                    // A nonzero third word in the stack record is used as an address and passed
                    // with the word it points to to sub_003DE4A8, then alone to sub_00342F28; both
                    // branches reload the write counter for the loop test.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 3076u));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(31, 3152336ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003DE4A8(ctx, ram);
                        ctx->SetU64(31, 3152344ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00342F28(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 3076u));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 3072u));
                    // The loop repeats while the counters differ; sp+8 is zeroed at the end of
                    // every pass, after the test has been computed.
                    t0_1 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                }
                while (t0_1);
                ctx->SetS32(5, 5308416);
            }
            // Shared exit for the empty, drained and early-stop cases: the queue base is rebuilt
            // from r5 and the counters compared again.
            ctx->SetS32(2, ctx->GetS32(5) + 11520);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 3072u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 3076u));
            bool t1 = !(ctx->GetU64(3) == ctx->GetU64(4));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
            // Only when the queue is empty is the word at 4849664 - 22780 (the wrapped
            // 4294944516u) examined, and it is set to 1 if it was 0; s0 and s1 are restored on
            // every branch.
            if (!(t1))
            {
                ctx->SetS32(3, 4849664);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944516u));
                bool t2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
                if (!(t2))
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294944516u, ctx->GetU32(2));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
                }
            }
            else
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
            }
            // The remaining saved registers and ra are restored, the 432-byte frame is released,
            // and control returns through the dispatcher with the restored ra.
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272u));
            ctx->SetS32(29, ctx->GetS32(29) + 432);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
