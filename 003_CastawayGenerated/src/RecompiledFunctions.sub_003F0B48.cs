/*
 * Processes one structure passed in register 5, working against a second structure passed in
 * register 4, and recurses through related structures of the same kind. After the dispatcher entry
 * check, it saves registers 16 to 19 and 31 in an 80-byte frame. It copies the second argument to
 * register 16 and the first to register 18, and skips straight to the epilogue if the register 16
 * pointer is zero. Otherwise it may call a function pointer stored at +48, walks a list rooted at
 * +156, and recurses into a flagged list entry and into a neighbouring slot record. It also calls
 * helpers depending on words +132 and +196, then zeroes the flag word at +56.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003F0B48(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the function returns before building a frame or changing
        // any register.
        if (RuntimeDispatcher.CheckEntry(0x003F0B48, ctx, ram))
        {
            return;
        }

        // Register 29 serves as the stack pointer; the 80 bytes hold four 16-byte register saves
        // at +16 to +64 and the 8-byte return address at +0, and all of it is released in the
        // epilogue.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18)); // sq
        // Adding register 0, which always reads as zero, makes this a plain copy; register 16
        // keeps the second argument for the rest of the function.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // addu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17)); // sq
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // addu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19)); // sq
        {
            // A zero pointer in register 16 skips all work, but the register 31 save on the next
            // line still runs, because the epilogue reloads it either way.
            bool c  = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
            if (!c)
            {
                // Word +48 is used as an optional function pointer; zero means there is no
                // callback.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u)); // lw
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u)); // lw
                }
                else
                {
                    // The callback receives words +60 and +64 of the structure, and register 31 is
                    // set so that the callee returns into this function.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u)); // lw
                    {
                        // Indirect call: $v0 + 0
                        uint __ind_target = ctx->GetU32(2);
                        ctx->SetU64(31, 4131716ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u)); // lw
                        RuntimeDispatcher.CallIndirect(__ind_target, ctx, ram);
                    }

                    // Register 5 is reloaded after the call because the callee may change it; both
                    // paths enter the list walk with the list head from +156 in register 5.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u)); // lw
                }

                // Register 17 starts at zero and ends holding the last listed entry whose flag
                // word has bit 26 set, or stays zero if no entry has it.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                {
                    bool e  = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(16) + 156); // addiu
                    if (!e)
                    {
                        // Register 7 holds -1 to stamp each entry, and register 6 holds the bit-26
                        // mask 0x04000000.
                        ctx->SetS32(7, -1);
                        ctx->SetS32(6, 67108864);
                        bool f;
                        do
                        {
                            // Each node points to an entry through +28 and to the next node
                            // through +16, and the entry's word +132 is set to -1. For example,
                            // nodes A then B then 0, where only B's entry is flagged, leave
                            // register 17 pointing at B's entry.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28u)); // lw
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 132u, ctx->GetU32(7)); // sw
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56u)); // lw
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u)); // lw
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
                            // The loop stops once the next-node pointer just read is zero, after
                            // the current node has been stamped and tested.
                            f = !(ctx->GetU64(5) == ctx->GetU64(0));
                            if (ctx->GetU64(2) != 0ul) // bnel
                            {
                                ctx->SetU64(17, ctx->GetU64(3)); // or delay
                            }
                        }
                        while (f);
                    }
                }

                // jal -> 0x3DD8C0
                ctx->SetU64(31, 4131780ul);
                // The callee receives register 4 pointing at field +156 of the structure.
                sub_003DD8C0(ctx, ram);
                {
                    // When a flagged entry was found, the function recurses on it with the same
                    // first argument; registers 16 to 19 survive the call because every frame
                    // restores them.
                    bool g  = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu
                    if (!g)
                    {
                        ctx->SetU64(31, 4131796ul);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu
                        // jal -> 0x3F0B48
                        sub_003F0B48(ctx, ram);
                    }
                }

                // A word +132 of -1 means no call; otherwise sub_00403DB8 receives the first
                // argument, this structure, zero in register 6 and zero bits in float register 12.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u)); // lw
                // Register 19 keeps -1 for this compare, for the byte store and for the
                // signed-byte compare further down.
                ctx->SetS32(19, -1);
                {
                    bool h  = ctx->GetU64(2) == ctx->GetU64(19);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu
                    if (!h)
                    {
                        // FPU: mtc1
                        ctx->SetFpuBits(12, ctx->GetU32(0));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                        ctx->SetU64(31, 4131828ul);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                        // jal -> 0x403DB8
                        sub_00403DB8(ctx, ram);
                    }
                }

                // Bit 19 (0x80000) of the flag word at +56 decides whether the slot bookkeeping
                // below runs.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u)); // lw
                ctx->SetS32(2, 524288); // lui
                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2)); // and
                {
                    bool i  = ctx->GetU64(2) == ctx->GetU64(0);
                    // The top two bits of the flag word, shifted down unsigned, give a slot index
                    // from 0 to 3 in register 17; for example, 0xC0080000 gives 3.
                    ctx->SetS32(17, (int)ctx->GetU32(4) >>> 30);

                    if (!i)
                    {
                        // Word +120 of the first argument addresses a byte table, and the byte for
                        // this index is set to 0xFF, the low byte of register 19.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u)); // lw
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17)); // addu
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(19)); // sb
                        // When the index exceeds word +64 minus 3, the next slot is not examined.
                        // For example, +64 = 4 gives a limit of 1, so index 2 only updates +116.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u)); // lw
                        ctx->SetS32(2, ctx->GetS32(2) + -3); // addiu
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(17) ? 1UL : 0UL); // slt
                        {
                            bool j  = ctx->GetU64(2) == ctx->GetU64(0);
                            if (!j)
                            {
                                // Branch delay slot
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 116u, ctx->GetU32(17)); // sw
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u)); // lw
                                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2)); // addu
                                // The byte after this index is read sign-extended, so a stored
                                // 0xFF compares equal to -1 and the neighbour step is skipped.
                                ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 1u)); // lb
                                {
                                    bool k  = ctx->GetU64(4) == ctx->GetU64(19);
                                    ctx->SetS32(2, 208); // addiu
                                    if (!k)
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u)); // lw
                                        {
                                            // The slot value times 208, added to the base in word
                                            // +76, gives a record address; LO and HI are filled
                                            // the same way the MIPS mult fills them.
                                            long __m = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)(__m); ctx->HI = (ulong)(int)(__m >> 32); ctx->SetS32(2, (int)(__m));
                                        }

                                        ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2)); // addu
                                        {
                                            // If that record is this same structure, its index
                                            // bits are advanced instead of recursing.
                                            bool l  = ctx->GetU64(5) == ctx->GetU64(16);
                                            if (l)
                                            {
                                                // Branch delay slot
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u)); // lw
                                                // Masking with 0x3FFFFFFF keeps the low 30 bits, and
                                                // the index plus one goes into the top two bits;
                                                // index 1 gives 2 << 30 = 0x80000000.
                                                ctx->SetS32(3, 1073676288); // lui
                                                ctx->SetU64(3, ctx->GetU64(3) | 65535ul); // ori
                                                ctx->SetS32(4, ctx->GetS32(17) + 1); // addiu
                                                ctx->SetS32(4, (int)ctx->GetU32(4) << 30); // sll

                                                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3)); // and
                                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4)); // or
                                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu
                                                ctx->SetU64(31, 4131976ul);
                                                // The updated flag word is stored before
                                                // sub_00403828 is called with the first argument and
                                                // this structure.
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(2)); // sw
                                                // jal -> 0x403828
                                                sub_00403828(ctx, ram);
                                            }
                                            else
                                            {
                                                // A different record is handled by recursing with it
                                                // in register 5 and the same first argument.
                                                ctx->SetU64(31, 4131928ul);
                                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu
                                                // jal -> 0x3F0B48
                                                sub_003F0B48(ctx, ram);
                                            }
                                        }
                                    }

                                    // On both the neighbour and the empty-slot paths, word +116 of
                                    // the first argument ends up holding the index.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 116u, ctx->GetU32(17)); // sw
                                }
                            }
                        }
                    }
                }

                // A nonzero word +196 leads to sub_003F1188 and then to clearing +140, +196 and
                // +200.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u)); // lw
                {
                    bool m  = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu
                    if (!m)
                    {
                        ctx->SetU64(31, 4132000ul);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                        // jal -> 0x3F1188
                        sub_003F1188(ctx, ram);
                        // A nonzero word +140 is passed in register 4 to sub_004525B8; the
                        // branch-likely form skips both the call and the store when it is zero.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u)); // lw
                        {
                            bool o = ctx->GetU64(4) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetU32(0)); // sw
                            if (!o) // beql
                            {
                                ctx->SetU64(31, 4132020ul);
                                // jal -> 0x4525B8
                                sub_004525B8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0)); // sw
                            }
                        }

                        // Bit 17 (0x20000) is tested on the current flag word before it is zeroed
                        // below; when it is set, word +8 of the first argument becomes -1.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u)); // lw
                        ctx->SetS32(3, 131072); // lui
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0)); // sw
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        {
                            bool n  = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(0)); // sw
                            if (!n) // bnel
                            {
                                ctx->SetS32(2, -1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2)); // sw
                            }
                        }
                    }
                }

                // The whole flag word is zeroed here, including any index bits written above.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0)); // sw
            }

            // Registers 16 to 19 and 31 are reloaded from the frame, and the stack pointer is
            // restored before OnReturn receives the saved return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
