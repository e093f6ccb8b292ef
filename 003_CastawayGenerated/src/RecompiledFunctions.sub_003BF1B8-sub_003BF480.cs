/*
 * Keeps two structures inside one base block passed in register 4: a 511-slot table of 8-byte
 * key/count pairs from offset 4, and a pool of 72-byte nodes whose start is stored at offset 4104,
 * named by 16-bit indices where 0 means none. sub_003BF1B8 counts a 4-byte key, evicting a
 * different key through sub_003BF258, which passes key and count to sub_003BC490 and sub_003BC878;
 * sub_003BF480 flushes every occupied slot the same way. sub_003BF2D0 walks a node's children
 * depth first and hands matching nodes to sub_003BF390, which merges each into its parent and
 * frees it. Register 29 is the stack pointer and 31 the return address.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // ---------------------------------------------------------------
    // FUNC 3BF1B8 SIZE 0A0 end 3BF258
    // ---------------------------------------------------------------
    public static unsafe void sub_003BF1B8(CpuContext* ctx, byte* ram)
    {
        // Counts one occurrence of a 4-byte key: register 4 holds the base block, register 5
        // points at the key bytes. The key picks slot key % 511, a pair of stored key and count at
        // base + 4 + 8 × slot. A matching key increments the count. A different key with a nonzero
        // count is first flushed through sub_003BF258, and then the slot is taken over with count
        // 1. When RuntimeDispatcher.CheckEntry returns true the routine returns before touching
        // the stack; every routine here opens with the same guard.
        if (RuntimeDispatcher.CheckEntry(0x3BF1B8, ctx, ram))
        {
            return;
        }
        // Opens a 48-byte frame: registers 16 and 17 go to offsets 32 and 16 as full 128-bit
        // values and the return address to offset 0, matching the restores at the end.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        // Register 7 carries the divisor 511, the same slot count that sub_003BF480's flush loop
        // walks.
        ctx->SetS32(7, 511);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // Register 8 keeps the base block because register 4 is reused for key bytes below.
        ctx->SetU64(8, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ctx->GetU64(31)));
        // Register 7 was just set to 511, so this divide-by-zero trap never fires here.
        if ((ctx->GetU64(7) == ctx->GetU64(0)))
        {
            RuntimeDispatcher.Break(ctx, ram, 7);
        }
        // The four bytes are combined little-endian, byte 0 lowest and byte 3 highest; bytes 0x10,
        // 0x02, 0x00, 0x00 give key 0x210 = 528.
        ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 1u)));
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5))));
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 2u)));
        ctx->SetS32(6, (ctx->GetS32(6) << 8));
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 3u)));
        ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(6)));
        ctx->SetS32(2, (ctx->GetS32(2) << 16));
        ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(2)));
        ctx->SetS32(3, (ctx->GetS32(3) << 24));
        ctx->SetU64(17, (ctx->GetU64(4) | ctx->GetU64(3)));
        uint dv_a = ctx->GetU32(17);
        uint dv_b = ctx->GetU32(7);
        // Unsigned divide with the quotient in LO and the remainder in HI; a zero divisor yields
        // all-ones LO instead of an exception. Only the remainder is used.
        if (dv_b == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)(int)dv_a; }
        else { ctx->LO = (ulong)(int)(dv_a / dv_b); ctx->HI = (ulong)(int)(dv_a % dv_b); }
        ctx->SetU64(2, ctx->HI);
        // Slot address is base + 4 + 8 × remainder; for key 528, 528 % 511 = 17, so the slot's key
        // word is at base + 140 and its count at base + 144.
        ctx->SetS32(2, (ctx->GetS32(2) << 3));
        ctx->SetS32(2, (ctx->GetS32(2) + 4));
        ctx->SetS32(16, (ctx->GetS32(8) + ctx->GetS32(2)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Both slot words are read before branching, so the count in register 2 serves either
        // path.
        var _b_ne = !(ctx->GetU64(3) == ctx->GetU64(17));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
        if (_b_ne)
        {
            // A slot whose count is 0 is overwritten without a flush.
            var _b_eq = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(8) + ctx->GetU64(0)));
            if (!_b_eq)
            {
                // Register 31 gets the address after the call, and sub_003BF258 receives the base
                // in register 4 and the slot address in register 5.
                ctx->SetU64(31, 0x3BF238);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003BF258(ctx, ram);
            }
            // The new key takes the slot with count 1, stored by the shared write after the
            // branch.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (ctx->GetU32(17)));
        }
        else
        {
            // Same key: the count read from offset 4 goes up by one.
            ctx->SetS32(2, (ctx->GetS32(2) + 1));
        }
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), (ctx->GetU32(2)));
        // Restores registers 16, 17 and 31 from the frame before releasing its 48 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        // Hands the restored return address to the dispatcher before returning.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ---------------------------------------------------------------
    // FUNC 3BF258 SIZE 078 end 3BF2D0
    // ---------------------------------------------------------------
    public static unsafe void sub_003BF258(CpuContext* ctx, byte* ram)
    {
        // Flushes one table slot: register 4 is the base block, register 5 the slot. The stored
        // key is copied byte by byte to the stack. sub_003BC490 is then called with the base, that
        // copy and a buffer 16 bytes up the frame. Next, sub_003BC878 is called with the base, the
        // same buffer and the slot's count.
        if (RuntimeDispatcher.CheckEntry(0x3BF258, ctx, ram))
        {
            return;
        }
        // 96-byte frame: registers 16 to 18 at offsets 80, 64 and 48, return address at 32, a
        // scratch area at 16 and the key copy at 0.
        ctx->SetS32(29, (ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        // Register 17 points at sp + 16; it is the third argument of the first call and the second
        // argument of the second.
        ctx->SetS32(17, (ctx->GetS32(29) + 16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), (ctx->GetU64(31)));
        // Register 18 keeps the base so register 4 can be reloaded from it for the second call.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16))));
        ctx->SetS32(7, (int)ctx->GetU32(2) >>> 24);
        ctx->SetS32(3, (int)ctx->GetU32(2) >>> 8);
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 16);
        // Writes the key to sp + 0..3 low byte first, the same byte sequence sub_003BF1B8
        // assembled it from; register 5 then points at this copy.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(5)));
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 1u), (byte)(ctx->GetU32(3)));
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 2u), (byte)(ctx->GetU32(2)));
        ctx->SetU64(31, 0x3BF2A8);
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 3u), (byte)(ctx->GetU32(7)));
        sub_003BC490(ctx, ram);
        // The count is read from the slot after the first call and passed in register 6 to
        // sub_003BC878.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x3BF2B8);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003BC878(ctx, ram);
        // Restores registers 16 to 18 and 31, then releases the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ---------------------------------------------------------------
    // FUNC 3BF2D0 SIZE 0C0 end 3BF390
    // ---------------------------------------------------------------
    public static unsafe void sub_003BF2D0(CpuContext* ctx, byte* ram)
    {
        // Walks a node tree depth first: register 4 is the base block, register 5 a node. Bit i of
        // the 16-bit mask at node + 58 marks a child whose index is at node + 26 + 2i. Each marked
        // child is visited by recursion first. Afterwards the node itself goes to sub_003BF390 if
        // its byte at offset 68 equals the word at base + 4124.
        if (RuntimeDispatcher.CheckEntry(0x3BF2D0, ctx, ram))
        {
            return;
        }
        // 96-byte frame holding registers 16 to 20 and the return address; the recursion depends
        // on these saves because the loop state lives in registers 16, 17 and 20.
        ctx->SetS32(29, (ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ctx->GetU64(31)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(19) + 58u)));
        // A zero mask skips the child loop and goes straight to the offset-68 test.
        var _b_eq = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        if (!_b_eq)
        {
            // Register 17 is the child slot 0..15, register 20 the node size 72, register 16 the
            // address of the current child index.
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(20, 72);
            ctx->SetS32(16, (ctx->GetS32(19) + 26));
            for (; ; )
            {
                // The mask is reread each pass because a recursive call can reach sub_003BF390,
                // which clears that child's bit in this node's mask and zeroes its index.
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(19) + 58u)));
                // Arithmetic shift then & 1 tests bit i; with mask 0x0005 only slots 0 and 2 are
                // visited.
                ctx->SetS32(2, (ctx->GetS32(2) >> ((int)ctx->GetU32(17) & 31)));
                ctx->SetU64(2, (ctx->GetU64(2) & 1));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(17, (ctx->GetS32(17) + 1));
                }
                else
                {
                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                    // The product goes to LO and HI as a hardware multiply would, and its low 32
                    // bits to register 3; index 3 gives 216.
                    var _b_eq2 = ctx->GetU64(3) == ctx->GetU64(0);
                    { long lo = (long)ctx->GetS32(3) * (long)ctx->GetS32(20); ctx->LO = (ulong)(int)lo; ctx->HI = (ulong)(int)(lo >> 32); ctx->SetS32(3, (int)lo); }
                    // Index 0 means no child, so register 5 becomes address 0 rather than the pool
                    // start; otherwise the child is at the pool start read from base + 4104 plus
                    // 72 × index.
                    if (!_b_eq2)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4104u));
                        ctx->SetS32(5, (ctx->GetS32(2) + ctx->GetS32(3)));
                    }
                    else
                    {
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    ctx->SetU64(31, 0x3BF340);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    // Recursive call with the base in register 4 and the child in register 5.
                    sub_003BF2D0(ctx, ram);
                    ctx->SetS32(17, (ctx->GetS32(17) + 1));
                }
                // The loop ends after slot 15; register 16 advances 2 bytes only when another pass
                // follows.
                ctx->SetU64(2, (ctx->GetU64(17) < 16 ? 1u : 0u));
                if ((!(ctx->GetU64(2) == ctx->GetU64(0))))
                {
                    ctx->SetS32(16, (ctx->GetS32(16) + 2));
                }
                else
                {
                    break;
                }
            }
        }
        // Post-order step: after all children, the node is merged into its parent only when its
        // byte at offset 68 equals the word at base + 4124.
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(19) + 68u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4124u)));
        if ((ctx->GetU64(3) == ctx->GetU64(2)))
        {
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x3BF36C);
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003BF390(ctx, ram);
        }
        // Restores registers 16 to 20 and 31, then releases the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ---------------------------------------------------------------
    // FUNC 3BF390 SIZE 0F0 end 3BF480
    // ---------------------------------------------------------------
    public static unsafe void sub_003BF390(CpuContext* ctx, byte* ram)
    {
        // Merges a node into its parent and frees it: register 4 is the base block, register 5 the
        // node. It clears the node's bit and child index in the parent and adds the node's word at
        // offset 20 and four floats at offsets 0..12 into the parent's. It then decrements the
        // word at base + 4112 and pushes the node's index onto the free list headed at base +
        // 4102. As a leaf it uses no stack frame.
        if (RuntimeDispatcher.CheckEntry(0x3BF390, ctx, ram))
        {
            return;
        }
        // Register 8 keeps the base because register 4 is reused.
        ctx->SetU64(8, (ctx->GetU64(4) + ctx->GetU64(0)));
        // Parent index from node + 24; 0 gives address 0, any other index gives the pool start +
        // 72 × index.
        ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 24u)));
        var _b_eq = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 72);
        if (!_b_eq)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4104u));
            { long lo = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)lo; ctx->HI = (ulong)(int)(lo >> 32); ctx->SetS32(2, (int)lo); }
            ctx->SetS32(7, (ctx->GetS32(3) + ctx->GetS32(2)));
        }
        else
        {
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // The byte at node + 70 is the node's slot in its parent; for slot 5, 1 << 5 = 0x20 is
        // inverted by the nor and ANDed into the parent mask at offset 58, clearing only that bit.
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 70u)));
        ctx->SetS32(2, 1);
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 58u));
        ctx->SetU64(6, (ctx->GetU64(7) + ctx->GetU64(0)));
        ctx->SetS32(2, (ctx->GetS32(2) << ((int)ctx->GetU32(4) & 31)));
        // Register 9 counts the float loop; it is decremented before the test, so the loop runs 4
        // times (3, 2, 1, 0).
        ctx->SetS32(9, 3);
        ctx->SetU64(2, (~(ctx->GetU64(0) | ctx->GetU64(2))));
        ctx->SetU64(4, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 58u, (ushort)(ctx->GetU32(3)));
        // The slot is reread and doubled to address the parent's child index at parent + 26 + 2 ×
        // slot, which is set to 0.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 70u)));
        ctx->SetS32(2, (ctx->GetS32(2) << 1));
        ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 26u, (ushort)(ctx->GetU32(0)));
        // Integer sum: the parent's word at offset 20 gains the node's word at offset 20.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 20u)));
        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 20u), (ctx->GetU32(3)));
        for (; ; )
        {
            // Adds node float i into parent float i with Ps2Float.Add for 4 words from offset 0,
            // registers 4 and 6 stepping 4 bytes each pass. This must precede the free-list push,
            // which overwrites the node's first halfword.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(9, (ctx->GetS32(9) + -1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(4, (ctx->GetS32(4) + 4));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), (ctx->GetFpuBits(0)));
            var _b_ge = ctx->GetS64(9) >= 0;
            ctx->SetS32(6, (ctx->GetS32(6) + 4));
            if (!_b_ge)
            {
                break;
            }
        }
        // One decrement of the word at base + 4112 per freed node.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4112u));
        ctx->SetS32(2, (ctx->GetS32(2) + -1));
        // Index recovery: the node's byte offset from the pool start, a multiple of 72, is
        // multiplied by 0x38E38E39, shifted right 3 and masked to 16 bits. For offset 144, the low
        // 32 bits of 144 × 0x38E38E39 are 16, and 16 >> 3 = 2.
        var _b_eq2 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4112u, (ctx->GetU32(2)));
        if (!_b_eq2)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4104u));
            ctx->SetS32(3, 954400768);
            ctx->SetU64(3, (ctx->GetU64(3) | 36409));
            ctx->SetS32(2, (ctx->GetS32(5) - ctx->GetS32(2)));
            { long lo = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)lo; ctx->HI = (ulong)(int)(lo >> 32); ctx->SetS32(2, (int)lo); }
            ctx->SetS32(2, (ctx->GetS32(2) >> 3));
            ctx->SetU64(2, (ctx->GetU64(2) & 65535));
        }
        else
        {
            // A null node gives index 0, which skips the push.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        var _b_eq3 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 72);
        if (!_b_eq3)
        {
            // Push: the node's first halfword receives the old head from base + 4102, then the
            // head becomes this node's index, linking free nodes through 16-bit indices.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4104u));
            { long lo = (long)ctx->GetS32(5) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)lo; ctx->HI = (ulong)(int)(lo >> 32); ctx->SetS32(2, (int)lo); }
            ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 4102u));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(4)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(8) + 4102u, (ushort)(ctx->GetU32(5)));
        }
        // Register 31 still holds the caller's return address, since no call is made.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ---------------------------------------------------------------
    // FUNC 3BF480 SIZE 0E0 end 3BF560
    // ---------------------------------------------------------------
    public static unsafe void sub_003BF480(CpuContext* ctx, byte* ram)
    {
        // Resets the table and tree: register 4 is the base block. All 511 slots are walked; any
        // with a nonzero count is flushed as in sub_003BF258, and every slot's count word is then
        // set to -1. Next, sub_003BF560 runs with the base and the word at base + 4132 is cleared.
        // Then sub_003BF600 gets the base and the node indexed at base + 4100 (address 0 for index
        // 0). Finally base + 4108 is set to 2.
        if (RuntimeDispatcher.CheckEntry(0x3BF480, ctx, ram))
        {
            return;
        }
        // 112-byte frame: registers 16 to 19 at offsets 96 down to 48, return address at 32,
        // scratch at 16, key copy at 0.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(18));
        // Register 16 walks the slots from base + 4 in 8-byte steps; register 18 counts 510 down
        // and the loop stops once it goes negative, covering 511 slots, the last at base + 4084.
        ctx->SetS32(16, (ctx->GetS32(17) + 4));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(19));
        ctx->SetS32(18, 510);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), (ctx->GetU64(31)));
        // Register 19 holds -1, the value written into each slot's count word.
        ctx->SetS32(19, -1);
        for (; ; )
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            var _b_eq = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 is reloaded with the base on every pass, before the test, so sub_003BC490
            // receives it.
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (!_b_eq)
            {
                // Same byte-wise key copy and two-call flush as sub_003BF258, with the count
                // reread after the first call.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16))));
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetS32(7, (int)ctx->GetU32(2) >>> 24);
                ctx->SetS32(3, (int)ctx->GetU32(2) >>> 8);
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> 16);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(6)));
                ctx->SetS32(6, (ctx->GetS32(29) + 16));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 1u), (byte)(ctx->GetU32(3)));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 2u), (byte)(ctx->GetU32(2)));
                ctx->SetU64(31, 0x3BF4E4);
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 3u), (byte)(ctx->GetU32(7)));
                sub_003BC490(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x3BF4F4);
                ctx->SetS32(5, (ctx->GetS32(29) + 16));
                sub_003BC878(ctx, ram);
            }
            // Runs for empty and flushed slots alike.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), (ctx->GetU32(19)));
            ctx->SetS32(18, (ctx->GetS32(18) + -1));
            if ((ctx->GetS64(18) >= 0))
            {
                ctx->SetS32(16, (ctx->GetS32(16) + 8));
            }
            else
            {
                break;
            }
        }
        // After the sweep, sub_003BF560 receives the base in register 4.
        ctx->SetU64(31, 0x3BF50C);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003BF560(ctx, ram);
        // The store to base + 4132 happens on both paths; the index at base + 4100 becomes a node
        // address, or 0 when it is 0.
        ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 4100u)));
        var _b_eq2 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4132u), (ctx->GetU32(0)));
        if (!_b_eq2)
        {
            ctx->SetS32(2, 72);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4104u));
            { long lo = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)lo; ctx->HI = (ulong)(int)(lo >> 32); ctx->SetS32(2, (int)lo); }
            ctx->SetS32(5, (ctx->GetS32(3) + ctx->GetS32(2)));
        }
        else
        {
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, 0x3BF538);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003BF600(ctx, ram);
        // Writes 2 to base + 4108 after sub_003BF600 returns, interleaved with the register
        // restores.
        ctx->SetS32(2, 2);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4108u), (ctx->GetU32(2)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
