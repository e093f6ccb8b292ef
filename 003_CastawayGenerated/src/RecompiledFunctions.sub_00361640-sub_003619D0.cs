/*
 * Five routines work on guest memory through a register context. Each one pushes a frame on the
 * stack at register 29, saves the callee-saved registers it uses and register 31, and runs its
 * body unless RuntimeDispatcher.CheckEntry returns true. It then restores those registers and
 * hands register 31 to RuntimeDispatcher.OnReturn. Three of them read a global pointer at a fixed
 * offset from the base constant 5439488; two follow it to field 40 and then to nodes linked
 * through offset 84. sub_00361640 finds or creates a node by a 17-bit key, and sub_003617E8 copies
 * two values from a linked node to caller pointers. The other three make fixed sequences of calls,
 * two of them through function pointers.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions {

    /// <summary>
    /// Looks up the node whose word at offset 88, reduced to its sign-extended low 17 bits, equals
    /// the key in register 4. The walk starts at the node at offset 0 of the object in field 40 of
    /// the global. If no node matches, it allocates, initialises and registers a new one. The node
    /// is returned in register 2. The result is 0, with nothing allocated, when the global or its
    /// field 40 is zero.
    /// </summary>
    public static void sub_00361640(CpuContext* ctx, byte* ram) {
        // When the entry check returns true the whole body is skipped, so no frame is pushed and
        // no registers are touched.
        if (RuntimeDispatcher.CheckEntry(0x361640u, ctx, ram)) return;
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -0x40));
        (*ctx).SetS32(2, (5439488));
        // The 0x40-byte frame holds the return address at 0 and registers 18, 17 and 16 at 16, 32
        // and 48. The key is copied to register 17 so it survives the calls below.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u,(*ctx).GetVec(18));
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // Adding 0xffff9938 to the 32-bit base wraps, so these global reads land below the base
        // rather than above it.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u,(*ctx).GetVec(17));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xffff9938u));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u,(*ctx).GetVec(16));
        // A zero global pointer skips both the search and creation, so has_list stays false and
        // the result is 0.
        bool delay_taken = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u,(*ctx).GetU64(31));
        bool has_list = false;
        if (!delay_taken) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 40u));
            // A zero field 40 is handled the same way as a zero global.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
                has_list = true;
            }
        }
        if (!has_list) {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        } else {
            // An empty list, meaning a zero head with has_list true, goes straight to creation
            // without walking.
            bool delay_taken2 = ((*ctx).GetU64(3) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, (5439488));
            bool found = false;
            if (!delay_taken2) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 88u));
                // Shifting left then arithmetic-right by 15 keeps bits 0–16 of the word at offset
                // 88 and sign-extends bit 16. For example, 0x0001FFFF becomes -1 and 0x00010000
                // becomes -65536, so only keys in -65536..65535 can match.
                while (true) {
                    (*ctx).SetS32(2, ((int)(*ctx).GetU32(2) << 0xf));
                    (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 0xf));
                    // Register 2 is set to the current node before the match test, so a match
                    // leaves that node as the result.
                    bool br3887 = ((*ctx).GetU64(2) == (*ctx).GetU64(17));
                    (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    if (br3887) {
                        found = true;
                        break;
                    }
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 84u));
                    // Offset 84 links to the next node, and a zero link ends the walk without a
                    // match.
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) break;
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 88u));
                }
                // The walk overwrote register 2, so the base constant is reloaded for the global
                // read that feeds sub_003ACFC8.
                if (!found) {
                    (*ctx).SetS32(2, (5439488));
                }
            }
            if (!found) {
                (*ctx).SetS32(5, 100);
                (*ctx).SetU64(31, 0x3616b4u);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xffff991cu));
                // sub_003ACFC8 receives a global word and 100. Its result becomes the new node,
                // which is kept in register 16 for the rest of this path and returned at the end.
                sub_003ACFC8(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, 19);
                (*ctx).SetU64(31, 0x3616c8u);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // sub_003ACC28 receives the node, 19 and 0.
                sub_003ACC28(ctx, ram);
                (*ctx).SetS32(3, (5111808));
                (*ctx).SetS32(4, (int)(*ctx).GetS32(16) + 12);
                (*ctx).SetS32(3, (int)(*ctx).GetU32(3) + 13504);
                (*ctx).SetU64(31, 0x3616dcu);
                // Offset 8 gets 5111808 + 13504, and sub_00364268 is then passed the address node
                // + 12.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u,(*ctx).GetU32(3));
                sub_00364268(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 92u));
                (*ctx).SetS32(2, -131072);
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 0xffffu);
                (*ctx).SetS32(4, -196608);
                (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
                (*ctx).SetU64(4, (*ctx).GetU64(4) | 0xffffu);
                (*ctx).SetS32(2, -851968);
                (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(4));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 0xffffu);
                (*ctx).SetS32(1, (0x3f800000));
                (*ctx).SetFpuBits(0,(*ctx).GetU32(1));
                (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
                // The masks built above, -131072|0xFFFF, -196608|0xFFFF and -851968|0xFFFF, clear
                // bits 16 through 19 of the word read from offset 92. Register 0 reads as zero and
                // supplies every cleared word here.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 76u,(*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 92u,(*ctx).GetU32(3));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u,(*ctx).GetU32(0));
                (*ctx).SetS32(5, 1);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24u,(*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u,(*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u,(*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 56u,(*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 60u,(*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 64u,(*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 68u,(*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 72u,(*ctx).GetU32(0));
                // This halfword store to offset 92 comes after the masked word is stored at the
                // same offset, so swapping the two writes would change the result.
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 92u,(ushort)((*ctx).GetU32(0)));
                // Offsets 52, 16, 28, 40, 44 and 48 all receive the bits placed in FPU register 0
                // from 0x3f800000.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 52u,(*ctx).GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16u,(*ctx).GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28u,(*ctx).GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 40u,(*ctx).GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 44u,(*ctx).GetFpuBits(0));
                (*ctx).SetU64(31, 0x361760u);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 48u,(*ctx).GetFpuBits(0));
                // sub_003ACDE8 receives the node and 1. Words 0, 92 and 88 are reread after it
                // returns, so anything it stores there is kept and then adjusted by the masks
                // below.
                sub_003ACDE8(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
                (*ctx).SetS32(4, -33);
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 92u));
                (*ctx).SetS32(5, (1048576));
                (*ctx).SetS32(3, (-16580608));
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(4));
                (*ctx).SetU64(3, (*ctx).GetU64(3) | 0xffffu);
                (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(5));
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
                (*ctx).SetS32(5, (262144));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(5));
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 88u));
                (*ctx).SetS32(4, (-2162688));
                // Word 0 has bit 5 cleared (-33) and bits 18–23 cleared (-16580608|0xFFFF gives
                // 0xFF03FFFF), then bit 18 set (262144).
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u,(*ctx).GetU32(2));
                (*ctx).SetU64(4, (*ctx).GetU64(4) | 0xffffu);
                (*ctx).SetS32(3, (2147352576));
                (*ctx).SetU64(6, (*ctx).GetU64(6) & (*ctx).GetU64(4));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 0xffff9938u));
                (*ctx).SetU64(7, (*ctx).GetU64(7) | (*ctx).GetU64(3));
                // Word 92 gets bit 20 set (1048576) and bit 21 cleared (-2162688|0xFFFF gives
                // 0xFFDFFFFF). Word 88 gets bits 17–30 set (2147352576 is 0x7FFE0000), which
                // leaves the 17 bits the search compares unchanged.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 92u,(*ctx).GetU32(6));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 88u,(*ctx).GetU32(7));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // Offset 96 is cleared last, after the flag words.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 96u,(*ctx).GetU32(0));
                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x3617c8u);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 40u));
                // sub_00392C78 receives field 40 of the global (reread through register 18), the
                // key in register 5 and the node in register 6.
                sub_00392C78(ctx, ram);
                (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 0x40));
        // Register 31 holds the address written before the call into this method; each call above
        // set it to the address after that call.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Takes two output pointers, in registers 4 and 5, and keeps them in registers 17 and 18. It
    /// starts from the node linked at offset 84 of the list head. The words at offsets 28 and 32 of
    /// a record, reached through offsets 76 and then 8, are written out only when sub_003ACD28
    /// returns 18 and sub_003ACE70 then returns 0.
    /// </summary>
    public static void sub_003617E8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x3617e8u, ctx, ram)) return;
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -0x60));
        // The 0x60-byte frame holds the return address at 0 and registers 20, 19, 18, 17 and 16 at
        // 16, 32, 48, 64 and 80.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u,(*ctx).GetVec(20));
        (*ctx).SetS32(20, (5439488));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u,(*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u,(*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 0xffff9938u));
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u,(*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u,(*ctx).GetVec(19));
        bool delay_taken = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u,(*ctx).GetU64(31));
        // restored records whether register 16 has already been reloaded from its slot; paths that
        // leave it false reload it at the end. When field 40 is zero the flag becomes true, and
        // the outputs are left as they were.
        bool restored = false;
        if (!delay_taken) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 40u));
            bool delay_taken1 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            restored = delay_taken1;
            if (!delay_taken1) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 84u));
                bool delay_taken2 = ((*ctx).GetU64(16) == (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                if (!delay_taken2) {
                    (*ctx).SetU64(31, 0x36183cu);
                    (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Register 19 starts at 0. It becomes 1 only when sub_003ACD28 returns 18 and
                    // sub_003ACE70 returns 0, since the (x < 1) test is true only for 0.
                    sub_003ACD28(ctx, ram);
                    (*ctx).SetS32(3, (18));
                    if (((*ctx).GetU64(2) == (*ctx).GetU64(3))) {
                        (*ctx).SetU64(31, 0x361850u);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_003ACE70(ctx, ram);
                        (*ctx).SetU64(19, unchecked((ulong)((*ctx).GetU64(2) < 1 ? 1 : 0)));
                    }
                    bool br3887 = ((*ctx).GetU64(19) == (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 0xffff9938u));
                    // The same node is fetched again from the global rather than reused from
                    // register 16.
                    if (!br3887) {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 40u));
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 84u));
                        bool delay_taken3 = ((*ctx).GetU64(17) == (*ctx).GetU64(0));
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 76u));
                        // Each output is written only when its pointer is nonzero.
                        if (!delay_taken3) {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28u));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0u,(*ctx).GetU32(3));
                        }
                        bool delay_taken4 = ((*ctx).GetU64(18) == (*ctx).GetU64(0));
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
                        restored = true;
                        if (!delay_taken4) {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 32u));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u,(*ctx).GetU32(3));
                        }
                    }
                }
                // Reached when the linked node is zero or the checks fail; each non-null output is
                // then set to 0.
                if (!restored) {
                    bool delay_taken5 = ((*ctx).GetU64(17) == (*ctx).GetU64(0));
                    if (!delay_taken5) {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0u,(*ctx).GetU32(0));
                    }
                    bool delay_taken6 = ((*ctx).GetU64(18) == (*ctx).GetU64(0));
                    if (!delay_taken6) {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u,(*ctx).GetU32(0));
                    }
                }
            }
        }
        // Reloads register 16 on the paths that have not done so yet, including the one where the
        // global is zero.
        if (!restored) {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 0x60));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Passes the global word at offset 0xffff9938 from the base to sub_00396528. It saves only the
    /// return address, in a 16-byte frame.
    /// </summary>
    public static void sub_003618C8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x3618c8u, ctx, ram)) return;
        (*ctx).SetS32(2, (5439488));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -0x10));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xffff9938u));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u,(*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x3618e0u);
        sub_00396528(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 0x10));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Keeps its register-4 argument in register 16. It uses two frame slots, sp+0 and sp+32, each
    /// filled by sub_003B5168, as object pointers.
    /// </summary>
    public static void sub_003618F0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x3618f0u, ctx, ram)) return;
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -0x60));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u,(*ctx).GetVec(16));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u,(*ctx).GetVec(17));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u,(*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x36190cu);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // sub_003B5168 is given the frame address, and the word it leaves at sp+0 is then read as
        // an object pointer.
        sub_003B5168(ctx, ram);
        (*ctx).SetS32(17, (5439488));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(2, (5439488));
        // Clears a global word, copies the object pointer to sp+16, and increments the halfword at
        // the object's start.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 0xffff993cu,(*ctx).GetU32(0));
        (*ctx).SetS32(4, (int)(*ctx).GetS32(29) + 32);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u,(*ctx).GetU32(3));
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 0u));
        (*ctx).SetS32(2, (int)(*ctx).GetS32(2) + 1);
        (*ctx).SetU64(31, 0x361938u);
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3) + 0u,(ushort)((*ctx).GetU32(2)));
        // The second call fills sp+32 and receives the argument in register 5.
        sub_003B5168(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0xffff9944u));
        (*ctx).SetS32(5, (int)(*ctx).GetS32(29) + 32);
        (*ctx).SetU64(31, 0x361948u);
        (*ctx).SetS32(6, (int)(*ctx).GetS32(29) + 16);
        // sub_00399198 receives a global word, the address sp+32 and the address sp+16.
        sub_00399198(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 0u));
        (*ctx).SetS32(2, (int)(*ctx).GetS32(2) + -1);
        (*ctx).SetU64(3, (*ctx).GetU64(2) & 0xffffu);
        // The halfword at the start of the object at sp+32 is decremented and stored. sub_003AD7F8
        // is called only when the low 16 bits reach zero; it receives a global word, the object,
        // and the object's halfword at offset 4 plus 9. A value of 0 wraps to 0xFFFF, so no call
        // is made.
        bool br3887 = ((*ctx).GetU64(3) != (*ctx).GetU64(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5) + 0u,(ushort)((*ctx).GetU32(2)));
        if (!br3887) {
            (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
            (*ctx).SetS32(2, (5439488));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xffff9918u));
            (*ctx).SetU64(31, 0x361974u);
            (*ctx).SetS32(6, (int)(*ctx).GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 0u));
        (*ctx).SetS32(2, (int)(*ctx).GetS32(2) + -1);
        (*ctx).SetU64(3, (*ctx).GetU64(2) & 0xffffu);
        // The object at sp+0 gets the same decrement and call, which balances the earlier
        // increment; it reaches zero only if its halfword was 1 before that increment.
        bool br3923 = ((*ctx).GetU64(3) != (*ctx).GetU64(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5) + 0u,(ushort)((*ctx).GetU32(2)));
        if (!br3923) {
            (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
            (*ctx).SetS32(2, (5439488));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xffff9918u));
            (*ctx).SetU64(31, 0x3619a0u);
            (*ctx).SetS32(6, (int)(*ctx).GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 0x60));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Runs its calls only when the word at 4849664 + 0xffffdf6c is nonzero; otherwise it just
    /// pushes and pops its frame.
    /// </summary>
    public static void sub_003619D0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x3619d0u, ctx, ram)) return;
        (*ctx).SetS32(2, (4849664));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -0x50));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xffffdf6cu));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u,(*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u,(*ctx).GetVec(17));
        bool br3887 = ((*ctx).GetU64(3) != (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u,(*ctx).GetU64(31));
        if (br3887) {
            (*ctx).SetS32(17, (5439488));
            (*ctx).SetS32(5, (5111808));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0xffff9934u));
            (*ctx).SetS32(5, (int)(*ctx).GetU32(5) + -0x22e8);
            (*ctx).SetU64(31, 0x361a04u);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // sub_0047CF88 receives the frame address, 5111808 - 0x22e8 and a global word.
            sub_0047CF88(ctx, ram);
            (*ctx).SetS32(16, (5439488));
            (*ctx).SetS32(16, (int)(*ctx).GetS32(16) + -0x67e0);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28u));
            // Register 16 holds base - 0x67E0. Its words at offsets 28 and 24 are used as call
            // targets, and each target is captured before registers 31 and 4 are set.
            uint ri_3865 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x361a18u);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // The first indirect call receives the frame address.
            RuntimeDispatcher.CallIndirect(ri_3865, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0xffff9934u));
            (*ctx).SetS32(2, (3));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24u));
            (*ctx).SetS32(4, (int)(*ctx).GetS32(29) + 16);
            // Builds an 8-byte record at sp+16: the global word, reread after the first call,
            // followed by 3. The second call receives the record's address and 5.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u,(*ctx).GetU32(3));
            (*ctx).SetS32(5, (5));
            uint ri_3912 = (*ctx).GetU32(6);
            (*ctx).SetU64(31, 0x361a38u);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u,(*ctx).GetU32(2));
            // The second indirect call uses the target taken from offset 24 before the record was
            // finished.
            RuntimeDispatcher.CallIndirect(ri_3912, ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 0x50));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
