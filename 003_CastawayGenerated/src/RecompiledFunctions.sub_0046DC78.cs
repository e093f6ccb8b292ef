/*
 * Uses two argument pointers, r4 (kept in r16) and r5 (kept in r18), to compute a count r19 from
 * two fields of the r18 block, and sends command words 2 and later 3 through sub_0046CC78 with the
 * frame at r29 as the parameter block. Between those calls it writes words at 0x1000xxxx addresses
 * and spins until status bits there clear. Two tests pick the route: whether r19*24 exceeds 65535,
 * which wraps the work in sub_00482280/sub_00482FA8/sub_00482290 and splits the length, and
 * whether r19 is below 1024, which chooses the inline sequence over sub_0046DAB8. Registers
 * r16–r22 and r31 are saved in a 208-byte frame and restored before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0046DC78(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped entirely, so no frame is pushed
        // and nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x0046DC78, ctx, ram)) {
            return;
        }
        // Opens a 208-byte frame. Offsets 0, 32, 36 and 48 hold scratch values used later, and
        // 80–192 hold saved registers in 16-byte steps.
        ctx->SetS32(29, unchecked((int)((uint)((int)(ctx->GetS32(29) + -208)))));
        // r6 = 2 is never read as a register here; it is the command word stored at [sp+0] just
        // before the first sub_0046CC78 call.
        ctx->SetS32(6, unchecked((int)(2)));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 128u)), ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 112u)), ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 80u)), ctx->GetU64(16));
        // r18 keeps the second argument and r16 (next) keeps the first, so both survive the calls
        // below. r4 and r5 are reused as scratch and call arguments.
        ctx->SetU64(18, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 192u)), ctx->GetU64(31));
        ctx->SetU64(16, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 176u)), ctx->GetU64(22));
        // r5 = sp makes the frame itself the block passed to sub_0046CC78, with the command word
        // at offset 0.
        ctx->SetU64(5, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 160u)), ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 144u)), ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 96u)), ctx->GetU64(17));
        // The next statement multiplies [r18+12] by [r18+16] as signed 32-bit values and keeps the
        // low 32 bits in r19 (and LO, with the high half in HI). For example, 16 and 8 give r19 =
        // 128. r19 drives every later size test.
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(18))) + 12u))))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(18))) + 16u))))));
        // [r16+2152] is the first argument of each sub_0046CC78 call in this method, and it is
        // re-read before each one, since callees may change r4.
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 2152u))))));
        { long _prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(2); ctx->LO = unchecked((ulong)(int)(_prod)); ctx->HI = unchecked((ulong)(int)(_prod >> 32)); ctx->SetS32(19, unchecked((int)_prod)); }
        // r31 is reset before each call and restored from the frame at the end, so the value
        // passed to OnReturn is the caller's, not any of these.
        ctx->SetU64(31, ((ulong)(unchecked((int)(4644036)))));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 0u)), ctx->GetU32(6));
        sub_0046CC78(ctx, ram);
        // 268435456 | 8208 = 0x10002010. Bit 14 (16384) of that word is tested, and goto_L1 is
        // captured before r2 is overwritten on the next line.
        ctx->SetS32(3, unchecked((int)(268435456u)));
        ctx->SetU64(3, ((ctx->GetU64(3)) | 8208ul));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(3))) + 0u))))));
        ctx->SetU64(2, ((ctx->GetU64(2)) & 16384ul));
        var goto_L1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(1073741824u)));
        if (!goto_L1)
        {
            // Runs only when bit 14 was set. It writes the 0x40000000 that was already loaded into
            // r2 back to 0x10002010.
            ctx->SetS32(1, unchecked((int)(268435456u)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((((ulong)(((ulong)(ctx->GetU32(1))) + 8208u))) + 0u)), ctx->GetU32(2));
        }
        // L1
        ctx->SetS32(3, unchecked((int)(268435456u)));
        // r21 = 1 when r19 < 1024 as a signed value, including negatives. It is computed once here
        // and chooses between the inline path and sub_0046DAB8 in both outer branches.
        ctx->SetU64(21, (ctx->GetS64(19) < 1024L ? 1UL : 0UL));
        ctx->SetU64(3, ((ctx->GetU64(3)) | 8208ul));
        // Spins while the sign-extended word at 0x10002010 is negative, meaning until bit 31
        // clears. There is no timeout.
        do {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(3))) + 0u))))));
        } while (ctx->GetS64(2) < 0L);
        // Writes 0 to 0x10002000 (268435456 | 8192), then records 1 at [r16+2088] and 0 at
        // [r16+2092]. The inline path later overwrites both.
        ctx->SetS32(2, unchecked((int)(268435456u)));
        ctx->SetS32(3, unchecked((int)(1u)));
        ctx->SetU64(2, ((ctx->GetU64(2)) | 8192ul));
        ctx->SetS32(4, unchecked((int)(268435456u)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(2))) + 0u)), ctx->GetU32(0));
        ctx->SetU64(4, ((ctx->GetU64(4)) | 8208ul));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 2088u)), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 2092u)), ctx->GetU32(0));
        // Waits again for bit 31 of 0x10002010 to clear after the write to 0x10002000.
        do {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(4))) + 0u))))));
        } while (ctx->GetS64(2) < 0L);
        // sub_004827E0 is called with r4 = 0.
        ctx->SetU64(4, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetU64(31, ((ulong)(unchecked((int)(4644184)))));
        // r17 becomes 0x0FFF0000 | 0xFFFF = 0x0FFFFFFF, a mask keeping the low 28 bits. It is
        // applied to addresses taken from [r18+0] and [r16+236].
        ctx->SetS32(17, unchecked((int)(268369920u)));
        sub_004827E0(ctx, ram);
        ctx->SetU64(17, ((ctx->GetU64(17)) | 65535ul));
        ctx->SetS32(3, unchecked((int)(24u)));
        // The next statement sets r3 = r19 * 24 (low 32 bits). For example, r19 = 100 gives 2400.
        // [sp+32] holds it as the remaining length and [sp+36] holds [r18+0] masked to 28 bits.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(18))) + 0u))))));
        { long _prod = (long)ctx->GetS32(19) * (long)ctx->GetS32(3); ctx->LO = unchecked((ulong)(int)(_prod)); ctx->HI = unchecked((ulong)(int)(_prod >> 32)); ctx->SetS32(3, unchecked((int)_prod)); }
        // r20 = 65535 is both the size limit tested below and the chunk length written to
        // 0x1000B420 on the split path.
        ctx->SetU64(20, ((ctx->GetU64(0)) | 65535ul));
        ctx->SetU64(2, ((ctx->GetU64(2)) & (ctx->GetU64(17))));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 36u)), ctx->GetU32(2));
        // The unsigned test 65535 < r3 picks the split path. r19 = 2731 gives 65544 and splits,
        // while r19 = 2730 gives 65520 and takes the single-write path at the outer else.
        ctx->SetU64(4, (ctx->GetU64(20) < ctx->GetU64(3) ? 1UL : 0UL));
        var goto_L2 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 32u)), ctx->GetU32(3));
        if (!goto_L2)
        {
            // Arguments for sub_00482280: r4 = 4, r5 = 4653056 − 7528 = 4645528, r6 = 0, r7 =
            // sp+32. Its r2 result is kept in r22 and handed back to sub_00482290 after the data
            // is sent.
            ctx->SetS32(5, unchecked((int)(4653056u)));
            ctx->SetS32(4, unchecked((int)(4u)));
            ctx->SetS32(5, unchecked((int)((uint)((int)(ctx->GetS32(5) + -7528)))));
            ctx->SetU64(6, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
            ctx->SetU64(31, ((ulong)(unchecked((int)(4644248)))));
            ctx->SetS32(7, unchecked((int)((uint)((int)(ctx->GetS32(29) + 32)))));
            sub_00482280(ctx, ram);
            ctx->SetU64(22, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
            // Writes 16 to 0x1000E010 (0x10000000 | 57360), then calls sub_00483010 with r4 = 4.
            ctx->SetS32(3, unchecked((int)(16u)));
            ctx->SetS32(2, unchecked((int)(268435456u)));
            ctx->SetS32(4, unchecked((int)(4u)));
            ctx->SetU64(2, ((ctx->GetU64(2)) | 57360ul));
            ctx->SetU64(31, ((ulong)(unchecked((int)(4644276)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(2))) + 0u)), ctx->GetU32(3));
            sub_00483010(ctx, ram);
            ctx->SetU64(31, ((ulong)(unchecked((int)(4644284)))));
            // Whatever sub_004894F0 leaves in r2 is tested after the three writes below. A nonzero
            // value leads to a call to sub_00489540.
            sub_004894F0(ctx, ram);
            // Writes the masked address to 0x1000B410, the first chunk length 65535 to 0x1000B420,
            // and 257 to 0x1000B400, in that order.
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 36u))))));
            ctx->SetS32(3, unchecked((int)(268435456u)));
            ctx->SetU64(3, ((ctx->GetU64(3)) | 46096ul));
            ctx->SetS32(4, unchecked((int)(268435456u)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(3))) + 0u)), ctx->GetU32(5));
            ctx->SetU64(4, ((ctx->GetU64(4)) | 46112ul));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(4))) + 0u)), ctx->GetU32(20));
            ctx->SetS32(3, unchecked((int)(268435456u)));
            ctx->SetU64(3, ((ctx->GetU64(3)) | 46080ul));
            ctx->SetS32(4, unchecked((int)(257u)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(3))) + 0u)), ctx->GetU32(4));
            var goto_L4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 36u))))));
            if (!goto_L4)
            {
                ctx->SetU64(31, ((ulong)(unchecked((int)(4644344)))));
                sub_00489540(ctx, ram);
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 36u))))));
            }
            // L4
            ctx->SetS32(3, unchecked((int)(983040u)));
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 32u))))));
            ctx->SetU64(3, ((ctx->GetU64(3)) | 65520ul));
            ctx->SetS32(2, unchecked((int)((uint)((int)(ctx->GetS32(2) + ctx->GetS32(3))))));
            ctx->SetU64(2, ((ctx->GetU64(2)) & (ctx->GetU64(17))));
            ctx->SetS32(4, unchecked((int)((uint)((int)(ctx->GetS32(4) - ctx->GetS32(20))))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 36u)), ctx->GetU32(2));
            // Uses r21 from before the polling. When r19 < 1024 the inline sequence runs,
            // otherwise sub_0046DAB8 does the work.
            var goto_L5 = ctx->GetU64(21) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 32u)), ctx->GetU32(4));
            if (!goto_L5)
            {
                ctx->SetS32(3, unchecked((int)(268435456u)));
                // r17 is overwritten with [r16+236], so the 28-bit mask is rebuilt in r3 below.
                // r20 now points at the scratch block sp+48.
                ctx->SetS32(17, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 236u))))));
                ctx->SetS32(20, unchecked((int)((uint)((int)(ctx->GetS32(29) + 48)))));
                // r18 = r19 << 6, i.e. r19*64. For example, 100 gives 6400. It is written to
                // 0x1000B020 as the length paired with the [r16+236] address.
                ctx->SetS32(18, unchecked((int)((ctx->GetU32(19) << 6) & 0xFFFFFFFFu)));
                ctx->SetU64(3, ((ctx->GetU64(3)) | 8208ul));
                // Waits for bit 31 of 0x10002010 to clear before reprogramming the 0x1000B000
                // group.
                do {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(3))) + 0u))))));
                } while (ctx->GetS64(2) < 0L);
                ctx->SetU64(31, ((ulong)(unchecked((int)(4644444)))));
                sub_004894F0(ctx, ram);
                // The address from [r16+236], masked to 28 bits, goes to 0x1000B010, the length
                // r18 to 0x1000B020, and 256 to 0x1000B000.
                ctx->SetS32(3, unchecked((int)(268369920u)));
                ctx->SetS32(5, unchecked((int)(268435456u)));
                ctx->SetU64(3, ((ctx->GetU64(3)) | 65535ul));
                ctx->SetU64(5, ((ctx->GetU64(5)) | 45072ul));
                ctx->SetU64(3, ((ctx->GetU64(17)) & (ctx->GetU64(3))));
                ctx->SetS32(4, unchecked((int)(268435456u)));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(5))) + 0u)), ctx->GetU32(3));
                ctx->SetU64(4, ((ctx->GetU64(4)) | 45088ul));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(4))) + 0u)), ctx->GetU32(18));
                ctx->SetS32(3, unchecked((int)(268435456u)));
                ctx->SetU64(3, ((ctx->GetU64(3)) | 45056ul));
                ctx->SetS32(4, unchecked((int)(256u)));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(3))) + 0u)), ctx->GetU32(4));
                // As on the split path, a nonzero r2 left by sub_004894F0 triggers sub_00489540.
                // r3 is set to 0x70000000 on both routes.
                var goto_L7 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, unchecked((int)(1879048192u)));
                if (!goto_L7)
                {
                    ctx->SetU64(31, ((ulong)(unchecked((int)(4644512)))));
                    sub_00489540(ctx, ram);
                    ctx->SetS32(3, unchecked((int)(1879048192u)));
                }
                // L7
                ctx->SetS32(2, unchecked((int)(268435456u)));
                // Writes r19 | 0x70000000 to 0x10002000 and keeps only its top four bits, r3 &
                // 0xF0000000.
                ctx->SetU64(3, ((ctx->GetU64(19)) | (ctx->GetU64(3))));
                ctx->SetU64(2, ((ctx->GetU64(2)) | 8192ul));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(2))) + 0u)), ctx->GetU32(3));
                ctx->SetS32(4, unchecked((int)(-268435456u)));
                ctx->SetU64(3, ((ctx->GetU64(3)) & (ctx->GetU64(4))));
                ctx->SetS32(2, unchecked((int)(536870912u)));
                // [r16+2092] stores the top four bits. [r16+2088] gets 0 when they equal
                // 0x20000000, 0x30000000 or 0x40000000 and 1 otherwise. r19 = 100 gives
                // 0x70000000, so 1 is stored.
                var goto_L8 = ctx->GetU64(3) == ctx->GetU64(2);
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 2092u)), ctx->GetU32(3));
                var goto_L10 = false;
                if (!goto_L8)
                {
                    ctx->SetS32(2, unchecked((int)(805306368u)));
                    var goto_L9 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, unchecked((int)(1073741824u)));
                    if (!goto_L9)
                    {
                        goto_L10 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(2, unchecked((int)(1u)));
                    }
                }
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 2088u)), goto_L10 ? ctx->GetU32(2) : ctx->GetU32(0));
                ctx->SetS32(2, unchecked((int)(4u)));
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 2152u))))));
                // Sends command 4 through sub_0046CC78 using the block at sp+48, with r4 re-read
                // from [r16+2152].
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(20))) + 0u)), ctx->GetU32(2));
                ctx->SetU64(31, ((ulong)(unchecked((int)(4644604)))));
                ctx->SetS32(5, unchecked((int)((uint)((int)(ctx->GetS32(29) + 48)))));
                sub_0046CC78(ctx, ram);
                ctx->SetS32(3, unchecked((int)(268435456u)));
                ctx->SetU64(3, ((ctx->GetU64(3)) | 45056ul));
                // Spins until bit 8 of 0x1000B000 reads 0, then until bit 31 of 0x10002010 reads
                // 0, so both transfers have finished before returning to the caller's flow.
                do {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(3))) + 0u))))));
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) >> 8)));
                    ctx->SetU64(2, ((ctx->GetU64(2)) & 1ul));
                } while (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(3, unchecked((int)(268435456u)));
                ctx->SetU64(3, ((ctx->GetU64(3)) | 8208ul));
                do {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(3))) + 0u))))));
                } while (ctx->GetS64(2) < 0L);
            }
            else
            {
                // For r19 >= 1024, sub_0046DAB8 receives r4 = r16, r5 = [r16+236] and r6 = r19,
                // and it replaces the whole inline sequence.
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 236u))))));
                ctx->SetU64(6, ((ctx->GetU64(19)) + (ctx->GetU64(0))));
                ctx->SetU64(31, ((ulong)(unchecked((int)(4644708)))));
                ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                sub_0046DAB8(ctx, ram);
            }
            // Only on the split path: sub_00482FA8(4), then sub_00482290 with r4 = 4 and r5 = r22,
            // the value kept from sub_00482280.
            ctx->SetU64(31, ((ulong)(unchecked((int)(4644716)))));
            ctx->SetS32(4, unchecked((int)(4u)));
            sub_00482FA8(ctx, ram);
            ctx->SetU64(5, ((ctx->GetU64(22)) + (ctx->GetU64(0))));
            ctx->SetU64(31, ((ulong)(unchecked((int)(4644728)))));
            ctx->SetS32(4, unchecked((int)(4u)));
            sub_00482290(ctx, ram);
            // Reloads r4 for the final sub_0046CC78 call at the end, since the calls above may
            // have changed it.
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 2152u))))));
        }
        else
        {
            // The single-write path for r19*24 <= 65535 calls sub_004894F0 first, then writes the
            // whole length in one go.
            ctx->SetU64(31, ((ulong)(unchecked((int)(4644744)))));
            sub_004894F0(ctx, ram);
            // Writes the masked [r18+0] to 0x1000B410, [sp+32] (the full r19*24 length) to
            // 0x1000B420, and then 257 to 0x1000B400.
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(18))) + 0u))))));
            ctx->SetS32(3, unchecked((int)(268435456u)));
            ctx->SetU64(3, ((ctx->GetU64(3)) | 46096ul));
            ctx->SetS32(6, unchecked((int)(268435456u)));
            ctx->SetU64(5, ((ctx->GetU64(5)) & (ctx->GetU64(17))));
            ctx->SetU64(6, ((ctx->GetU64(6)) | 46112ul));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(3))) + 0u)), ctx->GetU32(5));
            ctx->SetS32(4, unchecked((int)(268435456u)));
            ctx->SetU64(4, ((ctx->GetU64(4)) | 46080ul));
            ctx->SetS32(5, unchecked((int)(257u)));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 32u))))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(6))) + 0u)), ctx->GetU32(3));
            // r2 still holds sub_004894F0's value, since the stores above use other registers. A
            // nonzero value calls sub_00489540.
            var goto_L14 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(4))) + 0u)), ctx->GetU32(5));
            if (!goto_L14)
            {
                ctx->SetU64(31, ((ulong)(unchecked((int)(4644808)))));
                sub_00489540(ctx, ram);
            }
            // L14
            var goto_L15 = ctx->GetU64(21) == ctx->GetU64(0);
            // [sp+32] is zeroed on this path; nothing in this method reads it again afterwards.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 32u)), ctx->GetU32(0));
            if (!goto_L15)
            {
                // Same inline sequence as on the split path: r19*64 bytes from the masked
                // [r16+236] address, with the 2092/2088 bookkeeping and the two wait loops.
                ctx->SetS32(3, unchecked((int)(268435456u)));
                ctx->SetS32(17, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 236u))))));
                ctx->SetS32(20, unchecked((int)((uint)((int)(ctx->GetS32(29) + 48)))));
                ctx->SetS32(18, unchecked((int)((ctx->GetU32(19) << 6) & 0xFFFFFFFFu)));
                ctx->SetU64(3, ((ctx->GetU64(3)) | 8208ul));
                do {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(3))) + 0u))))));
                } while (ctx->GetS64(2) < 0L);
                ctx->SetU64(31, ((ulong)(unchecked((int)(4644876)))));
                sub_004894F0(ctx, ram);
                ctx->SetS32(3, unchecked((int)(268369920u)));
                ctx->SetS32(5, unchecked((int)(268435456u)));
                ctx->SetU64(3, ((ctx->GetU64(3)) | 65535ul));
                ctx->SetU64(5, ((ctx->GetU64(5)) | 45072ul));
                ctx->SetU64(3, ((ctx->GetU64(17)) & (ctx->GetU64(3))));
                ctx->SetS32(4, unchecked((int)(268435456u)));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(5))) + 0u)), ctx->GetU32(3));
                ctx->SetU64(4, ((ctx->GetU64(4)) | 45088ul));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(4))) + 0u)), ctx->GetU32(18));
                ctx->SetS32(3, unchecked((int)(268435456u)));
                ctx->SetU64(3, ((ctx->GetU64(3)) | 45056ul));
                ctx->SetS32(4, unchecked((int)(256u)));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(3))) + 0u)), ctx->GetU32(4));
                var goto_L17 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, unchecked((int)(1879048192u)));
                if (!goto_L17)
                {
                    ctx->SetU64(31, ((ulong)(unchecked((int)(4644944)))));
                    sub_00489540(ctx, ram);
                    ctx->SetS32(3, unchecked((int)(1879048192u)));
                }
                // L17
                ctx->SetS32(2, unchecked((int)(268435456u)));
                ctx->SetU64(3, ((ctx->GetU64(19)) | (ctx->GetU64(3))));
                ctx->SetU64(2, ((ctx->GetU64(2)) | 8192ul));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(2))) + 0u)), ctx->GetU32(3));
                ctx->SetS32(4, unchecked((int)(-268435456u)));
                ctx->SetU64(3, ((ctx->GetU64(3)) & (ctx->GetU64(4))));
                ctx->SetS32(2, unchecked((int)(536870912u)));
                var goto_L18 = ctx->GetU64(3) == ctx->GetU64(2);
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 2092u)), ctx->GetU32(3));
                var goto_L20 = false;
                if (!goto_L18)
                {
                    ctx->SetS32(2, unchecked((int)(805306368u)));
                    var goto_L19 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, unchecked((int)(1073741824u)));
                    if (!goto_L19)
                    {
                        goto_L20 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(2, unchecked((int)(1u)));
                    }
                }
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 2088u)), goto_L20 ? ctx->GetU32(2) : ctx->GetU32(0));
                ctx->SetS32(2, unchecked((int)(4u)));
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 2152u))))));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(20))) + 0u)), ctx->GetU32(2));
                ctx->SetU64(31, ((ulong)(unchecked((int)(4645036)))));
                ctx->SetS32(5, unchecked((int)((uint)((int)(ctx->GetS32(29) + 48)))));
                sub_0046CC78(ctx, ram);
                ctx->SetS32(3, unchecked((int)(268435456u)));
                ctx->SetU64(3, ((ctx->GetU64(3)) | 45056ul));
                do {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(3))) + 0u))))));
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) >> 8)));
                    ctx->SetU64(2, ((ctx->GetU64(2)) & 1ul));
                } while (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(3, unchecked((int)(268435456u)));
                ctx->SetU64(3, ((ctx->GetU64(3)) | 8208ul));
                do {
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(3))) + 0u))))));
                } while (ctx->GetS64(2) < 0L);
                // Reloaded here, as in the else branch below, so both routes reach the final call
                // with r4 = [r16+2152].
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 2152u))))));
            }
            else
            {
                // r19 >= 1024 on the single-write path, which is delegated to sub_0046DAB8 with
                // the same arguments as on the split path.
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 236u))))));
                ctx->SetU64(6, ((ctx->GetU64(19)) + (ctx->GetU64(0))));
                ctx->SetU64(31, ((ulong)(unchecked((int)(4645140)))));
                ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                sub_0046DAB8(ctx, ram);
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(16))) + 2152u))))));
            }
        }
        // L22
        ctx->SetS32(2, unchecked((int)(3u)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 0u)), ctx->GetU32(2));
        ctx->SetU64(31, ((ulong)(unchecked((int)(4645160)))));
        ctx->SetU64(5, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
        sub_0046CC78(ctx, ram);
        // Restores r31 and r16–r22 from the same offsets they were saved at. Any reordering of the
        // frame layout must change both sides.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 192u))));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 176u))));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 160u))));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 144u))));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 128u))));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 112u))));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 96u))));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, unchecked((uint)(((ulong)(ctx->GetU32(29))) + 80u))));
        // Pops the 208-byte frame before handing control back through OnReturn with the restored
        // r31.
        ctx->SetS32(29, unchecked((int)((uint)((int)(ctx->GetS32(29) + 208)))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
