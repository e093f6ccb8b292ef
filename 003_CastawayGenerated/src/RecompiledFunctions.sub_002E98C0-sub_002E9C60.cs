/*
 * These routines act on a MIPS register file (CpuContext) and guest RAM: register 29 is the stack
 * pointer, 31 the return address, 4 and 5 the first arguments, 2 the result, and register 0 reads
 * as zero, so adding it copies a register. Five share one shape: they read a descriptor at
 * argument 0, take a code address either directly or from an 8-byte table entry reached through
 * the target object, adjust the object pointer, and call through RuntimeDispatcher.CallIndirect.
 * sub_002E9B18 makes conditional calls over an object's fields, and sub_002E9C60 builds and
 * returns a block. Each starts with CheckEntry and ends with OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_002E98C0 @ 0x002E98C0 - 0x002E9938
    public static unsafe void sub_002E98C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so nothing below runs and the
        // stack pointer is left as it was.
        if (RuntimeDispatcher.CheckEntry(0x002E98C0, ctx, ram)) return;
        // Opens a 32-byte frame: the return address is kept at sp+16, and bytes sp+0..sp+7 receive
        // a copy of the selected table entry.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 6 keeps the descriptor address because register 4 is overwritten with the
        // adjusted object pointer before the call. Registers 6, 7 and 8 are the scratch registers
        // here, so register 5 reaches the callee as the caller left it.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The descriptor is read this way: the signed halfword at +0 is an adjustment, the signed
        // halfword at +2 is an index, and the word at +8 is the object pointer. The 4 bytes at +4
        // are read either as a halfword offset into the object or as a word address, depending on
        // the index sign.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        var indexNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        // Non-negative index: the word at object + offset points to a table of 8-byte entries.
        // Example: index 3 with the table at 0x1000 gives register 3 = 0x1018, and the partial
        // loads below cover bytes 0x1010..0x1017. Index n therefore selects entry n-1, counting
        // from zero.
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The left/right pair loads the eight bytes that end just before register 3 without
            // needing 8-byte alignment. The matching store pair writes them to sp+0..sp+7 so each
            // half can be read on its own.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // The word at entry offset 4 is the call target. The halfword at entry offset 0 is
            // read later as an extra adjustment.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            // Negative index: no table is read, and the descriptor's own word at +4 is the target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        // Register 7 has not been written since the first test, so this test always agrees with
        // it.
        var indexStillNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!indexStillNegative)
        {
            // Table path: the entry's first halfword, sign-extended, is added to the descriptor's
            // adjustment. For example, an entry delta of -8 and a descriptor delta of 16 give 8.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // Direct path: only the descriptor's adjustment applies.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var target = ctx->GetU32(3);
        // The return address points just past this call site. Argument 0 becomes the object
        // pointer plus the combined adjustment.
        ctx->SetU64(31, 0x002E9928);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // Register 31 is reloaded from the frame because the callee may have overwritten it; the
        // frame is then released before OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002E9938 @ 0x002E9938 - 0x002E99B0
    public static unsafe void sub_002E9938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9938, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // This follows the same dispatch as sub_002E98C0, but the descriptor sits in register 7
        // with registers 8 and 9 as scratch. Registers 5 and 6 both reach the callee unchanged.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2));
        var indexNegative = ctx->GetS64(8) < 0;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4));
            // The index times 8 is added to the table pointer; the partial loads then read the
            // eight bytes below that address, which is entry index-1.
            ctx->SetS32(3, (int)(ctx->GetU32(8) << 3));
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            // Negative index: the descriptor word at +4 is called directly and no table is
            // touched.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        }
        var indexStillNegative = ctx->GetS64(8) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
        if (!indexStillNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var target = ctx->GetU32(3);
        // Only the adjusted pointer in register 4 and this return address are prepared before
        // dispatch; registers 5 and 6 still hold the caller's values.
        ctx->SetU64(31, 0x002E99A0);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002E99B0 @ 0x002E99B0 - 0x002E9A28
    public static unsafe void sub_002E99B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E99B0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // This matches sub_002E98C0 register for register: descriptor in 6, scratch in 7 and 8,
        // register 5 passed through. Only the entry-check address and the return address
        // 0x002E9A18 differ.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        var indexNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            // Negative index path, as in the functions above: the descriptor word at +4 is called
            // directly.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        var indexStillNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!indexStillNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002E9A18);
        // Argument 0 is the object pointer plus the combined adjustment.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002E9A28 @ 0x002E9A28 - 0x002E9AA0
    public static unsafe void sub_002E9A28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9A28, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Unlike the other dispatchers, this one copies the descriptor into register 5 and uses
        // registers 6 and 7 as scratch. No incoming value of registers 5 to 7 survives into the
        // callee.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2));
        var indexNegative = ctx->GetS64(6) < 0;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            // Index 0 leaves register 3 equal to the table pointer, so the partial loads read the
            // 8 bytes just before the table start.
            ctx->SetS32(3, (int)(ctx->GetU32(6) << 3));
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        }
        var indexStillNegative = ctx->GetS64(6) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!indexStillNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // Direct path: only the descriptor's halfword at +0 adjusts the object pointer.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002E9A90);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002E9AA0 @ 0x002E9AA0 - 0x002E9B18
    public static unsafe void sub_002E9AA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9AA0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register use is the same as in sub_002E98C0 and sub_002E99B0, with the return address
        // 0x002E9B08.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        var indexNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!indexNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        var indexStillNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!indexStillNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002E9B08);
        // The object pointer plus the adjustment is argument 0 for the dispatched call.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002E9B18 @ 0x002E9B18 - 0x002E9C60
    public static unsafe void sub_002E9B18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9B18, ctx, ram)) return;
        // 48-byte frame: registers 16 and 17 are saved as full 128-bit values at sp+32 and sp+16,
        // and the return address at sp+0. Both registers carry values across the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // The constant is an upper part plus a signed offset: 5046272 + 15768 = 0x004D3D98. It is
        // written to the object's word at +132 before any other work; the end of the routine
        // overwrites it.
        ctx->SetS32(2, ctx->GetS32(2) + 15768);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 16 keeps argument 0, the object pointer, and register 17 keeps argument 1,
        // whose bit 0 is tested at the end.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // When the word at object+0 is zero, every conditional call is skipped and control goes
        // straight to the unconditional sub_002BB530 call.
        var headIsZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!headIsZero)
        {
            // Three fixed pairs run in order: the words at +4, +8 and +12 are passed as argument
            // 0, with object+40, +56 and +72 as argument 1, to sub_0027B450, sub_0027B820 and
            // sub_0027BB08.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(31, 0x002E9B50);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetU64(31, 0x002E9B5C);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetU64(31, 0x002E9B68);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            // Register 4 is a flag, cleared here and set to 1 when the block at object+88 has a
            // nonzero word at +96 or, failing that, at +88. Example: +96 = 0 and +88 = 0x500 give
            // flag 1.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            var firstHasItems = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 stays at object+88 and becomes argument 1 of sub_002807D8.
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!firstHasItems)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            var firstEmpty = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!firstEmpty)
            {
                ctx->SetU64(31, 0x002E9B9C);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                sub_002807D8(ctx, ram);
                // Register 3 is reset after the call because the callee may have changed it. The
                // same flag test is then repeated for the block at object+104.
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            var secondHasItems = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 holds object+104, the argument 1 of sub_0027C518 when that call runs.
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!secondHasItems)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            // If the second flag is clear, sub_0027C518 is skipped; either way, register 4 then
            // holds the word at +24 for the next test.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            }
            else
            {
                ctx->SetU64(31, 0x002E9BD0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            }
            // The words at +24, +28, +32 and +36 are tested in turn. Each nonzero word is passed
            // as argument 0 to sub_00280B68, sub_0027A488, sub_0027A7C8 and sub_0027B058
            // respectively, with the word at +124 as argument 1. Each next word is read whether or
            // not the call ran.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            }
            else
            {
                ctx->SetU64(31, 0x002E9BE4);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
            }
            else
            {
                ctx->SetU64(31, 0x002E9BF8);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            }
            else
            {
                ctx->SetU64(31, 0x002E9C0C);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            }
            // The word at +36 is the last in the chain, so no further read follows its call.
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x002E9C20);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027B058(ctx, ram);
            }
        }
        // This runs whether or not the word at object+0 was zero: sub_002BB530 receives object+136
        // and the constant 2.
        ctx->SetS32(4, ctx->GetS32(16) + 136);
        ctx->SetU64(31, 0x002E9C2C);
        ctx->SetS32(5, 2);
        sub_002BB530(ctx, ram);
        ctx->SetS32(2, 4980736);
        ctx->SetU64(3, ctx->GetU64(17) & 1);
        // 4980736 - 2192 = 0x004BF770 replaces the value stored at +132 on entry.
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        // Bit 0 of the saved argument 1 decides the final call. For example, a value of 3 calls
        // sub_003C0480 with the object pointer, and a value of 2 does not.
        var lowBitClear = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        if (!lowBitClear)
        {
            ctx->SetU64(31, 0x002E9C48);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Registers 16 and 17 and the return address are restored from the frame before it is
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002E9C60 @ 0x002E9C60 - 0x002E9CE4
    public static unsafe void sub_002E9C60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9C60, ctx, ram)) return;
        // Same 48-byte frame layout as sub_002E9B18, saving registers 16 and 17 and the return
        // address.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // sub_00344028 is called with 32 as argument 0. Its result in register 2 is kept in
        // register 17 for the rest of the routine and is also the value returned.
        ctx->SetS32(4, 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E9C7C);
        // Register 16 preserves argument 1 across sub_00344028 so it can be passed again as
        // argument 1 of sub_0047C808.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // Stores a zero byte, taken from register 0, at the address returned by sub_00344028
        // before any later call uses it.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(0));
        // 5046272 + 11696 = 0x004D2DB0 becomes argument 0 of sub_0047C808.
        ctx->SetS32(4, ctx->GetS32(4) + 11696);
        ctx->SetU64(31, 0x002E9C94);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        // A zero result from sub_0047C808 triggers sub_0047C954 with the block and 5046272 - 840 =
        // 0x004CFCB8 as arguments; a nonzero result skips it.
        var matched = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(5, 5046272);
        if (!matched)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002E9CA8);
            ctx->SetS32(5, ctx->GetS32(5) + -840);
            sub_0047C954(ctx, ram);
        }
        ctx->SetU64(31, 0x002E9CB0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_0047CA6C runs on the block in both cases.
        sub_0047CA6C(ctx, ram);
        // Register 2 is set to the block address after the last call, so it is the routine's
        // result whatever sub_0047CA6C left there.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
