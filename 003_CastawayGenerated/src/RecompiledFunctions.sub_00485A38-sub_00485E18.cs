/*
 * Four routines that work on CpuContext registers and emulated PS2 RAM through Ps2Memory, using
 * MIPS register roles: arguments in 4–11, result in 2, stack pointer in 29, return address in 31.
 * sub_00485A38 and sub_00485C18 each get a block pointer from sub_004855B8 and cross-link it with
 * the caller's record. Depending on flag bits, they then call sub_00482560 and sub_00485178 and
 * return 0, -1, -2 or -3. sub_00485E18 tests a record's block/word pair at +0 and +4, which is the
 * layout those two routines write. sub_00485B88 appends an item to a linked list, copies fields
 * into it, and may tail-call sub_00483240.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments: register 4 is the record (kept in 17), 5 is stored at block+0x20 (kept in 19),
    /// and 6 is a flag word (kept in 18). Register 2 returns -1 when sub_004855B8 gives zero, -3
    /// when sub_00482560 is negative, -2 when sub_00485178 returns zero, and 0 otherwise.
    /// </summary>
    public static unsafe void sub_00485A38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup, so
        // no register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x485A38u, ctx, ram)) return;
        // This reserves 112 bytes. Registers 16–19 and 31 are saved at 0x20–0x60 and reloaded at
        // L0, so every exit must pass through L0 to keep register 29 balanced.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -112);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x30u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x50u, ctx->GetU64(19));
        // Register 0 always reads zero under MIPS, so adding it makes a plain copy. The arguments
        // move into 16–19 because the calls below may overwrite 4–7.
        ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x40u, ctx->GetU64(18));
        ctx->SetS32(4, 5963776);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x20u, ctx->GetU64(16));
        ctx->SetU64(19, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x60u, ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(6)) + (ctx->GetU64(0)));
        // Record words +0x10 and +0x24 are cleared before any call, so they are zero even on the
        // -1 exit.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x10u, ctx->GetU32(0));
        // Register 4 becomes 5963776 + 8704 = 5972480, the only argument of sub_004855B8. Register
        // 31 is set to the next address so the callee's OnReturn has a target.
        ctx->SetS32(4, (int)ctx->GetS32(4) + 8704);
        ctx->SetU64(31, 0x485A70u);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x24u, ctx->GetU32(0));
        sub_004855B8(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        // The null test is taken before register 2 is set to -1, so a zero block pointer returns
        // -1 unchanged.
        bool b = ctx->GetU64(16) == (ctx->GetU64(0));
        ctx->SetS32(2, -1);
        if (!b)
        {
            // Record and block are linked both ways. Record+0 gets the block, record+4 gets the
            // block's word at +0x18, block+0x14 points to the block itself, block+0x1C points to
            // the record, and block+0x20 gets the second argument.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x18u));
            // Only bit 0 of the flags is tested. A flag value of 6 (binary 110) takes the
            // sub_00482560 path, and 7 skips to the path starting at the -1 store.
            ctx->SetU64(3, (ctx->GetU64(18)) & (1ul));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x0u, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x4u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x20u, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x14u, ctx->GetU32(16));
            bool c = !(ctx->GetU64(3) == (ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x1Cu, ctx->GetU32(17));
            if (!c)
            {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 1);
            // 5308416 - 25144 = 5283272 goes to sp+0x14, with 1 at sp+4 and 0 at sp+8. Register 4
            // = register 29 then hands this on-stack block to sub_00482560.
            ctx->SetS32(2, (int)ctx->GetS32(2) + -25144);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)) + 0x4u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)) + 0x14u, ctx->GetU32(2));
            ctx->SetU64(4, (ctx->GetU64(29)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x485ABCu);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)) + 0x8u, ctx->GetU32(0));
            sub_00482560(ctx, ram);
            // The sign is captured before the store, so record+8 receives the result even when it
            // is negative. A negative result passes the block to sub_00485660 and returns -3.
            bool d = ctx->GetS64(2) >= 0L;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x8u, ctx->GetU32(2));
            if (!d)
            {
                ctx->SetU64(31, 0x485ACCu);
                ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                sub_00485660(ctx, ram);
                const int e = 1;
                ctx->SetS32(2, -3);
                // e is the constant 1, so this jump to L0 is unconditional.
                if (e != 0) goto L0;
            }
            // Register 4 becomes -2147483648 | 9 = 0x80000009. With 5 = block, 6 = 64 and 7–9 = 0,
            // these are the six arguments of sub_00485178.
            ctx->SetS32(4, -2147483648);
            ctx->SetU64(5, (ctx->GetU64(16)) + (ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(4)) | (9ul));
            ctx->SetS32(6, 64);
            ctx->SetU64(7, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x485AF4u);
            ctx->SetU64(9, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            sub_00485178(ctx, ram);
            // A zero from sub_00485178 passes the block to sub_00485660 and then record+8 to
            // sub_00482570, returning -2.
            if (ctx->GetU64(2) == (ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x485B04u);
                ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                sub_00485660(ctx, ram);
                ctx->SetU64(31, 0x485B0Cu);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x8u));
                sub_00482570(ctx, ram);
                const int f = 1;
                ctx->SetS32(2, -2);
                if (f != 0) goto L0;
            }
            // On success, record+8 is passed first to sub_004825A0 and then to sub_00482570, and
            // the result is 0.
            ctx->SetU64(31, 0x485B1Cu);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x8u));
            sub_004825A0(ctx, ram);
            ctx->SetU64(31, 0x485B24u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x8u));
            sub_00482570(ctx, ram);
            const int g = 1;
            ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if (g != 0) goto L0;
            }
            // On the bit-0-set path, record+8 is set to -1 instead of a sub_00482560 result, then
            // the same sub_00485178 call is made.
            ctx->SetS32(2, -1);
            ctx->SetS32(4, -2147483648);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x8u, ctx->GetU32(2));
            ctx->SetU64(4, (ctx->GetU64(4)) | (9ul));
            ctx->SetU64(5, (ctx->GetU64(16)) + (ctx->GetU64(0)));
            ctx->SetS32(6, 64);
            ctx->SetU64(7, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x485B54u);
            ctx->SetU64(9, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            sub_00485178(ctx, ram);
            // The outcome is captured before register 2 is cleared. A nonzero result returns 0. A
            // zero result gives the block to sub_00485660 and returns -2, with no sub_00482570
            // call because record+8 holds -1.
            bool h = !(ctx->GetU64(2) == (ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if (!h)
            {
                ctx->SetU64(31, 0x485B64u);
                ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                sub_00485660(ctx, ram);
                ctx->SetS32(2, -2);
            }
        }
        // All exits converge here. Register 29 is restored last because the five reloads address
        // through it.
        L0:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x60u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x50u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x40u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x30u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x20u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 112);
        // Control leaves through OnReturn with the reloaded register 31, while register 2 keeps
        // the status set above.
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }

    /// <summary>
    /// Register 4 is a source record. Its word at +0x34 is the item, and the item's word at +0x40
    /// is a list header whose head is at +0xC and tail at +0x10.
    /// </summary>
    public static unsafe void sub_00485B88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x485B88u, ctx, ram)) return;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x34u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)) + 0x40u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)) + 0xCu));
        // If the head is nonzero, the old tail's link at +0x3C is set to the item. If the head is
        // zero, the item becomes the head. Both paths then make the item the tail.
        if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)) + 0x10u));
        }
        else
        {
            const int b = 1;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)) + 0xCu, ctx->GetU32(5));
            if (b != 0) goto L0;
        }
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)) + 0x3Cu, ctx->GetU32(5));
        L0:
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)) + 0x10u, ctx->GetU32(5));
        // Eight source words are copied into the item at shifted offsets: +0x14→+0x20,
        // +0x1C→+0x1C, +0x20→+0x24, +0x24→+0xC, +0x28/+0x2C/+0x30 to the same offsets, and
        // +0x10→+0x34.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x14u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x1Cu));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)) + 0x20u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)) + 0x1Cu, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x20u));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)) + 0x24u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x24u));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)) + 0xCu, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x28u));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)) + 0x28u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x2Cu));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)) + 0x2Cu, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x30u));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)) + 0x30u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x10u));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)) + 0x34u, ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)) + 0x0u));
        // The word at header+0 is sign-extended, so this test checks bit 31. When bit 31 is clear
        // and header+4 is zero, sub_00483240 runs with that word in register 4. That path returns
        // without calling OnReturn here, while register 31 still holds the caller's return
        // address.
        if (!(ctx->GetS64(4) < 0L))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)) + 0x4u));
            if (ctx->GetU64(2) == (ctx->GetU64(0)))
            {
                sub_00483240(ctx, ram);
                return;
            }
        }
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }

    /// <summary>
    /// Registers map as follows: 4 is the record (17), 5 goes to block+0x20 (22), 6 holds flags
    /// (30), 7/8 and 9/10 are two pairs for sub_00485340 (21/18 and 20/19), and 11 is kept in 23.
    /// Status codes match sub_00485A38.
    /// </summary>
    public static unsafe void sub_00485C18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x485C18u, ctx, ram)) return;
        // This is a 192-byte frame that saves registers 16–23, 30 and 31. The only exit is through
        // L3, which reloads them.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -192);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x30u, ctx->GetU64(17));
        ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0xA0u, ctx->GetU64(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x90u, ctx->GetU64(23));
        ctx->SetS32(4, 5963776);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x80u, ctx->GetU64(22));
        ctx->SetU64(30, (ctx->GetU64(6)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x70u, ctx->GetU64(21));
        ctx->SetU64(22, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x60u, ctx->GetU64(20));
        ctx->SetU64(21, (ctx->GetU64(7)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x50u, ctx->GetU64(19));
        ctx->SetU64(20, (ctx->GetU64(9)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x40u, ctx->GetU64(18));
        ctx->SetU64(19, (ctx->GetU64(10)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x20u, ctx->GetU64(16));
        ctx->SetU64(18, (ctx->GetU64(8)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 0xB0u, ctx->GetU64(31));
        ctx->SetU64(23, (ctx->GetU64(11)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x485C70u);
        ctx->SetS32(4, (int)ctx->GetS32(4) + 8704);
        sub_004855B8(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        bool b = ctx->GetU64(16) == (ctx->GetU64(0));
        ctx->SetS32(2, -1);
        if (!b)
        {
            // sp+0xC0 lies just past this frame, so this reads the caller's first stack-passed
            // word into record+0x20.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)) + 0xC0u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x18u));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x20u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x4u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x0u, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x1Cu, ctx->GetU32(23));
            ctx->SetU64(2, (ctx->GetU64(28)) + (ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x18u, ctx->GetU32(2));
            // Bit 1 of the flags, when clear, enables the sub_00485340 calls. Bit 0, tested after
            // L0, selects whether sub_00482560 is skipped.
            ctx->SetU64(3, (ctx->GetU64(30)) & (2ul));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x20u, ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x24u, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x28u, ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x2Cu, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x14u, ctx->GetU32(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x24u));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x1Cu, ctx->GetU32(17));
            bool c = !(ctx->GetU64(3) == (ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x34u, ctx->GetU32(2));
            if (!c)
            {
            // When register 7 equals register 9, a single call uses the signed larger of 8 and 10.
            // For example, with 8 = 0x40 and 10 = 0x100, the comparison gives 1, so register 5
            // keeps 0x100.
            bool d = !(ctx->GetU64(21) == (ctx->GetU64(20)));
            ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(19) ? 1UL : 0UL));
            if (!d)
            {
                ctx->SetU64(5, (ctx->GetU64(19)) + (ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(21)) + (ctx->GetU64(0)));
                ctx->SetU64(31, 0x485CDCu);
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(5, (ctx->GetU64(18)));
                }
                sub_00485340(ctx, ram);
                const int e = 1;
                ctx->SetU64(2, (ctx->GetU64(30)) & (1ul));
                if (e != 0) goto L0;
            }
            // When registers 7 and 9 differ, each pair is passed to sub_00485340 only if its count
            // is greater than zero. A count of 0 or a negative count skips that call.
            bool f = ctx->GetS64(18) <= 0L;
            ctx->SetU64(4, (ctx->GetU64(21)) + (ctx->GetU64(0)));
            if (!f)
            {
                ctx->SetU64(31, 0x485CF4u);
                ctx->SetU64(5, (ctx->GetU64(18)) + (ctx->GetU64(0)));
                sub_00485340(ctx, ram);
            }
            bool g = ctx->GetS64(19) <= 0L;
            ctx->SetU64(4, (ctx->GetU64(20)) + (ctx->GetU64(0)));
            if (!g)
            {
                ctx->SetU64(31, 0x485D04u);
                ctx->SetU64(5, (ctx->GetU64(19)) + (ctx->GetU64(0)));
                sub_00485340(ctx, ram);
            }
            }
            ctx->SetU64(2, (ctx->GetU64(30)) & (1ul));
            L0:
            bool h = ctx->GetU64(2) == (ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!h)
            {
            // Block+0x30 becomes 1 when register 11 was nonzero, and 0 otherwise.
            bool k = !(ctx->GetU64(23) == (ctx->GetU64(0)));
            ctx->SetS32(2, 1);
            if (!k)
            {
                const int l = 1;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x30u, ctx->GetU32(0));
                if (l != 0) goto L1;
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x30u, ctx->GetU32(2));
            L1:
            ctx->SetS32(2, -1);
            ctx->SetS32(4, -2147483648);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x14u));
            ctx->SetU64(7, (ctx->GetU64(21)) + (ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x8u, ctx->GetU32(2));
            ctx->SetU64(9, (ctx->GetU64(18)) + (ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(4)) | (10ul));
            ctx->SetU64(5, (ctx->GetU64(16)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x485D4Cu);
            ctx->SetS32(6, 64);
            sub_00485178(ctx, ram);
            // A nonzero result returns 0. A zero result leaves the if-block and reaches the shared
            // failure code that calls sub_00485660 and returns -2.
            bool m = !(ctx->GetU64(2) == (ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if (m) goto L3;
            }
            else
            {
            // Register 19 is reused for the constant 1, since its copy of the register-10 argument
            // was last needed by sub_00485340. sp+0x14 gets 5308416 - 25128 = 5283288.
            ctx->SetS32(19, 1);
            ctx->SetS32(2, (int)ctx->GetS32(2) + -25128);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)) + 0x8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)) + 0x14u, ctx->GetU32(2));
            ctx->SetU64(4, (ctx->GetU64(29)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x485D78u);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)) + 0x4u, ctx->GetU32(19));
            sub_00482560(ctx, ram);
            bool n = ctx->GetS64(2) >= 0L;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x8u, ctx->GetU32(2));
            // A negative sub_00482560 result is still stored at record+8. The block then goes to
            // sub_00485660 and the routine returns -3.
            if (!n)
            {
                ctx->SetU64(31, 0x485D88u);
                ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                sub_00485660(ctx, ram);
                const int o = 1;
                ctx->SetS32(2, -3);
                if (o != 0) goto L3;
            }
            // On this path block+0x30 is always 1, regardless of register 11.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 0x30u, ctx->GetU32(19));
            ctx->SetS32(4, -2147483648);
            ctx->SetU64(7, (ctx->GetU64(21)) + (ctx->GetU64(0)));
            ctx->SetU64(9, (ctx->GetU64(18)) + (ctx->GetU64(0)));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x14u));
            ctx->SetU64(4, (ctx->GetU64(4)) | (10ul));
            ctx->SetU64(5, (ctx->GetU64(16)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x485DB4u);
            ctx->SetS32(6, 64);
            sub_00485178(ctx, ram);
            if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
            {
                goto L2;
            }
            // On a zero result, record+8 goes to sub_00482570 before the shared failure code calls
            // sub_00485660. This is the reverse of sub_00485A38's order.
            ctx->SetU64(31, 0x485DC4u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x8u));
            sub_00482570(ctx, ram);
            }
            // This failure code is shared by both bit-0 paths when sub_00485178 returns zero. It
            // frees nothing else and returns -2.
            ctx->SetU64(31, 0x485DCCu);
            ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
            sub_00485660(ctx, ram);
            const int p = 1;
            ctx->SetS32(2, -2);
            if (p != 0) goto L3;
            // Success path, reached only from the bit-0-clear branch: record+8 goes to
            // sub_004825A0 and then to sub_00482570, returning 0.
            L2:
            ctx->SetU64(31, 0x485DDCu);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x8u));
            sub_004825A0(ctx, ram);
            ctx->SetU64(31, 0x485DE4u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)) + 0x8u));
            sub_00482570(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        }
        L3:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0xB0u));
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0xA0u));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x90u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x80u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x70u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x60u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x50u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x40u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x30u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 0x20u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }

    /// <summary>
    /// Returns 1 only when record+0 is nonzero, record+4 equals that block's word at +0x18, and bit
    /// 0 of the block's word at +0x10 is set.
    /// </summary>
    public static unsafe void sub_00485E18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x485E18u, ctx, ram)) return;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x0u));
        if (!(ctx->GetU64(5) == (ctx->GetU64(0))))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 0x4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)) + 0x18u));
            // The word comparison uses both 32-bit loads sign-extended, so equal words always
            // compare equal.
            if (ctx->GetU64(3) == (ctx->GetU64(2)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)) + 0x10u));
                ctx->SetU64(2, (ctx->GetU64(2)) & (1ul));
                if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                {
                    goto L0;
                }
            }
        }
        // Any failed test lands here and returns 0. A null record+0 returns 0 without touching the
        // block.
        ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
        L0:
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }

}
