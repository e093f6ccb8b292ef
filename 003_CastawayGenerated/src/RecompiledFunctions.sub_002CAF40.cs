/*
 * Tests the value passed in register 5 against a series of fixed addresses, each built from
 * 5046272 plus an offset, by calling sub_0047C808 repeatedly and checking its register 2 result.
 * It stops at the first test that decides the outcome, and either returns with no further work or
 * runs a handler. Registers 16, 17 and 18 keep the incoming registers 5, 4 and 6 across the calls.
 * They are saved with register 31 in a 144-byte stack frame that every path restores before
 * RuntimeDispatcher.OnReturn. The last case fills two stack slots through sub_003D6C98, may look
 * up an entry in a table held by the register 17 object, and passes the results to sub_0027A1D0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002CAF40(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this function's address, the whole body is skipped,
        // including frame setup, so nothing on the stack is touched.
        if (RuntimeDispatcher.CheckEntry(0x002CAF40u, ctx, ram)) return;
        // Register 29 is the stack pointer: 144 bytes are reserved, and the callee-saved vectors
        // go at offsets 96, 112 and 128 and register 31 at offset 80; the epilogue releases the
        // same amount.
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + (-144))));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 112u))), ctx->GetVec(17));
        // Adding register 0, which the code uses as the zero register, makes this a plain copy, so
        // register 17 keeps the incoming register 4 object pointer for the whole call.
        ctx->SetU64(17, ((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u))), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 96u))), ctx->GetVec(18));
        // Register 16 keeps the key to test, because each sub_0047C808 call may overwrite register
        // 5; register 5 itself is still unchanged for the first call.
        ctx->SetU64(16, ((ctx->GetU64(5) + ctx->GetU64(0))));
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 80u))), ctx->GetU64(31));
        ctx->SetU64(18, ((ctx->GetU64(6) + ctx->GetU64(0))));
        // First key address is 5046272 + 3112 = 5049384; later tests use larger offsets, up to
        // 3296.
        ctx->SetS32(4, ((int)(ctx->GetS32(4) + 3112)));
        // Register 31 is set to an address inside this function (2928496 = 0x002CAF40 + 48),
        // marking where the callee returns.
        ctx->SetU64(31, 2928496ul);
        // Stores a zero byte at frame offset 0 before any call is made.
        Ps2Memory.Write8(ctx, ram, ((uint)((ctx->GetU32(29) + 0u))), ((byte)(ctx->GetU32(0))));
        sub_0047C808(ctx, ram);
        // Single-pass block: each break jumps to the shared epilogue, and every branch reloads
        // register 16 from frame offset 128 just before breaking.
        do
        {
            bool b = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 is reset to the base after each call because the callee may clobber it;
            // the next offset is then added to it.
            ctx->SetS32(4, 5046272);
            if (b)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                break;
            }
            // Register 5 is reloaded from register 16 before every comparison, so each test sees
            // the original key.
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 2928516ul);
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + 3128)));
            sub_0047C808(ctx, ram);
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (c)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                break;
            }
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 2928536ul);
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + 3144)));
            sub_0047C808(ctx, ram);
            bool d = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            // A zero result here runs a handler on the register 17 object; for the first two tests
            // a zero result returns with no work.
            if (!d)
            {
                ctx->SetU64(31, 2928552ul);
                ctx->SetU64(4, ((ctx->GetU64(17) + ctx->GetU64(0))));
                sub_002CB870(ctx, ram);
                bool e = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                // Only when sub_002CB870 returns zero does sub_00279D90 run and the word at offset
                // 332 of the object get cleared.
                if (!e)
                {
                    ctx->SetU64(31, 2928568ul);
                    sub_00279D90(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(17) + 332u))), ((uint)(ctx->GetU32(0))));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                }
                break;
            }
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 2928588ul);
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + 3160)));
            sub_0047C808(ctx, ram);
            bool g = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!g)
            {
                ctx->SetU64(4, ((ctx->GetU64(17) + ctx->GetU64(0))));
                ctx->SetU64(31, 2928608ul);
                // sub_002CBA40 receives the object in register 4 and zero in register 5.
                ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
                sub_002CBA40(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                break;
            }
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 2928628ul);
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + 3176)));
            sub_0047C808(ctx, ram);
            bool i = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (i)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                break;
            }
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 2928648ul);
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + 3200)));
            sub_0047C808(ctx, ram);
            bool j = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (j)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                break;
            }
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 2928668ul);
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + 3224)));
            sub_0047C808(ctx, ram);
            bool k = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!k)
            {
                // Arguments for sub_00279F30: the object address plus 160, the key address 5046272
                // + 3712, and zeros in registers 6 to 8.
                ctx->SetS32(5, 5046272);
                ctx->SetS32(4, ((int)(ctx->GetS32(17) + 160)));
                ctx->SetS32(5, ((int)(ctx->GetS32(5) + 3712)));
                ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetU64(7, ((ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetU64(31, 2928704ul);
                ctx->SetU64(8, ((ctx->GetU64(0) + ctx->GetU64(0))));
                sub_00279F30(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                break;
            }
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 2928724ul);
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + 3240)));
            sub_0047C808(ctx, ram);
            bool m = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (m)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                break;
            }
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 2928744ul);
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + 3256)));
            sub_0047C808(ctx, ram);
            bool n = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!n)
            {
                // 5046272 - 1008 = 5045264 is passed with the saved register 6 value; sub_003D6C98
                // is given the object's offset 324 as its third argument, and then sub_002CBB80
                // runs on the object.
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ((ctx->GetU64(18) + ctx->GetU64(0))));
                ctx->SetS32(5, ((int)(ctx->GetS32(5) + -1008)));
                ctx->SetU64(31, 2928772ul);
                ctx->SetS32(6, ((int)(ctx->GetS32(17) + 324)));
                sub_003D6C98(ctx, ram);
                ctx->SetU64(31, 2928780ul);
                ctx->SetU64(4, ((ctx->GetU64(17) + ctx->GetU64(0))));
                sub_002CBB80(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                break;
            }
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 2928800ul);
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + 3264)));
            sub_0047C808(ctx, ram);
            bool p = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (p)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                break;
            }
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 2928820ul);
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + 3280)));
            sub_0047C808(ctx, ram);
            bool q = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!q)
            {
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ((ctx->GetU64(18) + ctx->GetU64(0))));
                ctx->SetS32(5, ((int)(ctx->GetS32(5) + -1008)));
                // The word at frame offset 64 is zeroed before its address is passed as the third
                // argument of sub_003D6C98.
                Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetU32(29) + 64u))), ((uint)(ctx->GetU32(0))));
                ctx->SetU64(31, 2928852ul);
                ctx->SetS32(6, ((int)(ctx->GetS32(29) + 64)));
                sub_003D6C98(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                break;
            }
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 2928872ul);
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + 3296)));
            sub_0047C808(ctx, ram);
            // This is the last key test; a nonzero result here returns with no handler.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                break;
            }
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ((ctx->GetU64(18) + ctx->GetU64(0))));
            ctx->SetS32(5, ((int)(ctx->GetS32(5) + 3728)));
            // Frame offsets 68 and 72 are passed as the third and fourth arguments and read back
            // after the call; the value at 72 acts as an index and the value at 68 goes on to
            // sub_002E8688.
            ctx->SetS32(6, ((int)(ctx->GetS32(29) + 68)));
            ctx->SetU64(31, 2928904ul);
            ctx->SetS32(7, ((int)(ctx->GetS32(29) + 72)));
            sub_003D6C98(ctx, ram);
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(29) + 72u)))))));
            // The index is sign-extended, so a negative value skips the table lookup and takes the
            // path after this block, which gets its value from sub_00279D80.
            bool s = ctx->GetS64(3) < 0L;
            ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(29) + 68u)))))));
            if (!s)
            {
                // The object's offset 356 holds a table pointer and offset 360 its count; a null
                // table pointer skips the lookup.
                ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 356u)))))));
                bool t = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, ((int)(ctx->GetS32(17) + 356)));
                bool loaded = false;
                if (!t)
                {
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 4u)))))));
                    // Bounds check: with index 3 and count 5, 3 < 5, so the word is read from
                    // table + 12. The value is already known to be non-negative, so an unsigned
                    // comparison is enough.
                    ctx->SetU64(2, ((ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0)));
                    bool u = ctx->GetU64(2) == ctx->GetU64(0);
                    // The byte offset index * 4 is computed before the branch, but it is only used
                    // when the index is in range.
                    ctx->SetS32(2, ((int)ctx->GetU32(3) << 2));
                    if (!u)
                    {
                        ctx->SetS32(2, ((int)(ctx->GetS32(2) + ctx->GetS32(4))));
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 0u)))))));
                        loaded = true;
                    }
                }
                if (!loaded)
                {
                    ctx->SetU64(2, ((ctx->GetU64(0) + ctx->GetU64(0))));
                }
                // The first word of the selected entry decides the path: if it is nonzero it
                // becomes register 6 directly, and if it is zero sub_00279D80 supplies register 6
                // instead.
                ctx->SetS32(16, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 0u)))))));
                bool w = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(29) + 68u)))))));
                if (!w)
                {
                    ctx->SetU64(31, 2928980ul);
                    ctx->SetS32(4, ((int)(ctx->GetS32(17) + 140)));
                    // sub_002E8688 gets the object address plus 140 and the offset 68 value, and
                    // its result becomes register 5 for sub_0027A1D0.
                    sub_002E8688(ctx, ram);
                    ctx->SetU64(5, ((ctx->GetU64(2) + ctx->GetU64(0))));
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 0u)))))));
                    // A zero word at object offset 0, or at offset 28, ends the call without
                    // reaching sub_0027A1D0.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                        break;
                    }
                    ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 28u)))))));
                    bool x = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(6, ((ctx->GetU64(16) + ctx->GetU64(0))));
                    if (x)
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                        break;
                    }
                    ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 124u)))))));
                }
                else
                {
                    ctx->SetU64(31, 2929024ul);
                    ctx->SetS32(4, ((int)(ctx->GetS32(17) + 140)));
                    sub_002E8688(ctx, ram);
                    ctx->SetU64(31, 2929032ul);
                    // Register 16 is reused to hold the sub_002E8688 result across the
                    // sub_00279D80 call; it is restored from the frame on every exit.
                    ctx->SetU64(16, ((ctx->GetU64(2) + ctx->GetU64(0))));
                    sub_00279D80(ctx, ram);
                    ctx->SetU64(6, ((ctx->GetU64(2) + ctx->GetU64(0))));
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 0u)))))));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                        break;
                    }
                    ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 28u)))))));
                    bool z = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
                    if (z)
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                        break;
                    }
                    ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 124u)))))));
                }
                // Common call: register 4 holds the offset 28 word, register 5 the sub_002E8688
                // result, register 6 the entry or sub_00279D80 value, register 7 the offset 124
                // word, and register 8 zero.
                ctx->SetU64(31, 2929072ul);
                ctx->SetU64(8, ((ctx->GetU64(0) + ctx->GetU64(0))));
                sub_0027A1D0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                break;
            }
            // Reached only when the index from frame offset 72 is negative; the steps match the
            // zero-entry branch above, and the zero checks at offsets 0 and 28 still apply.
            ctx->SetU64(31, 2929088ul);
            ctx->SetS32(4, ((int)(ctx->GetS32(17) + 140)));
            sub_002E8688(ctx, ram);
            ctx->SetU64(31, 2929096ul);
            ctx->SetU64(16, ((ctx->GetU64(2) + ctx->GetU64(0))));
            sub_00279D80(ctx, ram);
            ctx->SetU64(6, ((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 0u)))))));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
                break;
            }
            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 28u)))))));
            bool ab = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            if (!ab)
            {
                ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(17) + 124u)))))));
                ctx->SetU64(31, 2929136ul);
                ctx->SetU64(8, ((ctx->GetU64(0) + ctx->GetU64(0))));
                sub_0027A1D0(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 128u)))));
        } while (false);
        // Epilogue: registers 17, 18 and 31 are restored here; register 16 has already been
        // reloaded on the path that broke out.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 112u)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 96u)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 80u)))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 144)));
        // Control goes back through RuntimeDispatcher using the caller's return address just
        // restored from frame offset 80.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
