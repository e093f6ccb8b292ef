using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Fills the 24-byte record at r4 and returns its address in r2. +0 gets 1, +4..+0xb get 8
    /// bytes from r5 (or from r7+0xc4, see below), +0xc gets r7, +0x10 gets r8 when r7 is nonzero
    /// and -1 otherwise, and +0x14 gets r6.
    /// </summary>
    public static void sub_00255978(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the dispatcher has taken this address over and the body
        // must not run.
        if (RuntimeDispatcher.CheckEntry(0x00255978, ctx, ram))
        { return; }

        {
            ctx->SetS32(2, 1);  // addiu r2, r0, 1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0u, (uint)ctx->GetU32(2));  // sw r2, 0(r4)
        }

        {
            // ldl and ldr each fill only part of r2, so both are needed to load 8 bytes from r5 at
            // any alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 0x7);   // ldl r2, 7(r5)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 0x0);  // ldr r2, 0(r5)
        }

        {
            // The sdl/sdr pair stores the 8 bytes to r4+4, which need not be 8-byte aligned.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 0xb);  // sdl r2, 0xb(r4)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 0x4); // sdr r2, 4(r4)
        }

        {
            // Each branch condition is taken before its delay-slot instruction, and that
            // instruction always runs, as on the processor.
            bool branchTaken = (ctx->GetU64(7) == ctx->GetU64(0));  // beq r7, zero
            ctx->SetS32(3, unchecked((int)0xffffffff));  // addiu r3, r0, -1
            if (!branchTaken)
            {
                bool scaleIndex = false;
                {
                    // A negative r8 skips the range check, so scaleIndex stays false and no entry
                    // is looked up.
                    bool negative = (ctx->GetS64(8) < 0L);  // bltz r8
                    ctx->SetS32(3, 954400768);  // lui r3, 0x38e3
                    if (!negative)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 244u));  // lw r2, 244(r7)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 240u));  // lw r5, 240(r7)
                        // r3 now holds 0x38E38E39.
                        ctx->SetU64(3, ctx->GetU64(3) | 36409ul);  // ori r3, r3, 0x8e39
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));  // subu r2, r2, r5
                        // The low word of (end - start) * 0x38E38E39, shifted right by 2, gives
                        // the count of 36-byte entries when the span is a multiple of 36. A span
                        // of 72 gives 8, then 2 entries.
                        long product = (long)ctx->GetS32(2) * (long)(int)ctx->GetS32(3);
                        ctx->LO = (ulong)(ulong)(int)product;
                        ctx->HI = (ulong)(ulong)(int)(product >> 32);  // mult r2, r3
                        ctx->SetS32(2, (int)((long)ctx->GetS32(2) * ctx->GetS32(3)));  // mflo r2
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);  // sra r2, r2, 2
                        ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu r2, r2, -1
                        // r8 must be below count - 1 so that index r8 + 1 is still inside the
                        // range. With 2 entries only r8 = 0 passes.
                        ctx->SetU64(2, ctx->GetS64(8) < ctx->GetS64(2) ? 1ul : 0);  // slt r2, r8, r2
                        // scaleIndex has to be read here because the delay slot then overwrites r2
                        // with the stride 36.
                        scaleIndex = (!(ctx->GetU64(2) == ctx->GetU64(0)));  // bne r2, zero
                        ctx->SetS32(2, 36);  // addiu r2, r0, 0x24
                    }
                }

                if (scaleIndex)
                {
                    // The entry address is start + (r8 + 1) * 36, so r8 = 0 gives start + 36. r5
                    // still holds start.
                    ctx->SetS32(3, ctx->GetS32(8) + 1);  // addiu r3, r8, 1
                    long product = (long)ctx->GetS32(3) * (long)(int)ctx->GetS32(2);
                    ctx->LO = (ulong)(ulong)(int)product;
                    ctx->HI = (ulong)(ulong)(int)(product >> 32);  // mult r3, r2
                    ctx->SetS32(9, (int)((long)ctx->GetS32(3) * ctx->GetS32(2)));  // mflo r9
                    ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(5));  // addu r2, r9, r5
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // addu r2, zero, zero
                }

                // r2 is zero when the range check failed, so the flag test is skipped and the 8
                // bytes from r5 stay.
                bool entryMissing = (ctx->GetU64(2) == ctx->GetU64(0));  // beq r2, zero
                ctx->SetS32(3, unchecked((int)0xffffffff));  // addiu r3, r0, -1
                if (!entryMissing)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));  // lw r2, 16(r2)
                    // This tests bit 17 of the entry's word at +16; 0x20000 has it set. When the
                    // bit is clear, the 8 bytes at r7+0xc4 replace those copied from r5.
                    ctx->SetS32(2, ctx->GetS32(2) >> 17);  // sra r2, r2, 0x11
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);  // andi r2, r2, 1
                    if (ctx->GetU64(2) == ctx->GetU64(0))  // bne r2, zero
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(7) + 0xcb);  // ldl r10, 0xcb(r7)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(7) + 0xc4); // ldr r10, 0xc4(r7)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 0xb);  // sdl r10, 0xb(r4)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4) + 0x4); // sdr r10, 4(r4)
                        ctx->SetS32(3, -1);  // addiu r3, r0, -1
                    }
                }
            }
        }

        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(6));  // sw r6, 0x14(r4)
        }

        {
            // movn makes r3 = r8 when r7 is nonzero. Otherwise r3 keeps the -1 set beside the
            // first branch, so the later -1 writes to r3 never reach memory.
            if (ctx->GetU64(7) != 0ul)  // movn r3, r8, r7
            { ctx->SetU64(3, ctx->GetU64(8)); }
        }

        {
            // The return value is the record address.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));  // addu r2, zero, r4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, (uint)ctx->GetU32(3));  // sw r3, 0x10(r4)
        }

        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, (uint)ctx->GetU32(7));  // sw r7, 0xc(r4)
        }

        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr r31
        }
        return;
    }

    /// <summary>
    /// Copies the 24-byte record at r5 to r4 and returns r4 in r2. The +0x10 field is copied
    /// unchanged when it is -1 and incremented otherwise, so 5 becomes 6.
    /// </summary>
    public static void sub_00255A28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255A28, ctx, ram))
        { return; }

        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));  // lw r2, 0(r5)
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));  // addu r6, zero, r4
            ctx->SetS32(3, unchecked((int)0xffffffff));  // addiu r3, r0, -1
        }
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0u, (uint)ctx->GetU32(2));  // sw r2, 0(r6)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));  // lw r2, 16(r5)
        }
        {
            // The first store always writes the original value; the second overwrites it only when
            // that value was not -1.
            bool branchTaken = (ctx->GetU64(2) == ctx->GetU64(3));  // beq r2, r3
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16u, (uint)ctx->GetU32(2));  // sw r2, 0x10(r6)
            if (!branchTaken)
            {
                ctx->SetS32(2, ctx->GetS32(2) + 1);  // addiu r2, r2, 1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16u, (uint)ctx->GetU32(2));  // sw r2, 0x10(r6)
            }
        }

        {
            // Unaligned 8-byte copy of bytes +4..+0xb.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 0xb);   // ldl r2, 0xb(r5)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 0x4);  // ldr r2, 4(r5)
        }

        {
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 0xb);  // sdl r2, 0xb(r6)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6) + 0x4); // sdr r2, 4(r6)
            ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));  // addu r2, zero, r6
        }

        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));  // lw r3, 0x14(r5)
        }

        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20u, (uint)ctx->GetU32(3));  // sw r3, 0x14(r6)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));  // lw r4, 0xc(r5)
        }

        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12u, (uint)ctx->GetU32(4));  // sw r4, 0xc(r6)
        }

        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr r31
        }
        return;
    }

    /// <summary>
    /// Fills the record at r4 and returns r4. +0 gets 1, +4..+0xb get 8 bytes from r6, +0xc gets
    /// r5, +0x10 gets r7, and +0x14 gets the word at offset 224 of the object r5 points to.
    /// </summary>
    public static void sub_00255A78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255A78, ctx, ram))
        { return; }

        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, (uint)ctx->GetU32(5));  // sw r5, 0xc(r4)
            ctx->SetS32(8, 1);  // addiu r8, r0, 1
        }

        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, (uint)ctx->GetU32(7));  // sw r7, 0x10(r4)
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));  // addu r2, zero, r4
        }

        {
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 0x7);  // ldl r3, 0x7(r6)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6) + 0x0); // ldr r3, 0(r6)
        }

        {
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 0xb);  // sdl r3, 0xb(r4)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 0x4); // sdr r3, 4(r4)
            // This reads back the r5 just stored at +0xc, so that store must come first.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));  // lw r3, 0xc(r4)
        }

        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 224u));  // lw r5, 224(r3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0u, (uint)ctx->GetU32(8));  // sw r8, 0(r4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, (uint)ctx->GetU32(5));  // sw r5, 0x14(r4)
        }

        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr r31
        }
        return;
    }

    /// <summary>
    /// Stores 0x4BB1A0 at r4+0x1b48 every time. Then it calls sub_003C0480 with the same r4, and r5
    /// reduced to 0 or 1, only when bit 0 of r5 was set.
    /// </summary>
    public static void sub_00255AB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255AB0, ctx, ram))
        { return; }

        {
            // r31 is saved in the 16-byte frame because the call overwrites it.
            ctx->SetS32(29, ctx->GetS32(29) + -16);  // addiu r29, r29, -0x10
            ctx->SetS32(2, 4980736);  // lui r2, 0x4c
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31));  // sd r31, 0(r29)
        }

        {
            // addiu sign-extends its immediate, so 0x4C0000 - 0x4E60 = 0x4BB1A0.
            ctx->SetS32(2, ctx->GetS32(2) + -20064);  // addiu r2, r2, -0x4e60
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) & 1ul));  // andi r5, r5, 1
        }

        {
            bool branchTaken = (ctx->GetU64(5) == ctx->GetU64(0));  // beqz r5
            // This store is the branch's delay slot, so it runs whether or not the call happens.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 6984u, (uint)ctx->GetU32(2));  // sw r2, 0x1b48(r4)
            if (!branchTaken)
            {
                // r31 is set to the guest address just past the call and its delay slot
                // (0x255AD4), so the callee returns here.
                ctx->SetU64(31, (ulong)2448084ul);
                sub_003C0480(ctx, ram);  // jal 0x003c0480
            }
        }

        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld r31, 0(r29)
            ctx->SetS32(29, ctx->GetS32(29) + 16);  // addiu r29, r29, 0x10
        }

        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr r31
        }
        return;
    }

    /// <summary>
    /// Calls sub_001E3680 with the incoming argument registers unchanged and returns whatever it
    /// leaves in r2.
    /// </summary>
    public static void sub_00255AE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255AE0, ctx, ram))
        { return; }

        {
            ctx->SetS32(29, ctx->GetS32(29) + -16);  // addiu r29, r29, -0x10
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31));  // sd r31, 0(r29)
        }

        {
            ctx->SetU64(31, (ulong)2448112ul);
            sub_001E3680(ctx, ram);  // jal 0x001e3680
        }

        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld r31, 0(r29)
            ctx->SetS32(29, ctx->GetS32(29) + 16);  // addiu r29, r29, 0x10
        }

        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr r31
        }
        return;
    }

    /// <summary>
    /// Returns 1 in r2 when float[r4] &lt; float[r5] and 0 otherwise, in the float table whose
    /// address is the word at 0x4928AC. Indices are scaled by 4, so r4 = 3 reads offset 12.
    /// </summary>
    public static void sub_00255B00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255B00, ctx, ram))
        { return; }

        {
            ctx->SetS32(2, 4784128);  // lui r2, 0x49
            ctx->SetS32(4, (int)(uint)ctx->GetU32(4) << 2);  // sll r4, r4, 2
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10412u));  // lw r3, 0x28ac(r2)
        }
        {
            ctx->SetS32(5, (int)(uint)ctx->GetU32(5) << 2);  // sll r5, r5, 2
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));  // addu r5, r5, r3
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));  // addu r4, r4, r3
        }
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));  // lwc1 f1, 0(r4)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lwc1 f0, 0(r5)
        }
        {
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);  // c.lt.s f1, f0
            bool branchTaken = (ctx->Cop1Condition);  // bc1t
            // r2 = 1 sits in the delay slot and runs first; the not-taken path clears it.
            ctx->SetS32(2, 1);  // addiu r2, r0, 1
            if (!branchTaken)
            {
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // daddu r2, zero, zero
                }
            }
        }

        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr r31
        }
        return;
    }

    /// <summary>
    /// Raises r29 by 16 and continues in sub_00255B48. That routine's -16 and +16 cancel, so the
    /// caller's stack pointer ends 16 higher.
    /// </summary>
    public static void sub_00255B40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255B40, ctx, ram))
        { return; }

        {
            ctx->SetS32(29, ctx->GetS32(29) + 16);  // addiu r29, r29, 0x10
        }

        sub_00255B48(ctx, ram);  // j 0x00255b48
        return;
    }

    /// <summary>
    /// Calls sub_003C0540 with the word at 0x510600 in r4 when that word is nonzero, and returns
    /// without a call otherwise.
    /// </summary>
    public static void sub_00255B48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255B48, ctx, ram))
        { return; }

        {
            ctx->SetS32(29, ctx->GetS32(29) + -16);  // addiu r29, r29, -0x10
            ctx->SetS32(2, 5308416);  // lui r2, 0x51
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31));  // sd r31, 0(r29)
            ctx->SetS32(4, ctx->GetS32(2) + 1536);  // addiu r4, r2, 0x600
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1536u));  // lw r3, 0x600(r2)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));  // lw r5, 4(r4)
        }

        {
            // sltu compares unsigned, so addresses at or above 0x80000000 count as large.
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0);  // sltu r2, r3, r5
            if (ctx->GetU64(2) == ctx->GetU64(0))  // beqz r2
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));  // lw r4, 0(r4)
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu r3, r3, 4
                while (true)
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0);  // sltu r2, r3, r5
                    if (ctx->GetU64(2) == ctx->GetU64(0))  // beqz r2
                    { break; }
                    ctx->SetS32(3, ctx->GetS32(3) + 4);  // addiu r3, r3, 4
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));  // lw r4, 0(r4)
            }
        }

        {
            bool branchTaken = (ctx->GetU64(4) == ctx->GetU64(0));  // beqz r4
            // r31 is reloaded in the delay slot before the call decision, and again after the call
            // because jal overwrote it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld r31, 0(r29)
            if (!branchTaken)
            {
                ctx->SetU64(31, (ulong)2448284ul);
                sub_003C0540(ctx, ram);  // jal 0x003c0540
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld r31, 0(r29)
            }
        }

        {
            ctx->SetS32(29, ctx->GetS32(29) + 16);  // addiu r29, r29, 0x10
        }

        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr r31
        }
        return;
    }

    /// <summary>
    /// Walks the two 88-byte entries at 0x510618 from last to first. For each it calls the function
    /// at +0xc of the table its +0x54 word points to, with r4 = entry + the signed halfword at +8
    /// of that table and r5 = 0.
    /// </summary>
    public static void sub_00255BA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255BA8, ctx, ram))
        { return; }

        {
            ctx->SetS32(29, ctx->GetS32(29) + -48);  // addiu r29, r29, -0x30
        }

        {
            ctx->SetS32(2, 5308416);  // lui r2, 0x51
            // r16 and r17 are saved as full 128-bit values because the loop overwrites them.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));  // sq r16, 0x20(r29)
            ctx->SetS32(2, ctx->GetS32(2) + 1560);  // addiu r2, r2, 0x618
        }

        {
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));  // sq r17, 0x10(r29)
            bool branchTaken = (ctx->GetU64(2) == ctx->GetU64(0));  // beqz r2
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31));  // sd r31, 0(r29)
            if (!branchTaken)
            {
                // r16 starts one past the end (base + 176 = base + 2 * 88); the first step back
                // lands on base + 88.
                ctx->SetS32(16, ctx->GetS32(2) + 176);  // addiu r16, r2, 0xb0
                bool isEmpty = (ctx->GetU64(16) == ctx->GetU64(2));  // beq r16, r2
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));  // addu r17, zero, r2
                if (!isEmpty)
                {
                    ctx->SetS32(16, ctx->GetS32(16) + -88);  // addiu r16, r16, -0x58
                    bool hasMore;
                    do
                    {
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // addu r5, zero, zero
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));  // lw r2, 0x54(r16)
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));  // lh r4, 8(r2)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));  // lw r3, 0xc(r2)
                        }

                        {
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, (ulong)2448368ul);
                            // The halfword is sign-extended, so a negative value points before the
                            // entry.
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));  // addu r4, r16, r4
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);  // jalr r3
                        }

                        {
                            // hasMore is compared before the delay-slot decrement, so the entry at
                            // the base is still processed and the loop stops after it.
                            hasMore = (!(ctx->GetU64(16) == ctx->GetU64(17)));  // bne r16, r17
                            ctx->SetS32(16, ctx->GetS32(16) + -88);  // addiu r16, r16, -0x58
                        }
                    } while (hasMore);
                }
            }
        }

        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq r16, 0x20(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq r17, 0x10(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld r31, 0(r29)
        }

        {
            ctx->SetS32(29, ctx->GetS32(29) + 48);  // addiu r29, r29, 0x30
        }

        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr r31
        }
        return;
    }

    /// <summary>
    /// Raises r29 by 48 and continues in sub_00255C18. That routine's -64 and +64 cancel, so the
    /// caller's stack pointer ends 48 higher.
    /// </summary>
    public static void sub_00255C10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255C10, ctx, ram))
        { return; }

        {
            ctx->SetS32(29, ctx->GetS32(29) + 48);  // addiu r29, r29, 0x30
        }

        sub_00255C18(ctx, ram);  // j 0x00255c18
        return;
    }

    /// <summary>
    /// Returns what sub_001E36E8 returned. When that is nonzero, it first adjusts a 16-bit value
    /// through sub_00215868/sub_00215D90 on r4+0x84 with r5 = 25. It then calls sub_001C0AD8 for
    /// each 108-byte element between the pointers at r4+0x110 and r4+0x114.
    /// </summary>
    public static void sub_00255C18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255C18, ctx, ram))
        { return; }

        {
            ctx->SetS32(29, ctx->GetS32(29) + -64);  // addiu r29, r29, -0x40
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));  // sq r17, 0x20(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));  // sq r18, 0x10(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));  // sq r16, 0x30(r29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31));  // sd r31, 0(r29)
        }
        {
            ctx->SetU64(31, (ulong)2448436ul);
            // r17 keeps the incoming r4 across the calls; r16, r17 and r18 are saved first so they
            // survive them.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // addu r17, zero, r4
            sub_001E36E8(ctx, ram);  // jal 0x001e36e8
        }
        {
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));  // addu r18, zero, r2
            bool branchTaken = (ctx->GetU64(18) == ctx->GetU64(0));  // beqz r18
            ctx->SetS32(16, ctx->GetS32(17) + 132);  // addiu r16, r17, 0x84
            if (!branchTaken)
            {
                {
                    ctx->SetS32(5, 25);  // addiu r5, r0, 0x19
                    ctx->SetU64(31, (ulong)2448460ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu r4, r16, zero
                    sub_00215868(ctx, ram);  // jal 0x00215868
                }

                {
                    // r2 is the pointer returned by sub_00215868. A zero halfword there skips both
                    // further calls.
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));  // lh r3, 0(r2)
                    bool isZero = (ctx->GetU64(3) == ctx->GetU64(0));  // beqz r3
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu r4, r16, zero
                    if (!isZero)
                    {
                        {
                            ctx->SetU64(31, (ulong)2448480ul);
                            ctx->SetS32(5, 25);  // addiu r5, r0, 0x19
                            sub_00215868(ctx, ram);  // jal 0x00215868
                            // The halfword is read again, unsigned, from the pointer the second
                            // call returned.
                            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));  // lhu r6, 0(r2)
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu r4, r16, zero
                        }

                        {
                            ctx->SetS32(5, 25);  // addiu r5, r0, 0x19
                            // value - 1 is truncated to a signed 16-bit value: 1 gives 0, 0 gives
                            // -1, and 0x8000 gives 0x7FFF.
                            ctx->SetS32(6, ctx->GetS32(6) + -1);  // addiu r6, r6, -1
                            ctx->SetS32(6, (int)((uint)ctx->GetU32(6) << 16));  // sll r6, r6, 0x10
                            ctx->SetU64(31, (ulong)2448508ul);
                            ctx->SetS32(6, ctx->GetS32(6) >> 16);  // sra r6, r6, 0x10
                            sub_00215D90(ctx, ram);  // jal 0x00215d90
                        }
                    }
                }

                {
                    ctx->SetS32(3, ctx->GetS32(17) + 272);  // addiu r3, r17, 0x110
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 272u));  // lw r16, 0x110(r17)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));  // lw r2, 4(r3)
                }

                {
                    bool atEnd = (ctx->GetU64(16) == ctx->GetU64(2));  // beq r16, r2
                    // r17 now points at the begin field, so the end pointer at +4 is reread after
                    // every call.
                    ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));  // addu r17, zero, r3
                    if (!atEnd)
                    {
                        do
                        {
                            ctx->SetU64(31, (ulong)2448536ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu r4, r16, zero
                            sub_001C0AD8(ctx, ram);  // jal 0x001c0ad8
                            // The loop ends only when r16 lands exactly on the end pointer, so the
                            // span must be a multiple of 108 bytes.
                            ctx->SetS32(16, ctx->GetS32(16) + 108);  // addiu r16, r16, 0x6c
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));  // lw r2, 4(r17)
                        } while (!(ctx->GetU64(16) == ctx->GetU64(2)));  // bne r16, r2
                    }
                }
            }
        }

        {
            // r18, the result of sub_001E36E8, becomes the return value on both paths.
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));  // addu r2, zero, r18
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lq r16, 0x30(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq r17, 0x20(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq r18, 0x10(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld r31, 0(r29)
            ctx->SetS32(29, ctx->GetS32(29) + 64);  // addiu r29, r29, 0x40
        }

        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr r31
        }
        return;
    }

    /// <summary>
    /// Always returns 1. r7 gets the signed halfword at r4+0xc0 when the halfword at r6 is zero,
    /// and the one at r5+4 otherwise. When the pointer at 0x50A694 leads to words at +0 and +8 that
    /// are both nonzero, it calls sub_001EA458 with r4 = the word at 0x5108F0, r5 = 23, r6 = r8 =
    /// r9 = 0 and f12 = 0.0, leaving r7 unchanged.
    /// </summary>
    public static void sub_00255CC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255CC8, ctx, ram))
        { return; }

        {
            ctx->SetS32(29, ctx->GetS32(29) + -16);  // addiu r29, r29, -0x10
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31));  // sd r31, 0(r29)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));  // lh r2, 0(r6)
        }

        {
            if (ctx->GetU64(2) == ctx->GetU64(0))  // beqz r2
            {
                ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 192u));  // lh r7, 0xc0(r4)
            }
            else
            {
                ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));  // lh r7, 4(r5)
            }
        }

        {
            ctx->SetS32(2, 5308416);  // lui r2, 0x51
            // The 32-bit add wraps, so 0x510000 + 0xFFFFA694 = 0x50A694.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));  // lw r2, -0x596c(r2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));  // lw r3, 0(r2)
        }

        {
            bool branchTaken = (ctx->GetU64(3) == ctx->GetU64(0));  // beqz r3
            // r31 is restored in the delay slot, then again after the call because jal overwrote
            // it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld r31, 0(r29)
            if (!branchTaken)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));  // lw r2, 8(r2)
                // isZero must be read before the delay slot reloads r2 with 0x510000.
                bool isZero = (ctx->GetU64(2) == ctx->GetU64(0));  // beqz r2
                ctx->SetS32(2, 5308416);  // lui r2, 0x51
                if (!isZero)
                {
                    // All-zero bits in f12 make +0.0.
                    ctx->SetFpuBits(12, (uint)ctx->GetU32(0));  // mtc1 zero, f12
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 2288u));  // lw r4, 0x8f0(r2)
                    ctx->SetS32(5, 23);  // addiu r5, r0, 0x17
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // addu r6, zero, zero
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // addu r8, zero, zero
                    ctx->SetU64(31, (ulong)2448668ul);
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));  // addu r9, zero, zero
                    sub_001EA458(ctx, ram);  // jal 0x001ea458
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld r31, 0(r29)
                }
            }
        }

        {
            ctx->SetS32(2, 1);  // addiu r2, r0, 1
        }

        {
            ctx->SetS32(29, ctx->GetS32(29) + 16);  // addiu r29, r29, 0x10
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr r31
        }
        return;
    }
}
