using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Each method mirrors one routine. It works only through CpuContext registers and emulated
    /// memory, takes arguments in a0/a1, leaves its result in v0, and ends by passing ra to
    /// OnReturn.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Calls the function at 0x7c of the table held at 0x20. It then returns the low byte of
        /// the word 4 bytes before the pointer reached through 0x8. The result is 0 when the call
        /// yields 127 or that pointer is null.
        /// </summary>
        public static unsafe void sub_00147A20(CpuContext* ctx, byte* ram) // size=96
        {
            // When CheckEntry returns true, the body is skipped and no register, stack or memory
            // change is made here.
            if (RuntimeDispatcher.CheckEntry(1341984u, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetS32(29) + -32);          // addiu   sp, sp, -32
            // s0 holds the object across the call, so its full 128-bit value is saved here and
            // restored before returning.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));       // sq      s0, 0x10(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));       // sd      ra, 0x0(sp)
            // Register 0 always reads as zero, so adding it acts as a plain move.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));                // or      s0, a0, zero
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u)));               // lw      v1, 0x20(s0)
            // The halfword is sign-extended, so a negative value moves a0 below the object's
            // address.
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u)));        // lh      a0, 0x78(v1)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u)));               // lw      v0, 0x7c(v1)
            // ra is set before a0 because a0's add is the jalr delay-slot instruction. That add
            // must still run before CallIndirect, since the callee reads a0.
            ctx->SetU64(31, 1342020ul);                // jalr    v0
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));              // addu    a0, s0, a0
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetS32(3, 127);                              // addiu   v1, zero, 127
            // A result of exactly 127 returns 0 without touching the field at 0x8.
            if (ctx->GetU64(2) != ctx->GetU64(3))             // bne     v0, v1
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));                // lw      v0, 0x8(s0)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));                      // lw      v0, 0x0(v0)
                // A null pointer gives 0 instead of reading the word 4 bytes below address 0.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                 // addu    v0, zero, zero
                }
                else
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));  // lw      v0, -0x4(v0)
                }
                // Only the low byte is returned. For example, a stored word 0x1234 gives 0x34.
                ctx->SetU64(2, ctx->GetU64(2) & 255ul);                // andi    v0, v0, 0xff
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                // addu    v0, zero, zero
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));         // lq      s0, 0x10(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));         // ld      ra, 0x0(sp)
            ctx->SetS32(29, (int)ctx->GetS32(29) + 32);          // addiu   sp, sp, 32
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                 // jr      ra
        }

        /// <summary>
        /// Returns the low byte of the word 4 bytes before the pointer at 0x8 of the structure at
        /// 0xc. A null pointer gives 0.
        /// </summary>
        public static unsafe void sub_00147A80(CpuContext* ctx, byte* ram) // size=32
        {
            if (RuntimeDispatcher.CheckEntry(1342080u, ctx, ram)) return;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u)));                // lw      v0, 0xc(a0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));                 // lw      v0, 0x8(v0)
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                 // addu    v0, zero, zero
            }
            else
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));  // lw      v0, -0x4(v0)
            }
            ctx->SetU64(2, ctx->GetU64(2) & 255ul);                // andi    v0, v0, 0xff
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                 // jr      ra
        }

        /// <summary>
        /// This is the same lookup as sub_00147A80, but on the pointer at 0x4 of entry a1 in an
        /// 8-byte-stride table. a1 is cut to its low byte first, so a1 = 0x103 selects entry 3 at
        /// offset 24.
        /// </summary>
        public static unsafe void sub_00147AA0(CpuContext* ctx, byte* ram) // size=48
        {
            if (RuntimeDispatcher.CheckEntry(1342112u, ctx, ram)) return;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u)));                // lw      v1, 0xc(a0)
            ctx->SetU64(5, ctx->GetU64(5) & 255ul);                // andi    a1, a1, 0xff
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 3));             // sll     a1, a1, 3
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));                 // lw      v0, 0x8(v1)
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5)));              // addu    v0, v0, a1
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));                 // lw      v0, 0x4(v0)
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                 // addu    v0, zero, zero
            }
            else
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));  // lw      v0, -0x4(v0)
            }
            ctx->SetU64(2, ctx->GetU64(2) & 255ul);                // andi    v0, v0, 0xff
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                 // jr      ra
        }

        /// <summary>
        /// Starts from the count returned by the call at 0xe0/0xe4. For each index below that
        /// count, it asks the call at 0x1a0/0x1a4 for a slot index and subtracts one for every
        /// index that is out of range or names a zero word. Example: with a count of 3 and slots
        /// whose words are non-zero, zero, non-zero, the result is 2.
        /// </summary>
        public static unsafe void sub_00147AD0(CpuContext* ctx, byte* ram) // size=232
        {
            if (RuntimeDispatcher.CheckEntry(1342160u, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetS32(29) + -96);          // addiu   sp, sp, -96
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));       // sq      s0, 0x50(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));       // sq      s1, 0x40(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));       // sq      s2, 0x30(sp)
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));                // or      s1, a0, zero
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));                // or      s2, zero, zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));       // sq      s3, 0x20(sp)
            ctx->SetU64(19, ctx->GetU64(5) & 255ul);                // andi    s3, a1, 0xff
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));       // sq      s4, 0x10(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));       // sd      ra, 0x0(sp)
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));                // or      a1, s3, zero
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u)));              // lw      v1, 0x20(s1)
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224u)));        // lh      a0, 0xe0(v1)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228u)));              // lw      v0, 0xe4(v1)
            ctx->SetU64(31, 1342224ul);                // jalr    v0
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));              // addu    a0, s1, a0
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));                // or      s0, v0, zero
            ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));               // or      s4, s0, zero
            // A first result of zero or below skips the loop and is returned unmasked. Otherwise
            // s4 keeps it as the loop bound while s0 is counted down.
            if ((long)ctx->GetS64(16) > (long)ctx->GetS64(0))                // blez    s0
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u)));              // lw      v1, 0x20(s1)
                while (true)
                {
                    // slotUsed is true only when the returned index names a non-zero word; then s0
                    // is left as it is, and otherwise s0 drops by one.
                    bool slotUsed = false;
                    // a1 and a2 are reloaded on every pass because the called routine may change
                    // argument registers. a2 carries only the low byte of the loop index.
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));                // or      a1, s3, zero
                    ctx->SetU64(6, ctx->GetU64(18) & 255ul);                // andi    a2, s2, 0xff
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 416u)));       // lh      a0, 0x1a0(v1)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 420u)));              // lw      v0, 0x1a4(v1)
                    ctx->SetU64(31, 1342264ul);                // jalr    v0
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));              // addu    a0, s1, a0
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));                 // or      a0, v0, zero
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u)));              // lw      v0, 0x10(s1)
                    // A null pointer at 0x10 counts every slot as unused, so a starting count of 1
                    // to 255 always ends at 0.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)(ctx->GetS32(16) + -1));          // addiu   v0, s0, -1
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));                // lw      v0, 0x4(v0)
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                 // addu    v0, zero, zero
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));  // lw      v0, -0x4(v0)
                        }
                        // This is a signed compare: the index must be below the count. An index at
                        // or past the count is treated as unused without reading the table.
                        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2))?1UL:0);         // slt     v0, a0, v0
                        // The index is shifted before the branch so a0 is already a byte offset
                        // into 4-byte entries. For example, index 3 reads offset 12.
                        ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));             // sll     a0, a0, 2
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u)));          // lw      v1, 0x10(s1)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));            // lw      v0, 0x4(v1)
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));              // addu    v0, v0, a0
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));                 // lw      v1, 0x0(v0)
                            slotUsed = ctx->GetU64(3) != ctx->GetU64(0);
                        }
                        if (!slotUsed)
                        {
                            ctx->SetS32(2, (int)(ctx->GetS32(16) + -1));          // addiu   v0, s0, -1
                        }
                    }
                    if (!slotUsed)
                    {
                        // Each decrement is masked to a byte, so a start above 255 wraps on the
                        // first decrement. For example, 300 becomes 299 & 0xff = 43.
                        ctx->SetU64(16, ctx->GetU64(2) & 255ul);               // andi    s0, v0, 0xff
                    }
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));          // addiu   s2, s2, 1
                    // The bound is s4, not s0, because s0 changes inside the loop.
                    ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(20))?1UL:0);       // slt     v0, s2, s4
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    // v1 is reloaded before the next call because both the callee and the slot
                    // check overwrite it.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u)));              // lw      v1, 0x20(s1)
                }
            }
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));                // or      v0, s0, zero
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));        // lq      s1, 0x40(sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));        // lq      s0, 0x50(sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));        // lq      s2, 0x30(sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));        // lq      s3, 0x20(sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));        // lq      s4, 0x10(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));        // ld      ra, 0x0(sp)
            ctx->SetS32(29, (int)ctx->GetS32(29) + 96);          // addiu   sp, sp, 96
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                 // jr      ra
        }

        /// <summary>
        /// Multiplies the results of the calls at 0xd8/0xdc and 0xe0/0xe4, the second made with a1
        /// = 0. Only the low byte of the 32-bit product is returned. For example, 20 × 13 = 260
        /// gives 4.
        /// </summary>
        public static unsafe void sub_00147BB8(CpuContext* ctx, byte* ram) // size=136
        {
            if (RuntimeDispatcher.CheckEntry(1342392u, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetS32(29) + -48);          // addiu   sp, sp, -48
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));       // sq      s0, 0x20(sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));       // sq      s1, 0x10(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));       // sd      ra, 0x0(sp)
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));                // or      s1, a0, zero
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u)));              // lw      v1, 0x20(s1)
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216u)));        // lh      a0, 0xd8(v1)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220u)));              // lw      v0, 0xdc(v1)
            ctx->SetU64(31, 1342432ul);                // jalr    v0
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));              // addu    a0, s1, a0
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u)));              // lw      v1, 0x20(s1)
            // s0 keeps the first result because the second call overwrites v0.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));                // or      s0, v0, zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));                 // or      a1, zero, zero
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224u)));       // lh      a0, 0xe0(v1)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228u)));              // lw      v0, 0xe4(v1)
            ctx->SetU64(31, 1342460ul);                // jalr    v0
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));              // addu    a0, s1, a0
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            {
                // The product is formed in 64 bits and both HI and LO are written as mult defines,
                // though only LO is used here.
                long dsrc = (long)(ctx->GetS32(16)) * (long)(ctx->GetS32(2));     // mult    s0, v0
                ctx->LO = (ulong)(int)dsrc;
                ctx->HI = (ulong)(int)(dsrc >> 32);
                ctx->SetS32(16, (int)dsrc);               // mflo    s0
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));         // lq      s1, 0x10(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));        // ld      ra, 0x0(sp)
            // The mask must come before s0 is restored from the stack, because the product lives
            // in s0.
            ctx->SetU64(2, ctx->GetU64(16) & 255ul);               // andi    v0, s0, 0xff
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));        // lq      s0, 0x20(sp)
            ctx->SetS32(29, (int)ctx->GetS32(29) + 48);          // addiu   sp, sp, 48
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                 // jr      ra
        }

        /// <summary>
        /// This is the same as sub_00147A80 but starts from the pointer at 0x10.
        /// </summary>
        public static unsafe void sub_00147C18(CpuContext* ctx, byte* ram) // size=32
        {
            if (RuntimeDispatcher.CheckEntry(1342488u, ctx, ram)) return;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)));               // lw      v0, 0x10(a0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));                // lw      v0, 0x8(v0)
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                 // addu    v0, zero, zero
            }
            else
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));  // lw      v0, -0x4(v0)
            }
            ctx->SetU64(2, ctx->GetU64(2) & 255ul);                // andi    v0, v0, 0xff
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                 // jr      ra
        }

        /// <summary>
        /// This is a two-level byte lookup. The call result picks an 8-byte entry of the table at
        /// 0x8 of the structure at 0xc, and the byte at 0x1b picks an 8-byte record inside the
        /// pointer at 0x4 of that entry. The byte at offset 4 of that record is returned
        /// zero-extended. Example: call result 2 and byte 3 read entry offset 16 and record offset
        /// 24, so the returned byte sits 28 past that pointer.
        /// </summary>
        public static unsafe void sub_00147C38(CpuContext* ctx, byte* ram) // size=160
        {
            if (RuntimeDispatcher.CheckEntry(1342520u, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetS32(29) + -32);          // addiu   sp, sp, -32
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));       // sq      s0, 0x10(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));       // sd      ra, 0x0(sp)
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));                // or      s0, a0, zero
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u)));               // lw      v1, 0x20(s0)
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 576u)));        // lh      a0, 0x240(v1)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 580u)));               // lw      v0, 0x244(v1)
            ctx->SetU64(31, 1342556ul);                // jalr    v0
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));              // addu    a0, s0, a0
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));               // lw      v1, 0xc(s0)
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));             // sll     v0, v0, 3
            // These s0-based loads must stay above the restore of s0 below; after it, s0 holds the
            // caller's value.
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 27u));                 // lbu     a1, 0x1b(s0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));                 // lw      a0, 0x8(v1)
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 3));             // sll     a1, a1, 3
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));        // lq      s0, 0x10(sp)
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2)));              // addu    a0, a0, v0
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));        // ld      ra, 0x0(sp)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));                 // lw      v1, 0x4(a0)
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(5)));              // addu    v1, v1, a1
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 4u));                   // lbu     v0, 0x4(v1)
            ctx->SetS32(29, (int)ctx->GetS32(29) + 32);          // addiu   sp, sp, 32
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                 // jr      ra
        }

        /// <summary>
        /// Returns the word at index (byte at 0x19) of the 8-byte-stride table at 0x8 of the
        /// structure at 0xc. It returns a default constant when that index is not below the count
        /// stored 4 bytes before the table.
        /// </summary>
        public static unsafe void sub_00147CA0(CpuContext* ctx, byte* ram) // size=112
        {
            if (RuntimeDispatcher.CheckEntry(1342624u, ctx, ram)) return;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u)));               // lw      v0, 0xc(a0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));                // lw      v0, 0x8(v0)
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 25u));                 // lbu     v1, 0x19(a0)
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));  // lw      v0, -0x4(v0)
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                 // addu    v0, zero, zero
            }
            // The zero-extended index is compared, signed, against the full 32-bit count, which is
            // not masked here. A null table gives a count of 0 and so the default.
            ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2))?1UL:0);         // slt     v0, v1, v0
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // This builds the same two-step default constant used by sub_00147CF0 and
                // sub_00147D70.
                ctx->SetS32(2, 4915200);                  // lui     v0, 0x4b00
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -28976));       // addiu   v0, v0, -28976
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                 // jr      ra
                return;
            }
            // The fields are reloaded because v0 and v1 were reused by the range check.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u)));               // lw      v0, 0xc(a0)
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 25u));                 // lbu     v1, 0x19(a0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));                // lw      a0, 0x8(v0)
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));             // sll     v1, v1, 3
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));              // addu    a0, a0, v1
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));     // lw      v0, 0x0(a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                 // jr      ra
        }

        /// <summary>
        /// Returns a distinct constant when the call at 0x108/0x10c yields non-zero. Otherwise it
        /// returns the first word of the table at 0x10 if the byte at 0x18 is below the byte-masked
        /// count, and the default constant if not.
        /// </summary>
        public static unsafe void sub_00147CF0(CpuContext* ctx, byte* ram) // size=128
        {
            if (RuntimeDispatcher.CheckEntry(1342704u, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetS32(29) + -32);          // addiu   sp, sp, -32
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));       // sq      s0, 0x10(sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));       // sd      ra, 0x0(sp)
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));                // or      s0, a0, zero
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u)));              // lw      v1, 0x20(s0)
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 264u)));       // lh      a0, 0x108(v1)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 268u)));              // lw      v0, 0x10c(v1)
            ctx->SetU64(31, 1342740ul);                // jalr    v0
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));              // addu    a0, s0, a0
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            bool resultIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            // The high half is set before the branch so the non-zero case needs only the add. The
            // other path overwrites v0 and rebuilds it.
            ctx->SetS32(2, 4915200);                  // lui     v0, 0x4b00
            if (!resultIsZero)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -27720));       // addiu   v0, v0, -27720
            }
            else
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));               // lw      v0, 0x8(s0)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));                      // lw      v0, 0x0(v0)
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));                 // addu    v1, zero, zero
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));  // lw      v1, -0x4(v0)
                }
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 24u));                 // lbu     v0, 0x18(s0)
                ctx->SetU64(3, ctx->GetU64(3) & 255ul);                // andi    v1, v1, 0xff
                // This is an unsigned compare of two byte values, so a count of 0 always falls to
                // the default.
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3))?1UL:0);         // sltu    v0, v0, v1
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));              // lw      v1, 0x10(s0)
                    // The word at index 0 is returned; the byte at 0x18 only gates the read and is
                    // not used as an index.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));                     // lw      v0, 0x0(v1)
                }
                else
                {
                    ctx->SetS32(2, 4915200);                  // lui     v0, 0x4b00
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -28976));       // addiu   v0, v0, -28976
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));        // lq      s0, 0x10(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));        // ld      ra, 0x0(sp)
            ctx->SetS32(29, (int)ctx->GetS32(29) + 32);          // addiu   sp, sp, 32
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                 // jr      ra
        }

        /// <summary>
        /// Makes two range checks before an indexed read. The byte at 0x18 must be below the count
        /// before the pointer at 0x8, and the byte at 0x1c must be below the count before the table
        /// at 0x8 of the structure at 0x10. If both pass, the 4-byte entry at that index is
        /// returned; any failure returns the default constant.
        /// </summary>
        public static unsafe void sub_00147D70(CpuContext* ctx, byte* ram) // size=144
        {
            if (RuntimeDispatcher.CheckEntry(1342832u, ctx, ram)) return;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));                // lw      v0, 0x8(a0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));                     // lw      v0, 0x0(v0)
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 24u));                 // lbu     v1, 0x18(a0)
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));  // lw      v0, -0x4(v0)
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                 // addu    v0, zero, zero
            }
            // Unlike sub_00147CF0, the count is not masked to a byte and the compare is signed.
            ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2))?1UL:0);         // slt     v0, v1, v0
            bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 4915200);                  // lui     v0, 0x4b00
            if (inRange)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)));               // lw      v0, 0x10(a0)
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 28u));                 // lbu     a0, 0x1c(a0)
                // v1 keeps the structure pointer because v0 is about to be replaced by its table.
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));                 // or      v1, v0, zero
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));                // lw      v0, 0x8(v0)
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));                // or      a1, a0, zero
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));  // lw      v0, -0x4(v0)
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                 // addu    v0, zero, zero
                }
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2))?1UL:0);         // slt     v0, a0, v0
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));                // lw      v1, 0x8(v1)
                    // Entries are 4 bytes wide. For example, index 5 reads offset 20.
                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));             // sll     v0, a1, 2
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));              // addu    v1, v1, v0
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));     // lw      v0, 0x0(v1)
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                 // jr      ra
                    return;
                }
                // v0 was overwritten by the second count, so the high half is rebuilt before the
                // shared add below.
                ctx->SetS32(2, 4915200);                  // lui     v0, 0x4b00
            }
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -28976));       // addiu   v0, v0, -28976
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                 // jr      ra
        }

    }
}
