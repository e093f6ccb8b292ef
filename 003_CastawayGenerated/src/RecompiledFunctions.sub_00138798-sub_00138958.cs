/*
 * These two routines work on a CpuContext register file and a flat RAM byte array, with register
 * 29 as a stack pointer into that RAM. Each saves register 31 and the callee registers it uses in
 * a frame, and restores them before OnReturn. sub_00138798 fills a stack buffer one piece at a
 * time, using values from four table-dispatched handlers on the object in register 5. It then
 * passes a processed form of that buffer to the object in register 4 and returns that object.
 * sub_00138958 looks up an entry, reads a handler-chosen element from one of two arrays in it, and
 * either forwards values to sub_0012A080 or returns one byte of the object's own data. Both reach
 * handlers the same way: the word at object+32 points at a table of entries, each a signed 16-bit
 * adjustment followed by a handler address.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and another in register 5, and returns register 4's incoming
    /// value in register 2. The 368-byte frame holds a buffer at sp+0, a slot at sp+256, register
    /// 31 at sp+272, and registers 16 to 20 at sp+288 through sp+352.
    /// </summary>
    public static unsafe void sub_00138798(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the whole body is skipped before any
        // frame is reserved, so nothing has to be undone.
        if (RuntimeDispatcher.CheckEntry(0x138798u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -368);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(16));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(19));

        // Register 16 becomes a fixed base plus -22312 and survives the calls below as the second
        // argument of the first sub_003D6990 call. Later constants are the same base with other
        // offsets.
        ctx->SetS32(16, 4915200);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(20));

        // Registers 19 and 20 keep the two incoming arguments, because every call overwrites
        // registers 4 and 5.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));

        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(17));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(18));

        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));

        // Each call site first loads register 31 with a continuation address, since these routines
        // hand register 31 to OnReturn on exit.
        ctx->SetU64(31, 0x1387CCul);

        ctx->SetS32(16, ctx->GetS32(16) + -22312);

        sub_00137498(ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));

        // sub_00137498's result waits in register 18 until it becomes the third argument of
        // sub_003D6990.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));

        // The adjustment is added to the object pointer to form the handler's first argument. With
        // the object at 0x1000 and an adjustment of -8, the handler receives 0xFF8.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 272u));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 276u));

        var firstHandler = ctx->GetU32(2);
        ctx->SetU64(31, 0x1387E4ul);

        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));

        RuntimeDispatcher.CallIndirect(firstHandler, ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));

        // The first handler's result is kept in register 17, while the second handler's result
        // stays in register 2 until it is copied to register 8.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));

        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 288u));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 292u));

        var secondHandler = ctx->GetU32(2);
        ctx->SetU64(31, 0x1387FCul);

        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));

        RuntimeDispatcher.CallIndirect(secondHandler, ctx, ram);

        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));

        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));

        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));

        ctx->SetU64(31, 0x138814ul);

        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));

        // sub_003D6990 gets sp, the register 16 constant, sub_00137498's result, and both handler
        // results in registers 4 through 8.
        sub_003D6990(ctx, ram);

        ctx->SetU64(31, 0x13881Cul);

        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

        // sub_0047CA6C is called on the buffer, and its result is added to sp, so the next write
        // starts there. A result of 10 makes the next call start at sp+10.
        sub_0047CA6C(ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));

        ctx->SetS32(16, ctx->GetS32(29) + ctx->GetS32(2));

        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 280u));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 284u));

        var thirdHandler = ctx->GetU32(2);
        ctx->SetU64(31, 0x138834ul);

        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));

        RuntimeDispatcher.CallIndirect(thirdHandler, ctx, ram);

        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));

        // Only the first byte behind the third handler's pointer is checked. If it is zero, no
        // call is made and the buffer keeps what it already holds.
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));

        bool firstTextEmpty = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 5 is reset to the base before the branch, and the offset is added only inside
        // it.
        ctx->SetS32(5, 4915200);

        if (!firstTextEmpty)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

            ctx->SetU64(31, 0x138850ul);

            ctx->SetS32(5, ctx->GetS32(5) + -22296);

            sub_003D6990(ctx, ram);
        }

        ctx->SetU64(31, 0x138858ul);

        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

        sub_0047CA6C(ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));

        ctx->SetS32(17, ctx->GetS32(29) + ctx->GetS32(2));

        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296u));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300u));

        var fourthHandler = ctx->GetU32(2);
        ctx->SetU64(31, 0x138870ul);

        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));

        RuntimeDispatcher.CallIndirect(fourthHandler, ctx, ram);

        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

        // The fourth handler's pointer is used only if three tests pass: the pointer is nonzero,
        // sub_0047CA6C returns nonzero for it, and its first byte is nonzero. Failing any one of
        // them selects the fallback call.
        bool secondTextMissing = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(5, 4915200);

        bool useSecondText = false;

        if (!secondTextMissing)
        {
            ctx->SetU64(31, 0x138884ul);

            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

            sub_0047CA6C(ctx, ram);

            bool secondTextLengthZero = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, 4915200);

            if (!secondTextLengthZero)
            {
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));

                bool secondTextEmpty = (ctx->GetU64(2) == ctx->GetU64(0));
                // The write position is set here, so the useSecondText branch does not set
                // register 4 again.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                useSecondText = !secondTextEmpty;
            }
        }

        if (useSecondText)
        {
            ctx->SetS32(5, 4915200);
            ctx->SetS32(5, ctx->GetS32(5) + -22296);
            ctx->SetU64(31, 0x1388A8ul);

            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));

            sub_003D6990(ctx, ram);
        }
        else
        {
            // The fallback writes at the same position with base-22288 and sets no register 6,
            // leaving it as earlier calls left it.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

            ctx->SetU64(31, 0x1388BCul);

            ctx->SetS32(5, ctx->GetS32(5) + -22288);

            sub_003D6990(ctx, ram);
        }

        ctx->SetU64(31, 0x1388C4ul);

        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

        sub_0047CA6C(ctx, ram);

        // The byte at object+29 is zero-extended and then increased by one, so 0 becomes 1 and 255
        // becomes 256 with no 8-bit wrap.
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 29u));

        ctx->SetS32(5, 4915200);

        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(2));

        ctx->SetS32(5, ctx->GetS32(5) + -22280);

        ctx->SetU64(31, 0x1388DCul);

        ctx->SetS32(6, ctx->GetS32(6) + 1);

        sub_003D6990(ctx, ram);

        ctx->SetU64(31, 0x1388E4ul);

        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

        sub_0047CA6C(ctx, ram);

        ctx->SetS32(5, 4915200);

        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(2));

        ctx->SetU64(31, 0x1388F4ul);

        // This piece uses base-26472 and sets nothing beyond registers 4 and 5.
        ctx->SetS32(5, ctx->GetS32(5) + -26472);

        sub_003D6990(ctx, ram);

        ctx->SetU64(31, 0x1388FCul);

        // sp+256 is the 16-byte slot below the saved register 31. sub_003DE498 runs on it before
        // any other use, and the buffer at sp has 256 bytes before reaching it.
        ctx->SetS32(4, ctx->GetS32(29) + 256);

        sub_003DE498(ctx, ram);

        ctx->SetS32(16, ctx->GetS32(29) + 256);

        ctx->SetS32(5, 4915200);

        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));

        ctx->SetS32(5, ctx->GetS32(5) + -27712);

        ctx->SetU64(31, 0x138914ul);

        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

        // sub_003D1FB8 gets the slot, base-27712 and the finished buffer at sp.
        sub_003D1FB8(ctx, ram);

        ctx->SetU64(31, 0x13891Cul);

        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

        sub_00141AF0(ctx, ram);

        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));

        ctx->SetU64(31, 0x138928ul);

        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));

        // sub_00141AF0's result on the slot is passed, together with the object kept in register
        // 20, to sub_003DE540.
        sub_003DE540(ctx, ram);

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));

        ctx->SetU64(31, 0x138934ul);

        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

        // After the object has been used, the slot and the word at its start go to sub_003DE4A8.
        sub_003DE4A8(ctx, ram);

        // The return value is the incoming register 4 value, not any call result.
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));

        // The restores mirror the saves at the same offsets, and register 29 is raised by the same
        // 368 bytes before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));

        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));

        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));

        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272u));

        ctx->SetS32(29, ctx->GetS32(29) + 368);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 and a selector in register 5. Returns either sub_0012A080's
    /// result or a single byte in register 2. The 80-byte frame holds register 31 at sp+0 and
    /// registers 16 to 19 at sp+16 through sp+64.
    /// </summary>
    public static unsafe void sub_00138958(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x138958u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -80);

        ctx->SetS32(3, 5308416);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));

        ctx->SetS32(2, 4915200);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));

        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));

        // Register 18 holds base-27392 as the third argument of sub_00455140 until it is reused as
        // an array pointer.
        ctx->SetS32(18, ctx->GetS32(2) + -27392);

        // Register 16 is loaded from a fixed RAM word. When that word is zero, sub_004127D8's
        // result takes its place for this call, and the result is not stored back to that word
        // here.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20184u));

        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));

        bool hasCachedEntry = !(ctx->GetU64(16) == ctx->GetU64(0));

        // Register 31 is saved before the branch because the zero case makes a call.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!hasCachedEntry)
        {
            ctx->SetS32(4, 5832704);

            ctx->SetS32(5, 707395584);

            ctx->SetS32(4, ctx->GetS32(4) + -9800);

            ctx->SetU64(5, ctx->GetU64(5) | 62569ul);

            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));

            ctx->SetU64(31, 0x1389A8ul);

            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));

            sub_004127D8(ctx, ram);

            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        }

        ctx->SetS32(5, 4915200);

        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

        ctx->SetU64(31, 0x1389BCul);

        ctx->SetS32(5, ctx->GetS32(5) + -26624);

        sub_00455030(ctx, ram);

        // sub_00455030's result becomes the second argument of sub_00455140, with the same
        // register 16 value as the first.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));

        ctx->SetU64(31, 0x1389CCul);

        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));

        sub_00455140(ctx, ram);

        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));

        bool entryIsNull = ctx->GetU64(4) == ctx->GetU64(0);

        ctx->SetS32(2, ctx->GetS32(4) + 4);

        bool handled = false;

        if (!entryIsNull)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));

            ctx->SetS32(18, ctx->GetS32(4) + 8);

            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));

            // For a nonzero entry, the selector picks the array pointer: entry+4 when nonzero and
            // entry+8 when zero. An entry at 0x2000 gives 0x2004 or 0x2008.
            if (ctx->GetU64(19) != 0ul)
            {
                ctx->SetU64(18, ctx->GetU64(2));
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));

            var indexHandler = ctx->GetU32(2);

            ctx->SetU64(31, 0x1389F4ul);

            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));

            RuntimeDispatcher.CallIndirect(indexHandler, ctx, ram);

            // The handler at table offsets 120/124 returns an index, which is scaled by 4 and
            // added to the array base. Index 3 reads the word at base+12.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));

            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));

            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));

            ctx->SetU64(31, 0x138A08ul);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));

            sub_0047CA6C(ctx, ram);

            // The element path runs only when sub_0047CA6C returns nonzero for the element.
            // Otherwise control falls through to the byte read below.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));

                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));

                var valueHandler = ctx->GetU32(2);

                ctx->SetU64(31, 0x138A24ul);

                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));

                RuntimeDispatcher.CallIndirect(valueHandler, ctx, ram);

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));

                // The handler at 104/108 supplies the second argument of sub_0012A080, kept in
                // register 16 while the index handler runs again.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));

                var secondIndexHandler = ctx->GetU32(2);

                ctx->SetU64(31, 0x138A3Cul);

                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));

                // The index handler is called a second time rather than reusing its first result,
                // so the element passed follows whatever it returns now.
                RuntimeDispatcher.CallIndirect(secondIndexHandler, ctx, ram);

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));

                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));

                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));

                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));

                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));

                ctx->SetU64(31, 0x138A58ul);

                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));

                // sub_0012A080 gets the selector, the value and the element, and its register 2
                // result is what this routine returns.
                sub_0012A080(ctx, ram);

                handled = true;
            }
        }

        // This path runs when the entry is zero or the element test fails. The word at object+12
        // points at a record whose word at +16 is a byte address. The selector picks offset 0 when
        // nonzero and offset 1 when zero, and that byte, zero-extended, is returned.
        if (!handled)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));

            ctx->SetU64(4, (ulong)(ctx->GetU64(19) < 1ul ? 1 : 0));

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));

            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));

            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        }

        // The restores use the same offsets as the saves, then register 29 is raised by 80 before
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));

        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));

        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        ctx->SetS32(29, ctx->GetS32(29) + 80);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
