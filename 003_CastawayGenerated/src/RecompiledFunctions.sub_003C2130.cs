/*
 * Translates one guest MIPS routine that returns a chunk to lists kept in a state block. The chunk
 * is given by the pointer in $5, and the state block arrives in $4 and stays in $18 throughout.
 * Each chunk's header word sits at chunk+4: masking it with 0x7FFFFFF8 gives the size, and bits 0
 * and 1 act as flags. Free chunks carry links at +8 and +12. A chunk may be pushed onto a singly
 * linked slot inside the state block; otherwise it is merged with free neighbours, relinked, and,
 * if the result is large, passed on to sub_003D8A70 and sub_003C3180. Registers $16–$18 and $31
 * are spilled to a 64-byte frame and restored by one shared epilogue.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest arguments arrive in registers: $4 is the state block and $5 points 8 bytes past the
    /// chunk start. $16–$18 are saved as 128-bit values because the EE general registers are that
    /// wide.
    /// </summary>
    public static unsafe void sub_003C2130(CpuContext* ctx, byte* ram)
    {
        // A true result returns before the frame is built, so there is nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x003C2130u, ctx, ram)) return;

        // 003C2130  addiu $29, $29, $-64
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 003C2134  sq $18, $16($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(18));
        // 003C2138  sq $16, $48($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(16));
        // 003C213C  daddu $18, $4, $0
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 003C2140  sq $17, $32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(17));
        // 003C2144  sd $31, $0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
        // 003C2148  beq $5, $0, $003C248C
        bool b1 = ctx->GetU64(5) == ctx->GetU64(0);
        // Set on paths that already reloaded $16 from the frame, so the shared epilogue does not
        // reload it a second time.
        bool restored16 = false;
        // A zero pointer in $5 skips all work, and only the saved registers are restored.
        if (!b1)
        {
            // 003C214C  addiu $7, $5, $-8
            ctx->SetS32(7, ctx->GetS32(5) + -8);
            // 003C2150  lui $2, $7FFF
            ctx->SetS32(2, 2147418112);
            // 003C2154  lw $4, $4($7)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)4));
            // 003C2158  ori $2, $2, $FFF8
            ctx->SetU64(2, ctx->GetU64(2) | 65528ul);
            // 003C215C  lw $6, $4($18)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)4));
            // 003C2160  and $16, $4, $2
            ctx->SetU64(16, ctx->GetU64(4) & ctx->GetU64(2));
            // 003C2164  sltu $3, $6, $16
            ctx->SetU64(3, (ulong)(ctx->GetU64(6) < ctx->GetU64(16) ? 1 : 0));
            // 003C2168  bne $3, $0, $003C21C4
            bool b2 = ctx->GetU64(3) != ctx->GetU64(0);
            // Marks the slot-push path, which in the guest jumps straight to the epilogue, so the
            // merge code below must not run after it.
            bool jumped = false;
            // Taken when the chunk size exceeds the word at state+4; the merge path below expects
            // $3 to hold this chunk's header word.
            if (b2)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)4));
            }
            else
            {
                // 003C2170  lw $2, $8($18)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)8));
                // 003C2174  beq $2, $0, $003C2274
                bool b3 = ctx->GetU64(2) == ctx->GetU64(0);
                // 003C2178  ori $2, $6, $1
                ctx->SetU64(2, ctx->GetU64(6) | 1ul);
                // Slot push: the chunk goes onto a singly linked list whose head word is at state
                // + 4 + size/2. Sizes are multiples of 8, so each head is word aligned; size 16
                // uses state+12 and size 24 uses state+16. The old head moves to chunk+12, the
                // header gains bits 31 and 2, and state+4 gets bit 0 set.
                if (!b3)
                {
                    // 003C217C  sra $4, $16, 1
                    ctx->SetS32(4, (int)(ctx->GetU32(16) >> 1));
                    // 003C2180  sw $2, $4($18)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)4, ctx->GetU32(2));
                    // 003C2184  addiu $4, $4, $4
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                    // 003C2188  addu $4, $18, $4
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    // 003C218C  lui $2, $8000
                    ctx->SetS32(2, -2147483648);
                    // 003C2190  lw $3, $4($7)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)4));
                    // 003C2194  ori $2, $2, $4
                    ctx->SetU64(2, ctx->GetU64(2) | 4ul);
                    // 003C2198  lw $5, $0($4)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)0));
                    // 003C219C  or $3, $3, $2
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                    // 003C21A0  sw $5, $12($7)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)12, ctx->GetU32(5));
                    // 003C21A4  sw $3, $4($7)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)4, ctx->GetU32(3));
                    // 003C21A8  j $003C23F4
                    jumped = true;
                    // 003C21AC  sw $7, $0($4)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)0, ctx->GetU32(7));
                }
                else
                {
                    // state+8 is zero, so the chunk falls through to merging with its header word
                    // in $3.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)4));
                }
            }

            if (!jumped)
            {
                ctx->SetU64(2, ctx->GetU64(3) & 2ul);
                // Header bit 1 set means no merging or relinking; only $16 is restored and the
                // routine returns.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
                    restored16 = true;
                }
                else
                {
                    // $8 is the following chunk (chunk + size), and $5 becomes its size, masked
                    // the same way.
                    ctx->SetS32(8, ctx->GetS32(7) + ctx->GetS32(16));
                    ctx->SetS32(2, 2147418112);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)4));
                    ctx->SetU64(2, ctx->GetU64(2) | 65528ul);
                    ctx->SetU64(3, ctx->GetU64(3) & 1ul);
                    bool b4 = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(4) & ctx->GetU64(2));
                    // Header bit 0 clear: the word at chunk+0 is read as the size of the chunk
                    // just before, and the two are merged. For example, a chunk at 0x1000 of size
                    // 0x20 with 0x30 stored at 0x1000 becomes a chunk at 0xFD0 of size 0x50.
                    if (!b4)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)0));
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                        ctx->SetS32(7, ctx->GetS32(7) - ctx->GetS32(3));
                        ctx->SetU64(2, ctx->GetU64(16) | 1ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)4, ctx->GetU32(2));
                        // The merged size is also stored as a trailing copy in the first word of
                        // the following chunk.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + (uint)0, ctx->GetU32(16));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)12));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)8));
                        // Unlinks the earlier chunk: its +8 neighbour takes its +12 link, and its
                        // +12 neighbour takes its +8 link.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)12, ctx->GetU32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)12));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)8, ctx->GetU32(2));
                    }

                    // $3 is the chunk after the following one; bit 0 of its header decides whether
                    // the following chunk is absorbed too.
                    ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(5));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4));
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // Bit clear: the following chunk is unlinked the same way, and its size is
                        // added. The combined chunk then gets header size|1 and a trailing size
                        // copy at chunk+size.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)12));
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(5));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)8));
                        ctx->SetU64(5, ctx->GetU64(16) | 1ul);
                        ctx->SetS32(6, ctx->GetS32(7) + ctx->GetS32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)12, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)12));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)8, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)4, ctx->GetU32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + (uint)0, ctx->GetU32(16));
                    }
                    else
                    {
                        // Bit set: the following chunk stays separate. This chunk's size goes into
                        // its first word, and bit 0 of its header is cleared with the mask
                        // 0xFFFFFFFE built here.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)4));
                        ctx->SetS32(2, -65536);
                        ctx->SetU64(2, ctx->GetU64(2) | 65534ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + (uint)0, ctx->GetU32(16));
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + (uint)4, ctx->GetU32(3));
                    }

                    // state+1092 holds one recorded chunk address, and comparing against it
                    // decides where this chunk is filed.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1092));
                    bool linked = false;
                    if (ctx->GetU64(7) == ctx->GetU64(2))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)1092, ctx->GetU32(7));
                    }
                    else
                    {
                        // The comparison uses the following chunk's address as computed before any
                        // merge. If it matches, this chunk replaces it at state+1092.
                        bool b5 = ctx->GetU64(8) == ctx->GetU64(2);
                        ctx->SetS32(2, ctx->GetS32(18) + 52);
                        // Otherwise the chunk is inserted after the list head at state+52. Its +8
                        // points to the head and its +12 to the head's old +12 neighbour, and both
                        // neighbours are pointed back at it.
                        if (!b5)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)12));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)8, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)12, ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)12, ctx->GetU32(7));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)8, ctx->GetU32(7));
                            linked = true;
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)1092, ctx->GetU32(7));
                        }
                    }

                    // A chunk recorded at state+1092 is linked to itself at +8 and +12 and gets a
                    // fresh header and trailing size copy.
                    if (!linked)
                    {
                        ctx->SetU64(2, ctx->GetU64(16) | 1ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)4, ctx->GetU32(2));
                        ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)12, ctx->GetU32(7));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)8, ctx->GetU32(7));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)0, ctx->GetU32(16));
                    }

                    // Only a combined size above 0xFFFF goes further. $17 keeps the address just
                    // past the chunk for the checks below.
                    ctx->SetU64(2, ctx->GetU64(0) | 65535ul);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(16) ? 1 : 0));
                    bool b6 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(17, ctx->GetS32(7) + ctx->GetS32(16));
                    if (!b6)
                    {
                        // The chunk at $17 has its size masked as before. Only a size below 16
                        // leads to the sub_003D8A70 call; any other size leaves $4 at zero and
                        // ends the routine.
                        ctx->SetS32(3, 2147418112);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
                        ctx->SetU64(3, ctx->GetU64(3) | 65528ul);
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 16ul ? 1 : 0));
                        bool b7 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        if (!b7)
                        {
                            // $31 gets a return address inside this routine, as a guest
                            // jump-and-link would set it. $5 carries the end address from $17.
                            ctx->SetU64(31, 3941088ul);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_003D8A70(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            bool b8 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            // $4 ends as 1 only when the call returned nonzero and $17 is at or
                            // beyond result + (word at result+4) - 16. With a result of 0x2000
                            // holding 0x100, $17 must be at least 0x20F0.
                            if (!b8)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4));
                                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(2, ctx->GetS32(2) + -16);
                                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(2) ? 1 : 0));
                                bool b9 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(4, 1);
                                if (!b9)
                                {
                                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                            }
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        }

                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
                            restored16 = true;
                        }
                        else
                        {
                            // The size in $16 is compared with the word at state+1244 before $16
                            // is reloaded from the frame. Swapping these steps would compare the
                            // caller's saved value instead.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1244));
                            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
                            bool b10 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
                            if (b10)
                            {
                                restored16 = true;
                            }
                            else
                            {
                                // Size at or above that word: sub_003C3180 gets the state block
                                // and the word at state+1248. restored16 stays false, so the
                                // epilogue reloads $16 again after the call.
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 3941164ul);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)1248));
                                sub_003C3180(ctx, ram);
                            }
                        }
                    }
                }
            }
        }

        // Shared epilogue: restores the registers spilled at entry, pops the 64-byte frame and
        // passes the return address to the dispatcher.
        if (!restored16)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
