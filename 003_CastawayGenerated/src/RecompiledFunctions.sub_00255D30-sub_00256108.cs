using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_00255D30 (0x00255d30)
    public static void sub_00255D30(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry address, the body is skipped, so no register or
        // stack slot changes.
        if (RuntimeDispatcher.CheckEntry(0x00255d30, ctx, ram)) return;
        // DADDIU sp, sp, -80
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // SD ra, 64(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // SD s0, 48(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // SLL v1, a3, 16
        ctx->SetS32(16, ctx->GetS32(7) << 16);
        // SD s1, 32(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // DADDU s1, a2, $zero
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // SD s2, 16(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // DADDU s0, a0, $zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // SD ra, 0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // DADDU s2, a1, $zero
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // SRA v1, v1, 16
        ctx->SetS32(16, ctx->GetS32(16) >> 16);
        // LWU a0, 180(s0)
        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180));
        // JAL 0x00255588 [sub_00255588]
        ctx->SetU64(31, 2448744uL);
        // LH a1, 192(s0)
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 192));
        sub_00255588(ctx, ram);
        // LW v0, 236(s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 236));
        // DADDU a2, s1, $zero
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        // DADDU a3, v1, $zero
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        // DADDU a0, s0, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // JAL 0x001c25d8 [sub_001C25D8]
        ctx->SetU64(31, 2448768uL);
        // LW a1, 12(v0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        // The fourth argument here is the incoming a3 cut to its low 16 bits and sign-extended, so
        // 0x0001FFFF arrives as -1. A zero result ends the function with v0 = 0.
        sub_001C25D8(ctx, ram);
        // BEQ v0, $zero, 0x00255e10
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // LW v1, 80(s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        }
        else
        {
            // BEQ $zero, $zero, 0x00255e38
            int bval = 1;
            // DADDU v0, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (bval > 0)
            {
                // bval is always 1, so this jump is always taken. v0 is cleared first as the
                // branch's delay-slot instruction.
                goto L0;
            }
        }

        // LH a0, 112(v1)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
        // LW v0, 116(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
        // DADDU at, v0, $zero
        uint temp_at = ctx->GetU32(2);
        // JAL 0x0e9b2000 [DYNAMIC]
        ctx->SetU64(31, 2448800uL);
        // DADDU a0, s0, a0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        // The halfword at 112 of the object found at offset 80 is added to the first argument
        // before the call, and the word at 116 is the call target. Offset and target are read as a
        // pair from the same object.
        RuntimeDispatcher.CallIndirect(temp_at, ctx, ram);
        // LHU v1, 192(s2)
        ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 192));
        // SH v1, 4(v0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4, (ushort)ctx->GetU32(3));
        // ADDIU v0, $zero, 1  [branch-likely slot]
        ctx->SetS32(2, 1);
// Both exits meet here. v0 is 0 when sub_001C25D8 returned 0. It is 1 after the halfword at offset
// 192 of the second argument has been copied to offset 4 of the pointer the indirect call
// returned.
L0:
        // LD ra, 64(sp)  [QWC reload]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // LD s0, 48(sp)  [QWC reload]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // LD s1, 32(sp)  [QWC reload]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // LD s2, 16(sp)  [QWC reload]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // LD ra, 0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // DADDIU sp, sp, 80
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // JR ra  (via RuntimeDispatcher)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00255DC8 (0x00255dc8)
    public static void sub_00255DC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255dc8, ctx, ram)) return;
        // DADDIU sp, sp, -80
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // SLL a2, a2, 16
        ctx->SetS32(6, ctx->GetS32(6) << 16);
        // SD ra, 64(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // SD s0, 48(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // DADDU s0, a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // SD s1, 32(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // DADDU s1, a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // SD s2, 16(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // SRA v1, a2, 16
        ctx->SetS32(18, ctx->GetS32(6) >> 16);
        // SD ra, 0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // DADDU s2, v1, $zero
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        // DADDU a1, a3, $zero
        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
        // LW v1, 0(s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // LH a0, 72(v1)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
        // LW v0, 76(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
        // DADDU at, v0, $zero
        uint temp_at = ctx->GetU32(2);
        // JAL 0x0e9b2000 [DYNAMIC]
        ctx->SetU64(31, 2448908uL);
        // DADDU a0, s0, a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // The object is the one whose address is the first word of a1. Its halfword at 72 adjusts
        // a1 and its word at 76 is the target. A zero result returns 0 without the second call.
        RuntimeDispatcher.CallIndirect(temp_at, ctx, ram);
        // BEQ v0, $zero, 0x00255e58
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // LW v1, 80(s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
        }
        else
        {
            // BEQ $zero, $zero, 0x00255e60
            int bval = 1;
            // DADDU v0, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (bval > 0)
            {
                goto L0;
            }
        }

        // DADDU a3, v0, $zero
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        // DADDU a1, s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // DADDU a2, s2, $zero
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // LH a0, 80(v1)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80));
        // DADDU a4, s3, $zero
        ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
        // LW v0, 84(v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84));
        // DADDU at, v0, $zero
        uint temp_at2 = ctx->GetU32(2);
        // JAL 0x0e9b2000 [DYNAMIC]
        ctx->SetU64(31, 2448956uL);
        // DADDU a0, s1, a0
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // The first call's result goes in as a3, and a2 is the incoming a2 cut to 16 bits and
        // sign-extended. Whatever this call leaves in v0 is the function's result.
        RuntimeDispatcher.CallIndirect(temp_at2, ctx, ram);
L0:
        // LD ra, 64(sp)  [QWC reload]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // LD s0, 48(sp)  [QWC reload]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // LD s1, 32(sp)  [QWC reload]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // LD s2, 16(sp)  [QWC reload]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // LD ra, 0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // DADDIU sp, sp, 80
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // JR ra  (via RuntimeDispatcher)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00255E60 (0x00255e60)
    public static void sub_00255E60(CpuContext* ctx, byte* ram)
    {
        // Maps the low byte of a1 to a type and offset pair. Higher bits are ignored, so 0x105 is
        // handled as 5.
        if (RuntimeDispatcher.CheckEntry(0x00255e60, ctx, ram)) return;
        // ANDI v1, a1, 255
        ctx->SetU64(3, ctx->GetU64(5) & 255UL);
        // BNE v1, $zero, 0x00255e78
        bool bcond = !(ctx->GetU64(3) == ctx->GetU64(0));
        // ADDIU v0, $zero, 1  [branch-likely slot]
        ctx->SetS32(2, 1);
        // A code of 0 stores type 3 with offset 11.
        if (!bcond)
        {
            // ADDIU v0, $zero, 3  [branch-likely slot]
            ctx->SetS32(2, 3);
            // BEQ $zero, $zero, 0x00255eb0
            int bval = 1;
            // ADDIU v1, $zero, 11  [branch-likely slot]
            ctx->SetS32(3, 11);
            if (bval > 0)
            {
                goto L2;
            }
        }

        // BNE v1, v0, 0x00255ec0
        bool bcond2 = !(ctx->GetU64(3) == ctx->GetU64(2));
        // ADDIU a0, v1, -2
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        // A code of 1 stores type 10 and returns here without reaching the range tests.
        if (!bcond2)
        {
            // ADDIU v0, $zero, 10
            ctx->SetS32(2, 10);
            // SH v0, 0(a2)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(2));
            // SH a0, 0(a3)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(7), (ushort)ctx->GetU32(4));
            // JR ra  (via RuntimeDispatcher)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // ANDI v0, a0, 255
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        // SLTIU v0, v0, 8
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
        // BNE v0, $zero, 0x00255eb8
        bool bcond2b = !(ctx->GetU64(2) == ctx->GetU64(0));
        // ADDIU v0, $zero, 8
        ctx->SetS32(2, 8);
        // Subtracting 2 and masking to a byte lets one unsigned compare test both bounds. Codes 2
        // to 9 give 0 to 7 and fall through to type 8. Any other code either wraps or lands at 8
        // or more, and moves on to L1. Code 5 stores type 8 with offset 3.
        if (!bcond2b)
        {
            // BEQ $zero, $zero, 0x00255f10
            goto L1;
        }

// Shared exit for the range cases: v0 holds the type and a0 holds the code minus its range base.
// Both are stored as 16-bit halfwords through the pointers in a2 and a3, so both must point at
// writable halfwords.
L0:
        // SH v0, 0(a2)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(2));
        // SH a0, 0(a3)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(7), (ushort)ctx->GetU32(4));
        // JR ra  (via RuntimeDispatcher)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
// Same single-compare range test with base 10: codes 10 to 17 store type 25 and offset code minus
// 10, so code 12 gives (25, 2).
L1:
        // ADDIU a0, v1, -10
        ctx->SetS32(4, ctx->GetS32(3) + -10);
        // ANDI v0, a0, 255
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        // SLTIU v0, v0, 8
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
        // BEQ v0, $zero, 0x00255f30
        bool bcond2c = !(ctx->GetU64(2) == ctx->GetU64(0));
        // ADDIU v0, $zero, 25
        ctx->SetS32(2, 25);
        if (bcond2c)
        {
            goto L0;
        }

        // ADDIU a0, v1, -18
        ctx->SetS32(4, ctx->GetS32(3) + -18);
        // ANDI v0, a0, 255
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        // SLTIU v0, v0, 8
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
        // BEQ v0, $zero, 0x00255f38
        bool bcond2d = !(ctx->GetU64(2) == ctx->GetU64(0));
        // ADDIU v0, $zero, 9
        ctx->SetS32(2, 9);
        // Codes 18 to 25 store type 9 and offset code minus 18, so code 20 gives (9, 2).
        if (bcond2d)
        {
            goto L0;
        }

        // ADDIU v0, $zero, 7
        ctx->SetS32(2, 7);
        // ADDIU v1, v1, -126
        ctx->SetS32(3, ctx->GetS32(3) + -126);
// Every other nonzero code reaches here with type 7 and offset code minus 126. Code 130 gives (7,
// 4), and code 26 gives -100, written as the halfword 0xFF9C.
L2:
        // SH v0, 0(a2)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(2));
        // SH v1, 0(a3)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(7), (ushort)ctx->GetU32(3));
        // JR ra  (via RuntimeDispatcher)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00255EF0 (0x00255ef0)
    public static void sub_00255EF0(CpuContext* ctx, byte* ram)
    {
        // Returns 1 in v0 and writes nothing else.
        if (RuntimeDispatcher.CheckEntry(0x00255ef0, ctx, ram)) return;
        // ADDIU v0, $zero, 1
        ctx->SetS32(2, 1);
        // JR ra  (via RuntimeDispatcher)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00255EF8 (0x00255ef8)
    public static void sub_00255EF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255ef8, ctx, ram)) return;
        // ADDIU v0, a0, 9968
        ctx->SetS32(2, ctx->GetS32(2) + 9968);
        // J 0x00255f00 [sub_00255F00]
        sub_00255F00(ctx, ram);
        // Tail jump: sub_00255F00 performs the return to this function's caller, so nothing may
        // run after it.
        return;
    }

    // Function: sub_00255F00 (0x00255f00)
    public static void sub_00255F00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00255f00, ctx, ram)) return;
        // DADDIU sp, sp, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // LUI a0, 81
        ctx->SetS32(4, 81 << 16);
        // SD ra, 0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // JAL 0x0032b270 [sub_0032B270]
        ctx->SetU64(31, 2449172uL);
        // ADDIU a0, a0, 19760
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        // a0 is 81 << 16 plus 19760, that is 0x00514D30.
        sub_0032B270(ctx, ram);
        // LUI v0, 81
        ctx->SetS32(2, 81 << 16);
        // LW a0, 19584(v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19584));
        // BEQ a0, $zero, 0x00255f40
        bool bcond = ctx->GetU64(4) == ctx->GetU64(0);
        // LD ra, 0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // sub_0030C698 runs only when the word at 0x00514C80 (81 << 16 plus 19584) is nonzero, and
        // it receives that word in a0.
        if (!bcond)
        {
            // JAL 0x0030c698 [sub_0030C698]
            ctx->SetU64(31, 2449196uL);
            // The call overwrites ra, so ra is reloaded from the stack again afterwards. The
            // earlier reload serves only the path that skips the call.
            sub_0030C698(ctx, ram);
            // LD ra, 0(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }

        // DADDIU sp, sp, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // JR ra  (via RuntimeDispatcher)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00255F38 (0x00255f38)
    public static void sub_00255F38(CpuContext* ctx, byte* ram)
    {
        // Looks a key up in a chained table selected by the low byte of a1. A matching entry is
        // moved to the front of its chain and passed to sub_002215D0. v0 is 0 when a1 is 0 or
        // nothing matches.
        if (RuntimeDispatcher.CheckEntry(0x00255f38, ctx, ram)) return;
        // DADDIU sp, sp, -128
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // SD s3, 32(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        // SD ra, 112(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        // DADDU s3, a0, $zero
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        // SD s4, 96(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // SD s2, 80(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        // SD s1, 64(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        // SD s0, 48(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        // BNE a1, $zero, 0x00255f80
        bool bcond = !(ctx->GetU64(5) == ctx->GetU64(0));
        // SD ra, 16(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // A zero key returns 0 before the table is read.
        if (!bcond)
        {
            // BEQ $zero, $zero, 0x00256128
            int bval = 1;
            // DADDU v0, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (bval > 0)
            {
                goto L2;
            }
        }

        // LUI a0, 81
        ctx->SetS32(4, 81 << 16);
        // ANDI v1, a1, 255
        ctx->SetU64(3, ctx->GetU64(5) & 255UL);
        // LW v0, -31596(a0)
        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294935700));
        // SLL v1, v1, 2
        ctx->SetS32(3, ctx->GetS32(3) << 2);
        // SW a1, 0(sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU64(5));
        // DADDU s0, sp, $zero
        ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
        // ADDIU v0, v0, 84
        ctx->SetS32(2, ctx->GetS32(2) + 84);
        // DADDU s2, $zero, $zero
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        // ADDU v0, v0, v1
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // LW s1, 0(v0)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // BEQ $zero, $zero, 0x00255fb8
        int bval1 = 1;
        // DADDU s4, v0, $zero
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // The bucket is the word at table base plus 84 plus four times the key's low byte, so low
        // byte 3 selects base plus 96. The unconditional jump enters the loop at its test, so an
        // empty bucket returns 0 without any call.
        if (bval1 > 0)
        {
            goto L1;
        }

// Chains are linked through the word at offset 212 of each entry.
L0:
        // LW s1, 212(s1)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212));
L1:
        // BEQ s1, $zero, 0x00256120
        bool bcond2 = ctx->GetU64(17) == ctx->GetU64(0);
        // DADDU v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (bcond2)
        {
            goto L2;
        }

        // LW s0, 0(s0)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        // JAL 0x001d9e90 [sub_001D9E90]
        ctx->SetU64(31, 2449320uL);
        // DADDU a0, s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Each entry is passed to sub_001D9E90, and the result is compared with the key word
        // stored at sp, which is reloaded on every pass.
        sub_001D9E90(ctx, ram);
        // BEQ s0, v0, 0x00256048
        if (!(ctx->GetU64(16) == ctx->GetU64(2)))
        {
            // DADDU s2, s1, $zero
            ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
            // The current entry is kept as the previous one so that a later match can be unlinked
            // from its chain.
            goto L0;
        }

        // BEQ s2, $zero, 0x00256090
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
        {
            // LW v0, 212(s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212));
            // SW v0, 212(s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 212, (uint)ctx->GetU64(2));
            // LW v1, 0(s4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // SW v1, 212(s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212, (uint)ctx->GetU64(3));
            // SW s1, 0(s4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (uint)ctx->GetU64(17));
        }

        // BEQ s1, $zero, 0x00256120
        bool bcond3 = ctx->GetU64(17) == ctx->GetU64(0);
        // DADDU a1, s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // A matching entry that was not already first has been unlinked and placed at the head of
        // its bucket. The next lookup for the same key then ends on the first entry.
        if (!bcond3)
        {
            // LW a0, 180(s3)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 180));
            // JAL 0x002215d0 [sub_002215D0]
            ctx->SetU64(31, 2449376uL);
            // DADDU a2, $zero, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_002215D0 receives the word at offset 180 of the first argument, the matched
            // entry and 0. Its v0 is returned unchanged.
            sub_002215D0(ctx, ram);
            // BEQ $zero, $zero, 0x0025612c
            int bval2 = 1;
            // LD s0, 48(sp)  [QWC reload]
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            if (bval2 > 0)
            {
                goto L3;
            }
        }

        // DADDU v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
L2:
        // LD s0, 48(sp)  [QWC reload]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
L3:
        // LD s1, 64(sp)  [QWC reload]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // LD s2, 80(sp)  [QWC reload]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // LD s3, 32(sp)  [QWC reload]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // LD s4, 96(sp)  [QWC reload]
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // LD ra, 112(sp)  [QWC reload]
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // LD ra, 16(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // DADDIU sp, sp, 128
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // JR ra  (via RuntimeDispatcher)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00256010 (0x00256010)
    public static void sub_00256010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00256010, ctx, ram)) return;
        // DADDIU sp, sp, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // J 0x00256018 [sub_00256018]
        sub_00256018(ctx, ram);
        // Tail jump after releasing 16 bytes of stack. sub_00256018 returns straight to the
        // caller.
        return;
    }

    // Function: sub_00256018 (0x00256018)
    public static void sub_00256018(CpuContext* ctx, byte* ram)
    {
        // Walks a list linked through offset 4. For each node it first recurses into the list
        // whose head is the node's word at offset 0, then hands the node to sub_003C0540.
        if (RuntimeDispatcher.CheckEntry(0x00256018, ctx, ram)) return;
        // DADDIU sp, sp, -64
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // SD ra, 48(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // SD s1, 16(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // DADDU s0, a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // SD s0, 32(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // DADDU s1, a0, $zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // BEQ s0, $zero, 0x00256070
        bool bcond = ctx->GetU64(16) == ctx->GetU64(0);
        // SD ra, 0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!bcond)
        {
            // LW a1, 0(s0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                // JAL 0x00256018 [sub_00256018]
                ctx->SetU64(31, 2449480uL);
                // DADDU a0, s1, $zero
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Each nesting level adds a host call frame as well as 64 bytes of emulated stack.
                sub_00256018(ctx, ram);
                // BEQ s0, $zero, 0x00256050
                bool bcond2 = ctx->GetU64(16) == ctx->GetU64(0);
                // LW a0, 4(s0)
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // The link at offset 4 is loaded before sub_003C0540 receives the node, so the
                // walk never reads a node after that call.
                if (!bcond2)
                {
                    // JAL 0x003c0540 [sub_003C0540]
                    ctx->SetU64(31, 2449496uL);
                    // DADDU a0, s0, $zero
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003C0540(ctx, ram);
                }

                // DADDU s0, s2, $zero
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                // BEQ s0, $zero, 0x00256070
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    // A zero link ends the walk.
                    break;
                }

                // LW a1, 0(s0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }

        // LD s0, 32(sp)  [QWC reload]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // LD s1, 16(sp)  [QWC reload]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // LD ra, 48(sp)  [QWC reload]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // LD ra, 0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // DADDIU sp, sp, 64
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // JR ra  (via RuntimeDispatcher)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00256080 (0x00256080)
    public static void sub_00256080(CpuContext* ctx, byte* ram)
    {
        // Same walk as sub_00256018, except that after a node's nested list has been walked, the
        // node's address plus 20 is passed with 2 to sub_00200DF0.
        if (RuntimeDispatcher.CheckEntry(0x00256080, ctx, ram)) return;
        // DADDIU sp, sp, -64
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // SD ra, 48(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // SD s1, 16(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // DADDU s0, a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // SD s0, 32(sp)  [QWC spill]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // DADDU s1, a0, $zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // BEQ s0, $zero, 0x002560e0
        bool bcond = ctx->GetU64(16) == ctx->GetU64(0);
        // SD ra, 0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!bcond)
        {
            // LW a1, 0(s0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                // JAL 0x00256080 [sub_00256080]
                ctx->SetU64(31, 2449584uL);
                // DADDU a0, s1, $zero
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00256080(ctx, ram);
                // LW s2, 4(s0)
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // ADDIU a0, s0, 20
                ctx->SetS32(4, ctx->GetS32(16) + 20);
                // JAL 0x00200df0 [sub_00200DF0]
                ctx->SetU64(31, 2449600uL);
                // ADDIU a1, $zero, 2
                ctx->SetS32(5, 2);
                // The link at offset 4 was taken before this call and before any hand-off to
                // sub_003C0540, so moving on does not read the node again.
                sub_00200DF0(ctx, ram);
                // BEQ v0, $zero, 0x002560cc
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // DADDU s0, s2, $zero
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                }
                else
                {
                    // JAL 0x003c0540 [sub_003C0540]
                    ctx->SetU64(31, 2449616uL);
                    // DADDU a0, s0, $zero
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003C0540(ctx, ram);
                    // DADDU s0, s2, $zero
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                }

                // BEQ s0, $zero, 0x002560e8
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    break;
                }

                // LW a1, 0(s0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }

        // LD s0, 32(sp)  [QWC reload]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // LD s1, 16(sp)  [QWC reload]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // LD ra, 48(sp)  [QWC reload]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // LD ra, 0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // DADDIU sp, sp, 64
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // JR ra  (via RuntimeDispatcher)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_002560F8 (0x002560f8)
    public static void sub_002560F8(CpuContext* ctx, byte* ram)
    {
        // Stores a1 at the address in a0 and returns that address in v0.
        if (RuntimeDispatcher.CheckEntry(0x002560f8, ctx, ram)) return;
        // DADDU v0, a0, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // SW a1, 0(v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)ctx->GetU64(5));
        // JR ra  (via RuntimeDispatcher)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: sub_00256108 (0x00256108)
    public static void sub_00256108(CpuContext* ctx, byte* ram)
    {
        // Copies the word at the address in a1 to the address in a0 and returns a0 in v0.
        if (RuntimeDispatcher.CheckEntry(0x00256108, ctx, ram)) return;
        // LW v1, 0(a1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // DADDU v0, a0, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // SW v1, 0(a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU64(3));
        // JR ra  (via RuntimeDispatcher)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
