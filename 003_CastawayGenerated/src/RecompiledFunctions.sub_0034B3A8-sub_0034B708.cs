using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>PS2 0x0034B3A8</summary>
    public static void sub_0034B3A8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // return through ra.
        if (RuntimeDispatcher.CheckEntry(0x34B3A8, ctx, ram)) return;
        // Returns 1 only when the halfword at +0x90 of the object pointed to by 0x514C00 is zero.
        // For the object pointed to by 0x514F00, its word at +0x2B0 must also not be 1, or its
        // word at +0x2CC must be zero. Otherwise it returns 0.
        ctx->SetS32(2, 0x510000);  // lui v0, 0x0051
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x4C00))));  // lw v1, 19456(v0)
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x90)));  // lhu a0, 144(v1)
        bool branch = !(ctx->GetU64(4) == ctx->GetU64(0));  // bne a0, zero
        // Runs on both paths, so a1 = 0 is the default result.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));  // addu a1, zero, zero (DELAY)
        if (!branch)
        {
            ctx->SetS32(3, 0x510000);  // lui v1, 0x0051
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x4F00))));  // lw v1, 20224(v1)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x2B0))));  // lw v0, 688(v1)
            // xori with 1 leaves zero only when the word was exactly 1.
            ctx->SetU64(2, (ctx->GetU64(2) ^ 1));  // xori v0, v0, 1
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, unchecked((int)1));  // addiu a1, zero, 1
            }
            else
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x2CC))));  // lw v0, 716(v1)
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, unchecked((int)1));  // addiu a1, zero, 1
                }
            }
        }
        ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));  // addu v0, a1, zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0034B3E8</summary>
    public static void sub_0034B3E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34B3E8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0034B3F0</summary>
    public static void sub_0034B3F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34B3F0, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0034B3F8</summary>
    public static void sub_0034B3F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34B3F8, ctx, ram)) return;
        ctx->SetS32(2, 0x510000);  // lui v0, 0x0051
        ctx->SetS32(29, (ctx->GetS32(29) - 16));  // addiu sp, sp, -16
        // Reads the global at 0x510000 - 0x5980 = 0x50A680. If it is zero the routine returns 0
        // without calling; otherwise sub_001E0E90 gets it in a0 and its v0 is returned.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) - 0x5980))));  // lw a0, -22912(v0)
        bool branch = ctx->GetU64(4) == ctx->GetU64(0);  // beq a0, zero
        // ra is saved before the call overwrites it, and reloaded after both paths.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sq ra, 0(sp)
        if (!branch)
        {
            ctx->SetU64(31, 0x34B414);  // jal 0x001E0E90 (return to 0034B414)
            sub_001E0E90(ctx, ram);
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));  // addu v0, zero, zero
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // lq ra, 0(sp)
        ctx->SetS32(29, (ctx->GetS32(29) + 0x10));  // addiu sp, sp, 16 (DELAY)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0034B430</summary>
    public static void sub_0034B430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34B430, ctx, ram)) return;
        ctx->SetS32(2, 0x510000);  // lui v0, 0x0051
        // The caller's a0 moves to a1 before a0 is replaced by the same global at 0x50A680. A zero
        // global returns 0 with no call.
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));  // addu a1, a0, zero
        ctx->SetS32(29, (ctx->GetS32(29) - 16));  // addiu sp, sp, -16
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) - 0x5980))));  // lw a0, -22912(v0)
        bool branch = ctx->GetU64(4) == ctx->GetU64(0);  // beq a0, zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sq ra, 0(sp)
        if (!branch)
        {
            ctx->SetU64(31, 0x34B450);  // jal 0x001E0E98 (return to 0034B450)
            sub_001E0E98(ctx, ram);
            ctx->SetS32(2, 0x1);  // addiu v0, zero, 1 (DELAY)
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));  // addu v0, zero, zero
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // lq ra, 0(sp)
        ctx->SetS32(29, (ctx->GetS32(29) + 0x10));  // addiu sp, sp, 16 (DELAY)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0034B468</summary>
    public static void sub_0034B468(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34B468, ctx, ram)) return;
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));  // addu v0, zero, zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0034B478</summary>
    public static void sub_0034B478(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34B478, ctx, ram)) return;
        // COP0 register 9 is sign-extended from 32 bits into v0.
        ctx->SetS32(2, unchecked((int)ctx->Cop0[9]));  // mfc0 v0, $9
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0034B488</summary>
    public static void sub_0034B488(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34B488, ctx, ram)) return;
        // a3 and a2 must take a1 and a0 before both are overwritten, shifting the caller's two
        // arguments into third and fourth place.
        ctx->SetU64(7, (ctx->GetU64(5) + ctx->GetU64(0)));  // addu a3, a1, zero
        // The 64-byte buffer at sp is passed to all three calls. ra is saved just past it, and the
        // buffer is gone once the frame is popped.
        ctx->SetS32(29, (ctx->GetS32(29) - 80));  // addiu sp, sp, -80
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));  // addu a2, a0, zero
        ctx->SetS32(5, 0x4E0000);  // lui a1, 0x004E
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));  // addu a0, sp, zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU64(31));  // sd ra, 64(sp)
        ctx->SetU64(31, 0x34B4A8);  // jal 0x003D6990 (return to 0034B4A8)
        // a1 = 0x4E0000 - 25248 = 0x4D9D60.
        ctx->SetS32(5, (ctx->GetS32(5) - 25248));  // addiu a1, a1, -25248 (DELAY)
        sub_003D6990(ctx, ram);
        ctx->SetS32(4, 0x590000);  // lui a0, 0x0059
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // addu a1, sp, zero
        ctx->SetU64(31, 0x34B4B8);  // jal 0x00411420 (return to 0034B4B8)
        // a0 = 0x590000 - 30144 = 0x588A40.
        ctx->SetS32(4, (ctx->GetS32(4) - 30144));  // addiu a0, a0, -30144 (DELAY)
        sub_00411420(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));  // addu a0, sp, zero
        ctx->SetU64(31, 0x34B4C4);  // jal 0x00412B08 (return to 0034B4C4)
        ctx->SetS32(5, unchecked((int)1));  // addiu a1, zero, 1 (DELAY)
        sub_00412B08(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40));  // ld ra, 64(sp)
        ctx->SetS32(29, (ctx->GetS32(29) + 0x50));  // addiu sp, sp, 80 (DELAY)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0034B4D0</summary>
    public static void sub_0034B4D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34B4D0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) - 48));  // addiu sp, sp, -48
        ctx->SetS32(2, 0x510000);  // lui v0, 0x0051
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));  // sq s1, 16(sp)
        ctx->SetS32(7, unchecked((int)1));  // addiu a3, zero, 1
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));  // addu s1, a0, zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));  // sq s0, 32(sp)
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));  // addu s0, a1, zero
        // Global at 0x510000 - 0x5954 = 0x50A6AC. sub_00251B28 gets it with a1 = s0, a2 = s1 and
        // a3 = 1.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) - 0x5954))));  // lw a0, -22868(v0)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sq ra, 0(sp)
        ctx->SetU64(31, 0x34B4FC);  // jal 0x00251B28 (return to 0034B4FC)
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));  // addu a2, s1, zero (DELAY)
        sub_00251B28(ctx, ram);
        // The test must capture v0 before the next instruction zeroes it. That zero is the return
        // value when sub_00251B28 reports nonzero.
        bool branch = !(ctx->GetU64(2) == ctx->GetU64(0));  // bne v0, zero
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));  // addu v0, zero, zero
        if (!branch)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));  // lw v0, 0(s0)
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));  // addu a1, zero, zero
            // Each indirect call reads a pair from the table whose pointer is the first word at
            // s0. The pair is a signed 16-bit offset added to s0 to form a0, and the target four
            // bytes after it (here 0xE0 and 0xE4).
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0xE0))));  // lh a0, 224(v0)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xE4))));  // lw v1, 228(v0)
            uint target1 = ctx->GetU32(3);
            ctx->SetU64(31, 0x34B51C);  // jalr v1 (return to 0034B51C)
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));  // addu a0, s0, a0 (DELAY)
            RuntimeDispatcher.CallIndirect(target1, ctx, ram);
            // The table pointer is reloaded after each call because v0, v1 and a3 are not kept
            // across calls. s0 and s1 survive calls, which is why the arguments were parked there
            // and the caller's values saved on entry.
            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));  // lw a3, 0(s0)
            ctx->SetS32(2, 0x490000);  // lui v0, 0x0049
            ctx->SetS32(3, 0x490000);  // lui v1, 0x0049
            // a1 and a2 come from the globals at 0x4924B8 and 0x4924C0 (0x490000 + 9400 and +
            // 9408).
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x24B8))));  // lw a1, 9400(v0)
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 0x78))));  // lh a0, 120(a3)
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x24C0))));  // lw a2, 9408(v1)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0x7C))));  // lw v0, 124(a3)
            uint target2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x34B540);  // jalr v0 (return to 0034B540)
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));  // addu a0, s0, a0 (DELAY)
            RuntimeDispatcher.CallIndirect(target2, ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));  // lw v1, 0(s0)
            ctx->SetS32(5, unchecked((int)1));  // addiu a1, zero, 1
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x148))));  // lh a0, 328(v1)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x14C))));  // lw v0, 332(v1)
            uint target3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x34B558);  // jalr v0 (return to 0034B558)
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));  // addu a0, s0, a0 (DELAY)
            RuntimeDispatcher.CallIndirect(target3, ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // addu a0, s1, zero
            ctx->SetU64(31, 0x34B564);  // jal 0x0032C050 (return to 0034B564)
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));  // addu a1, s0, zero (DELAY)
            sub_0032C050(ctx, ram);
            // Returns 1 only after all three indirect calls and sub_0032C050 have run.
            ctx->SetS32(2, unchecked((int)1));  // addiu v0, zero, 1
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));  // lq s0, 32(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));  // lq s1, 16(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // lq ra, 0(sp)
        ctx->SetS32(29, (ctx->GetS32(29) + 0x30));  // addiu sp, sp, 48 (DELAY)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0034B580</summary>
    public static void sub_0034B580(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34B580, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) - 16));  // addiu sp, sp, -16
        bool branch = ctx->GetU64(4) == ctx->GetU64(0);  // beq a0, zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sq ra, 0(sp)
        // Set only when entry 0x34B5D4 runs and sub_0032BD70 returns nonzero. Every other path
        // returns 0, including a null a0 and entry 0x34B5EC.
        bool returnOne = false;
        if (!branch)
        {
            ctx->SetS32(2, (ctx->GetS32(4) + 0x1C));  // addiu v0, a0, 28
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));  // addu a1, v0, zero
            // v0 is a0 + 0x1C here, so this reads the word at a0 + 0x38. A zero there returns 0.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x1C))));  // lw v0, 28(v0)
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetZ32(2, unchecked((uint)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0x12))));  // lhu v0, 18(v0)
                ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)0xFFFFFFFF)));  // addiu v0, v0, -1
                // The sll/sra pair sign-extends the low 16 bits of (halfword - 1): 0x8001 becomes
                // 0x8000 and then -32768, which also fails the range test.
                ctx->SetS32(2, unchecked((int)((uint)(ctx->GetS32(2)) << 16)));  // sll v0, v0, 16
                ctx->SetS32(4, (ctx->GetS32(2) >> 16));  // sra a0, v0, 16
                // sltiu compares unsigned. A halfword of 0 gives index -1, which as an unsigned
                // 64-bit value is never below 34, so it returns 0. Only halfwords 1..34 select
                // entries 0..33.
                ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 0x22 ? 1 : 0)));  // sltiu v1, a0, 34
                branch = ctx->GetU64(3) == ctx->GetU64(0);  // beq v1, zero
                ctx->SetS32(2, 0x4E0000);  // lui v0, 0x004E
                if (!branch)
                {
                    ctx->SetS32(3, unchecked((int)((uint)(ctx->GetS32(4)) << 2)));  // sll v1, a0, 2
                    // Table base is 0x4E0000 - 16592 = 0x4DBF30. Index 5 reads its entry at
                    // 0x4DBF30 + 20.
                    ctx->SetS32(2, (ctx->GetS32(2) - 16592));  // addiu v0, v0, -16592
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));  // addu v1, v1, v0
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));  // lw a0, 0(v1)
                    uint target = ctx->GetU32(4);
                    // Only the two labels inside this routine are handled inline. Any other entry
                    // leaves through the dispatcher with this 16-byte frame still allocated and ra
                    // saved at sp.
                    if (target != 0x34B5D4 && target != 0x34B5EC)
                    {
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram); return;    // jr a0
                    }
                    if (target == 0x34B5D4)
                    {
                        // Reloads the word at a0 + 0x38 through a1 (a0 + 0x1C) because v0 now
                        // holds the table address. It then passes that word's own +0x1C field on.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x1C))));  // lw v0, 28(a1)
                        ctx->SetU64(31, 0x34B5E0);  // jal 0x0032BD70 (return to 0034B5E0)
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x1C))));  // lw a0, 28(v0) (DELAY)
                        sub_0032BD70(ctx, ram);
                        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));  // addu v1, v0, zero
                        returnOne = !(ctx->GetU64(3) == ctx->GetU64(0));  // bne v1, zero
                        ctx->SetS32(2, unchecked((int)1));  // addiu v0, zero, 1
                    }
                }
            }
        }
        if (!returnOne)
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));  // addu v0, zero, zero
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // lq ra, 0(sp)
        ctx->SetS32(29, (ctx->GetS32(29) + 0x10));  // addiu sp, sp, 16 (DELAY)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0034B600</summary>
    public static void sub_0034B600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34B600, ctx, ram)) return;
        // Adds 64 to sp and falls into sub_0034B608 with no return of its own. After that routine
        // pops 96 bytes, sp ends 64 above its value on entry here.
        ctx->SetS32(29, (ctx->GetS32(29) + 0x40));  // addiu sp, sp, 64
        sub_0034B608(ctx, ram);
    }

    /// <summary>PS2 0x0034B608</summary>
    public static void sub_0034B608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34B608, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) - 96));  // addiu sp, sp, -96
        ctx->SetU64(2, (ctx->GetU64(0) | 0x8000));  // ori v0, zero, 0x8000
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(16));  // sq s0, 80(sp)
        ctx->SetS32(3, unchecked((int)1));  // addiu v1, zero, 1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(17));  // sq s1, 64(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(19));  // sq s3, 32(sp)
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));  // addu s1, a1, zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));  // sq ra, 16(sp)
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));  // addu s3, a0, zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(18));  // sq s2, 48(sp)
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // addu a0, s1, zero
        ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19)))));  // lw s2, 0(s3)
        // ori equals sp + 4 only while bit 2 of sp is clear.
        ctx->SetU64(5, (ctx->GetU64(29) | 0x4));  // ori a1, sp, 4
        // The flag at sp + 4 starts at 1. sub_001B7058 gets its address, and sub_001DEF68 runs
        // only if the flag is still nonzero afterwards.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4, ctx->GetU32(3));  // sw v1, 4(sp)
        ctx->SetU64(31, 0x34B648);  // jal 0x001B7058 (return to 0034B648)
        // s0 = s2 + 0x8000: the entry count lives 32768 bytes past the table base held in s2.
        ctx->SetS32(16, (ctx->GetS32(18) + ctx->GetS32(2)));  // addu s0, s2, v0 (DELAY)
        sub_001B7058(ctx, ram);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x4))));  // lw v0, 4(sp)
        bool branch = ctx->GetU64(2) == ctx->GetU64(0);  // beq v0, zero
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // addu a0, s1, zero
        if (!branch)
        {
            ctx->SetU64(31, 0x34B65C);  // jal 0x001DEF68 (return to 0034B65C)
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // addu a0, s1, zero (DELAY)
            sub_001DEF68(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // addu a0, s1, zero
        }
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // addu a1, sp, zero
        ctx->SetU64(31, 0x34B66C);  // jal 0x001B71B8 (return to 0034B66C)
        ctx->SetS32(6, unchecked((int)1));  // addiu a2, zero, 1 (DELAY)
        sub_001B71B8(ctx, ram);
        // The count is reset before filling. Entry n goes to s2 + n*8 (n = 3 gives s2 + 24), and
        // 0x8000 / 8 = 4096 entries fit before the count.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));  // sw zero, 0(s0)
        // A zero halfword at sp + 0 ends the list. Each nonzero one is stored at +0 of a new
        // entry, paired with the record found for the key read into sp + 2.
        ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29)))));  // lh v0, 0(sp)
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // s0 must be restored on both exits. The other saved registers are restored below for
            // both.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));  // lq s0, 80(sp)
        }
        else
        {
            ctx->SetS32(5, (ctx->GetS32(29) + 2));  // addiu a1, sp, 2
            do
            {
                ctx->SetS32(6, unchecked((int)1));  // addiu a2, zero, 1
                ctx->SetU64(31, 0x34B68C);  // jal 0x001B71B8 (return to 0034B68C)
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // addu a0, s1, zero (DELAY)
                sub_001B71B8(ctx, ram);
                ctx->SetZ32(5, unchecked((uint)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 0x2))));  // lhu a1, 2(sp)
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));  // addu a0, s3, zero
                ctx->SetS32(5, unchecked((int)((uint)(ctx->GetS32(5)) << 16)));  // sll a1, a1, 16
                ctx->SetU64(31, 0x34B6A0);  // jal 0x0034B708 (return to 0034B6A0)
                ctx->SetS32(5, (ctx->GetS32(5) >> 16));  // sra a1, a1, 16 (DELAY)
                sub_0034B708(ctx, ram);
                // The count is re-read from memory because v1 does not survive the call.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));  // lw v1, 0(s0)
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // addu a0, s1, zero
                // Read only after the call because sub_0034B708 overwrites a3.
                ctx->SetZ32(7, unchecked((uint)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29)))));  // lhu a3, 0(sp)
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));  // addu a1, sp, zero
                ctx->SetS32(3, unchecked((int)((uint)(ctx->GetS32(3)) << 3)));  // sll v1, v1, 3
                ctx->SetS32(6, unchecked((int)1));  // addiu a2, zero, 1
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(18)));  // addu v1, v1, s2
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));  // sw v0, 4(v1)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));  // lw v0, 0(s0)
                ctx->SetS32(2, unchecked((int)((uint)(ctx->GetS32(2)) << 3)));  // sll v0, v0, 3
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(18)));  // addu v0, v0, s2
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(7)));  // sh a3, 0(v0)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));  // lw v1, 0(s0)
                ctx->SetS32(3, (ctx->GetS32(3) + 0x1));  // addiu v1, v1, 1
                ctx->SetU64(31, 0x34B6E0);  // jal 0x001B71B8 (return to 0034B6E0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));  // sw v1, 0(s0) (DELAY)
                sub_001B71B8(ctx, ram);
                ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29)))));  // lh v0, 0(sp)
                branch = !(ctx->GetU64(2) == ctx->GetU64(0));  // bne v0, zero
                // a1 is reset to sp + 2 on each pass because the callees may change it.
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 0x2)));  // addiu a1, sp, 2
            } while (branch);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));  // lq s0, 80(sp)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));  // lq s1, 64(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));  // lq s2, 48(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));  // lq s3, 32(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));  // lq ra, 16(sp)
        ctx->SetS32(29, (ctx->GetS32(29) + 0x60));  // addiu sp, sp, 96 (DELAY)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0034B708</summary>
    public static void sub_0034B708(CpuContext* ctx, byte* ram)
    {
        // Looks up a 28-byte record by 16-bit key. With base = word at a0, the count sits at base
        // + 0x16004 and records start at base + 0x8004, leaving 0xE000 bytes, room for 2048
        // records. Returns the first match's address or 0.
        if (RuntimeDispatcher.CheckEntry(0x34B708, ctx, ram)) return;
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)))));  // lw a2, 0(a0)
        ctx->SetS32(2, 0x10000);  // lui v0, 0x0001
        ctx->SetU64(2, (ctx->GetU64(2) | 0x6004));  // ori v0, v0, 24580
        ctx->SetS32(5, unchecked((int)((uint)(ctx->GetS32(5)) << 16)));  // sll a1, a1, 16
        ctx->SetS32(7, (ctx->GetS32(6) + ctx->GetS32(2)));  // addu a3, a2, v0
        ctx->SetS32(5, (ctx->GetS32(5) >> 16));  // sra a1, a1, 16
        // ori zero-extends its immediate, so t0 is a2 + 0x8004 (32772). An addiu with the same
        // bits would sign-extend and land 0x7FFC below a2 instead.
        ctx->SetU64(2, (ctx->GetU64(0) | 0x8004));  // ori v0, zero, 0x8004
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));  // lw v1, 0(a3)
        ctx->SetS32(8, (ctx->GetS32(6) + ctx->GetS32(2)));  // addu t0, a2, v0
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));  // addu a0, zero, zero
        // The count is signed: zero or negative returns 0 without reading any record.
        bool branch = ctx->GetS64(3) <= 0;  // blez v1
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));  // addu a2, zero, zero
        if (!branch)
        {
            ctx->SetS32(3, unchecked((int)ctx->GetU32(8)));  // addu v1, t0, zero
            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0xC))));  // lh v0, 12(v1)
            // Keys compare as sign-extended 64-bit values, so a stored 0xFFFF matches a requested
            // -1. Record 0 is tested before the loop starts.
            if (ctx->GetU64(2) == ctx->GetU64(5))
            {
                ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));  // addu a2, v1, zero
            }
            else
            {
                // The count is re-read from memory on every pass, so the scan bound is whatever is
                // stored when each test runs.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));  // lw v0, 0(a3)
                while (true)
                {
                    ctx->SetS32(4, (ctx->GetS32(4) + 0x1));  // addiu a0, a0, 1
                    ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)));  // slt v0, a0, v0
                    bool done = ctx->GetU64(2) == ctx->GetU64(0);  // beq v0, zero
                    ctx->SetS32(2, 0x1C);  // addiu v0, zero, 28
                    if (done)
                    {
                        break;
                    }
                    // Record i lies at t0 + i*28. For i = 2 its key halfword is read at t0 + 56 +
                    // 12 = t0 + 68. The product's halves also go to LO and HI.
                    long mulLo = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)mulLo; ctx->HI = (ulong)(int)(mulLo >> 32); ctx->SetS32(3, unchecked((int)mulLo));  // mul v1, a0, v0
                    ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(8)));  // addu v0, v1, t0
                    ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0xC))));  // lh v1, 12(v0)
                    if (ctx->GetU64(3) == ctx->GetU64(5))
                    {
                        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));  // addu a2, v0, zero
                        break;
                    }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));  // lw v0, 0(a3)
                }
            }
        }
        ctx->SetU64(2, (ctx->GetU64(6) + ctx->GetU64(0)));  // addu v0, a2, zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
