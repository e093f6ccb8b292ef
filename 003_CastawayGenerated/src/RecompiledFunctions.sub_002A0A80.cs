/*
 * Fills a set of 776-byte records reached through the first argument, then walks a list of objects
 * and appends 16-byte entries to those records. sub_0024F688 yields a handle kept in register 23;
 * if it is zero, everything is skipped. Otherwise nine words are loaded into a stack buffer, each
 * is mapped to a record index by sub_002BC190, and that record's entry count is reset. Next, each
 * element of the list returned by sub_002E8E60 is tested through calls into its own function
 * table. Those that pass are resolved to a record, which receives one entry, up to 48 entries per
 * record.
 */
namespace Castaway.Generated;

using Core;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002A0A80(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry point, the body is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(0x002A0A80, ctx, ram)) return;
        // Register 29 is the stack pointer; this reserves a 224-byte frame, which is released just
        // before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Saves the callee-preserved registers 16–23 and 30 as full 128-bit values so the epilogue
        // can restore them unchanged.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)144), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)96), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)208), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)192), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)176), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)160), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)128), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)112), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)80), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(int)64), ctx->GetU64(31));
        // Register 31 is set to a return address before each direct call, and OnReturn uses it at
        // the end.
        ctx->SetU64(31, (ulong)(int)2755252);
        // Keeps the first argument (the record table base) in a preserved register, since argument
        // registers do not survive calls.
        ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        sub_0024F688(ctx, ram);
        // The result of sub_0024F688 is the handle used later by sub_0024F898; a zero handle jumps
        // straight to the epilogue.
        ctx->SetU64(23, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
        // Passes the frame base as the output buffer, with the handle as the first argument and 9
        // as the count.
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));
        if (!((ulong)(ctx->GetU64(23)) == (ulong)(ctx->GetU64(0))))
        {
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(23)) + (ulong)(ctx->GetU64(0))));
        ctx->SetS32(6, (int)9);
        ctx->SetU64(31, (ulong)(int)2755280);
        // Register 18 holds the record stride, 776 bytes, for every multiply in the first loop.
        ctx->SetS32(18, (int)776);
        sub_0024F6D8(ctx, ram);
        // Counter starts at 8 and is decremented before the test, so the loop runs nine times (8
        // down to 0), once per buffer word.
        ctx->SetS32(17, (int)8);
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));
        bool c;
        do
        {
        // Each buffer word is a pointer; its first halfword, sign-extended, is the key passed to
        // sub_002BC190.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + (uint)(int)0));
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(20)) + (ulong)(ctx->GetU64(0))));
        ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)-1));
        ctx->SetU64(31, (ulong)(int)2755308);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)) + (uint)(int)0));
        sub_002BC190(ctx, ram);
        // The multiply also fills HI and LO as the hardware multiply does; only the low 32 bits
        // feed the address.
        ctx->HI = (ulong)((int)(((long)(ctx->GetS32(2))) * ((long)(ctx->GetS32(18))) >> 32));
        ctx->LO = (ulong)(int)(((long)(ctx->GetS32(2))) * ((long)(ctx->GetS32(18))));
        ctx->SetS32(3, (int)(((long)(ctx->GetS32(2))) * ((long)(ctx->GetS32(18)))));
        // Record address = base + index × 776; for example, index 2 gives base + 1552.
        ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(20)));
        // The buffer word is read again because the call may have overwritten register 3.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + (uint)(int)0));
        ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)4));
        // Offset 768 holds the record's entry count, reset to zero here; offset 772 receives the
        // buffer word.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)) + (uint)(int)768, ctx->GetU32(0));

        c = ctx->GetS64(17) >= 0L;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)) + (uint)(int)772, ctx->GetU32(3));
        } while (c);
        ctx->SetU64(31, (ulong)(int)2755344);
        // Register 19 is the list position, starting at zero.
        ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        sub_002E8E60(ctx, ram);
        ctx->SetU64(21, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
        ctx->SetS32(4, (int)(ctx->GetS32(21) + (int)4));
        // The list stores begin and end pointers at +4 and +8; (end − begin) >> 2 gives the
        // element count. For example, a 12-byte span gives 3.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21)) + (uint)(int)4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + (uint)(int)4));
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
        ctx->SetS32(22, (int)(ctx->GetS32(2) >> 2));
        // Register 30 holds the constant 1, used as a flag and stored into entries.
        ctx->SetS32(30, (int)1);
        if (!(ctx->GetS64(22) <= 0L))
        {
        // The address of the begin field is kept on the stack and reloaded each pass, because the
        // calls overwrite register 5.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(int)48, ctx->GetU32(4));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(int)48));
        bool d;
        do
        {
        // Count is recomputed each pass; a position at or past it yields a null element instead of
        // a read.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21)) + (uint)(int)4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)) + (uint)(int)4));
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
        ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(19))) < ((long)(ctx->GetS64(2))) ? 1 : 0));

        d = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
        ctx->SetS32(2, (int)(ctx->GetU32(19)) << 2);
        if (!d)
        {
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        } else {
        ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + (uint)(int)0));
        }
        // Each element keeps a function table at +4 made of pairs: a signed 16-bit offset added to
        // the element pointer and a function address. This pair is at 32/36.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + (uint)(int)4));
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)) + (uint)(int)32));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)) + (uint)(int)36));
        var i = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)2755452);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(i, ctx, ram);
        ctx->SetS32(3, (int)2);
        // Only a result of 2 triggers the extra check at 120/124; if that check returns zero, the
        // flag in register 17 is set to 1 and the element is skipped.
        if (((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(3))))
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + (uint)(int)4));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)) + (uint)(int)120));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)) + (uint)(int)124));
        var j = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)2755484);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(j, ctx, ram);
        if (((ulong)(ctx->GetU64(2)) == (ulong)(0)))
        {
        ctx->SetU64(17, (ulong)(ctx->GetU64(30)));
        }
        }
        // Every path through the branches below increments the position exactly once.
        if (!((ulong)(ctx->GetU64(17)) == (ulong)(ctx->GetU64(0))))
        {
        ctx->SetS32(19, (int)(ctx->GetS32(19) + (int)1));
        } else {
        // The call at 160/164 returning zero skips the element.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + (uint)(int)4));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)) + (uint)(int)160));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)) + (uint)(int)164));
        var k = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)2755516);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(k, ctx, ram);
        if (((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
        {
        ctx->SetS32(19, (int)(ctx->GetS32(19) + (int)1));
        } else {
        // The 120/124 call runs again, and its non-null result is used as a pointer below.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + (uint)(int)4));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)) + (uint)(int)120));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)) + (uint)(int)124));
        var l = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)2755544);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(l, ctx, ram);
        if (((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
        {
        ctx->SetS32(19, (int)(ctx->GetS32(19) + (int)1));
        } else {
        // A zero halfword at offset 14 skips the element; otherwise it is sign-extended by the
        // shift pair and passed with the handle to sub_0024F898.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)) + (uint)(int)14));
        ctx->SetS32(5, (int)(ctx->GetU32(2)) << 16);
        if (!((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
        {
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(23)) + (ulong)(ctx->GetU64(0))));
        ctx->SetU64(31, (ulong)(int)2755576);
        ctx->SetS32(5, (int)(ctx->GetS32(5) >> 16));
        sub_0024F898(ctx, ram);
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
        if (!((ulong)(ctx->GetU64(17)) == (ulong)(ctx->GetU64(0))))
        {
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(20)) + (ulong)(ctx->GetU64(0))));
        ctx->SetU64(31, (ulong)(int)2755600);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        // A nonzero result from sub_0024F898 is mapped to a record index; a negative index skips
        // the element.
        sub_002BC158(ctx, ram);
        ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
        ctx->SetS32(2, (int)776);
        if (!(ctx->GetS64(3) < 0L))
        {
        ctx->HI = (ulong)((int)(((long)(ctx->GetS32(3))) * ((long)(ctx->GetS32(2))) >> 32));
        ctx->LO = (ulong)(int)(((long)(ctx->GetS32(3))) * ((long)(ctx->GetS32(2))));
        ctx->SetS32(5, (int)(((long)(ctx->GetS32(3))) * ((long)(ctx->GetS32(2)))));
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(20)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + (uint)(int)768));
        // Entries are 16 bytes from the start of the record and the count is capped at 48, so they
        // fill offsets 0–767 just below the count field.
        ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(3))) < ((long)(48L)) ? 1 : 0));

        bool hasRoom = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
        // The entry address uses the count before increment; for example, count 3 gives record +
        // 48.
        ctx->SetS32(2, (int)(ctx->GetU32(3)) << 4);
        if (hasRoom)
        {
        ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)1));
        ctx->SetS32(18, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        ctx->SetU64(31, (ulong)(int)2755652);
        // The count is stored before sub_002E8E60 is called; if that call returns zero, the slot
        // stays counted but unwritten.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + (uint)(int)768, ctx->GetU32(3));
        sub_002E8E60(ctx, ram);
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
        if (!((ulong)(ctx->GetU64(16)) == (ulong)(ctx->GetU64(0))))
        {
        // Entry word 0 holds the object from sub_0024F898.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(int)0, ctx->GetU32(17));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17)) + (uint)(int)2));

        // A nonzero halfword at +2 makes the entry {obj, 0, −1}; otherwise the entry starts as
        // {obj, 1, 0} and is completed below.
        bool isSet = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
        ctx->SetS32(2, (int)-1);
        if (isSet)
        {
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(int)4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(int)8, ctx->GetU32(2));
        } else {
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(int)4, ctx->GetU32(30));
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(int)8, ctx->GetU32(0));
        ctx->SetU64(31, (ulong)(int)2755708);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17)) + (uint)(int)0));
        // Looks up an index using the halfword at +0; a negative result leaves entry word 8 at
        // zero.
        sub_0024E200(ctx, ram);
        ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
        if (!(ctx->GetS64(3) < 0L))
        {
        // The same begin/end bounds check as the outer loop is applied, this time to the object
        // returned by sub_002E8E60.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + (uint)(int)4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + (uint)(int)8));
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
        ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(3))) < ((long)(ctx->GetS64(2))) ? 1 : 0));

        bool inRange = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
        ctx->SetS32(2, (int)(ctx->GetU32(3)) << 2);
        if (!inRange)
        {
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        } else {
        ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + (uint)(int)0));
        }
        if (!((ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(0))))
        {
        // The element's function at 16/20 is called, and its return value replaces entry word 8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)) + (uint)(int)4));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)) + (uint)(int)16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)) + (uint)(int)20));
        var t = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(int)2755792);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t, ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(int)8, ctx->GetU32(2));
        }
        }
        }
        }
        }
        }
        }
        }
        // Advances past an element that reached this last branch, whether or not an entry was
        // written.
        ctx->SetS32(19, (int)(ctx->GetS32(19) + (int)1));
        }
        }
        }
        // Compares against the count taken before the loop, not the one re-read in each pass.
        ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(19))) < ((long)(ctx->GetS64(22))) ? 1 : 0));

        d = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(int)48));
        } while (d);
        }
        }
        // Restores the preserved registers in the reverse layout of the prologue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(int)208));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(int)192));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(int)176));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(int)160));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(int)144));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(int)128));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(int)112));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(int)96));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(int)80));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + (uint)(int)64)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)224));
        // Control returns through the dispatcher to the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
