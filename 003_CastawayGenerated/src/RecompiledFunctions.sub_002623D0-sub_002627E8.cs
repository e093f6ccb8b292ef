/*
 * Runs routines over a shared record whose words at offsets 268 to 292 describe a growable buffer:
 * a flag at 268, a marker at 272, a buffer pointer at 276, a capacity at 280, a position at 284
 * and a high-water length at 288. Arguments arrive in registers 4 to 6, results leave in register
 * 2, register 29 is the stack pointer, register 31 the return address, and register 0 reads as
 * zero. Each routine spills the vector registers it uses into its frame and reloads them before
 * OnReturn. sub_002627E8 zeroes the buffer fields that the append, read and set routines then use.
 * Most routines first call sub_00262A28 and return a negative code when its result is unsuitable.
 * The first routine instead decrements a counter reached through a chain of lookups.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a record in register 4 and a pointer in register 5 whose word at offset 8 is copied
    /// into the frame. Returns 1 only when the two lookups below give different words and the
    /// counter they reach drops to zero; otherwise it returns 0.
    /// </summary>
    public static unsafe void sub_002623D0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry address, the whole body is skipped, so no frame is
        // built and nothing is saved.
        if (RuntimeDispatcher.CheckEntry(0x002623D0, ctx, ram))
            return;

        // 176-byte frame: scratch slots at sp+0, 16, 32, 48, 64, 80 and 96, the return address at
        // 112, and saved vectors at 128, 144 and 160.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        ctx->SetS32(6, ctx->GetS32(29) + 96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        // Register 17 keeps the record across the calls below, and register 18 is set to record+4
        // two lines later; both survive because their old values were spilled first.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        ctx->SetS32(18, ctx->GetS32(17) + 4);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002623FCu + 8);
        // Register 6 already points at sp+96, so sub_00264060 receives (sp, record, sp+96) with
        // the copied word in place before the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(2));
        sub_00264060(ctx, ram);

        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 0x00262408u + 8);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // Fills sp+16 from record+4, giving a second word to compare with the one sub_00264060
        // left at sp+0.
        sub_002570A8(ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        // The comparison is taken before register 2 is cleared, so the equal case falls straight
        // to the exit with result 0.
        bool branch0 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch0)
        {
            ctx->SetU64(31, 0x00262420u + 8);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The pointer returned here is used directly. Its word at offset 4 is decremented and
            // written back whether or not it reaches zero.
            sub_002640C0(ctx, ram);

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            bool branch1 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
            // Only a count that reaches zero takes the longer path: 1 becomes 0 and continues,
            // while 2 becomes 1 and returns 0.
            if (!branch1)
            {
                ctx->SetS32(16, ctx->GetS32(29) + 48);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00262440u + 8);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Each sub_00264050 call takes a destination in register 4 and a source in
                // register 5, chaining sp into sp+48, sp+48 into sp+64, then sp+64 into sp+80.
                sub_00264050(ctx, ram);

                ctx->SetS32(4, ctx->GetS32(29) + 64);
                ctx->SetU64(31, 0x0026244Cu + 8);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00264050(ctx, ram);

                ctx->SetS32(4, ctx->GetS32(29) + 80);
                ctx->SetU64(31, 0x00262458u + 8);
                ctx->SetS32(5, ctx->GetS32(29) + 64);
                sub_00264050(ctx, ram);

                // The word at record+20 is also decremented by one, with no test of its value.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                ctx->SetS32(4, ctx->GetS32(29) + 64);
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                ctx->SetU64(31, 0x0026246Cu + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(3));
                sub_00264178(ctx, ram);

                // The word at sp+80 is read from memory again after this call, because argument
                // registers are not kept across calls.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                ctx->SetU64(31, 0x00262478u + 8);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0046B8B8(ctx, ram);

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                // sub_003C0540 is called only with a nonzero word from sp+80; a zero word skips
                // it.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                }
                else
                {
                    ctx->SetU64(31, 0x0026248Cu + 8);
                    sub_003C0540(ctx, ram);

                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                }

                // The final copy from sp+64 into sp+32 has no result that is used; register 2 is
                // then set to 1.
                ctx->SetU64(31, 0x00262498u + 8);
                ctx->SetS32(5, ctx->GetS32(29) + 64);
                sub_00264050(ctx, ram);

                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }

        // Reloads the return address and the three saved vectors in the reverse of the prologue,
        // then releases the 176 bytes.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Appends the count that register 6 points to from the source in register 5 to the record in
    /// register 4. Returns 0, or -49 when sub_00262A28 gives zero, -45 when the flag at 268 is
    /// zero, or -46 when growing fails.
    /// </summary>
    public static unsafe void sub_002624D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002624D0, ctx, ram))
            return;

        // 112-byte frame holding the return address at sp+0 and six saved vector registers from
        // sp+16 to sp+96.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // Register 16 holds the record, 19 the count pointer and 21 the source; register 20 is the
        // result and starts at 0.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x002624FCu + 8);
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        // sub_00262A28 receives the caller's registers 4 and 5 unchanged.
        sub_00262A28(ctx, ram);

        bool branch0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        if (!branch0)
        {
            ctx->SetS32(20, -49);
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 268));

            bool branch1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (!branch1)
            {
                ctx->SetS32(20, -45);
            }
            else
            {
                // Position (284) plus count gives the end that must fit; capacity is read from
                // 280.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 284));

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 280));
                ctx->SetS32(18, ctx->GetS32(4) + ctx->GetS32(3));
                // Unsigned test: the buffer grows only when the capacity is below position+count;
                // an exact fit does not grow it.
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(18) ? 1u : 0u);
                bool branch3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(18) + 4096);
                if (branch3)
                {
                    // The mask is 0xFFFFFFFFFFFFF000, so the new size is needed+4096 rounded down
                    // to a multiple of 4096. For example, 5000 becomes 9096 and then 8192, and
                    // 4096 becomes 8192; the result is always between needed+1 and needed+4096.
                    ctx->SetS32(2, 0xffff << 16);
                    ctx->SetU64(2, ctx->GetU64(2) | 0xf000ul);
                    ctx->SetU64(18, ctx->GetU64(3) & ctx->GetU64(2));
                    ctx->SetU64(31, 0x00262544u + 8);
                    // The result of sub_003BD250 becomes the first argument to sub_003BFC60, along
                    // with the new size, 64 and two zeros; the block it returns goes into register
                    // 17.
                    sub_003BD250(ctx, ram);

                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(6, 64);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0026255Cu + 8);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFC60(ctx, ram);

                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    bool branch4 = !(ctx->GetU64(17) == ctx->GetU64(0));
                    // When the block is zero, the count is reduced by newSize minus capacity and
                    // clamped at 0. With capacity 8192, position 8000 and count 500, the new size
                    // is 12288, so the count becomes 500-4096, which is below zero, and is stored
                    // as 0. Buffer and capacity stay as they were, and the copy below still runs
                    // with the reduced count.
                    if (!branch4)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 280));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        bool branch5 = ctx->GetS64(3) >= 0;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
                        if (!branch5)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
                        }

                        ctx->SetS32(20, -46);
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 276));
                        // With no earlier buffer, the new block is stored directly and nothing is
                        // copied or passed on.
                        if (ctx->GetU64(5) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 276, ctx->GetU32(17));
                        }
                        else
                        {
                            // An existing buffer is first copied into the new block for the old
                            // capacity, then handed with a fresh sub_003BD250 result to
                            // sub_003BFF60, before the pointer at 276 is replaced.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 280));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002625A0u + 8);
                            sub_00463750(ctx, ram);

                            ctx->SetU64(31, 0x002625A8u + 8);
                            sub_003BD250(ctx, ram);

                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 276));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002625B4u + 8);
                            sub_003BFF60(ctx, ram);

                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 276, ctx->GetU32(17));
                        }
                        // The capacity is updated only on this success path, after the pointer
                        // change.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 280, ctx->GetU32(18));
                    }
                }

                // Copies from the source to buffer+position for the current count, which may have
                // been clamped above.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 276));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 284));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetU64(31, 0x002625D4u + 8);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                sub_00463750(ctx, ram);

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 284));
                ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));
                // The position advances by the count read again from memory after the copy.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284, ctx->GetU32(5));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                // A zero count leaves the marker at 272 and the length at 288 untouched.
                bool branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 1);
                if (!branch)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 272, ctx->GetU32(3));
                    // Length 288 becomes the unsigned maximum of itself and the new position. For
                    // example, stored 100 with position 60 stays 100, while position 150 raises it
                    // to 150.
                    ctx->SetU64(4, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
                    if (ctx->GetU64(4) == 0)
                        ctx->SetU64(2, ctx->GetU64(5));

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 288, ctx->GetU32(2));
                }
            }
        }

        // Moves the result from register 20 into register 2 before the saved registers are
        // reloaded.
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes the length word at offset 288 to where register 5 points and returns 0. When
    /// sub_00262A28 gives zero, it writes nothing and returns -49.
    /// </summary>
    public static unsafe void sub_00262638(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00262638, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x0026264Cu + 8);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00262A28(ctx, ram);

        // The test is taken before register 2 is cleared to the success value 0.
        bool branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        }
        else
        {
            ctx->SetS32(2, -49);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets both the length (288) and the position (284) of the record to the value in register 5,
    /// so a smaller value also lowers the length. Returns -49 or -45 as in the append routine, or
    /// -50 for a value negative as a signed 64-bit number.
    /// </summary>
    public static unsafe void sub_00262680(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00262680, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x0026269Cu + 8);
        // Register 18 carries the result and starts at 0; each failure overwrites it with its own
        // code.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00262A28(ctx, ram);

        bool branch0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        if (!branch0)
        {
            ctx->SetS32(18, -49);
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 268));

            bool branch1 = ctx->GetU64(2) == ctx->GetU64(0);
            if (branch1)
            {
                ctx->SetS32(18, -45);
            }
            else
            {
                // The sign test reads all 64 bits of the argument, but only its low 32 bits are
                // stored.
                bool branch2 = ctx->GetS64(17) < 0;
                if (!branch2)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 288, ctx->GetU32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284, ctx->GetU32(17));
                }
                else
                {
                    ctx->SetS32(18, -50);
                }
            }
        }

        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Unlike the routines above, this one goes on only when sub_00262A28 gives zero; any other
    /// result leaves the preloaded -47.
    /// </summary>
    public static unsafe void sub_002626F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002626F8, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x00262708u + 8);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00262A28(ctx, ram);

        bool branch0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, -47);
        if (!branch0)
        {
            // Register 17 gets a fixed address built from an upper half and -416, and keeps it
            // across the calls. The value from sub_00262CD8 for the register-5 argument is paired
            // with it.
            ctx->SetS32(2, 0x0051 << 16);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00262720u + 8);
            ctx->SetS32(17, ctx->GetS32(2) + -416);
            sub_00262CD8(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0026272Cu + 8);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0019E158(ctx, ram);

            // A nonzero result from sub_0019E158 ends with -43; otherwise sub_00262CD8 is called
            // again and its value goes to sub_0019E148.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, -43);
            }
            else
            {
                ctx->SetU64(31, 0x0026273Cu + 8);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00262CD8(ctx, ram);

                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00262748u + 8);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0019E148(ctx, ram);

                // -42 stays unless sub_0019E148 gives nonzero, in which case the result is 0.
                ctx->SetS32(3, -42);
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(3, ctx->GetU64(0));
                }

                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            }
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same shape as sub_002626F8, except that the test on sub_0019E158 is inverted. A zero result
    /// returns -40; otherwise sub_0019E150 decides between -39 for zero and 0 for nonzero.
    /// </summary>
    public static unsafe void sub_00262770(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00262770, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x00262780u + 8);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00262A28(ctx, ram);

        bool branch0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, -47);
        if (!branch0)
        {
            ctx->SetS32(2, 0x0051 << 16);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00262798u + 8);
            ctx->SetS32(17, ctx->GetS32(2) + -416);
            sub_00262CD8(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002627A4u + 8);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0019E158(ctx, ram);

            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, -40);
            }
            else
            {
                ctx->SetU64(31, 0x002627B4u + 8);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00262CD8(ctx, ram);

                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002627C0u + 8);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0019E150(ctx, ram);

                // -39 stays unless sub_0019E150 gives nonzero, in which case the result is 0.
                ctx->SetS32(3, -39);
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(3, ctx->GetU64(0));
                }

                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            }
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Prepares the record in register 4 and returns the same pointer in register 2.
    /// </summary>
    public static unsafe void sub_002627E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002627E8, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // A value built from an upper half and -9048 is stored at offset 292 before sub_00262B80
        // runs.
        ctx->SetS32(2, 0x004c << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -9048);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(16) + 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 292, ctx->GetU32(2));
        ctx->SetU64(31, 0x00262808u + 8);
        ctx->SetS32(6, 260);
        // Calls sub_00262B80 with the record, record+8 and 260; 8 + 260 = 268, the first of the
        // fields zeroed below.
        sub_00262B80(ctx, ram);

        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // With 276 and 280 zero, the first append takes the branch that stores a fresh block
        // directly. With 268 zero, the append and set routines return -45 until that word is made
        // nonzero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 272, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 268, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 276, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 288, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 280, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
