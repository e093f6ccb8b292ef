/*
 * Three routines pick one 208-byte record from a table and then act on it. The table base is the
 * word at offset 76 of the structure that register 4 points to, and register 5 holds a selector.
 * If the selector shares a bit with 0x200FF, the record index is the word at offset 8, but it is
 * kept only when that record's word at offset 56 also shares a bit with the selector. Otherwise
 * the selector must equal one of the powers of two 256 through 65536, which maps to the word at
 * offset 64 plus 0 through 8. sub_003ED7E8 reports whether the chosen record's word at offset 196
 * equals 1. Under that same condition, sub_003ED950 sets bit 0x10000000 of the record's word at
 * offset 56 and sub_003EDAE0 clears it; all three work only through CpuContext registers and guest
 * RAM.
 */
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Leaves 1 in register 2 when a record is chosen and its word at offset 196 is exactly 1,
        /// and leaves 0 otherwise, including when no record matches. Registers 4 and 5 are only
        /// read here, while registers 3, 6 and 7 and LO/HI may be overwritten.
        /// </summary>
        public static unsafe void sub_003ED7E8(CpuContext* ctx, byte* ram)
        {
        // When CheckEntry returns true, the rest of the body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x3ED7E8, ctx, ram)) return;
        // Builds the mask 0x200FF: SetS32 of 131072 gives 0x20000, and OR with 255 adds the low
        // eight bits.
        ctx[0].SetS32(2, (int)131072);
        ctx[0].SetU64(2, ctx[0].GetU64(2) | 255ul);
        // A selector such as 0x40 or 0x20000 hits the mask and takes the index path below.
        // Selectors such as 256, 512 or 65536 leave zero and jump to the power-of-two table at
        // label1.
        ctx[0].SetU64(2, ctx[0].GetU64(5) & ctx[0].GetU64(2));
        var c0 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        // Register 6 is preset to -1, the no-record marker that label19 tests. It is assigned
        // before the branch, so both paths start from it.
        ctx[0].SetS32(6, (int)-1);
        if (c0) goto label1;
        // The candidate record index is read from offset 8 of the structure in register 4.
        ctx[0].SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+8));
        // An index of -1 means there is no record. label2 then forces register 2 to zero, so the
        // mask test fails and register 6 stays -1.
        var c1 = ctx[0].GetU64(7) == ctx[0].GetU64(6);
        ctx[0].SetS32(2, (int)208);
        if (c1) goto label2;
        ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+76));
        // Multiplies the index by the record size 208 as a signed 64-bit product. LO and HI get
        // its low and high 32 bits sign-extended, and only the low half becomes the offset. For
        // example, index 3 gives 624, which is then added to the table base.
        long v4 = (long)ctx[0].GetS32(7)*(long)ctx[0].GetS32(2);
        ctx[0].LO = (ulong)(int)v4;
        ctx[0].HI = (ulong)(int)(v4 >> 32);
        ctx[0].SetS32(2, (int)v4);
        ctx[0].SetS32(2, ctx[0].GetS32(2)+ctx[0].GetS32(3));
        // The flag is always 1, so this acts as an unconditional jump taken after the load on the
        // next line has run.
        int v5 = 1;
        // Loads the record's word at offset 56, whose bits are then tested against the selector.
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(2)+56));
        if (v5 != 0) goto label3;
    label2:
        ctx[0].SetU64(2, ctx[0].GetU64(0)+ctx[0].GetU64(0));
    label3:
        ctx[0].SetU64(2, ctx[0].GetU64(2) & ctx[0].GetU64(5));
        int v6 = 1;
        // Register 6 takes the index only when the selector and the record's word share a bit.
        // With no overlap it keeps -1, and the routine returns 0.
        if (ctx[0].GetU64(2) != 0) ctx[0].SetU64(6, ctx[0].GetU64(7));
        if (v6 != 0) goto label10;
    label1:
        ctx[0].SetS32(2, (int)4096);
        var c2 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        // Register 2 becomes 1 when the selector is below 4097 as a signed 64-bit value. A zero
        // result sends larger selectors to label5.
        ctx[0].SetU64(2, (ulong)((long)ctx[0].GetU64(5) < (long)((ulong)(int)4097) ? 1L : 0L));
        if (c2) goto label11;
        var c3 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        ctx[0].SetS32(2, (int)512);
        if (c3) goto label5;
        var c4 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetU64(2, (ulong)((long)ctx[0].GetU64(5) < (long)((ulong)(int)513) ? 1L : 0L));
        if (c4) goto label6;
        var c5 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        ctx[0].SetS32(2, (int)256);
        if (c5) goto label7;
        var c6 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(6, (int)-1);
        if (c6) goto label8;
        // A selector below 4097 that is neither 512 nor 256 (for example 300) sets registers 6 and
        // 2 both to -1. label19 finds them equal, so the routine returns 0.
        int v7 = 1;
        ctx[0].SetS32(2, (int)-1);
        if (v7 != 0) goto label19;
    label7:
        ctx[0].SetS32(2, (int)1024);
        var c7 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(2, (int)2048);
        if (c7) goto label9;
        var c8 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(6, (int)-1);
        if (c8) goto label4;
        int v8 = 1;
        ctx[0].SetS32(2, (int)-1);
        if (v8 != 0) goto label19;
    label5:
        ctx[0].SetS32(2, (int)16384);
        var c9 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetU64(2, (ulong)((long)ctx[0].GetU64(5) < (long)((ulong)(int)16385) ? 1L : 0L));
        if (c9) goto label14;
        var c10 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        ctx[0].SetS32(2, (int)8192);
        if (c10) goto label13;
        var c11 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(6, (int)-1);
        if (c11) goto label12;
        int v9 = 1;
        ctx[0].SetS32(2, (int)-1);
        if (v9 != 0) goto label19;
    label13:
        ctx[0].SetU64(2, ctx[0].GetU64(0) | 32768);
        var c12 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(2, (int)65536);
        if (c12) goto label15;
        var c13 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(6, (int)-1);
        if (c13) goto label17;
        int v10 = 1;
        ctx[0].SetS32(2, (int)-1);
        if (v10 != 0) goto label19;
    label8:
        int v11 = 1;
        // Selector 256 uses the word at offset 64 as the index unchanged.
        ctx[0].SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        if (v11 != 0) goto label10;
    label6:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v12 = 1;
        ctx[0].SetS32(6, ctx[0].GetS32(2)+1);
        if (v12 != 0) goto label10;
    label9:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v13 = 1;
        ctx[0].SetS32(6, ctx[0].GetS32(2)+2);
        if (v13 != 0) goto label10;
    label4:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v14 = 1;
        ctx[0].SetS32(6, ctx[0].GetS32(2)+3);
        if (v14 != 0) goto label10;
    label11:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v15 = 1;
        ctx[0].SetS32(6, ctx[0].GetS32(2)+4);
        if (v15 != 0) goto label10;
    label12:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v16 = 1;
        ctx[0].SetS32(6, ctx[0].GetS32(2)+5);
        if (v16 != 0) goto label10;
    label14:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v17 = 1;
        ctx[0].SetS32(6, ctx[0].GetS32(2)+6);
        if (v17 != 0) goto label10;
    label15:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v18 = 1;
        ctx[0].SetS32(6, ctx[0].GetS32(2)+7);
        if (v18 != 0) goto label10;
    label17:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        ctx[0].SetS32(6, (int)(ctx[0].GetS32(2)+8));
    label10:
        ctx[0].SetS32(2, (int)-1);
    label19:
        var c14 = ctx[0].GetU64(6) == ctx[0].GetU64(2);
        // The record size is loaded before the branch but is used only when an index exists.
        ctx[0].SetS32(3, (int)208);
        if (c14) goto label16;
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+76));
        long v19 = (long)ctx[0].GetS32(6)*(long)ctx[0].GetS32(3);
        ctx[0].LO = (ulong)(int)v19;
        ctx[0].HI = (ulong)(int)(v19 >> 32);
        ctx[0].SetS32(3, (int)v19);
        ctx[0].SetS32(3, ctx[0].GetS32(3)+ctx[0].GetS32(2));
        // Reads the chosen record's word at offset 196.
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(3)+196));
        // XOR with 1 followed by an unsigned compare below 1 yields 1 only for a word of exactly
        // 1. For example, 1 becomes 0 and then 1, while 0 becomes 1 and then 0, and 3 becomes 2
        // and then 0.
        ctx[0].SetU64(2, ctx[0].GetU64(2) ^ 1);
        ctx[0].SetU64(2, (ulong)(ctx[0].GetU64(2) < (ulong)(int)1 ? 1L : 0L));
        // Returns through the dispatcher using the return address held in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx[0].GetU32(31)); return;
    label16:
        ctx[0].SetU64(2, ctx[0].GetU64(0)+ctx[0].GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx[0].GetU32(31)); return;
        }
        /// <summary>
        /// Selects a record the same way as sub_003ED7E8, then sets bit 0x10000000 in its word at
        /// offset 56 when its word at offset 196 is 1. Register 4 is replaced by the record's
        /// address, or 0 when none is found. On the table path, register 5 is replaced by the
        /// index.
        /// </summary>
        public static unsafe void sub_003ED950(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(0x3ED950, ctx, ram)) return;
        ctx[0].SetS32(2, (int)131072);
        ctx[0].SetU64(2, ctx[0].GetU64(2) | 255ul);
        ctx[0].SetU64(2, ctx[0].GetU64(5) & ctx[0].GetU64(2));
        var c0 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        // Register 2 holds the -1 marker and register 6 receives the index, the reverse of the
        // registers used in sub_003ED7E8.
        ctx[0].SetS32(2, (int)-1);
        if (c0) goto label1;
        ctx[0].SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+8));
        var c1 = ctx[0].GetU64(6) == ctx[0].GetU64(2);
        ctx[0].SetS32(2, (int)208);
        if (c1) goto label2;
        ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+76));
        long v4 = (long)ctx[0].GetS32(6)*(long)ctx[0].GetS32(2);
        ctx[0].LO = (ulong)(int)v4;
        ctx[0].HI = (ulong)(int)(v4 >> 32);
        ctx[0].SetS32(2, (int)v4);
        ctx[0].SetS32(2, ctx[0].GetS32(2)+ctx[0].GetS32(3));
        int v5 = 1;
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(2)+56));
        if (v5 != 0) goto label3;
    label2:
        ctx[0].SetU64(2, ctx[0].GetU64(0)+ctx[0].GetU64(0));
    label3:
        ctx[0].SetU64(2, ctx[0].GetU64(2) & ctx[0].GetU64(5));
        var c2 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        ctx[0].SetS32(2, (int)208);
        if (c2) goto label4;
        ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+76));
        long v6 = (long)ctx[0].GetS32(6)*(long)ctx[0].GetS32(2);
        ctx[0].LO = (ulong)(int)v6;
        ctx[0].HI = (ulong)(int)(v6 >> 32);
        ctx[0].SetS32(2, (int)v6);
        int v7 = 1;
        // Register 4 now becomes the record's address: the table base plus the index in register 6
        // times 208.
        ctx[0].SetS32(4, ctx[0].GetS32(3)+ctx[0].GetS32(2));
        if (v7 != 0) goto label5;
    label1:
        ctx[0].SetS32(2, (int)4096);
        var c3 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetU64(2, (ulong)((long)ctx[0].GetU64(5) < (long)((ulong)(int)4097) ? 1L : 0L));
        if (c3) goto label13;
        var c4 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        ctx[0].SetS32(2, (int)512);
        if (c4) goto label7;
        var c5 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetU64(2, (ulong)((long)ctx[0].GetU64(5) < (long)((ulong)(int)513) ? 1L : 0L));
        if (c5) goto label8;
        var c6 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        ctx[0].SetS32(2, (int)256);
        if (c6) goto label9;
        var c7 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        // The equality test has already been taken, so overwriting register 5 with -1 is harmless.
        // label10 then replaces it with the index, and a non-match leaves -1.
        ctx[0].SetS32(5, (int)-1);
        if (c7) goto label10;
        int v8 = 1;
        ctx[0].SetS32(2, (int)-1);
        if (v8 != 0) goto label21;
    label9:
        ctx[0].SetS32(2, (int)1024);
        var c8 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(2, (int)2048);
        if (c8) goto label11;
        var c9 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(5, (int)-1);
        if (c9) goto label6;
        int v9 = 1;
        ctx[0].SetS32(2, (int)-1);
        if (v9 != 0) goto label21;
    label7:
        ctx[0].SetS32(2, (int)16384);
        var c10 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetU64(2, (ulong)((long)ctx[0].GetU64(5) < (long)((ulong)(int)16385) ? 1L : 0L));
        if (c10) goto label16;
        var c11 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        ctx[0].SetS32(2, (int)8192);
        if (c11) goto label15;
        var c12 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(5, (int)-1);
        if (c12) goto label14;
        int v10 = 1;
        ctx[0].SetS32(2, (int)-1);
        if (v10 != 0) goto label21;
    label15:
        ctx[0].SetU64(2, ctx[0].GetU64(0) | 32768);
        var c13 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(2, (int)65536);
        if (c13) goto label17;
        var c14 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(5, (int)-1);
        if (c14) goto label18;
        int v11 = 1;
        ctx[0].SetS32(2, (int)-1);
        if (v11 != 0) goto label21;
    label10:
        int v12 = 1;
        // Selector 256 stores the base index from offset 64 unchanged into register 5.
        ctx[0].SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        if (v12 != 0) goto label12;
    label8:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v13 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+1);
        if (v13 != 0) goto label12;
    label11:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v14 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+2);
        if (v14 != 0) goto label12;
    label6:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v15 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+3);
        if (v15 != 0) goto label12;
    label13:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v16 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+4);
        if (v16 != 0) goto label12;
    label14:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v17 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+5);
        if (v17 != 0) goto label12;
    label16:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v18 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+6);
        if (v18 != 0) goto label12;
    label17:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v19 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+7);
        if (v19 != 0) goto label12;
    label18:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        ctx[0].SetS32(5, (int)(ctx[0].GetS32(2)+8));
    label12:
        ctx[0].SetS32(2, (int)-1);
    label21:
        var c15 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(2, (int)208);
        if (c15) goto label4;
        ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+76));
        long v20 = (long)ctx[0].GetS32(5)*(long)ctx[0].GetS32(2);
        ctx[0].LO = (ulong)(int)v20;
        ctx[0].HI = (ulong)(int)(v20 >> 32);
        ctx[0].SetS32(2, (int)v20);
        int v21 = 1;
        ctx[0].SetS32(4, ctx[0].GetS32(3)+ctx[0].GetS32(2));
        if (v21 != 0) goto label5;
    label4:
        ctx[0].SetU64(4, ctx[0].GetU64(0)+ctx[0].GetU64(0));
    label5:
        var c16 = ctx[0].GetU64(4) == ctx[0].GetU64(0);
        // Register 2 is set to 1 before the branch. It is left at 1 on the no-record path and is
        // the value the word at offset 196 is compared with.
        ctx[0].SetS32(2, (int)1);
        if (c16) goto label20;
        ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+196));
        var c17 = ctx[0].GetU64(3) == ctx[0].GetU64(2);
        // Bit 0x10000000 is loaded into register 3 before the branch, but it is used only when the
        // word at offset 196 equals 1.
        ctx[0].SetS32(3, (int)268435456);
        if (!c17) goto label23;
        // Read-modify-write of the record's word at offset 56 keeps the other bits and sets
        // 0x10000000, so repeating the call leaves the word unchanged.
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+56));
        ctx[0].SetU64(2, ctx[0].GetU64(2) | ctx[0].GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(4)+56, ctx[0].GetU32(2));
        goto label20;
    // Both labels lead to the same return, so a word at offset 196 other than 1 leaves guest
    // memory untouched.
    label23:
    label20:
        RuntimeDispatcher.OnReturn(ctx, ctx[0].GetU32(31)); return;
        }
        /// <summary>
        /// Uses the same record selection as sub_003ED950. When the record's word at offset 196 is
        /// 1, it clears bit 0x10000000 of the word at offset 56 instead of setting it. Registers 4
        /// and 5 are overwritten in the same way.
        /// </summary>
        public static unsafe void sub_003EDAE0(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(0x3EDAE0, ctx, ram)) return;
        ctx[0].SetS32(2, (int)131072);
        ctx[0].SetU64(2, ctx[0].GetU64(2) | 255ul);
        ctx[0].SetU64(2, ctx[0].GetU64(5) & ctx[0].GetU64(2));
        var c0 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        ctx[0].SetS32(2, (int)-1);
        if (c0) goto label1;
        // Register 6 receives the index read from offset 8, and register 2 already holds the -1
        // marker it is compared with.
        ctx[0].SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+8));
        var c1 = ctx[0].GetU64(6) == ctx[0].GetU64(2);
        ctx[0].SetS32(2, (int)208);
        if (c1) goto label2;
        ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+76));
        long v4 = (long)ctx[0].GetS32(6)*(long)ctx[0].GetS32(2);
        ctx[0].LO = (ulong)(int)v4;
        ctx[0].HI = (ulong)(int)(v4 >> 32);
        ctx[0].SetS32(2, (int)v4);
        ctx[0].SetS32(2, ctx[0].GetS32(2)+ctx[0].GetS32(3));
        int v5 = 1;
        // Loads the record's word at offset 56 for the overlap test against the selector.
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(2)+56));
        if (v5 != 0) goto label3;
    label2:
        ctx[0].SetU64(2, ctx[0].GetU64(0)+ctx[0].GetU64(0));
    label3:
        ctx[0].SetU64(2, ctx[0].GetU64(2) & ctx[0].GetU64(5));
        var c2 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        ctx[0].SetS32(2, (int)208);
        if (c2) goto label4;
        ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+76));
        long v6 = (long)ctx[0].GetS32(6)*(long)ctx[0].GetS32(2);
        ctx[0].LO = (ulong)(int)v6;
        ctx[0].HI = (ulong)(int)(v6 >> 32);
        ctx[0].SetS32(2, (int)v6);
        int v7 = 1;
        // Register 4 becomes the record's address computed from the index in register 6.
        ctx[0].SetS32(4, ctx[0].GetS32(3)+ctx[0].GetS32(2));
        if (v7 != 0) goto label5;
    label1:
        ctx[0].SetS32(2, (int)4096);
        var c3 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetU64(2, (ulong)((long)ctx[0].GetU64(5) < (long)((ulong)(int)4097) ? 1L : 0L));
        if (c3) goto label13;
        var c4 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        ctx[0].SetS32(2, (int)512);
        if (c4) goto label7;
        var c5 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetU64(2, (ulong)((long)ctx[0].GetU64(5) < (long)((ulong)(int)513) ? 1L : 0L));
        if (c5) goto label8;
        var c6 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        ctx[0].SetS32(2, (int)256);
        if (c6) goto label9;
        var c7 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(5, (int)-1);
        if (c7) goto label10;
        int v8 = 1;
        ctx[0].SetS32(2, (int)-1);
        if (v8 != 0) goto label21;
    label9:
        ctx[0].SetS32(2, (int)1024);
        var c8 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(2, (int)2048);
        if (c8) goto label11;
        var c9 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(5, (int)-1);
        if (c9) goto label6;
        int v9 = 1;
        ctx[0].SetS32(2, (int)-1);
        if (v9 != 0) goto label21;
    label7:
        ctx[0].SetS32(2, (int)16384);
        var c10 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetU64(2, (ulong)((long)ctx[0].GetU64(5) < (long)((ulong)(int)16385) ? 1L : 0L));
        if (c10) goto label16;
        var c11 = ctx[0].GetU64(2) == ctx[0].GetU64(0);
        ctx[0].SetS32(2, (int)8192);
        if (c11) goto label15;
        var c12 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(5, (int)-1);
        if (c12) goto label14;
        int v10 = 1;
        ctx[0].SetS32(2, (int)-1);
        if (v10 != 0) goto label21;
    label15:
        ctx[0].SetU64(2, ctx[0].GetU64(0) | 32768);
        var c13 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(2, (int)65536);
        if (c13) goto label17;
        var c14 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(5, (int)-1);
        if (c14) goto label18;
        int v11 = 1;
        ctx[0].SetS32(2, (int)-1);
        if (v11 != 0) goto label21;
    label10:
        int v12 = 1;
        ctx[0].SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        if (v12 != 0) goto label12;
    label8:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v13 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+1);
        if (v13 != 0) goto label12;
    label11:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v14 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+2);
        if (v14 != 0) goto label12;
    label6:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v15 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+3);
        if (v15 != 0) goto label12;
    label13:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v16 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+4);
        if (v16 != 0) goto label12;
    label14:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v17 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+5);
        if (v17 != 0) goto label12;
    label16:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v18 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+6);
        if (v18 != 0) goto label12;
    label17:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        int v19 = 1;
        ctx[0].SetS32(5, ctx[0].GetS32(2)+7);
        if (v19 != 0) goto label12;
    label18:
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+64));
        ctx[0].SetS32(5, (int)(ctx[0].GetS32(2)+8));
    label12:
        ctx[0].SetS32(2, (int)-1);
    label21:
        var c15 = ctx[0].GetU64(5) == ctx[0].GetU64(2);
        ctx[0].SetS32(2, (int)208);
        if (c15) goto label4;
        ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+76));
        long v20 = (long)ctx[0].GetS32(5)*(long)ctx[0].GetS32(2);
        ctx[0].LO = (ulong)(int)v20;
        ctx[0].HI = (ulong)(int)(v20 >> 32);
        ctx[0].SetS32(2, (int)v20);
        int v21 = 1;
        ctx[0].SetS32(4, ctx[0].GetS32(3)+ctx[0].GetS32(2));
        if (v21 != 0) goto label5;
    label4:
        ctx[0].SetU64(4, ctx[0].GetU64(0)+ctx[0].GetU64(0));
    label5:
        var c16 = ctx[0].GetU64(4) == ctx[0].GetU64(0);
        // Register 2 gets the value 1, which the word at offset 196 must equal.
        ctx[0].SetS32(2, (int)1);
        if (c16) goto label20;
        ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+196));
        var c17 = ctx[0].GetU64(3) == ctx[0].GetU64(2);
        if (!c17) goto label23;
        ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx[0].GetU32(4)+56));
        // Builds the mask: -268500992 is 0xEFFF0000, sign-extended to 64 bits. OR with 65535 then
        // fills the low half, giving every bit set except 0x10000000.
        ctx[0].SetS32(2, (int)-268500992);
        ctx[0].SetU64(2, ctx[0].GetU64(2) | 65535);
        // AND clears only that bit before the write-back; the other bits are preserved, and a
        // second call changes nothing.
        ctx[0].SetU64(3, ctx[0].GetU64(3) & ctx[0].GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx[0].GetU32(4)+56, ctx[0].GetU32(3));
        goto label20;
    // A word at offset 196 other than 1 falls straight through to the return, leaving the word at
    // offset 56 unchanged.
    label23:
    label20:
        RuntimeDispatcher.OnReturn(ctx, ctx[0].GetU32(31)); return;
        }
    }
}
