/*
 * Computes a result in register 2 from three inputs: the first argument (register 4), an optional
 * override object in register 6, and a record reached through the second argument (register 5).
 * sub_003A84E8 is asked for an entry first. A 1-based kind number in that entry picks one of 37
 * words from a table, and that word selects a labeled case. The cases read fixed globals, follow
 * chains linked through offset 72 or through records returned by indirect calls, or call helpers
 * such as sub_00361640 and sub_003A2AB8. Objects are probed by a header word whose top seven bits
 * give a kind and whose bit 4 is a flag. Objects are also probed by "the 32/36 call": the function
 * at offset 36 of the table that offset 8 points to, called with register 4 set to the object plus
 * the signed halfword at offset 32.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

#pragma warning disable CS0219
#pragma warning disable CS0164

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003ABD48(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the function returns before touching
        // the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x003ABD48u, ctx, ram)) return;
        // Reserves an 80-byte frame on the emulated stack held in register 29. The 128-bit
        // registers 17, 18 and 19 go to offsets 48, 32 and 16, register 16 to offset 64, and the
        // 64-bit return address to offset 0; L_18 and L_19 reload them from the same slots.
        ctx->SetS32(29, ctx->GetS32(29)+-80);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29)+48u,ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29)+32u,ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29)+16u,ctx->GetVec(19));
        // Register 18 keeps the first argument and register 19 the second; adding register 0,
        // which reads as zero throughout, makes these plain copies.
        ctx->SetU64(18, ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29)+64u,ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5)+ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29)+0u, ctx->GetU64(31));
        // Register 17 is the object most cases inspect: the first argument by default, replaced by
        // register 6 when that is nonzero. For example r4=A, r6=0 gives r17=A, while r6=B gives
        // r17=B.
        ctx->SetU64(17, ctx->GetU64(18)+ctx->GetU64(0));
            if (ctx->GetU64(6) != 0ul) 
            {
                ctx->SetU64(17, ctx->GetU64(6));
            }
        // sub_003A84E8 receives the record pointer read from the second argument plus 8 in
        // register 4, and the zero-extended halfword at that record's offset 2 in register 5.
        // Register 31 is set to the return point before this and every later call.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19)+0u)));
        ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4)+2u)));
        ctx->SetU64(31, 0x003ABD80ul);
        ctx->SetS32(4, ctx->GetS32(4)+8);
        sub_003A84E8(ctx, ram);
        // A zero result skips the table: register 2 takes register 17's header word, which is
        // tested after the else block.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+0u)));
        }
        else
        {
        // The entry's word at offset 4 is a 1-based kind. Subtracting 1 and comparing unsigned
        // against 37 accepts kinds 1 to 37 only. A kind of 0 becomes -1, which as an unsigned
        // 64-bit value fails the test; like any kind above 37, it returns 0 through L_15.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+4u)));
        ctx->SetS32(4, ctx->GetS32(2)+-1);
        ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 37ul) ? 1 : 0));
        ctx->SetS32(2, 0x004F0000);
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            goto L_15;
        }
        // The index is scaled to bytes and added to the table base 0x004F0000+4048. For example,
        // kind 5 gives index 4 and reads the word at base+16.
        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(2, ctx->GetS32(2)+4048);
        ctx->SetS32(3, ctx->GetS32(3)+ctx->GetS32(2));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+0u)));
        // The loaded word selects a labeled case. A word matching none is handed to
        // RuntimeDispatcher.JumpIndirect, and the function returns at once without passing through
        // L_18 or L_19.
        switch (ctx->GetU32(4)) {
            case 3849652u: goto L_0;
            case 3849936u: goto L_2;
            case 3850180u: goto L_3;
            case 3850192u: goto L_4;
            case 3850204u: goto L_5;
            case 3850216u: goto L_6;
            case 3850228u: goto L_7;
            case 3850240u: goto L_8;
            case 3850252u: goto L_9;
            case 3850772u: goto L_11;
            case 3850784u: goto L_13;
            case 3850832u: goto L_14;
            case 3850880u: goto L_15;
            default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
        }
    // Case L_0 reads a count at 0x00530000-26244 (the large uint offset wraps to that subtraction)
    // and an element array pointer 8 bytes past it. It takes element count-1, the last one, as the
    // new register 17. Register 19 now keeps 0x00530000 for the reload at the end of this case.
    L_0:
        ctx->SetS32(2, 0x00530000);
        ctx->SetS32(5, ctx->GetS32(2)+-26244);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+4294941052u)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)+8u)));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(3, ctx->GetS32(3)+ctx->GetS32(4));
        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+4294967292u)));
        ctx->SetU64(19, ctx->GetU64(2)+ctx->GetU64(0));
        // If that last element is the first argument itself, the first argument is returned.
        if (ctx->GetU64(17) == ctx->GetU64(18))
        {
            ctx->SetU64(2, ctx->GetU64(18)+ctx->GetU64(0));
            goto L_18;
        }
        // A second list, with its count 24 bytes below the first, is consulted only when its count
        // is positive; its last element becomes register 16.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)+4294967272u)));
        ctx->SetS32(2, ctx->GetS32(5)+-24);
        if (ctx->GetS64(3) > 0)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+8u)));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(3, ctx->GetS32(3)+ctx->GetS32(2));
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+4294967292u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)+0u)));
            // Register 2 becomes 1 when bit 4 of register 16's header is clear; in that case the
            // walk starts from the first argument instead.
            ctx->SetS32(2, (int)ctx->GetS32(2) >> 4);
            ctx->SetU64(2, ctx->GetU64(2)&1ul);
            ctx->SetU64(2, ctx->GetU64(2)^1ul);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)+8u)));
            }
            else
            {
            // With bit 4 set, register 16 is walked: its 32/36 call returns a record, and the word
            // at offset 8 of that record is the next object. Meeting register 17 returns register
            // 16. A null result or null link drops to the same walk from the first argument.
            ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
            if (ctx->GetU64(17) == ctx->GetU64(16))
            {
                goto L_18;
            }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)+8u)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)+32u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+36u)));
        ctx->SetU64(31, 0x003ABE30ul);
            ctx->SetS32(4, ctx->GetS32(16)+ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // Each pass makes the 32/36 call on the object found at offset 8 of the previous
            // result.
            while (true)
            {
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)+8u)));
                    break;
                }
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+8u)));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)+8u)));
                    break;
                }
                ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
                if (ctx->GetU64(5) == ctx->GetU64(17))
                {
                    goto L_18;
                }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)+8u)));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)+32u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+36u)));
            ctx->SetU64(31, 0x003ABE60ul);
                ctx->SetS32(4, ctx->GetS32(5)+ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            }
            }
        }
        else
        {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)+8u)));
        }
        // Runs the same walk starting from the first argument; meeting register 17 here returns
        // the first argument.
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)+32u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+36u)));
        ctx->SetU64(31, 0x003ABE7Cul);
        ctx->SetS32(4, ctx->GetS32(18)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        while (true)
        {
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
        // Register 2 is set to the list header 0x00530000-26244 on both exits, so the code after
        // the loop can read the array pointer at its offset 8.
        ctx->SetS32(2, ctx->GetS32(19)+-26244);
                break;
            }
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+8u)));
        ctx->SetS32(2, ctx->GetS32(19)+-26244);
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetU64(2, ctx->GetU64(18)+ctx->GetU64(0));
            if (ctx->GetU64(5) == ctx->GetU64(17))
            {
                goto L_18;
            }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)+8u)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)+32u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+36u)));
        ctx->SetU64(31, 0x003ABEB0ul);
            ctx->SetS32(4, ctx->GetS32(5)+ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        }
        // When neither walk meets register 17, the last element of the first list is read again
        // from memory and returned.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19)+4294941052u)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+8u)));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(3, ctx->GetS32(3)+ctx->GetS32(4));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+4294967292u)));
        goto L_18;
    // Case L_2 tests register 17's header: the kind minus 12, compared unsigned below 8, accepts
    // kinds 12 to 19, and only then is bit 4 read. For example, header 0x18000010 has kind 12 and
    // bit 4 set, giving 1.
    L_2:
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+0u)));
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
        ctx->SetS32(2, ctx->GetS32(2)+-12);
        ctx->SetU64(4, (ulong)((ctx->GetU64(2) < 8ul) ? 1 : 0));
        ctx->SetU64(5, ctx->GetU64(0)+ctx->GetU64(0));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)ctx->GetS32(3) >> 4);
            ctx->SetU64(5, ctx->GetU64(2)&1ul);
        }
        ctx->SetS32(2, 0x00530000);
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
        // When register 17 fails that test, the object at offset 40 of the word at
        // 0x00530000-26232 is tested the same way, and a null object skips to sub_00361640.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+4294941064u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+40u)));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+0u)));
        ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
        ctx->SetS32(2, ctx->GetS32(2)+-12);
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 8ul) ? 1 : 0));
        ctx->SetU64(5, ctx->GetU64(0)+ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)ctx->GetS32(4) >> 4);
            ctx->SetU64(5, ctx->GetU64(2)&1ul);
        }
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+72u)));
        // A passing object with a zero link at offset 72 is returned itself.
        bool noLink = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(3)+ctx->GetU64(0));
        if (noLink)
        {
            goto L_18;
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+72u)));
        // Each pass advances register 3 along offset 72 and stops on the first object whose link
        // is zero; for example, A→B→0 ends with B, which is returned.
        while (true)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+72u)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+72u)));
        }
        ctx->SetU64(2, ctx->GetU64(3)+ctx->GetU64(0));
        goto L_18;
        }
        }
        // Otherwise sub_00361640 is called with 0 and its result is returned. Register 16 is
        // restored here because L_19 does not restore it.
        ctx->SetU64(31, 0x003ABF6Cul);
        ctx->SetU64(4, ctx->GetU64(0)+ctx->GetU64(0));
        sub_00361640(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29)+64u));
        goto L_19;
        }
        // Register 17 passed the test, so the same bit is recomputed and the offset 72 chain from
        // register 17 is followed to its last object, which is returned.
        ctx->SetU64(2, ctx->GetU64(0)+ctx->GetU64(0));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)ctx->GetS32(3) >> 4);
            ctx->SetU64(2, ctx->GetU64(2)&1ul);
        }
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_15;
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)+72u)));
        bool noLinkFromArg = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(4)+ctx->GetU64(0));
        if (noLinkFromArg)
        {
            goto L_18;
        }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)+72u)));
        while (true)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)+72u)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)+72u)));
        }
        ctx->SetU64(2, ctx->GetU64(4)+ctx->GetU64(0));
        goto L_18;
    // Cases L_3 to L_8 each return one fixed word. L_3 reads 2612 below 0x004A0000, the same word
    // that the final sub_003A2AB8 call uses plus 12. L_4 to L_8 read words between 21492 and 21532
    // below 0x00530000.
    L_3:
        ctx->SetS32(3, 0x004A0000);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+4294964684u)));
        goto L_18;
    L_4:
        ctx->SetS32(3, 0x00530000);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+4294945768u)));
        goto L_18;
    L_5:
        ctx->SetS32(3, 0x00530000);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+4294945764u)));
        goto L_18;
    L_6:
        ctx->SetS32(3, 0x00530000);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+4294945804u)));
        goto L_18;
    L_7:
        ctx->SetS32(3, 0x00530000);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+4294945784u)));
        goto L_18;
    L_8:
        ctx->SetS32(3, 0x00530000);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+4294945792u)));
        goto L_18;
    // Case L_9 replaces register 17 with the last element of the 0x00530000-26244 list and makes
    // its 32/36 call.
    L_9:
        ctx->SetS32(2, 0x00530000);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+4294941052u)));
        ctx->SetS32(2, ctx->GetS32(2)+-26244);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+8u)));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(3, ctx->GetS32(3)+ctx->GetS32(4));
        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+4294967292u)));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+8u)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5)+32u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)+36u)));
        ctx->SetU64(31, 0x003AC03Cul);
        ctx->SetS32(4, ctx->GetS32(17)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // Register 3 is loaded first so that L_12 can return the word at 0x00530000-21524 when the
        // call result is null.
        ctx->SetS32(3, 0x00530000);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_12;
        }
        // Register 16 is the record at offset 8 of the call result and is the default return value
        // from here on; a null record returns the L_12 word.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+8u)));
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+4294945772u)));
            goto L_18;
        }
        // Register 5 gets register 17's header, ready for the kind 28 test, in three cases: when
        // the element is the first argument, when sub_003AC3A0 returns 0, or when the element
        // passes the kinds 12 to 19 test.
        if (ctx->GetU64(17) == ctx->GetU64(18))
        {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+0u)));
        }
        else {
        ctx->SetU64(31, 0x003AC060ul);
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
        sub_003AC3A0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+0u)));
        }
        else {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+0u)));
        ctx->SetS32(4, (int)(ctx->GetU32(3) >> 25));
        ctx->SetS32(2, ctx->GetS32(4)+-12);
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 8ul) ? 1 : 0));
        ctx->SetU64(5, ctx->GetU64(0)+ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)ctx->GetS32(3) >> 4);
            ctx->SetU64(5, ctx->GetU64(2)&1ul);
        }
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+0u)));
        }
        else {
        // Otherwise the path continues only for kind 27 with bit 4 set, and then only if bit 9 of
        // the word at offset 32 is set. Register 16's 32/36 call then supplies a record whose
        // offset 8 link is returned; a zero link returns 0 through L_19.
        ctx->SetS32(2, 27);
        ctx->SetU64(5, ctx->GetU64(0)+ctx->GetU64(0));
        if (ctx->GetU64(4) == ctx->GetU64(2))
        {
            ctx->SetS32(2, (int)ctx->GetS32(3) >> 4);
            ctx->SetU64(5, ctx->GetU64(2)&1ul);
        }
        ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            goto L_18;
        }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+32u)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 9));
            ctx->SetU64(2, ctx->GetU64(2)&1ul);
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
            if (flagClear)
            {
                goto L_18;
            }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)+8u)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)+32u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+36u)));
        ctx->SetU64(31, 0x003AC0D4ul);
            ctx->SetS32(4, ctx->GetS32(16)+ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
                goto L_18;
            }
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+8u)));
        ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            goto L_18;
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29)+64u));
        goto L_19;
        }
        }
        }
        // Kind 28 with bit 4 set in register 17's header returns register 16 unchanged; for
        // example, header 0x38000010 has kind 28.
        ctx->SetS32(7, 28);
        ctx->SetS32(6, (int)(ctx->GetU32(5) >> 25));
        ctx->SetU64(2, ctx->GetU64(0)+ctx->GetU64(0));
        if (ctx->GetU64(6) == ctx->GetU64(7))
        {
            ctx->SetS32(2, (int)ctx->GetS32(5) >> 4);
            ctx->SetU64(2, ctx->GetU64(2)&1ul);
        }
        bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
        if (flagSet)
        {
            goto L_18;
        }
        // Register 16's own header is tested the same way. Unless it is kind 28 with bit 4 set and
        // a nonzero word at offset 32, the flow goes straight to register 16's 32/36 call below.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)+0u)));
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
        ctx->SetU64(4, ctx->GetU64(0)+ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(7))
        {
            ctx->SetS32(2, (int)ctx->GetS32(3) >> 4);
            ctx->SetU64(4, ctx->GetU64(2)&1ul);
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)+8u)));
        }
        else {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)+32u)));
        bool fieldZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 0x00530000);
        if (!fieldZero)
        {
            // A third list, with its count at 0x00530000-26268, must be nonempty, or register 16
            // is returned via L_16. Its last element must also be register 17, or register 16 is
            // returned.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+4294941028u)));
            ctx->SetS32(2, ctx->GetS32(2)+-26268);
            if (ctx->GetS64(3) <= 0)
            {
                goto L_16;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+8u)));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(3, ctx->GetS32(3)+ctx->GetS32(2));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+4294967292u)));
            ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
            if (!(ctx->GetU64(4) == ctx->GetU64(17)))
            {
                goto L_18;
            }
            // Register 6 still holds register 17's kind. For kinds 12 to 19 with bit 4 set,
            // register 16 is returned when bit 21 of offset 92 is set; otherwise the path goes to
            // L_10. For kind 27 with bit 4 set, register 17's function at slots 48 and 52 of its
            // table is called first, and a null result returns register 16.
            ctx->SetS32(2, ctx->GetS32(6)+-12);
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 8ul) ? 1 : 0));
            ctx->SetU64(3, ctx->GetU64(0)+ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
            ctx->SetS32(2, (int)ctx->GetS32(5) >> 4);
            ctx->SetU64(3, ctx->GetU64(2)&1ul);
            }
            ctx->SetS32(2, 27);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+92u)));
            ctx->SetS32(2, (int)ctx->GetS32(2) >> 21);
            ctx->SetU64(2, ctx->GetU64(2)&1ul);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
                goto L_18;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)+8u)));
                goto L_10;
            }
            ctx->SetU64(3, ctx->GetU64(0)+ctx->GetU64(0));
            if (ctx->GetU64(6) == ctx->GetU64(2))
            {
            ctx->SetS32(2, (int)ctx->GetS32(5) >> 4);
            ctx->SetU64(3, ctx->GetU64(2)&1ul);
            }
            ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                goto L_18;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+8u)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)+48u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+52u)));
        ctx->SetU64(31, 0x003AC1C8ul);
            ctx->SetS32(4, ctx->GetS32(17)+ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
                goto L_18;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)+8u)));
        // L_10 makes register 16's 32/36 call and returns the word at offset 8 of the record it
        // returns.
        L_10:
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)+32u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+36u)));
        ctx->SetU64(31, 0x003AC1E4ul);
            ctx->SetS32(4, ctx->GetS32(16)+ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+8u)));
            goto L_18;
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)+8u)));
        }
        // Makes register 16's 32/36 call. A null result, or a null offset 8 link in it, returns
        // the fixed word at 0x00530000-21524; otherwise that link is returned.
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)+32u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+36u)));
        ctx->SetU64(31, 0x003AC200ul);
        ctx->SetS32(4, ctx->GetS32(16)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetS32(3, 0x00530000);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_12;
        }
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+8u)));
        ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            goto L_18;
        }
    // L_11 loads the base so that L_12 can be shared with paths that already set register 3 to
    // 0x00530000.
    L_11:
        ctx->SetS32(3, 0x00530000);
    L_12:
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+4294945772u)));
        goto L_18;
    // Case L_13 returns the word at offset 72 of register 17 when its header is kind 12 to 19 with
    // bit 4 set, and 0 otherwise.
    L_13:
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+0u)));
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
        ctx->SetS32(2, ctx->GetS32(2)+-12);
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 8ul) ? 1 : 0));
        ctx->SetU64(4, ctx->GetU64(0)+ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)ctx->GetS32(3) >> 4);
            ctx->SetU64(4, ctx->GetU64(2)&1ul);
        }
        ctx->SetU64(2, ctx->GetU64(0)+ctx->GetU64(0));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            goto L_18;
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+72u)));
        goto L_18;
    // Case L_14 passes the second argument's record pointer plus 14 to sub_0047D128, then feeds
    // that result to sub_00361640, whose result is returned.
    L_14:
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19)+0u)));
        ctx->SetU64(31, 0x003AC25Cul);
        ctx->SetS32(4, ctx->GetS32(4)+14);
        sub_0047D128(ctx, ram);
        ctx->SetU64(31, 0x003AC264ul);
        ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
        sub_00361640(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29)+64u));
            goto L_19;
        }
        // Reached when sub_003A84E8 returned zero. If bit 4 of register 17's header is clear, the
        // function returns 0; if it is set, register 17's table is loaded and the flow continues
        // at L_17.
        ctx->SetS32(2, (int)ctx->GetS32(2) >> 4);
        ctx->SetU64(2, ctx->GetU64(2)&1ul);
        ctx->SetU64(2, ctx->GetU64(2)^1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+8u)));
            goto L_17;
        }
    // L_15 returns 0 and also serves kinds outside 1 to 37 and one table word.
    L_15:
        ctx->SetU64(2, ctx->GetU64(0)+ctx->GetU64(0));
        goto L_18;
    L_16:
        ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
        goto L_18;
    // L_17 makes register 17's 32/36 call and keeps the result in register 16 as the start of the
    // chain scanned below.
    L_17:
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)+32u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+36u)));
        ctx->SetU64(31, 0x003AC2A0ul);
        ctx->SetS32(4, ctx->GetS32(17)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2)+ctx->GetU64(0));
        // A null result can still be replaced for a kind 12 to 19 object with bit 4 set.
        // sub_003ACD28 is asked first; only when it returns 14 and sub_003ACE70 then returns 0 is
        // sub_0038A3D8 called to supply register 16. Register 18 is cleared beforehand, so any
        // other outcome leaves register 16 at zero.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)+0u)));
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
            ctx->SetS32(2, ctx->GetS32(2)+-12);
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 8ul) ? 1 : 0));
            ctx->SetU64(4, ctx->GetU64(0)+ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
            ctx->SetS32(2, (int)ctx->GetS32(3) >> 4);
            ctx->SetU64(4, ctx->GetU64(2)&1ul);
            }
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
            ctx->SetU64(31, 0x003AC2E0ul);
                ctx->SetU64(18, ctx->GetU64(0)+ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 14);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
            ctx->SetU64(31, 0x003AC2F4ul);
                    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(18, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
                }
                if (ctx->GetU64(18) != ctx->GetU64(0))
                {
            ctx->SetU64(31, 0x003AC308ul);
                    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
                    sub_0038A3D8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2)+ctx->GetU64(0));
                }
            }
        }
        // Each chain object is passed to sub_003A2AB8 together with the second argument, and the
        // first nonzero answer is returned. The next object is the result of the 32/36 call on the
        // record at offset 8 of the current one. Register 2 is reset to 0x004A0000 before each
        // exit so the fallback below can address its globals.
        while (true)
        {
            ctx->SetS32(2, 0x004A0000);
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
            ctx->SetU64(31, 0x003AC324ul);
            ctx->SetU64(5, ctx->GetU64(19)+ctx->GetU64(0));
            sub_003A2AB8(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29)+64u));
                goto L_19;
            }
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)+8u)));
            ctx->SetS32(2, 0x004A0000);
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)+8u)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3)+32u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)+36u)));
        ctx->SetU64(31, 0x003AC34Cul);
            ctx->SetS32(4, ctx->GetS32(5)+ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2)+ctx->GetU64(0));
        }
        // When the chain yields nothing, sub_003A2AB8 is tried on the word at 0x004A0000-2616 plus
        // 12, then on the word at 0x004A0000-2612 plus 12. The last call's result is returned even
        // when it is zero.
        ctx->SetU64(5, ctx->GetU64(19)+ctx->GetU64(0));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+4294964680u)));
        ctx->SetU64(31, 0x003AC364ul);
        ctx->SetS32(4, ctx->GetS32(4)+12);
        sub_003A2AB8(ctx, ram);
        // Register 16 is restored before the test because the nonzero exit goes to L_19, which
        // skips that restore.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29)+64u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        goto L_19;
        }
        ctx->SetS32(2, 0x004A0000);
        ctx->SetU64(5, ctx->GetU64(19)+ctx->GetU64(0));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+4294964684u)));
        ctx->SetU64(31, 0x003AC380ul);
        ctx->SetS32(4, ctx->GetS32(4)+12);
        sub_003A2AB8(ctx, ram);
    // L_18 restores register 16. L_19 restores registers 17 to 19 and the return address, releases
    // the 80-byte frame, and reports the return to the dispatcher with the result left in register
    // 2.
    L_18:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29)+64u));
    L_19:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29)+48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29)+32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29)+16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)+0u));
        ctx->SetS32(29, ctx->GetS32(29)+80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
