/*
 * Maps a three-byte key to an index and caches results in a 511-slot table inside the structure
 * passed in register 4. The key modulo 511 picks an 8-byte slot. A matching key with an index
 * other than -1 is returned at once. On a miss, sub_003BB518 fills a query point in the stack
 * frame. With fewer than 17 entries the index comes from a nearest-point scan. Otherwise it comes
 * from a descent through an eight-way tree of 56-byte nodes followed by sub_003BEE28, and is read
 * from offset 0x10E8. Both paths write the key and that index into the slot and return the index
 * in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Registers follow the MIPS convention: 4 holds the structure base, 5 points at the key bytes,
    /// 29 is the stack pointer, 31 the return address, and register 0 is always zero, so adding it
    /// is a plain move.
    /// </summary>
    public static void sub_003BBE20(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true the method leaves before building its frame, so
        // nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(3915296u, ctx, ram)) { return; }
        // A 96-byte frame is reserved; registers 16, 17, 18 and 31 are saved at 0x20..0x5F, and
        // the low bytes hold the query point and a difference vector.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Register 6 keeps the key pointer because register 5 is reused as the divisor.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0050u, ctx->GetVec(16));
        ctx->SetS32(5, 511);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0040u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0030u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0020u, ctx->GetU64(31));
        // Register 5 holds 511 here, so this divide-by-zero break is not taken.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }
        // The three bytes form a little-endian 24-bit key in register 18: bytes 0x03, 0x02, 0x00
        // give 0x000203 = 515.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 0x0001u));
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 0x0000u));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 0x0002u));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 8);
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
        ctx->SetU64(18, ctx->GetU64(4) | ctx->GetU64(3));
        // Since t1 is 511, only the else branch runs and the remainder in HI lies in 0..510.
        uint t0 = ctx->GetU32(18);
        uint t1 = ctx->GetU32(5);
        if (t1 == 0)
        {
            ctx->LO = 0xFFFFFFFFFFFFFFFF;
            ctx->HI = (ulong)(int)t0;
        }
        else
        {
            ctx->LO = (ulong)(int)(t0 / t1);
            ctx->HI = (ulong)(int)(t0 % t1);
        }
        // The remainder picks an 8-byte slot in a table at offset 144: key 515 gives 515 mod 511 =
        // 4, so register 17 = base + 4*8 + 144 = base + 176. A slot holds the key at +0 and the
        // index at +4.
        ctx->SetU64(2, ctx->HI);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
        ctx->SetS32(2, ctx->GetS32(2) + 144);
        ctx->SetS32(17, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000u));
        // A hit needs the full 24-bit key to match, so keys sharing a remainder overwrite each
        // other's slot instead of colliding.
        bool lbl_42 = ctx->GetU64(3) != ctx->GetU64(18);
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        if (!lbl_42)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0004u));
            ctx->SetS32(2, -1);
            // A stored index of -1 falls through to the full search; any other index is returned
            // without touching the slot.
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0004u));
                goto lbl_55;
            }
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        }
        // The call gets the structure, the key pointer and the frame base; afterwards three floats
        // are read from frame offsets 0, 4 and 8 as the query point (x, y, z below).
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3915428ul);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003BB518(ctx, ram);
        // The count at offset 0x10B0 is compared unsigned, so a negative count takes the tree path
        // rather than the linear scan.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10B0u));
        ctx->SetU64(2, ctx->GetU64(5) < 0x11ul ? 1ul : 0ul);
        bool lbl_104 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(16) + 4332);
        if (!lbl_104)
        {
            // Entry 0 of the 12-byte point array at offset 0x10EC seeds the scan: best index
            // (register 6) = 0, next index (register 4) = 1, F3 = its squared distance
            // dx*dx+dy*dy+dz*dz.
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0004u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0004u));
            ctx->SetS32(4, 1);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10ECu));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0008u));
            ctx->SetU64(3, ctx->GetU64(4) < ctx->GetU64(5) ? 1ul : 0ul);
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[6]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0008u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0014u, ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0010u, ctx->GetFpuBits(2));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0018u, ctx->GetFpuBits(1));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            // With a count of 0 or 1 the loop is skipped and index 0 is the answer.
            bool lbl_166 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
            if (lbl_166)
            {
                // The query point moves to F7..F9 because F4..F6 receive each entry's differences.
                ctx->SetFpuBits(9, ctx->GetFpuBits(6));
                ctx->SetFpuBits(8, ctx->GetFpuBits(5));
                ctx->SetFpuBits(7, ctx->GetFpuBits(4));
                ctx->SetS32(3, ctx->GetS32(16) + 4344);
                bool lbl_175;
                do
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0004u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0008u));
                    ctx->F[6] = Ps2Float.Sub(ctx->F[0], ctx->F[9]);
                    ctx->F[5] = Ps2Float.Sub(ctx->F[2], ctx->F[8]);
                    ctx->F[4] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    // Only a strictly smaller distance replaces the best, so ties keep the lowest
                    // index: distances 9, 4, 4 leave index 1.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                    }
                    else
                    {
                        ctx->SetFpuBits(3, ctx->GetFpuBits(0));
                        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                    }
                    ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(5) ? 1ul : 0ul);
                    lbl_175 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                }
                while (lbl_175);
                // These frame slots end with the differences of the last entry scanned, not of the
                // nearest one.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0018u, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0014u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0010u, ctx->GetFpuBits(6));
            }
            // lbl_222_patch is always 1, so after storing the best index control jumps to the slot
            // update.
            int lbl_222_patch = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10E8u, ctx->GetU32(6));
            if (lbl_222_patch != 0)
            {
                goto lbl_222;
            }
        }
        // Node numbers are 16-bit; a node's address is the pointer at offset 0x1094 plus
        // number*56, and number 0 yields address 0. The root number is at offset 0x1090.
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x1090u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, 56);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1094u));
            long t2 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)t2;
            ctx->HI = (ulong)(int)(t2 >> 32);
            ctx->SetS32(2, (int)t2);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0004u));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0008u));
        ctx->SetS32(5, 56);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0000u));
        ctx->SetFpuBits(3, ctx->GetFpuBits(0));
        int lbl_310_patch;
        // Each pass builds a child number 0..7 in register 4: bit 0 when the node's float at +0 is
        // below x, bit 1 when +4 is below y, bit 2 when +8 is below z. Node (2, 4, 0) and point
        // (5, 1, 3) give 1 | 4 = 5.
        do
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
            bool t3 = ctx->Cop1Condition;
            ctx->SetS32(2, 1);
            if (!t3)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0004u));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
            if (ctx->Cop1Condition)
            {
                ctx->SetU64(2, ctx->GetU64(2) | 0x0002ul);
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0008u));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            bool t4 = !ctx->Cop1Condition;
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (!t4)
            {
                ctx->SetU64(4, ctx->GetU64(4) | 0x0004ul);
            }
            // The byte at +0x32 marks which children exist; a clear bit stops the descent at this
            // node. For child 5, mask 0x20 continues and mask 0x1F stops.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0x0032u));
            ctx->SetS32(2, ctx->GetS32(2) >> (int)((int)ctx->GetU32(4) & 31));
            ctx->SetU64(2, ctx->GetU64(2) ^ 0x0001ul);
            ctx->SetU64(2, ctx->GetU64(2) & 0x0001ul);
            bool lbl_294 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
            if (lbl_294)
            {
                break;
            }
            // Child numbers are 16-bit words at +0x22 + 2*child, filling +0x22..+0x31.
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x0022u));
            bool t5 = ctx->GetU64(2) == ctx->GetU64(0);
            long t6 = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)t6;
            ctx->HI = (ulong)(int)(t6 >> 32);
            ctx->SetS32(3, (int)t6);
            if (!t5)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1094u));
                int lbl_308_patch = 1;
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                if (lbl_308_patch != 0)
                {
                    goto lbl_308;
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            lbl_308: ;
            // lbl_310_patch is always 1, so the loop ends only through the break; register 3
            // becomes the child node.
            lbl_310_patch = 1;
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        }
        while (lbl_310_patch != 0);
        // A float is read from 0x500000 - 0x2574. The query x and y are copied by an unaligned
        // 64-bit load/store pair, and z plus that float complete a 16-byte record at offset
        // 0x1CEC.
        ctx->SetS32(2, 5242880);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFDA8Cu));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0008u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 0x1CF3u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 0x1CECu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1CF4u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1CF8u, ctx->GetFpuBits(0));
        // The word at +0x20 of the stopping node becomes a node address in register 5 (0 stays 0)
        // for sub_003BEE28.
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x0020u));
        bool lbl_351 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 56);
        if (!lbl_351)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1094u));
            long t7 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)t7;
            ctx->HI = (ulong)(int)(t7 >> 32);
            ctx->SetS32(2, (int)t7);
            int lbl_362_patch = 1;
            ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));
            if (lbl_362_patch != 0)
            {
                goto lbl_362;
            }
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        lbl_362:
        ctx->SetU64(31, 3915912ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BEE28(ctx, ram);
        // The slot gets the key and the word at offset 0x10E8, so a later call with this key hits
        // above unless that word is -1.
        lbl_222:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000u, ctx->GetU32(18));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10E8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0004u, ctx->GetU32(2));
        // Reloading from the slot puts the cached index in register 2 as the return value.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0004u));
        lbl_55:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0050u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0040u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0030u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0020u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
