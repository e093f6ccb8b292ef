/*
 * Two routines take a pointer in register 4 and a value in register 5, and return a 32-bit word in
 * register 2, read through an object whose address is stored at the pointer's first word. Both
 * return 0 when that word is zero. Otherwise they call sub_001249A0 with the pointer plus 4 and
 * the constant 11. A nonzero result maps the value onto a slot of a word table at offset 496 of
 * the object. A zero result makes an indirect call through a record reached from the object.
 * sub_0013D9D8 returns the table word itself, while sub_0013DAF8 returns the word at offset 8 of
 * the entry the table word points to; the two also read different object fields on the indirect
 * path.
 */
using Castaway.Core;

namespace Castaway.Generated;


public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects the pointer in register 4 and the value in register 5. Registers 16 and 17 carry
    /// these inputs across the inner calls, which is why their earlier contents are saved first.
    /// </summary>
    public static unsafe void sub_0013D9D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so
        // nothing is pushed or restored.
        if (RuntimeDispatcher.CheckEntry(0x0013D9D8, ctx, ram)) return;
        
        // Opens a 48-byte frame below register 29: registers 16 and 17 go to offsets 32 and 16 as
        // 128-bit values and register 31 to offset 0, because the body overwrites all three before
        // the epilogue reads them back.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+16), ctx->GetVec(17));
        // Adding register 0 acts as a plain move, since under the MIPS convention register 0 reads
        // as zero.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)+0), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+0)));
        bool _brCond = !((ctx->GetU64(2) == ctx->GetU64(0)));
        // Copied here so the value survives the calls below in register 17.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!_brCond)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Register 31 is loaded with the address after each call site before every direct or
            // indirect call in these routines.
            ctx->SetS32(4, ctx->GetS32(16) + 4);
            ctx->SetU64(31, (ulong)0x0013DA0C);
            ctx->SetS32(5, 11);
            sub_001249A0(ctx, ram);
            bool _found = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // Reloads the object pointer from memory after the call; from here on, register 16
            // holds the object itself rather than the argument.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+0)));
            if (_found)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+496)));
                bool _hasTable = !((ctx->GetU64(2) == ctx->GetU64(0)));
                // The range test compares value minus 26 unsigned against 13, so only values 26
                // through 38 pass, and values below 26 wrap to a huge number and fail. For
                // example, a value of 30 gives slot 4.
                ctx->SetS32(3, ctx->GetS32(17) + -26);
                if (!_hasTable)
                {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 13 ? 1 : 0));
                    bool _inRange = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    bool _checkSpecial = false;
                    if (!_inRange)
                    {
                        // Values below 26 are first passed through sub_00129E30, and its result
                        // gets the same 26-to-38 test. Values of 39 and above skip that call and
                        // reach the special check with register 4 still holding the value.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 26 ? 1 : 0));
                        _checkSpecial = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, 39);
                        if (!_checkSpecial)
                        {
                            ctx->SetU64(31, (ulong)0x0013DA48);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00129E30(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(4) + -26);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 13 ? 1 : 0));
                            _checkSpecial = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, 39);
                        }
                    }
                    if (!_checkSpecial)
                    {
                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    }
                    else
                    {
                        // Outside the range, a value (or mapped value) of exactly 39 selects slot
                        // 4, so 39 and 30 read the same entry; anything else becomes 127.
                        bool _notSpecial = !((ctx->GetU64(4) == ctx->GetU64(2)));
                        ctx->SetS32(2, 127);
                        if (!_notSpecial)
                        {
                            ctx->SetS32(2, 4);
                        }
                    }
                    // Only the low byte is used as the slot, and 127 means no slot, so the result
                    // is 0 without the table being read.
                    ctx->SetU64(5, ctx->GetU64(2) & 255);
                    ctx->SetS32(2, 127);
                    bool _isEmpty = (ctx->GetU64(5) == ctx->GetU64(2));
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_isEmpty)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+496)));
                        // The slot times 4 is added to the table base, so slot 4 reads the word at
                        // table plus 16, and that word is the result.
                        ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+0)));
                    }
                }
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            else
            {
                // The field at offset 4 of the object is created on first need. When it is zero,
                // sub_003C03B0 is called with 820, its result goes to sub_0012A6B8 with register 5
                // set to 0, and the return value is stored at offset 4 so later calls reuse it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+4)));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+4)));
                }
                else
                {
                    ctx->SetU64(31, (ulong)0x0013DAAC);
                    ctx->SetS32(4, 820);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)0x0013DAB8);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0012A6B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)+4), ctx->GetU32(2));
                    // Read back from memory so that register 6 holds the stored field on both
                    // branches.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+4)));
                }
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // Follows offset 816 of the stored object to a record with a signed halfword at
                // 512 and a target address at 516. The halfword is added to the stored object's
                // address to form register 4, and the target is called with the value in register
                // 5.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)+816)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)+512)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+516)));
                var _v13 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x0013DAD8);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_v13, ctx, ram);
                // The indirect call's result indexes 32-bit words starting at offset 8 of the
                // object; a result of 3 reads offset 20.
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+8)));
            }
        }
        // Restores registers 16, 17 and 31 and releases the 48 bytes before handing the restored
        // return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)+0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        
    }
    /// <summary>
    /// Same arguments, frame and first zero test as sub_0013D9D8; only the two paths after
    /// sub_001249A0 differ.
    /// </summary>
    public static unsafe void sub_0013DAF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0013DAF8, ctx, ram)) return;
        
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)+0), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+0)));
        bool _brCond = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!_brCond)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(4, ctx->GetS32(16) + 4);
            ctx->SetU64(31, (ulong)0x0013DB2C);
            ctx->SetS32(5, 11);
            sub_001249A0(ctx, ram);
            // A zero result takes the indirect path here, reading the object's own field at offset
            // 508 instead of a lazily created one, and the target's register 2 is returned
            // unchanged.
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+0)));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)+508)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)+120)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+124)));
                var _v26 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x0013DBD8);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_v26, ctx, ram);
            }
            else
            {
                // On a nonzero result the slot mapping matches sub_0013D9D8: values 26 to 38 give
                // slots 0 to 12, a value or mapped value of 39 gives slot 4, and anything else
                // gives 127.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+496)));
                bool _noTable = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(17) + -26);
                if (_noTable)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 13 ? 1 : 0));
                    bool _inRange = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    bool _checkSpecial = false;
                    if (!_inRange)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 26 ? 1 : 0));
                        _checkSpecial = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, 39);
                        if (!_checkSpecial)
                        {
                            ctx->SetU64(31, (ulong)0x0013DB64);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00129E30(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(4) + -26);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 13 ? 1 : 0));
                            _checkSpecial = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, 39);
                        }
                    }
                    if (!_checkSpecial)
                    {
                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    }
                    else
                    {
                        bool _notSpecial = !((ctx->GetU64(4) == ctx->GetU64(2)));
                        ctx->SetS32(2, 127);
                        if (!_notSpecial)
                        {
                            ctx->SetS32(2, 4);
                        }
                    }
                    // Here the masked slot lands in register 4, and its byte offset is computed
                    // before the 127 test although it is only used when the slot is valid.
                    ctx->SetU64(4, ctx->GetU64(2) & 255);
                    ctx->SetS32(2, 127);
                    bool _isEmpty = (ctx->GetU64(4) == ctx->GetU64(2));
                    ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
                    if (!_isEmpty)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+496)));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+0)));
                        // The table entry is treated as a pointer: a zero entry returns 0,
                        // otherwise the word at offset 8 of the entry is returned.
                        if ((ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)+8)));
                        }
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
            }
        }
        // Every path reaches this epilogue with its result already in register 2.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)+0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        
    }
}
