/*
 * Updates a chain of 72-byte nodes held by the object in argument register 4, level by level,
 * using four floats from register 5 and an integer weight from register 6. It first calls
 * sub_003BF2D0 and lowers the level count at offset 4124 repeatedly, for as long as the word at
 * 4112 is not below the word at 4120 minus 10. It then scales the four floats into 16-bit keys and
 * starts at the node indexed by the halfword at 4100. At each level it picks one of 16 child slots
 * by comparing the keys with the node's halfwords at 60..66, obtaining a missing child through
 * sub_003BC340, and adds a shifted weight to each child it reaches. The last node reached gets the
 * weight and the weighted floats added to it, unless a child lookup returned zero, which ends the
 * walk with no final update.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    // 003BC878
    public static void sub_003BC878(CpuContext* ctx, byte* ram) {
        // If the dispatcher reports it handled this entry, return at once without touching the
        // stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x003BC878u, ctx, ram)) {
            return;
        }
        // Opens a 192-byte frame on register 29, the stack pointer; the save slots at 48..176 and
        // the scratch area at 0..47 all lie inside it and are released at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // Saves registers 16..22, the return address in 31 and FPU register 20 because the body
        // overwrites each of them; the reads before returning restore them from the same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        // Register 16 keeps the object pointer, 20 the float array and 21 the weight across the
        // calls below, since argument registers 4..6 are reloaded for each callee.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(20));
        // Computes (word at 4112) < (word at 4120) - 10 as an unsigned 0/1 flag, and a 0 flag
        // means the loop below runs. Example: with 30 at 4120 and 25 at 4112, 25 < 20 is false so
        // the loop runs; 15 at 4112 skips it.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4120)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4112)));
        ctx->SetS32(3, ctx->GetS32(3) + -10);
        ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL);
        bool _003BC89C_branch = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        if (!_003BC89C_branch) {
            // Register 17 holds the 72-byte stride used to turn a node index into an address.
            ctx->SetS32(17, 72);
            while (true) {
                // Node address = word at 4104 + index × 72, where the index is the halfword at
                // 4100; an index of 0 yields address 0 instead.
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4100));
                bool _003BC8BC_branch = ctx->GetU64(3) == ctx->GetU64(0);
                {
                    // The product is also split into LO and HI, and is computed even when the
                    // index is 0 and the result goes unused.
                    long _003BC8BC_p = (long)ctx->GetS32(3) * (long)ctx->GetS32(17);
                    ctx->LO = unchecked((ulong)(int)_003BC8BC_p);
                    ctx->HI = unchecked((ulong)(int)(_003BC8BC_p >> 32));
                    ctx->SetS32(3, unchecked((int)_003BC8BC_p));
                }
                if (!_003BC8BC_branch) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4104)));
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                } else {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Register 31 gets the address following the call, the kind of value this function
                // itself hands to OnReturn; argument 4 is the object and argument 5 the node
                // address just computed.
                ctx->SetU64(31, 0x003BC8ECUL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BF2D0(ctx, ram);
                // The level count at 4124 is lowered by one and stored, and both words of the
                // 4112/4120 test are reread after each call; the loop exits only once 4112 falls
                // below 4120 minus 10.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4124)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4120)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4112)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + -10);
                ctx->SetU64(4, (ctx->GetU64(4) < ctx->GetU64(3)) ? 1UL : 0UL);
                bool _003BC8BC_branch_2 = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4124, ctx->GetU32(2));
                if (!_003BC8BC_branch_2) {
                    break;
                }
            }
        }
        // Register 7 becomes the starting node for the walk: the node indexed by the halfword at
        // 4100, or 0 when that index is 0.
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4100));
        bool _003BC924_branch = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 72);
        if (!_003BC924_branch) {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4104)));
            {
                long _003BC928_p = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)_003BC928_p);
                ctx->HI = unchecked((ulong)(int)(_003BC928_p >> 32));
                ctx->SetS32(2, unchecked((int)_003BC928_p));
            }
            ctx->SetS32(7, ctx->GetS32(3) + ctx->GetS32(2));
        } else {
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Loads a fixed bit pattern into FPU register 1 as a scale factor; register 17 restarts at
        // 1 as the level counter checked against the count at 4124.
        ctx->SetS32(1, 1132462080);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(17, 1);
        // Each of the four floats at register 20 is multiplied by that factor and converted to an
        // integer by CvtWS, and the low 16 bits of each become keys at stack offsets 0, 2, 4 and
        // 6.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        // Register 6 gets the level count; when it is 0 the walk is skipped and only the final
        // accumulation on the starting node runs.
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4124)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[4])));
        ctx->SetS32(2, unchecked((int)(ctx->GetFpuBits(1))));
        ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[2])));
        ctx->SetS32(3, unchecked((int)(ctx->GetFpuBits(1))));
        ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[3])));
        ctx->SetS32(4, unchecked((int)(ctx->GetFpuBits(1))));
        ctx->SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
        ctx->SetS32(5, unchecked((int)(ctx->GetFpuBits(1))));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), unchecked((ushort)(ctx->GetU32(2))));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, unchecked((ushort)(ctx->GetU32(3))));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4, unchecked((ushort)(ctx->GetU32(4))));
        bool _003BC9E0_branch = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 6, unchecked((ushort)(ctx->GetU32(5))));
        // Set only when a child lookup returns zero; it makes the function skip the final
        // accumulation and go straight to restoring registers.
        bool _003BCD98_exit = false;
        if (!_003BC9E0_branch) {
            // FPU register 20 gets a second fixed scale factor for turning the node's halfwords
            // into floats; register 22 holds the constant 1 used to build bit masks.
            ctx->SetS32(1, 998244352);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            ctx->SetS32(22, 1);
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            while (true) {
                // Builds a 4-bit selector in register 9 in which bit k is set when the node's
                // halfword at 60 + 2k is below key k, compared unsigned. Example: keys above only
                // the first and third halfwords give 1 | 4 = 5. The conditional moves keep earlier
                // bits while each new one is added.
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 60));
                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 62));
                ctx->SetU64(3, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                ctx->SetU64(8, ctx->GetU64(3) | 2);
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4));
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(5)) ? 1UL : 0UL);
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 64));
                if (ctx->GetU64(2) == 0) {
                    ctx->SetU64(8, ctx->GetU64(3));
                }
                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 6));
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 66));
                ctx->SetU64(4, (ctx->GetU64(4) < ctx->GetU64(6)) ? 1UL : 0UL);
                ctx->SetU64(2, ctx->GetU64(8) | 4);
                ctx->SetU64(3, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                bool _003BCA88_branch = ctx->GetU64(3) == ctx->GetU64(0);
                if (ctx->GetU64(4) != 0) {
                    ctx->SetU64(8, ctx->GetU64(2));
                }
                if (!_003BCA88_branch) {
                    ctx->SetU64(9, ctx->GetU64(8) | 8);
                } else {
                    // Without bit 3 the mask is only cut to its low 8 bits, which leaves a value
                    // of 0..7 unchanged.
                    ctx->SetU64(9, ctx->GetU64(8) & 0xFFUL);
                }
                // The child slot is the halfword at node + 26 + selector × 2, a table of 16
                // entries; registers 19 and 18 keep its base and byte offset so the slot address
                // can be rebuilt after the calls below.
                ctx->SetS32(3, ctx->GetS32(7) + 26);
                ctx->SetS32(4, unchecked((int)(ctx->GetU32(9))) << 1);
                ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                bool _003BCA8C_branch = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
                // A zero slot means no child is recorded, so this branch prepares and obtains one;
                // a nonzero slot goes straight to descending.
                if (!_003BCA8C_branch) {
                    // Marks the selector in the node's halfword at 58 by OR-ing in 1 << selector,
                    // so that halfword gathers one bit for each slot filled from this node.
                    ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 60));
                    ctx->SetS32(5, (int)(ctx->GetU32(22)) << (int)(ctx->GetU32(9) & 0x1F));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 58));
                    ctx->SetS32(3, (int)(ctx->GetU32(22)) << (int)(ctx->GetU32(17) & 0x1F));
                    ctx->SetFpuBits(1, ctx->GetU32(4));
                    // Converts the node's halfwords at 60..66 to floats scaled by FPU register 20
                    // and stores them at stack offsets 32..44. FPU register 2 becomes a fixed
                    // constant divided by 1 << level, so this offset halves at each deeper level.
                    ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
                    ctx->SetS32(6, ctx->GetS32(7) + 60);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                    ctx->SetFpuBits(2, ctx->GetU32(3));
                    ctx->F[2] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(2)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 58, unchecked((ushort)(ctx->GetU32(2))));
                    ctx->SetS32(8, ctx->GetS32(29) + 16);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                    ctx->SetS32(1, 1132396544);
                    ctx->SetU64(1, ctx->GetU64(1) | 65339);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(29) + 32);
                    ctx->F[2] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
                    ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(1));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(0));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(0));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 6));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetFpuBits(0));
                    // For k = 0..3 the float at stack 32 + 4k is moved by the level offset, up
                    // when bit k of the selector is set and down when it is clear, and written to
                    // stack 16 + 4k. Register 4 counts 0..3 and the loop leaves when it reaches 4.
                    // Example: selector 5 adds the offset to components 0 and 2 and subtracts it
                    // from 1 and 3.
                    while (true) {
                        ctx->SetS32(2, ctx->GetS32(9) >> (int)(ctx->GetU32(4) & 0x1F));
                        ctx->SetU64(2, ctx->GetU64(2) & 0x1);
                        bool _003BCCE0_branch = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        if (!_003BCCE0_branch) {
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                        } else {
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        ctx->SetU64(2, ((long)ctx->GetU64(4) < 4L) ? 1UL : 0UL);
                        bool _003BCCE0_branch_3 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, ctx->GetS32(5) + 4);
                        if (_003BCCE0_branch_3) {
                            break;
                        }
                    }
                    // Calls sub_003BC340 with the object, the selector and the current level; its
                    // result in register 2 is used as a node address, with zero meaning none.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003BCAFCUL);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003BC340(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    bool _003BCD6C_branch = ctx->GetU64(4) == ctx->GetU64(0);
                    // A nonzero result becomes a slot value: its distance from the base at 4104 is
                    // multiplied by a fixed constant, keeping only the low 32 bits, then shifted
                    // right arithmetically by 3 and masked to 16 bits. A zero result stores 0.
                    ctx->SetS32(3, 954400768);
                    if (!_003BCD6C_branch) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4104)));
                        ctx->SetU64(3, ctx->GetU64(3) | 36409);
                        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
                        {
                            long _003BCD7C_p = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = unchecked((ulong)(int)_003BCD7C_p);
                            ctx->HI = unchecked((ulong)(int)(_003BCD7C_p >> 32));
                            ctx->SetS32(2, unchecked((int)_003BCD7C_p));
                        }
                        ctx->SetS32(2, ctx->GetS32(2) >> 3);
                        ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFUL);
                    } else {
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(18));
                    // The value is written into the slot even when it is 0; a 0 sets the exit flag
                    // and leaves the walk, so no deeper level and no final accumulation happen.
                    bool _003BCD98_branch = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), unchecked((ushort)(ctx->GetU32(3))));
                    if (_003BCD98_branch) {
                        _003BCD98_exit = true;
                        break;
                    }
                    // When the child was added at the last level, where the level equals the count
                    // at 4124, the word at 4132 is incremented by one.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4124)));
                    bool _003BCDA4_branch = ctx->GetU64(17) != ctx->GetU64(2);
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(18));
                    if (!_003BCDA4_branch) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4132)));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4132, ctx->GetU32(2));
                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(18));
                    }
                } else {
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(18));
                }
                // Descends: register 7 becomes the node indexed by the slot, using the same base
                // plus index × 72 rule, or 0 for index 0.
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                bool _003BCDC0_branch = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 72);
                if (!_003BCDC0_branch) {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4104)));
                    {
                        long _003BCDC4_p = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                        ctx->LO = unchecked((ulong)(int)_003BCDC4_p);
                        ctx->HI = unchecked((ulong)(int)(_003BCDC4_p >> 32));
                        ctx->SetS32(2, unchecked((int)_003BCDC4_p));
                    }
                    ctx->SetS32(7, ctx->GetS32(3) + ctx->GetS32(2));
                } else {
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Adds the weight, shifted left by the per-level count stored at object + 4144 + 4
                // × level, to the child's word at 16, then advances the level. Example: weight 3
                // with a shift of 2 adds 12.
                ctx->SetS32(3, unchecked((int)(ctx->GetU32(17))) << 2);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16)));
                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4144)));
                ctx->SetS32(2, (int)(ctx->GetU32(21)) << (int)(ctx->GetU32(2) & 0x1F));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 16, ctx->GetU32(4));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4124)));
                // The walk continues while the level is at most the count at 4124, compared
                // unsigned; the first key is reloaded for the next comparison.
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(17)) ? 1UL : 0UL);
                bool _003BCE6C_branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                if (!_003BCE6C_branch) {
                    break;
                }
            }
        }
        if (!_003BCD98_exit) {
            // Final accumulation on the node reached: the weight is added to its word at 20, and
            // for k = 0..3 the float at node + 4k gains float k from register 20 times the weight
            // converted to float.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20)));
            ctx->SetFpuBits(2, ctx->GetU32(21));
            ctx->F[2] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(2)));
            ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
            ctx->SetS32(4, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
            // Register 4 counts down from 3 and the loop exits once it goes negative, so it runs
            // four times.
            while (true) {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + 4);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
                bool _003BCF60_branch = ctx->GetS64(4) >= 0L;
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                if (!_003BCF60_branch) {
                    break;
                }
            }
        }
        // Restores the saved registers and FPU register 20 from the frame, releases the 192 bytes
        // and hands the saved return address to the dispatcher; the early-exit path also ends
        // here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
