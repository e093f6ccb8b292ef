/*
 * Looks up a 32-bit key in a 511-slot direct-mapped cache inside the object passed in register 4,
 * and returns the cached word in register 2, computing it on a miss. The key is read little-endian
 * from the byte pointer in register 5, and its unsigned remainder mod 511 picks an 8-byte slot
 * (key word, then value word) starting 4 bytes into the object. A hit whose value is not -1
 * returns directly. Otherwise sub_003BC490 fills a four-float query vector on the stack. The count
 * at object+4132 then chooses a linear nearest-point scan (below 17) or a descent through 72-byte
 * tree nodes followed by sub_003BD118. Either way, the word at object+4188 is stored with the key
 * into the slot and returned.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_003BCDF0 @ 0x003BCDF0
    public static unsafe void sub_003BCDF0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the whole body,
        // including the frame setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x003BCDF0u, ctx, ram)) return;
        // Opens a 96-byte frame. Bytes 0..15 receive the query vector, 16..31 are scratch, 32
        // holds the saved return address, and 48, 64 and 80 hold the 128-bit saves of registers
        // 18, 17 and 16, which the epilogue restores.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Keeps a copy of the key pointer in register 7, because register 5 is reused for the key
        // bytes and later for the count.
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetS32(6, 511);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // Register 16 keeps the object base for the rest of the function; every table offset below
        // is relative to it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Divide-by-zero trap for the divu below; it cannot fire, because register 6 was just set
        // to the constant 511.
        if (ctx->GetU64(6) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
        // The four bytes are combined little-endian, e.g. bytes 0x10, 0x02, 0x00, 0x00 give key
        // 0x0210 = 528.
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 1u) /* lbu */);
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 0u) /* lbu */);
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 2u) /* lbu */);
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 8) /* sll */);
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 3u) /* lbu */);
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(5));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16) /* sll */);
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 24) /* sll */);
        ctx->SetU64(18, ctx->GetU64(4) | ctx->GetU64(3));
        var tmp0 = ctx->GetU32(18);
        var tmp1 = ctx->GetU32(6);
        // Mirrors divu: LO gets the quotient and HI the remainder. The zero-divisor branch is
        // unreachable here since the divisor is fixed at 511.
        if (tmp1 == 0) { ctx->LO = unchecked((ulong)-1); ctx->HI = (ulong)(int)tmp0; }
        else { ctx->LO = (ulong)(int)(tmp0 / tmp1); ctx->HI = (ulong)(int)(tmp0 % tmp1); }
        // Slot address = object + remainder*8 + 4. Example: 528 mod 511 = 17, so the offset is
        // 17*8 + 4 = 140. Remainders 0..510 keep every slot inside object+4..object+4091.
        ctx->SetU64(2, ctx->HI /* mfhi */);
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 3) /* sll */);
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        ctx->SetS32(17, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u) /* lw */);
        // A slot only hits when its stored key word equals the full 32-bit key, so colliding keys
        // simply overwrite each other's slot.
        bool keyMismatch = ctx->GetU64(3) != ctx->GetU64(18);
        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
        bool cached = false;
        if (!keyMismatch)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u) /* lw */);
            ctx->SetS32(2, -1);
            // A value of -1 in a matching slot is treated as "not computed" and falls through to
            // recomputation, exactly like a key mismatch.
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u) /* lw */);
                cached = true;
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
            }
        }

        if (!cached)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003BCE80u);
            // The frame base is passed as the third argument; after the call, the four floats at
            // stack offsets 0..12 are read as the query vector.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003BC490(ctx, ram) /* jal */;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4132u) /* lw */);
            // The count at object+4132 selects the method: below 17 entries, a brute-force scan;
            // otherwise, the tree descent in the else branch.
            ctx->SetU64(2, (ctx->GetU64(5) < 17ul ? 1u : 0u) /* slti */);
            bool manyPoints = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + 4192);
            if (!manyPoints)
            {
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4192u) /* lwc1 */);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u) /* lwc1 */);
                // Point 0's distance seeds the best distance in F8 with best index 0 (register 6),
                // so the loop starts at index 1. With a count of 0 or 1 the loop is skipped and
                // index 0 is stored.
                ctx->SetS32(4, 1);
                ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u) /* lwc1 */);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u) /* lwc1 */);
                ctx->SetU64(3, (ctx->GetU64(4) < ctx->GetU64(5) ? 1u : 0u) /* sltu */);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u) /* lwc1 */);
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[10]);
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[9]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u) /* lwc1 */);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u) /* lwc1 */);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[7]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u) /* lwc1 */);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                // These differences for point 0 go to the scratch area; when the loop runs, it
                // overwrites them with the last point's differences.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(3) /* swc1 */);
                ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(4) /* swc1 */);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0) /* swc1 */);
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[6]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(2) /* swc1 */);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                bool noMorePoints = ctx->GetU64(3) == ctx->GetU64(0);
                // F8 is the squared 4D distance: the sum of squared differences over all four
                // components, with no square root.
                ctx->F[8] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                if (!noMorePoints)
                {
                    ctx->SetFpuBits(12, ctx->GetFpuBits(10) /* mov.s */);
                    ctx->SetFpuBits(11, ctx->GetFpuBits(9) /* mov.s */);
                    ctx->SetFpuBits(10, ctx->GetFpuBits(7) /* mov.s */);
                    ctx->SetFpuBits(9, ctx->GetFpuBits(6) /* mov.s */);
                    // Points are 16-byte records of four floats starting at object+4192, so point
                    // 1 begins at object+4208.
                    ctx->SetS32(3, ctx->GetS32(16) + 4208);
                    bool morePoints;
                    do
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u) /* lwc1 */);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u) /* lwc1 */);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u) /* lwc1 */);
                        ctx->F[7] = Ps2Float.Sub(ctx->F[0], ctx->F[12]);
                        ctx->F[6] = Ps2Float.Sub(ctx->F[1], ctx->F[11]);
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u) /* lwc1 */);
                        ctx->F[5] = Ps2Float.Sub(ctx->F[2], ctx->F[10]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[9]);
                        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        // The comparison is strict, so ties keep the earlier index. Example:
                        // distances 5, 2, 2 for three points give best index 1.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[8]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                        }
                        else
                        {
                            ctx->SetFpuBits(8, ctx->GetFpuBits(0) /* mov.s */);
                            // Register 4 still holds the current point's index here, because the
                            // increment comes after this copy.
                            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                        }
                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(5) ? 1u : 0u) /* sltu */);
                        morePoints = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 16);
                    } while (morePoints);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(4) /* swc1 */);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(5) /* swc1 */);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(6) /* swc1 */);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(7) /* swc1 */);
                }
                // The winning index becomes the result word at object+4188, which the cache fill
                // below copies into the slot.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4188u, ctx->GetU32(6) /* sw */);
            }
            else
            {
                // The halfword at object+4100 is a 1-based-style node number: 0 yields a null
                // node, and n yields node_base + n*72, where node_base is the word at object+4104.
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4100u) /* lhu */);
                bool noRoot = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 72);
                if (!noRoot)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4104u) /* lw */);
                    var rootProduct = (long)ctx->GetS32(4) * ctx->GetS32(2);
                    ctx->LO = (ulong)(int)rootProduct;
                    ctx->HI = (ulong)(int)(rootProduct >> 32);
                    ctx->SetS32(2, (int)rootProduct /* mflo */);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Loads a float bit pattern into F0 via lui/mtc1. Each query component is
                // multiplied by it and truncated to an integer for comparison against the nodes'
                // halfword thresholds.
                ctx->SetS32(1, 1132462080 /* lui */);
                ctx->SetFpuBits(0, ctx->GetU32(1) /* mtc1 */);
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u) /* lwc1 */);
                ctx->SetS32(8, ctx->GetS32(16) + 8288);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u) /* lwc1 */);
                ctx->SetS32(13, 72);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u) /* lwc1 */);
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u) /* lwc1 */);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[4]) /* cvt.w.s */);
                ctx->SetS32(2, (int)ctx->GetFpuBits(0) /* mfc1 */);
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]) /* cvt.w.s */);
                ctx->SetS32(3, (int)ctx->GetFpuBits(0) /* mfc1 */);
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]) /* cvt.w.s */);
                ctx->SetS32(5, (int)ctx->GetFpuBits(0) /* mfc1 */);
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]) /* cvt.w.s */);
                ctx->SetS32(4, (int)ctx->GetFpuBits(0) /* mfc1 */);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16u, (ushort)ctx->GetU32(2) /* sh */);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 18u, (ushort)ctx->GetU32(3) /* sh */);
                // Masking to 16 bits matches the unsigned halfword loads below; for example, a
                // truncated value of -1 becomes 65535.
                ctx->SetU64(12, ctx->GetU64(2) & 65535ul);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20u, (ushort)ctx->GetU32(5) /* sh */);
                ctx->SetU64(11, ctx->GetU64(3) & 65535ul);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22u, (ushort)ctx->GetU32(4) /* sh */);
                ctx->SetU64(10, ctx->GetU64(5) & 65535ul);
                ctx->SetU64(9, ctx->GetU64(4) & 65535ul);
                while (true)
                {
                    // Each comparison against the halfwords at node+60, +62, +64 and +66 sets bit
                    // 0, 1, 2 or 3 of a child index 0..15. Example: thresholds (5,25,10,50)
                    // against query (10,20,30,40) give bits 0 and 2, so index 5.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 60u) /* lhu */);
                    ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 62u) /* lhu */);
                    ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(12) ? 1u : 0u) /* sltu */);
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 64u) /* lhu */);
                    ctx->SetU64(4, (ctx->GetU64(4) < ctx->GetU64(11) ? 1u : 0u) /* sltu */);
                    ctx->SetU64(3, ctx->GetU64(2) | 2ul);
                    if (ctx->GetU64(4) == 0ul) ctx->SetU64(3, ctx->GetU64(2)) /* movz */;
                    ctx->SetU64(6, (ctx->GetU64(6) < ctx->GetU64(10) ? 1u : 0u) /* sltu */);
                    ctx->SetU64(4, ctx->GetU64(3) | 4ul);
                    ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 66u) /* lhu */);
                    if (ctx->GetU64(6) == 0ul) ctx->SetU64(4, ctx->GetU64(3)) /* movz */;
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 58u) /* lhu */);
                    ctx->SetU64(5, (ctx->GetU64(5) < ctx->GetU64(9) ? 1u : 0u) /* sltu */);
                    ctx->SetU64(3, ctx->GetU64(4) | 8ul);
                    if (ctx->GetU64(5) == 0ul) ctx->SetU64(3, ctx->GetU64(4)) /* movz */;
                    // Bit (child index) of the halfword at node+58 decides descent: when it is
                    // clear, the loop stops at the current node; when it is set, the child is
                    // followed.
                    ctx->SetS32(2, ctx->GetS32(2) >> (int)(ctx->GetU32(3) & 31) /* sra */);
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    bool isLeaf = ctx->GetU64(2) != ctx->GetU64(0);
                    // The index is doubled before the break test because child numbers are
                    // halfwords at node+26 onward. Index 5 reads node+36, and index 15 reads
                    // node+56, just below the mask at node+58.
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 1) /* sll */);
                    if (isLeaf) break;
                    ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 26u) /* lhu */);
                    bool noChild = ctx->GetU64(2) == ctx->GetU64(0);
                    // Child numbers use the same scheme as the root: 0 gives a null node, and n
                    // gives node_base + n*72.
                    var childProduct = (long)ctx->GetS32(2) * ctx->GetS32(13);
                    ctx->LO = (ulong)(int)childProduct;
                    ctx->HI = (ulong)(int)(childProduct >> 32);
                    ctx->SetS32(3, (int)childProduct /* mflo */);
                    if (!noChild)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4104u) /* lw */);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u) /* lwc1 */);
                ctx->SetS32(2, 5242880 /* lui */);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u) /* lwc1 */);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u) /* lwc1 */);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u) /* lwc1 */);
                // Copies the unscaled query vector to object+8288..8300; register 8 was set to
                // object+8288 so the other three components land at +4, +8 and +12.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8288u, ctx->GetFpuBits(0) /* swc1 */);
                // The 32-bit offset wraps to 9584 below the lui value 0x500000, so this reads a
                // float from a fixed global address and copies it to object+8304.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294957712u) /* lwc1 */);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12u, ctx->GetFpuBits(1) /* swc1 */);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetFpuBits(2) /* swc1 */);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetFpuBits(3) /* swc1 */);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8304u, ctx->GetFpuBits(0) /* swc1 */);
                // The halfword at node+24 of the node where descent stopped is another node
                // number, turned into an address (or null) to pass as the second argument to
                // sub_003BD118.
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 24u) /* lhu */);
                bool noEntry = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 72);
                if (!noEntry)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4104u) /* lw */);
                    var entryProduct = (long)ctx->GetS32(4) * ctx->GetS32(2);
                    ctx->LO = (ulong)(int)entryProduct;
                    ctx->HI = (ulong)(int)(entryProduct >> 32);
                    ctx->SetS32(2, (int)entryProduct /* mflo */);
                    ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetU64(31, 0x003BD0ECu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BD118(ctx, ram) /* jal */;
            }
            // Fills the slot chosen earlier: the key, then the word at object+4188. Register 2 is
            // reloaded from the slot so the return value matches what was cached.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(18) /* sw */);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4188u) /* lw */);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2) /* sw */);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u) /* lw */);
        }

        // Restores registers 16..18 and the return address from the frame in the reverse of the
        // prologue's layout, pops the 96 bytes, and hands the return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
