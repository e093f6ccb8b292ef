/*
 * Runs one routine over the CPU state in ctx and the flat memory buffer ram, with the stack
 * addressed through register 29. Register 17 holds the object passed in register 4, and bit 1 of
 * the object's word at +96 picks one of two paths. When the bit is set, a global word list is
 * searched for the object's key at +8, a byte from the object's table at +80 is passed to
 * sub_004554D0, and sub_00447EE8 follows. When it is clear, each element of one of two per-object
 * arrays goes to sub_004127D8, the result is stored back, and then either three fixed calls or an
 * indirect call run for that element. Registers 16 to 22 and 31 are saved on entry and restored
 * before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its arguments in registers 4 to 7 and returns nothing through register 2 that the
    /// shown code relies on; the sum of register 0 with itself is the zero every comparison here
    /// tests against.
    /// </summary>
    public static void sub_00445D00(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped before any frame is built, so nothing
        // needs restoring on that exit.
        if (RuntimeDispatcher.CheckEntry(0x445D00u, ctx, ram)) return;
        // Reserves a 144-byte frame; saved registers go at offsets 16 to 143, and bytes 0 to 15
        // stay free for the scratch area used by the three-call sequence further down.
        ctx->SetS32(29, (ctx->GetS32(29) + -144));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(16));
        // Register 17 keeps the incoming object pointer for the whole body, because register 4 is
        // reused for each call's first argument.
        ctx->SetU64(17, (ctx->GetU64(4) + (ctx->GetU64(0) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(22));
        // Register 31 is saved because every call below overwrites it with the address execution
        // resumes at.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96))));
        // The shift and the mask take bit 1 of the word at +96; for example 6 (binary 110) becomes
        // 3, then 1, so the set path runs. The shift is arithmetic, but that cannot change bit 1.
        ctx->SetS32(2, (ctx->GetS32(2) >> 1));
        ctx->SetU64(2, (ctx->GetU64(2) & 1));
        bool flagClear = (ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0)));
        // Fixed base for the global list fields at +16764, +16768 and +16776; only the set path
        // uses this value, and the clear path overwrites register 2 before reading it.
        ctx->SetS32(2, 4849664);
        if (!flagClear)
        {
            // Word at base+16764 is the list pointer; when it is zero the search is skipped and
            // register 8 stays 0, which counts as not found.
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16764))));
            bool listMissing = (ctx->GetU64(3) == (ctx->GetU64(0) + ctx->GetU64(0)));
            // Register 8 is the found flag tested at the selection below.
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!listMissing)
            {
                ctx->SetS32(2, 4849664);
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                // Word at base+16768 is the element count and register 4 is the running index,
                // starting at 0.
                ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16768))));
                bool listEmpty = (ctx->GetU64(6) == (ctx->GetU64(0) + ctx->GetU64(0)));
                // Keeps a copy of the base in register 7 so the count can be read again after
                // register 2 has been reused.
                ctx->SetU64(7, (ctx->GetU64(2) + (ctx->GetU64(0) + ctx->GetU64(0))));
                if (!listEmpty)
                {
                    ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                    // The first element is checked before the loop; on a match the index stays 0,
                    // and since the count is nonzero here, 0 differs from it and the key counts as
                    // found.
                    bool firstMatches = (ctx->GetU64(5) == (ctx->GetU64(2) + (ctx->GetU64(0) + ctx->GetU64(0))));
                    // Reloads the count into register 2, because the notFound test compares the
                    // index with register 2.
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 16768))));
                    if (!firstMatches)
                    {
                        // Each pass raises the index before comparing it with the count (unsigned)
                        // and moves the element pointer on by 4 bytes. With count 3 and the key in
                        // the third element, the pass with index 2 matches and 2 differs from 3,
                        // so it is found. If the key is absent, index 3 fails 3 < 3 and the loop
                        // exits with the index equal to the count.
                        ctx->SetS32(4, (ctx->GetS32(4) + 1));
                        while (true)
                        {
                            ctx->SetU64(2, ((ulong)((ctx->GetU64(4) < ctx->GetU64(6)) ? 1 : 0)));
                            bool pastEnd = (ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetS32(3, (ctx->GetS32(3) + 4));
                            if (pastEnd)
                            {
                                break;
                            }
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                            if ((ctx->GetU64(5) == (ctx->GetU64(2) + (ctx->GetU64(0) + ctx->GetU64(0)))))
                            {
                                break;
                            }
                            ctx->SetS32(4, (ctx->GetS32(4) + 1));
                        }
                        // The element reads left register 2 holding a list entry, so the count is
                        // read again before the comparison.
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 16768))));
                    }
                }
                else
                {
                    // An empty list leaves index 0 equal to count 0, so it is treated as not
                    // found.
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 16768))));
                }
                // The search misses exactly when the index has reached the count.
                bool notFound = (ctx->GetU64(4) == (ctx->GetU64(2) + (ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(2, 1);
                if (!notFound)
                {
                    // On a match the found flag is set and byte +108 of the object becomes 1, so
                    // the found branch below reads that 1 back.
                    ctx->SetS32(8, 1);
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 108), ((byte)(ctx->GetU32(2))));
                }
            }
            // The object is the first argument of whichever sub_004554D0 call follows.
            ctx->SetU64(4, (ctx->GetU64(17) + (ctx->GetU64(0) + ctx->GetU64(0))));
            if ((ctx->GetU64(8) != (ctx->GetU64(0) + ctx->GetU64(0))))
            {
                // The found branch uses byte +108, which was just set to 1, as an index into the
                // byte table pointed to by +80; the table byte becomes the second argument.
                ctx->SetZ32(3, ((uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 108))));
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80))));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetU64(31, 4480476);
                ctx->SetZ32(5, ((uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2)))));
                sub_004554D0(ctx, ram);
            }
            else
            {
                // Register 4 holds the global base here, not the object; register 4 is set back to
                // the object before each call in this branch.
                ctx->SetS32(4, 4849664);
                ctx->SetZ32(3, ((uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 76))));
                ctx->SetZ32(2, ((uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 16776))));
                // Compares the global byte at base+16776 with the object's byte at +76 (unsigned).
                // Global 2 against object 5 gives 1, so table entry 2 is used; global 7 against
                // object 5 gives 0, so entry 0 is used.
                ctx->SetU64(2, ((ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0)));
                bool notBelow = (ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0)));
                // The global byte is read again because the comparison overwrote register 2, and
                // the below branch needs it as the table offset.
                ctx->SetZ32(3, ((uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 16776))));
                if (!notBelow)
                {
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80))));
                    ctx->SetU64(4, (ctx->GetU64(17) + (ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetU64(31, 4480476);
                    ctx->SetZ32(5, ((uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2)))));
                    sub_004554D0(ctx, ram);
                }
                else
                {
                    // Not below: the first byte of the table at +80 is passed, with a different
                    // resume address.
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80))));
                    ctx->SetU64(4, (ctx->GetU64(17) + (ctx->GetU64(0) + ctx->GetU64(0))));
                    ctx->SetU64(31, 4480500);
                    ctx->SetZ32(5, ((uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2)))));
                    sub_004554D0(ctx, ram);
                }
            }
            // Both branches above finish with sub_00447EE8 on the same object.
            ctx->SetU64(31, 4480508);
            ctx->SetU64(4, (ctx->GetU64(17) + (ctx->GetU64(0) + ctx->GetU64(0))));
            sub_00447EE8(ctx, ram);
            // Register 16 is restored here and again at the end of the clear path, because the
            // shared restore block after the branches leaves it out.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        }
        else
        {
            // Resolves the element owner: the word at +20 if it is nonzero, otherwise the +20
            // field of the object pointed to by +24, or 0 when +24 is also null. Register 20 keeps
            // the result for the loops below.
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20))));
            ctx->SetU64(20, (ctx->GetU64(3) + (ctx->GetU64(0) + ctx->GetU64(0))));
            if ((ctx->GetU64(3) == (ctx->GetU64(0) + ctx->GetU64(0))))
            {
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
                ctx->SetU64(20, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                if ((ctx->GetU64(2) != (ctx->GetU64(0) + ctx->GetU64(0))))
                {
                    ctx->SetS32(20, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                }
            }
            // Reads bit 1 of +96 again; when set, register 2 becomes 0 and the byte-count loop
            // below is taken.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96))));
            ctx->SetS32(2, (ctx->GetS32(2) >> 1));
            ctx->SetU64(2, (ctx->GetU64(2) & 1));
            if ((ctx->GetU64(2) != (ctx->GetU64(0) + ctx->GetU64(0))))
            {
                ctx->SetU64(2, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
            }
            else
            {
                // Register 3 still holds the word at +20, so each owner check below repeats the
                // same resolution; a null owner gives 0 and selects the byte-count loop.
                ctx->SetU64(2, (ctx->GetU64(3) + (ctx->GetU64(0) + ctx->GetU64(0))));
                if ((ctx->GetU64(3) == (ctx->GetU64(0) + ctx->GetU64(0))))
                {
                    ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
                    ctx->SetU64(2, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                    if ((ctx->GetU64(4) != (ctx->GetU64(0) + ctx->GetU64(0))))
                    {
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20))));
                    }
                }
                if ((ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0))))
                {
                    ctx->SetU64(2, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                }
                else
                {
                    ctx->SetU64(2, (ctx->GetU64(3) + (ctx->GetU64(0) + ctx->GetU64(0))));
                    if ((ctx->GetU64(3) == (ctx->GetU64(0) + ctx->GetU64(0))))
                    {
                        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
                        ctx->SetU64(2, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                        if ((ctx->GetU64(4) != (ctx->GetU64(0) + ctx->GetU64(0))))
                        {
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20))));
                        }
                    }
                    if ((ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0))))
                    {
                        ctx->SetU64(2, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                    }
                    else
                    {
                        if ((ctx->GetU64(3) == (ctx->GetU64(0) + ctx->GetU64(0))))
                        {
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
                            ctx->SetU64(2, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                            if ((ctx->GetU64(3) != (ctx->GetU64(0) + ctx->GetU64(0))))
                            {
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))));
                            }
                        }
                        else
                        {
                            ctx->SetU64(2, (ctx->GetU64(3) + (ctx->GetU64(0) + ctx->GetU64(0))));
                        }
                        // Takes bit 26 of the owner's word at +4; a word of 0x04000000 shifts down
                        // to 1, and a nonzero result selects the word-count loop.
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
                        ctx->SetS32(2, (ctx->GetS32(2) >> 26));
                        ctx->SetU64(2, (ctx->GetU64(2) & 1));
                    }
                }
            }
            // A zero selector runs the loop whose count is the first byte of the owner; a zero
            // count skips it.
            if ((ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0))))
            {
                ctx->SetZ32(2, ((uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(20)))));
                // Register 18 is the element index and register 19 its byte offset (index times 4)
                // into the per-object word arrays.
                ctx->SetU64(18, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                if ((ctx->GetU64(2) != (ctx->GetU64(0) + ctx->GetU64(0))))
                {
                    ctx->SetU64(19, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                    // Fixed bases kept in registers 22 and 21 so they survive the calls inside the
                    // loop.
                    ctx->SetS32(22, 5832704);
                    ctx->SetS32(21, 5242880);
                    do
                    {
                        ctx->SetS32(2, 56);
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 48))));
                        {
                            // Elements of the array at owner+48 are 56 bytes apart, so index 2
                            // begins 112 bytes in; LO and HI are filled the way a multiply
                            // instruction leaves them.
                            long ml = (long)((int)ctx->GetS32(18)) * (long)((int)ctx->GetS32(2));
                            ctx->LO = (ulong)(long)(int)ml;
                            ctx->HI = (ulong)(int)(ml >> 32);
                            ctx->SetS32(2, (int)ml);
                        }
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                        // An element whose first word is zero is skipped without any call.
                        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                        ctx->SetU64(6, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                        if ((ctx->GetU64(4) != (ctx->GetU64(0) + ctx->GetU64(0))))
                        {
                            // Calls sub_004127D8 with the word at index i of the array at +44, the
                            // base+7152 pointer and zeros in registers 6 and 7, then stores the
                            // returned value into index i of the array at +32.
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 44))));
                            ctx->SetS32(4, (ctx->GetS32(22) + 7152));
                            ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32))));
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
                            ctx->SetU64(7, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                            ctx->SetU64(31, 4480964);
                            ctx->SetS32(16, (ctx->GetS32(16) + ctx->GetS32(19)));
                            sub_004127D8(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
                            // The stored value is read back; zero takes the three-call sequence,
                            // nonzero takes the indirect call.
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32))));
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                            if ((ctx->GetU64(3) == (ctx->GetU64(0) + ctx->GetU64(0))))
                            {
                                ctx->SetU64(31, 4480996);
                                // The three calls share the scratch area at the stack pointer:
                                // sub_003DE498 prepares it, sub_003D1FB8 receives it together with
                                // the base+19352 pointer, the +44 word and the index, and the word
                                // left at its start goes to sub_003DE4A8. Reordering them changes
                                // what that word holds.
                                ctx->SetU64(4, (ctx->GetU64(29) + (ctx->GetU64(0) + ctx->GetU64(0))));
                                sub_003DE498(ctx, ram);
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 44))));
                                ctx->SetU64(4, (ctx->GetU64(29) + (ctx->GetU64(0) + ctx->GetU64(0))));
                                ctx->SetS32(5, (ctx->GetS32(21) + 19352));
                                ctx->SetU64(7, (ctx->GetU64(18) + (ctx->GetU64(0) + ctx->GetU64(0))));
                                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
                                ctx->SetU64(31, 4481024);
                                ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                                sub_003D1FB8(ctx, ram);
                                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                                ctx->SetU64(31, 4481036);
                                ctx->SetU64(4, (ctx->GetU64(29) + (ctx->GetU64(0) + ctx->GetU64(0))));
                                sub_003DE4A8(ctx, ram);
                            }
                            else
                            {
                                // Owner resolution is repeated for the indirect call, since
                                // registers 3 and 4 were reused by the earlier call.
                                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20))));
                                ctx->SetU64(8, (ctx->GetU64(4) + (ctx->GetU64(0) + ctx->GetU64(0))));
                                if ((ctx->GetU64(4) == (ctx->GetU64(0) + ctx->GetU64(0))))
                                {
                                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
                                    ctx->SetU64(8, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                                    if ((ctx->GetU64(2) != (ctx->GetU64(0) + ctx->GetU64(0))))
                                    {
                                        ctx->SetS32(8, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                                    }
                                }
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32))));
                                ctx->SetU64(6, (ctx->GetU64(18) + (ctx->GetU64(0) + ctx->GetU64(0))));
                                // The owner's word at +76 points to an entry whose signed 16-bit
                                // value at +64 is added to the owner for the first argument and
                                // whose word at +68 is the call target; an owner of 0x1000 with
                                // adjustment 8 passes 0x1008.
                                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 76))));
                                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
                                ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                                ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64)))));
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 68))));
                                // The remaining arguments are the +20 field of the stored value,
                                // the index, and the stored value.
                                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 20))));
                                ctx->SetU64(31, 4481108);
                                ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect((uint)(ctx->GetU32(2)), ctx, ram);
                            }
                        }
                        // The count byte is read again on every pass and compared signed; with
                        // count 3 the indices run 0, 1, 2.
                        ctx->SetZ32(2, ((uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(20)))));
                        ctx->SetS32(18, (ctx->GetS32(18) + 1));
                        ctx->SetU64(2, ((ulong)((ctx->GetS64(18) < ctx->GetS64(2)) ? 1 : 0)));
                        ctx->SetS32(19, (ctx->GetS32(19) + 4));
                    } while ((ctx->GetU64(2) != (ctx->GetU64(0) + ctx->GetU64(0))));
                }
            }
            else
            {
                // This loop's count comes from the word at +56 rather than from the owner; a zero
                // count skips it.
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 56))));
                ctx->SetU64(18, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                if ((ctx->GetU64(2) != (ctx->GetU64(0) + ctx->GetU64(0))))
                {
                    ctx->SetS32(19, 5832704);
                    // Register 3 holds the owner's +48 pointer and is reloaded at the end of each
                    // pass because the body reuses register 3.
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 48))));
                    while (true)
                    {
                        // Register 16 keeps the byte offset of the current index for the
                        // per-object arrays at +60 and +64, which are reached through it after the
                        // call.
                        ctx->SetS32(4, ((int)ctx->GetU32(18) << 2));
                        ctx->SetU64(16, (ctx->GetU64(4) + (ctx->GetU64(0) + ctx->GetU64(0))));
                        // The word at +4 of the +48 block is an array of pointers, and a null
                        // entry skips the work for that index.
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4))));
                        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
                        ctx->SetU64(6, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                        if ((ctx->GetU64(3) != (ctx->GetU64(0) + ctx->GetU64(0))))
                        {
                            // Same pattern as the byte-count loop, but with the arrays at +64
                            // (argument) and +60 (result) and base register 19.
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 64))));
                            ctx->SetS32(4, (ctx->GetS32(19) + 7152));
                            ctx->SetU64(7, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                            ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                            ctx->SetU64(31, 4480748);
                            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                            sub_004127D8(ctx, ram);
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 60))));
                            ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(2));
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 60))));
                            ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                            bool noTarget = (ctx->GetU64(3) == (ctx->GetU64(0) + ctx->GetU64(0)));
                            // The next index is computed early but worked out again after the
                            // branch.
                            ctx->SetS32(3, (ctx->GetS32(18) + 1));
                            if (!noTarget)
                            {
                                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20))));
                                ctx->SetU64(8, (ctx->GetU64(4) + (ctx->GetU64(0) + ctx->GetU64(0))));
                                if ((ctx->GetU64(4) == (ctx->GetU64(0) + ctx->GetU64(0))))
                                {
                                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
                                    ctx->SetU64(8, (ctx->GetU64(0) + (ctx->GetU64(0) + ctx->GetU64(0))));
                                    if ((ctx->GetU64(2) != (ctx->GetU64(0) + ctx->GetU64(0))))
                                    {
                                        ctx->SetS32(8, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                                    }
                                }
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 60))));
                                ctx->SetU64(6, (ctx->GetU64(18) + (ctx->GetU64(0) + ctx->GetU64(0))));
                                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 76))));
                                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                                ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                                // The entry fields are at +72 and +76 here instead of +64 and +68.
                                ctx->SetS32(4, ((int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72)))));
                                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76))));
                                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 20))));
                                ctx->SetU64(31, 4480848);
                                ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect((uint)(ctx->GetU32(2)), ctx, ram);
                            }
                        }
                        ctx->SetS32(3, (ctx->GetS32(18) + 1));
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 56))));
                        // The mask keeps the index within 0 to 255 before the unsigned comparison
                        // with the count at +56, which is read again on every pass.
                        ctx->SetU64(18, (ctx->GetU64(3) & 255));
                        ctx->SetU64(2, ((ulong)((ctx->GetU64(18) < ctx->GetU64(2)) ? 1 : 0)));
                        if ((ctx->GetU64(2) == (ctx->GetU64(0) + ctx->GetU64(0))))
                        {
                            break;
                        }
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 48))));
                    }
                }
            }
            // Restores register 16 for this path, matching the restore at the end of the set path.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        }
        // Restores the saved registers from the same offsets used on entry, then pops the 144-byte
        // frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 144));
        // Hands control back through the restored return address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
