/*
 * Four routines work on guest memory through an emulated register file: arguments arrive in
 * registers 4 to 6, results leave in register 2, register 29 is the stack pointer and register 31
 * holds the return address handed to RuntimeDispatcher.OnReturn. sub_0037DD08 scans a table of
 * 28-byte entries for entries whose first word equals its second argument. For each match it makes
 * a pointer call, passes the entry and the bytes after it to sub_0047C384, and decrements the
 * count. sub_0037DE08 tests a field against a linked chain. sub_0037DE48 searches an 8-byte-stride
 * array with sub_0047C808, and sub_0037DEF8 combines it with sub_0037BB28 to choose a list, then
 * calls sub_0037E038 for selected elements.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0037DD08(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped entirely, so no frame is built and no
        // register changes here.
        if (RuntimeDispatcher.CheckEntry(0x0037DD08, ctx, ram)) return;

        // Reserves a 144-byte frame. Registers 16 to 23 are saved as full 128-bit values and
        // register 31 as 64 bits, because the body overwrites them and the epilogue must hand them
        // back unchanged.
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -144)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 128), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 96), ctx->GetVec(18));
        // Register 16 keeps the table owner (first argument), and register 18 is the entry index,
        // starting at 0.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 80), ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 112), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 64), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 48), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 32), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 16), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29)) + 0), ctx->GetU64(31));
        // The word at +16 is the entry count; subtracting 1 and testing below zero skips the loop
        // when the count is zero or negative.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)) + 16)));
        ctx->SetS32(2, (int)((ctx->GetS32(2) + -1)));
        bool _bool_0037DD08 = ctx->GetS64(2) < 0L;
        // Register 19 keeps the second argument, the value compared with each entry's first word;
        // it must be copied because register 5 is reused for call arguments.
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        if (!_bool_0037DD08)
        {
            // 28 is the entry stride. Register 17 is the current entry's byte offset and register
            // 20 the offset of the entry after it, so at index i they hold 28*i and 28*(i+1).
            ctx->SetS32(23, 28);
            ctx->SetS32(22, 5111808);
            ctx->SetS32(21, 5111808);
            ctx->SetS32(20, 28);
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            bool _bool_0037DE48;
            do
            {
                // Entry i is at the table base (word at +20) plus 28*i.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)) + 20)));
                ctx->SetS32(2, (int)((ctx->GetS32(17) + ctx->GetS32(2))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2)) + 0)));
                if (!(ctx->GetU64(19) == ctx->GetU64(3)))
                {
                    // No match: register 2 is reloaded with the count for the loop test.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)) + 16)));
                }
                else
                {
                    // Match: the call target is the word at +20 of the object found at offset 8 of
                    // the compared value. The signed 16-bit value at +16 of that object is added
                    // to the compared value to form the first argument, and the other three
                    // arguments are fixed values built from the constants set before the loop.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19)) + 8)));
                    ctx->SetS32(6, (int)((ctx->GetS32(21) + 744)));
                    ctx->SetS32(5, (int)((ctx->GetS32(22) + 1168)));
                    ctx->SetS32(7, 1320);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3)) + 16)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 20)));
                    uint _target_0037DE08 = (uint)(ctx->GetU32(2));
                    // Register 31 gets the continuation address before each call, since the called
                    // code returns through it.
                    ctx->SetU64(31, 3661204u);
                    ctx->SetS32(4, (int)((ctx->GetS32(19) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(_target_0037DE08, ctx, ram);
                    // The count and base are re-read after the call. The third argument becomes
                    // (count - index) * 28 through the emulated multiply, which puts the low 32
                    // bits in LO and the high bits in HI. Example: count 3 with a match at index 1
                    // gives first argument base+28, second base+56 and length 56.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)) + 16)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)) + 20)));
                    ctx->SetS32(6, (int)((ctx->GetS32(6) - ctx->GetS32(18))));
                    long _mult_0037DE08 = (long)(ctx->GetS32(6)) * (long)(ctx->GetS32(23));
                    ctx->LO = (ulong)(int)_mult_0037DE08; ctx->HI = (ulong)(int)(_mult_0037DE08 >> 32);
                    ctx->SetS32(5, (int)((ctx->GetS32(4) + ctx->GetS32(20))));
                    ctx->SetU64(6, ctx->LO);
                    ctx->SetU64(31, 3661236u);
                    ctx->SetS32(4, (int)((ctx->GetS32(4) + ctx->GetS32(17))));
                    sub_0047C384(ctx, ram);
                    // The count is decremented and stored back, then reloaded into register 2 for
                    // the loop test.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)) + 16)));
                    ctx->SetS32(3, (int)((ctx->GetS32(3) + -1)));
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16)) + 16), ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)) + 16)));
                }
                // The index and both offsets advance by one entry.
                ctx->SetS32(18, (int)((ctx->GetS32(18) + 1)));
                ctx->SetS32(20, (int)((ctx->GetS32(20) + 28)));
                ctx->SetS32(2, (int)((ctx->GetS32(2) + -1)));
                // Loops while index <= count - 1, that is index < count, using the count read in
                // this pass; with count 2, indices 0 and 1 run.
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(18) ? 1 : 0));
                _bool_0037DE48 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(17, (int)((ctx->GetS32(17) + 28)));
            } while (_bool_0037DE48);
        }
        // Restores the saved registers and the stack pointer from the prologue's layout, then
        // returns to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 128)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 112)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 96)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 80)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 64)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 48)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 32)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)) + 0)));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 144)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    public static void sub_0037DE08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037DE08, ctx, ram)) return;

        // Returns 0 in register 2 when the word at offset 148 of the first argument is zero, or
        // when that word appears in the chain that starts at the second argument and follows the
        // link at offset 72. Otherwise it returns 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4)) + 148)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        // A null second argument skips the walk and yields 1.
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            do
            {
                // Example: for chain A→B→0 and a word equal to B, the second step returns 0; an
                // unrelated word reaches null and returns 1.
                if (ctx->GetU64(5) == ctx->GetU64(2))
                {
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5)) + 72)));
            } while (!(ctx->GetU64(5) == ctx->GetU64(0)));
        }
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    public static void sub_0037DE48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037DE48, ctx, ram)) return;

        // A 96-byte frame saves registers 16 to 20 and 31, which the search loop uses across the
        // call.
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -96)));
        // The second argument is scaled by 16 to index 16-byte records whose base is the word at
        // offset 36 of the first argument. From the record's word at +12, then that object's word
        // at +16, the routine reaches the object kept in register 17.
        ctx->SetS32(5, (int)((uint)(ctx->GetS32(5)) << 4));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 32), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 64), ctx->GetVec(17));
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 48), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 16), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29)) + 0), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19)) + 36)));
        ctx->SetS32(2, (int)((ctx->GetS32(5) + ctx->GetS32(2))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2)) + 12)));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 16)));
        // The word at +48 of that object is the element count; zero or negative skips the search
        // and gives -1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)) + 48)));
        bool _bool_0037DE48 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        bool _found_0037DE48 = false;
        if (!_bool_0037DE48)
        {
            // Register 20 keeps the scaled record offset. Register 3 is reloaded from offset 36
            // before each pass because it is not kept across the call.
            ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19)) + 36)));
            while (true)
            {
                // Element i is at (word at +52) + 8*i; its first word is the second argument to
                // sub_0047C808, with the record's word at +4 as the first.
                ctx->SetS32(18, (int)((uint)(ctx->GetS32(16)) << 3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)) + 52)));
                ctx->SetS32(3, (int)((ctx->GetS32(20) + ctx->GetS32(3))));
                ctx->SetS32(2, (int)((ctx->GetS32(18) + ctx->GetS32(2))));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 4)));
                ctx->SetU64(31, 3661484u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2)) + 0)));
                sub_0047C808(ctx, ram);
                // A nonzero result means no match, so the count is reloaded for the loop test.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)) + 48)));
                }
                else
                {
                    // A zero result returns the element's second word; for example, index 2 reads
                    // base+16+4.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)) + 52)));
                    ctx->SetS32(3, (int)((ctx->GetS32(18) + ctx->GetS32(3))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 4)));
                    _found_0037DE48 = true;
                    break;
                }
                ctx->SetS32(16, (int)((ctx->GetS32(16) + 1)));
                // Continues while index < count; running out of elements falls through to -1.
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19)) + 36)));
            }
        }
        if (!_found_0037DE48)
        {
            ctx->SetS32(2, -1);
        }
        // Restores the saved registers and the frame, keeping the result in register 2.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)) + 0)));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 96)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    public static void sub_0037DEF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037DEF8, ctx, ram)) return;

        // A 128-byte frame saves registers 16 to 22 and 31. Register 17 holds the first argument,
        // 20 the second and 19 the third, and the third also goes to sub_0037BB28 as its second
        // argument.
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -128)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 112), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 96), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 80), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 64), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 48), ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 32), ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29)) + 16), ctx->GetVec(22));
        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29)) + 0), ctx->GetU64(31));
        // -1 in register 21 is the not-found value checked against the results of sub_0037BB28 and
        // sub_0037DE48.
        ctx->SetS32(21, -1);
        // Default header: register 18 = (word at +8 of the object at offset 76 of the second
        // argument) + 8. It remains in use when either lookup fails.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(20)) + 76)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 8)));
        ctx->SetU64(31, 3661632u);
        ctx->SetS32(18, (int)((ctx->GetS32(2) + 8)));
        sub_0037BB28(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        bool _bool_0037DEF8 = ctx->GetU64(16) == ctx->GetU64(21);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        // When sub_0037BB28 returns an index, sub_0037DE48 searches that record and its result
        // replaces register 19. If sub_0037BB28 returns -1, register 19 keeps the third argument.
        if (!(_bool_0037DEF8))
        {
            ctx->SetU64(31, 3661652u);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0037DE48(ctx, ram);
            ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
            bool _bool_0037DF48 = ctx->GetU64(19) == ctx->GetU64(21);
            ctx->SetS32(2, (int)((uint)(ctx->GetS32(16)) << 4));
            if (!(_bool_0037DF48))
            {
                // Both lookups succeeded, so two registers change. Register 17 becomes the object
                // at +16 of the word at +12 of record 16*index (in the array at offset 36), plus
                // 8; later calls get this as their first argument. Register 18 becomes the word at
                // 4*result in the array at its +16, plus 8.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)) + 36)));
                ctx->SetS32(5, (int)((uint)(ctx->GetS32(19)) << 2));
                ctx->SetS32(2, (int)((ctx->GetS32(2) + ctx->GetS32(4))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2)) + 12)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 16)));
                ctx->SetS32(17, (int)((ctx->GetS32(4) + 8)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)) + 16)));
                ctx->SetS32(5, (int)((ctx->GetS32(5) + ctx->GetS32(2))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5)) + 0)));
                ctx->SetS32(18, (int)((ctx->GetS32(3) + 8)));
            }
        }
        // The header's first word must be positive, and so must the count at +0 of the list it
        // points to at +4; otherwise register 2 stays -1 and no element is visited.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18)) + 0)));
        bool _bool_0037DF9C = ctx->GetS64(2) <= 0L;
        ctx->SetS32(2, -1);
        if (!_bool_0037DF9C)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18)) + 4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 0)));
            bool _bool_0037DFB4 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!_bool_0037DFB4)
            {
                ctx->SetS32(22, 3);
                ctx->SetS32(21, -1);
                // Each element is a pointer read from (list word at +4) + 4*i. An element whose
                // first word equals 3 and whose word at +12 is not -1 triggers sub_0037E038 with
                // the current first pointer, the second argument and that word.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 4)));
                while (true)
                {
                    ctx->SetS32(3, (int)((uint)(ctx->GetS32(16)) << 2));
                    ctx->SetS32(3, (int)((ctx->GetS32(3) + ctx->GetS32(2))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 0)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(22)))
                    {
                        // Register 3 is reloaded from the header on both branches because the call
                        // may overwrite it, and the count at its +0 is needed for the test.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18)) + 4)));
                    }
                    else
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 12)));
                        bool _bool_0037DFF8 = ctx->GetU64(6) == ctx->GetU64(21);
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        if (!(_bool_0037DFF8))
                        {
                            ctx->SetU64(31, 3661788u);
                            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                            sub_0037E038(ctx, ram);
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18)) + 4)));
                    }
                    ctx->SetS32(16, (int)((ctx->GetS32(16) + 1)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 0)));
                    // Continues while i < count, re-reading the count on every pass.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)) + 4)));
                }
            }
            // Register 2 is -1 on every path reaching the final test. The last call therefore
            // happens exactly when register 19 is not -1: the sub_0037DE48 result, or the third
            // argument when sub_0037BB28 failed.
            ctx->SetS32(2, -1);
        }
        bool _bool_0037DF20 = ctx->GetU64(19) == ctx->GetU64(2);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (!(_bool_0037DF20))
        {
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 3661836u);
            ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_0037E038(ctx, ram);
        }
        // Restores the saved registers and the frame. Register 2 is still -1 unless sub_0037E038
        // ran last, in which case it holds whatever that call left.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 32)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29)) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)) + 0)));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
