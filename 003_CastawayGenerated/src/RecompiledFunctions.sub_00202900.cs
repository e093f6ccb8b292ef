/*
 * Walks six fixed index ranges, one index at a time, copying 16-bit values from a table that
 * starts 108 bytes into the object passed in register 4. It then runs a fixed chain of calls on
 * that object and on the one passed in register 5. Both pointers stay in registers 20 and 17 for
 * the whole body, and each range keeps its counter in its own stack word so the counter's address
 * can be passed to the helpers. Every index goes through the same steps: two calls fill stack
 * buffers at sp+0 and sp+16, an extra call sequence runs when those words differ or the counter is
 * below a returned bound, and the table entry is stored 4 bytes past a pointer that a further call
 * returns. The tail makes two paired call chains and one conditional indirect call, then turns an
 * optional output of sub_0019E6C0 into a word stored 32 bytes into the register-5 object.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in ctx registers 4 and 5. ram is the guest memory that every Read and
        /// Write helper indexes with guest addresses.
        /// </summary>
        public static unsafe void sub_00202900(CpuContext* ctx, byte* ram)
        {
            // When the runtime takes over entry at this guest address, CheckEntry returns true and
            // the body is skipped, so no frame is pushed and nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x202900, ctx, ram)) return;
            // Opens a 272-byte frame: 0x70 holds the return address, 0x80 to 0x100 the saved
            // 128-bit registers, 0x50 to 0x64 the six loop counters, 0x68 an output word, and the
            // space below 0x50 the scratch buffers passed to the helpers.
            ctx->SetS32(29, ctx->GetS32(29) + -272);
            // Registers are stored as full 128-bit values so their upper halves survive too. The
            // epilogue reloads each one from the same offset.
            Write128(ctx, ram, ctx->GetU32(29) + 0xF0, ctx->GetVec(17));
            Write128(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetVec(20));
            // Register 17 keeps the second argument for the whole body. Adding register 0, the
            // MIPS zero register, is a plain copy.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(23));
            // Register 20 keeps the first argument. Every loop guard tests it, and the table at
            // +108 and the word at +12 are both read through it.
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(30));
            // Limit for the first range: the counter keeps going while it stays at or below this
            // value.
            ctx->SetS32(23, 2);
            Write128(ctx, ram, ctx->GetU32(29) + 0x100, ctx->GetVec(16));
            // Register 30 holds the address of the word at sp+104, which is later passed as an
            // output argument.
            ctx->SetS32(30, ctx->GetS32(29) + 104);
            Write128(ctx, ram, ctx->GetU32(29) + 0xE0, ctx->GetVec(18));
            Write128(ctx, ram, ctx->GetU32(29) + 0xD0, ctx->GetVec(19));
            Write128(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetVec(21));
            Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(22));
            // A zero first argument skips the first range, and each later range repeats this test
            // on register 20.
            var t000c = ctx->GetU64(20) == ctx->GetU64(0);
            // The return address is saved as 64 bits at sp+0x70 and reloaded just before the frame
            // is popped.
            Write64(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetU64(31));
            if (!t000c)
            {
                // The first counter starts at 0 in stack word sp+0x50. With limit 2 the body runs
                // for 0, 1 and 2, so three passes.
                Write32(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetU32(0));
                // Values fixed for the whole loop: register 19 is the second object plus 4,
                // register 18 is the address of this range's counter, register 22 is the buffer at
                // sp+32, and register 21 is the 16-bit table at the first object plus 108.
                ctx->SetS32(19, ctx->GetS32(17) + 4);
                ctx->SetS32(18, ctx->GetS32(29) + 80);
                ctx->SetS32(22, ctx->GetS32(29) + 32);
                ctx->SetS32(21, ctx->GetS32(20) + 108);
                bool do0044_cond;
                do0044_cond = true;
                // This is a do-while: the condition is only updated at the bottom, so the body
                // always runs at least once.
                while (do0044_cond)
                {
                    // The first helper gets the buffer at sp+0, the second object plus 4, and a
                    // pointer to the counter, so it reads the index through memory.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x20296C);
                    // Register 16 is the flag that decides whether the extra call sequence runs.
                    // It is cleared on each pass before any test can set it.
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00256118(ctx, ram);
                    // The second helper gets the buffer at sp+16 and the second object plus 8.
                    // Register 31 is set so the callee returns here.
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 0x202978);
                    ctx->SetS32(5, ctx->GetS32(17) + 8);
                    sub_002560F8(ctx, ram);
                    // Compares the words the two calls left at sp+0 and sp+16. Equal words set the
                    // flag without any further lookup.
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x00));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(16, 1);
                    }
                    else
                    {
                        // Otherwise sub_00256158 is called on the sp+0 buffer, and its register-2
                        // result is used as a pointer to a signed bound word.
                        ctx->SetU64(31, 0x202990);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x00));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50));
                        // Signed set-less-than: register 2 becomes 1 when counter < bound. For
                        // example, counter 1 against bound 3 gives 1 and sets the flag, while
                        // counter 3 against bound 3 gives 0.
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(16, 1);
                        }
                    }
                    // Register 4 is set to sp+48 on both paths, but only the flagged path uses it
                    // as the first argument.
                    var t00a9 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    if (!t00a9)
                    {
                        // Flagged path: sub_00256108 gets sp+48 and sp+0. Then sub_00256168 gets
                        // sp+32, the second object plus 4, sp+48 and sp+64, where sp+64 holds the
                        // counter and sp+68 a zeroed halfword.
                        ctx->SetU64(31, 0x2029B4);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256108(ctx, ram);
                        // The counter is reloaded through register 18, since the earlier calls
                        // received only its address.
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 0x00));
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                        ctx->SetS32(6, ctx->GetS32(29) + 48);
                        ctx->SetU64(31, 0x2029D4);
                        ctx->SetS32(7, ctx->GetS32(29) + 64);
                        sub_00256168(ctx, ram);
                        // The word left in the sp+32 buffer, which was the first argument above,
                        // is copied to sp+0 so the following lookup works on it.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x20));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x00, ctx->GetU32(2));
                    }
                    // Common tail of each pass: sub_00256158 on the sp+0 buffer returns a pointer
                    // in register 2, and the halfword at that pointer plus 4 receives the table
                    // entry.
                    ctx->SetU64(31, 0x2029E4);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00256158(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50));
                    // Doubling the counter selects a 16-bit entry: counter 2 reads the halfword at
                    // first object + 108 + 4 = +112.
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                    ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3));
                    // The entry is loaded zero-extended and stored as 16 bits, so it is copied
                    // unchanged.
                    ctx->SetZ32(4, (uint)Read16(ctx, ram, ctx->GetU32(3) + 0x00));
                    Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(4));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    // The loop continues while the incremented counter is not above the limit.
                    // With limit 2, counter 2 becomes 3, 2 < 3 gives 1, and the loop ends.
                    ctx->SetU64(3, ctx->GetS64(23) < ctx->GetS64(2) ? 1UL : 0UL);
                    do0044_cond = ctx->GetU64(3) == ctx->GetU64(0);
                    // The incremented counter is stored even on the last pass, so sp+0x50 ends one
                    // past the limit, at 3.
                    Write32(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetU32(2));
                }
            }
            // Second range: limit 6, with the counter starting at 4 in sp+0x54, so the body runs
            // for 4, 5 and 6.
            var t0186 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(23, 6);
            if (!t0186)
            {
                // The start value reaches the counter word through register 2. The fixed registers
                // are set as in the first range, except that 18 now points at sp+0x54.
                ctx->SetS32(2, 4);
                ctx->SetS32(19, ctx->GetS32(17) + 4);
                Write32(ctx, ram, ctx->GetU32(29) + 0x54, ctx->GetU32(2));
                ctx->SetS32(18, ctx->GetS32(29) + 84);
                ctx->SetS32(22, ctx->GetS32(29) + 32);
                ctx->SetS32(21, ctx->GetS32(20) + 108);
                bool do0142_cond;
                do0142_cond = true;
                while (do0142_cond)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x202A44);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00256118(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 0x202A50);
                    ctx->SetS32(5, ctx->GetS32(17) + 8);
                    sub_002560F8(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x00));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(16, 1);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x202A68);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x00));
                        // The bound test reads this range's counter at sp+0x54.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x54));
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(16, 1);
                        }
                    }
                    var t0144 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    if (!t0144)
                    {
                        ctx->SetU64(31, 0x202A8C);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256108(ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 0x00));
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                        ctx->SetS32(6, ctx->GetS32(29) + 48);
                        ctx->SetU64(31, 0x202AAC);
                        ctx->SetS32(7, ctx->GetS32(29) + 64);
                        sub_00256168(ctx, ram);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x20));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x00, ctx->GetU32(2));
                    }
                    ctx->SetU64(31, 0x202ABC);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00256158(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x54));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                    // Counter 5 reads the halfword at first object + 108 + 10 = +118.
                    ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3));
                    ctx->SetZ32(4, (uint)Read16(ctx, ram, ctx->GetU32(3) + 0x00));
                    Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(4));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x54));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    ctx->SetU64(3, ctx->GetS64(23) < ctx->GetS64(2) ? 1UL : 0UL);
                    do0142_cond = ctx->GetU64(3) == ctx->GetU64(0);
                    // sp+0x54 ends at 7.
                    Write32(ctx, ram, ctx->GetU32(29) + 0x54, ctx->GetU32(2));
                }
            }
            // Third range: the counter runs from 8 to limit 17 in sp+0x58, which is ten passes.
            var t0240 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(23, 17);
            if (!t0240)
            {
                ctx->SetS32(2, 8);
                ctx->SetS32(19, ctx->GetS32(17) + 4);
                Write32(ctx, ram, ctx->GetU32(29) + 0x58, ctx->GetU32(2));
                ctx->SetS32(18, ctx->GetS32(29) + 88);
                ctx->SetS32(22, ctx->GetS32(29) + 32);
                ctx->SetS32(21, ctx->GetS32(20) + 108);
                bool do023c_cond;
                do023c_cond = true;
                while (do023c_cond)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x202B1C);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00256118(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 0x202B28);
                    ctx->SetS32(5, ctx->GetS32(17) + 8);
                    sub_002560F8(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x00));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(16, 1);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x202B40);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x00));
                        // The bound test reads the counter at sp+0x58.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x58));
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(16, 1);
                        }
                    }
                    var t023d = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    if (!t023d)
                    {
                        ctx->SetU64(31, 0x202B64);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256108(ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 0x00));
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                        ctx->SetS32(6, ctx->GetS32(29) + 48);
                        ctx->SetU64(31, 0x202B84);
                        ctx->SetS32(7, ctx->GetS32(29) + 64);
                        sub_00256168(ctx, ram);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x20));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x00, ctx->GetU32(2));
                    }
                    ctx->SetU64(31, 0x202B94);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00256158(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x58));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                    // The last counter, 17, reads at +108 + 34 = +142.
                    ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3));
                    ctx->SetZ32(4, (uint)Read16(ctx, ram, ctx->GetU32(3) + 0x00));
                    Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(4));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x58));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    ctx->SetU64(3, ctx->GetS64(23) < ctx->GetS64(2) ? 1UL : 0UL);
                    do023c_cond = ctx->GetU64(3) == ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(29) + 0x58, ctx->GetU32(2));
                }
            }
            // Fourth range: the counter runs from 32 to 35 in sp+0x5C, which is four passes.
            var t02f6 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(23, 35);
            if (!t02f6)
            {
                ctx->SetS32(2, 32);
                ctx->SetS32(19, ctx->GetS32(17) + 4);
                Write32(ctx, ram, ctx->GetU32(29) + 0x5C, ctx->GetU32(2));
                ctx->SetS32(18, ctx->GetS32(29) + 92);
                ctx->SetS32(22, ctx->GetS32(29) + 32);
                ctx->SetS32(21, ctx->GetS32(20) + 108);
                bool do0338_cond;
                do0338_cond = true;
                while (do0338_cond)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x202BF4);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00256118(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 0x202C00);
                    ctx->SetS32(5, ctx->GetS32(17) + 8);
                    sub_002560F8(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x00));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(16, 1);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x202C18);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x00));
                        // The bound test reads the counter at sp+0x5C.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x5C));
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(16, 1);
                        }
                    }
                    var t033a = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    if (!t033a)
                    {
                        ctx->SetU64(31, 0x202C3C);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256108(ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 0x00));
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                        ctx->SetS32(6, ctx->GetS32(29) + 48);
                        ctx->SetU64(31, 0x202C5C);
                        ctx->SetS32(7, ctx->GetS32(29) + 64);
                        sub_00256168(ctx, ram);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x20));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x00, ctx->GetU32(2));
                    }
                    ctx->SetU64(31, 0x202C6C);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00256158(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x5C));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                    // Counter 32 reads at +108 + 64 = +172.
                    ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3));
                    ctx->SetZ32(4, (uint)Read16(ctx, ram, ctx->GetU32(3) + 0x00));
                    Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(4));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x5C));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    ctx->SetU64(3, ctx->GetS64(23) < ctx->GetS64(2) ? 1UL : 0UL);
                    do0338_cond = ctx->GetU64(3) == ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(29) + 0x5C, ctx->GetU32(2));
                }
            }
            // Fifth range: 37 is both start and limit, so the body runs once. Register 21 now
            // holds the limit, and the sp+32 buffer and table base move to registers 23 and 22.
            var t03d8 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(21, 37);
            if (!t03d8)
            {
                // The same register-21 value is written as the start counter at sp+0x60.
                Write32(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetU32(21));
                ctx->SetS32(19, ctx->GetS32(17) + 4);
                ctx->SetS32(18, ctx->GetS32(29) + 96);
                ctx->SetS32(23, ctx->GetS32(29) + 32);
                ctx->SetS32(22, ctx->GetS32(20) + 108);
                bool do0434_cond;
                do0434_cond = true;
                while (do0434_cond)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x202CC4);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00256118(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 0x202CD0);
                    ctx->SetS32(5, ctx->GetS32(17) + 8);
                    sub_002560F8(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x00));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(16, 1);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x202CE8);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x00));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x60));
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(16, 1);
                        }
                    }
                    var t0436 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    if (!t0436)
                    {
                        ctx->SetU64(31, 0x202D0C);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256108(ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 0x00));
                        // The sp+32 buffer now comes from register 23, matching the shifted
                        // register use.
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                        ctx->SetS32(6, ctx->GetS32(29) + 48);
                        ctx->SetU64(31, 0x202D2C);
                        ctx->SetS32(7, ctx->GetS32(29) + 64);
                        sub_00256168(ctx, ram);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x20));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x00, ctx->GetU32(2));
                    }
                    ctx->SetU64(31, 0x202D3C);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00256158(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x60));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                    // Register 22 is the table base in this range: counter 37 reads at +108 + 74 =
                    // +182.
                    ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(3));
                    ctx->SetZ32(4, (uint)Read16(ctx, ram, ctx->GetU32(3) + 0x00));
                    Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(4));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x60));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    // The limit is compared against register 21 here. The counter 37 becomes 38,
                    // which exceeds 37 and ends the loop.
                    ctx->SetU64(3, ctx->GetS64(21) < ctx->GetS64(2) ? 1UL : 0UL);
                    do0434_cond = ctx->GetU64(3) == ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetU32(2));
                }
            }
            // Sixth range: start and limit are both 48 at sp+0x64, giving one pass with the same
            // register layout as the fifth.
            var t04de = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(21, 48);
            if (!t04de)
            {
                Write32(ctx, ram, ctx->GetU32(29) + 0x64, ctx->GetU32(21));
                ctx->SetS32(19, ctx->GetS32(17) + 4);
                ctx->SetS32(18, ctx->GetS32(29) + 100);
                ctx->SetS32(23, ctx->GetS32(29) + 32);
                ctx->SetS32(22, ctx->GetS32(20) + 108);
                bool do053a_cond;
                do053a_cond = true;
                while (do053a_cond)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x202D94);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00256118(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 0x202DA0);
                    ctx->SetS32(5, ctx->GetS32(17) + 8);
                    sub_002560F8(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x00));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(16, 1);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x202DB8);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x00));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x64));
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(16, 1);
                        }
                    }
                    var t053c = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    if (!t053c)
                    {
                        ctx->SetU64(31, 0x202DDC);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00256108(ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 0x00));
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        Write16(ctx, ram, ctx->GetU32(29) + 68, (ushort)ctx->GetU32(0));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
                        ctx->SetS32(6, ctx->GetS32(29) + 48);
                        ctx->SetU64(31, 0x202DFC);
                        ctx->SetS32(7, ctx->GetS32(29) + 64);
                        sub_00256168(ctx, ram);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x20));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x00, ctx->GetU32(2));
                    }
                    ctx->SetU64(31, 0x202E0C);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00256158(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x64));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                    // Counter 48 reads at +108 + 96 = +204.
                    ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(3));
                    ctx->SetZ32(4, (uint)Read16(ctx, ram, ctx->GetU32(3) + 0x00));
                    Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(4));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x64));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    ctx->SetU64(3, ctx->GetS64(21) < ctx->GetS64(2) ? 1UL : 0UL);
                    do053a_cond = ctx->GetU64(3) == ctx->GetU64(0);
                    // sp+0x64 ends at 49.
                    Write32(ctx, ram, ctx->GetU32(29) + 0x64, ctx->GetU32(2));
                }
            }
            // The word at first object + 12 goes to sub_001D9F78. Its register-2 result feeds
            // sub_00261C50, whose result becomes the second argument of sub_003DFCA0.
            ctx->SetU64(31, 0x202E3C);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 12));
            sub_001D9F78(ctx, ram);
            // The word at second object + 0 is held in register 16 across the next call and then
            // passed as the first argument to sub_003DFCA0.
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetU64(31, 0x202E48);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00261C50(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x202E54);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(31, 0x202E5C);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 12));
            // Second run of the same chain, starting with sub_001DA068. Its final target is the
            // word at second object + 0, plus 64.
            sub_001DA068(ctx, ram);
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x202E6C);
            ctx->SetS32(16, ctx->GetS32(16) + 64);
            sub_00261C50(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x202E78);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            // The word at +188 of the object found at first object + 12 decides whether the
            // indirect call runs. Register 4 gets that object on either path, ready for
            // sub_0019E6C0.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 12));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 188));
            var t0bd2 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 12));
            if (!t0bd2)
            {
                // The indirect call uses the table found at second-object word + 816. The signed
                // halfword at +72 is added to that word to form the first argument, and the word
                // at +76 is the target. For example, a delta of -8 passes the word minus 8.
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17) + 0));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 816));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 72));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 76));
                uint funptr54 = ctx->GetU32(3);
                ctx->SetU64(31, 0x202EA0);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                // CallIndirect routes the guest address through the runtime. Register 4 is
                // reloaded afterwards, because argument registers are not preserved across calls.
                RuntimeDispatcher.CallIndirect(funptr54, ctx, ram);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 12));
            }
            // sub_0019E6C0 gets the object and the address sp+104 as an output slot. The slot is
            // zeroed first, so if nothing is written it reads as 0.
            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(31, 0x202EB0);
            Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(0));
            sub_0019E6C0(ctx, ram);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 104));
            // A zero output skips the rest of the work and only restores register 16.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x100));
            }
            else
            {
                // Picks the first argument: the word at output+20 if it is nonzero. Otherwise the
                // word at +24 is followed and its +20 word is used, or 0 when +24 is also zero.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 24));
                    var t0c02 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!t0c02)
                    {
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));
                    }
                }
                ctx->SetU64(31, 0x202EE0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // sub_00409AA8 is called with that value and 0, and its result is stored at second
                // object + 32.
                sub_00409AA8(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(17) + 32, ctx->GetU32(2));
                // sp+104 is read again after the call. A nonzero value is passed to sub_004525B8,
                // and then the slot is cleared.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 104));
                var t0c22 = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 16 is restored here, before the optional call. It is reloaded again
                // after sub_004525B8, so it holds the saved value whatever that call leaves.
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x100));
                if (!t0c22)
                {
                    ctx->SetU64(31, 0x202EF8);
                    sub_004525B8(ctx, ram);
                    Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(0));
                    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x100));
                }
            }
            // Epilogue: each register is reloaded from the frame offset it was saved to on entry.
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 0xF0));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 0xE0));
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 0xD0));
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 0xC0));
            ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 0xB0));
            ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
            ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 0x90));
            ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 0x80));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x70));
            // Pops the 272-byte frame, then hands control back through the runtime using the
            // restored return address.
            ctx->SetS32(29, ctx->GetS32(29) + 272);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
