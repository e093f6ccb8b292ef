/*
 * Two routines work on a list of 4-byte object pointers owned by an object: the list's begin and
 * end words sit at offsets 176 and 180, and a limit word sits at 184. All work goes through
 * register reads and writes on the CPU state rather than C# locals. sub_00205250 picks an id:
 * either the one it is given, or the smallest positive value that no listed object reports through
 * its table slot at 168. It then has an entry built or fills one in, configures it through three
 * virtual calls, appends it and returns it in register 2, or returns 0 when a searched id exceeds
 * 32767. sub_002054F8 asks an object two virtual questions and then removes its first occurrence
 * from the same list, returning 0, or -1 when the object refuses or is absent. Both follow the
 * MIPS convention the code relies on: arguments in registers 4 to 6, the result in 2, the stack
 * pointer in 29 and the return address in 31.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_00205250
    public static unsafe void sub_00205250(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the whole body,
        // frame setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x00205250, ctx, ram)) return;
        // Opens a 160-byte frame: registers 16 to 22 go into 16-byte slots at offsets 48 to 144
        // and the return address goes at 32. Offset 16 is a scratch word that, on the building
        // path, ends up holding the entry this function returns.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        // Arguments move into saved registers because the virtual calls below overwrite registers
        // 4 to 6: register 21 keeps the owner (first argument), 18 the second argument and 20 the
        // requested id.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        // A negative id in the third argument triggers the search for a free id. Zero or any
        // positive value is used as given, with no range check.
        bool hasIndex = ctx->GetS64(20) >= 0;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        bool done = false;
        if (!hasIndex)
        {
            // Register 17 is the candidate id, starting at 1. Register 19 is the header address at
            // owner+176, whose +4 word is the end pointer, reloaded each pass because the calls
            // may change it.
            ctx->SetS32(17, 1);
            ctx->SetS32(19, ctx->GetS32(21) + 176);
            while (true)
            {
                // Each candidate restarts the scan from the first element, so the search is
                // quadratic in the list length.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 176));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                if (((ctx->GetU64(16) == ctx->GetU64(2))))
                {
                    // Register 4 doubles as the found flag: zero means no element reported the
                    // candidate, and an empty list makes candidate 1 free at once.
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    bool matched = false;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    while (true)
                    {
                        // Virtual call pattern: the element's first word is its table. The signed
                        // 16-bit word at table+168 is added to the element pointer to form the
                        // this value in register 4. The word at table+172 is the target that
                        // RuntimeDispatcher.CallIndirect runs after register 31 is set to the
                        // continuation address.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172));
                        {
                            uint ct = ctx->GetU32(2);
                            ctx->SetU64(31, 0x002052bc);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
                            RuntimeDispatcher.CallIndirect(ct, ctx, ram);
                        }
                        // When the element's result equals the candidate, the element pointer is
                        // reloaded into register 4 to mark the candidate as used.
                        if (((ctx->GetU64(2) == ctx->GetU64(17))))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            matched = true;
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                        if (((ctx->GetU64(16) == ctx->GetU64(2))))
                        {
                            break;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    if (!matched)
                    {
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
                // Example: if the elements report 1, 2 and 4, candidates 1 and 2 match, 3 matches
                // none, and register 20 becomes 3.
                if (((ctx->GetU64(4) == ctx->GetU64(0))))
                {
                    ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
                    break;
                }
                ctx->SetS32(17, ctx->GetS32(17) + 1);
            }
            // A searched id above 32767 makes the function return 0 in register 2 without building
            // or inserting an entry.
            ctx->SetS32(2, 32767);
            ctx->SetU64(2, (long)ctx->GetS64(2) < (long)ctx->GetS64(20) ? 1UL : 0UL);
            done = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        if (!done)
        {
            // A second pass over the same list computes in register 22 one more than the largest
            // value any element returns from its slot at table+200, with a floor of 1.
            ctx->SetS32(2, ctx->GetS32(21) + 176);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 176));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            bool listEmpty = ctx->GetU64(16) == ctx->GetU64(3);
            ctx->SetS32(22, 1);
            if (!listEmpty)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204));
                    {
                        uint ct = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0020532c);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(ct, ctx, ram);
                    }
                    // Signed compare: a result below the current register 22 leaves it unchanged.
                    // Otherwise the element's method is called a second time and register 22
                    // becomes that second result plus one. Example: results 0, 5 and 3 give 1,
                    // then 6, then 6.
                    ctx->SetU64(2, (long)ctx->GetS64(2) < (long)ctx->GetS64(22) ? 1UL : 0UL);
                    if (((ctx->GetU64(2) != ctx->GetU64(0))))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204));
                        {
                            uint ct = ctx->GetU32(2);
                            ctx->SetU64(31, 0x00205350);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(ct, ctx, ram);
                        }
                        ctx->SetS32(22, ctx->GetS32(2) + 1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    if (((ctx->GetU64(16) == ctx->GetU64(2))))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            // The second argument is only tested for zero here. The frame slot at 16 is cleared
            // first, so it reads 0 unless a path below stores an entry.
            bool noSource = ctx->GetU64(18) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            if (!noSource)
            {
                // Nonzero second argument: sub_003C03B0 gets 144 in register 4, and its result
                // plus the chosen id go to sub_001DE438, whose return value is stored as the
                // entry.
                ctx->SetU64(31, 0x00205374);
                ctx->SetS32(4, 144);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00205380);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                sub_001DE438(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
            }
            else
            {
                // Zero second argument: the object returned by sub_003C03B0 (called with 92) is
                // filled in here. Its first word is set to a fixed constant, sub_00261588 runs on
                // the part at +4, and sub_001F92B8 runs on the part at +60.
                ctx->SetU64(31, 0x00205390);
                ctx->SetS32(4, 92);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 4980736);
                ctx->SetS32(18, ctx->GetS32(16) + 4);
                ctx->SetS32(2, ctx->GetS32(2) + -17984);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                ctx->SetU64(31, 0x002053b0);
                ctx->SetS32(17, ctx->GetS32(16) + 60);
                sub_00261588(ctx, ram);
                // The chosen id is stored at +8, after sub_00261588 has returned.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(20));
                ctx->SetS32(2, ctx->GetS32(16) + 40);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
                ctx->SetU64(31, 0x002053cc);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
                sub_001F92B8(ctx, ram);
                // The object's own address is written at +80, which is +20 of the part passed to
                // sub_001F92B8.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(16));
                ctx->SetS32(2, -1);
                ctx->SetS32(6, -65536);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
                // Register 6 held -65536 sign-extended, so OR-ing 65535 sets every bit, giving -1.
                // That is the third argument to sub_0025EC88, next to the part at +4 and a zero
                // second argument.
                ctx->SetU64(6, ctx->GetU64(6) | (ulong)65535);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
                ctx->SetU64(31, 0x00205400);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
                sub_0025EC88(ctx, ram);
                // Only after sub_0025EC88 returns is the object stored in the frame slot; it is
                // then marked with 1 at +36 and 0 at +56.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(16));
                ctx->SetS32(3, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(0));
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // A zero entry, for instance when sub_001DE438 returned 0, skips configuration and
            // insertion, and the function returns 0.
            bool noEntry = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            if (!noEntry)
            {
                // Three virtual calls configure the entry. The first uses the slot at table+128,
                // with the entry also in register 5. The second uses table+208, with the value
                // from the second pass. The third uses table+224, with a word read from a fixed
                // global address. Each call reloads the entry from the frame slot because the code
                // keeps nothing in registers 2 to 6 across calls.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132));
                {
                    uint ct = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00205430);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ct, ctx, ram);
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212));
                {
                    uint ct = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0020544c);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ct, ctx, ram);
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetS32(2, 5308416);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 2424));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228));
                {
                    uint ct = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0020546c);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ct, ctx, ram);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
                // Unsigned comparison of the end pointer with the limit word at header+8; room
                // left means a direct append.
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL);
                bool full = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, ctx->GetS32(29) + 16);
                if (!full)
                {
                    // Direct append: the end pointer at owner+180 advances by 4 and the entry is
                    // stored at its old position.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 180));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 180, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                }
                else
                {
                    // A full list goes to sub_00240FD8 with the header in register 4 and the
                    // current end in register 5. Register 6 gets the address of the frame slot
                    // holding the entry, not the entry itself.
                    ctx->SetU64(31, 0x002054a4);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00240FD8(ctx, ram);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 176));
                // The element count is the byte span shifted right by 2. With 2 or more elements,
                // sub_002412D0 is called with begin, end and a constant address in register 6.
                // Example: a 12-byte span gives 3 and the call runs, while 4 bytes gives 1 and it
                // is skipped.
                ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, (ctx->GetU64(2) < (ulong)2) ? 1UL : 0UL);
                bool fewEntries = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                if (!fewEntries)
                {
                    ctx->SetS32(6, 2424832);
                    ctx->SetU64(31, 0x002054cc);
                    ctx->SetS32(6, ctx->GetS32(6) + 5320);
                    sub_002412D0(ctx, ram);
                    // The entry is reloaded into register 2 after the call, so the result is the
                    // entry pointer whatever sub_002412D0 returns.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                }
            }
        }

        // Restores every saved register and the return address from the offsets used on entry,
        // then releases the 160 bytes before RuntimeDispatcher.OnReturn receives the return
        // address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_002054F8
    public static unsafe void sub_002054F8(CpuContext* ctx, byte* ram)
    {
        // Same entry check as above; when it returns true the body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x002054f8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 16 keeps the owner and register 17 the object to remove, since both are needed
        // after the virtual calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // The object's slot at table+168, the same one the id search compares with candidates, is
        // asked first. A zero result returns -1 without touching the list.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172));
        {
            uint ct = ctx->GetU32(2);
            ctx->SetU64(31, 0x00205524);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ct, ctx, ram);
        }
        bool firstZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -1);
        if (!firstZero)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184));
            // A nonzero result from the slot at table+184 also returns -1; only zero goes on to
            // removal.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188));
            {
                uint ct = ctx->GetU32(2);
                ctx->SetU64(31, 0x00205540);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ct, ctx, ram);
            }
            bool secondNonZero = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, -1);
            if (!secondNonZero)
            {
                // Register 16 is reused for the header at owner+176, and register 4 walks from
                // begin toward end.
                ctx->SetS32(3, ctx->GetS32(16) + 176);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                bool listEmpty = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
                bool removed = false;
                if (!listEmpty)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    while (true)
                    {
                        // Elements are compared by pointer identity. When the element differs, the
                        // end pointer is reloaded into register 2 for the stop test.
                        if (((ctx->GetU64(2) != ctx->GetU64(17))))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                        }
                        else
                        {
                            // On a match, the elements after it are moved only if any exist:
                            // sub_00463750 receives the match position, the next position and the
                            // tail's byte count. Example: removing the second of three entries
                            // passes a count of 4, while removing the last makes no call.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetS32(5, ctx->GetS32(4) + 4);
                            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(6)) ? 1UL : 0UL);
                            if (((ctx->GetU64(2) == ctx->GetU64(0))))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x00205584);
                                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5));
                                sub_00463750(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            }
                            // The end pointer shrinks by 4 in either case, so only the first
                            // occurrence is removed even if the object appears more than once.
                            ctx->SetS32(2, ctx->GetS32(2) + -4);
                            bool noObject = ctx->GetU64(17) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                            // After removal, the object's slot at table+8 is called with 3 in
                            // register 5, guarded by a null test on the object pointer.
                            if (!noObject)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->SetS32(5, 3);
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                {
                                    uint ct = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x002055ac);
                                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(ct, ctx, ram);
                                }
                            }
                            // Success returns 0; running off the end without a match leaves -1 in
                            // register 2.
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            removed = true;
                            break;
                        }
                        ctx->SetS32(4, ctx->GetS32(4) + 4);
                        if (((ctx->GetU64(4) == ctx->GetU64(2))))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    }
                }
                if (!removed)
                {
                    ctx->SetS32(2, -1);
                }
            }
        }
        // Restores registers 16 and 17 and the return address, then releases the 48-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
