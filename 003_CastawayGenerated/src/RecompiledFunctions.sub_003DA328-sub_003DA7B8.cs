/*
 * Implements string helpers on a two-word record and a descent through a linked structure keyed by
 * floats, all working on a CpuContext register file and a byte array of RAM. By MIPS convention
 * r4–r7 carry arguments, r2 the result, r29 is the stack pointer, r31 the return address, and r0
 * always reads zero. A string record holds a buffer pointer in word 0 and a byte capacity in word
 * 4, as set by sub_003DA328. The copy, uppercase, case-insensitive search and character-removal
 * routines all work on that layout, and removal calls the copy routine to write its result back.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Sets up the string record at r4: word 0 gets the buffer pointer from r5, word 4 gets the
    /// capacity from r6, and the buffer's first byte is zeroed so the record starts as an empty
    /// string.
    /// </summary>
    public static unsafe void sub_003DA328(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the rest of the body is
        // skipped; every method here opens with this check.
        if (RuntimeDispatcher.CheckEntry(0x003DA328, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 4), (*ctx).GetU32(6));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(5));
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5), (byte)((*ctx).GetU32(0)));
        // Control leaves through the address in r31, which each caller loads just before invoking
        // a routine.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Calls sub_003C0480 only when bit 0 of r5 is set, with r4 unchanged and r5 reduced to that
    /// bit. For example, r5 = 3 becomes 1 and the call happens, while r5 = 2 becomes 0 and nothing
    /// is called.
    /// </summary>
    public static unsafe void sub_003DA338(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DA338, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(5, (*ctx).GetU64(5) & 1);
        var branch_taken = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        // r31 is saved in the 16-byte frame because the nested call overwrites it; it is reloaded
        // before returning.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!branch_taken)
        {
            (*ctx).SetU64(31, 0x003DA358);
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Copies a zero-terminated string into the record at r4, truncating to the record's capacity,
    /// and returns the record pointer in r2. r5 is the source; r16 and r17 are saved first because
    /// they hold the source and record across the calls.
    /// </summary>
    public static unsafe void sub_003DA360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DA360, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16), (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        var branch_taken = !((*ctx).GetU64(16) == (*ctx).GetU64(0));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // A zero source pointer is replaced by the word read from 4849664 + 4294966492u; in 32-bit
        // arithmetic that addend wraps to subtracting 804.
        if (!branch_taken)
        {
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4294966492u)));
        }
        (*ctx).SetU64(31, 0x003DA38C);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // The value returned in r2 is used as the source length: it plus one, for the terminator,
        // is compared against the capacity word at record + 4.
        sub_0047CA6C(ctx, ram);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 4)));
        (*ctx).SetS32(3, (*ctx).GetS32(2) + 1);
        (*ctx).SetU64(2, ((*ctx).GetS64(6) < (*ctx).GetS64(3) ? 1UL : 0UL));
        var branch_taken_1 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        // Fitting case: all length + 1 bytes, terminator included, are passed to
        // sub_003DA763750-style copy call sub_00463750 with the buffer in r4 and the source in r5.
        if (!branch_taken_1)
        {
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x003DA3AC);
            (*ctx).SetU64(6, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            sub_00463750(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            goto L_003DA3E0;
        }
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x003DA3C0);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + -1);
        // Truncating case: only capacity − 1 bytes are copied and a zero is then written at buffer
        // + capacity − 1. For example, with capacity 8 and length 10, 11 > 8, so 7 bytes are
        // copied and byte 7 is zeroed.
        sub_00463750(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 4)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
        // Adding uint.MaxValue wraps to subtracting one, so this addresses the last byte of the
        // buffer.
        Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(3) + uint.MaxValue), (byte)((*ctx).GetU32(0)));
        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        L_003DA3E0:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Converts the record's string to uppercase in place, ASCII letters only, and returns the
    /// record pointer.
    /// </summary>
    public static unsafe void sub_003DA3F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DA3F0, ctx, ram)) return;
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        goto L_003DA444;
        L_003DA424:
        (*ctx).SetS32(2, (*ctx).GetS32(5) + -97);
        (*ctx).SetU64(2, ((*ctx).GetU64(2) < 26UL ? 1UL : 0UL));
        var branch_taken = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (*ctx).GetS32(5) + -32);
        if (!branch_taken)
        {
            // For example, 'q' (113) is stored back as 81, which is 'Q'; other bytes are left as
            // they are.
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3), (byte)((*ctx).GetU32(2)));
        }
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
        L_003DA444:
        (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3)));
        var branch_taken_1 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3)));
        if (branch_taken_1)
        {
            goto L_003DA424;
        }
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Searches the record at r4 for the string at r5, ignoring ASCII case, and returns the first
    /// matching start index or −1. r18 is the start index, r17 the offset within the pattern, r16
    /// walks the pattern, and r19 flags a full match.
    /// </summary>
    public static unsafe void sub_003DA460(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DA460, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
        // Every callee-saved register used across the nested calls is stored in the 144-byte frame
        // and restored at the exit label.
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32), (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16), (*ctx).GetVec(23));
        (*ctx).SetU64(22, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetU64(23, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 96), (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 64), (*ctx).GetVec(20));
        (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48), (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 128), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 112), (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 80), (*ctx).GetVec(19));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x003DA49C);
        (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_0047CA6C(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22)));
        (*ctx).SetU64(31, 0x003DA4A8);
        (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // r20 is the pattern length and r21 the buffer length minus it, which is the last start
        // index worth trying.
        sub_0047CA6C(ctx, ram);
        (*ctx).SetS32(21, (*ctx).GetS32(2) - (*ctx).GetS32(20));
        // A negative difference means the pattern is longer than the string, so −1 is returned
        // without comparing.
        var branch_taken = (*ctx).GetS64(21) < 0L;
        (*ctx).SetS32(2, -1);
        if (!branch_taken)
        {
            (*ctx).SetS32(19, 1);
            L_003DA4E0:
            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(16, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            goto L_003DA598;
            L_003DA538:
            (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
            L_003DA598:
            (*ctx).SetU64(2, ((*ctx).GetS64(17) < (*ctx).GetS64(20) ? 1UL : 0UL));
            var branch_taken_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, (*ctx).GetS32(18) + (*ctx).GetS32(17));
            if (!branch_taken_1)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22)));
                (*ctx).SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                (*ctx).SetU64(31, 0x003DA4EC);
                (*ctx).SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
                // Compares buffer byte (r18 + r17) with the current pattern byte; a nonzero result
                // advances both, and a zero result clears r19 and leaves the inner loop.
                sub_003DA630(ctx, ram);
                var branch_taken_2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                if (!branch_taken_2)
                {
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                    goto L_003DA538;
                }
                (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            // With r19 still 1, every pattern byte matched and r18 is returned. An empty pattern
            // never enters the inner loop, so it matches at 0. For example, "Hello" with "LL"
            // returns 2.
            var branch_taken_3 = !((*ctx).GetU64(19) == (*ctx).GetU64(0));
            (*ctx).SetU64(2, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            if (branch_taken_3) goto L_003DA518;
            (*ctx).SetS32(18, (*ctx).GetS32(18) + 1);
            (*ctx).SetU64(2, ((*ctx).GetS64(21) < (*ctx).GetS64(18)) ? 1UL : 0UL);
            var branch_taken_4 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(19, 1);
            // When r18 passes r21, the loop exits and −1 is returned; otherwise the flag is reset
            // and the next start is tried.
            if (branch_taken_4) goto L_003DA4E0;
            (*ctx).SetS32(2, -1);
        }
        L_003DA518:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 128)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 112)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 96)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 80)));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 64)));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 48)));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Removes every occurrence of the character in r6 from the string of the record at r4, using
    /// the buffer of the record at r5 as scratch. It returns −1 when the character is absent.
    /// </summary>
    public static unsafe void sub_003DA550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DA550, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(6, (int)(*ctx).GetU32(6) << 24);
        (*ctx).SetS32(6, (*ctx).GetS32(6) >> 24);
        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // The first pass only finds whether, and at which index (r8), the character first appears;
        // nothing is written yet.
        goto L_003DA598;
        L_003DA59C:
        (*ctx).SetS32(2, (int)(*ctx).GetU32(7) << 24);
        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 24);
        var branch_taken = !((*ctx).GetU64(2) == (*ctx).GetU64(6));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
        if (!branch_taken)
        {
            (*ctx).SetU64(3, (*ctx).GetU64(8) + (*ctx).GetU64(0));
            goto L_003DA610;
        }
        (*ctx).SetS32(8, (*ctx).GetS32(8) + 1);
        L_003DA598:
        (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3)));
        var branch_taken_1 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3)));
        if (branch_taken_1) goto L_003DA59C;
        (*ctx).SetS32(3, -1);
        L_003DA610:
        (*ctx).SetS32(2, -1);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        var branch_taken_2 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
        if (!branch_taken_2)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
            goto L_003DA678;
            L_003DA674:
            (*ctx).SetS32(2, (int)(*ctx).GetU32(7) << 24);
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 24);
            var branch_taken_4 = !((*ctx).GetU64(2) == (*ctx).GetU64(6));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
            if (branch_taken_4)
            {
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(8), (byte)((*ctx).GetU32(7)));
                (*ctx).SetS32(8, (*ctx).GetS32(8) + 1);
            }
            L_003DA678:
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3)));
            var branch_taken_5 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3)));
            if (branch_taken_5) goto L_003DA674;
            // The scratch string is terminated and then copied back into the first record through
            // sub_003DA360. Its r2 result, the first record pointer, becomes this method's result.
            // For example, "a-b-c" with '-' becomes "abc".
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(8), (byte)((*ctx).GetU32(0)));
            (*ctx).SetU64(31, 0x003DA5E8);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
            sub_003DA360(ctx, ram);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Compares the low bytes of r4 and r5 as sign-extended characters and returns 1 when they are
    /// equal ignoring ASCII case, else 0.
    /// </summary>
    public static unsafe void sub_003DA630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DA630, ctx, ram)) return;
        (*ctx).SetS32(4, (int)(*ctx).GetU32(4) << 24);
        (*ctx).SetS32(5, (int)(*ctx).GetU32(5) << 24);
        (*ctx).SetS32(3, (*ctx).GetS32(4) >> 24);
        (*ctx).SetS32(4, (*ctx).GetS32(5) >> 24);
        // Identical bytes return 1 at once, which also covers digits and punctuation.
        var branch_taken = !((*ctx).GetU64(3) == (*ctx).GetU64(4));
        (*ctx).SetS32(2, (*ctx).GetS32(3) + -97);
        if (!branch_taken)
        {
            (*ctx).SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetU64(2, ((*ctx).GetU64(2) < 26UL ? 1UL : 0UL));
        var branch_taken_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, ((*ctx).GetS64(4) < 65L ? 1UL : 0UL));
        if (!branch_taken_1)
        {
            var branch_taken_2 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, (*ctx).GetS32(4) + -97);
            if (!branch_taken_2)
            {
                (*ctx).SetU64(2, ((*ctx).GetS64(4) < 91L) ? 1UL : 0UL);
                var branch_taken_3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                if (branch_taken_3)
                {
                    (*ctx).SetS32(2, (*ctx).GetS32(4) + -97);
                }
                else
                {
                    (*ctx).SetS32(2, (*ctx).GetS32(3) + -32);
                    (*ctx).SetU64(2, (*ctx).GetU64(2) ^ (*ctx).GetU64(4));
                    (*ctx).SetU64(2, ((*ctx).GetU64(2) < 1UL) ? 1UL : 0UL);
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                    return;
                }
            }
        }
        else
        {
            (*ctx).SetS32(2, (*ctx).GetS32(4) + -97);
        }
        (*ctx).SetU64(2, ((*ctx).GetU64(2) < 26UL ? 1UL : 0UL));
        var branch_taken_4 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, ((*ctx).GetS64(3) < 65L ? 1UL : 0UL));
        if (!branch_taken_4)
        {
            var branch_taken_5 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(2, ((*ctx).GetS64(3) < 91L) ? 1UL : 0UL);
            if (!branch_taken_5)
            {
                var branch_taken_6 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, (*ctx).GetS32(4) + -32);
                if (!branch_taken_6)
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(2) ^ (*ctx).GetU64(3));
                    (*ctx).SetU64(2, ((*ctx).GetU64(2) < 1UL) ? 1UL : 0UL);
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                    return;
                }
            }
        }
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Prepares the header at r4: words 0 and 4 are zeroed and word 8 gets the fixed address
    /// 4849664 − 800. sub_003DA6E8 treats that address as the end-of-link marker and word 8 as the
    /// first node.
    /// </summary>
    public static unsafe void sub_003DA6B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DA6B8, ctx, ram)) return;
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -800);
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 4), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4) + 8), (*ctx).GetU32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Descends from the node in header word 8, comparing the float key in F[12] with each node's
    /// float at offset 28. It follows the word at offset 0 when the key is smaller and the word at
    /// offset 4 otherwise, then passes the last node reached to sub_003C6D80. r7 keeps the incoming
    /// r5 for that call.
    /// </summary>
    public static unsafe void sub_003DA6E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DA6E8, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(7, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // A nonzero r6 allows equal keys: the descent never tests equality, so an equal key moves
        // through offset 4.
        var branch_taken = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!branch_taken)
        {
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 8)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -800);
            var branch_taken_1 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!branch_taken_1)
            {
                (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                L_003DA750:
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 28)));
                (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[12], (*ctx).F[0]);
                if (!(*ctx).Cop1Condition)
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 4)));
                }
                else
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                }
                // The walk ends when a link equals the marker. r5 then holds the last node
                // visited, or stays 0 when the first node is already the marker.
                if (!((*ctx).GetU64(3) == (*ctx).GetU64(2)))
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    goto L_003DA750;
                }
            }
        }
        else
        {
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 8)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -800);
            var branch_taken_2 = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!branch_taken_2)
            {
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 28)));
                L_003DA710:
                (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[12], (*ctx).F[0]);
                // In the zero-r6 mode, an equal key stops the walk at that node.
                if ((*ctx).Cop1Condition) goto L_003DA754;
                (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[12], (*ctx).F[0]);
                var branch_taken_3 = !(*ctx).Cop1Condition;
                (*ctx).SetU64(3, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                if (!branch_taken_3)
                {
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                }
                else
                {
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 4)));
                }
                if (!((*ctx).GetU64(5) == (*ctx).GetU64(2)))
                {
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 28)));
                    goto L_003DA710;
                }
            }
            (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            L_003DA754:
            var branch_taken_4 = !((*ctx).GetU64(5) == (*ctx).GetU64(0));
            if (branch_taken_4)
            {
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 28)));
                (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[12]);
                var branch_taken_5 = (*ctx).Cop1Condition;
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (branch_taken_5) goto L_003DA768;
            }
        }
        (*ctx).SetU64(31, 0x003DA7AC);
        (*ctx).SetU64(6, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        // Receives the header in r4, the node found (or 0) in r5 and the caller's original r5 in
        // r6; its r2 result is returned as is. For example, with a first node keyed 5.0, a key of
        // 3.0 and a marker at offset 0, r5 is that node.
        sub_003C6D80(ctx, ram);
        L_003DA768:
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 32 and passes control straight to sub_003DA7C0. r31 is left
    /// unchanged and no return is issued here, so the callee runs with this method's incoming
    /// return address.
    /// </summary>
    public static unsafe void sub_003DA7B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DA7B8, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        sub_003DA7C0(ctx, ram);
    }
}
