/*
 * Runs one MIPS routine over a CpuContext register file and the ram byte array. By MIPS convention
 * the sub_ calls take their arguments in registers 4–9 and return in register 2. The routine takes
 * an object pointer in register 4, keeps it in register 30, and sets up stack-frame buffers
 * through the sub_ helpers. It returns 0 in register 2 when an early lookup or count check stops
 * it, and 1 when the full work runs. The full work walks a range of entries and, for each accepted
 * entry, a chain of kind values. Each kind becomes small slot codes, and each slot may produce a
 * key that is counted in an 8-byte-per-entry table at object+452. Values that must survive calls
 * are spilled to fixed stack offsets. Registers 16–23, 30 and 31 are saved on entry and restored
 * before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x0016C450
    public static unsafe void sub_0016C450(CpuContext* ctx, byte* ram)
    {
        // Entry: addiu $29, $29, -496
        if (RuntimeDispatcher.CheckEntry(0x0016C450, ctx, ram)) return;

        // Reserves a 496-byte frame. Every stack offset below, from 0 to 480, is relative to this
        // lowered register 29, and the add of 496 just before OnReturn must stay paired with it.
        ctx->SetS32(29, ctx->GetS32(29) + -496);
        // Registers 16–23 and 30 are callee-saved under the MIPS calling convention, and this
        // routine overwrites every one of them. Their full 128-bit contents are stored here and
        // reloaded from the same slots at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480, ctx->GetVec(16));
        // Register 5 gets the frame base, SP+0, where the three object words are copied below. It
        // is the second argument to sub_002489D0.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352, ctx->GetVec(30));
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 464, ctx->GetVec(17));
        // The incoming first argument, the object pointer, moves to register 30 so it survives the
        // many calls. Every object field offset, from +396 to +532, is added to it.
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448, ctx->GetVec(18));
        // Registers 16 and 4 both point at the SP+16 buffer. It is the first argument to
        // sub_002489D0 and sub_001542A8, and sub_00248BE0 releases it with 2 on both exits.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368, ctx->GetVec(23));
        // Register 31 is saved as 64 bits because every call below overwrites it with a return
        // address. It is reloaded from SP+336 just before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 336, ctx->GetU64(31));
        // Object words +400, +396 and +404 pass as raw bits through FPU registers 2, 1 and 0. They
        // are stored at SP+0, SP+4 and SP+8, so the stack copy is in the order 400, 396, 404.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 400));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 396));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 404));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
        // Before each call, register 31 gets the return address a MIPS jump-and-link would leave.
        // The callee then runs as a plain C# method call.
        ctx->SetU64(31, 0x0016C4A8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
        sub_002489D0(ctx, ram);
        ctx->SetU64(31, 0x0016C4B0);
        // Register 4 is set again to the SP+16 buffer because sub_002489D0 may have changed
        // argument registers.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001542A8(ctx, ram);
        // The sub_001542A8 result is spilled to SP+288. It is later compared with the 16-bit field
        // at +8 of the records that sub_001B9498 returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288, ctx->GetU32(2));
        // Both globals are read at the 32-bit base 5308416 plus large unsigned offsets. The uint
        // addition wraps modulo 2^32, so each offset acts as a displacement below the base. The
        // first global goes to SP+292 and the second to SP+296, and both are reused as arguments
        // many times.
        ctx->SetS32(3, 5308416);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944416));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944408));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 292, ctx->GetU32(3));
        // A zero second global leaves path at 0, skipping every lookup.
        bool ownerIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 296, ctx->GetU32(2));

        // 0 = abort, 1 = adjust count first, 2 = proceed directly
        int path = 0;
        if (!ownerIsNull)
        {
            // sub_001DFEA0 gets the second global and the SP+288 value. A zero return leaves path
            // at 0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296));
            ctx->SetU64(31, 0x0016C4DC);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288));
            sub_001DFEA0(ctx, ram);
            bool lookupFailed = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is loaded before the test but used only on success. There 19760 is added
            // to form the first argument of sub_0034AB58 and the base of the word read at +1032.
            ctx->SetS32(16, 5308416);
            if (!lookupFailed)
            {
                // The second argument to sub_0034AB58 is the object's word at +440.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 440));
                ctx->SetS32(16, ctx->GetS32(16) + 19760);
                // The lookup result plus 12 is spilled to SP+300. That address holds a begin/end
                // word pair, which the entry loop reads at +0 and +4.
                ctx->SetS32(2, ctx->GetS32(2) + 12);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0016C4FC);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 300, ctx->GetU32(2));
                sub_0034AB58(ctx, ram);
                // The sub_0034AB58 result is kept at SP+304 and compared with each slot's key. A
                // key equal to it skips that slot's table work.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304, ctx->GetU32(2));
                // Register 4 becomes a go-ahead flag of 1 in two cases: the word at
                // base+19760+1032 is non-zero, or that word is zero and object+444 equals -1.
                // Otherwise it stays 0 and the count test decides.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1032));
                bool globalSet = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (globalSet)
                {
                    ctx->SetS32(4, 1);
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 444));
                    ctx->SetS32(2, -1);
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(4, 1);
                    }
                }

                // With the flag set, register 4 is reloaded with the first global, which is the
                // argument sub_001E4848 receives, and the count adjustment is skipped.
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 292));
                    path = 2;
                }
                else
                {
                    // Object+444 and +448 are copied into registers 5 and 6 so path 1 can subtract
                    // them later. Example: +444 = 10 and +448 = 4 are not below the limit, so path
                    // 1 is taken; +444 = 3 and +448 = 4 fall through to the bit test.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 444));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 448));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                    bool notBelowLimit = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    if (notBelowLimit)
                    {
                        path = 1;
                    }
                    else
                    {
                        // When +444 is below +448, only bit 3 (mask 8) of object+436 lets the
                        // routine continue. With that bit clear, path stays 0 and the routine
                        // returns 0.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 436));
                        ctx->SetU64(2, ctx->GetU64(2) & 8);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            path = 1;
                        }
                    }
                }
            }
        }

        // Path 0 releases the SP+16 buffer through sub_00248BE0 with 2 and clears register 2, so
        // the caller sees 0.
        if (path == 0)
        {
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x0016C55C);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            if (path == 1)
            {
                // Path 1 is reached only with register 4 still zero from the go-ahead test, so the
                // block below runs. Register 4 is first reloaded with the first global for
                // sub_001E4848.
                bool argSet = ctx->GetU64(4) != ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 292));
                if (!argSet)
                {
                    // If bit 3 of object+436 is set, object+444 is cleared. Otherwise it becomes
                    // +444 minus +448, using registers 5 and 6. Example: 10 and 4 store 6. The
                    // subtraction is done before the branch, and only the clear arm ignores it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 436));
                    ctx->SetU64(2, ctx->GetU64(2) & 8);
                    bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
                    if (!flagClear)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 444, ctx->GetU32(0));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 444, ctx->GetU32(2));
                    }
                    // Register 4 is read again from SP+292 after the adjustment; it is the first
                    // argument to sub_001E4848.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 292));
                }
            }

            // sub_001E4848 receives the first global and zero.
            ctx->SetU64(31, 0x0016C594);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001E4848(ctx, ram);
            // sub_0047C480 gets object+512, zero and 24. The same call shape is used later on the
            // SP+112 slot array with 8.
            ctx->SetS32(4, ctx->GetS32(30) + 512);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0016C5A4);
            ctx->SetS32(6, 24);
            sub_0047C480(ctx, ram);
            // Register 16 walks from the begin word to the end word of the pair at the SP+300
            // address. Equal words mean no entries, and the whole loop is skipped.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 300));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            bool listEmpty = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(29) + 32);
            if (!listEmpty)
            {
                // The addresses SP+32 and SP+48 are spilled to SP+308 and SP+312. Later passes
                // reload them after calls change the argument registers.
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 308, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 312, ctx->GetU32(4));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 308));
                bool moreEntries;
                do
                {
                    // Each pass hands the current entry pointer to sub_00248AD0 for the SP+32
                    // buffer and advances register 16 by 3. The advanced pointer is saved at
                    // SP+324 because register 16 is reused for SP+144 and SP+208 inside the slot
                    // loop.
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0016C5D4);
                    ctx->SetS32(16, ctx->GetS32(16) + 3);
                    sub_00248AD0(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 292));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 308));
                    ctx->SetU64(31, 0x0016C5E4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 324, ctx->GetU32(16));
                    // sub_001E46F0 checks the first global against the SP+32 buffer. A zero result
                    // skips all item work for this entry, but SP+32 is still released below.
                    sub_001E46F0(ctx, ram);
                    bool entryRejected = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 312));
                    if (!entryRejected)
                    {
                        // Register 19 counts slot words written into the array at SP+112, whose
                        // address register 23 holds. It starts at 0 for each accepted entry.
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 292));
                        ctx->SetU64(31, 0x0016C5FC);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 308));
                        // sub_001C5470 is called with SP+48, the first global and SP+32. The same
                        // call shape repeats per slot with SP+144 and a freshly read first global.
                        sub_001C5470(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 112);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0016C60C);
                        ctx->SetS32(6, 8);
                        // sub_0047C480 gets the slot array at SP+112, zero and 8 before any slot
                        // is written.
                        sub_0047C480(ctx, ram);
                        ctx->SetU64(31, 0x0016C614);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 312));
                        // sub_001E2FC8 on SP+48 yields the first kind value in register 21, and
                        // zero means no items. Register 21 is callee-saved, so the kind survives
                        // the inner calls; sub_001E3030 replaces it at the end of each item pass.
                        sub_001E2FC8(ctx, ram);
                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                        bool noItem = ctx->GetU64(21) == ctx->GetU64(0);
                        ctx->SetS32(23, ctx->GetS32(29) + 112);
                        if (!noItem)
                        {
                            // SP+128 is a per-item buffer, and its address is spilled to SP+316
                            // for reloads.
                            ctx->SetS32(6, ctx->GetS32(29) + 128);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 316, ctx->GetU32(6));
                            ctx->SetS32(2, 16);
                            bool moreItems;
                            do
                            {
                                // Kinds 16 and 32 go through the pair lookup. Any other kind
                                // zeroes the first two slot words, sets the count to 1 and the
                                // index to 0. The slot loop then runs once and skips only the
                                // sub_001E3100 call for the zero code.
                                bool isKind16 = ctx->GetU64(21) == ctx->GetU64(2);
                                ctx->SetS32(2, 32);
                                if (!isKind16 && !(ctx->GetU64(21) == ctx->GetU64(2)))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetU32(0));
                                    ctx->SetS32(19, 1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU32(0));
                                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                else
                                {
                                    // sub_00248AD0 is called with SP+128 and SP+32. Then
                                    // sub_001B9498 gets the second global, SP+128 and four output
                                    // addresses, SP+272 through SP+284. Only SP+272 and SP+276 are
                                    // zeroed beforehand.
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 316));
                                    ctx->SetU64(31, 0x0016C64C);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 308));
                                    sub_00248AD0(ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 316));
                                    ctx->SetS32(6, ctx->GetS32(29) + 272);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296));
                                    ctx->SetS32(7, ctx->GetS32(29) + 276);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272, ctx->GetU32(0));
                                    ctx->SetS32(8, ctx->GetS32(29) + 280);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276, ctx->GetU32(0));
                                    ctx->SetU64(31, 0x0016C670);
                                    ctx->SetS32(9, ctx->GetS32(29) + 284);
                                    sub_001B9498(ctx, ram);
                                    // A zero sub_001B9498 result takes the fallback that writes
                                    // two fixed slot codes by kind.
                                    bool pairMissing = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 316));
                                    bool argReady = false;
                                    if (!pairMissing)
                                    {
                                        // The first output at SP+272 is a record pointer. Its
                                        // 16-bit field at +8 is compared with the SP+288 value,
                                        // and only a match lets the side word at SP+280 add a
                                        // slot.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272));
                                        bool firstIsNull = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288));
                                        bool secondLoaded = false;
                                        if (!firstIsNull)
                                        {
                                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                                            bool otherOwner = ctx->GetU64(2) != ctx->GetU64(3);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276));
                                            if (otherOwner)
                                            {
                                                secondLoaded = true;
                                            }
                                            else
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280));
                                                // For the first record the side word maps to a code,
                                                // traced through register 3: side 3 writes 1, and
                                                // side 1 writes 3 because register 3 still holds 3.
                                                // Side 4 writes 2, and side 2 writes 4 because
                                                // register 3 was set to 4. Any other side writes
                                                // nothing.
                                                ctx->SetS32(3, 3);
                                                bool notSide3 = ctx->GetU64(2) != ctx->GetU64(3);
                                                ctx->SetS32(6, 1);
                                                if (!notSide3)
                                                {
                                                    // Each write goes to SP+112 plus 4 times register
                                                    // 19, and register 19 then increments, so slots fill
                                                    // in order. Example: a count of 1 writes SP+116 and
                                                    // leaves the count at 2.
                                                    ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                                                    ctx->SetS32(4, 1);
                                                    ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(2));
                                                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                                                }
                                                else
                                                {
                                                    bool writeFirstSlot = true;
                                                    if (ctx->GetU64(2) == ctx->GetU64(6))
                                                    {
                                                        ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                                                    }
                                                    else
                                                    {
                                                        ctx->SetS32(3, 4);
                                                        bool notSide4 = ctx->GetU64(2) != ctx->GetU64(3);
                                                        ctx->SetS32(4, 2);
                                                        if (!notSide4)
                                                        {
                                                            ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                                                            ctx->SetS32(3, 2);
                                                        }
                                                        else if (ctx->GetU64(2) != ctx->GetU64(4))
                                                        {
                                                            // An unrecognised side adds no slot. Register 3
                                                            // already holds the second output, so the reload
                                                            // below is skipped.
                                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276));
                                                            writeFirstSlot = false;
                                                            secondLoaded = true;
                                                        }
                                                        else
                                                        {
                                                            ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                                                        }
                                                    }
                                                    if (writeFirstSlot)
                                                    {
                                                        ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(2));
                                                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                                                    }
                                                }
                                            }
                                        }
                                        // Paths that have not yet loaded the second output read it
                                        // here from SP+276. These are a null first record and a
                                        // first record that wrote a slot.
                                        if (!secondLoaded)
                                        {
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276));
                                        }

                                        // The second record adds a slot only if it is non-null,
                                        // differs from the first pointer, and its +8 field matches
                                        // the SP+288 value. Its side word is SP+284, with the same
                                        // mapping: 3 writes 1, 1 writes 3, 4 writes 2, 2 writes 4.
                                        bool secondIsNull = ctx->GetU64(3) == ctx->GetU64(0);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272));
                                        if (!secondIsNull)
                                        {
                                            bool sameAsFirst = ctx->GetU64(3) == ctx->GetU64(2);
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288));
                                            if (!sameAsFirst)
                                            {
                                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
                                                bool otherOwner = ctx->GetU64(2) != ctx->GetU64(6);
                                                // Register 4 is set to SP+128 on the exits that set
                                                // argReady, and the argReady test below sets it on
                                                // every other exit. In both cases sub_00248BE0 then
                                                // releases the item buffer.
                                                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                                                if (otherOwner)
                                                {
                                                    argReady = true;
                                                }
                                                else
                                                {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 284));
                                                    ctx->SetS32(3, 3);
                                                    bool notSide3 = ctx->GetU64(2) != ctx->GetU64(3);
                                                    ctx->SetS32(4, 1);
                                                    bool writeSecondSlot = true;
                                                    if (!notSide3)
                                                    {
                                                        ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                                                        ctx->SetS32(3, 1);
                                                    }
                                                    else if (ctx->GetU64(2) == ctx->GetU64(4))
                                                    {
                                                        ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                                                    }
                                                    else
                                                    {
                                                        ctx->SetS32(3, 4);
                                                        bool notSide4 = ctx->GetU64(2) != ctx->GetU64(3);
                                                        ctx->SetS32(4, 2);
                                                        if (!notSide4)
                                                        {
                                                            ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                                                            // Side 4 writes code 2 from register 6 directly and
                                                            // clears writeSecondSlot so the shared write below
                                                            // does not repeat it.
                                                            ctx->SetS32(6, 2);
                                                            ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(2));
                                                            ctx->SetS32(19, ctx->GetS32(19) + 1);
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(6));
                                                            writeSecondSlot = false;
                                                        }
                                                        else
                                                        {
                                                            bool notSide2 = ctx->GetU64(2) != ctx->GetU64(4);
                                                            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                                                            if (notSide2)
                                                            {
                                                                argReady = true;
                                                                writeSecondSlot = false;
                                                            }
                                                            else
                                                            {
                                                                ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                                                            }
                                                        }
                                                    }
                                                    if (writeSecondSlot)
                                                    {
                                                        ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(2));
                                                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // This fallback runs when no pair was found. Kind 16
                                        // appends codes 2 then 4; kind 32 appends 3 then 1. The
                                        // two codes go to slots register 19 and register 19 + 1,
                                        // and the count rises by 2. Example: count 0 with kind 16
                                        // gives SP+112 = 2, SP+116 = 4 and a count of 2.
                                        ctx->SetS32(6, 16);
                                        bool notKind16 = ctx->GetU64(21) != ctx->GetU64(6);
                                        ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                                        if (!notKind16)
                                        {
                                            ctx->SetS32(6, 2);
                                            ctx->SetS32(19, ctx->GetS32(19) + 1);
                                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(29));
                                            ctx->SetS32(3, (int)ctx->GetU32(19) << 2);
                                            ctx->SetS32(2, ctx->GetS32(2) + 112);
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(29));
                                            ctx->SetS32(4, 4);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(6));
                                            ctx->SetS32(3, ctx->GetS32(3) + 112);
                                            ctx->SetS32(19, ctx->GetS32(19) + 1);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(4));
                                        }
                                        else
                                        {
                                            ctx->SetS32(4, 3);
                                            ctx->SetS32(19, ctx->GetS32(19) + 1);
                                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(29));
                                            ctx->SetS32(3, (int)ctx->GetU32(19) << 2);
                                            ctx->SetS32(2, ctx->GetS32(2) + 112);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(4));
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(29));
                                            ctx->SetS32(3, ctx->GetS32(3) + 112);
                                            ctx->SetS32(2, 1);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
                                            ctx->SetS32(19, ctx->GetS32(19) + 1);
                                        }
                                    }
                                    if (!argReady)
                                    {
                                        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                                    }
                                    // SP+128 is released with 2, and register 18, the slot index,
                                    // restarts at 0.
                                    ctx->SetU64(31, 0x0016C7E8);
                                    ctx->SetS32(5, 2);
                                    sub_00248BE0(ctx, ram);
                                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                }

                                // A slot count of zero or less skips the slot loop. Register 5 is
                                // set to the kind for sub_001E3030 either way.
                                bool noSlots = ctx->GetS64(19) <= 0L;
                                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                if (!noSlots)
                                {
                                    ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                                    bool moreSlots;
                                    do
                                    {
                                        // Register 17 holds the current slot's address. A non-zero
                                        // code is passed to sub_001E3100 with 0, and the result
                                        // replaces the code in place.
                                        ctx->SetS32(17, ctx->GetS32(23) + ctx->GetS32(2));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                        bool slotEmpty = ctx->GetU64(4) == ctx->GetU64(0);
                                        ctx->SetS32(3, 5308416);
                                        if (!slotEmpty)
                                        {
                                            ctx->SetU64(31, 0x0016C820);
                                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                            sub_001E3100(ctx, ram);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                                            ctx->SetS32(3, 5308416);
                                        }
                                        // For each slot, SP+144 is set up by sub_001C5470 from the
                                        // first global, reread into register 20, and the SP+32
                                        // buffer. The incremented slot index is spilled to SP+320
                                        // because register 18 then holds the key.
                                        ctx->SetS32(16, ctx->GetS32(29) + 144);
                                        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944416));
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 308));
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x0016C848);
                                        ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_001C5470(ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320, ctx->GetU32(18));
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x0016C85C);
                                        // sub_001E2C90 gets SP+144, the kind and the slot code,
                                        // and its result in register 18 is the key. A key equal to
                                        // the SP+304 value skips the table update for this slot.
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                        sub_001E2C90(ctx, ram);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304));
                                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                        bool isDefault = ctx->GetU64(18) == ctx->GetU64(4);
                                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                        if (!isDefault)
                                        {
                                            // A differing key goes through three calls in order.
                                            // sub_001E2D60 gets SP+144, the SP+304 value, the kind
                                            // and the slot code. sub_001E2AF0 gets SP+208 and
                                            // SP+144. sub_001C5910 gets the first global, SP+32
                                            // and SP+208.
                                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304));
                                            ctx->SetU64(31, 0x0016C87C);
                                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                            sub_001E2D60(ctx, ram);
                                            ctx->SetS32(16, ctx->GetS32(29) + 208);
                                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x0016C890);
                                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_001E2AF0(ctx, ram);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 308));
                                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x0016C8A0);
                                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_001C5910(ctx, ram);
                                            // A zero key stops here. Otherwise sub_001E2BA0 on
                                            // SP+144 and the kind must return non-zero before the
                                            // key is counted.
                                            bool keyIsNull = ctx->GetU64(18) == ctx->GetU64(0);
                                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                            if (!keyIsNull)
                                            {
                                                ctx->SetU64(31, 0x0016C8B0);
                                                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                                sub_001E2BA0(ctx, ram);
                                                bool notTracked = ctx->GetU64(2) == ctx->GetU64(0);
                                                // Register 4 points at the table header at
                                                // object+452: +0 is begin, +4 is end and +8 is the
                                                // limit. Each entry is 8 bytes, a key word followed
                                                // by a count word.
                                                ctx->SetS32(4, ctx->GetS32(30) + 452);
                                                if (!notTracked)
                                                {
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 452));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                                                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                                    // The entry count is (end − begin) >> 3. Example:
                                                    // begin 4096 and end 4120 give 24 >> 3 = 3 entries.
                                                    // A count of zero or less skips the scan.
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                                    ctx->SetS32(2, ctx->GetS32(2) >> 3);
                                                    bool tableEmpty = ctx->GetS64(2) <= 0L;
                                                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                                                    bool keyFound = false;
                                                    if (!tableEmpty)
                                                    {
                                                        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                                                        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                                                        bool keepScanning;
                                                        do
                                                        {
                                                            // Registers 3 and 6 advance together by 8 from
                                                            // begin, and register 8 counts checked entries
                                                            // against register 7. On a match, register 6 is left
                                                            // on the matching entry.
                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                            bool matches = ctx->GetU64(2) == ctx->GetU64(18);
                                                            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                                                            if (matches)
                                                            {
                                                                keyFound = true;
                                                                break;
                                                            }
                                                            ctx->SetS32(8, ctx->GetS32(8) + 1);
                                                            ctx->SetS32(6, ctx->GetS32(5) + 8);
                                                            ctx->SetU64(2, (ulong)(ctx->GetS64(8) < ctx->GetS64(7) ? 1 : 0));
                                                            keepScanning = ctx->GetU64(2) != ctx->GetU64(0);
                                                            ctx->SetS32(3, ctx->GetS32(3) + 8);
                                                        } while (keepScanning);
                                                    }
                                                    // A repeat key increments the entry's count word at
                                                    // +4 and sets register 9, so no append follows.
                                                    if (keyFound)
                                                    {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                                                        ctx->SetS32(9, 1);
                                                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(2));
                                                    }
                                                    if (ctx->GetU64(9) == ctx->GetU64(0))
                                                    {
                                                        // A new key is staged as the pair {key, 1} at SP+208
                                                        // and SP+212.
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, ctx->GetU32(18));
                                                        ctx->SetS32(6, 1);
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(6));
                                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                                                        // End and the limit word are compared unsigned. If
                                                        // there is room, end advances by 8 and the 8 staged
                                                        // bytes are copied to the old end with paired
                                                        // unaligned left/right 64-bit loads and stores. If
                                                        // there is no room, sub_001734D8 gets the table
                                                        // header, the old end and SP+208.
                                                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                                                        bool tableFull = ctx->GetU64(2) == ctx->GetU64(0);
                                                        ctx->SetS32(2, ctx->GetS32(5) + 8);
                                                        if (tableFull)
                                                        {
                                                            ctx->SetU64(31, 0x0016C960);
                                                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                                            sub_001734D8(ctx, ram);
                                                        }
                                                        else
                                                        {
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
                                                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 215);
                                                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 208);
                                                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
                                                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // SP+144 is released with 2 on every slot pass, whether or
                                        // not the key was recorded.
                                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x0016C96C);
                                        ctx->SetS32(5, 2);
                                        sub_001E2B20(ctx, ram);
                                        // The slot index is restored from SP+320, and the loop
                                        // repeats while it is below the count in register 19.
                                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320));
                                        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(19) ? 1 : 0));
                                        moreSlots = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                                    } while (moreSlots);
                                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                }
                                // sub_001E3030 on SP+48 and the current kind yields the next kind,
                                // and zero ends the item loop.
                                ctx->SetU64(31, 0x0016C988);
                                ctx->SetS32(4, ctx->GetS32(29) + 48);
                                sub_001E3030(ctx, ram);
                                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                                moreItems = ctx->GetU64(21) != ctx->GetU64(0);
                                ctx->SetS32(2, 16);
                            } while (moreItems);
                        }
                        // SP+48 is released here only for accepted entries. SP+32 is released
                        // below for every entry.
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        ctx->SetU64(31, 0x0016C9A0);
                        ctx->SetS32(5, 2);
                        sub_001E2B20(ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 308));
                    ctx->SetU64(31, 0x0016C9AC);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    // The end word is reread on each pass and compared for equality with the
                    // advanced pointer from SP+324. The loop stops only when they are equal.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 300));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 324));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    moreEntries = ctx->GetU64(16) != ctx->GetU64(2);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 308));
                } while (moreEntries);
            }

            // Bit 3 of object+436 picks the finish. When set, 400 is stored at object+512, and the
            // result of sub_0017B800 on the object and its table goes to +532. When clear, 401 and
            // a scaled distance are stored.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 436));
            ctx->SetU64(2, ctx->GetU64(2) & 8);
            bool modeFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 400);
            if (!modeFlagClear)
            {
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 512, ctx->GetU32(2));
                ctx->SetU64(31, 0x0016C9E0);
                ctx->SetS32(5, ctx->GetS32(30) + 452);
                sub_0017B800(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 532, ctx->GetU32(2));
            }
            else
            {
                // The distance is |object+444 − object+500|. The -1 < difference test keeps a
                // non-negative difference and otherwise takes the reversed subtraction. Example: 7
                // and 10 give -3, so register 5 becomes 3.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 444));
                ctx->SetS32(3, -1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 500));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 492));
                ctx->SetS32(5, ctx->GetS32(4) - ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(5) ? 1 : 0));
                bool noFactor = ctx->GetU64(6) == ctx->GetU64(0);
                if (ctx->GetU64(3) == 0UL)
                {
                    ctx->SetU64(5, ctx->GetU64(2));
                }
                // With a non-null pointer at object+492, the distance is multiplied by the word it
                // points to as a signed 64-bit product. HI and LO mirror a MIPS mult, and only the
                // low 32 bits go to +532. Example: 3 × 5 stores 15. A null pointer stores 0.
                if (!noFactor)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(4, (int)product);
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetS32(2, 401);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 532, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 512, ctx->GetU32(2));
            }

            // The closing calls are sub_001C64E8 with the first global and 0, then sub_0034B0D8
            // with base+19760, the same first argument sub_0034AB58 got. Last comes sub_001F5058
            // with a third global word.
            ctx->SetS32(6, 5308416);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0016CA38);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294944416));
            sub_001C64E8(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 0x0016CA44);
            ctx->SetS32(4, ctx->GetS32(2) + 19760);
            sub_0034B0D8(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 0x0016CA50);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436));
            sub_001F5058(ctx, ram);
            // The SP+16 buffer is released as on path 0, and register 2 is set to 1 as the result.
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x0016CA5C);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetS32(2, 1);
        }

        // The callee-saved registers and the return address are reloaded from the offsets used on
        // entry. Register 29 is then raised by 496 to drop the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 480));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 336));
        ctx->SetS32(29, ctx->GetS32(29) + 496);

        // Control returns through RuntimeDispatcher with the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
