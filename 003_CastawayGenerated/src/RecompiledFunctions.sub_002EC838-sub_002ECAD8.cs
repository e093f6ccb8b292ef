/*
 * Three routines operate on a CpuContext register file and a byte RAM image. Each is guarded by
 * RuntimeDispatcher.CheckEntry on entry and ends with RuntimeDispatcher.OnReturn on register 31.
 * Each opens a 64-byte frame below register 29 and saves registers 16–18 as 128-bit values and
 * register 31 as 64 bits. It restores them before returning, so values parked in those registers
 * survive the nested calls. Arguments go in registers 4–6, results come back in register 2, and
 * register 31 is loaded with a resume address before every call. sub_002EC838 rewrites a field of
 * the object in register 4 and hands its nonzero member pointers to per-member routines; the other
 * two allocate a block with sub_00344028 and fill it according to which sub_0047C808 test on
 * register 5 returns zero.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object address in register 4 and a flag word in register 5. When the word at object
    /// offset 0 is nonzero, it passes the nonzero pointers at offsets 4 through 36 to their own
    /// routines. It then calls sub_002E86B8 on object+136, stores a new constant at offset 132, and
    /// calls sub_003C0480 on the object only when bit 0 of the flag is set.
    /// </summary>
    public static unsafe void sub_002EC838(CpuContext* ctx, byte* ram)
    {
        // 3065912 is 0x2EC838 from the method name; when CheckEntry returns true, the whole body
        // is skipped.
        if (RuntimeDispatcher.CheckEntry(3065912u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        (*ctx).SetS32(2, 5046272);
        // Frame layout: register 31 at offset 0 and registers 18, 17 and 16 at offsets 16, 32 and
        // 48, matching the restores at the end.
        Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 25344);
        Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        (*ctx).SetS32(16, 5308416);
        Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(16, (*ctx).GetS32(16) + 19760);
        Write32(ctx, ram, (*ctx).GetU32(17) + 132u, (*ctx).GetU32(2));
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 148u)));
        (*ctx).SetU64(31, 3065972ul);
        (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(16) + 364u)));
        // Register 5 carries the object's word at offset 148; the resume address 3065972 is the
        // entry plus 60.
        sub_003078A8(ctx, ram);
        (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(16) + 496u)));
        (*ctx).SetU64(31, 3065984ul);
        (*ctx).SetS32(5, 73);
        // The second argument to this call is fixed at 73.
        sub_00277398(ctx, ram);
        (*ctx).SetS32(3, (int)(Read32(ctx, ram, (*ctx).GetU32(17))));
        // Register 4 is set to object+136 before the test, so the path that skips the block
        // reaches sub_002E86B8 with its first argument already in place.
        bool b = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetS32(4, (*ctx).GetS32(17) + 136);
        if (!b) {
            (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 4u)));
            (*ctx).SetU64(31, 3066008ul);
            (*ctx).SetS32(5, (*ctx).GetS32(17) + 40);
            // These three calls pair the pointers at offsets 4, 8 and 12 with the object's areas
            // at offsets 40, 56 and 72.
            sub_0027B450(ctx, ram);
            (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 8u)));
            (*ctx).SetU64(31, 3066020ul);
            (*ctx).SetS32(5, (*ctx).GetS32(17) + 56);
            sub_0027B820(ctx, ram);
            (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 12u)));
            (*ctx).SetU64(31, 3066032ul);
            (*ctx).SetS32(5, (*ctx).GetS32(17) + 72);
            sub_0027BB08(ctx, ram);
            (*ctx).SetS32(3, (*ctx).GetS32(17) + 88);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)(Read32(ctx, ram, (*ctx).GetU32(3) + 8u)));
            // Register 4 becomes 1 when either the word at offset 96 (area 88 plus 8) or the word
            // at offset 88 is nonzero, and stays 0 when both are zero. Register 5 points at area
            // 88 either way.
            bool c = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            if (!c) {
                (*ctx).SetS32(2, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 88u)));
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto L0;
            }
            (*ctx).SetS32(4, 1);
            L0:;
            // When the flag is 1, sub_002807D8 gets the word at offset 16 and area 88; register 3
            // is set again after the call because the next test reads through it.
            bool d = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, (*ctx).GetS32(17) + 104);
            if (!d) {
                (*ctx).SetU64(31, 3066084ul);
                (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 16u)));
                sub_002807D8(ctx, ram);
                (*ctx).SetS32(3, (*ctx).GetS32(17) + 104);
            }
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)(Read32(ctx, ram, (*ctx).GetU32(3) + 8u)));
            // The same test on area 104: the flag is 1 when offset 112 or 104 is nonzero, and
            // register 5 carries area 104 into sub_0027C518 along with the word at offset 20.
            bool e = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            if (!e) {
                (*ctx).SetS32(2, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 104u)));
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) goto L1;
            }
            (*ctx).SetS32(4, 1);
            L1:;
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
                (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 24u)));
            } else {
                (*ctx).SetU64(31, 3066136ul);
                (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 20u)));
                sub_0027C518(ctx, ram);
                (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 24u)));
            }
            // From here, each pointer at offsets 24, 28, 32 and 36 is loaded ahead of its test.
            // When nonzero, it goes to its own routine with the word at offset 124 as the second
            // argument; a zero pointer just moves on to the next load.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
                (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 28u)));
            } else {
                (*ctx).SetU64(31, 3066156ul);
                (*ctx).SetS32(5, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 124u)));
                sub_00280B68(ctx, ram);
                (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 28u)));
            }
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
                (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 32u)));
            } else {
                (*ctx).SetU64(31, 3066176ul);
                (*ctx).SetS32(5, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 124u)));
                sub_0027A488(ctx, ram);
                (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 32u)));
            }
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
                (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 36u)));
            } else {
                (*ctx).SetU64(31, 3066196ul);
                (*ctx).SetS32(5, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 124u)));
                sub_0027A7C8(ctx, ram);
                (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 36u)));
            }
            // Both paths end with register 4 at object+136, the same value set before the outer
            // test.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
                (*ctx).SetS32(4, (*ctx).GetS32(17) + 136);
            } else {
                (*ctx).SetU64(31, 3066216ul);
                (*ctx).SetS32(5, (int)(Read32(ctx, ram, (*ctx).GetU32(17) + 124u)));
                sub_0027B058(ctx, ram);
                (*ctx).SetS32(4, (*ctx).GetS32(17) + 136);
            }
        }
        (*ctx).SetU64(31, 3066228ul);
        (*ctx).SetS32(5, 2);
        // sub_002E86B8 runs on every path, with object+136 and 2.
        sub_002E86B8(ctx, ram);
        (*ctx).SetS32(2, 4980736);
        (*ctx).SetU64(3, (*ctx).GetU64(18) & 1);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -2192);
        // Register 18 holds the caller's register 5, so bit 0 of that flag decides the last call.
        // The store of 4980736 − 2192 = 4978544 at offset 132 happens whether or not the bit is
        // set.
        bool f = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        Write32(ctx, ram, (*ctx).GetU32(17) + 132u, (*ctx).GetU32(2));
        if (!f) {
            (*ctx).SetU64(31, 3066256ul);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // The object pointer itself is passed here; for example, a flag of 1 or 3 triggers the
            // call, while 0 or 2 does not.
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(18, Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // The saved registers and frame are restored first, so OnReturn receives the caller's
        // register 31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 (held in 18) and a key in register 5 (held in 16). It
    /// allocates a 32-byte block and tests the key against up to five constant addresses with
    /// sub_0047C808; the first zero result picks how the block is filled. Every path ends with
    /// sub_0047CA6C on register 17, which is then returned in register 2.
    /// </summary>
    public static unsafe void sub_002EC9A8(CpuContext* ctx, byte* ram)
    {
        // 3066280 is 0x2EC9A8 from the method name.
        if (RuntimeDispatcher.CheckEntry(3066280u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, 32);
        Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3066316ul);
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // The 32 in register 4 is the size; the result in register 2 becomes the block held in
        // register 17.
        sub_00344028(ctx, ram);
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, 5046272);
        // The first byte is written before any test, so a path that stores nothing else still
        // leaves that byte set from register 0.
        Write8(ctx, ram, (*ctx).GetU32(17), (byte)((*ctx).GetU32(0)));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 19040);
        (*ctx).SetU64(31, 3066340ul);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // The first test passes 5046272 + 19040 = 5065312 in register 4 and the key in register 5;
        // the later tests swap the order, with the key first.
        sub_0047C808(ctx, ram);
        bool b = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(5, 5046272);
        // A zero result here fills the block through sub_0047C954 with 5046272 + 18832 = 5065104,
        // and no other test runs.
        if (!b) {
            (*ctx).SetS32(5, 5046272);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3066364ul);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 18832);
            sub_0047C954(ctx, ram);
        } else {
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3066384ul);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 19056);
            // The second test uses 5046272 + 19056 = 5065328.
            sub_0047C808(ctx, ram);
            bool c = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(5, 5046272);
            if (!c) {
                (*ctx).SetU64(31, 3066400ul);
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // The sub_002F9928 result on the object becomes register 6 for L0. Register 5 is
                // left at 5046272 so that L0's addition of 18784 yields 5065056.
                sub_002F9928(ctx, ram);
                (*ctx).SetS32(5, 5046272);
                bool d = true;
                (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                if (d) goto L0;
            }
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3066424ul);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 19072);
            // The third test uses 5046272 + 19072 = 5065344.
            sub_0047C808(ctx, ram);
            bool e = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(5, 5046272);
            if (!e) {
                (*ctx).SetU64(31, 3066440ul);
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // On this path the block is replaced: the 32-byte block goes to sub_00344060, and
                // the sub_002ECE58 result moves into register 17, so that result is what
                // sub_0047CA6C receives and what is returned.
                sub_002ECE58(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3066452ul);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_00344060(ctx, ram);
                bool f = true;
                (*ctx).SetU64(17, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                if (f) goto L2;
            }
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3066472ul);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 19088);
            // The fourth test uses 5065360. A nonzero result jumps to L1; a zero result loads the
            // word at object offset 144 as register 6 and falls into L0.
            sub_0047C808(ctx, ram);
            bool g = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(5, 5046272);
            if (g) goto L1;
            (*ctx).SetS32(5, 5046272);
            (*ctx).SetS32(6, (int)(Read32(ctx, ram, (*ctx).GetU32(18) + 144u)));
            // L0 is shared by two paths. Register 5 holds 5046272 on arrival, giving 5065056, and
            // register 6 holds either the sub_002F9928 result or the word at offset 144.
            L0:;
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 18784);
            (*ctx).SetU64(31, 3066500ul);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_003D6990(ctx, ram);
            goto L2;
            // L1 makes the last test, with 5065376, and calls sub_003D6990 with a fixed 2 in
            // register 6 only on a zero result. If every test is nonzero, the block keeps only its
            // first byte.
            L1:;
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3066520ul);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 19104);
            sub_0047C808(ctx, ram);
            bool h = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(5, 5046272);
            if (!h) {
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 18784);
                (*ctx).SetU64(31, 3066544ul);
                (*ctx).SetS32(6, 2);
                sub_003D6990(ctx, ram);
            }
            L2:;
        }
        (*ctx).SetU64(31, 3066552ul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // The block in register 17 also becomes the result in register 2.
        sub_0047CA6C(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(18, Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 (held in 18) and a key in register 5 (held in 16), allocates
    /// an 8192-byte block and zeroes its first 16-bit unit. It tests the key against four constants
    /// with sub_0047C808, and a zero result picks the constant for sub_0034A8F8, whose result feeds
    /// sub_003DFCA0. A fixed call sequence then runs on the block, a second block sized from a
    /// returned count is filled from it, the first block goes to sub_00344060, and the second is
    /// returned.
    /// </summary>
    public static unsafe void sub_002ECAD8(CpuContext* ctx, byte* ram)
    {
        // 3066584 is 0x2ECAD8 from the method name.
        if (RuntimeDispatcher.CheckEntry(3066584u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, 8192);
        Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3066620ul);
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        sub_00344028(ctx, ram);
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, 5046272);
        // Only the first 16-bit unit is written before the tests.
        Write16(ctx, ram, (*ctx).GetU32(17), (ushort)((*ctx).GetU32(0)));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 19152);
        (*ctx).SetU64(31, 3066644ul);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_0047C808(ctx, ram);
        // Register 4 is set before the branch, so the fall-through path can add 19168 for the next
        // test.
        bool b = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(4, 5046272);
        if (!b) {
            (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(18) + 144u)));
            // When the word at object offset 144 equals 1, register 5 gets 5046272 + 19344 =
            // 5065616; when it is 0 or any other value, register 5 gets 5046272 + 19312 = 5065584.
            // Register 4 is 5308416 on both paths, as L0 expects.
            bool c = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 1);
            if (!c && (*ctx).GetU64(4) == (*ctx).GetU64(2)) {
                (*ctx).SetS32(4, 5308416);
            } else {
                (*ctx).SetS32(4, 5308416);
                (*ctx).SetS32(5, 5046272);
                bool d = true;
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 19312);
                if (d) goto L0;
            }
            (*ctx).SetS32(5, 5046272);
            bool e = true;
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 19344);
            if (e) goto L0;
        }
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3066712ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 19168);
        sub_0047C808(ctx, ram);
        // The second test, with 5065440, makes no offset-144 check: a zero result sends 5046272 +
        // 19376 = 5065648 to L0.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
            (*ctx).SetS32(4, 5046272);
        } else {
            (*ctx).SetS32(4, 5308416);
            (*ctx).SetS32(5, 5046272);
            bool f = true;
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 19376);
            if (f) goto L0;
        }
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3066748ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 19184);
        sub_0047C808(ctx, ram);
        bool g = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(4, 5046272);
        // The third test, with 5065456: an offset-144 word of 1 gives 5065696 (19424 added),
        // otherwise 5065672 (19400 added).
        if (!g) {
            (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(18) + 144u)));
            bool h = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 1);
            if (!h && (*ctx).GetU64(4) == (*ctx).GetU64(2)) {
                (*ctx).SetS32(4, 5308416);
            } else {
                (*ctx).SetS32(4, 5308416);
                (*ctx).SetS32(5, 5046272);
                bool i = true;
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 19400);
                if (i) goto L0;
            }
            (*ctx).SetS32(5, 5046272);
            bool j = true;
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 19424);
            if (j) goto L0;
        }
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3066816ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 19200);
        sub_0047C808(ctx, ram);
        // The fourth test, with 5065472: a nonzero result skips filling and goes straight to L2.
        // On zero, a word of 1 goes to L1 and anything else falls into L0 with 5046272 + 19448 =
        // 5065720.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) goto L2;
        (*ctx).SetS32(4, (int)(Read32(ctx, ram, (*ctx).GetU32(18) + 144u)));
        bool k = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 1);
        if (!k && (*ctx).GetU64(4) == (*ctx).GetU64(2)) {
            (*ctx).SetS32(4, 5308416);
            goto L1;
        }
        (*ctx).SetS32(4, 5308416);
        (*ctx).SetS32(5, 5046272);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 19448);
        // L0 turns register 4 into 5308416 + 19760 = 5328176, the same address read in
        // sub_002EC838. If sub_0034A8F8 returns nonzero, the word it points to becomes register 5
        // for sub_003DFCA0; a zero result passes 0 instead.
        L0:;
        (*ctx).SetU64(31, 3066864ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 19760);
        sub_0034A8F8(ctx, ram);
        bool l = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!l) {
            (*ctx).SetS32(5, (int)(Read32(ctx, ram, (*ctx).GetU32(2))));
        }
        (*ctx).SetU64(31, 3066884ul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003DFCA0(ctx, ram);
        goto L2;
        // L1 repeats the L0 sequence with register 5 fixed at 5046272 + 19472 = 5065744.
        L1:;
        (*ctx).SetS32(5, 5046272);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 19472);
        (*ctx).SetU64(31, 3066908ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 19760);
        sub_0034A8F8(ctx, ram);
        bool m = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!m) {
            (*ctx).SetS32(5, (int)(Read32(ctx, ram, (*ctx).GetU32(2))));
        }
        (*ctx).SetU64(31, 3066928ul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003DFCA0(ctx, ram);
        // Every path reaches L2, including when no test returned zero, so this sequence always
        // runs on the 8192-byte block.
        L2:;
        (*ctx).SetU64(31, 3066936ul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003DFC40(ctx, ram);
        (*ctx).SetU64(31, 3066944ul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_002753B8(ctx, ram);
        (*ctx).SetU64(31, 3066952ul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003DFC40(ctx, ram);
        (*ctx).SetU64(31, 3066960ul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003DFC40(ctx, ram);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
        (*ctx).SetU64(31, 3066972ul);
        (*ctx).SetS32(4, (int)((*ctx).GetU32(2) << 1));
        // The count returned by the last sub_003DFC40 call becomes a size of (count + 1) × 2
        // bytes; for example, a count of 5 asks for 12 bytes.
        sub_00344028(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3066988ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Here the new block is the first argument and the 8192-byte block the second, the reverse
        // of the earlier sub_003DFCA0 calls.
        sub_003DFCA0(ctx, ram);
        (*ctx).SetU64(31, 3066996ul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // The new block is held in register 16 across this call and returned in register 2.
        sub_00344060(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(18, Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // The restores use the same frame offsets as the saves, though in a different order.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
