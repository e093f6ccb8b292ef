/*
 * Two routines that run on the CpuContext register file and the ram byte array. Each saves the
 * registers it uses in a 128-byte stack frame, restores them on every exit and passes r31 to
 * RuntimeDispatcher.OnReturn. sub_0047FA60 scans a byte range for a marker position. It then
 * copies the range backward into a stack buffer, putting byte 44 before every third byte left of
 * the marker, and hands the result to sub_00463750. sub_0047FC10 appends bytes to a buffer whose
 * count and cursor sit at fixed ram addresses, calling sub_00482B28 to flush it when it fills or
 * when r7 is 1.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Inputs: r4 is the destination and the success return value, r5 and r6 are the first and
        /// last source byte (r6 is read too), and r7 is the address that receives a length. It
        /// returns 0 when r4, r5 or r6 is zero, and r5 unchanged when the scan meets byte 69 or
        /// 101.
        /// </summary>
        public static unsafe void sub_0047FA60(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, no part of the body runs and no frame is built.
            if (RuntimeDispatcher.CheckEntry(0x0047FA60u, ctx, ram)) return;
            ctx->SetS32(2, unchecked(ctx->GetS32(6) - ctx->GetS32(5)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));
            // The buffer size is ((r6 - r5 + 25) >> 4) << 4, a multiple of 16. For example, r6 -
            // r5 = 7 gives 32 >> 4 << 4 = 32 bytes, which are taken off sp below.
            ctx->SetS32(3, unchecked(ctx->GetS32(2) + 25));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(30));
            ctx->SetS32(3, unchecked((int)(unchecked(ctx->GetU32(3) >> 4))));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(17));
            // r30 keeps the frame base from before the variable allocation, so the saved registers
            // and the two state words at r30 and r30+4 stay addressable, and sp is restored from
            // it on exit.
            ctx->SetU64(30, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(18));
            ctx->SetS32(3, unchecked((int)(unchecked(ctx->GetU32(3) << 4))));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetU64(31));
            // r16 starts as (r6 - r5) + 10 and r7 starts at sp + r16 - 1, so bytes are written
            // downward. The final first byte lands at sp + 9 minus the number of 44 bytes
            // inserted.
            ctx->SetS32(16, unchecked(ctx->GetS32(2) + 10));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) - ctx->GetS32(3)));
            ctx->SetU64(18, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
            ctx->SetS32(2, unchecked(ctx->GetS32(29) + ctx->GetS32(16)));
            ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            // r8 counts bytes at or left of the marker during the copy, and its remainder mod 3
            // places the 44 bytes.
            ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            {
                // Zero checks run in order r4, r5, r6. Any zero returns 0 without touching the r7
                // target.
                bool cond = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(7, unchecked(ctx->GetS32(2) + -1));
                if (!cond)
                {
                    bool startZero = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (startZero) { goto L4; }
                    bool endNonZero = !(ctx->GetU64(6) == ctx->GetU64(0));
                    ctx->SetU64(4, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
                    if (endNonZero) { goto L0; }
                }
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            goto L4;
            L0:
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(30)), unchecked(ctx->GetU32(0)));
            // If r6 < r5 the scan is skipped and the state stays 0.
            ctx->SetU64(2, unchecked(ctx->GetU64(6) < ctx->GetU64(4) ? 1UL : 0UL));
            {
                bool cond = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(30) + 4u), unchecked(ctx->GetU32(6)));
                if (cond)
                {
                    ctx->SetS32(13, 69); ctx->SetS32(12, 46); ctx->SetS32(11, 101); ctx->SetS32(10, 1); ctx->SetS32(9, 2);
                    // Bytes are sign-extended, so values 128..255 become negative and take the
                    // below-70 branch.
                    ctx->SetS32(3, unchecked((int)((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4))))));
                    while (true)
                    {
                        bool isUpperE = ctx->GetU64(3) == ctx->GetU64(13);
                        ctx->SetU64(2, unchecked(ctx->GetS64(3) < (long)70 ? 1UL : 0UL));
                        // Bytes below 70 other than 46 and 69 only advance r4. At or above 70,
                        // only 101 changes the state.
                        if (!isUpperE)
                        {
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                bool isDot = ctx->GetU64(3) == ctx->GetU64(12);
                                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(30))))));
                                if (isDot) { goto L1; }
                                ctx->SetS32(4, unchecked((int)((uint)((int)(ctx->GetU32(4) + 1)))));
                                goto L3;
                            }
                            if (ctx->GetU64(3) == ctx->GetU64(11)) { Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(30)), unchecked(ctx->GetU32(9))); goto L2; }
                            ctx->SetS32(4, unchecked((int)((uint)((int)(ctx->GetU32(4) + 1)))));
                            goto L3;
                            L1:
                            bool stateSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(30) + 4u), unchecked(ctx->GetU32(4)));
                            if (stateSet) { goto L2; }
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(30)), unchecked(ctx->GetU32(10)));
                            goto L2;
                        }
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(30)), unchecked(ctx->GetU32(9)));
                        L2:
                        ctx->SetS32(4, unchecked((int)((uint)((int)(ctx->GetU32(4) + 1)))));
                        L3:
                        ctx->SetU64(2, unchecked(ctx->GetU64(6) < ctx->GetU64(4) ? 1UL : 0UL));
                        bool pastEnd = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(30))))));
                        if (pastEnd || ctx->GetU64(2) == ctx->GetU64(9)) break;
                        ctx->SetS32(3, unchecked((int)((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4))))));
                    }
                }
            }
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(30))))));
            ctx->SetS32(2, 2);
            {
                bool cond = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(4, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
                if (!cond)
                {
                    // State 2 returns r5 with no copy and no length written.
                    ctx->SetU64(2, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
                    goto L4;
                }
            }
            // The copy loop runs only when r5 < r6. It walks r4 from r6 down to r5+1 and writes
            // each byte at r7 before lowering r7. The byte at r5 is written after the loop, with
            // no separator test.
            ctx->SetU64(2, unchecked(ctx->GetU64(5) < ctx->GetU64(4) ? 1UL : 0UL));
            {
                bool cond = ctx->GetU64(2) == ctx->GetU64(0);
                // r9 is the marker. Bytes right of it (r9 < r4) are copied without being counted.
                ctx->SetS32(9, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(30) + 4u)))));
                if (!cond)
                {
                    ctx->SetS32(6, 3); ctx->SetU64(11, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); ctx->SetS32(10, 44);
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4))));
                    while (true)
                    {
                        ctx->SetU64(3, unchecked(ctx->GetU64(9) < ctx->GetU64(4) ? 1UL : 0UL));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(7)), unchecked((byte)(ctx->GetU32(2))));
                        bool beforeDot = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(7, unchecked((int)((uint)((int)(ctx->GetU32(7) + -1)))));
                        // For a byte at or left of the marker, HI from dividing r8 by 3 decides
                        // the step. A zero remainder with r8 nonzero writes 44 just left of the
                        // copied byte and raises r16. Trace with five bytes and the marker on the
                        // last: r8 goes 0, 1, 2, the fourth from the right sees r8 = 3 and gets a
                        // 44, and the first follows, giving b1 44 b2 b3 b4 b5.
                        if (!beforeDot)
                        {
                            { int __div_rs = (int)((ctx->GetU32(8))), __div_rt = (int)((ctx->GetU32(6))); if (__div_rt == 0) { ctx->LO = unchecked((ulong)((__div_rs < 0) ? 1L : -1L)); ctx->HI = unchecked((ulong)(int)(__div_rs)); } else if (__div_rs == int.MinValue && __div_rt == -1) { ctx->LO = 0xffffffff80000000UL; ctx->HI = 0UL; } else { ctx->LO = unchecked((ulong)(int)(__div_rs / __div_rt)); ctx->HI = unchecked((ulong)(int)(__div_rs % __div_rt)); } }
                            if (ctx->GetU64(6) == ctx->GetU64(11)) { RuntimeDispatcher.Break(ctx, ram, 7); }
                            ctx->SetU64(2, unchecked(ctx->HI));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(8, unchecked((int)((uint)((int)(ctx->GetU32(8) + 1)))));
                            }
                            else
                            {
                                bool firstDigit = ctx->GetU64(8) == ctx->GetU64(0);
                                ctx->SetS32(8, unchecked((int)((uint)((int)(ctx->GetU32(8) + 1)))));
                                if (!firstDigit) { Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(7)), unchecked((byte)(ctx->GetU32(10)))); ctx->SetS32(16, unchecked((int)((uint)((int)(ctx->GetU32(16) + 1))))); ctx->SetS32(7, unchecked((int)((uint)((int)(ctx->GetU32(7) + -1))))); }
                            }
                        }
                        // The loop goes on while r5 < r4.
                        ctx->SetS32(4, unchecked((int)((uint)((int)(ctx->GetU32(4) + -1)))));
                        ctx->SetU64(2, unchecked(ctx->GetU64(5) < ctx->GetU64(4) ? 1UL : 0UL));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4))));
                    }
                }
            }
            // r4 now equals r5 after the loop, or r6 if the loop never ran.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4))));
            // r16 becomes (r6 - r5) plus the number of 44 bytes. It is both the count given to
            // sub_00463750 and the value stored at the r7 address.
            ctx->SetS32(16, unchecked((int)((uint)((int)(ctx->GetU32(16) + -10)))));
            ctx->SetU64(5, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(7)), unchecked((byte)(ctx->GetU32(2))));
            // r31 holds the continuation address while the callee runs. The caller's r31 saved in
            // the frame is reloaded on exit.
            ctx->SetU64(31, 0x0047FBE8UL);
            // The call gets r4 = destination from entry, r5 = first built byte in the stack
            // buffer, and r6 = r16.
            ctx->SetU64(6, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            // Stores the count at the address passed in r7, then returns the destination.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18)), unchecked(ctx->GetU32(16)));
            ctx->SetU64(2, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            // All exits meet here. Setting sp from r30 drops the variable buffer before the saved
            // registers are reloaded.
            L4:
            ctx->SetU64(29, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// r4 is passed through to sub_00482B28, r5 is the source, r6 the byte count and r7 the
        /// mode. With r7 == 1 it only flushes and returns the flush result in r2. Otherwise it
        /// appends r6 bytes and returns how many, or 0 if a flush returns 0.
        /// </summary>
        public static unsafe void sub_0047FC10(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0047FC10u, ctx, ram)) return;
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));
            // r2 = 1 only serves as the value r7 is compared with.
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(20));
            // r19, r20 and r22 keep the count, r4 and the source across calls to sub_00482B28,
            // which is why their old values are saved first.
            ctx->SetU64(19, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(22));
            ctx->SetU64(20, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(16));
            ctx->SetU64(22, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(21));
            { bool cond = !(ctx->GetU64(7) == ctx->GetU64(2));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), unchecked(ctx->GetU64(31)));
            if (cond) { goto L1; } }
            // Buffer state lives in ram: the byte count at 4849664+20552 and the write cursor at
            // 4849664+20556. The buffer starts at 5963776-1488, and both paths use these words.
            ctx->SetS32(16, 4849664);
            ctx->SetS32(17, 5963776);
            ctx->SetS32(17, unchecked(ctx->GetS32(17) + -1488));
            ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 20552u)))));
            ctx->SetU64(31, 0x0047FC60UL);
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00482B28(ctx, ram);
            ctx->SetS32(3, 4849664);
            // After the flush the count drops to 0 and the cursor returns to the buffer start. r2
            // from sub_00482B28 is left as the return value.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 20552u), unchecked(ctx->GetU32(0)));
            { int cond = 1;
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 20556u), unchecked(ctx->GetU32(17)));
            if (cond != 0) { goto L2; } }
            L0:
            { int cond = 1;
            // L0 is reached only from a flush that returned 0, and it returns 0.
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (cond != 0) { goto L2; } }
            L1:
            { bool cond = ctx->GetU64(19) == ctx->GetU64(0);
            // r16 counts appended bytes. With r6 == 0 the loop is skipped and 0 is returned.
            ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!cond) { ctx->SetS32(2, 5963776);
            ctx->SetS32(17, 4849664);
            ctx->SetS32(21, unchecked(ctx->GetS32(2) + -1488));
            ctx->SetS32(18, 4849664);
            ctx->SetS32(3, unchecked(ctx->GetS32(22) + ctx->GetS32(16)));
            bool __dowhile1;
            // Count and cursor are reloaded from ram on each pass, so the reset values after a
            // flush are used for the next byte.
            do { ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 20556u)))));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(3))));
            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(4)), unchecked((byte)(ctx->GetU32(2))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 20552u)))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 20556u)))));
            ctx->SetS32(6, unchecked((int)((uint)((int)(ctx->GetU32(2) + 1)))));
            ctx->SetS32(3, unchecked((int)((uint)((int)(ctx->GetU32(3) + 1)))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 20552u), unchecked(ctx->GetU32(6)));
            // The buffer flushes when the count reaches 128. With count 127 before the store, the
            // new count is 128, 128 < 128 fails, and sub_00482B28 gets the buffer start and r6 =
            // 128.
            ctx->SetU64(2, unchecked(ctx->GetS64(6) < (long)128 ? 1UL : 0UL));
            { bool hasRoom = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 20556u), unchecked(ctx->GetU32(3)));
            if (!hasRoom) { ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0047FCD0UL);
            ctx->SetU64(5, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
            sub_00482B28(ctx, ram);
            // Cursor and count are reset before the result is checked. On a 0 result the buffered
            // bytes are dropped and 0 is returned, even if bytes were already appended in this
            // call.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 20556u), unchecked(ctx->GetU32(21)));
            { bool flushFailed = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 20552u), unchecked(ctx->GetU32(0)));
            if (flushFailed) { goto L0; } } } }
            ctx->SetS32(16, unchecked((int)((uint)((int)(ctx->GetU32(16) + 1)))));
            // An unsigned compare keeps the loop going while r16 < r19.
            ctx->SetU64(2, unchecked(ctx->GetU64(16) < ctx->GetU64(19) ? 1UL : 0UL));
            __dowhile1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)((uint)((int)(ctx->GetU32(22) + ctx->GetU32(16)))))); } while (__dowhile1); }
            // Returns r16, which equals r6 after a full pass.
            ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            }
            L2:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
