/*
 * Two routines run against the shared CpuContext register file and emulated RAM, with numbered
 * registers carrying arguments, results and the return address in register 31. sub_00132F28 walks
 * an ascending index over the object passed in register 4. It calls functions found through a
 * table that the object points to, and it stops early only when one of those calls returns
 * register 0's value. sub_00133048 takes a selector below 15, looks it up in a word table in RAM
 * to pick a case, and then either forwards to another routine or appends one to three words to a
 * caller buffer, keeping a running count in memory. Both keep a stack frame below register 29 and
 * leave through RuntimeDispatcher.OnReturn with the saved register 31.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00132F28(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it has handled this entry address, the body is
            // skipped entirely.
            if (RuntimeDispatcher.CheckEntry(0x00132f28u, ctx, ram)) return;
            // Opens a 0x30-byte frame: register 29 drops by 0x30 and is restored by the same
            // amount before returning.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xffffffd0u)));
            // Registers 16 and 17 are saved as full 128-bit vectors because the body overwrites
            // them with the object pointer and the loop index.
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000020u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u), ctx->GetVec(17));
            // Register 16 keeps the incoming object pointer for the whole call, because register 4
            // is rewritten before each indirect call.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u), ctx->GetU64(31));
            // The word at object+0x1fc points to a table; each slot pairs a signed 16-bit
            // adjustment with a function address one word after it. This call uses the slot at
            // 0x80/0x84.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x000001fcu)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000080u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000084u)));
            uint functionAddr = ctx->GetU32(2);
            ctx->SetU64(31, 0x00132f50uL);
            // The callee receives the object pointer plus the slot's sign-extended adjustment, not
            // the raw object pointer.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(functionAddr, ctx, ram);
            // The flag is always 1, so the jump below is always taken and the first index check
            // runs before any loop body.
            int labelReached = 1;
            // The result of the 0x80 slot becomes the starting loop index in register 17. Example:
            // a result of 5 starts the walk at index 5.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            if (labelReached != 0) goto Label001;
    // Loop body for index register 17: the 0x78/0x7c slot is called with the index in register 5,
    // and its result in register 2 picks the path.
    Label007:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x000001fcu)));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000078u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x0000007cu)));
            uint functionAddr_1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00132f70uL);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(functionAddr_1, ctx, ram);
            // If the 0x78 call returns register 0's value, both ifs are skipped and control
            // reaches the shared increment before the loop check.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                // The same 0x78 slot is called again with the same index, and the word at offset
                // 0x17c of its result is then loaded.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x000001fcu)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000078u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x0000007cu)));
                uint functionAddr_2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00132f8cuL);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(functionAddr_2, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x0000017cu)));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // When the word at +0x17c equals register 0, this index is treated like the empty
                // case above: increment and re-check.
                if (ctx->GetU64(3) != (ctx->GetU64(0))) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x000001fcu)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000078u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x0000007cu)));
                    uint functionAddr_3 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00132facuL);
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    // The third 0x78 call runs first so that register 2 holds the returned
                    // pointer, whose +0x17c word is then passed to sub_00454948 in register 4.
                    RuntimeDispatcher.CallIndirect(functionAddr_3, ctx, ram);
                    ctx->SetU64(31, 0x00132fb4uL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x0000017cu)));
                    sub_00454948(ctx, ram);
                    // The table pointer is reloaded into register 3 for both outcomes, because the
                    // path to the 0x118 slot needs it.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x000001fcu)));
                    // A sub_00454948 result equal to register 0 leads to a second test: the word
                    // at +0x20 of the +0x17c object must also differ from register 0 before the
                    // 0x118 slot runs.
                    if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000078u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x0000007cu)));
                        uint functionAddr_4 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00132fd0uL);
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(functionAddr_4, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x0000017cu)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000020u)));
                        // A matching +0x20 word skips the 0x118 call for this index and moves on
                        // to the next one.
                        if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                            goto Label001;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x000001fcu)));
                    }
                    // The 0x118/0x11c slot is called with the index in register 5 and the constant
                    // 2 in register 6.
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, 2);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000118u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x0000011cu)));
                    uint functionAddr_5 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00132ffcuL);
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(functionAddr_5, ctx, ram);
                    // The index advances before the test, so the next pass sees the following
                    // index whatever the 0x118 result was.
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    // A result other than register 0's value continues the loop. Otherwise the
                    // routine exits at once with register 2 set from register 0, and the final
                    // loop check is skipped.
                    if (ctx->GetU64(2) != (ctx->GetU64(0))) goto Label001;
                    labelReached = 1;
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (labelReached != 0) goto Label008;
                }
            }
            // Reached when the 0x78 result or its +0x17c word matched register 0: the index still
            // advances by one.
            ctx->SetS32(17, ctx->GetS32(17) + 1);
    // Loop check: the 0x88/0x8c slot returns a bound that is compared with the index as an
    // unsigned 64-bit value.
    Label001:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x000001fcu)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000088u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x0000008cu)));
            uint functionAddr_6 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00133024uL);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(functionAddr_6, ctx, ram);
            // Register 2 becomes 1 only when the bound is below the index. Example: bound 6, index
            // 7 gives 1 and ends the loop, while index 6 gives 0 and runs the body again.
            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(17) ? 1UL : 0UL));
            bool repeatLoop = ctx->GetU64(2) == (ctx->GetU64(0));
            // Register 2 is set to 1 either way, so a loop that ends here returns 1. It is
            // overwritten at once when the loop repeats.
            ctx->SetS32(2, 1);
            if (repeatLoop) goto Label007;
    // Shared exit: the vectors and register 31 saved on entry are restored from the frame before
    // it is popped.
    Label008:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000020u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x00000030));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00133048(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it has handled this entry address, the body is
            // skipped.
            if (RuntimeDispatcher.CheckEntry(0x00133048u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xfffffff0u)));
            // The buffer base (incoming register 6) moves to register 9, and register 4 moves to
            // register 10. The capacity in register 7 then moves to register 6, so the cases below
            // test it there.
            ctx->SetU64(9, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u), ctx->GetU64(31));
            ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
            // Register 2 holds whether the selector in register 5 is below 15 (unsigned). If not,
            // the routine returns with register 2 still holding that 0 result.
            ctx->SetU64(2, (ctx->GetU64(5) < 15UL ? 1UL : 0UL));
            // The count at the address in register 8 is reset to register 0's value before any
            // case runs, so every case appends from that value.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u), (uint)ctx->GetU64(0));
            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                // Builds the table address: 0x004b0000 plus 0xffffa4e0 gives 0x004aa4e0, and the
                // selector times 4 is added. Example: selector 3 reads the word at 0x004aa4ec.
                ctx->SetS32(2, 0x004b0000);
                ctx->SetS32(3, (int)(ctx->GetU32(5) << (int)2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((int)0xffffa4e0u)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000000u)));
                // The loaded word is matched against the known case addresses with a two-level
                // range split, so each case costs only a few comparisons.
                uint jumpTarget = ctx->GetU32(4);
                int labelReached;
                if (jumpTarget <= 0x133168u) {
                    {
                        if (jumpTarget == 0x133084u) goto Label002;
                    }
                    {
                        if (jumpTarget == 0x13309Cu) goto Label003;
                    }
                    {
                        if (jumpTarget == 0x1330B4u) goto Label004;
                    }
                    {
                        if (jumpTarget == 0x1330D0u) goto Label005;
                    }
                    {
                        if (jumpTarget == 0x1330F0u) goto Label006;
                    }
                    {
                        if (jumpTarget == 0x13310Cu) goto Label007;
                    }
                    {
                        if (jumpTarget == 0x133168u) goto Label009;
                    }
                } else if (jumpTarget <= 0x1331DCu) {
                    {
                        if (jumpTarget == 0x1331ACu) goto Label011;
                    }
                    {
                        if (jumpTarget == 0x1331BCu) goto Label012;
                    }
                    {
                        if (jumpTarget == 0x1331CCu) goto Label013;
                    }
                    {
                        if (jumpTarget == 0x1331DCu) goto Label014;
                    }
                } else if (jumpTarget <= 0x1331FCu) {
                    {
                        if (jumpTarget == 0x1331ECu) goto Label015;
                    }
                    {
                        if (jumpTarget == 0x1331FCu) goto Label016;
                    }
                } else {
                    {
                        if (jumpTarget == 0x13320Cu) goto Label020;
                    }
                    {
                        if (jumpTarget == 0x13321Cu) goto Label021;
                    }
                }
                // A table word that matches no case is passed to the dispatcher's indirect jump,
                // and this method returns without reaching its own epilogue.
                RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                return;
    // Forwards the original register 4 and buffer base, with the count address now in register 7,
    // to sub_00145E48. Its register 2 result is passed back unchanged.
    Label002:
                ctx->SetU64(4, ctx->GetU64(10) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00133094UL);
                ctx->SetU64(7, ctx->GetU64(8) + ctx->GetU64(0));
                sub_00145E48(ctx, ram);
                labelReached = 1;
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u)));
                if (labelReached != 0) goto Label019;
    // Same forwarding as the case above, but to sub_00145F20.
    Label003:
                ctx->SetU64(4, ctx->GetU64(10) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001330ACUL);
                ctx->SetU64(7, ctx->GetU64(8) + ctx->GetU64(0));
                sub_00145F20(ctx, ram);
                labelReached = 1;
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u)));
                if (labelReached != 0) goto Label019;
    // Two-word case: unless the capacity is below 2, the pair 0x1a, 0x1c is appended through the
    // shared writer at Label010. With capacity below 2, the routine returns with register 2 equal
    // to 1.
    Label004:
                ctx->SetU64(2, (ctx->GetU64(6) < 2UL ? 1UL : 0UL));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u)));
                if (ctx->GetU64(2) != (ctx->GetU64(0))) goto Label019;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u)));
                ctx->SetS32(5, 0x0000001a);
                labelReached = 1;
                ctx->SetS32(6, 0x0000001c);
                if (labelReached != 0) goto Label010;
    // Three-word case 0x1a, 0x1c, 0x1b, written by the shared writer at Label008 after the same
    // capacity test against 2.
    Label005:
                ctx->SetU64(2, (ctx->GetU64(6) < 2UL ? 1UL : 0UL));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u)));
                if (ctx->GetU64(2) != (ctx->GetU64(0))) goto Label019;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u)));
                ctx->SetS32(5, 0x0000001a);
                ctx->SetS32(6, 0x0000001c);
                labelReached = 1;
                ctx->SetS32(7, 0x0000001b);
                if (labelReached != 0) goto Label008;
    // Same pair 0x1a, 0x1c and the same capacity test as the case at Label004.
    Label006:
                ctx->SetU64(2, (ctx->GetU64(6) < 2UL ? 1UL : 0UL));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u)));
                if (ctx->GetU64(2) != (ctx->GetU64(0))) goto Label019;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u)));
                ctx->SetS32(5, 0x0000001a);
                labelReached = 1;
                ctx->SetS32(6, 0x0000001c);
                if (labelReached != 0) goto Label010;
    // Three-word case 0x1a, 0x1c, 0x1d, falling straight into the shared three-word writer.
    Label007:
                ctx->SetU64(2, (ctx->GetU64(6) < 2UL ? 1UL : 0UL));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u)));
                if (ctx->GetU64(2) != (ctx->GetU64(0))) goto Label019;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u)));
                ctx->SetS32(5, 0x0000001a);
                ctx->SetS32(6, 0x0000001c);
                ctx->SetS32(7, 0x0000001d);
    // Three-word writer: it stores registers 5, 6 and 7 at buffer[count], buffer[count+1] and
    // buffer[count+2], and writes the count back after each store. Example: count 4 fills word
    // indexes 4 to 6 and leaves the count at 7.
    Label008:
                ctx->SetS32(2, (int)(ctx->GetU32(4) << (int)2));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(9)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0x00000000u), ctx->GetU32(5));
                ctx->SetS32(3, (int)(ctx->GetU32(4) << (int)2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u), ctx->GetU32(4));
                ctx->SetS32(5, (int)(ctx->GetS32(4) + 1));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(9)));
                ctx->SetS32(2, (int)(ctx->GetU32(5) << (int)2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000000u), ctx->GetU32(6));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(9)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u), ctx->GetU32(5));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0x00000000u), ctx->GetU32(7));
                labelReached = 1;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u), ctx->GetU32(4));
                if (labelReached != 0) goto Label018;
    // Two-word case 0x1e, 0x27 with the same capacity test, falling into the two-word writer.
    Label009:
                ctx->SetU64(2, (ctx->GetU64(6) < 2UL ? 1UL : 0UL));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u)));
                if (ctx->GetU64(2) != (ctx->GetU64(0))) goto Label019;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u)));
                ctx->SetS32(5, 0x0000001e);
                ctx->SetS32(6, 0x00000027);
    // Two-word writer: it stores registers 5 and 6 at buffer[count] and buffer[count+1] and leaves
    // the count increased by 2. Example: count 0 writes byte offsets 0 and 4 from register 9 and
    // leaves the count at 2.
    Label010:
                ctx->SetS32(2, (int)(ctx->GetU32(4) << (int)2));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(9)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0x00000000u), ctx->GetU32(5));
                ctx->SetS32(3, (int)(ctx->GetU32(4) << (int)2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u), ctx->GetU32(4));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(9)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000000u), ctx->GetU32(6));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                labelReached = 1;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u), ctx->GetU32(4));
                if (labelReached != 0) goto Label018;
    // Single-word cases run from here through Label021: each loads one constant from 0x1f to 0x26
    // and appends it only when the capacity differs from register 0's value.
    Label011:
                ctx->SetS32(4, 0x0000001f);
                if (ctx->GetU64(6) == (ctx->GetU64(0))) goto Label018;
                labelReached = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u)));
                if (labelReached != 0) goto Label017;
    Label012:
                ctx->SetS32(4, 0x00000020);
                if (ctx->GetU64(6) == (ctx->GetU64(0))) goto Label018;
                labelReached = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u)));
                if (labelReached != 0) goto Label017;
    Label013:
                ctx->SetS32(4, 0x00000021);
                if (ctx->GetU64(6) == (ctx->GetU64(0))) goto Label018;
                labelReached = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u)));
                if (labelReached != 0) goto Label017;
    Label014:
                ctx->SetS32(4, 0x00000022);
                if (ctx->GetU64(6) == (ctx->GetU64(0))) goto Label018;
                labelReached = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u)));
                if (labelReached != 0) goto Label017;
    Label015:
                ctx->SetS32(4, 0x00000023);
                if (ctx->GetU64(6) == (ctx->GetU64(0))) goto Label018;
                labelReached = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u)));
                if (labelReached != 0) goto Label017;
    Label016:
                ctx->SetS32(4, 0x00000024);
                if (ctx->GetU64(6) == (ctx->GetU64(0))) goto Label018;
                labelReached = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u)));
                if (labelReached != 0) goto Label017;
    Label020:
                ctx->SetS32(4, 0x00000025);
                if (ctx->GetU64(6) == (ctx->GetU64(0))) goto Label018;
                labelReached = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u)));
                if (labelReached != 0) goto Label017;
    Label021:
                ctx->SetS32(4, 0x00000026);
                if (ctx->GetU64(6) == (ctx->GetU64(0))) goto Label018;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u)));
    // Single-word writer: the value in register 4 goes to buffer[count], and the count in memory
    // is increased by one. Register 2 returns the new count.
    Label017:
                ctx->SetS32(3, (int)(ctx->GetU32(2) << (int)2));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(9)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0x00000000u), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 0x00000000u), ctx->GetU32(2));
            }
    // Common exit for the writers and the out-of-range selector: register 31 is reloaded here. The
    // forwarding and capacity-fail paths reload it themselves and enter at Label019.
    Label018:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u)));
    Label019:
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x00000010));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
