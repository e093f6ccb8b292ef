/*
 * Three routines work on a CpuContext register file and a flat RAM byte array, and they follow the
 * register convention the code itself shows: r29 is the stack pointer, r31 the return address,
 * r4–r7 carry arguments, r2 carries the result and r0 is used as zero. Registers 16 and up that a
 * routine uses are saved in its frame and restored before RuntimeDispatcher.OnReturn. sub_001E9000
 * and sub_001E91C0 turn a small selector (1, 2 or 3) into a value and pass it, with the word at
 * (81 << 16) - 22884, to sub_0021D8E8. They then chain RuntimeDispatcher.CallIndirect calls
 * through tables of (signed 16-bit offset, code address) pairs reached from object pointers, and
 * treat -1, null or zero from a step as failure. sub_001E91C0 tries up to three selectors taken
 * from a copied 12-byte block and stops at the first that succeeds. sub_001E9330 stores the
 * results of a series of calls in fields of the object passed in r4 and in globals, initializes
 * two fresh blocks and returns 1.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from 0x001E9000 to 0x001E91C0 (448 bytes)
    /// </summary>
    public static unsafe void sub_001E9000(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method exits at once, before r29 or any register is
        // changed, so that path needs no restore.
        if (RuntimeDispatcher.CheckEntry(0x001E9000, ctx, ram)) return;
        // Reserves a 128-byte frame. Registers 16–20 are saved as 128-bit values at sp+48..sp+112
        // and the incoming r31 at sp+32, because every call below overwrites r31 and the epilogue
        // reloads all of them.
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + (int)(-128)));
        // This shift and the arithmetic right shift by 16 a few lines down sign-extend the low 16
        // bits of argument r6; for r6 = 0x0001FFFF the left shift gives 0xFFFF0000 and the right
        // shift gives -1.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(18));
        // r3 starts as 0xFFFF0000 and the OR below makes it 0xFFFFFFFF, i.e. -1, the value kept
        // when the selector is not 1, 2 or 3.
        ctx->SetS32(3, unchecked((int)((uint)(int)((ushort)(65535)) << 16)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(19));
        ctx->SetS32(6, (int)(((int)ctx->GetS32(6)) >> (int)(16)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(20));
        // Arguments move into saved registers (r18 keeps r4, r20 keeps r5, r19 keeps r7) because
        // r4–r7 are reused for every call later.
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 112)), ctx->GetVec(16));
        ctx->SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(17));
        ctx->SetU64(19, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetU64(31));
        ctx->SetS32(2, (int)(0 + 2));
        bool isTwo = ctx->GetU64(6) == ctx->GetU64(2);
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 65535));
        // Selector 2: the word at offset 4 of the r18 object is a pointer, and r3 takes the word
        // at offset 4 of what it points to.
        if (isTwo)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 4))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 4))));
        }
        else
        {
            // r2 = 1 when the selector is below 3; once that test is taken, r2 is reused as the
            // constant 1 for the selector-1 comparison.
            ctx->SetU64(2, (ulong)(((long)ctx->GetS64(6) < (long)((long)3)) ? 1UL : 0UL));
            bool notLess = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(0 + 1));
            if (!notLess)
            {
                // Selector 1 reads r3 from the global at (73 << 16) + 10392; selector 0 and
                // negative selectors leave r3 at -1.
                bool isOne = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetS32(2, (int)((uint)(int)((ushort)(73)) << 16));
                if (isOne)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 10392))));
                }
            }
            else
            {
                // Selector 3 mirrors selector 2 but reads offset 8 instead of 4; selectors above 3
                // leave r3 at -1.
                ctx->SetS32(2, (int)(0 + 3));
                if (ctx->GetU64(6) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18) + 4))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 8))));
                }
            }
        }

        // r17 is built as -1 and kept across the calls below, both for this test and for checking
        // the result of the third indirect call.
        ctx->SetS32(17, unchecked((int)((uint)(int)((ushort)(65535)) << 16)));
        ctx->SetU64(17, (ulong)(ctx->GetU64(17) | 65535));
        bool isNone = ctx->GetU64(3) == ctx->GetU64(17);
        // r2 is cleared first so the method returns 0 when no value was selected.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!isNone)
        {
            ctx->SetS32(2, (int)((uint)(int)((ushort)(81)) << 16));
            // The selected value is passed to sub_0021D8E8 as its second argument, and its r2
            // result becomes the object pointer held in r16.
            ctx->SetU64(5, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(0 + 2003112));
            // The unchecked add of 4294944412 wraps modulo 2^32, so the address is (81 << 16) -
            // 22884, because 2^32 - 4294944412 = 22884.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294944412))));
            sub_0021D8E8(ctx, ram);
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            // r6 is built from the saved r20 and sign-extended after the null test, the same way
            // as the selector.
            ctx->SetS32(6, (int)ctx->GetU32(20) << 16);
            bool hasTarget = false;
            // A null r16 skips every indirect call, so hasTarget stays false and the method
            // returns 0.
            if (!isNull)
            {
                // The word at r16+12 points to a table whose entries are a signed 16-bit offset
                // followed by a code address. The offset is added to the object pointer to form
                // r4. Entry +144/+148 is called with r5 = 1112014848 | 16726, r6 = sign-extended
                // r20 and r7 = 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 12))));
                ctx->SetS32(5, 1112014848);
                ctx->SetS32(6, (int)(((int)ctx->GetS32(6)) >> (int)(16)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 144)))));
                ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 16726));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 148))));
                ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)(0 + 2003160));
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // A zero r2 from this call ends the chain, and the method returns 0.
                bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                if (!noResult)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 12))));
                    // A zeroed halfword at sp acts as an out-parameter: r6 = sp goes to entry
                    // +176/+180. The halfword is read back sign-extended into r16 afterwards, so
                    // it stays 0 if the callee leaves it alone.
                    Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(29))), (ushort)ctx->GetU32(0));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 176)))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 180))));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)(0 + 2003196));
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // The third call goes through the table at offset 0 of the r18 object (entry
                    // +48/+52), with r4 adjusted from r18 and r5 = the halfword just read.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18)))));
                    ctx->SetS32(16, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(29))))));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 48)))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 52))));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)(0 + 2003224));
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // A result equal to r17 (-1) means failure; any other value is passed on in
                    // r5.
                    hasTarget = !(ctx->GetU64(2) == ctx->GetU64(17));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                }
            }

            if (!hasTarget)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                // sub_0025C5B8 gets r4 = sp+16, r5 = the previous result and r6 = the out-halfword
                // masked to 16 bits, so -2 becomes 0xFFFE.
                ctx->SetU64(6, (ulong)(ctx->GetU64(16) & 65535));
                ctx->SetU64(31, (ulong)(0 + 2003252));
                ctx->SetS32(4, (int)((int)ctx->GetU32(29) + (int)(16)));
                sub_0025C5B8(ctx, ram);
                // If the word at the address in r19 (the saved fourth argument) is nonzero, it is
                // used directly as the object in r6.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19)))));
                bool proceed = true;
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19)))));
                }
                else
                {
                    // When that word is zero, entry +32/+36 of the table at offset 0 of
                    // sub_0025CB68's result is called with r6 = sp+16 and r7 = r19. The word at
                    // r19 is then tested again, and if it is still zero the method returns 0.
                    ctx->SetU64(31, (ulong)(0 + 2003272));
                    sub_0025CB68(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2)))));
                    ctx->SetS32(5, 736821248);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 9254));
                    ctx->SetS32(6, (int)((int)ctx->GetU32(29) + (int)(16)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 32)))));
                    ctx->SetU64(7, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 36))));
                    uint creator = ctx->GetU32(8);
                    ctx->SetU64(31, (ulong)(0 + 2003308));
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(creator, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19)))));
                    bool stillEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (stillEmpty)
                    {
                        proceed = false;
                    }
                    else
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19)))));
                    }
                }

                // The last call uses entry +40/+44 of the table at offset 0 of the r6 object, with
                // r5 = sp+16; its r2 is returned unchanged.
                if (proceed)
                {
                    ctx->SetS32(5, (int)((int)ctx->GetU32(29) + (int)(16)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6)))));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 40)))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 44))));
                    uint handler = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)(0 + 2003348));
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                }
            }
        }

        // Reloads registers 16–20 and r31 from the frame, then releases the 128 bytes and returns
        // through OnReturn with the restored r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 112))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 96))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 32)))));
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + (int)(128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x001E91C0 to 0x001E9330 (368 bytes)
    /// </summary>
    public static unsafe void sub_001E91C0(CpuContext* ctx, byte* ram)
    {
        // A true CheckEntry result returns before the 384-byte frame is reserved.
        if (RuntimeDispatcher.CheckEntry(0x001E91C0, ctx, ram)) return;
        // Frame layout: a 12-byte copy at sp..sp+11, areas starting at sp+16 and sp+24, an
        // out-halfword at sp+288, r31 at sp+304 and saved registers 16–19 at sp+320..sp+368.
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + (int)(-384)));
        ctx->SetS32(2, (int)((uint)(int)((ushort)(76)) << 16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 368)), ctx->GetVec(16));
        ctx->SetS32(6, (int)(0 + 260));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 336)), ctx->GetVec(18));
        // r16 keeps argument r5 only for the second setup call and is later reused for the lookup
        // result; r18 keeps argument r4, the object whose table is used in every pass.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 352)), ctx->GetVec(17));
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 320)), ctx->GetVec(19));
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + (int)(16)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 304)), ctx->GetU64(31));
        ctx->SetS32(5, (int)((int)ctx->GetU32(29) + (int)(24)));
        // r9 = (76 << 16) - 29080 is a global source. The left/right doubleword load and store
        // pairs copy its first 8 bytes to sp..sp+7 without needing alignment, and a word copy
        // moves bytes 8..11 to sp+8.
        ctx->SetS32(9, (int)((int)ctx->GetU32(2) + (int)(-29080)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ((uint)(ctx->GetU32(9) + 7)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ((uint)(ctx->GetU32(9))));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(9) + 8))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ((uint)(ctx->GetU32(29) + 7)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ((uint)(ctx->GetU32(29))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 8)), ctx->GetU32(7));
        // r19 counts passes from 0. sub_00262B80 gets r4 = sp+16, r5 = sp+24 and r6 = 260, then
        // sub_00262BE0 gets r4 = sp+16, r5 = the saved second argument and r6 = -1.
        ctx->SetU64(31, (ulong)(0 + 2003476));
        ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00262B80(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)((int)ctx->GetU32(29) + (int)(16)));
        ctx->SetU64(31, (ulong)(0 + 2003492));
        ctx->SetS32(6, -1);
        sub_00262BE0(ctx, ram);
        // r17 walks sp, sp+4 and sp+8, and only the halfword at the start of each 4-byte slot is
        // read as a selector.
        ctx->SetU64(17, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));

        bool found = false;
        bool more;
        // Each pass maps the selector to r5 (1 gives 256, 2 gives 4096, 3 gives 8192, and anything
        // else leaves 0) and calls entry +48/+52 of the r18 table. For example, selector 3 fails
        // the < 2 test and the 2 test, then matches 3 and passes 8192.
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(18)))));
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(17))))));
            ctx->SetS32(4, (int)(0 + 1));
            // r3 becomes r18 plus the entry's signed offset and is moved into r4 just before the
            // call.
            ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 48)))));
            ctx->SetS32(7, ctx->GetS32(2) + 48);
            bool isOne = ctx->GetU64(6) == ctx->GetU64(4);
            ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
            if (isOne)
            {
                ctx->SetS32(5, 256);
            }
            else
            {
                ctx->SetU64(2, (ulong)(((long)ctx->GetS64(6) < (long)((long)2)) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(0 + 2));
                    bool isTwo = ctx->GetU64(6) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)(0 + 3));
                    if (isTwo)
                    {
                        ctx->SetS32(5, 4096);
                    }
                    else if (ctx->GetU64(6) == ctx->GetU64(2))
                    {
                        ctx->SetS32(5, 8192);
                    }
                }
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(7) + 4))));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(0 + 2003592));
            ctx->SetU64(4, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, unchecked((int)((uint)(int)((ushort)(65535)) << 16)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 65535));
            // A -1 result skips the lookup and moves on to the next selector.
            bool isNone = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, (int)((uint)(int)((ushort)(81)) << 16));
            if (!isNone)
            {
                ctx->SetU64(31, (ulong)(0 + 2003620));
                // This is the same wrapped address as in sub_001E9000, (81 << 16) - 22884; r5
                // still holds the result of the table call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294944412))));
                sub_0021D8E8(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
                // The upper part of the r5 constant is set before the null test, and the OR with
                // 16726 inside the branch completes it.
                ctx->SetS32(5, 1112014848);
                if (!isNull)
                {
                    // Entry +136/+140 of the table at r16+12 is called with r6 = sp+16, the area
                    // filled by the setup calls, and r7 = 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 12))));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 16726));
                    ctx->SetS32(6, (int)((int)ctx->GetU32(29) + (int)(16)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 136)))));
                    ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 140))));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)(0 + 2003664));
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    bool noResult = ctx->GetU64(5) == ctx->GetU64(0);
                    // r6 = sp+288 is the out-halfword for the next call, and it is zeroed first so
                    // a callee that does not write it yields 0.
                    ctx->SetS32(6, (int)((int)ctx->GetU32(29) + (int)(288)));
                    if (!noResult)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 12))));
                        Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(29) + 288)), (ushort)ctx->GetU32(0));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 176)))));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 180))));
                        target = ctx->GetU32(3);
                        ctx->SetU64(31, (ulong)(0 + 2003700));
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // The sign-extended out-halfword becomes the result in r2, and the loop
                        // stops at the first selector whose lookup and both calls succeed.
                        ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(29) + 288)))));
                        found = true;
                        break;
                    }
                }
            }

            // After a failed pass the counter advances; the r19 < 3 test allows passes 0, 1 and 2,
            // and r17 moves 4 bytes to the next slot.
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            ctx->SetU64(2, (ulong)(((long)ctx->GetS64(19) < (long)((long)3)) ? 1UL : 0UL));
            more = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(17, ctx->GetS32(17) + 4);
        } while (more);

        // If no pass succeeded, the method returns 0.
        if (!found)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }

        // Reloads registers 16–19 and r31, then releases the 384-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 368))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 352))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 336))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 320))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 304)))));
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + (int)(384)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x001E9330
    /// </summary>
    public static unsafe void sub_001E9330(CpuContext* ctx, byte* ram)
    {
        // Exits early when CheckEntry returns true.
        if (RuntimeDispatcher.CheckEntry(0x001E9330, ctx, ram)) return;
        // 80-byte frame: r31 is saved at sp+16, and r18, r17 and r16 at sp+32, sp+48 and sp+64.
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + (int)(-80)));
        // sub_004127D8 gets r4 = (89 << 16) - 9800, r5 = (3123 << 16) | 56129, r6 = 0 and r7 = 0.
        // r17 keeps the incoming r4 object, whose words at +96, +92, +4 and +0 are filled below.
        ctx->SetS32(5, (int)((uint)(int)((ushort)(3123)) << 16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(17));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(16));
        ctx->SetS32(4, (int)((uint)(int)((ushort)(89)) << 16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 56129));
        ctx->SetU64(31, (ulong)(0 + 2003812));
        ctx->SetS32(4, (int)((int)ctx->GetU32(4) + (int)(-9800)));
        sub_004127D8(ctx, ram);
        // r16 first holds the global base 81 << 16. Its word at +1424 receives sub_001A3408's
        // result and is read back after two more calls, before r16 is overwritten with the block
        // pointer.
        ctx->SetS32(16, (int)((uint)(int)((ushort)(81)) << 16));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 96)), ctx->GetU32(2));
        ctx->SetU64(31, (ulong)(0 + 2003828));
        // sub_003C03B0 is called with 4232, 56 and 8 in r4. The first result goes on to
        // sub_001A3408, and the other two are used as pointers to blocks that are written to.
        ctx->SetS32(4, (int)(0 + 4232));
        sub_003C03B0(ctx, ram);
        // r18 = 1 survives the calls and is stored three times: at word 0 of the 8-byte block, at
        // r17+0 and at the global (73 << 16) + 9324.
        ctx->SetS32(18, (int)(0 + 1));
        ctx->SetU64(31, (ulong)(0 + 2003840));
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_001A3408(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0 + 2003852));
        // The global store happens before sub_001DB530 runs, and r4 passes the same value to it as
        // an argument.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 1424)), ctx->GetU32(2));
        sub_001DB530(ctx, ram);
        ctx->SetU64(31, (ulong)(0 + 2003860));
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_002469E0(ctx, ram);
        // sub_001DB508 receives the global re-read from memory and r5 = (36 << 16) + 26920.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 1424))));
        ctx->SetS32(5, (int)((uint)(int)((ushort)(36)) << 16));
        ctx->SetU64(31, (ulong)(0 + 2003876));
        ctx->SetS32(5, (int)((int)ctx->GetU32(5) + (int)(26920)));
        sub_001DB508(ctx, ram);
        ctx->SetU64(31, (ulong)(0 + 2003884));
        ctx->SetS32(4, (int)(0 + 56));
        sub_003C03B0(ctx, ram);
        // Initializes the block returned for 56: +20 = 1024, +28 = 2, and +0, +4, +8, +12, +16,
        // +24, +32, +36, +40, +48 = 0. +36 and +40 are written through r2 = r16 + 32, for example
        // r2 + 8 = r16 + 40.
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(0 + 2));
        ctx->SetS32(2, (int)(0 + 1024));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 28)), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 20)), ctx->GetU32(2));
        ctx->SetS32(2, (int)((int)ctx->GetU32(16) + (int)(32)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 12)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 24)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 32)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetU32(0));
        ctx->SetU64(31, (ulong)(0 + 2003952));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 48)), ctx->GetU32(0));
        // sub_0019E280's r2 is stored at block +52, and the block pointer itself at r17+92.
        sub_0019E280(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 92)), ctx->GetU32(16));
        ctx->SetS32(4, (int)(0 + 8));
        ctx->SetU64(31, (ulong)(0 + 2003968));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 52)), ctx->GetU32(2));
        // The 8-byte block's pointer goes to r17+4, and its word 0 is set to 1 and word 4 to 0
        // before it is passed to sub_001E5D60 in r4.
        sub_003C03B0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 4)), ctx->GetU32(2));
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2))), ctx->GetU32(18));
        ctx->SetU64(31, (ulong)(0 + 2003988));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4)), ctx->GetU32(0));
        sub_001E5D60(ctx, ram);
        // r17+0 and the global flag are both set to 1, and r2 = 1 is returned whatever the callees
        // returned.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))), ctx->GetU32(18));
        ctx->SetS32(2, (int)((uint)(int)((ushort)(73)) << 16));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 9324)), ctx->GetU32(18));
        // Reloads r16–r18 and r31, then releases the 80-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64))));
        ctx->SetS32(2, (int)(0 + 1));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)))));
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + (int)(80)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
