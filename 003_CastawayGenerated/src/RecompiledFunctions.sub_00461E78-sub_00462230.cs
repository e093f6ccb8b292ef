/*
 * Looks up entries in a two-level table in emulated memory and keeps 32 per-bit byte countdowns in
 * an object. Register 29 serves as the stack pointer, register 31 as the return address, registers
 * 4 to 7 as arguments, register 2 as the result, and register 0 reads as zero. The outer table is
 * a begin/end pair of 4-byte slots at offsets 0 and 4, and each slot holds the address of an inner
 * object whose 8-byte entries run from its word at +4 to its word at +8. One routine searches an
 * inner list through a helper and returns the matching index. Three others fetch the second word
 * of entry [a1][a2] and either return it or convert it through a helper. Two further routines work
 * on an object's words at +508 and +512 and rebuild its mask at +436 and counters at +440.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Searches inner list a1 of the table at a0 for the first 8-byte entry whose first word,
    /// passed to sub_0047DF90 with the byte string at a2 and 1024, gives zero. It returns that
    /// entry's 0-based index in register 2. It returns -1 when a2 is null, a2 points to a zero
    /// byte, a1 is negative or not below the outer count, the inner list is empty, or no entry
    /// gives zero.
    /// </summary>
    public static unsafe void sub_00461E78(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is built and
        // nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x461E78u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        // Registers 16 to 20 hold the cursor, index, key, table and byte offset across calls, so
        // their full 128-bit values are saved in the 112-byte frame and restored at the end.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(20));
        // The null test on the key is taken before the return address is saved, but a null key
        // still flows through the restore path so the frame is unwound.
        bool b = (*ctx).GetU64(18) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        if (!b) {
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(18)));
            bool c = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, -1);
            // An empty key returns -1, and register 2 is set to -1 just before this jump so L0
            // returns it.
            if (c) goto L0;
            // A negative a1 jumps to L1, which skips L0, so register 16 is restored here first.
            bool d = (*ctx).GetS64(5) < 0L;
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            if (d) goto L1;
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 0u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            (*ctx).SetU64(2, (*ctx).GetS64(5) < (*ctx).GetS64(2) ? 1UL : 0UL);
            // The outer count is (end - begin) >> 2 because slots are 4 bytes. For example, begin
            // 0x1000 and end 0x100C give 3 slots, so a1 must be 0, 1 or 2 by signed comparison.
            bool e = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)((*ctx).GetU32(5) << 2));
            // Register 20 keeps a1*4 so each pass can find the inner object again from the outer
            // begin word.
            if (!e) {
                (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                // The cursor in register 16 starts at the inner word at +4 and the end is the word
                // at +8. Equal words mean an empty list and give -1.
                bool f = (*ctx).GetU64(16) == (*ctx).GetU64(4);
                (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!f) {
                    bool h;
                    do
                    {
                        // The left/right load pair reads the 8-byte entry at the cursor even when
                        // it is not 8-byte aligned, and the store pair copies it to sp+0. Only its
                        // first 4 bytes are read back as the first argument.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(16) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(16) + 0u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 7u);
                        (*ctx).SetS32(6, 1024);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 0u);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0u));
                        (*ctx).SetU64(31, 0x461F10UL);
                        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        // Register 31 holds the address this callee returns through, and the key
                        // and 1024 are in a1 and a2.
                        sub_0047DF90(ctx, ram);
                        // A zero result stops the search and returns the current index from
                        // register 17.
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) { int g = 1; (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0)); if (g != 0) goto L0; }
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 0u));
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 8);
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(20));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
                        // The outer begin word, the inner object and the inner end are all reread
                        // after each call rather than kept, and the cursor advances 8 bytes while
                        // the index advances by one.
                        h = (*ctx).GetU64(16) != (*ctx).GetU64(4);
                        (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
                    } while (h);
                }
            }
        }
        (*ctx).SetS32(2, -1);
    // L0 is reached with register 2 already holding either -1 or a match index.
    L0:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
    // L1 restores the remaining saved registers and the return address and releases the 112-byte
    // frame.
    L1:
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the second word of entry a2 of inner list a1 in the table at a0, or 0
    /// when either index is negative or not below its count. It builds no frame, and a stored 0
    /// gives the same result as a miss.
    /// </summary>
    public static unsafe void sub_00461F68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x461F68u, ctx, ram)) return;
        // A negative outer index skips straight to the zero result.
        if (!((*ctx).GetS64(5) < 0L))
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            (*ctx).SetU64(2, (*ctx).GetS64(5) < (*ctx).GetS64(2) ? 1UL : 0UL);
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                bool b = (*ctx).GetS64(6) < 0L;
                (*ctx).SetS32(2, (int)((*ctx).GetU32(5) << 2));
                // A negative inner index also gives 0. Otherwise the inner object's word at +4 is
                // the list begin and its word at +8 the end.
                if (!b)
                {
                    (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 3);
                    (*ctx).SetU64(2, (*ctx).GetS64(6) < (*ctx).GetS64(2) ? 1UL : 0UL);
                    // The inner count is (end - begin) >> 3 because entries are 8 bytes. For
                    // example, begin 0x2000 and end 0x2018 give 3 entries.
                    bool c = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(3, (int)((*ctx).GetU32(6) << 3));
                    if (!c)
                    {
                        (*ctx).SetS32(3, (*ctx).GetS32(4) + (*ctx).GetS32(3));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                        // Entry a2 sits at inner begin + a2*8, and its word at +4 is returned.
                        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                        return;
                    }
                }
            }
        }
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Every failed range check ends here with register 2 cleared to 0.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Looks up the same [a1][a2] entry as sub_00461F68. If the entry's second word is nonzero, it
    /// passes that word in a0 to sub_003E0168, stores FPU register 0's bits as a word at the
    /// address in a3, and returns 1. Otherwise it leaves that word untouched and returns 0.
    /// </summary>
    public static unsafe void sub_00461FD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x461FD0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        // a3 is copied to register 16 so the output address survives the call.
        bool b = (*ctx).GetS64(5) < 0L;
        (*ctx).SetU64(16, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        if (!b)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            (*ctx).SetU64(2, (*ctx).GetS64(5) < (*ctx).GetS64(2) ? 1UL : 0UL);
            // Register 4 is cleared before the range branches so every early jump to L0 carries a
            // zero entry word.
            bool c = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (c) goto L0;
            bool d = (*ctx).GetS64(6) < 0L;
            (*ctx).SetS32(2, (int)((*ctx).GetU32(5) << 2));
            // A negative inner index takes the same zero path.
            if (d) goto L0;
            (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 3);
            (*ctx).SetU64(2, (*ctx).GetS64(6) < (*ctx).GetS64(2) ? 1UL : 0UL);
            bool e = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)((*ctx).GetU32(6) << 3));
            if (!e) {
                (*ctx).SetS32(2, (*ctx).GetS32(4) + (*ctx).GetS32(2));
                // f is always 1, so this path always jumps to L0 with the found word in register
                // 4, skipping the clear below.
                int f = 1;
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
                if (f != 0) goto L0;
            }
        }
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    // At L0 register 4 holds the entry word or 0, and register 2 starts at 0 as the failure
    // result.
    L0:
        bool g = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!g) {
            (*ctx).SetU64(31, 0x46204CUL);
            sub_003E0168(ctx, ram);
            // The callee's result is taken from FPU register 0 and written as raw bits, not
            // converted.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetFpuBits(0));
            (*ctx).SetS32(2, 1);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Does the same lookup, then, for a nonzero entry word, calls sub_00480E50 with that word, the
    /// address of a zeroed local word at sp+0, and 0, and stores its result's low 32 bits at the
    /// address in a3. It returns 1 when the local word is afterwards 0 or addresses a zero byte. It
    /// returns 0 when the entry is missing or that byte is nonzero.
    /// </summary>
    public static unsafe void sub_00462068(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x462068u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        bool b = (*ctx).GetS64(5) < 0L;
        (*ctx).SetU64(16, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        if (!b)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            (*ctx).SetU64(2, (*ctx).GetS64(5) < (*ctx).GetS64(2) ? 1UL : 0UL);
            // As in sub_00461FD0, register 4 is zeroed before the range checks so every early exit
            // sees no entry.
            bool c = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (c) goto L0;
            bool d = (*ctx).GetS64(6) < 0L;
            (*ctx).SetS32(2, (int)((*ctx).GetU32(5) << 2));
            if (d) goto L0;
            (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 3);
            (*ctx).SetU64(2, (*ctx).GetS64(6) < (*ctx).GetS64(2) ? 1UL : 0UL);
            bool e = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)((*ctx).GetU32(6) << 3));
            if (!e) {
                (*ctx).SetS32(2, (*ctx).GetS32(4) + (*ctx).GetS32(2));
                int f = 1;
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
                if (f != 0) goto L0;
            }
        }
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    // A zero entry word returns 0 at once, without calling the helper or writing to a3.
    L0:
        if (!((*ctx).GetU64(4) == (*ctx).GetU64(0)))
        {
            // The local word is zeroed before its address is passed as a1, so a callee that leaves
            // it alone reads back as 0 and counts as success.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU32(0));
        }
        else { int g = 1; (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); if (g != 0) goto L1; }
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x4620F0UL);
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_00480E50(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) << 32);
        (*ctx).SetS64(2, (*ctx).GetS64(2) >> 32);
        // The shift pair before this line sign-extends the result's low 32 bits, and the out word
        // is written whether or not the check below succeeds.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(2));
        // Register 3 is the local word as the callee left it, used here as a byte address.
        bool h = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!h) {
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 0u));
            // A nonzero byte there gives 0, because register 4 is still 0 when copied into
            // register 2.
            bool i = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            if (i) goto L1;
        }
        (*ctx).SetS32(4, 1);
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    L1:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns the word at a0+4 unchanged, with no range check and no frame.
    /// </summary>
    public static unsafe void sub_00462130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x462130u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns bit 1 of the word at a0+4. For example, 6 (binary 110) shifts to 3 and masks to 1,
    /// while 5 (binary 101) shifts to 2 and masks to 0.
    /// </summary>
    public static unsafe void sub_00462138(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x462138u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 1);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1UL);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Writes 0x500000 + 26248 = 0x506688 to the object's word at +520. Then, for each of the words
    /// at +508 and +512 that is nonzero, it passes that word to sub_003C0480 and clears the slot.
    /// Last, if bit 0 of a1 is set, it passes the object itself to sub_003C0480.
    /// </summary>
    public static unsafe void sub_00462158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x462158u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 0x500000);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 26248);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        // The +520 word is written before any call, so every callee already sees it.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 520u, (*ctx).GetU32(2));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 508u));
        bool b = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!b) {
            (*ctx).SetU64(31, 0x46218CUL);
            sub_003C0480(ctx, ram);
            // Clearing the slot after the call means a later run skips it.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 508u, (*ctx).GetU32(0));
        }
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 512u));
        // The a1 test is computed before this branch for the no-call path and again after the
        // call, because the callee's result lands in register 2.
        bool c = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(17) & 1UL);
        if (!c) {
            (*ctx).SetU64(31, 0x4621A4UL);
            sub_003C0480(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 512u, (*ctx).GetU32(0));
            (*ctx).SetU64(2, (*ctx).GetU64(17) & 1UL);
        }
        // The object itself is handed over only after both slots have been cleared.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        }
        else
        {
            (*ctx).SetU64(31, 0x4621BCUL);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_003C0480(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// If the object's word at +0 is 0, first copies the global word at 0x49FDBC to 0x49FE58. It
    /// then calls sub_00458DB8 with the +512 word and 0, sub_00458EC8 with the +512 and +508 words,
    /// and sub_00462230 on the object.
    /// </summary>
    public static unsafe void sub_004621D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4621D0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 512u));
        }
        else
        {
            (*ctx).SetS32(2, 0x4A0000);
            (*ctx).SetS32(4, 0x4A0000);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294966716u));
            // The offsets wrap at 32 bits, so 0x4A0000 + 4294966716 is 0x4A0000 - 580 = 0x49FDBC
            // and 0x4A0000 + 4294966872 is 0x4A0000 - 424 = 0x49FE58.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4294966872u, (*ctx).GetU32(3));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 512u));
        }
        (*ctx).SetU64(31, 0x462208UL);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_00458DB8(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 512u));
        (*ctx).SetU64(31, 0x462214UL);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 508u));
        // The +512 word is reloaded because the previous call may change register 4.
        sub_00458EC8(ctx, ram);
        (*ctx).SetU64(31, 0x46221CUL);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // This runs last, so it sees whatever the two helpers left in the object at +512.
        sub_00462230(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Rebuilds the mask at object+436 and the byte counters at +440..471 from the words at +24 and
    /// +8 of the object addressed by +512. For bit i, a bit set in +24, or clear in both words,
    /// resets counter i to the byte at +472. A bit set only in +8 decrements the counter, and when
    /// it reaches 0 the code sets bit i in +436 and reloads the counter from the byte at +473.
    /// </summary>
    public static unsafe void sub_00462230(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x462230u, ctx, ram)) return;
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 512u));
        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetS32(8, 1);
        (*ctx).SetS32(6, (*ctx).GetS32(4) + 440);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 24u));
        // Each run starts the mask as a copy of the +24 word, so bits set by counters on earlier
        // runs are dropped unless set again.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 436u, (*ctx).GetU32(2));
        bool d;
        // Register 7 is the bit index, register 5 its mask 1 << i, and register 6 the address of
        // counter i, advancing one byte per pass.
        do
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 512u));
            (*ctx).SetS32(5, (int)((*ctx).GetU32(8) << (int)(((*ctx).GetU32(7) & 31) & 31)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 24u));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(5));
            // The +512 object is reread every pass before testing bit i of its +24 word.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 472u));
            }
            else
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(5));
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 472u));
                }
                else
                {
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(6) + 0u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                    (*ctx).SetU64(3, (*ctx).GetU64(2) & 0xFFUL);
                    // The decrement works on the low byte, so a counter of 0 becomes 0xFF and
                    // neither sets the bit nor reloads. For example, a counter of 3 becomes 2,
                    // then 1, and hits 0 on the third run, which sets bit i.
                    bool b = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(6) + 0u, (byte)(*ctx).GetU32(2));
                    if (b) goto L0;
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 436u));
                    (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 473u));
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(5));
                    // The reload value from +473 overwrites the 0 just stored, so after an expiry
                    // the counter restarts from that value.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 436u, (*ctx).GetU32(2));
                    { int chk = 1; Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(6) + 0u, (byte)(*ctx).GetU32(3)); if (chk != 0) goto L0; }
                }
            }
            // Both reset cases reach here, storing the byte from +472.
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(6) + 0u, (byte)(*ctx).GetU32(2));
        L0:
            (*ctx).SetS32(7, (*ctx).GetS32(7) + 1);
            (*ctx).SetU64(2, (*ctx).GetS64(7) < 32L ? 1UL : 0UL);
            // The loop runs exactly 32 passes, one per bit of the masks.
            d = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetS32(6, (*ctx).GetS32(6) + 1);
        } while (d);
        // Register 2 holds 0 from the final loop test, and with no frame only the return address
        // is needed.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
