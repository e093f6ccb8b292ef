/*
 * Each method runs one routine against guest state held in the CpuContext and guest RAM. It reads
 * its arguments from registers 4 and 5 and builds its stack frame through register 29. It saves
 * the callee-preserved registers it uses (16–20 and 31) in that frame and restores them before
 * passing register 31 to RuntimeDispatcher.OnReturn. Results come back in register 2, or in F0 for
 * sub_001E00D0. sub_001DFEA0 and sub_001E0000 share one sequence of calls: sub_001E5A98, then
 * sub_001E5630, and when the two stack words they leave differ, sub_001E5688, whose returned
 * address plus 4 is read. sub_001E0000 writes the word at offset 152 of an object that
 * sub_001E00D0 later tests, and both read the same fields at 136, 156 and 164.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Raises the stack pointer by 64 and falls into sub_001DFEA0, which lowers it by 96, so that
    /// routine's frame ends 32 bytes below this caller's stack pointer instead of 96; register 31
    /// is left as the caller set it, so the return goes straight back to that caller.
    /// </summary>
    public static unsafe void sub_001DFE98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DFE98, ctx, ram)) return; // entry in host mode

        ctx->SetS32(29, ctx->GetS32(29) + 64);

        sub_001DFEA0(ctx, ram);
    }

    /// <summary>
    /// Takes an object in register 4 and a 16-bit value in register 5, and returns in register 2
    /// either the word 4 bytes past the address sub_001E5688 yields, or 0 when the value is above
    /// 65530 or the words at sp+16 and sp+32 match.
    /// </summary>
    public static unsafe void sub_001DFEA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DFEA0, ctx, ram)) return; // entry in host mode

        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetU64(2, ctx->GetU64(0) | (ulong)(65530U));
        // The halfword stored at sp+0 is the value whose address is later handed to sub_001E5A98
        // in register 6, so the callee reads it through a pointer.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
        ctx->SetU64(3, ctx->GetU64(5) & 65535UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
        // 65530 < (r5 & 0xFFFF) gives 1 and the XOR below flips it, so register 2 is 1 exactly
        // when the low half is at most 65530. Example: r5 = 0xFFFF gives 65535, the compare gives
        // 1, the XOR gives 0, and the method returns 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU64(31));
        ctx->SetU64(2, ctx->GetU64(2) ^ (ulong)(1U));

        bool __cond = ctx->GetU64(2) != ctx->GetU64(0);
        // The object pointer goes into saved register 16 before the branch, on both paths, so it
        // survives the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (__cond)
        {
            // Register 17 keeps sp+16 across calls; it is the slot passed to sub_001E5A98 and
            // later to sub_001E5688.
            ctx->SetS32(17, ctx->GetS32(29) + 16);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

            // Register 31 gets a fixed link value before each call; the caller's value is reloaded
            // from sp+48 at the end.
            ctx->SetU64(31, 1965792UL);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E5A98(ctx, ram);

            // The second call receives sp+32 in register 4 and the object address plus 4 in
            // register 5.
            ctx->SetS32(5, ctx->GetS32(16) + 4);

            ctx->SetU64(31, 1965804UL);
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            sub_001E5630(ctx, ram);

            // The words at sp+16 and sp+32 are compared; equality returns 0 without calling
            // sub_001E5688.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32U));

            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(31, 1965828UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // With sp+16 in register 4, sub_001E5688 returns an address in register 2, and the
                // word 4 bytes past it becomes the result.
                sub_001E5688(ctx, ram);

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // Every path restores saved registers 16, 17 and 31 from the frame and pops 96 bytes, so
        // only scratch registers and register 2 differ for the caller.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// When the word at offset 56 of the object in register 4 is nonzero, calls sub_001B8DC8 with
    /// that same object still in register 4, then sub_0024C280 with a word read from a fixed global
    /// address; otherwise it only returns.
    /// </summary>
    public static unsafe void sub_001DFF28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DFF28, ctx, ram)) return; // entry in host mode

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56U));

        bool __cond = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 31 is reloaded before the branch so the skip path can return at once; the call
        // path overwrites it and reloads it again after the calls.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        if (__cond)
        {
            ctx->SetU64(31, 1965892UL);
            sub_001B8DC8(ctx, ram);

            // A fixed base goes into register 2; the large unsigned offset added below wraps in
            // 32-bit arithmetic to an address under that base.
            ctx->SetS32(2, 5308416);

            ctx->SetU64(31, 1965904UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436U));
            sub_0024C280(ctx, ram);

            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }

        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Only returns to the address in register 31; no register or memory is changed.
    /// </summary>
    public static unsafe void sub_001DFF68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DFF68, ctx, ram)) return; // entry in host mode

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the signed word at offset 84 of the object in register 4, halved and
    /// rounded toward zero.
    /// </summary>
    public static unsafe void sub_001DFF78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DFF78, ctx, ram)) return; // entry in host mode

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84U));
        // Adding the sign bit before the arithmetic shift rounds negatives toward zero: -5 becomes
        // -4, then -2, where a plain shift would give -3; 7 gives 3.
        ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Walks the range whose start and end words sit at offsets 12 and 16 of the object in register
    /// 4, calling sub_00248C28 with each element address and register 5's value. It returns 1 on
    /// the first nonzero result, or 0 when none is nonzero or the range is empty.
    /// </summary>
    public static unsafe void sub_001DFF90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DFF90, ctx, ram)) return; // entry in host mode

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        // Register 17 keeps the address of the start word, so the end word at +4 can be reread
        // after each call.
        ctx->SetS32(17, ctx->GetS32(4) + 12);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));

        bool __cond = ctx->GetU64(16) != ctx->GetU64(2);
        // Register 5 is copied into saved register 18 because calls may change it; it is passed
        // again before each call.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));

        bool __found = false;
        if (__cond)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

            bool __continue = true;
            while (__continue)
            {
                ctx->SetU64(31, 1966024UL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00248C28(ctx, ram);

                bool __cond_2 = !(ctx->GetU64(2) == ctx->GetU64(0));

                // Register 2 is set to 1 after the callee's result has been captured in the flag,
                // so any nonzero hit returns exactly 1.
                ctx->SetS32(2, 1);

                if (__cond_2)
                {
                    __found = true;
                    break;
                }

                // The end word is reread every pass, so if a call changes it, the new end is used
                // in the next test.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                // Elements are 3 bytes apart: start 256 and end 265 give calls at 256, 259 and
                // 262.
                ctx->SetS32(16, ctx->GetS32(16) + 3);
                __continue = (ctx->GetU64(16) != ctx->GetU64(2));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }

        if (!__found)
        {
            // Both the empty range and a full walk without a hit return 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Takes an object in register 4 and a value in register 5. After several early exits it stores
    /// the value at offset 152, and when word 164 is zero and the float at 136 is below a constant,
    /// it runs the stack lookup and writes 1 into two words.
    /// </summary>
    public static unsafe void sub_001E0000(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E0000, ctx, ram)) return; // entry in host mode

        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
        // Object and value go to saved registers 16 and 17 so they outlive sub_001BA7E8, which
        // still gets them in registers 4 and 5.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU64(31));

        ctx->SetU64(31, 1966108UL);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_001BA7E8(ctx, ram);

        // Three early exits change nothing in the object: a nonzero result from sub_001BA7E8, word
        // 152 already equal to the value, or a nonzero word 156.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152U));

            if (ctx->GetU64(2) == ctx->GetU64(17))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156U));

                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164U));

                    bool __cond_1 = !(ctx->GetU64(2) == ctx->GetU64(0));

                    // On this path the value is stored at offset 152 whether or not word 164 is
                    // zero; only the float test depends on 164.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152U, ctx->GetU32(17));
                    if (!__cond_1)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136U));
                        // Builds the constant from an upper-half and a lower-half immediate and
                        // moves its bits into F0; the test is F1, the float at offset 136, less
                        // than F0 per Ps2Float.CompareLt.
                        ctx->SetS32(1, 1061945344);
                        ctx->SetU64(1, ctx->GetU64(1) | (ulong)(52429U));
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        bool __cond_2 = !ctx->Cop1Condition;

                        ctx->SetS32(2, 5308416);
                        if (!__cond_2)
                        {
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8U));
                            // Saved register 16 is reused for an object read from a fixed global
                            // word; the caller's register 16 still comes back from sp+80 at exit.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944408U));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // The 16-bit value from offset 8 of the first object is placed at
                            // sp+16, and its address goes to sub_001E5A98 in register 6, with sp
                            // as the slot in register 4.
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16U, (ushort)ctx->GetU32(3));
                            ctx->SetS32(6, ctx->GetS32(29) + 16);

                            ctx->SetU64(31, 1966216UL);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001E5A98(ctx, ram);

                            ctx->SetS32(4, ctx->GetS32(29) + 32);

                            ctx->SetU64(31, 1966228UL);
                            ctx->SetS32(5, ctx->GetS32(16) + 4);
                            sub_001E5630(ctx, ram);

                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32U));

                            // As in sub_001DFEA0, the words at sp and sp+32 are compared, and only
                            // when they differ is the address from sub_001E5688 read at +4.
                            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                            {
                                ctx->SetU64(31, 1966252UL);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_001E5688(ctx, ram);

                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
                                ctx->SetS32(2, 1);
                                // The same value 1 is written at offset 140 of the address read
                                // from the entry and at offset 56 of the global object.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 140U, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56U, ctx->GetU32(2));
                            }
                        }
                    }

                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
                }
            }
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns in F0 either the float at offset 136 of the object in register 4 or a fixed
    /// constant. The constant is chosen when word 156 is nonzero, or when word 152 is nonzero, word
    /// 164 is zero, word 168 is positive and the float is below the constant. In that last case the
    /// result is the larger of the two.
    /// </summary>
    public static unsafe void sub_001E00D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E00D0, ctx, ram)) return; // entry in host mode

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 156U));

        bool __copy = false;
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 152U));

            bool __cond = ctx->GetU64(2) == ctx->GetU64(0);

            // F1 is loaded before the 152 test, so every path that keeps __copy true has the
            // stored float ready.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136U));
            __copy = true;
            if (!__cond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 164U));

                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 168U));

                    // Word 168 must be greater than 0; otherwise the stored float is returned.
                    if (ctx->GetS64(2) > 0L)
                    {
                        ctx->SetS32(1, 1061945344);
                        ctx->SetU64(1, ctx->GetU64(1) | (ulong)(52429U));
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        // __copy turns false only when CompareLt reports F1 < F0, which sends back
                        // the constant instead.
                        __copy = !ctx->Cop1Condition;
                    }
                }
            }
        }

        if (__copy)
        {
            ctx->SetFpuBits(0, ctx->GetFpuBits(1));
        }
        else
        {
            // The constant is rebuilt here because the path where word 156 is nonzero never loaded
            // register 1.
            ctx->SetS32(1, 1061945344);
            ctx->SetU64(1, ctx->GetU64(1) | (ulong)(52429U));
            ctx->SetFpuBits(0, ctx->GetU32(1));
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Raises the stack pointer by 96 and falls into sub_001E0148, which lowers it by 96, so that
    /// routine's frame starts at this caller's stack pointer; the return uses register 31 as the
    /// caller left it.
    /// </summary>
    public static unsafe void sub_001E0140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E0140, ctx, ram)) return; // entry in host mode

        ctx->SetS32(29, ctx->GetS32(29) + 96);

        sub_001E0148(ctx, ram);
    }

    /// <summary>
    /// For the object in register 4, handles five ranges whose start and end words sit at offsets
    /// 76/80, 60/64, 36/40, 20/24 and 4/8. For each, it steps a counter from start to end, then
    /// passes the start word to sub_003C0540 if that word is nonzero. Last, if bit 0 of register 5
    /// was set, it calls sub_003C0480 with the object.
    /// </summary>
    public static unsafe void sub_001E0148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E0148, ctx, ram)) return; // entry in host mode

        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
        // Register 4 holds the address of the first start word; its end word sits 4 bytes after
        // it.
        ctx->SetS32(4, ctx->GetS32(16) + 76);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76U));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));

        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            // The counter moves in 4-byte steps and ends one step past the first value not below
            // the end: start 100 and end 108 stop with register 3 at 112. Only registers 2 and 3
            // change in this loop.
            ctx->SetS32(3, ctx->GetS32(3) + 4);

            bool __continue = true;
            while (__continue)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                __continue = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }

        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, ctx->GetS32(16) + 60);
        }
        else
        {
            ctx->SetU64(31, 1966516UL);
            sub_003C0540(ctx, ram);
            // Register 4 is set again after the call because sub_003C0540 may change it, and the
            // next range is reached through it.
            ctx->SetS32(4, ctx->GetS32(16) + 60);
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60U));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
        // Bit 0 of register 5 is kept in saved register 20 before any call can change register 5;
        // it decides the final sub_003C0480 call.
        ctx->SetU64(20, ctx->GetU64(17) & 1UL);
        // The addresses of the remaining start words go into saved registers 17, 18 and 19 so they
        // stay valid across the sub_003C0540 calls.
        ctx->SetS32(17, ctx->GetS32(16) + 36);
        ctx->SetS32(18, ctx->GetS32(16) + 20);
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));

        bool __cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(19, ctx->GetS32(16) + 4);

        if (!__cond)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);

            bool __continue = true;
            while (__continue)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                __continue = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
        }

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));

        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
        }
        else
        {
            ctx->SetU64(31, 1966604UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
        }

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));

        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        else
        {
            // This range steps by 8 bytes: start 100 and end 116 stop with register 3 at 124.
            ctx->SetS32(3, ctx->GetS32(3) + 8);

            bool __continue = true;
            while (__continue)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                __continue = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 8);
            }

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }

        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20U));
        }
        else
        {
            ctx->SetU64(31, 1966676UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20U));
        }

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));

        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);

            bool __continue = true;
            while (__continue)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                __continue = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }

        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
        }
        else
        {
            ctx->SetU64(31, 1966748UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
        }

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));

        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }
        else
        {
            // This loop breaks before adding, so register 3 stops at the first value not below the
            // end: start 100 and end 108 stop at 108.
            ctx->SetS32(3, ctx->GetS32(3) + 4);

            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }

        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 1966820UL);
            sub_003C0540(ctx, ram);
        }

        // When bit 0 was clear, sub_003C0480 is skipped; both branches then restore registers 16
        // to 20 and 31 and pop 96 bytes.
        if (ctx->GetU64(20) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        }
        else
        {
            ctx->SetU64(31, 1966836UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
