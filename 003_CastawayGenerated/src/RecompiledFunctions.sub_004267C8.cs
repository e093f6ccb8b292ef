/*
 * Hands the next contiguous chunk of a wrapping buffer, held in the structure passed in register
 * 6, to the fixed addresses 0x1000B410 and 0x1000B420, then writes 257 to 0x1000B400. Before that,
 * it retires the byte count that its previous run left at +200: the buffer position advances
 * modulo the size and the buffer count shrinks. It then loops until the count at +168 reaches
 * 4096, or another count drops below 16. Each read of a shared field sits between calls through
 * two table slots on the object that owns it. After 1002 passes it instead takes a path through
 * the object at +100, sub_00439BB8 and sub_0046CB88, and either exit returns 1 in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled PS2 MIPS function: sub_004267C8
    /// Address: 0x004267C8
    /// </summary>
    public static unsafe void sub_004267C8(CpuContext* ctx, byte* ram)
    {
        // Indirect function call lookup
        if (RuntimeDispatcher.CheckEntry(0x004267C8, ctx, ram)) return;

        // Opens a 208-byte frame. Registers 16–23 and 30 are saved as 128-bit values at sp+64 to
        // sp+192, and register 31 as 64 bits at sp+48; the epilogue reloads each from the same
        // slot.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -208));
        // Register 5 becomes -1 here and in each repeat: -65536 is sign-extended, then OR 65535
        // fills the low half. It is the second argument of every call through a table's +16/+20
        // slot.
        ctx->SetS32(5, (int)(-65536));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)160, ctx->GetVec(18));
        ctx->SetU64(5, ctx->GetU64(5) | (ulong)(uint)65535);
        // Register 18 keeps the incoming register 6 structure pointer for the whole body. Every
        // field offset mentioned below is relative to it.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // The incoming register 4 is parked at sp+16 and is read again only as the argument to
        // sub_0046CB88 on the give-up path.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU32(4));
        // Precomputed field addresses: sp+24 holds +244, sp+28 holds +104, and sp+32 and register
        // 19 hold +176. Registers 16, 20 and 23 hold +156, register 21 holds +124 and register 22
        // holds +264.
        ctx->SetS32(2, (int)(ctx->GetS32(18) + 244));
        ctx->SetS32(3, (int)(ctx->GetS32(18) + 104));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)192, ctx->GetVec(16));
        ctx->SetS32(4, (int)(ctx->GetS32(18) + 176));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(19));
        ctx->SetS32(16, (int)(ctx->GetS32(18) + 156));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(22));
        ctx->SetS32(21, (int)(ctx->GetS32(18) + 124));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(23));
        ctx->SetS32(22, (int)(ctx->GetS32(18) + 264));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)176, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(23) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetU64(31));
        // Register 30 is the give-up flag. It becomes 1 once the pass counter has reached 1001.
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)24, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)28, ctx->GetU32(3));
        // Calls through the object at +176. The object's first word points at a table: its +16
        // holds a signed 16-bit adjustment, added to the object address to form register 4, and
        // its +20 holds the address that is called.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)176)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetU32(19));
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 16));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20)));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
        var t0_lo_0042685C = ctx->GetU32(2);
        // Register 31 receives 0x426854, the MIPS return address for this call. Each later call
        // gets its own value the same way.
        ctx->SetU64(31, (ulong)(int)4352084);
        // Reads the byte count this function stored at +200 on its previous run. It is fetched
        // into register 17 before the call and used after it.
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200)));
        RuntimeDispatcher.CallIndirect(t0_lo_0042685C, ctx, ram);
        // Retires that count from the buffer descriptor at +156, which has its size at +8, count
        // at +12 and position at +16. Example: position 90, retired 20 and size 100 give (90+20)
        // mod 100 = 10.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)16)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)8)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
        // sp+20 is the pass counter for the wait loop and starts at 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)20, ctx->GetU32(0));
        var _div_src_a = ctx->GetU32(2);
        var _div_src_b = ctx->GetU32(3);
        // Unsigned division. On a zero divisor, LO becomes -1 and HI the dividend, and the next
        // check raises break code 7. Only the remainder in HI is used.
        if (_div_src_b == 0) { ctx->LO = unchecked((ulong)(int)0xFFFFFFFF); ctx->HI = unchecked((ulong)(int)_div_src_a); } else { ctx->LO = unchecked((ulong)(int)(_div_src_a / _div_src_b)); ctx->HI = unchecked((ulong)(int)(_div_src_a % _div_src_b)); }
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7);
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)12)));
        ctx->SetU64(4, ctx->HI);
        // The count at +168 is reduced by the retired amount and stored back along with the new
        // position.
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(17)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)12, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)16, ctx->GetU32(4));
        // Calls the same object's +24/+28 slot, with the adjustment applied to the object address
        // again. Here register 5 holds the object address itself rather than -1.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
        var t0_lo_004268B8 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)4352156);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_lo_004268B8, ctx, ram);
        int alwaysBranch1 = 1;
        // Clears +200, so a run that ends on the give-up path leaves nothing to retire next time.
        // The branch is always taken and goes to the loop test at L_00426A50.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 200, ctx->GetU32(0));
        if (alwaysBranch1 != 0)
        {
            goto L_00426A50;
        }
        // Loop body, entered with the pass counter in register 2. The test against 1001 uses the
        // value from before this pass's increment: counter values 0 to 1000 do nothing, and 1001,
        // on the 1002nd pass, sets the flag.
        L_004268D4:
        ctx->SetS32(5, (int)(-65536));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(22));
        ctx->SetU64(5, ctx->GetU64(5) | (ulong)(uint)65535);
        ctx->SetU64(3, (ulong)(ctx->GetS64(2) < 1001L ? 1 : 0));
        ctx->SetS32(2, 1);
        // The object at +264 guards the next read. Field +12 of the structure at +244 (absolute
        // +256) is fetched between that object's two slot calls.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)264)));
        if (ctx->GetU64(3) == 0ul)
        {
            ctx->SetU64(30, ctx->GetU64(2));
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)20)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 16));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)20, ctx->GetU32(3));
        var t0_lo_0042690C = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)4352224);
        ctx->SetS32(4, (int)(ctx->GetS32(22) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_lo_0042690C, ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)12)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
        var t0_lo_00426938 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)4352256);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_lo_00426938, ctx, ram);
        // When that field equals 131072, sub_00425F70 runs with register 4 holding the structure
        // pointer. After that, sub_00426B30 is called with register 5 = 0.
        ctx->SetS32(3, 131072);
        var cmp_ne_0042694C = !(ctx->GetU64(16) == ctx->GetU64(3));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (!cmp_ne_0042694C)
        {
            ctx->SetU64(31, (ulong)(int)4352276);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00425F70(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        }
        ctx->SetU64(31, (ulong)(int)4352288);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00426B30(ctx, ram);
        // A zero result from sub_00426B30 leads to a second test. A nonzero result skips straight
        // to the give-up check.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)320)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)316)));
            // Only when the unsigned word at +320 is not below the one at +316 is field +116
            // (offset +12 of +104) read under the object at +124.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(21));
                ctx->SetS32(5, (int)(-65536));
                ctx->SetU64(5, ctx->GetU64(5) | (ulong)(uint)65535);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)124)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                var t0_lo_004269B0 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)(int)4352348);
                ctx->SetS32(4, (int)(ctx->GetS32(21) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t0_lo_004269B0, ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)28)));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)12)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
                var t0_lo_004269DC = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)(int)4352380);
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t0_lo_004269DC, ctx, ram);
                // A value under 16 leaves the loop for the chunk setup with register 2 = +176,
                // skipping the give-up check.
                ctx->SetU64(16, (ulong)(ctx->GetU64(16) < 16ul ? 1 : 0));
                var cmp_ne_004269F0 = !(ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)32));
                if (cmp_ne_004269F0)
                {
                    goto L_00426A2C;
                }
            }
        }
        // When the flag is set, register 5 takes the pointer stored at +100 and control goes to
        // L_00426B60.
        if (!(ctx->GetU64(30) == ctx->GetU64(0)))
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)100)));
            goto L_00426B60;
        }
        // Loop test: field +168, the buffer count, is read under the +176 object. Below 4096
        // another pass runs; otherwise control falls into the chunk setup. The first visit comes
        // straight from the entry code, so a count already at 4096 skips every pass.
        L_00426A50:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(19));
        ctx->SetS32(5, (int)(-65536));
        ctx->SetU64(5, ctx->GetU64(5) | (ulong)(uint)65535);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)176)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
        var t0_lo_00426A6C = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)4352432);
        ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_lo_00426A6C, ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + (uint)12)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
        var t0_lo_00426A94 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)4352460);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_lo_00426A94, ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(16) < 4096ul ? 1 : 0));
        var cmp_ne_00426AA8 = !(ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)20));
        if (cmp_ne_00426AA8)
        {
            goto L_004268D4;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)32));
        // Reads base +4, size +8, count +12 and position +16 of the buffer under the +176 object.
        // Register 17 becomes base + position, the chunk address.
        L_00426A2C:
        ctx->SetS32(5, (int)(-65536));
        ctx->SetU64(5, ctx->GetU64(5) | (ulong)(uint)65535);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)176)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)32));
        var t0_lo_00426AB4 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)4352512);
        ctx->SetS32(4, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_lo_00426AB4, ctx, ram);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)16)));
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)12)));
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)8)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)4)));
        ctx->SetS32(5, (int)(ctx->GetS32(4) + ctx->GetS32(16)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(5) ? 1 : 0));
        var cmp_ne_00426ADC = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
        // If position + count runs past the size, the length is cut at the end of the buffer.
        // Example: size 100, position 90 and count 30 give an excess of 20 and a length of 10.
        if (!cmp_ne_00426ADC)
        {
            ctx->SetS32(2, (int)(ctx->GetS32(5) - ctx->GetS32(6)));
            ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(2)));
        }
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
        var t0_lo_00426B04 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)4352576);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_lo_00426B04, ctx, ram);
        // When the word at +320 is below the one at +316, the length is rounded down at
        // L_00426B38. Otherwise it is rounded up and the gap is filled.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)320)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)316)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));
        var cmp_ne_00426B20 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        if (cmp_ne_00426B20)
        {
            goto L_00426B38;
        }
        // Rounding up: (length + 15) & 0xFFFFFFF0. sub_0047C480 then gets the address just past
        // the chunk, 0, and the padding size; a length of 10 gives 16, with 6 padding bytes.
        ctx->SetS32(2, -65536);
        ctx->SetS32(16, (int)(ctx->GetS32(6) + 15));
        ctx->SetU64(2, ctx->GetU64(2) | (ulong)(uint)65520);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(6)));
        ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(2));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(int)4352628);
        ctx->SetS32(6, (int)(ctx->GetS32(16) - ctx->GetS32(6)));
        sub_0047C480(ctx, ram);
        int alwaysBranch2 = 1;
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        if (alwaysBranch2 != 0)
        {
            goto L_00426BC0;
        }
        // Give-up path. Register 16 becomes 0x590000 + 0x6E90. The object from +100 is called
        // through the table at its offset 40, using slots +72/+76, and the result is passed as
        // register 5 to sub_00439BB8.
        L_00426B60:
        ctx->SetS32(16, 5832704);
        ctx->SetS32(16, (int)(ctx->GetS32(16) + 28304));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)40)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76)));
        var t0_lo_00426A90 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)4352664);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t0_lo_00426A90, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(int)4352676);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00439BB8(ctx, ram);
        ctx->SetU64(31, (ulong)(int)4352684);
        // sub_0046CB88 receives the register 4 value the function was entered with. Field +200
        // stays 0 from the earlier clear.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
        sub_0046CB88(ctx, ram);
        int alwaysBranch3 = 1;
        ctx->SetS32(2, 1);
        if (alwaysBranch3 != 0)
        {
            goto L_00426C00;
        }
        // Rounding down: length & 0xFFFFFFF0, so 37 becomes 32.
        L_00426B38:
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | (ulong)(uint)65520);
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(2));
        // Lengths above 4096 are capped at 4096. Both rounding paths merge here with the length in
        // register 6.
        L_00426BC0:
        ctx->SetU64(4, (ulong)(ctx->GetU64(6) < 4097ul ? 1 : 0));
        ctx->SetS32(2, 4096);
        if (ctx->GetU64(4) == 0ul)
        {
            ctx->SetU64(6, ctx->GetU64(2));
        }
        // Writes length >> 4 to 0x1000B420 (4096 gives 256), then the chunk address to 0x1000B410.
        // The write of 257 to 0x1000B400 comes last.
        ctx->SetS32(3, 268435456);
        ctx->SetU64(3, ctx->GetU64(3) | (ulong)(uint)46112);
        ctx->SetS32(4, (int)(ctx->GetU32(6) >> 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        ctx->SetS32(2, 268435456);
        ctx->SetU64(2, ctx->GetU64(2) | (ulong)(uint)46096);
        ctx->SetS32(3, 268435456);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(17));
        ctx->SetU64(3, ctx->GetU64(3) | (ulong)(uint)46080);
        ctx->SetS32(4, 257);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        // The length that was handed over is saved at +200, so the next call retires it from the
        // buffer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)200, ctx->GetU32(6));
        // Both paths arrive here with 1 in register 2. The saved registers are reloaded and the
        // frame released before OnReturn receives the restored register 31.
        L_00426C00:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)192));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)176));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)160));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 208));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
