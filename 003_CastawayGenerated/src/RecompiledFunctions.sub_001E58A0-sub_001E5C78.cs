namespace Castaway.Generated
{
    using Castaway.Core;
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>unknown — 0x1E58A0–0x1E58D8</summary>
        public static void sub_001E58A0(CpuContext* ctx, byte* ram) // 0x1E58A0
        {
            // Calls sub_001D3D00 with a0 and a1 unchanged, t0 cleared to 0, and a2 pointing at a
            // stack copy of the word at *a2. Returns the original a0.
            if (RuntimeDispatcher.CheckEntry(1988768u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $sp, $sp, -0x30
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu $t0, $zero, $zero
            // s0 is saved with a 128-bit store so its upper half is restored too. The lq in the
            // epilogue must read back from the same offset, 32.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq $s0, 0x20($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); // sd $ra, 0x10($sp)
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // or $s0, $a0, $zero
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw $v0, 0x0($a2)
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // or $a2, $sp, $zero
            ctx->SetU64(31, 1988804u); // jal 0x1d3d00
            // This store still runs before the call even though it follows the ra setup, keeping
            // the delay-slot order. Writes the callee makes through a2 land in this copy at sp+0,
            // not in the caller's word.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2)); // sw $v0, 0x0($sp)
            sub_001D3D00(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // or $v0, $s0, $zero
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld $ra, 0x10($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $s0, 0x20($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $sp, $sp, 0x30
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E58D8–0x1E5918</summary>
        public static void sub_001E58D8(CpuContext* ctx, byte* ram) // 0x1E58D8
        {
            // Pops the first entry of a singly linked list whose head pointer is at *a0 and whose
            // next link sits at offset 0 of each entry. Returns the popped entry, or returns 0 and
            // leaves *a0 untouched when the list is empty.
            if (RuntimeDispatcher.CheckEntry(1988824u, ctx, ram)) return;
            ctx->SetU64(6, (ulong)(ctx->GetU64(6) < 9 ? 1 : 0)); // sltiu $a2, $a2, 0x9
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $v1, 0x0($a0)
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // or $v1, $zero, $zero
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw $v0, 0x0($v1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw $v0, 0x0($a0)
                }
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0)); // or $v0, $v1, $zero
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // or $v1, $zero, $zero
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw $v0, 0x0($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw $v0, 0x0($a0)
            }
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0)); // or $v0, $v1, $zero
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E5918–0x1E5978</summary>
        public static void sub_001E5918(CpuContext* ctx, byte* ram) // 0x1E5918
        {
            // Finds the node whose signed 16-bit key at offset 16 equals the key at a2 and writes
            // it to *a0. If no node matches, it writes the end marker a1+4 instead. The root is
            // read from offset 12 of the header at a1, and a3 starts at the end marker, so an
            // empty tree yields the end marker.
            if (RuntimeDispatcher.CheckEntry(1988888u, ctx, ram)) return;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12)); // lw $v1, 0xc($a1)
            ctx->SetS32(7, ctx->GetS32(5) + 4); // addiu $a3, $a1, 0x4
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                // Keys are sign-extended here, so a stored 0xFFFF counts as -1 and sorts below 0.
                // sub_001E5A98 reads the same field zero-extended, where 0xFFFF counts as 65535,
                // so the two searches give different results on a tree holding such keys.
                ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))); // lh $t0, 0x0($a2)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh $v0, 0x10($v1)
                while (true)
                {
                    // A node whose key is below the search key is left through its offset-0 link.
                    // Otherwise the node becomes the new candidate in a3 and the walk continues
                    // through offset 4. The walk stops when a link reads 0, leaving a3 on the last
                    // node whose key was not below the search key.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(8) ? 1 : 0)); // slt $v0, $v0, $t0
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw $v1, 0x0($v1)
                    }
                    else
                    {
                        ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0)); // or $a3, $v1, $zero
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4)); // lw $v1, 0x4($a3)
                    }
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh $v0, 0x10($v1)
                }
            }
            ctx->SetS32(5, ctx->GetS32(5) + 4); // addiu $a1, $a1, 0x4
            if (ctx->GetU64(7) == ctx->GetU64(5))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5)); // sw $a1, 0x0($a0)
            }
            else
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))); // lh $v0, 0x0($a2)
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 16)); // lh $v1, 0x10($a3)
                // The match test needs no equality compare. a3's key is already known not to be
                // below the search key, so the two are equal exactly when the search key is not
                // below a3's key. For example, with keys 3, 7 and 9, a search for 7 ends on node 7
                // and stores it, while a search for 8 ends on node 9; since 8 < 9, the end marker
                // is stored instead.
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0)); // slt $v0, $v0, $v1
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5)); // sw $a1, 0x0($a0)
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(7)); // sw $a3, 0x0($a0)
                }
            }
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // or $v0, $a0, $zero
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>NEW — 0x1E5978–0x1E59E0</summary>
        public static void sub_001E5978(CpuContext* ctx, byte* ram) // 0x1E5978
        {
            // Tears down a tree. For each node along the offset-4 chain starting at a1, it first
            // recurses into the subtree under the node's offset-0 link, then passes the node to
            // sub_003C0540. Only the offset-0 side recurses, so both host and guest stack (64
            // bytes per level) grow with depth along offset-0 links, not with the length of
            // offset-4 chains. A null a1 returns at once.
            if (RuntimeDispatcher.CheckEntry(1988984u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu $sp, $sp, -0x40
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16)); // sq $s0, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18)); // sq $s2, 0x10($sp)
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // or $s0, $a1, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17)); // sq $s1, 0x20($sp)
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // or $s2, $a0, $zero
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0x0($sp)
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a1, 0x0($s0)
                while (true)
                {
                    ctx->SetU64(31, 1989032u); // jal 0x1e5978
                    // s2 carries the same first argument into every recursive call. a0 is set
                    // after ra but still before the call, following the delay-slot order.
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or $a0, $s2, $zero
                    sub_001E5978(ctx, ram);
                    bool nodeIsNull = ctx->GetU64(16) == ctx->GetU64(0);
                    // The offset-4 link is read before the node goes to sub_003C0540, so nothing
                    // is read from the node once it has been handed over. Moving this load below
                    // the call would break that.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)); // lw $s1, 0x4($s0)
                    if (!nodeIsNull)
                    {
                        ctx->SetU64(31, 1989048u); // jal 0x3c0540
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // or $a0, $s0, $zero
                        sub_003C0540(ctx, ram);
                    }
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // or $s0, $s1, $zero
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a1, 0x0($s0)
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $s0, 0x30($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $s1, 0x20($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $s2, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $sp, $sp, 0x40
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>NEW — 0x1E59E0–0x1E5A58</summary>
        public static void sub_001E59E0(CpuContext* ctx, byte* ram) // 0x1E59E0
        {
            // This is the same teardown as sub_001E5978, except that each node's field at offset
            // 16 is first passed to sub_00248BE0 with a1 = 2, before the node itself goes to
            // sub_003C0540.
            if (RuntimeDispatcher.CheckEntry(1989088u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu $sp, $sp, -0x40
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16)); // sq $s0, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18)); // sq $s2, 0x10($sp)
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // or $s0, $a1, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17)); // sq $s1, 0x20($sp)
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // or $s2, $a0, $zero
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0x0($sp)
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a1, 0x0($s0)
                while (true)
                {
                    ctx->SetU64(31, 1989136u); // jal 0x1e59e0
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or $a0, $s2, $zero
                    sub_001E59E0(ctx, ram);
                    // Each node is handled in this order: recurse into its offset-0 subtree,
                    // capture its offset-4 link, process the field at offset 16, then hand the
                    // node over. The next link must be captured before the node reaches
                    // sub_003C0540.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)); // lw $s1, 0x4($s0)
                    ctx->SetS32(4, ctx->GetS32(16) + 16); // addiu $a0, $s0, 0x10
                    ctx->SetU64(31, 1989152u); // jal 0x248be0
                    ctx->SetS32(5, 2); // ori $a1, $zero, 0x2
                    sub_00248BE0(ctx, ram);
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // or $s0, $s1, $zero
                    }
                    else
                    {
                        ctx->SetU64(31, 1989168u); // jal 0x3c0540
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // or $a0, $s0, $zero
                        sub_003C0540(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // or $s0, $s1, $zero
                    }
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a1, 0x0($s0)
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $s0, 0x30($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $s1, 0x20($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $s2, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $sp, $sp, 0x40
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E5A58–0x1E5A68</summary>
        public static void sub_001E5A58(CpuContext* ctx, byte* ram) // 0x1E5A58
        {
            // Clears the word at a0 to 0 and returns a0.
            if (RuntimeDispatcher.CheckEntry(1989208u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // or $v0, $a0, $zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0)); // sw $zero, 0x0($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E5A68–0x1E5A98</summary>
        public static void sub_001E5A68(CpuContext* ctx, byte* ram) // 0x1E5A68
        {
            // Replaces the word at a0 with the result of calling sub_0046BDF8 on that word, and
            // returns a0. s0 holds a0 across the call because a0 is overwritten to pass the
            // argument.
            if (RuntimeDispatcher.CheckEntry(1989224u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu $sp, $sp, -0x20
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq $s0, 0x10($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0x0($sp)
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // or $s0, $a0, $zero
            ctx->SetU64(31, 1989248u); // jal 0x46bdf8
            // This load runs after ra is set but before the call, following the delay-slot order.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a0, 0x0($s0)
            sub_0046BDF8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw $v0, 0x0($s0)
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // or $v0, $s0, $zero
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $s0, 0x10($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $sp, $sp, 0x20
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E5A98–0x1E5AF8</summary>
        public static void sub_001E5A98(CpuContext* ctx, byte* ram) // 0x1E5A98
        {
            // This is the same find as sub_001E5918, but the 16-bit keys are compared as unsigned.
            // It writes the matching node, or the end marker a1+4, to *a0 and returns a0.
            if (RuntimeDispatcher.CheckEntry(1989272u, ctx, ram)) return;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12)); // lw $v1, 0xc($a1)
            ctx->SetS32(7, ctx->GetS32(5) + 4); // addiu $a3, $a1, 0x4
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetZ32(8, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))); // lhu $t0, 0x0($a2)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lhu $v0, 0x10($v1)
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(8) ? 1 : 0)); // sltu $v0, $v0, $t0
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw $v1, 0x0($v1)
                    }
                    else
                    {
                        ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0)); // or $a3, $v1, $zero
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4)); // lw $v1, 0x4($a3)
                    }
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lhu $v0, 0x10($v1)
                }
            }
            ctx->SetS32(5, ctx->GetS32(5) + 4); // addiu $a1, $a1, 0x4
            if (ctx->GetU64(7) == ctx->GetU64(5))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5)); // sw $a1, 0x0($a0)
            }
            else
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))); // lhu $v0, 0x0($a2)
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 16)); // lhu $v1, 0x10($a3)
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0)); // sltu $v0, $v0, $v1
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5)); // sw $a1, 0x0($a0)
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(7)); // sw $a3, 0x0($a0)
                }
            }
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // or $v0, $a0, $zero
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E5AF8–0x1E5B08</summary>
        public static void sub_001E5AF8(CpuContext* ctx, byte* ram) // 0x1E5AF8
        {
            // Clears the word at a0 to 0 and returns a0.
            if (RuntimeDispatcher.CheckEntry(1989368u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // or $v0, $a0, $zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0)); // sw $zero, 0x0($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E5B08–0x1E5B18</summary>
        public static void sub_001E5B08(CpuContext* ctx, byte* ram) // 0x1E5B08
        {
            // Stores a1 into the word at a0 and returns a0.
            if (RuntimeDispatcher.CheckEntry(1989384u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // or $v0, $a0, $zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5)); // sw $a1, 0x0($v0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E5B18–0x1E5B28</summary>
        public static void sub_001E5B18(CpuContext* ctx, byte* ram) // 0x1E5B18
        {
            // Copies the word at a1 into the word at a0 and returns a0. When a0 equals a1, the
            // word is left unchanged.
            if (RuntimeDispatcher.CheckEntry(1989400u, ctx, ram)) return;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw $v1, 0x0($a1)
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // or $v0, $a0, $zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3)); // sw $v1, 0x0($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E5B28–0x1E5B58</summary>
        public static void sub_001E5B28(CpuContext* ctx, byte* ram) // 0x1E5B28
        {
            // Replaces the word at a0 with the result of calling sub_0046BDF8 on that word, and
            // returns a0. s0 holds a0 across the call.
            if (RuntimeDispatcher.CheckEntry(1989416u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu $sp, $sp, -0x20
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq $s0, 0x10($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0x0($sp)
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // or $s0, $a0, $zero
            ctx->SetU64(31, 1989440u); // jal 0x46bdf8
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a0, 0x0($s0)
            sub_0046BDF8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw $v0, 0x0($s0)
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // or $v0, $s0, $zero
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $s0, 0x10($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $sp, $sp, 0x20
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E5B58–0x1E5B68</summary>
        public static void sub_001E5B58(CpuContext* ctx, byte* ram) // 0x1E5B58
        {
            // Returns the address of offset 16 inside the node whose address is stored at a0,
            // which is the field the searches compare. A stored 0x1000 yields 0x1010, and a stored
            // 0 yields 16 rather than 0.
            if (RuntimeDispatcher.CheckEntry(1989464u, ctx, ram)) return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $v0, 0x0($a0)
            ctx->SetS32(2, ctx->GetS32(2) + 16); // addiu $v0, $v0, 0x10
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E5B68–0x1E5C18</summary>
        public static void sub_001E5B68(CpuContext* ctx, byte* ram) // 0x1E5B68
        {
            // This is the same find, with the ordering delegated to sub_00248C80. It is called
            // with two key addresses, and a non-zero result is taken to mean the first orders
            // before the second. s0 is the walk pointer, s1 the candidate, s2 the search key
            // address and s4 the out pointer.
            if (RuntimeDispatcher.CheckEntry(1989480u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu $sp, $sp, -0x60
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); // sq $s1, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); // sq $s2, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19)); // sq $s3, 0x20($sp)
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // or $s2, $a2, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20)); // sq $s4, 0x10($sp)
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // or $s3, $a1, $zero
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0x0($sp)
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0)); // or $s4, $a0, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); // sq $s0, 0x50($sp)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12)); // lw $s0, 0xc($s3)
            ctx->SetS32(17, ctx->GetS32(19) + 4); // addiu $s1, $s3, 0x4
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(16) + 16); // addiu $a0, $s0, 0x10
                // This loop is entered only with a non-null root. a0 is prepared for the next
                // comparison before the loop test, and the loop ends once the followed link reads
                // 0.
                do
                {
                    ctx->SetU64(31, 1989544u); // jal 0x248c80
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // or $a1, $s2, $zero
                    sub_00248C80(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $s0, 0x0($s0)
                    }
                    else
                    {
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0)); // or $s1, $s0, $zero
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)); // lw $s0, 0x4($s1)
                    }
                    ctx->SetS32(4, ctx->GetS32(16) + 16); // addiu $a0, $s0, 0x10
                }
                while (ctx->GetU64(16) != ctx->GetU64(0));
            }
            ctx->SetS32(16, ctx->GetS32(19) + 4); // addiu $s0, $s3, 0x4
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or $a0, $s2, $zero
            if (ctx->GetU64(17) != ctx->GetU64(16))
            {
                ctx->SetU64(31, 1989588u); // jal 0x248c80
                // The final call reverses the argument order, passing the search key first and the
                // candidate's key second. A non-zero result means the search key orders before the
                // candidate, so there is no exact match and the end marker is stored.
                ctx->SetS32(5, ctx->GetS32(17) + 16); // addiu $a1, $s1, 0x10
                sub_00248C80(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(16)); // sw $s0, 0x0($s4)
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(17)); // sw $s1, 0x0($s4)
                }
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(16)); // sw $s0, 0x0($s4)
            }
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0)); // or $v0, $s4, $zero
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $s0, 0x50($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $s1, 0x40($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $s2, 0x30($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $s3, 0x20($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $s4, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu $sp, $sp, 0x60
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E5C18–0x1E5C48</summary>
        public static void sub_001E5C18(CpuContext* ctx, byte* ram) // 0x1E5C18
        {
            // Writes 0x4B0000 + 0x77F8 = 0x4B77F8 into the first word at a0. It then calls
            // sub_003C0480 with the same a0, but only when bit 0 of a1 is set; the other bits of
            // a1 are ignored.
            if (RuntimeDispatcher.CheckEntry(1989656u, ctx, ram)) return;
            ctx->SetS32(2, 4915200); // lui $v0, 0x4b
            ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $sp, $sp, -0x10
            ctx->SetS32(2, ctx->GetS32(2) + 30712); // addiu $v0, $v0, 0x77f8
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0x0($sp)
            ctx->SetU64(5, ctx->GetU64(5) & 1); // andi $a1, $a1, 0x1
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 1989692u); // jal 0x3c0480
                // The store comes before the call, so sub_003C0480 sees the new first word.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw $v0, 0x0($a0)
                sub_003C0480(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0($sp)
                ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 0x10
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw $v0, 0x0($a0)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 0x10
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E5C48–0x1E5C78</summary>
        public static void sub_001E5C48(CpuContext* ctx, byte* ram) // 0x1E5C48
        {
            // Forwards to sub_001D7DF0 with the arguments shifted one place: a1 moves to a2 and a2
            // moves to a3. The new a0 is the word reached through the pointer at offset 4 of a0,
            // and the new a1 is the word at that address. The result of sub_001D7DF0 is returned
            // unchanged.
            if (RuntimeDispatcher.CheckEntry(1989704u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $sp, $sp, -0x10
            // The copies run from a3 down to a1 so that each register is read before it is
            // overwritten.
            ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0)); // or $a3, $a2, $zero
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0x0($sp)
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0)); // or $a2, $a1, $zero
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)); // lw $v0, 0x4($a0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $a0, 0x0($v0)
            ctx->SetU64(31, 1989736u); // jal 0x1d7df0
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $a1, 0x0($a0)
            sub_001D7DF0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 0x10
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>unknown — 0x1E5C78–0x1E5C88</summary>
        public static void sub_001E5C78(CpuContext* ctx, byte* ram) // 0x1E5C78
        {
            // Returns the word at offset 8 of a0.
            if (RuntimeDispatcher.CheckEntry(1989752u, ctx, ram)) return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)); // lw $v0, 0x8($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
