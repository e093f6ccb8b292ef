/*
 * Small routines that work on a CPU register file (ctx) and a RAM image: arguments arrive in
 * registers 4–7, results that are produced come back in register 2, and control goes back through
 * RuntimeDispatcher.OnReturn with the address in register 31. Each routine first calls
 * RuntimeDispatcher.CheckEntry with its own summary address written in decimal, and skips its
 * whole body when that returns true. Two routines search a table of 16-byte records for a key and
 * call a function pointer held in the match. Two others walk 24-byte entries, subtracting amounts
 * from a budget and counting what fits. The rest read, write or split fields of objects, or of
 * globals addressed from the bases 4784128 and 5308416, which several of them share. Routines that
 * make calls lower register 29 to open a frame and save register 31 there (and registers 16 and 17
 * where they use them); they restore these only after their last call.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_00253008 @ 0x00253008</summary>
    public static void sub_00253008(CpuContext* ctx, byte* ram)
    {
        // Looks up a 16-byte record by key and calls the function pointer in its fourth word.
        // Records run from the address in the word at a0+288 up to, but not including, the one at
        // a0+292, and a record matches when its first word equals register 5. Register 8 becomes 1
        // only on a match, so the call is skipped when nothing matches or when the pointer is
        // zero.
        if (RuntimeDispatcher.CheckEntry(2437128, ctx, ram)) return;
        // Opens a 32-byte frame: the 16 bytes at its base receive the matched record, and sp+16
        // holds the return address across the indirect call.
        ctx->SetS32(29, (ctx->GetS32(29)) + (-32));
        ctx->SetU64(8, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 16, ctx->GetU64(31));
        ctx->SetU64(9, (ctx->GetU64(29)) + (ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 288));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 292));
        // The buffer is cleared before the search; a copy overwrites all 16 bytes, so the zeros
        // survive only when no record matches.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // Unsigned compare of start against end: an empty or inverted range skips the search and
        // leaves register 8 at 0.
        ctx->SetU64(2, ((ctx->GetU64(3)) < (ctx->GetU64(2)) ? 1UL : 0UL));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 12, ctx->GetU32(0));
        if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            if ((ctx->GetU64(2)) == (ctx->GetU64(5)))
            {
                // Each left/right pair moves one 64-bit doubleword without needing 8-byte
                // alignment, so two pairs copy the whole record into the stack buffer.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3)) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(3)) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(3)) + 8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29)) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(29)) + 15);
                ctx->SetS32(8, 1);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(29)) + 8);
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 292));
                // Steps 16 bytes per record and re-reads the end pointer from a0+292 on each pass,
                // stopping at the first match or when the cursor reaches the end.
                while (true)
                {
                    ctx->SetS32(3, (ctx->GetS32(3)) + 16);
                    ctx->SetU64(2, ((ctx->GetU64(3)) < (ctx->GetU64(2)) ? 1UL : 0UL));
                    if ((ctx->GetU64(2)) == (ctx->GetU64(0))) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    if ((ctx->GetU64(2)) == (ctx->GetU64(5)))
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3)) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(3)) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(3)) + 8);
                        // Register 9 holds the frame base, so this fills the same buffer that the
                        // first-record path writes.
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(9)) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(9));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(9)) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(9)) + 8);
                        ctx->SetS32(8, 1);
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 292));
                }
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 12));
        if ((ctx->GetU64(8)) != (ctx->GetU64(0)))
        {
            // Register 6 becomes the callee's first argument and register 7 its second, so callers
            // pass the key in 5 and the callee's arguments in 6 and 7.
            ctx->SetU64(4, (ctx->GetU64(6)) + (ctx->GetU64(0)));
            if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
            {
                uint target = ctx->GetU32(2);
                // The return address lies inside this routine's own range, so the callee comes
                // back to the restore steps below.
                ctx->SetU64(31, 0x002530C8UL);
                ctx->SetU64(5, (ctx->GetU64(7)) + (ctx->GetU64(0)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
        }
        // Register 31 was overwritten for the indirect call, so it is reloaded from the frame
        // before the frame is popped.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 16));
        ctx->SetS32(29, (ctx->GetS32(29)) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002530D8 @ 0x002530D8</summary>
    public static void sub_002530D8(CpuContext* ctx, byte* ram)
    {
        // Runs the same search over the records between a0+288 and a0+292, keyed by register 5,
        // but calls the function pointer in the third word of the matched record instead of the
        // fourth.
        if (RuntimeDispatcher.CheckEntry(2437336, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29)) + (-32));
        ctx->SetU64(8, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 16, ctx->GetU64(31));
        ctx->SetU64(9, (ctx->GetU64(29)) + (ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 288));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 292));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetU64(2, ((ctx->GetU64(3)) < (ctx->GetU64(2)) ? 1UL : 0UL));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 12, ctx->GetU32(0));
        if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            if ((ctx->GetU64(2)) == (ctx->GetU64(5)))
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3)) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(3)) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(3)) + 8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29)) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(29)) + 15);
                ctx->SetS32(8, 1);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(29)) + 8);
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 292));
                while (true)
                {
                    ctx->SetS32(3, (ctx->GetS32(3)) + 16);
                    ctx->SetU64(2, ((ctx->GetU64(3)) < (ctx->GetU64(2)) ? 1UL : 0UL));
                    if ((ctx->GetU64(2)) == (ctx->GetU64(0))) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    if ((ctx->GetU64(2)) == (ctx->GetU64(5)))
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3)) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(3)) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(3)) + 8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(9)) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(9));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(9)) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(9)) + 8);
                        ctx->SetS32(8, 1);
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 292));
                }
            }
        }
        // Offset 8 of the copied record, the third word, is the only difference in what gets
        // called compared with sub_00253008.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 8));
        if ((ctx->GetU64(8)) != (ctx->GetU64(0)))
        {
            ctx->SetU64(4, (ctx->GetU64(6)) + (ctx->GetU64(0)));
            if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x00253198UL);
                ctx->SetU64(5, (ctx->GetU64(7)) + (ctx->GetU64(0)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 16));
        ctx->SetS32(29, (ctx->GetS32(29)) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002531A8 @ 0x002531A8</summary>
    public static void sub_002531A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2437544, ctx, ram)) return;
        // Stores register 5 into the word at a0+336 and returns without touching register 2.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)) + 336, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002531B0 @ 0x002531B0</summary>
    public static void sub_002531B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2437552, ctx, ram)) return;
        ctx->SetS32(2, 4784128);
        ctx->SetS32(3, 4784128);
        // Both registers hold the same base, so this clears one 8-byte region made of the words at
        // +10160 and +10164.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)) + 10160, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 10164, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002531C8 @ 0x002531C8</summary>
    public static void sub_002531C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2437576, ctx, ram)) return;
        // Counts how many 24-byte entries, starting at the pointer held in a0+4, can be taken in
        // turn before the amount in register 5 goes negative. Each entry's word at +12 is
        // subtracted, and an entry whose word at +4 is zero ends the list. Example: 10 against
        // costs of 4, 4 and 4 leaves 6, then 2, then -2, so the result is 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 4));
        ctx->SetU64(4, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 4));
            if ((ctx->GetU64(2)) == (ctx->GetU64(0))) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 12));
            ctx->SetS32(5, (ctx->GetS32(5)) - (ctx->GetS32(2)));
            ctx->SetS32(3, (ctx->GetS32(3)) + 24);
            // The entry that drives the amount below zero is not counted. The test is on the
            // sign-extended 32-bit result, so an amount of exactly zero still counts the entry.
            if ((ctx->GetS64(5)) < 0L) break;
            ctx->SetS32(4, (ctx->GetS32(4)) + 1);
        }
        // The result is 0 if the first entry is the terminator or already costs more than the
        // amount.
        ctx->SetU64(2, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00253200 @ 0x00253200</summary>
    public static void sub_00253200(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2437632, ctx, ram)) return;
        // Like sub_002531C8, but each 24-byte entry holds a unit count in its first word and a
        // per-unit amount at +4. The result is the number of units, across all entries, that fit
        // in register 5. The list ends at an entry whose word at +4 is zero, and an entry with a
        // zero count is passed over without any subtraction.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 4));
        ctx->SetU64(9, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
        {
            // Registers 4 and 6 both walk the entries and are equal at the top of each pass;
            // register 4 is advanced before the sign test and register 6 after it.
            ctx->SetU64(4, (ctx->GetU64(3)) + (ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetU64(3, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 4));
                    // The first unit is charged before anything is counted, so if that unit alone
                    // overdraws the amount, the walk stops and nothing is added for this entry.
                    ctx->SetS32(5, (ctx->GetS32(5)) - (ctx->GetS32(2)));
                    ctx->SetU64(7, (ctx->GetU64(6)) + (ctx->GetU64(0)));
                    if ((ctx->GetS64(5)) < 0L) break;
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(3, (ctx->GetS32(3)) + 1);
                    // Register 9 rises on every test, including the failing one, so an entry adds
                    // exactly its count when all its units fit. Example: count 3, amount 4, budget
                    // 14: charges leave 10, 6 and 2, and register 9 rises by 3. With budget 6, the
                    // second charge gives -2 and only 1 is added.
                    while (true)
                    {
                        ctx->SetU64(2, ((ctx->GetU64(3)) < (ctx->GetU64(8)) ? 1UL : 0UL));
                        ctx->SetS32(9, (ctx->GetS32(9)) + 1);
                        if ((ctx->GetU64(2)) == (ctx->GetU64(0))) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)) + 4));
                        ctx->SetS32(5, (ctx->GetS32(5)) - (ctx->GetS32(2)));
                        if ((ctx->GetS64(5)) < 0L) break;
                        ctx->SetS32(3, (ctx->GetS32(3)) + 1);
                    }
                }
                ctx->SetS32(4, (ctx->GetS32(4)) + 24);
                // Once the amount is negative the walk ends; otherwise the next entry's word at +4
                // decides whether it continues.
                if ((ctx->GetS64(5)) < 0L) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 4));
                ctx->SetS32(6, (ctx->GetS32(6)) + 24);
            } while ((ctx->GetU64(2)) != (ctx->GetU64(0)));
        }
        ctx->SetU64(2, (ctx->GetU64(9)) + (ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00253278 @ 0x00253278</summary>
    public static void sub_00253278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2437752, ctx, ram)) return;
        // Splits the 16-bit field at a0+22. Shifting left by 16 and then arithmetically right by
        // 24 yields its upper byte, sign-extended, which is stored as a word at register 5's
        // address. Example: 0xFF05 gives -1.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4)) + 22));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) << 16);
        ctx->SetS32(2, (ctx->GetS32(2)) >> 24);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        // A byte read at the same address gets the lower byte of the field on the little-endian
        // PS2, zero-extended. For 0xFF05 this gives 5, stored at register 6's address.
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4)) + 22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00253298 @ 0x00253298</summary>
    public static void sub_00253298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2437784, ctx, ram)) return;
        ctx->SetS32(3, 4784128);
        // Returns the word at 4784128 + 10260, which sits just before the word that sub_00253460
        // writes at +10264.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 10260));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002532A8 @ 0x002532A8</summary>
    public static void sub_002532A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2437800, ctx, ram)) return;
        // Returns the constant 271 in register 2 and has no other effect.
        ctx->SetS32(2, 271);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002532B0 @ 0x002532B0</summary>
    public static void sub_002532B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2437808, ctx, ram)) return;
        // Returns the constant 391 in register 2 and has no other effect.
        ctx->SetS32(2, 391);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002532B8 @ 0x002532B8</summary>
    public static void sub_002532B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2437816, ctx, ram)) return;
        // Takes an object in register 4 and a 16-bit value in register 6. It passes the object's
        // word at +224, the object and object+196 to sub_00212400. Depending on a flag bit and a
        // comparison, it then runs sub_00255290, a function pointer reached through the object's
        // +80 pointer, and sub_00253FD8. It always finishes with sub_00253DC0.
        ctx->SetS32(29, (ctx->GetS32(29)) + (-64));
        // Registers 16 and 17 are saved as full 128-bit values because they hold the object and a
        // flag across the calls below; both are restored at the end.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 32, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 16, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 224));
        ctx->SetU64(17, (ctx->GetU64(6)) + (ctx->GetU64(0)));
        // When the word at +224 is zero, sub_00253EC8 is called with the object still in register
        // 4 and 1 in register 5. The word is then read again rather than reused from register 2.
        if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x002532E0UL);
            ctx->SetS32(5, 1);
            sub_00253EC8(ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 224));
        ctx->SetS32(5, (ctx->GetS32(16)) + 196);
        ctx->SetU64(31, 0x002532F0UL);
        ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        sub_00212400(ctx, ram);
        // Builds an 8-byte block at the frame base: the low 16 bits of the caller's register 6,
        // followed by three zero halfwords. This must happen before register 17 is reused for the
        // flag bit; the block is later passed to sub_00253FD8.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU64(17)));
        ctx->SetS32(5, 5308416);
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29)) + 2, (ushort)(ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29)) + 4, (ushort)(ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29)) + 6, (ushort)(ctx->GetU64(0)));
        // The large constant wraps in 32-bit addition, so the address is 5308416 minus 22884; the
        // word there becomes the first argument to sub_00254AF8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 4294944412));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 236));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 172));
        // Shifting right by 1 and masking with 1 keeps bit 1 of the word at +172, in the object
        // pointed to by +236.
        ctx->SetS32(2, (ctx->GetS32(2)) >> 1);
        ctx->SetU64(31, 0x0025331CUL);
        ctx->SetU64(17, (ctx->GetU64(2)) & 1UL);
        sub_00254AF8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 236));
        // XOR followed by a compare below 1 sets register 3 to 1 exactly when the word at +236
        // equals the value returned by sub_00254AF8.
        ctx->SetU64(3, (ctx->GetU64(3)) ^ (ctx->GetU64(2)));
        ctx->SetU64(3, ((ctx->GetU64(3)) < (1UL) ? 1UL : 0UL));
        if ((ctx->GetU64(17)) != (ctx->GetU64(0)) || (ctx->GetU64(3)) != (ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 180));
            ctx->SetU64(31, 0x00253340UL);
            ctx->SetU64(5, (ctx->GetU64(16)) + (ctx->GetU64(0)));
            sub_00255290(ctx, ram);
            // The indirect call goes through the object at +80. Its signed halfword at +224 is an
            // offset added to register 16 to form the first argument, its word at +228 is the
            // target, and register 5 is 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 80));
            ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)) + 224));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 228));
            ctx->SetU64(31, 0x00253358UL);
            ctx->SetS32(4, (ctx->GetS32(16)) + (ctx->GetS32(4)));
            uint target = ctx->GetU32(3);
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
            // sub_00253FD8 runs here, with zeros in registers 5 to 7, only when the flag bit is
            // set.
            if ((ctx->GetU64(17)) != (ctx->GetU64(0)))
            {
                ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                ctx->SetU64(31, 0x00253370UL);
                ctx->SetU64(7, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                sub_00253FD8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5308416);
        // When the global word at 5308416 + 19568 is zero, sub_00253FD8 is called with 2 in
        // register 5 and the frame's 8-byte block in register 7.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 19568));
        ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        if ((ctx->GetU64(3)) == (ctx->GetU64(0)))
        {
            ctx->SetS32(5, 2);
            ctx->SetU64(6, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x00253390UL);
            ctx->SetU64(7, (ctx->GetU64(29)) + (ctx->GetU64(0)));
            sub_00253FD8(ctx, ram);
        }
        ctx->SetU64(31, 0x00253398UL);
        ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        // sub_00253DC0 runs on every path, after whichever of the calls above were made.
        sub_00253DC0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 16));
        ctx->SetS32(29, (ctx->GetS32(29)) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002533B0 @ 0x002533B0</summary>
    public static void sub_002533B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2438064, ctx, ram)) return;
        // Reads the signed halfword at +2 of the structure pointed to by a0+92 and maps it through
        // a six-word jump table at 4980736 - 14128. The unsigned compare rejects values of 6 and
        // above, and also negatives, because a sign-extended negative is huge when read as
        // unsigned; all rejected values return 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 92));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)) + 2));
        ctx->SetU64(3, ((ctx->GetU64(4)) < (6UL) ? 1UL : 0UL));
        ctx->SetS32(2, 4980736);
        if ((ctx->GetU64(3)) != (ctx->GetU64(0)))
        {
            // The index times 4 selects a word in the table; for example, index 2 reads the word
            // at base + 8.
            ctx->SetS32(3, (int)(ctx->GetU32(4)) << 2);
            ctx->SetS32(2, (ctx->GetS32(2)) + (-14128));
            ctx->SetS32(3, (ctx->GetS32(3)) + (ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target = ctx->GetU32(4);
            // Two targets are handled inline: one falls through to return 1 and the other returns
            // 0. Any other table entry goes to RuntimeDispatcher.JumpIndirect, after which this
            // routine returns without setting register 2.
            switch (target)
            {
                case 0x002533E4U:
                    break;
                case 0x002533DCU:
                    ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                default:
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
            }
        }
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00253460 @ 0x00253460</summary>
    public static void sub_00253460(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2438240, ctx, ram)) return;
        // Stores register 4 in the word at 4784128 + 10264 unconditionally. If the pointer read
        // from 5308416 - 22912 is nonzero, it also copies the value's low 16 bits to that object's
        // +116; the constant wraps in 32-bit addition.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 4784128);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 4294944384));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)) + 10264, ctx->GetU32(4));
        if ((ctx->GetU64(3)) != (ctx->GetU64(0)))
        {
            // The halfword is read back from the word just stored. In little-endian memory that is
            // the low half of register 4, sign-extended, and only its 16 bits are written.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5)) + 10264));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3)) + 116, (ushort)(ctx->GetU64(2)));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
