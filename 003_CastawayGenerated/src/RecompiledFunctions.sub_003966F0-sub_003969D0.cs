/*
 * Two routines, sub_003966F0 and sub_003969D0, run guest code over a CpuContext register file and
 * a ram buffer through Ps2Memory, and both use the same frame pattern. Each stops early when
 * RuntimeDispatcher.CheckEntry returns true. Otherwise it lowers stack register 29, saves callee
 * registers into the frame, does its work, reloads them, raises register 29 again and passes
 * register 31 to RuntimeDispatcher.OnReturn. Arguments arrive in registers 4 to 7 and are copied
 * into saved registers so they survive the nested calls. sub_003966F0 walks a pointer array at
 * offset 36 of the object in register 4, and in mode zero a second array at offset 12.
 * sub_003969D0 hands each non-null entry of an array at offset 28 to sub_00396AC8, and
 * sub_003969C8 only shifts the stack pointer before running sub_003969D0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4, a field value in register 5, a mode in register 6 and a value
    /// in register 7. Entries of the object's pointer array go to sub_0038C890 with flags chosen by
    /// the mode and by register 7; in mode zero a second array is searched for a single match.
    /// </summary>
    public static unsafe void sub_003966F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so
        // register 29 is left untouched.
        if (RuntimeDispatcher.CheckEntry(0x003966F0u, ctx, ram)) return;
        // Reserves a 176-byte frame: sixteen-byte saves go at offsets 32 to 160 and register 31 at
        // 16, while offsets 0 and 4 serve as scratch slots for the first loop.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(17));
        // Register 0 is the MIPS zero register, so adding it is a plain copy; register 19 keeps
        // the object pointer for the whole routine.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(18));
        // Register 3 points at the halfword pair at offsets 32 and 34 of the object. The halfword
        // at 34 bounds the loop index and the one at 32 bounds the count of handled entries.
        ctx->SetS32(3, ctx->GetS32(19) + 32);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(20));
        // Register 17 keeps the value from register 7. It is passed to every sub_0038C890 call and
        // is tested through its low two bits and its bits from 17 upward.
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(21));
        // Register 20 keeps the mode. Zero runs the bit tests and the second pass, one runs only
        // the 128 call, and any other value only counts entries.
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(22));
        // Register 21 is the array index, register 22 holds the result of the 131072 call, and
        // register 18 (cleared below) counts entries that passed the sub_0037DE08 test.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(16));
        // Register 23 keeps the second argument for the bit-field match in the second pass.
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        // A zero halfword at offset 34 skips the first loop; register 18 is cleared on both paths.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 2)));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if(!b)
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(19) + 32)));
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            // This is an unsigned shift. For example, 0x03EC0001 gives 502 here, and its low two
            // bits are 1.
            ctx->SetS32(2, ((int)ctx->GetU32(17)) >>> 17);
            if(!c)
            {
                // Frame slot 0 keeps the halfword-pair pointer and slot 4 keeps the shifted value,
                // because registers 2 and 3 are reused for call arguments and results inside the
                // loop.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(2));
                // Register 30 keeps the low two bits of register 17 for the mode-one test at
                // L_003968C8.
                ctx->SetU64(30, ctx->GetU64(17) & 3ul);
                // Register 3 is the base of the pointer array at offset 36. It is reloaded at the
                // end of each pass because the body reuses register 3.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 36)));
                do
                {
                    // The entry address is base plus index times four, so index 3 reads the word
                    // at base + 12.
                    ctx->SetS32(2, ((int)ctx->GetU32(21)) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                    // A null entry goes straight to L_00396960 and does not touch the counter in
                    // register 18.
                    bool d = ctx->GetU64(16) == ctx->GetU64(0);
                    // Register 3 holds a fixed base; the word at that base minus 26312 becomes the
                    // first argument of sub_0037DE08.
                    ctx->SetS32(3, 5439488);
                    if(!d)
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        // Register 31 gets a fixed link value before each call. OnReturn later
                        // receives whatever the frame restore puts back into register 31.
                        ctx->SetU64(31, 3762048);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(3) - 26312))));
                        sub_0037DE08(ctx, ram);
                        // A nonzero result from sub_0037DE08 skips the entry and leaves register
                        // 18 unchanged, so such entries never count toward the halfword at offset
                        // 32.
                        bool e = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                        if(e)
                        {
                            goto L_0039686C;
                        }
                        // Mode one jumps to L_003968C8; any other nonzero mode only counts the
                        // entry.
                        bool f = ctx->GetU64(20) == ctx->GetU64(0);
                        ctx->SetS32(5, 1);
                        if(!f)
                        {
                            if(ctx->GetU64(20) == ctx->GetU64(5))
                            {
                                goto L_003968C8;
                            }
                            else
                            {
                                int g = 1;
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                                if(g != 0)
                                {
                                    goto L_0039686C;
                                }
                            }
                        }
                        // In mode zero the flags depend on register 17. Low bits 1 with upper part
                        // 502, or upper part 501 with any low bits, give one call with 64. Other
                        // values with low bits 1 give a call with 64 and possibly a call with
                        // 131072.
                        ctx->SetU64(3, ctx->GetU64(17) & 3ul);
                        ctx->SetS32(4, 1);
                        bool h = !(ctx->GetU64(3) == ctx->GetU64(4));
                        ctx->SetS32(2, ((int)ctx->GetU32(17)) >>> 17);
                        if(!h)
                        {
                            // Reads the shifted value back from frame slot 4; it equals what
                            // register 2 holds.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                            ctx->SetS32(5, 502);
                            if(ctx->GetU64(6) == ctx->GetU64(5))
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                goto L_0039683C;
                            }
                        }
                        ctx->SetS32(6, 501);
                        if(!(ctx->GetU64(2) == ctx->GetU64(6)))
                        {
                            goto L_00396860;
                        }
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
L_0039683C:
                        ctx->SetS32(5, 64);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3762144);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0038C890(ctx, ram);
                        int i = 1;
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        if(i != 0)
                        {
                            goto L_00396960;
                        }
L_00396860:
                        if(!(ctx->GetU64(3) == ctx->GetU64(4)))
                        {
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                            goto L_00396960;
                        }
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 64);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3762180);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0038C890(ctx, ram);
                        // Register 22 guards the 131072 call. Once that call has returned nonzero,
                        // later entries only get the 64 call, and the second pass below is skipped
                        // as well.
                        if(!(ctx->GetU64(22) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                            goto L_00396960;
                        }
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // Same call with 131072 and 1 as the last two arguments; its result goes
                        // into register 22.
                        ctx->SetS32(5, 131072);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3762208);
                        ctx->SetS32(7, 1);
                        sub_0038C890(ctx, ram);
                        int j = 1;
                        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                        if(j != 0)
                        {
                            goto L_00396940;
                        }
L_003968C8:
                        if(!(ctx->GetU64(30) == ctx->GetU64(20)))
                        {
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                            goto L_00396960;
                        }
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 128);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3762244);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0038C890(ctx, ram);
// Every path that handled a non-null, accepted entry increments register 18 exactly once.
L_00396940:
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                    }
// Register 3 is reloaded from frame slot 0 because the body used it for other values.
L_00396960:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
L_0039686C:
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 2)));
                    ctx->SetU64(2, (ctx->GetS64(21) < ctx->GetS64(2)) ? 1ul : 0ul);
                    if(ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(19) + 32)));
                    if(ctx->GetU64(18) == ctx->GetU64(2))
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 36)));
                } while(true);
            }
        }
        // The second pass runs only in mode zero, only when the halfword at offset 8 is nonzero,
        // and only while register 22 is still zero. Otherwise control goes straight to the
        // register restore.
        bool k = !(ctx->GetU64(20) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
        if(!k)
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(19) + 8)));
            if(ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
                goto L_00396E6C;
            }
            else if(!(ctx->GetU64(22) == ctx->GetU64(0)))
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
                goto L_00396E6C;
            }
            // The second pass uses the same layout 24 bytes lower: the halfword at 8 bounds
            // handled entries, the halfword at 10 bounds the index and the word at 12 is the
            // array. Register 21 points at offset 8 and register 18 is reset.
            ctx->SetS32(2, ctx->GetS32(19) + 8);
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 2)));
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            bool l = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if(!l)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(19) + 8)));
                bool m = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 22 is no longer needed as a flag and now holds the same fixed base
                // register 3 held in the first loop.
                ctx->SetS32(22, 5439488);
                if(!m)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 12)));
                    do
                    {
                        ctx->SetS32(2, ((int)ctx->GetU32(20)) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                        // Null entries go to the loop tail uncounted, and so do entries for which
                        // sub_0037DE08 returns nonzero.
                        if(ctx->GetU64(17) == ctx->GetU64(0))
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(21) + 2)));
                        }
                        else
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(22) - 26312))));
                            ctx->SetU64(31, 3762384);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_0037DE08(ctx, ram);
                            if(!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(21) + 2)));
                            }
                            else
                            {
                                // The word at 76 of the entry gives a record, and that record's
                                // word at 8 gives a second record. Its word at 52 is an item count
                                // and its word at 56 is the base of 8-byte items; a count of zero
                                // or less skips the scan.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 76)));
                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 52)));
                                bool n = ctx->GetS64(2) <= 0L;
                                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                                if(!n)
                                {
                                    ctx->SetS32(7, 4849664);
                                    // Register 2 is reloaded through the same pointer chain on
                                    // each pass, so it holds the second record at the top of the
                                    // loop and the count at the bottom.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8)));
                                    do
                                    {
                                        // The item offset is the index times 8, so item 5 starts
                                        // at the item base + 40.
                                        ctx->SetS32(16, ((int)ctx->GetU32(4)) << 3);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 56)));
                                        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                                        // The mask keeps bits 9 to 15. Items with all of those
                                        // bits clear are passed over.
                                        ctx->SetU64(2, ctx->GetU64(2) & 65024ul);
                                        if(ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 52)));
                                        }
                                        else
                                        {
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 56)));
                                            ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                                            ctx->SetU64(2, ctx->GetU64(2) & 65024ul);
                                            // Shifting right by 9 gives a 7-bit field; a word of
                                            // 0x0600, for example, yields 3. This field must equal
                                            // the second argument kept in register 23.
                                            ctx->SetS32(2, ctx->GetS32(2) >> 9);
                                            if(!(ctx->GetU64(23) == ctx->GetU64(2)))
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 52)));
                                            }
                                            else
                                            {
                                                // On a match, register 16 points 4 bytes into the
                                                // item, register 17 takes the word at 72 of the
                                                // array entry, and register 18 takes a word at a
                                                // fixed address. These values are held across
                                                // sub_0038D358, which receives the object from
                                                // register 19.
                                                ctx->SetS32(16, ctx->GetS32(3) + 4);
                                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72)));
                                                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(7) - 8344))));
                                                ctx->SetU64(31, 3762500);
                                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                                sub_0038D358(ctx, ram);
                                                // The result of sub_0038D358 becomes the first
                                                // argument of sub_0037E730, followed by the values
                                                // kept in registers 16 to 18.
                                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                                ctx->SetU64(31, 3762520);
                                                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                                                sub_0037E730(ctx, ram);
                                                int o = 1;
                                                // Only the first match found in the whole second
                                                // pass is processed; control then leaves both loops
                                                // for the restore.
                                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
                                                if(o != 0)
                                                {
                                                    goto L_00396E68;
                                                }
                                            }
                                        }
                                        // At the inner loop tail, the scan stops once the index
                                        // reaches the count at offset 52.
                                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                                        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0ul);
                                        if(ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            break;
                                        }
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8)));
                                    } while(true);
                                }
                                // An entry that passed sub_0037DE08 is counted whether or not any
                                // of its items matched.
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(21) + 2)));
                            }
                        }
                        // The outer tail mirrors the first pass: it stops at the halfword at
                        // offset 10, or when the count equals the halfword at offset 8.
                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                        ctx->SetU64(2, (ctx->GetS64(20) < ctx->GetS64(2)) ? 1ul : 0ul);
                        bool p = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 16 served as the item offset in the inner loop, so it is
                        // restored from the frame before leaving.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
                        if(p)
                        {
                            goto L_00396E68;
                        }
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(19) + 8)));
                        if(ctx->GetU64(18) == ctx->GetU64(2))
                        {
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 12)));
                    } while(true);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
                }
            }
        }
L_00396E68:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
L_00396E6C:
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        // Releases the 176-byte frame before returning through OnReturn with the restored register
        // 31.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 48 and then runs sub_003969D0, so that routine builds its frame 48
    /// bytes above the caller's stack pointer. This routine does not lower register 29 again.
    /// </summary>
    public static unsafe void sub_003969C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003969C8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_003969D0(ctx, ram);
    }

    /// <summary>
    /// Calls sub_00396AC8 for each non-null entry of the pointer array at offset 28 of the object
    /// in register 4. Each call gets the object, the entry, a flag and the register-7 value.
    /// Register 6 selects the flag: 0 gives 64, 1 gives 128, and 2 or more skips all work.
    /// </summary>
    public static unsafe void sub_003969D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003969D0u, ctx, ram)) return;
        // Reserves a 128-byte frame, with register 31 at offset 0 and saved registers 16 to 22 at
        // offsets 16 to 112.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(16));
        // Registers 18, 16 and 19 keep the mode, the object and the fourth argument; register 20
        // counts handled entries.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(21));
        // This test is unsigned, so only modes 0 and 1 enter the loop. A mode of 2, or a negative
        // value read as unsigned, goes straight to the restore.
        ctx->SetU64(2, (ctx->GetU64(18) < 2ul) ? 1ul : 0ul);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(22));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        if(!b)
        {
            // The halfword at offset 26 bounds the index and the halfword at 24 bounds the handled
            // count; register 21 keeps the pointer to offset 24.
            ctx->SetS32(3, ctx->GetS32(16) + 24);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 2)));
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
            if(!c)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 24)));
                bool d = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 22 holds the constant 1 that the mode is compared with.
                ctx->SetS32(22, 1);
                if(!d)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28)));
                    do
                    {
                        // The entry address is array base plus index times four. A null entry is
                        // skipped without being counted.
                        ctx->SetS32(2, ((int)ctx->GetU32(17)) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                        if(ctx->GetU64(5) == ctx->GetU64(0))
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(21) + 2)));
                        }
                        else
                        {
                            // Register 4 is set to the object for both flag paths. Mode 1 jumps to
                            // L_00396B90 with 128 already in register 6.
                            bool e = ctx->GetU64(18) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            if(!e)
                            {
                                bool f = ctx->GetU64(18) == ctx->GetU64(22);
                                ctx->SetS32(6, 128);
                                if(f)
                                {
                                    goto L_00396B90;
                                }
                                else
                                {
                                    int g = 1;
                                    ctx->SetS32(20, ctx->GetS32(20) + 1);
                                    if(g != 0)
                                    {
                                        goto L_00396B98;
                                    }
                                }
                            }
                            // Mode 0 passes 64. Every non-null entry is counted, whatever
                            // sub_00396AC8 returns.
                            ctx->SetS32(6, 64);
                            ctx->SetU64(31, 3762792);
                            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_00396AC8(ctx, ram);
                            int h = 1;
                            ctx->SetS32(20, ctx->GetS32(20) + 1);
                            if(h != 0)
                            {
                                goto L_00396B98;
                            }
L_00396B90:
                            ctx->SetU64(31, 3762808);
                            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_00396AC8(ctx, ram);
                            ctx->SetS32(20, ctx->GetS32(20) + 1);
L_00396B98:
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(21) + 2)));
                        }
                        // At the loop tail the index is advanced. The loop stops at the halfword
                        // at offset 26, or when the count equals the halfword at 24; a count of 3,
                        // for example, ends it after the third non-null entry.
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2)) ? 1ul : 0ul);
                        if(ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
                            goto L_00396C24;
                        }
                        else
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 24)));
                            if(ctx->GetU64(20) == ctx->GetU64(2))
                            {
                                break;
                            }
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28)));
                    } while(true);
                }
            }
        }
        // Both early exits and the normal loop exit meet here to reload the saved registers.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
L_00396C24:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // Releases the 128-byte frame and returns through OnReturn with the saved register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
}
