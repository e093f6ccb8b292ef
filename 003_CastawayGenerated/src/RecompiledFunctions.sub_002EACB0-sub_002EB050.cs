/*
 * Nine guest functions run against a shared CpuContext register file and a byte* view of guest
 * RAM. Arguments arrive in registers 4 to 9, results go back in register 2, and frames live on the
 * stack addressed by register 29. Each function first asks RuntimeDispatcher.CheckEntry whether to
 * skip its body, and ends by restoring register 31 and handing it to RuntimeDispatcher.OnReturn;
 * before every direct or indirect call, register 31 is loaded with the guest address the callee
 * will hand back the same way. sub_002EACB0 builds data into a pointer from sub_00344028, but only
 * when a word at +0x544 of its first argument is nonzero, and sub_002EAD98 and sub_002EADE0 clear
 * that same word before dispatching through a record reached from a global pointer. sub_002EAE28
 * sets a word and forwards to sub_00272378, and five near-identical functions call through an
 * 8-byte table entry chosen by a small descriptor.
 */
namespace Castaway.Generated;
using System.Runtime.CompilerServices;
using Castaway.Core;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_002EACB0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the whole body, frame setup included, is
        // skipped, so nothing here touches registers or memory in that case.
        if (RuntimeDispatcher.CheckEntry(0x002EACB0, ctx, ram)) return;
        // Opens a 0x40-byte frame: register 31 goes at +0x0, and registers 18, 17 and 16 go at
        // +0x10, +0x20 and +0x30 as full 128-bit values, so their whole contents come back at
        // exit.
        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(18));
        // Register 16 keeps the first argument and register 18 the second, because registers 4 and
        // 5 are reused for call arguments; adding register 0, the MIPS zero register, makes a
        // plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        // Register 31 gets the guest address after the call so the callee's OnReturn receives it;
        // 0x2000 in register 4 is the argument to sub_00344028.
        ctx->SetU64(31, 0x002EACD4);
        ctx->SetS32(4, 0x2000);
        sub_00344028(ctx, ram);
        // The returned pointer moves to register 17 before register 2 is reused, and a zero
        // halfword is written at its start; when the +0x544 word is zero, this pointer is returned
        // as is.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 0x0, (ushort)ctx->GetU32(0));
        // The word at first argument + 0x544 picks the path, and it is the word sub_002EAD98 and
        // sub_002EADE0 set to zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x544));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Register 4 ends as 0x4D0000 + 0x3040 = 0x4D3040, with the second argument in
            // register 5; a zero result from sub_0047C808 takes the first branch.
            ctx->SetS32(4, 0x4D0000);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002EACFC);
            ctx->SetS32(4, ctx->GetS32(4) + 0x3040);
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, 0x4D0000);
                // On that zero result, sub_003DFCA0 gets the register 17 pointer in register 4 and
                // first argument + 0x340 in register 5.
                ctx->SetS32(5, ctx->GetS32(16) + 0x340);
                ctx->SetU64(31, 0x002EAD10);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
            }
            else
            {
                // Otherwise a second test runs with 0x4D3050, and a zero result passes the word
                // stored at first argument + 0x138 instead; nonzero results from both tests add
                // nothing here.
                ctx->SetS32(4, 0x4D0000);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002EAD24);
                ctx->SetS32(4, ctx->GetS32(4) + 0x3050);
                sub_0047C808(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x138));
                    ctx->SetU64(31, 0x002EAD38);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);
                }
            }
            // Whichever branch ran, the register 17 pointer then goes through sub_003DFC40,
            // sub_002753B8 and sub_003DFC40 twice, in this order.
            ctx->SetU64(31, 0x002EAD40);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x002EAD48);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002753B8(ctx, ram);
            ctx->SetU64(31, 0x002EAD50);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x002EAD58);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            // Register 2 here is the value returned by the last sub_003DFC40 call; plus one, then
            // doubled, it is passed to sub_00344028, e.g. 10 gives (10 + 1) << 1 = 22.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 0x002EAD64);
            ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
            sub_00344028(ctx, ram);
            // The new pointer is kept in register 16, whose entry value is already saved;
            // sub_003DFCA0 receives it in register 4 with the first pointer in register 5, then
            // sub_00344060 is called with the first pointer.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002EAD74);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(31, 0x002EAD7C);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00344060(ctx, ram);
            // The second pointer, not the first, becomes the return value on this path.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }
        // Reloads the saved registers from the same offsets the prologue used, then releases the
        // 0x40 bytes before register 31 goes to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_002EAD98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EAD98, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        // The word at first argument + 0x550 gates the call and is also passed on in register 5;
        // when it is zero, nothing is written or called and register 2 is left holding 0x510000
        // from the next line.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x550));
        bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 0x510000);
        if (!isZero)
        {
            // Clears the +0x544 word that sub_002EACB0 tests, before the indirect call runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x544, ctx->GetU32(0));
            ctx->SetS32(6, 0x4D0000);
            // Register 7 is the pointer stored at 0x510000 + 0x4F10 = 0x514F10; the record named
            // by its +0x84 word supplies a signed 16-bit offset at +0x10 and a target address at
            // +0x14.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4F10));
            ctx->SetS32(6, ctx->GetS32(6) + 0x880);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x84));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x10));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14));
            uint jt = ctx->GetU32(3);
            ctx->SetU64(31, 0x002EADD0);
            // The callee gets register 7 plus that offset in register 4, the +0x550 word in
            // register 5 and 0x4D0880 in register 6; e.g. an offset of -8 passes register 7 minus
            // 8.
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jt, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_002EADE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EADE0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        // Same steps as sub_002EAD98, except that register 6 carries 0x4D3158 into the indirect
        // call and the return address differs.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x550));
        bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 0x510000);
        if (!isZero)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x544, ctx->GetU32(0));
            ctx->SetS32(6, 0x4D0000);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4F10));
            ctx->SetS32(6, ctx->GetS32(6) + 0x3158);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x84));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x10));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14));
            uint jt = ctx->GetU32(3);
            ctx->SetU64(31, 0x002EAE18);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jt, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_002EAE28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EAE28, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        // The value 1 is stored at first argument + 0x124 before register 4 is advanced, so it
        // lands at the unadjusted pointer.
        ctx->SetS32(2, 0x1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        // Builds the arguments for sub_00272378: register 4 = first argument + 0x90, 5 = 0x4D3160,
        // 6 = 0x4D3168, 7 = 0, 8 = 1 and 9 = 0x4D0000 - 0x220 = 0x4CFDE0.
        ctx->SetS32(5, 0x4D0000);
        ctx->SetS32(6, 0x4D0000);
        ctx->SetS32(9, 0x4D0000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x124, ctx->GetU32(2));
        ctx->SetS32(5, ctx->GetS32(5) + 0x3160);
        ctx->SetS32(4, ctx->GetS32(4) + 0x90);
        ctx->SetS32(6, ctx->GetS32(6) + 0x3168);
        ctx->SetS32(9, ctx->GetS32(9) + -0x220);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EAE60);
        ctx->SetS32(8, 0x1);
        sub_00272378(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_002EAE70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EAE70, ctx, ram)) return;
        // The 0x20-byte frame keeps register 31 at +0x10 and uses +0x0 to +0x7 as scratch for one
        // copied table entry.
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        // Copies the descriptor pointer out of register 4, which is overwritten twice before the
        // call. The descriptor holds a signed halfword adjustment at +0, a signed halfword index
        // at +2, a halfword at +4 that overlaps the word at +4, and a base pointer at +8.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
        // A negative index skips the table: the descriptor's +4 word is then the target, and the
        // +0 halfword alone adjusts the base.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x2));
        bool isNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8));
        if (!isNegative) // bgez
        {
            // For an index of zero or more, the word at base + the +4 halfword is the table
            // address, and register 3 becomes table + index * 8.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x4));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 0x3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Adding 0xFFFFFFFF and 0xFFFFFFF8 wraps to -1 and -8, so the unaligned pair reads the
            // 8 bytes at table + (index - 1) * 8; index 1 reads the entry at the table start, and
            // index 3 reads table + 16.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            // Stores the entry to stack scratch so its parts can be read separately; its word at
            // +4 becomes the call target.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4));
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x0));
        if (ctx->GetS64(7) >= 0) // bgez
        {
            // The entry's signed halfword at +0 is added to the descriptor's +0 adjustment; e.g. 8
            // and -4 give 4, so register 4 becomes base + 4.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        // Register 5 reaches the callee just as the caller passed it; registers 6 to 8 still hold
        // the descriptor copy, the index and the base.
        uint jt = ctx->GetU32(3);
        ctx->SetU64(31, 0x002EAED8);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jt, ctx, ram);
        // Register 31 is reloaded from +0x10 because the value set for the indirect call replaced
        // the caller's.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_002EAEE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EAEE8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        // Same dispatch as sub_002EAE70, but the descriptor, index and base sit in registers 7 to
        // 9, so the callee also receives the caller's registers 5 and 6 unchanged.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0x2));
        bool isNegative = ctx->GetS64(8) < 0;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x8));
        if (!isNegative) // bgez
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0x4));
            ctx->SetS32(3, (int)ctx->GetU32(8) << 0x3);
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4));
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0x0));
        if (ctx->GetS64(8) >= 0) // bgez
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint jt = ctx->GetU32(3);
        ctx->SetU64(31, 0x002EAF50);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jt, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_002EAF60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EAF60, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        // Identical to sub_002EAE70 apart from the return address placed in register 31 before the
        // indirect call.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x2));
        bool isNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8));
        if (!isNegative) // bgez
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x4));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 0x3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4));
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x0));
        if (ctx->GetS64(7) >= 0) // bgez
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint jt = ctx->GetU32(3);
        ctx->SetU64(31, 0x002EAFC8);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jt, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_002EAFD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EAFD8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        // Same dispatch, but the descriptor copy, index and base use registers 5 to 7, so the
        // callee gets the descriptor pointer in register 5 instead of the caller's value.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x2));
        bool isNegative = ctx->GetS64(6) < 0;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8));
        if (!isNegative) // bgez
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4));
            ctx->SetS32(3, (int)ctx->GetU32(6) << 0x3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4));
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x0));
        if (ctx->GetS64(6) >= 0) // bgez
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint jt = ctx->GetU32(3);
        ctx->SetU64(31, 0x002EB040);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jt, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_002EB050(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EB050, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        // Identical to sub_002EAE70 apart from the return address 0x002EB0B8 set before the
        // indirect call.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x2));
        bool isNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8));
        if (!isNegative) // bgez
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x4));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 0x3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4));
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x0));
        if (ctx->GetS64(7) >= 0) // bgez
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint jt = ctx->GetU32(3);
        ctx->SetU64(31, 0x002EB0B8);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jt, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
