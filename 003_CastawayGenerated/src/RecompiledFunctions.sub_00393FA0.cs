/*
 * Works on the CPU register context and guest RAM, taking a record pointer in $5 and two more
 * pointers in $4 and $6. It tests flag bits in the record's first word and gets its inputs in one
 * of two ways: it resolves an entry from a table reached through $6, or it looks up an object with
 * sub_00392820. It then passes those values to sub_00393850 and returns that call's result in $2.
 * Some pointers carry a 16-bit counter at their target: the counter is raised when the pointer is
 * stored in the frame slot at $29+32 and lowered when the pointer is dropped, and sub_003AD7F8
 * runs whenever a counter reaches zero. If neither flag bit 2 nor bit 1 is set, the function
 * returns 0 without calling anything.
 */
#pragma warning disable CS8981
#pragma warning disable CS0219

namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using Castaway.Core;

public static partial class RecompiledFunctions
{
/* P2 0x00393FA0 */
public static unsafe void sub_00393FA0(CpuContext* ctx, byte* ram)
{
    // A true result means the dispatcher has handled this entry, so no frame is built and $29 is
    // left unchanged.
    if (RuntimeDispatcher.CheckEntry(0x393FA0u, ctx, ram)) return;
    // The 192-byte frame holds saved registers at 96–191, locals at 32–84 and stack-passed
    // arguments at 0–16. The epilogue's +192 must match this value.
    ctx->SetS32(29, (int)(ctx->GetS32(29) - 192));
    { var sp40_1 = ctx->GetVec(16); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, sp40_1);
    } // sq $16, 176($29)
    { var sp40_2 = ctx->GetVec(17); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, sp40_2);
    } // sq $17, 160($29)
    // $16 holds the record pointer for the rest of the function, because $5 is overwritten by
    // loads and calls. Every later record field is read through $16.
    ctx->SetU64(16, ctx->GetU64(5) + (ulong)0L); // daddu $16, $5, $0
    { var sp40_3 = ctx->GetVec(18); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, sp40_3);
    } // sq $18, 144($29)
    // $17 keeps $6 across calls. Its field at +76 starts the pointer chain to the table, and it is
    // passed on to sub_00393850 as $9.
    ctx->SetU64(17, ctx->GetU64(6) + (ulong)0L); // daddu $17, $6, $0
    { var sp40_4 = ctx->GetVec(19); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, sp40_4);
    } // sq $19, 128($29)
    { var sp40_5 = ctx->GetVec(20); Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, sp40_5);
    } // sq $20, 112($29)
    { var sp40_6 = ctx->GetU64(31); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, sp40_6);
    } // sd $31, 96($29)
    // This is the record's flag word. Bit 2 chooses the table route; otherwise bit 1 chooses the
    // lookup route.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    ctx->SetU64(2, ctx->GetU64(3) & 2ul);
    // $18 keeps $4. It becomes $4 for sub_00393850, and its first word is an argument to
    // sub_00392820.
    ctx->SetU64(18, ctx->GetU64(4) + (ulong)0L); // daddu $18, $4, $0
    // These three flags choose the shared tail code. releaseHandle swaps a new pointer into the
    // $29+32 slot. callBuild calls sub_00393850 with the table entry. useCached calls it with the
    // looked-up object instead.
    bool releaseHandle = false;
    bool callBuild = false;
    bool useCached = false;
    if (ctx->GetU64(2) != (ulong)(sbyte)(0L)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
        // $6 and the -2520 offset form the address of a fixed global 16-bit counter. That address
        // is also placed in $8 and becomes the first pointer held in the $29+32 slot.
        ctx->SetS32(6, 4849664); // lui $6, 0x004a
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(8, (int)(ctx->GetS32(6) + -2520));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(19, (int)(ctx->GetS32(29) + 32));
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + unchecked((uint)(short)-2520))));
        // Table entries are words, so the index at record+8 is scaled by 4. For example, index 3
        // becomes byte offset 12, which is added to the table base loaded just below.
        ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
        // The table base comes from the chain [$17+76] → +8 → +4 → +24.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
        // $20 holds the table entry across calls and is passed to sub_00393850 as $7.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        { var sp40_7 = (ushort)(ctx->GetU32(3)); Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + unchecked((uint)(short)-2520), sp40_7);
        } // sh $3, -2520($6)
        { var sp40_8 = ctx->GetU32(8); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, sp40_8);
        } // sw $8, 32($29)
        // The flag word is read again here because $2 and $3 were reused. Bit 32 asks for a
        // replacement pointer from sub_003B5168.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(2, ctx->GetU64(2) & 32ul);
        // When bit 32 is clear, $10 stays 0, so sub_00393850 receives 0 instead of the slot
        // address.
        ctx->SetU64(10, (ulong)0L); // daddu $10, $0, $0
        if (ctx->GetU64(2) != (ulong)(sbyte)(0L)) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
            ctx->SetU64(31, 3751980ul); // jal 0x003b5168
            // sub_003B5168 receives record+48 in $5 and leaves a pointer in the $29+48 out-slot
            // passed as $4.
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
            sub_003B5168(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            // This raises the new pointer's counter before the old pointer in the slot is dropped.
            ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            { var sp40_9 = (ushort)(ctx->GetU32(2)); Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), sp40_9);
            } // sh $2, 0($3)
            // This drops the pointer currently in the slot, which is the global counter at this
            // point.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            // The 16-bit mask detects a wrap to zero. A counter of 1 becomes 0 and triggers the
            // release call; a counter of 0 becomes 0xFFFF and does not.
            ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
            { var sp40_10 = (ushort)(ctx->GetU32(2)); Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), sp40_10);
            } // sh $2, 0($5)
            if ((ulong)(0L) == ctx->GetU64(3)) {
                ctx->SetZ32(6, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)));
                ctx->SetS32(2, 5439488); // lui $2, 0x0053
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(short)-26344)));
                ctx->SetU64(31, 3752040ul); // jal 0x003ad7f8
                // The release call gets $4 from a word at a fixed global and $6 equal to the
                // halfword at +4 plus 9. For example, 7 becomes 16.
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
            // $5 carries the new pointer into the releaseHandle block, which stores it in the
            // slot.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            releaseHandle = true;
        }
        // callBuild runs whether or not bit 32 was set.
        callBuild = true;
    } else {
        ctx->SetU64(2, ctx->GetU64(3) & 1ul);
        ctx->SetS32(7, (int)(ctx->GetS32(29) + 80));
        if (ctx->GetU64(2) != (ulong)(sbyte)(0L)) {
            // sub_00392820 is called with the first word of $18, record+4, 0 in $6, and the
            // out-slot $29+84 in $8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(6, (ulong)0L); // daddu $6, $0, $0
            ctx->SetU64(31, 3752080ul); // jal 0x00392820
            ctx->SetS32(8, (int)(ctx->GetS32(29) + 84));
            sub_00392820(ctx, ram);
            // A nonzero result at $29+84 means the lookup found an object. Its halfword at +94
            // then decides the useCached path.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
            if (ctx->GetU64(7) != (ulong)(sbyte)(0L)) {
                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 94u)));
                useCached = true;
            } else {
                // This repeats the bit-2 table route exactly, so a failed lookup falls back to the
                // table entry.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
                ctx->SetS32(6, 4849664); // lui $6, 0x004a
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetS32(8, (int)(ctx->GetS32(6) + -2520));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(19, (int)(ctx->GetS32(29) + 32));
                ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + unchecked((uint)(short)-2520))));
                ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                { var sp40_11 = (ushort)(ctx->GetU32(3)); Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + unchecked((uint)(short)-2520), sp40_11);
                } // sh $3, -2520($6)
                { var sp40_12 = ctx->GetU32(8); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, sp40_12);
                } // sw $8, 32($29)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(2, ctx->GetU64(2) & 32ul);
                ctx->SetU64(10, (ulong)0L); // daddu $10, $0, $0
                if (ctx->GetU64(2) != (ulong)(sbyte)(0L)) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
                    ctx->SetU64(31, 3752180ul); // jal 0x003b5168
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 64));
                    sub_003B5168(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                    { var sp40_13 = (ushort)(ctx->GetU32(2)); Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), sp40_13);
                    } // sh $2, 0($3)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
                    { var sp40_14 = (ushort)(ctx->GetU32(2)); Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), sp40_14);
                    } // sh $2, 0($5)
                    if ((ulong)(0L) == ctx->GetU64(3)) {
                        ctx->SetZ32(6, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)));
                        ctx->SetS32(2, 5439488); // lui $2, 0x0053
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(short)-26344)));
                        ctx->SetU64(31, 3752240ul); // jal 0x003ad7f8
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                        sub_003AD7F8(ctx, ram);
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    releaseHandle = true;
                }
                callBuild = true;
            }
        } else {
            // With both bits clear, $2 = 0 becomes the return value and no calls are made.
            ctx->SetU64(2, (ulong)0L); // daddu $2, $0, $0
        }
    }
    // The slot at $29+32 now takes the new pointer, and that pointer's counter is lowered here. It
    // was raised before the old pointer was dropped, so it changes by +1 −1 on this path.
    if (releaseHandle) {
        { var sp40_15 = ctx->GetU32(5); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, sp40_15);
        } // sw $5, 32($29)
        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        { var sp40_16 = (ushort)(ctx->GetU32(2)); Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), sp40_16);
        } // sh $2, 0($5)
        if ((ulong)(0L) == ctx->GetU64(3)) {
            ctx->SetZ32(6, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)));
            ctx->SetS32(2, 5439488); // lui $2, 0x0053
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(short)-26344)));
            ctx->SetU64(31, 3752288ul); // jal 0x003ad7f8
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
            sub_003AD7F8(ctx, ram);
        }
        // sub_00393850 receives the slot's address, not its contents, through $10 and then $8.
        ctx->SetU64(10, ctx->GetU64(19) + (ulong)0L); // daddu $10, $19, $0
    }
    if (callBuild) {
        // These values become stack arguments: record+36 only if flag bit 8 is set and record+12
        // only if bit 4 is set, otherwise 0. They are stored at $29+0 and $29+8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)(ctx->GetS32(16) + 36));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 12));
        ctx->SetU64(9, (ulong)0L); // daddu $9, $0, $0
        ctx->SetU64(5, ctx->GetU64(3) & 8ul);
        ctx->SetU64(6, ctx->GetU64(3) & 4ul);
        if ((ulong)(0L) == ctx->GetU64(5)) {
            ctx->SetU64(2, (ulong)0L); // daddu $2, $0, $0
        }
        if ((ulong)(0L) == ctx->GetU64(6)) {
            ctx->SetU64(4, (ulong)0L); // daddu $4, $0, $0
        }
        { var sp40_17 = ctx->GetU32(2); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), sp40_17);
        } // sw $2, 0($29)
        // If flag bit 128 is set, the stack argument at $29+16 is record+56; otherwise it is 0.
        ctx->SetU64(3, ctx->GetU64(3) & 128ul);
        { var sp40_18 = ctx->GetU32(4); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, sp40_18);
        } // sw $4, 8($29)
        if (ctx->GetU64(3) != (ulong)(sbyte)(0L)) {
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
        }
        // This loads the raw bits of record+44 into $f12 without converting them.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u)); // lwc1 $f12, 44($16)
        // $8 must copy $10 before $10 is cleared below.
        ctx->SetU64(8, ctx->GetU64(10) + (ulong)0L); // daddu $8, $10, $0
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(5, (ulong)0L); // daddu $5, $0, $0
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
        ctx->SetU64(4, ctx->GetU64(18) + (ulong)0L); // daddu $4, $18, $0
        { var sp40_19 = ctx->GetU32(9); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, sp40_19);
        } // sw $9, 16($29)
        ctx->SetU64(7, ctx->GetU64(20) + (ulong)0L); // daddu $7, $20, $0
        ctx->SetU64(9, ctx->GetU64(17) + (ulong)0L); // daddu $9, $17, $0
        ctx->SetU64(31, 3752388ul); // jal 0x00393850
        ctx->SetU64(10, (ulong)0L); // daddu $10, $0, $0
        sub_00393850(ctx, ram);
        // After the call, the pointer held in the slot is dropped: either the global counter or
        // the replacement pointer. The result is parked in $16 because $2 is reused here.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(16, ctx->GetU64(2) + (ulong)0L); // daddu $16, $2, $0
        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        { var sp40_20 = (ushort)(ctx->GetU32(2)); Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), sp40_20);
        } // sh $2, 0($5)
        if ((ulong)(0L) == ctx->GetU64(3)) {
            ctx->SetZ32(6, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)));
            ctx->SetS32(2, 5439488); // lui $2, 0x0053
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(short)-26344)));
            ctx->SetU64(31, 3752436ul); // jal 0x003ad7f8
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
            sub_003AD7F8(ctx, ram);
        }
        // The callee's result is restored to $2 as the return value.
        ctx->SetU64(2, ctx->GetU64(16) + (ulong)0L); // daddu $2, $16, $0
    } else if (useCached) {
        // If bit 0 of the found object's +94 halfword is set, the function returns 0 without
        // calling sub_00393850.
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool cachedFlagSet = ctx->GetU64(2) != (ulong)(sbyte)(0L);
        ctx->SetU64(2, (ulong)0L); // daddu $2, $0, $0
        if (!cachedFlagSet) {
            // The stack arguments are masked the same way as in callBuild. Here $5 is the found
            // object; $6, $7, $8 and $10 are 0; $11 is -1. No counter is touched on this path.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)(ctx->GetS32(16) + 36));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 12));
            ctx->SetU64(8, (ulong)0L); // daddu $8, $0, $0
            ctx->SetU64(5, ctx->GetU64(3) & 8ul);
            ctx->SetU64(6, ctx->GetU64(3) & 4ul);
            if ((ulong)(0L) == ctx->GetU64(5)) {
                ctx->SetU64(2, (ulong)0L); // daddu $2, $0, $0
            }
            if ((ulong)(0L) == ctx->GetU64(6)) {
                ctx->SetU64(4, (ulong)0L); // daddu $4, $0, $0
            }
            { var sp40_21 = ctx->GetU32(2); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), sp40_21);
            } // sw $2, 0($29)
            ctx->SetU64(3, ctx->GetU64(3) & 128ul);
            { var sp40_22 = ctx->GetU32(4); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, sp40_22);
            } // sw $4, 8($29)
            if (ctx->GetU64(3) != (ulong)(sbyte)(0L)) {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
            }
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u)); // lwc1 $f12, 44($16)
            // $7 still holds the object found by sub_00392820, so it moves into $5 before $7 is
            // cleared.
            ctx->SetU64(5, ctx->GetU64(7) + (ulong)0L); // daddu $5, $7, $0
            { var sp40_23 = ctx->GetU32(8); Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, sp40_23);
            } // sw $8, 16($29)
            ctx->SetU64(4, ctx->GetU64(18) + (ulong)0L); // daddu $4, $18, $0
            ctx->SetU64(9, ctx->GetU64(17) + (ulong)0L); // daddu $9, $17, $0
            ctx->SetU64(6, (ulong)0L); // daddu $6, $0, $0
            ctx->SetU64(7, (ulong)0L); // daddu $7, $0, $0
            ctx->SetU64(8, (ulong)0L); // daddu $8, $0, $0
            ctx->SetU64(10, (ulong)0L); // daddu $10, $0, $0
            ctx->SetU64(31, 3752552ul); // jal 0x00393850
            ctx->SetS32(11, -1);
            // sub_00393850's result stays in $2 and becomes this function's return value.
            sub_00393850(ctx, ram);
        }
    }
    // The saved registers are reloaded from the same offsets used in the prologue.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u)); // lq $16, 176($29)
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u)); // lq $17, 160($29)
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u)); // lq $18, 144($29)
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u)); // lq $19, 128($29)
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)); // lq $20, 112($29)
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u)); // ld $31, 96($29)
    // This releases the 192-byte frame allocated on entry.
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 192));
    // The dispatcher continues at the restored $31, the return address in effect when this
    // function was entered.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

}
