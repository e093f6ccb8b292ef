/*
 * Two routines that work on guest registers held in ctx (written rN below) and on guest memory in
 * ram. Each one allocates a frame by lowering r29, saves r16 and up plus r31, and restores them
 * before passing r31 to OnReturn. sub_00426F80 reads ring fields at object+104 between two calls
 * through a table reached from object+124. It hands the readable span to sub_00470998, then
 * advances start and count by the amount that call reports. sub_004270C8 fills a block on its own
 * stack and calls sub_0042F6C8 until a total of 64 has arrived or zero comes back, with calls
 * through a table at r6+40 before and after. Both return their result in r2.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects r4 to point at an object. Its word at +124 points to a table of (signed 16-bit
    /// offset, function address) pairs, and its words at +104..+120 describe a ring. Returns in r2
    /// the amount sub_00470998 reports, or 0 when the contiguous count is zero.
    /// </summary>
    public static void sub_00426F80(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the method returns before allocating
        // the frame, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x00426F80u, ctx, ram)) return;
        // Allocates 112 bytes. The exit label reads the 128-bit saves at +32..+96 and r31 at +16
        // back in this same layout, so both ends must change together.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        ctx->SetS32(5, -65536);
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // -65536 sign-extends to 0xFFFFFFFFFFFF0000, and OR 0xFFFF makes r5 all ones (-1), the
        // second argument of the first table call.
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // The object pointer is kept in r18, which this method saves and restores, so it survives
        // the indirect calls.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetS32(6, (ctx->GetS32(18) + 124));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(16, (ctx->GetS32(18) + 104));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 124u));
        // sp+0 keeps the address object+124, so it can be reloaded after the call as the receiver
        // for the second table entry.
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        // Table entry +16/+20: the signed offset is added to the receiver address object+124, and
        // the function is called with that adjusted pointer in r4.
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint i0 = ctx->GetU32(2);
        ctx->SetU64(31, 4353992UL);
        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(i0, ctx, ram);
        // Ring fields relative to object+104: +4 base, +8 size, +12 count, +16 start.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(5, (ctx->GetS32(4) + ctx->GetS32(17)));
        // Unsigned test of whether start+count runs past size. With size 100, start 90 and count
        // 20, the end is 110, so r19 = 10 wrapped and r17 = 10 contiguous; without wrap r19 is 0
        // and r17 keeps the whole count.
        ctx->SetU64(2, (ulong)(((ctx->GetU64(6) < ctx->GetU64(5))) ? 1 : 0));
        bool b0 = (ctx->GetU64(2) == ctx->GetU64(0));
        // r20 is the address of the first readable unit, base + start.
        ctx->SetS32(20, (ctx->GetS32(3) + ctx->GetS32(4)));
        if (!b0)
        {
            ctx->SetS32(19, (ctx->GetS32(5) - ctx->GetS32(6)));
            ctx->SetS32(17, (ctx->GetS32(17) - ctx->GetS32(19)));
            goto L_0;
        }
        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
    L_0:
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint i1 = ctx->GetU32(2);
        ctx->SetU64(31, 4354064UL);
        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(i1, ctx, ram);
        // When r17 is zero, nothing is handed on and 0 is returned.
        bool b1 = (ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetS32(16, (ctx->GetS32(18) + 104));
        if (!b1)
        {
            // sub_00470998 gets r4 = object+16, r5 = first readable address, r6 = contiguous +
            // wrapped (the original count), r7 = base and r8 = size. Its r2 is taken as the amount
            // consumed.
            ctx->SetS32(6, (ctx->GetS32(17) + ctx->GetS32(19)));
            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(4, (ctx->GetS32(18) + 16));
            ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 4354096UL);
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            sub_00470998(ctx, ram);
            // The first table entry is called again with -1 before the ring is updated, repeating
            // the pairing above. The consumed amount moves into r17 so the call leaves it intact.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 124u));
            ctx->SetS32(6, (ctx->GetS32(18) + 124));
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
            ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, -65536);
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetU64(5, (ctx->GetU64(5) | 65535UL));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20u));
            uint i2 = ctx->GetU32(2);
            ctx->SetU64(31, 4354136UL);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(i2, ctx, ram);
            // The new start is (start + consumed) mod size: with size 100, start 90 and consumed
            // 20, HI becomes 10.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(17)));
            uint dividend = ctx->GetU32(3);
            uint divisor = ctx->GetU32(4);
            // Unsigned division into LO (quotient) and HI (remainder). A zero size leaves LO all
            // ones and HI the dividend, and Break code 7 is then raised.
            if (divisor == 0u)
            {
                ctx->LO = ulong.MaxValue;
                ctx->HI = (ulong)(int)dividend;
            }
            else
            {
                ctx->LO = (ulong)(int)(dividend / divisor);
                ctx->HI = (ulong)(int)(dividend % divisor);
            }
            if (ctx->GetU64(4) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
            // The count at +12 drops by the consumed amount, and the remainder in HI becomes the
            // new start.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(17)));
            Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
            ctx->SetU64(6, ctx->HI);
            Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(6));
            // The update ends with the second table entry, as after the first read.
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28u));
            uint i3 = ctx->GetU32(2);
            ctx->SetU64(31, 4354204UL);
            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(i3, ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
            goto L_1;
        }
        // Empty case returns 0.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
    L_1:
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// r5 is a destination pointer and r6 an object whose word at +40 points to a function table;
    /// r7 and r8 select an optional setup call. Returns 1 only when the loop reached 64 and the
    /// first destination word equals the word at 5242880+11280; otherwise it returns 0.
    /// </summary>
    public static void sub_004270C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004270C8u, ctx, ram)) return;
        // 208-byte frame: sp+0..39 is the block passed to sub_0042F6C8, sp+48 a local passed to
        // sub_003E20B0/20E0/20B8, sp+64 the saved r31, and sp+80..192 the saved vector registers.
        ctx->SetS32(29, (ctx->GetS32(29) + -208));
        // r4 is overwritten with sp+48 before it is copied into r21 below, so r21 names this
        // local, not the incoming r4.
        ctx->SetS32(4, (ctx->GetS32(29) + 48));
        Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(8) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(7) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetU64(31, 4354324UL);
        // r22 is the success flag, cleared only when sub_0042F6C8 returns zero.
        ctx->SetS32(22, 1);
        sub_003E20B0(ctx, ram);
        // Table entry +48/+52. Its result is kept in r23 and later passed back through entry
        // +40/+44 with r6 = 0, but only if setup called that entry.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 40u));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 48u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 52u));
        uint i0 = ctx->GetU32(2);
        ctx->SetU64(31, 4354344UL);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(i0, ctx, ram);
        ctx->SetU64(23, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, -1);
        // When r8 is not -1, entry +40/+44 is called with (r8, 1). Otherwise, when r7 is non-zero,
        // it is called with (-64, 2). r20 records whether either call happened, and r2 = 10 on
        // every path.
        bool b0 = (ctx->GetU64(17) == ctx->GetU64(2));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (!b0)
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 40u));
            ctx->SetS32(6, 1);
            ctx->SetS32(20, 1);
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 40u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 44u));
            uint i1 = ctx->GetU32(2);
            ctx->SetU64(31, 4354388UL);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(i1, ctx, ram);
            ctx->SetS32(2, 10);
            goto L_0;
        }
        bool b1 = (ctx->GetU64(18) == ctx->GetU64(0));
        ctx->SetS32(5, -64);
        if (!b1)
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 40u));
            ctx->SetS32(6, 2);
            ctx->SetS32(20, 1);
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 40u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 44u));
            uint i2 = ctx->GetU32(2);
            ctx->SetU64(31, 4354432UL);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(i2, ctx, ram);
        }
        ctx->SetS32(2, 10);
    L_0:
        ctx->SetS32(6, -4194304);
        ctx->SetU64(6, (ctx->GetU64(6) | 65535UL));
        Write8(ctx, ram, ctx->GetU32(29) + 8u, (byte)ctx->GetU32(2));
        ctx->SetS32(4, 65536);
        ctx->SetS32(3, 40);
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->SetS32(18, 5832704);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 40u));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(6)));
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
        Write64(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU64(2));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(5) + 48u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 52u));
        uint i3 = ctx->GetU32(2);
        ctx->SetU64(31, 4354504UL);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // Entry +48/+52 again. Its result seeds sp+12, which advances by each amount received.
        RuntimeDispatcher.CallIndirect(i3, ctx, ram);
        Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 40u));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 72u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 76u));
        uint i4 = ctx->GetU32(2);
        ctx->SetU64(31, 4354532UL);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // Entry +72/+76; its result is stored at sp+4.
        RuntimeDispatcher.CallIndirect(i4, ctx, ram);
        // sp+36 = 64 remaining and sp+32 = destination pointer. r17, cleared above, totals what
        // has arrived.
        ctx->SetS32(3, 64);
        Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(19));
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
    L_1:
        ctx->SetU64(31, 4354560UL);
        ctx->SetS32(4, (ctx->GetS32(18) + 28304));
        sub_0042F6C8(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        bool b2 = (ctx->GetS64(5) <= 0L);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 32u));
        // A positive result n adds n to the total, advances sp+32 and sp+12 by n and lowers sp+36
        // by n. For example, results of 40 then 24 give a total of 64 and end the loop.
        if (!b2)
        {
            ctx->SetS32(17, (ctx->GetS32(17) + ctx->GetS32(5)));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 12u));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(5)));
            Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
            ctx->SetS32(4, (ctx->GetS32(4) - ctx->GetS32(5)));
            Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(3));
            Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(4));
            goto L_2;
        }
        // A zero result clears the success flag and leaves the loop. A negative one calls
        // sub_003E20E0(sp+48, 10) and retries with the total unchanged.
        if (!(ctx->GetS64(5) < 0L))
        {
            ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
            goto L_3;
        }
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 4354632UL);
        ctx->SetS32(5, 10);
        sub_003E20E0(ctx, ram);
    L_2:
        ctx->SetU64(2, (ulong)(((ctx->GetS64(17) < 64L)) ? 1 : 0));
        bool b3 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        if (b3) goto L_1;
    L_3:
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 40u));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 40u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 44u));
        uint i8 = ctx->GetU32(2);
        ctx->SetU64(31, 4354672UL);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(i8, ctx, ram);
        // Only when setup made a call, entry +40/+44 is called again with (r23, 0).
        bool b4 = (ctx->GetU64(20) == ctx->GetU64(0));
        ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
        if (!b4)
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 40u));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 40u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 44u));
            uint i9 = ctx->GetU32(2);
            ctx->SetU64(31, 4354704UL);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(i9, ctx, ram);
        }
        // On success, the first destination word is compared with the word at 5242880+11280. A
        // mismatch calls sub_003E20B8(sp+48, 2) and returns 0 without writing the destination.
        bool b5 = (ctx->GetU64(22) == ctx->GetU64(0));
        ctx->SetS32(2, 5242880);
        if (!b5)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 11280u));
            bool b6 = (ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
            if (!b6)
            {
                ctx->SetU64(31, 4354736UL);
                ctx->SetS32(5, 2);
                sub_003E20B8(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                goto L_4;
            }
        }
        // Reached on a match or after a zero result: clears the byte at destination+48, calls
        // sub_003E20B8(sp+48, 2) and returns the flag.
        Write8(ctx, ram, ctx->GetU32(19) + 48u, (byte)ctx->GetU32(0));
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 4354760UL);
        ctx->SetS32(5, 2);
        sub_003E20B8(ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0)));
    L_4:
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, (ctx->GetS32(29) + 208));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
