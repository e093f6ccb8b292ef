/*
 * Pops the top two words from a stack whose header is passed in register 4, with the count at
 * offset 0 and the array base at offset 8, and pushes one result entry in their place. The result
 * comes from a global word when sub_003636D0 returns 7 and the bit-4 flags allow it. Otherwise an
 * entry is built: it is popped from a global list or allocated through sub_003AD6B8 and
 * sub_003ACB48, and its word at +12 gets a 0/1 flag from comparing the two popped entries. Each
 * popped entry, and then the pushed one, is handed to an indirect call found through that entry's
 * word at +8. Registers 16–22 and 31 and FPU register 20 are spilled to a 144-byte frame and
 * restored before returning.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Values travel in ctx registers: register 4 carries the stack header, register 29 is the
    /// stack pointer and register 31 the return address used by OnReturn.
    /// </summary>
    public static unsafe void sub_0036BA78(CpuContext* ctx, byte* ram)
    {
        // 3586680 equals 0x36BA78, the address in the method's name; when CheckEntry returns true
        // the whole body, frame setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(3586680u, ctx, ram))
        {
            return;
        }

        // Frame layout: register 31 at +0, vectors for registers 16–22 between +16 and +112, FPU
        // register 20 at +128; the restore offsets at the end must match these exactly.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // Register 18 keeps the header pointer across every call. Register 19 starts at zero and
        // ends as the entry that gets pushed.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(20));
        // Trace with count 5 and base B: register 3 becomes B+16 and register 2 becomes B+20, so
        // after the -4 offsets register 17 gets index 3 (second from top) and register 16 gets
        // index 4 (top).
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(3, ctx->GetS32(2) + -1);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        // Each value stored in register 31 before a direct call is the return point handed to the
        // callee; the caller's own value is restored from the frame before OnReturn.
        ctx->SetU64(31, 3586768ul);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        sub_003636D0(ctx, ram);
        ctx->SetS32(3, 7);
        // Only a result of exactly 7 can fill register 19 from the global word; any other result
        // leaves it zero and forces the build path.
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            // Shift by 4, mask, then xor 1 yields 1 when bit 4 is clear. Example: a top word of
            // 0x10 gives 1, xor 1 gives 0, so the second entry is tested too.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            var b39 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5439488);
            if (!b39)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                var b40 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
                // When both entries have bit 4 set, register 19 stays zero.
                if (b40)
                {
                    goto L_0036BC24;
                }
            }

            // The base 5439488 was set just before the branch. The offset wraps modulo 2^32, so it
            // subtracts 21524. A zero read here still leads to the build path.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945772u));
        }

L_0036BC24:
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(5, 7);
            // Register 4 ends as 1 only when the top 7 bits (>>>25) equal 7 and bit 4 is set.
            // Example: 0x0E000010 passes, 0x0C000010 does not.
            ctx->SetS32(2, (int)ctx->GetU32(3) >>> 25);
            var b41 = !(ctx->GetU64(2) == ctx->GetU64(5));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b41)
            {
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(4, ctx->GetU64(2) & 1ul);
            }

            var b42 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 4 is set to the top entry here so that the float-compare path below
            // receives it as its argument.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!b42)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(2, (int)ctx->GetU32(3) >>> 25);
                var b43 = !(ctx->GetU64(2) == ctx->GetU64(5));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!b43)
                {
                    ctx->SetS32(2, ctx->GetS32(3) >> 4);
                    ctx->SetU64(4, ctx->GetU64(2) & 1ul);
                }

                var b44 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(7, 4849664);
                if (!b44)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    // Register 17 becomes 1 when the second entry's +12 word is signed-less than
                    // the top's. Register 16 reads the head of a global list linked through each
                    // node's +12 word.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964764u));
                    var b45 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(17, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                    if (!b45)
                    {
                        // This pops the node: the head becomes the node's +12 link and the node's
                        // first word gets bit 2 set. The record in register 5 then holds a
                        // capacity at +0, a count at +4 and an array at +8.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(3, 4849664);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                        ctx->SetU64(6, ctx->GetU64(2) | 4ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964764u, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                        }
                        else
                        {
                            // When the record is full, the mask -5 clears bit 2 again and the node
                            // is not appended.
                            ctx->SetS32(2, -5);
                            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                            var b46 = true;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                            if (b46)
                            {
                                goto L_0036BF94;
                            }
                        }

                        // When there is room, the node is stored at array + count*4 and the count
                        // is raised by one.
                        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
L_0036BF94:
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
                        var b51 = true;
                        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                        if (b51)
                        {
                            goto L_0036C0E8;
                        }
                    }

                    // The list is empty, so a new entry is allocated. Register 2 from sub_003AD6B8
                    // becomes the entry, and it is passed to sub_003ACB48 with 5.
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 3587040ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 5);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3587060ul);
                    ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880);
                    var b47 = true;
                    // Allocated entries also get their +8 word set at L_0036C078; entries popped
                    // from the list keep their existing +8 word.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
                    if (b47)
                    {
                        goto L_0036C078;
                    }
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                }
            }

            // sub_003A8808 is called on the top entry, then on the second. The first float result
            // is held in FPU register 20 across the second call, which is why that register is
            // spilled.
            ctx->SetU64(31, 3587084ul);
            ctx->SetS32(20, 1);
            sub_003A8808(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetU64(31, 3587096ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003A8808(ctx, ram);
            // Register 20 stays 1 only when the second result is less than the first. Example: 1.5
            // against 2.0 keeps 1, while 2.0 against 1.5 clears it.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }

            ctx->SetS32(7, 4849664);
            // Same pop-or-allocate sequence as above, but the flag stored at +12 comes from
            // register 20.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964764u));
            var b48 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, 4849664);
            if (!b48)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                ctx->SetU64(6, ctx->GetU64(2) | 4ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964764u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    var b49 = true;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    if (b49)
                    {
                        goto L_0036C0B0;
                    }
                }

                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
L_0036C0B0:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(20));
                var b52 = true;
                ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                if (b52)
                {
                    goto L_0036C0E8;
                }
            }

            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 3587236ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 5);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3587256ul);
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(20));
L_0036C078:
            ctx->SetS32(3, ctx->GetS32(3) + -32320);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
L_0036C0E8:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }

        // The loop runs only when count is at least 2. Register 16 steps 1, 2, and each pass calls
        // into the entry at index count minus register 16; with count 5 that is index 4, then
        // index 3.
        ctx->SetS32(22, 2);
        ctx->SetS32(17, 5111808);
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2L ? 1 : 0));
        var b50 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(21, 5111808);
        if (!b50)
        {
            ctx->SetS32(16, 1);
            ctx->SetS32(20, 5111808);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            bool q;
            do
            {
                // Registers 5 and 6 carry addresses derived from the 5111808 bases and register 7
                // carries 180; all are set fresh each pass because the indirect call may change
                // them.
                ctx->SetS32(5, ctx->GetS32(20) + -6224);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                ctx->SetS32(6, ctx->GetS32(17) + -6424);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                ctx->SetS32(7, 180);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
                // The entry's +8 word points to a record. Its halfword at +16, sign-extended, is
                // added to the entry pointer to form register 4, and its word at +20 is the call
                // target.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                var __addr_8 = ctx->GetU32(8);
                ctx->SetU64(31, 3587368ul);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__addr_8, ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetS64(22) < ctx->GetS64(16) ? 1 : 0));
                // The loop continues while register 16 is at most 2, so it makes exactly two
                // passes. The count is reread from the header each pass.
                q = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
            while (q);
            // The count drops by 2 only after both calls, so the indices above refer to the
            // unpopped stack.
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
        }

        // Push: register 19 goes to base + count*4 and the count rises by one. Example: count 3
        // writes base+12 and leaves 4. With count below 2 nothing was popped, so it is pushed on
        // top.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(21) + -6480);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(6, ctx->GetS32(17) + -6424);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(7, 138);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        // The pushed entry is then called the same way, using the halfword at +8 and the target
        // word at +12 of its record, with register 7 set to 138.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        var __addr_9 = ctx->GetU32(3);
        ctx->SetU64(31, 3587448ul);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__addr_9, ctx, ram);
        // The restore uses the same offsets as the saves; the stack pointer returns to its entry
        // value before OnReturn receives register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
