/*
 * Walks a table whose fields are stored as offsets and rewrites each nonzero offset in place into
 * an address by adding the base passed in register 5, working on guest registers in ctx and guest
 * memory in ram. Before the walk it calls sub_003AD6B8 and then sub_003A2418, and keeps that
 * result at header+8. The header (register 4) holds an entry count and the offset of an array of
 * 8-byte entries. Each entry holds an element count and the offset of an array of element
 * pointers, and each element's first word is a type. That type selects which fields are fixed up
 * and which routine gets them: sub_00364F10 for types 1, 3 and 8, or a node handed to sub_003A26B0
 * for type 2. Callee-saved registers live in a 192-byte stack frame that is reloaded before
 * returning through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 acts as the stack pointer, register 31 receives a return address before each
    /// call, register 0 reads as zero, and registers 4 to 7 carry call arguments. Registers 16 to
    /// 23 and 30 carry state across calls, so they are spilled to the frame first.
    /// </summary>
    public static unsafe void sub_003A1620(CpuContext* ctx, byte* ram)
    {
        // 3806752 is 0x3A1620, this routine's own address. When CheckEntry returns true, nothing
        // else runs and no frame is built.
        if (RuntimeDispatcher.CheckEntry(3806752u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -192);
        (*ctx).SetS32(2, 5439488);
        // Frame layout: sp+0 is a scratch area shared by sub_003B5168 and sub_003A26B0, sp+16
        // keeps incoming register 6, sp+20 keeps the next outer index, sp+32 holds the return
        // address, and sp+48 to sp+176 hold saved registers. Every slot written here must be read
        // back from the same offset at the end.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(21));
        // Register 21 takes the header from register 4 and register 20 takes the base from
        // register 5. Both stay fixed for the whole body.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(20));
        (*ctx).SetU64(21, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(30));
        (*ctx).SetU64(20, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
        (*ctx).SetU64(30, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        // Register 4 already holds the word 26344 below 0x530000, because 5439488 + 4294940952
        // wraps modulo 2^32. Register 5 gets 20, and both are arguments to sub_003AD6B8.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(16));
        (*ctx).SetS32(5, 20);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(23));
        // Register 31 is overwritten before every call, so the caller's return address must be
        // parked here and restored at the end.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3806828ul);
        // Registers 4 to 7 are reused as arguments throughout, so incoming register 6 is parked
        // and reloaded as the third argument for each sub_00364F10 call.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(6));
        sub_003AD6B8(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3806840ul);
        (*ctx).SetS32(5, 2);
        // sub_003AD6B8's result becomes register 4 here, with register 5 = 2. This call's own
        // result is written to header+8 and later passed to sub_003A26B0.
        sub_003A2418(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
        // Fix-up rule used everywhere below: a zero word is left as zero, and any other word gets
        // register 20 added and is written back. For example, offset 0x40 with base 0x100000
        // becomes 0x100040; since the write is in place, a second pass would add the base again.
        bool b = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(21) + 8u, (*ctx).GetU32(2));
        if (!b) {
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(21) + 4u, (*ctx).GetU32(2));
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21)));
        // The entry count at header+0 is sign-extended and compared as signed, so a zero or
        // negative count skips straight to the epilogue.
        bool c = (*ctx).GetS64(2) <= 0L;
        (*ctx).SetU64(23, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Register 23 is the outer entry index and starts at 0.
        if (!c) {
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
        // Each outer pass sets register 22 to index*8, the byte offset of the entry (index 3 gives
        // 24). It then fixes up entry+4, the offset of that entry's element pointer array.
        while (true) {
        (*ctx).SetS32(2, (int)(*ctx).GetU32(23) << 3);
        (*ctx).SetU64(22, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
        bool d = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(2));
        if (!d) {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (*ctx).GetU32(2));
        }
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
        (*ctx).SetS32(2, (*ctx).GetS32(23) + 1);
        // Index+1 is parked at sp+20 and becomes register 23 at the loop bottom. Until then,
        // register 23 keeps the current index, which type-2 handling writes into its node at +12.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetU32(2));
        (*ctx).SetS32(2, (*ctx).GetS32(22) + (*ctx).GetS32(4));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        // An entry whose element count at entry+0 is zero or negative runs no inner passes.
        bool e = (*ctx).GetS64(3) <= 0L;
        (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Register 17 is the inner element index and register 8 is index*4, the slot offset in the
        // pointer array. Register 8 is recomputed at L6 after every pass.
        if (!e) {
            (*ctx).SetS32(3, (*ctx).GetS32(22) + (*ctx).GetS32(4));
            (*ctx).SetS32(8, (int)(*ctx).GetU32(17) << 2);
            bool ad;
            // Registers 2 to 8 are reused by calls, so header+4, the entry and its array are
            // re-read from memory each time instead of kept in registers. Each pass first fixes up
            // the slot itself, then reloads the element pointer through it.
            do {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
            (*ctx).SetS32(3, (*ctx).GetS32(8) + (*ctx).GetS32(2));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            bool f = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(2));
            if (!f) {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(2));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
            (*ctx).SetS32(4, 2);
            (*ctx).SetS32(2, (*ctx).GetS32(22) + (*ctx).GetS32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
            (*ctx).SetS32(3, (*ctx).GetS32(8) + (*ctx).GetS32(3));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            // Register 5 is the element type. Type 2 falls through to the code after this block,
            // type 1 goes to L0, type 8 to L1 and type 3 to L2. Any other value, such as 0, a
            // negative, 4 to 7 or 9 and up, goes straight to L6 and leaves the element untouched.
            bool g = (*ctx).GetU64(5) == (*ctx).GetU64(4);
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 3L ? 1 : 0));
            if (!g) {
                bool h = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 1);
                if (!h) {
                // Register 19 holds inner index+1 in a register that survives calls. L6 copies it
                // back into register 17, because type 3 reuses register 17 as a counter.
                bool i = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetS32(19, (*ctx).GetS32(17) + 1);
                if (i) {
                    goto L0;
                }
                // This flag is always 1, so the jump to L6 always happens. The header+4 load just
                // before it supplies the register 4 that L6 adds to register 22.
                int j = 1;
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
                if (j != 0) {
                    goto L6;
                }
            }
            (*ctx).SetS32(2, 3);
            // Register 2 is loaded with 3 and then 8, the constants the type is compared against.
            bool k = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 8);
            if (k) {
                goto L2;
            }
            bool l = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(19, (*ctx).GetS32(17) + 1);
            if (l) {
                goto L1;
            }
            int m = 1;
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
            if (m != 0) {
                goto L6;
            }
            // Type 1 fixes up element+4 and passes that word to sub_00364F10. The other arguments
            // are the base in register 5, parked register 6, and incoming register 7 kept in
            // register 30.
            L0: ;
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
            bool n = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(2));
            if (!n) {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
            (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(7, (*ctx).GetU64(30) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (*ctx).GetS32(22) + (*ctx).GetS32(2));
            (*ctx).SetS32(19, (*ctx).GetS32(17) + 1);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
            (*ctx).SetS32(3, (*ctx).GetS32(8) + (*ctx).GetS32(3));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            {
            (*ctx).SetU64(31, 3807116ul);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
            sub_00364F10(ctx, ram);}
            int o = 1;
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
            if (o != 0) {
                goto L6;
            }
            // Type 8 does the same as type 1, but on element+8.
            L1: ;
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
            bool p = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(2));
            if (!p) {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 8u, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
            (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(7, (*ctx).GetU64(30) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (*ctx).GetS32(22) + (*ctx).GetS32(2));
            (*ctx).SetS32(19, (*ctx).GetS32(17) + 1);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
            (*ctx).SetS32(3, (*ctx).GetS32(8) + (*ctx).GetS32(3));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            {
            (*ctx).SetU64(31, 3807184ul);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
            sub_00364F10(ctx, ram);}
            int q = 1;
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
            if (q != 0) {
                goto L6;
            }
            // Type 3 fixes up element+52 and element+60. The word at element+60 then points at a
            // sub-table with a count at +0 and the offset of 12-byte records at +4.
            L2: ;
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 52u));
            bool r = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(2));
            if (!r) {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 52u, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
            (*ctx).SetS32(2, (*ctx).GetS32(22) + (*ctx).GetS32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
            (*ctx).SetS32(3, (*ctx).GetS32(8) + (*ctx).GetS32(3));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 60u));
            bool s = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(2));
            if (!s) {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 60u, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
            (*ctx).SetS32(2, (*ctx).GetS32(22) + (*ctx).GetS32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
            (*ctx).SetS32(3, (*ctx).GetS32(8) + (*ctx).GetS32(3));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 60u));
            // A zero sub-table pointer skips to L5, which supplies register 4 for L6.
            bool t = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            (*ctx).SetS32(19, (*ctx).GetS32(17) + 1);
            if (t) {
                goto L5;
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            bool u = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(2));
            if (!u) {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            // A sub-table count of zero or less also skips to L5. Register 17 is reset and reused
            // as the record counter, while the element index survives in register 19.
            bool v = (*ctx).GetS64(2) <= 0L;
            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (v) {
                goto L5;
            }
            (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            // Register 18 steps through records 12 bytes at a time. Each record's +8 word is fixed
            // up and passed to sub_00364F10; for example, record 2 starts at offset 24, so its
            // field is at array+32.
            while (true) {
                (*ctx).SetS32(3, (*ctx).GetS32(18) + (*ctx).GetS32(2));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
                bool w = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(2));
                if (!w) {
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 8u, (*ctx).GetU32(2));
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                (*ctx).SetU64(7, (*ctx).GetU64(30) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(2));
                (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
                {
                (*ctx).SetU64(31, 3807368ul);
                (*ctx).SetS32(18, (*ctx).GetS32(18) + 12);
                sub_00364F10(ctx, ram);}
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(17) < (*ctx).GetS64(2) ? 1 : 0));
                // The sub-table count is re-read after each call. The loop stops once the counter
                // reaches it.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                    break;
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            }
            // After the records, control jumps to L6 with register 4 reloaded from header+4.
            int x = 1;
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
            if (x != 0) {
                goto L6;
            }
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
            // Type 2 fixes up element+4, then calls sub_003B5168 with the scratch area at sp+0 in
            // register 4 and that fixed-up word in register 5.
            bool y = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(2));
            if (!y) {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (*ctx).GetS32(22) + (*ctx).GetS32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
            (*ctx).SetS32(3, (*ctx).GetS32(8) + (*ctx).GetS32(3));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            {
            (*ctx).SetU64(31, 3807440ul);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
            sub_003B5168(ctx, ram);}
            (*ctx).SetS32(8, 4849664);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 4294964772u));
            // Register 5 is the head of a node list stored 2524 below 0x4A0000. If the list is
            // non-empty, the head node is taken, the head is replaced by that node's +12 word, and
            // 4 is ORed into the node's first word.
            bool z = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, 4849664);
            if (!z) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 12u));
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u));
                (*ctx).SetU64(7, (*ctx).GetU64(2) | 4ul);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(8) + 4294964772u, (*ctx).GetU32(4));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(7));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0));
                // Register 6 points at a descriptor with capacity at +0, count at +4 and array at
                // +8. While count < capacity, the node goes into array[count] and count rises; for
                // example, count 5 and capacity 8 write at array+20 and set count to 6.
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
                }
                else {
                    (*ctx).SetS32(2, -5);
                    (*ctx).SetU64(2, (*ctx).GetU64(7) & (*ctx).GetU64(2));
                    // When the array is full, ANDing with -5 clears the bit set above, and the
                    // node is not recorded.
                    int aa = 1;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
                    if (aa != 0) {
                        goto L3;
                    }
                }
                (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(5));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 4u, (*ctx).GetU32(4));
                // The node's +12 word was already copied to the list head, so it is free to be
                // overwritten with the outer index in register 23.
                L3: ;
                (*ctx).SetU64(6, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                int ab = 1;
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 12u, (*ctx).GetU32(23));
                if (ab != 0) {
                    goto L4;
                }
            }
            (*ctx).SetS32(2, 5439488);
            (*ctx).SetS32(5, 16);
            {
            (*ctx).SetU64(31, 3807564ul);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
            // When the list is empty, a node is obtained from sub_003AD6B8 (second argument 16)
            // and kept in register 16. It is then passed to sub_003ACB48 with register 5 = 7.
            sub_003AD6B8(ctx, ram);}
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, 7);
            {
            (*ctx).SetU64(31, 3807580ul);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_003ACB48(ctx, ram);}
            (*ctx).SetS32(2, 5242880);
            // A new node gets the outer index at +12 and 5242880 - 27280 at +8.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(23));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -27280);
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
            // L4 calls sub_003A26B0 with three arguments: the value from header+8, the scratch
            // area, and the node in register 6.
            L4: ;
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 8u));
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            {
            (*ctx).SetU64(31, 3807616ul);
            (*ctx).SetS32(19, (*ctx).GetS32(17) + 1);
            sub_003A26B0(ctx, ram);}
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
            // The word at sp+0 addresses a 16-bit counter that is decremented and stored back
            // truncated. Only a result of zero calls sub_003AD7F8, with the halfword at +4 plus 9
            // in register 6. For example, 1 becomes 0 and triggers the call, while 0 wraps to
            // 0xFFFF and does not.
            bool ac = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
            if (!ac) {
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                {
                (*ctx).SetU64(31, 3807660ul);
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);}
            }
            // L5 loads register 4 for L6. Paths that jump straight to L6 load it themselves.
            L5: ;
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
            // L6 restores the inner index from register 19 and finds the entry again through
            // register 22 plus header+4. It continues while the index is below the entry's signed
            // element count.
            L6: ;
            (*ctx).SetU64(17, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetS32(3, (*ctx).GetS32(22) + (*ctx).GetS32(4));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(17) < (*ctx).GetS64(2) ? 1 : 0));
            ad = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(8, (int)(*ctx).GetU32(17) << 2);
            } while (ad);
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21)));
            (*ctx).SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 20u));
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(23) < (*ctx).GetS64(2) ? 1 : 0));
            // Register 23 takes the next index from sp+20. The outer loop ends once that index is
            // no longer below the header count.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                break;
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4u));
        }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 192);
        // Register 31 was reloaded from sp+32 and register 29 moved back up by 192, so OnReturn
        // receives the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
