/*
 * These MIPS routines run on the registers in CpuContext and on emulated RAM. Each one first
 * passes its own address to RuntimeDispatcher.CheckEntry and skips its body when that returns
 * true, and each exit hands $31 to OnReturn. Arguments come in $4–$6 and results leave in $2,
 * while $31 and the saved registers $16–$19 are spilled to the $29 stack and reloaded. Besides a
 * 64-bit multiply, the routines get, set and call two global function-pointer words near 0x4A0000.
 * They also maintain a singly linked list of 48-byte records whose head word sub_00358778 locates:
 * sub_003597F0 builds and pushes a record, sub_00359700 counts a use, and sub_00359880 drops one,
 * unlinking and releasing the record when its count reaches zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS R5900 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Address: 0x003595F8
    /// </summary>
    public static void sub_003595F8(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3511800u, ctx, ram)) return;
        (*ctx).SetS64(6, (*ctx).GetS64(4) >> 32);
        (*ctx).SetS64(3, (*ctx).GetS64(5) >> 32);
        (*ctx).SetU64(4, (*ctx).GetU64(4) << 32);
        (*ctx).SetS64(4, (*ctx).GetS64(4) >> 32);
        (*ctx).SetU64(5, (*ctx).GetU64(5) << 32);
        (*ctx).SetS64(5, (*ctx).GetS64(5) >> 32);
        // 00359634: mult $3, $4, $3
        {
            // Before this block, $6 and $3 take the upper 32 bits of $4 and $5, and $4 and $5 keep
            // only their lower 32 bits, sign-extended. The 64-bit inputs a and b are now split
            // into halves. This mult forms low(a)×high(b) and keeps only its low 32 bits in $3,
            // because a cross product only adds into the upper word of the result. Those bits are
            // the same whether the halves are read as signed or unsigned.
            long product = (long)(*ctx).GetS32(4) * (long)(*ctx).GetS32(3);
            (*ctx).LO = (ulong)(int)product;
            (*ctx).HI = (ulong)(int)(product >> 32);
            (*ctx).SetS32(3, (int)product);
        }
        // 00359638: mult1 $6, $6, $5
        Ps2Mmi.Mult1(ctx, 6, 6, 5);
        // 0035963C: multu $4, $4, $5
        {
            // Unlike the cross products, the unsigned low×low product needs all 64 bits: $4 keeps
            // its low word, and HI, copied to $2 next, holds its high word. Both cross products
            // ($3, plus $6 from mult1) are added to that high word, which is then joined with the
            // zero-extended low word, leaving the low 64 bits of a×b in $2. The high×high product
            // is never formed, since it only reaches bit 64 and above. Example: a = 0x1_00000002
            // and b = 3 give low×low 6 and cross terms 0 and 3, so the result is 0x3_00000006.
            ulong product = (ulong)(*ctx).GetU32(4) * (ulong)(*ctx).GetU32(5);
            (*ctx).LO = (ulong)(int)(uint)product;
            (*ctx).HI = (ulong)(int)(uint)(product >> 32);
            (*ctx).SetU64(4, (*ctx).LO);
        }
        // 00359640: mfhi $2
        (*ctx).SetU64(2, (*ctx).HI);
        // 00359644: sll $4, $4, 0
        (*ctx).SetU64(4, (*ctx).GetU64(4) << 32);
        // 00359648: sll $2, $2, 0
        (*ctx).SetU64(2, (*ctx).GetU64(2) << 32);
        // 0035964C: srl $4, $4, 0
        (*ctx).SetU64(4, (*ctx).GetU64(4) >> 32);
        // 00359650: addu $3, $3, $6
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(6));
        (*ctx).SetU64(4, (*ctx).GetU64(4) | (*ctx).GetU64(2));
        // 00359658: lui $5, 65535
        (*ctx).SetS32(5, -65536);
        // 0035965C: srl $5, $5, 0
        (*ctx).SetU64(5, (*ctx).GetU64(5) >> 32);
        (*ctx).SetS64(2, (*ctx).GetS64(4) >> 32);
        // 00359664: addu $2, $3, $2
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        // 00359668: and $4, $4, $5
        (*ctx).SetU64(4, (*ctx).GetU64(4) & (*ctx).GetU64(5));
        (*ctx).SetU64(2, (*ctx).GetU64(2) << 32);
        (*ctx).SetU64(2, (*ctx).GetU64(4) | (*ctx).GetU64(2));
        // 00359674: jr $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Address: 0x00359658
    /// </summary>
    public static void sub_00359658(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3511896u, ctx, ram)) return;
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 00359668: lw $3, -20244($2)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294947052u));
        // 0035966C: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 00359670: jalr $3
        {
            // The target is the word just loaded from 0x4A0000 − 20244, the global pointer that
            // sub_00359670 replaces.
            uint target = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 3511920);
            // $31 is set to 3511920 (0x359670), so a normal return from the called code resumes at
            // sub_00359670.
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Running sub_00359670 here continues execution at the return address given to the
        // indirect call.
        sub_00359670(ctx, ram);
    }

    /// <summary>
    /// Address: 0x00359670
    /// </summary>
    public static void sub_00359670(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3511920u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 00359674: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 00359678: jal 3511896
        (*ctx).SetU64(31, 3511936);
        // Only after sub_00359658 comes back does the body exchange the global word at 0x4A0000 −
        // 20244. It returns the old pointer in $2 and stores the caller's $4 in its place, the
        // same get-and-set pattern that sub_00359690 uses for the word at −18716.
        sub_00359658(ctx, ram);
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294947052u));
        // 00359684: sw $4, -20244($3)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4294947052u, (*ctx).GetU32(4));
        // 00359688: jr $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Address: 0x00359690
    /// </summary>
    public static void sub_00359690(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3511952u, ctx, ram)) return;
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294948580u));
        // 00359698: sw $4, -18716($3)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4294948580u, (*ctx).GetU32(4));
        // 0035969C: jr $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Address: 0x003596A0
    /// </summary>
    public static void sub_003596A0(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3511968u, ctx, ram)) return;
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 003596A8: lw $3, -18716($2)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294948580u));
        // 003596AC: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 003596B0: jalr $3
        {
            // The same dispatch as sub_00359658, applied to the second global word at 0x4A0000 −
            // 18716, which sub_00359690 exchanges.
            uint target = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 3511992);
            // The return address 3511992 is 0x3596B8, the entry of sub_003596B8.
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Continues at the return address, as in sub_00359658.
        sub_003596B8(ctx, ram);
    }

    /// <summary>
    /// Address: 0x003596B8
    /// </summary>
    public static void sub_003596B8(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3511992u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 003596BC: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3512008);
        // $2 comes back as a pointer to a word. The word it points to is read and then advanced by
        // 8, so the caller gets the address 8 bytes into whatever that word points to.
        sub_00358778(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 003596CC: addiu $2, $2, 8
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 8);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // 003596D4: jr $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Address: 0x003596E0
    /// </summary>
    public static void sub_003596E0(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3512032u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 003596E4: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3512048);
        // The same lookup as sub_003596B8, but the word is returned unchanged in $2.
        sub_00358778(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // 003596F4: jr $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Address: 0x00359700
    /// </summary>
    public static void sub_00359700(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3512064u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 00359704: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3512080);
        // The word at $2 is taken as the list's head record, which must be non-null here because
        // it is dereferenced at once. Its +20 word is set to 1, the 64-bit count at +32 is
        // incremented, and the record itself is returned in $2.
        sub_00358778(ctx, ram);
        // 00359710: lw $3, 0($2)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        // 00359714: addiu $5, $0, 1
        (*ctx).SetS32(5, 1);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0035971C: ld $4, 32($3)
        (*ctx).SetU64(4, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(3) + 32));
        // 00359720: daddu $2, $3, $0
        (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        // 00359724: sw $5, 20($3)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 20, (*ctx).GetU32(5));
        // 00359728: daddiu $4, $4, 1
        (*ctx).SetS64(4, (*ctx).GetS64(4) + 1L);
        // 0035972C: sd $4, 32($3)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(3) + 32, (*ctx).GetU64(4));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // 00359734: jr $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Address: 0x00359738
    /// </summary>
    public static void sub_00359738(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3512120u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0035973C: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3512136);
        // $4 carries the requested size; sub_003597F0 passes 48.
        sub_003C0600(ctx, ram);
        // 00359744: beq $2, $0, 3512152
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetU64(31, 3512152);
            // A zero result from sub_003C0600 leads to sub_00359658, which calls through the
            // global pointer at 0x4A0000 − 20244. A non-zero result is returned unchanged in $2.
            sub_00359658(ctx, ram);
        }
        else
        {
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // 00359754: jr $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Address: 0x00359760
    /// </summary>
    public static void sub_00359760(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3512160u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 00359764: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3512176);
        // A thin wrapper that keeps a stack frame only to save and restore $31 around
        // sub_003C0668, passing $4 through.
        sub_003C0668(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // 0035977C: jr $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Address: 0x00359780
    /// </summary>
    public static void sub_00359780(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3512192u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // 00359784: sd $16, 0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(16));
        // 00359788: sd $31, 16($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(31));
        // 0035978C: beq $6, $0, 3512232
        bool hasDescriptor = (*ctx).GetU64(6) != (*ctx).GetU64(0);
        // 00359790: daddu $16, $4, $0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // done records whether the descriptor check has already decided the result.
        bool done = false;
        // A null $6 skips the check and goes straight to the $5 handling below.
        if (hasDescriptor)
        {
            // 00359794: lh $3, 4($6)
            (*ctx).SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 4));
            // 00359798: addiu $2, $0, 4
            (*ctx).SetS32(2, 4);
            // The halfword at offset 4 of the record in $6 must equal 4. That is the tag
            // sub_003597F0 writes at +4 of every record it builds.
            bool mismatch = (*ctx).GetU64(3) != (*ctx).GetU64(2);
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // On a mismatch, $2 is already 0, and that is what the caller gets.
            done = mismatch;
        }
        // $2 is rebuilt as −65536 | 65535, whose low 32 bits are all ones, to compare against $5.
        if (!done)
        {
            (*ctx).SetS32(2, -65536);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535ul);
            // When $5 equals that all-ones value, the routine returns the record's current +8 word
            // without calling anything.
            if ((*ctx).GetU64(5) == (*ctx).GetU64(2))
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
            }
            else
            {
                {
                    // Any other $5 is treated as a function pointer and called with the caller's
                    // remaining registers.
                    uint target = (*ctx).GetU32(5);
                    (*ctx).SetU64(31, 3512260);
                    // The return address 3512260 is 0x3597C4, inside sub_00359780.
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12));
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3512276);
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40));
                // sub_0035B4E0 gets the indirect call's result in $4, the record's +12 word in $5
                // and its +40 word in $6.
                sub_0035B4E0(ctx, ram);
                // A zero result leaves +8 as it was. Either way, the value in $2 is returned.
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    // A non-zero result replaces +8, so later calls that pass the all-ones $5
                    // return this new value.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(2));
                }
            }
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // $2 is 0 after a tag mismatch, the +8 word on the all-ones path, and otherwise the result
        // of sub_0035B4E0.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Address: 0x003597F0
    /// </summary>
    public static void sub_003597F0(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3512304u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // 003597F4: sd $19, 48($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetU64(19));
        // 003597F8: daddu $19, $4, $0
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 003597FC: sd $18, 32($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetU64(18));
        // 00359800: sd $17, 16($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(17));
        // 00359804: daddu $18, $5, $0
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 00359808: daddu $17, $6, $0
        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // 0035980C: sd $16, 0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(16));
        // 00359810: sd $31, 64($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3512348);
        (*ctx).SetS32(4, 48);
        // The record is 48 bytes. The highest write is the word at +40..43, after the 64-bit count
        // at +32..39.
        sub_00359738(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, 4);
        (*ctx).SetS32(2, 3538944);
        // +12 keeps the caller's $5. sub_00359780 later passes it to sub_0035B4E0, and
        // sub_00359880 passes it to sub_0035B9A8.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12, (*ctx).GetU32(18));
        // +16 keeps the caller's $6. If non-zero, sub_00359880 calls it with $4 = the +8 word and
        // $5 = 2.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16, (*ctx).GetU32(17));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -26752);
        // +40 keeps the caller's $4. Teardown releases it through sub_00359760 when sub_0035B9A8
        // returns zero.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 40, (*ctx).GetU32(19));
        (*ctx).SetS32(3, 1);
        // +8 starts as the caller's $4, and sub_00359780 may replace it later.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(19));
        // The use count at +32 starts at zero. sub_00359700 increments it, and sub_00359880
        // decrements it and tears down at zero.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 32, (*ctx).GetU64(0));
        // +20 starts cleared. sub_00359700 sets it to 1, and sub_00359948 clears the head record's
        // +20.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20, (*ctx).GetU32(0));
        // +0 gets 0x360000 + (−26752) = 0x359780, the entry address of sub_00359780.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
        // Halfword +4 gets 4, the tag sub_00359780 checks in its $6 argument.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 4, (ushort)(*ctx).GetU32(4));
        (*ctx).SetU64(31, 3512408);
        // Halfword +6 gets 1.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 6, (ushort)(*ctx).GetU32(3));
        // $2 returns the address of the list-head word.
        sub_00358778(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64));
        // The old head goes into +24, the link field that sub_00359880 follows when unlinking.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24, (*ctx).GetU32(3));
        // Storing the record in the head word pushes it onto the front of the list.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(16));
        (*ctx).SetU64(19, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetU64(18, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // $2 still holds the head-word address from sub_00358778, and the new record is the word
        // it points to.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Address: 0x00359880
    /// </summary>
    public static void sub_00359880(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3512448u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // 00359884: sd $16, 0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(16));
        // 00359888: sd $31, 16($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3512468);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // $2 becomes the head-word address and is copied to $4. $4 serves as the link slot to
        // overwrite when the record is unlinked.
        sub_00358778(ctx, ram);
        (*ctx).SetU64(3, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 32));
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS64(3, (*ctx).GetS64(3) + -1L);
        // Only a count that reaches zero leads to teardown. For example, a count of 2 becomes 1
        // and the routine returns, while 1 becomes 0 and the record is torn down.
        bool stillReferenced = (*ctx).GetU64(3) != (*ctx).GetU64(0);
        // The decremented count is written back on both paths.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 32, (*ctx).GetU64(3));
        // restored marks the early exit that leaves the record linked.
        bool restored = false;
        // The rest runs only once the count is zero.
        if (!stillReferenced)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            // This tests whether the record is the current list head.
            if ((*ctx).GetU64(16) == (*ctx).GetU64(3))
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20));
                // A head record whose +20 word is zero takes the early exit.
                bool inactive = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
                // On that path $31 has already been reloaded, so the shared reload below is
                // skipped.
                restored = inactive;
            }
            // Otherwise the record is searched for and unlinked.
            if (!restored)
            {
                // found becomes true once $4 holds the link slot that points to the record.
                bool found = false;
                // An empty list (head word zero) leaves found false.
                if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
                {
                    // inList turns false only when the walk reaches the end without meeting the
                    // record.
                    bool inList = true;
                    // When the head is the record, $4 keeps the head-word address, so unlinking
                    // rewrites the head.
                    if ((*ctx).GetU64(3) != (*ctx).GetU64(16))
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 24));
                        // Each pass has $3 as the current node, $2 as its +24 link and $4 as the
                        // address of that link.
                        while (true)
                        {
                            // A zero link means the end of the list.
                            bool atEnd = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            (*ctx).SetS32(4, (*ctx).GetS32(3) + 24);
                            // This handles the end of the list.
                            if (atEnd)
                            {
                                // The record was not found anywhere in the list.
                                inList = false;
                                // The search stops there.
                                break;
                            }
                            // This compares the next node with the record.
                            bool notMatch = (*ctx).GetU64(2) != (*ctx).GetU64(16);
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                            // On a match, $3 is the record and $4 is the predecessor's +24 slot.
                            if (!notMatch)
                                break;
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 24));
                        }
                    }
                    // Here the record's own link is fetched so it can be written into the slot.
                    if (inList && (*ctx).GetU64(3) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24));
                        // The link slot is confirmed.
                        found = true;
                    }
                }
                // When the record was not found, sub_00359658 is called before execution
                // continues.
                if (!found)
                {
                    (*ctx).SetU64(31, 3512572);
                    // Once it returns, the same unlink and release steps below still run.
                    sub_00359658(ctx, ram);
                }
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16));
                // +16 holds the optional callback saved by sub_003597F0.
                bool noCallback = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                // Writing the record's next pointer into the slot in $4 removes the record from
                // the list.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(2));
                // A null callback is skipped.
                if (!noCallback)
                {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
                    // The callback is taken from the record's +16 word.
                    uint target = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 3512596);
                    (*ctx).SetS32(5, 2);
                    // The callback receives the record's +8 word in $4 and the value 2 in $5.
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                (*ctx).SetU64(31, 3512604);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12));
                // sub_0035B9A8 receives the +12 word.
                sub_0035B9A8(ctx, ram);
                // Only a zero result leads to the +40 word being passed to sub_00359760.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    (*ctx).SetU64(31, 3512620);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40));
                    // The +40 word is released here.
                    sub_00359760(ctx, ram);
                }
                (*ctx).SetU64(31, 3512628);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // The record itself goes to sub_00359760 last, after every field has been read.
                sub_00359760(ctx, ram);
            }
        }
        // Every path except the early exit reloads $31 here.
        if (!restored)
        {
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
        }
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // The pointer from sub_00358778 is still in $2 on return.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Address: 0x00359948
    /// </summary>
    public static void sub_00359948(CpuContext* ctx, byte* ram)
    {
        // ID Tracking Entry
        if (RuntimeDispatcher.CheckEntry(3512648u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // $31 is saved because the call below overwrites it.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3512664);
        // The word at the returned address is the list head.
        sub_00358778(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        // An empty list leads to sub_00359658.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetU64(31, 3512684);
            // After sub_00359658 returns, its $2 is used as the record below.
            sub_00359658(ctx, ram);
        }
        else
        {
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        }
        // This clears +20 of the record in $2, the word sub_00359700 sets to 1, so sub_00359880
        // can later take its early exit for a head record.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 20, (*ctx).GetU32(0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // $2 still points at the record whose +20 word was cleared.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
