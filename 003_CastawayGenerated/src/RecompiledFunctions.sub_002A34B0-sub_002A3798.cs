/*
 * Three routines work on one structure passed in r4 that holds 776-byte entries starting at offset
 * 348, and a current-entry index at offset 0x1CB8. The first two read the current entry's element
 * count from entry+0x300 and allocate a buffer of 5*count+1 bytes through sub_00344028. They pass
 * that buffer and a constant to sub_0047C954, then walk the entry's 16-byte elements, calling
 * sub_003D6990 at a cursor and advancing the cursor by sub_0047CA6C's result. They return the
 * buffer in r2, or 0 when the count is zero. The third visits entries 0 to 8, picks a value for
 * each from a record linked at entry+0x304 or from sub_00279D80, and passes it to sub_0027A1D0
 * when the structure's first word and its word at offset 28 are nonzero. Each method returns at
 * once if RuntimeDispatcher.CheckEntry reports true; otherwise it saves the registers it
 * overwrites in a frame below r29, restores them at the end and leaves through
 * RuntimeDispatcher.OnReturn.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the structure pointer in r4 and keeps it in r19. Returns in r2 a buffer built from the
    /// current entry's elements, or 0 when that entry has no elements.
    /// </summary>
    public static unsafe void sub_002A34B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the method returns before opening its frame, so it
        // changes no register or memory of its own.
        if (RuntimeDispatcher.CheckEntry(0x002A34B0, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 0xFFFFFF70));
            // The frame is 144 bytes. r16 to r23 go to offsets 128 down to 16 and r31 goes to
            // offset 0, and the epilogue reads the same slots back.
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 80), (*ctx).GetVec(19));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 128), (*ctx).GetVec(16));
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 112), (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 96), (*ctx).GetVec(18));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 64), (*ctx).GetVec(20));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 48), (*ctx).GetVec(21));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 32), (*ctx).GetVec(22));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 16), (*ctx).GetVec(23));
            // r31 must be saved because every call below overwrites it. The epilogue reloads it
            // for OnReturn.
            Ps2Memory.Write64(ctx, ram, (nuint)((*ctx).GetU32(29) + 0), (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(19) + 0x1CB8))));
        (*ctx).SetU64(2, ((*ctx).GetU64(3) < 9) ? 1UL : 0UL);
        (*ctx).SetS32(4, (int)((*ctx).GetS32(19) + 348));
        // The index is compared unsigned against 9, so any index of 9 or more, and any negative
        // index, leaves the entry pointer at 0. Example: index 2 gives entry = obj + 348 + 2*776 =
        // obj + 1900.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            goto L0;
        }
        (*ctx).SetS32(2, 776);
            {
                // The 64-bit product is split into LO and HI, and only its low 32 bits become the
                // entry's byte offset.
                long __mul = (long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(2);
                (*ctx).LO = (ulong)(long)(int)__mul;
                (*ctx).HI = (ulong)(long)(int)(__mul >> 32);
                (*ctx).SetS32(5, (int)__mul);
            };
        (*ctx).SetS32(2, (int)((*ctx).GetS32(5) + (*ctx).GetS32(4)));
      // r18 receives the element count stored 0x300 bytes into the selected entry.
      L0: ;
        (*ctx).SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(2) + 0x300))));
        (*ctx).SetS32(4, (int)((*ctx).GetU32(18) << 2));
        // r4 already holds count*4 for the allocation size. A zero count returns 0 without
        // allocating anything.
        if ((*ctx).GetU64(18) == (*ctx).GetU64(0))
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            goto L3;
        }
        (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + (*ctx).GetS32(18)));
        (*ctx).SetU64(31, 2766116UL);
        (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + 1));
        // The allocation size is count*4 + count + 1, so a count of 3 asks for 16 bytes.
        sub_00344028(ctx, ram);
        (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 5046272);
        (*ctx).SetS32(5, (int)((*ctx).GetS32(5) + -28864));
        (*ctx).SetU64(31, 2766136UL);
        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        // The buffer start stays in r20 for the return value, and r17 becomes the write cursor
        // copied from it.
        sub_0047C954(ctx, ram);
        (*ctx).SetU64(17, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        // The count is tested as signed here, so a count with its top bit set skips the loop and
        // returns the buffer as sub_0047C954 left it.
        if ((*ctx).GetS64(18) <= 0) goto L2;
        (*ctx).SetS32(21, (int)((*ctx).GetS32(19) + 348));
        (*ctx).SetS32(23, 776);
        (*ctx).SetS32(22, 5046272);
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(19) + 0x1CB8))));
      // Each pass handles element r16. The index at 0x1CB8 is read again at the end of every pass,
      // so a change made by the callees affects the next lookup.
      L1: ;
      (*ctx).SetU64(2, ((*ctx).GetS64(3) < 9) ? 1UL : 0UL);
      // Inside the loop the bound is signed: negative indices, and indices of 9 or more, give no
      // element.
      bool inRange = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            {
                long __mul = (long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(23);
                (*ctx).LO = (ulong)(long)(int)__mul;
                (*ctx).HI = (ulong)(long)(int)(__mul >> 32);
                (*ctx).SetS32(2, (int)__mul);
            };
      // An index outside the bound makes the element pointer r6 zero.
      if (!inRange)
      {
          (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
          goto L4;
      }
      (*ctx).SetS32(3, (int)((*ctx).GetS32(2) + (*ctx).GetS32(21)));
      (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(3) + 0x300))));
      (*ctx).SetU64(2, ((*ctx).GetS64(16) < (*ctx).GetS64(2)) ? 1UL : 0UL);
      // Element i exists only when i is below the current entry's count. It sits at entry + 16*i,
      // so i = 3 gives entry + 48.
      bool outside = (*ctx).GetU64(2) == (*ctx).GetU64(0);
      (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!outside)
            {
                bool nonNegative = (*ctx).GetS64(16) >= 0;
                (*ctx).SetS32(2, (int)((*ctx).GetU32(16) << 4));
                if (nonNegative)
                {
                    (*ctx).SetS32(2, (int)((*ctx).GetS32(3) + (*ctx).GetS32(2)));
                }
                else
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
            }
      (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
      L4: ;
      (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(6)))));
            // The value passed on in r6 is the word at element+8 when the words at +0 and +4 are
            // both nonzero; otherwise it is -1.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(6, -1);
            }
            else
            {
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(6) + 4))));
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(6) + 8))));
                }
                else
                {
                    (*ctx).SetS32(6, -1);
                }
            }
      (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
      (*ctx).SetU64(31, 2766264UL);
      (*ctx).SetS32(5, (int)((*ctx).GetS32(22) + -18408));
      // Receives the cursor in r4, a constant derived from r22 in r5, and the value chosen above
      // in r6.
      sub_003D6990(ctx, ram);
      (*ctx).SetS32(16, (int)((*ctx).GetS32(16) + 1));
      (*ctx).SetU64(31, 2766276UL);
      (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
      // sub_0047CA6C gets the cursor, and its result is added to the cursor, so each element's
      // output starts where the previous one ended.
      sub_0047CA6C(ctx, ram);
      (*ctx).SetS32(17, (int)((*ctx).GetS32(17) + (*ctx).GetS32(2)));
      (*ctx).SetU64(2, ((*ctx).GetS64(16) < (*ctx).GetS64(18)) ? 1UL : 0UL);
      // The loop stops when r16 reaches the count read before the loop; that count is never
      // reread.
      if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto L2;
      (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(19) + 0x1CB8))));
      goto L1;
    // The method returns the buffer start, not the advanced cursor.
    L2: ;
      (*ctx).SetU64(2, (*ctx).GetU64(20) + (*ctx).GetU64(0));
    // The zero-count path joins here with r2 already 0.
    L3: ;
      (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 128)));
      (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 112)));
      (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 96)));
      (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 80)));
      (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 64)));
      (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 48)));
      (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 32)));
      (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 16)));
      (*ctx).SetU64(31, (Ps2Memory.Read64(ctx, ram, (nuint)((*ctx).GetU32(29) + 0))));
      (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 144));
        // r29 is back at its value on entry, and control leaves through OnReturn with the restored
        // r31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Builds its buffer like sub_002A34B0, but it can skip elements and passes each element's
    /// position to sub_003D6990 instead of its +8 word. The structure pointer arrives in r4 and is
    /// kept in r20; the result is the buffer in r2, or 0.
    /// </summary>
    public static unsafe void sub_002A3608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002A3608, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 0xFFFFFF60));
            // The frame is 160 bytes. This method also saves r30, at offset 16, because it holds
            // one of the two format constants.
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 80), (*ctx).GetVec(20));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 144), (*ctx).GetVec(16));
        (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 128), (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 112), (*ctx).GetVec(18));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 96), (*ctx).GetVec(19));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 64), (*ctx).GetVec(21));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 48), (*ctx).GetVec(22));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 32), (*ctx).GetVec(23));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 16), (*ctx).GetVec(30));
            Ps2Memory.Write64(ctx, ram, (nuint)((*ctx).GetU32(29) + 0), (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(20) + 0x1CB8))));
        (*ctx).SetU64(2, ((*ctx).GetU64(3) < 9) ? 1UL : 0UL);
        (*ctx).SetS32(4, (int)((*ctx).GetS32(20) + 348));
        // This is the same unsigned test: an index of 9 or more, or a negative index, leaves the
        // entry pointer at 0.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            goto L0;
        }
        (*ctx).SetS32(2, 776);
            {
                long __mul = (long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(2);
                (*ctx).LO = (ulong)(long)(int)__mul;
                (*ctx).HI = (ulong)(long)(int)(__mul >> 32);
                (*ctx).SetS32(5, (int)__mul);
            };
        (*ctx).SetS32(2, (int)((*ctx).GetS32(5) + (*ctx).GetS32(4)));
      // r19 holds the element count for the whole loop.
      L0: ;
        (*ctx).SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(2) + 0x300))));
        (*ctx).SetS32(4, (int)((*ctx).GetU32(19) << 2));
        if ((*ctx).GetU64(19) == (*ctx).GetU64(0))
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            goto L4;
        }
        (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + (*ctx).GetS32(19)));
        (*ctx).SetU64(31, 2766464UL);
        (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + 1));
        // Allocates count*5+1 bytes. r21 keeps the buffer start, r18 becomes the cursor and r17
        // counts elements from 0.
        sub_00344028(ctx, ram);
        (*ctx).SetU64(21, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 5046272);
        (*ctx).SetS32(5, (int)((*ctx).GetS32(5) + -28864));
        (*ctx).SetU64(31, 2766484UL);
        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        sub_0047C954(ctx, ram);
        (*ctx).SetU64(18, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        // The count is tested as signed, so a count with its top bit set skips the loop and
        // returns the buffer.
        if ((*ctx).GetS64(19) <= 0) goto L2;
        (*ctx).SetS32(22, (int)((*ctx).GetS32(20) + 348));
        (*ctx).SetS32(30, 5046272);
        (*ctx).SetS32(23, 5046272);
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(20) + 0x1CB8))));
      L1: ;
      (*ctx).SetU64(2, ((*ctx).GetS64(3) < 9) ? 1UL : 0UL);
      bool inRange = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
      (*ctx).SetS32(2, 776);
      // An index outside the signed bound makes the element pointer r16 zero.
      if (!inRange)
      {
          (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
          goto L6;
      }
            {
                long __mul = (long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(2);
                (*ctx).LO = (ulong)(long)(int)__mul;
                (*ctx).HI = (ulong)(long)(int)(__mul >> 32);
                (*ctx).SetS32(2, (int)__mul);
            };
      (*ctx).SetS32(3, (int)((*ctx).GetS32(2) + (*ctx).GetS32(22)));
      (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(3) + 0x300))));
      (*ctx).SetU64(2, ((*ctx).GetS64(17) < (*ctx).GetS64(2)) ? 1UL : 0UL);
      // r16 becomes entry + 16*i when i is from 0 to count-1; otherwise it is 0.
      bool outside = (*ctx).GetU64(2) == (*ctx).GetU64(0);
      (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!outside)
            {
                bool nonNegative = (*ctx).GetS64(17) >= 0;
                (*ctx).SetS32(2, (int)((*ctx).GetU32(17) << 4));
                if (nonNegative)
                {
                    (*ctx).SetS32(2, (int)((*ctx).GetS32(3) + (*ctx).GetS32(2)));
                }
                else
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
            }
      (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
      // From here r2 decides the element's fate: nonzero skips it and zero writes it.
      L6: ;
      (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(16)))));
            // A zero first word sends r2 = 0 straight to the decision, so such an element is
            // written.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(16) + 4))));
            }
            else
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                goto L7;
            }
            // A nonzero first word with a zero +4 word sets r2 = 1, so the element is skipped.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, 1);
            }
            else
            {
            (*ctx).SetU64(31, 2766616UL);
            // Otherwise r2 becomes 1 when the +8 word is not below sub_002BC1E0's result, compared
            // signed. Example: a +8 word of 5 against a result of 7 gives 0, so the element is
            // written.
            sub_002BC1E0(ctx, ram);
                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(16) + 8))));
                (*ctx).SetU64(3, ((*ctx).GetS64(3) < (*ctx).GetS64(2)) ? 1UL : 0UL);
                (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 1UL);
            }
        L7: ;
            // A skipped element still increments i, so the positions later passed in r6 keep their
            // gaps.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(17, (int)((*ctx).GetS32(17) + 1));
            }
            else
            {
            (*ctx).SetU64(2, ((*ctx).GetS64(17) < 10) ? 1UL : 0UL);
            (*ctx).SetS32(5, (int)((*ctx).GetS32(30) + -18400));
            // Positions below 10 use the constant derived from r30, and all others use the one
            // derived from r23. So i = 9 takes the first and i = 10 the second.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) goto L8;
            (*ctx).SetS32(5, (int)((*ctx).GetS32(23) + -18408));
          L8: ;
          (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
          (*ctx).SetU64(31, 2766664UL);
          (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
          // Receives the cursor in r4, the chosen constant in r5 and the element position i in r6.
          sub_003D6990(ctx, ram);
          (*ctx).SetU64(31, 2766672UL);
          (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
          // The cursor advances by sub_0047CA6C's result, just as in sub_002A34B0.
          sub_0047CA6C(ctx, ram);
          (*ctx).SetS32(18, (int)((*ctx).GetS32(18) + (*ctx).GetS32(2)));
          (*ctx).SetS32(17, (int)((*ctx).GetS32(17) + 1));
            }
      (*ctx).SetU64(2, ((*ctx).GetS64(17) < (*ctx).GetS64(19)) ? 1UL : 0UL);
      // The loop ends when i reaches the count captured before the loop. Otherwise it rereads the
      // index and runs again.
      if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto L2;
      (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(20) + 0x1CB8))));
      goto L1;
    // The method returns the buffer start held in r21.
    L2: ;
      (*ctx).SetU64(2, (*ctx).GetU64(21) + (*ctx).GetU64(0));
    L4: ;
      (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 144)));
      (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 128)));
      (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 112)));
      (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 96)));
      (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 80)));
      (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 64)));
      (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 48)));
      (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 32)));
      (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 16)));
      (*ctx).SetU64(31, (Ps2Memory.Read64(ctx, ram, (nuint)((*ctx).GetU32(29) + 0))));
      (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 160));
        // r29 is raised by 160 to close the frame before leaving through OnReturn.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Takes the structure pointer in r4 and keeps it in r17. For each entry index from 0 to 8, it
    /// chooses a value in r6 and may pass it to sub_0027A1D0.
    /// </summary>
    public static unsafe void sub_002A3798(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002A3798, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 0xFFFFFF90));
            // The frame is 112 bytes, with r31 at offset 0 and the saved vector registers above
            // it.
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 80), (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 64), (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 32), (*ctx).GetVec(20));
        (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 16), (*ctx).GetVec(21));
        (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 96), (*ctx).GetVec(16));
        (*ctx).SetS32(21, (int)((*ctx).GetS32(17) + 348));
            Ps2Memory.Write128(ctx, ram, (nuint)((*ctx).GetU32(29) + 48), (*ctx).GetVec(19));
            Ps2Memory.Write64(ctx, ram, (nuint)((*ctx).GetU32(29) + 0), (*ctx).GetU64(31));
        (*ctx).SetU64(2, ((*ctx).GetU64(18) < 9) ? 1UL : 0UL);
        // r18 is the entry index and r20 its byte offset. They step together by 1 and 776, so
        // entry i is at obj + 348 + 776*i.
        bool more;
        do
        {
            (*ctx).SetS32(16, (int)((*ctx).GetS32(21) + (*ctx).GetS32(20)));
            if ((*ctx).GetU64(2) == 0) (*ctx).SetU64(16, (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)((*ctx).GetS32(17) + 156));
            (*ctx).SetU64(31, 2766820UL);
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // Receives obj+156 and the index i. Its result is kept in r19 and later passed as r5
            // to sub_0027A1D0.
            sub_002E8688(ctx, ram);
            bool noEntry = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // When the entry pointer is nonzero, r6 is chosen from the record whose address is
            // stored at entry+0x304.
            if (!noEntry)
            {
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(17) + 0x1CB8))));
                (*ctx).SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(16) + 0x304))));
                (*ctx).SetU64(2, (*ctx).GetU64(18) ^ (*ctx).GetU64(2));
                // r2 becomes 1 exactly when i equals the current index at 0x1CB8: the xor is 0
                // only for equal values, and only 0 is below 1 unsigned.
                bool noLink = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                (*ctx).SetU64(2, ((*ctx).GetU64(2) < 1) ? 1UL : 0UL);
                if (!noLink)
                {
                    // For an entry that is not current, r6 is the record's +12 word. If that word
                    // is nonzero, the structure's first word is loaded and the default below is
                    // bypassed.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(6) + 12))));
                    }
                    else
                    {
                        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(6) + 8))));
                        // For the current entry, r6 is the record's +8 word when that word is
                        // nonzero.
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto L5;
                        (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        goto L1;
                    }
                    if (!((*ctx).GetU64(6) == (*ctx).GetU64(0)))
                    {
                        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(17)))));
                        goto L3;
                    }
                }
              // A missing record, or a zero in the field that was read, gives r6 a fixed constant
              // built in two steps.
              L5: ;
                (*ctx).SetS32(6, -1617756160);
                (*ctx).SetU64(6, (*ctx).GetU64(6) | 0xFF74UL);
                goto L1;
            }
            (*ctx).SetU64(31, 2766904UL);
            // When the entry pointer is zero, r6 comes from sub_00279D80 instead.
            sub_00279D80(ctx, ram);
            (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // Every path loads the structure's first word, which gates the call below.
        L1: ;
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(17)))));
        L3: ;
            // A zero first word skips the call and only advances the index.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(18, (int)((*ctx).GetS32(18) + 1));
            }
            else
            {
                (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(17) + 28))));
                // The call also needs a nonzero pointer at obj+28.
                bool noTarget = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                if (!noTarget)
                {
                    (*ctx).SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (nuint)((*ctx).GetU32(17) + 124))));
                    (*ctx).SetU64(31, 2766944UL);
                    (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Receives the obj+28 pointer in r4, sub_002E8688's result in r5, the chosen
                    // r6, the word at obj+124 in r7, and 0 in r8.
                    sub_0027A1D0(ctx, ram);
                }
                (*ctx).SetS32(18, (int)((*ctx).GetS32(18) + 1));
            }
            (*ctx).SetU64(2, ((*ctx).GetU64(18) < 9) ? 1UL : 0UL);
            // The test runs after the increment, so the loop makes exactly nine passes, for i = 0
            // through 8.
            more = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(20, (int)((*ctx).GetS32(20) + 776));
        } while (more);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 96)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 80)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 64)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 48)));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 32)));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (nuint)((*ctx).GetU32(29) + 16)));
        (*ctx).SetU64(31, (Ps2Memory.Read64(ctx, ram, (nuint)((*ctx).GetU32(29) + 0))));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 112));
        // The saved registers and r31 are reloaded, and r29 is raised by 112 before leaving
        // through OnReturn.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
