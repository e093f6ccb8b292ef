/*
 * Three routines that work on a CPU register context and a RAM buffer, treating register 29 as a
 * downward stack pointer, 31 as the return address and 0 as the constant zero. Each first asks
 * RuntimeDispatcher.CheckEntry whether to run. Each saves what it clobbers in a frame carved from
 * register 29, and ends by restoring that frame and handing register 31 to
 * RuntimeDispatcher.OnReturn. sub_00382C90 and sub_00382CB0 are thin wrappers around sub_00382548
 * that differ only in the value put in register 6. sub_00382CD0 walks a chain of records, looking
 * an entry up through sub_0047DE90; on a nonzero hit it calls sub_00393C88 while two 16-bit
 * counters are raised, then lowers them and returns a value in register 2.
 */
namespace Castaway.Generated
{
    using System.Runtime.Intrinsics;
    using Castaway.Core;

    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Calls sub_00382548 with register 6 cleared and every other argument register passed
        /// through unchanged; the 16-byte frame only keeps register 31 across the call.
        /// </summary>
        public static void sub_00382C90(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the whole body is skipped, including the OnReturn call
            // at the end.
            if (RuntimeDispatcher.CheckEntry(3681424u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            // Register 31 is overwritten before the call so that the callee, which ends with
            // OnReturn on register 31, reports this value; the caller's own register 31 comes back
            // from the frame afterwards.
            ctx->SetU64(31, 3681440u);
            // Register 0 added to itself gives zero, so register 6 is 0 here, against 1 in
            // sub_00382CB0.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00382548(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }

        /// <summary>
        /// Same wrapper as sub_00382C90, except register 6 is set to 1 before sub_00382548 runs.
        /// </summary>
        public static void sub_00382CB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3681456u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            ctx->SetU64(31, 3681472u);
            ctx->SetS32(6, 1);
            sub_00382548(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }

        public static void sub_00382CD0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3681488u, ctx, ram)) return;
            // 240-byte frame: 128-bit saves of registers 16–23 and 30 at offsets 96–224, register
            // 31 at 80, cached table elements at 64 and 68, pointer slots at 32 and 48, and
            // outgoing values at 0–24.
            ctx->SetS32(29, ctx->GetS32(29) + -240);
            ctx->SetS32(2, 5439488);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
            // Register 5 becomes 1 when the incoming value is below 4 (signed) and 0 otherwise;
            // below, it decides whether register 30 is loaded from the table or cleared.
            ctx->SetU64(5, ctx->GetS64(5) < 4 ? 1UL : 0);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
            // Register 21 keeps the first argument, register 4, as the head record for the search
            // loop and for later field reads.
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            // The offset 4294941016 wraps in 32-bit addition to -26280, the same offset applied to
            // register 2 just after, so register 6 reads a value n at that address and register 7
            // an array pointer 8 bytes past it.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
            ctx->SetS32(2, ctx->GetS32(2) + -26280);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            // Each index is shifted left by 2 and read at offset 4294967292, which wraps to -4. So
            // (n-1)*4-4 addresses element n-2, n*4-4 element n-1 and (n-2)*4-4 element n-3; with n
            // = 5 these are elements 3, 4 and 2 of the 4-byte array.
            ctx->SetS32(3, ctx->GetS32(6) + -1);
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(6) << 2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            ctx->SetS32(4, ctx->GetS32(6) + -2);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
            ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 2)));
            // Element n-2 is cached at sp+64 and element n-3 at sp+68; both are read back only
            // when a nonzero value is found.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u));
            var b = !(ctx->GetU64(5) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(4));
            // Element n-4 is read into register 30 only when the incoming register 5 was at least
            // 4; otherwise register 30 is zero. It is handed on later through sp+24.
            if (!b)
            {
                ctx->SetS32(2, ctx->GetS32(6) + -3);
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
            }
            else
            {
                ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // The 16-bit value at 4849664 - 2520 (offset 4294964776 wraps to -2520) is incremented
            // and its address stored at sp+32. sub_003A8AC8 then gets element n-1 in register 4
            // and the address of sp+32 in register 5.
            ctx->SetS32(2, 4849664);
            ctx->SetS32(19, ctx->GetS32(29) + 32);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294964776u));
            ctx->SetS32(5, ctx->GetS32(2) + -2520);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(5));
            // Register 23 keeps this base so the same counter can be read and raised again later.
            ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
            // The store truncates to 16 bits, so 65535 wraps to 0 when incremented.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4294964776u, unchecked((ushort)(ctx->GetU32(3))));
            ctx->SetU64(31, 3681680u);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003A8AC8(ctx, ram);
            // Register 20 is the current record, starting at the head; register 22 is 1 only for
            // the first record.
            ctx->SetU64(20, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(22, 1);
            var match = 0;
            // Each pass follows record+76, then +8, then +4, and adds 8 to get a descriptor in
            // register 17. The descriptor holds an 8-byte-entry table (count at +40, base at +44)
            // and a 16-byte-entry table (count at +32, base at +36).
            while (true)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetS32(17, ctx->GetS32(3) + 8);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                var b9 = ctx->GetS64(2) <= 0;
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!b9)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                    // For entry i, register 18 holds i*8, and sub_0047DE90 gets the pointer held
                    // at sp+32 plus 8 together with the entry's first word. A zero return ends
                    // both loops with match = 1; the count is reread each step and the scan stops
                    // once i reaches it.
                    while (true)
                    {
                        ctx->SetS32(18, unchecked((int)(ctx->GetU32(16) << 3)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0u));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                        ctx->SetU64(31, 3681744u);
                        ctx->SetS32(4, ctx->GetS32(4) + 8);
                        sub_0047DE90(ctx, ram);

                        var b0 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        if (b0) { match = 1; break; }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                    }
                    if (match != 0) break;
                }

                // After the first record only the 8-byte table is searched. The head record also
                // gets the 16-byte table scan, which compares each entry's word at +4 and leaves
                // register 18 as i*16.
                if (ctx->GetU64(22) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 72u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                    var b1 = ctx->GetS64(2) <= 0;
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!b1)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                        while (true)
                        {
                            ctx->SetS32(18, unchecked((int)(ctx->GetU32(16) << 4)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0u));
                            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                            ctx->SetU64(31, 3681816u);
                            ctx->SetS32(4, ctx->GetS32(4) + 8);
                            sub_0047DE90(ctx, ram);

                            var b2 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            if (b2) { match = 2; break; }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                        }
                        if (match != 0) break;
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 72u));
                }
                // The link at +72 becomes the next record; a zero link ends the walk with match
                // still 0.
                var b3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                if (b3) break;
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // A hit gives an index (word +4 of an 8-byte entry, word +8 of a 16-byte entry) into
            // the 4-byte array at descriptor+16, whose element becomes register 18. Example: a hit
            // on 16-byte entry 2 reads index k at base+32+8, then array+k*4.
            if (match == 1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            }
            else if (match == 2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            }
            if (match != 0)
            {
                ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
            }
            else
            {
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // A zero register 18, from a miss or a zero array element, skips the call block and
            // goes straight to the tail.
            var b4 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(23) + 4294964776u));
            var skipTail = false;
            var releaseLast = false;
            if (!b4)
            {
                // The counter is raised again and its address stored at sp+48. sub_003A8AC8 gets
                // element n-2 from sp+64 with that slot's address, as was done for element n-1
                // with sp+32.
                ctx->SetS32(17, ctx->GetS32(29) + 48);
                ctx->SetS32(3, ctx->GetS32(23) + -2520);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(3));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3681956u);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(23) + 4294964776u, unchecked((ushort)(ctx->GetU32(2))));
                sub_003A8AC8(ctx, ram);
                // Register 16 carries the word at head+76 plus 36 across sub_003A8700.
                // sub_003A8700 receives element n-3 from sp+68, and its result plus 16384 goes out
                // in register 6.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 76u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                ctx->SetU64(31, 3681972u);
                ctx->SetS32(16, ctx->GetS32(16) + 36);
                sub_003A8700(ctx, ram);
                // sub_00393C88 gets FPU register 12 set to zero bits, and registers 4–11 as
                // head+76 word +36, 0, sub_003A8700 result +16384, the found value, sp+48, the
                // head, 1 and -1. It also gets zeros at sp+0, +8 and +16, with register 30 at
                // sp+24.
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(10, 1);
                ctx->SetS32(11, -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(30));
                ctx->SetS32(6, ctx->GetS32(2) + 16384);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3682028u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                sub_00393C88(ctx, ram);
                // Its result is kept in register 16 across sub_0037D420, which receives the word
                // at base offset 4294940984, wrapping to -26312.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 5439488);
                ctx->SetU64(31, 3682044u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u));
                sub_0037D420(ctx, ram);
                // Each counter release reads the pointer from its slot and lowers the 16-bit
                // value. When the low 16 bits reach zero it calls sub_003AD7F8 with the word at
                // base offset -26344, the value at counter+4 plus 9, and the counter address still
                // in register 5.
                var b5 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                // With a nonzero result, sp+48's counter is lowered and then sp+32's. The tail is
                // skipped so register 16 keeps that result, and the sp+32 release call is deferred
                // through releaseLast.
                if (!b5)
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(3, ctx->GetU64(2) & 65535);
                    var b6 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0u, unchecked((ushort)(ctx->GetU32(2))));
                    if (!b6)
                    {
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                        ctx->SetU64(31, 3682092u);
                        ctx->SetS32(6, ctx->GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(3, ctx->GetU64(2) & 65535);
                    var b7 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0u, unchecked((ushort)(ctx->GetU32(2))));
                    skipTail = true;
                    if (!b7)
                    {
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                        releaseLast = true;
                    }
                }
                else
                {
                    // A zero result lowers only sp+48's counter here and falls into the tail,
                    // which lowers sp+32's counter and replaces register 16.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(3, ctx->GetU64(2) & 65535);
                    var b10 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0u, unchecked((ushort)(ctx->GetU32(2))));
                    if (!b10)
                    {
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                        ctx->SetU64(31, 3682164u);
                        ctx->SetS32(6, ctx->GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                }
            }

            // Reached when no value was found or sub_00393C88 returned zero: register 16 becomes
            // the word at base offset 4294945772 (wrapping to -21524), and sp+32's counter is
            // lowered.
            if (!skipTail)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945772u));
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                ctx->SetU64(2, ctx->GetU64(3) & 65535);
                var b8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0u, unchecked((ushort)(ctx->GetU32(3))));
                if (!b8)
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                    releaseLast = true;
                }
            }

            // On either path that sets releaseLast, register 5 still holds sp+32's counter
            // address.
            if (releaseLast)
            {
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                ctx->SetU64(31, 3682216u);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }

            // Register 2 returns register 16: sub_00393C88's nonzero result, or else the word
            // loaded in the tail. Saved registers come back from the same frame offsets before the
            // frame is released.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetS32(29, ctx->GetS32(29) + 240);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
    }
}
