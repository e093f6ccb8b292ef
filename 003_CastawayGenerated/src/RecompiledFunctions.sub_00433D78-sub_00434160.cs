/*
 * Each method runs one MIPS routine against a CpuContext register file and the emulated RAM, using
 * the standard MIPS register roles: r29 is the stack pointer, r31 the return address, r0 always
 * reads zero, r4–r7 carry arguments and r2 the result. Each method starts by asking
 * RuntimeDispatcher.CheckEntry whether to run and returns at once if it says true; those that run
 * to the end hand r31 to RuntimeDispatcher.OnReturn, so r29 and r31 must be back to their entry
 * values by then. Routines that call others save r31 in their frame, because each call first loads
 * r31 with a return address. Several routines dispatch through a table whose entries hold a signed
 * 16-bit adjustment, added to the object pointer to form a0, followed by a 32-bit target given to
 * CallIndirect. sub_00433FD0 and sub_00434018 work on the same object words at 1136, 1140 and
 * 1144, and sub_004340A8 and sub_004340D8 both read the word at 732.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>MIPS 0x00433D78 (1 blocks): sub_00433D78</summary>
    public static void sub_00433D78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00433D78, ctx, ram)) return;
        // Opens a 32-byte frame: the full 128-bit s0 goes to sp+16 and the return address to sp,
        // and both are restored just before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x433D8C);
        // Called with the incoming a0–a3 unchanged; the r2 it returns becomes a0 for the next
        // call.
        sub_003BD250(ctx, ram);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)(0x0170u));
        ctx->SetU64(31, 0x433DA4);
        ctx->SetS32(6, (int)(0x00000010u));
        // Arguments are (previous result, 0x170, 0x10, 0, 0) in a0–a3 and r8; the r2 it returns is
        // kept in s0 as the block the rest of the routine fills and finally returns.
        sub_003BFC60(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(0x0170u));
        ctx->SetU64(31, 0x433DB8);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Passes (block, 0, 0x170), the same 0x170 that went as a1 to the previous call.
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, (int)(0x00500000u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104, ctx->GetU32(0));
        // 0x00500000 + 0x35C0 gives 0x005035C0, which is stored as the block's word at offset 8.
        ctx->SetS32(3, ctx->GetS32(3) + 0x35C0);
        // r2 is the base of five zeroed words at 104..120 (offsets 0, 4, 8, 12 and 16 from the
        // base), and a0 points just past them at 104 + 20 = 124 for sub_003DC8B0; the same pattern
        // repeats with 156/176 and 244/264.
        ctx->SetS32(2, ctx->GetS32(16) + 104);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        ctx->SetS32(4, ctx->GetS32(16) + 124);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
        ctx->SetU64(31, 0x433DE4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        sub_003DC8B0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(16) + 156);
        ctx->SetS32(4, ctx->GetS32(16) + 176);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
        ctx->SetU64(31, 0x433E04);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        sub_003DC8B0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 244, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(16) + 244);
        ctx->SetS32(4, ctx->GetS32(16) + 264);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
        ctx->SetU64(31, 0x433E24);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        sub_003DC8B0(ctx, ram);
        // Words at 332 and 336 are cleared and a0 points to 340 for sub_004511A0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 332, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(16) + 340);
        ctx->SetU64(31, 0x433E34);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 336, ctx->GetU32(0));
        sub_004511A0(ctx, ram);
        // The result is the block pointer held in s0, not whatever sub_004511A0 left in r2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // s0 is restored only after its value has been copied to r2, so the caller gets its own s0
        // back and the block in r2.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS 0x00433E48 (1 blocks): sub_00433E48</summary>
    public static void sub_00433E48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00433E48, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // a1 is the object and is kept in a2 for the callee; a null a1 skips the call, and the
        // routine then returns with r2 as it was at entry.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        bool c = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!c)
        {
            // The word at object+8 is the table; its entry at 56/60 gives the sign-extended
            // adjustment and the target. a0 becomes object + adjustment, e.g. object 0x1000 with
            // adjustment -8 gives 0xFF8, and a1 is set to 3.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            ctx->SetS32(5, (int)(0x00000003u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x433E70);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS 0x00433F40 (1 blocks): sub_00433F40</summary>
    public static void sub_00433F40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00433F40, ctx, ram)) return;
        // Leaf routine with no frame: a1 points to four output floats, a2 to four input floats and
        // a3 to two more. Outputs are a2[0]−a3[0], a2[1]−a3[1]−1, a2[2]−a3[0] and a2[3]−a3[1]−1;
        // with a2 = {10, 20, 30, 40} and a3 = {2, 5} it writes {8, 14, 28, 34}.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // 0x3F800000 is the IEEE 754 single-precision bit pattern of 1.0; it passes through r1
        // into f2, so r1 is overwritten.
        ctx->SetS32(1, (int)(0x3F800000u));
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // Subtraction goes through Ps2Float.Sub rather than C# float arithmetic, so results follow
        // that helper's rules.
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(0));
        // a3[0] is read again rather than reused because f0 has since been overwritten.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS 0x00433F98 (1 blocks): sub_00433F98</summary>
    public static void sub_00433F98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00433f98, ctx, ram)) return;
        // Raises sp by 0xD0 (208) and continues straight into sub_00433FA0 with no frame or
        // OnReturn of its own; that routine's return ends both.
        ctx->SetS32(29, ctx->GetS32(29) + 0xD0);
        sub_00433FA0(ctx, ram);
    }

    /// <summary>MIPS 0x00433FA0 (1 blocks): sub_00433FA0</summary>
    public static void sub_00433FA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00433FA0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Keeps the caller's a0 and a1, fixes a2 = a3 = 0 and r8 = r9 = r10 = 1 for sub_0041B530,
        // and leaves that call's r2 as the result.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(8, (int)(0x00000001u));
        ctx->SetS32(9, (int)(0x00000001u));
        ctx->SetU64(31, 0x433FC0);
        ctx->SetS32(10, (int)(0x00000001u));
        sub_0041B530(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS 0x00433FD0 (1 blocks): sub_00433FD0</summary>
    public static void sub_00433FD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00433FD0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // r2 takes the object pointer, so both early exits return the object itself; a1 is parked
        // in r3 because a1 is reused below.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1140));
        // A zero word at 1140 ends the routine before 1136 is read.
        bool c = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        if (!c)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1136));
            // A zero word at 1136 also skips the call; r31 is reloaded before this test and again
            // after the call, since the call overwrites it.
            bool c_1 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!c_1)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                // Signed 32×32 multiply of the word at 24 by the caller's a1: LO gets the low 32
                // bits sign-extended, HI the high 32, and only LO goes on as a2. For example 64 ×
                // 3 gives a2 = 192, while a product too large for 32 bits keeps only its low half
                // in a2.
                long result = (long)ctx->GetS32(6) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)result;
                ctx->HI = (ulong)(int)(result >> 32);
                ctx->SetU64(6, ctx->LO);
                ctx->SetU64(31, 0x434008);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                // Called as (word at 1140, word at 1136, product, word at 28); on this path its r2
                // becomes the routine's result.
                sub_004602D8(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        else
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS 0x00434018 (1 blocks): sub_00434018</summary>
    public static void sub_00434018(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434018, ctx, ram)) return;
        // 48-byte frame holding s1 at +16, s0 at +32 and ra at +0; s1 keeps the object across
        // every call.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1140));
        // With nothing at 1140 the release step is skipped and only the word at 1136 is loaded for
        // the second step.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1136));
        }
        else
        {
            ctx->SetU64(31, 0x434040);
            // a0 is the 1140 value and a1 whatever the caller passed; afterwards 1140 is read
            // again rather than reused, since the call may have changed it.
            sub_00460568(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1140));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1140, ctx->GetU32(0));
            }
            else
            {
                // A non-null pointer is passed with its first word to sub_003DE4A8, then alone to
                // sub_003C0480, before the field is cleared.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(31, 0x434058);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DE4A8(ctx, ram);
                ctx->SetU64(31, 0x434060);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                // Clears 1140 after both calls; the branch above also stores zero there, so the
                // field reads zero whenever this step runs.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1140, ctx->GetU32(0));
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1136));
        }
        // Second step: only when both 1136 and 1144 are nonzero is sub_003D8790 called with (1144
        // value, 1136 value), after which 1136 is zeroed; 1144 itself is left as it is.
        bool c = ctx->GetU64(5) == ctx->GetU64(0);
        // s0 is restored before the test and again after the call, so it holds the caller's value
        // on every path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!c)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1144));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x434084);
                sub_003D8790(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1136, ctx->GetU32(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS 0x004340A0 (1 blocks): sub_004340A0</summary>
    public static void sub_004340A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004340a0, ctx, ram)) return;
        // Returns at once, leaving r2 and every other register as the caller set them.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS 0x004340A8 (1 blocks): sub_004340A8</summary>
    public static void sub_004340A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004340a8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at object+732 is a second object whose table is its word at 32; entry 88/92
        // supplies the adjustment added to the second object to form a0 and the target, while a1
        // keeps the unadjusted second object.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 732));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x4340C8);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS 0x004340D8 (1 blocks): sub_004340D8</summary>
    public static void sub_004340D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004340d8, ctx, ram)) return;
        // Leaf with no frame: returns in r2 the word at a0+732, the same pointer sub_004340A8
        // dispatches through.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 732));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS 0x004340E0 (1 blocks): sub_004340E0</summary>
    public static void sub_004340E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004340e0, ctx, ram)) return;
        // 32-byte frame with ra at sp+16; sp+0..15 serves as scratch for a four-word copy.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // f1 = 0.0 from r0's bits; if the float at a1+1540 compares equal to it, the routine
        // returns at once with r2 untouched.
        ctx->SetFpuBits(1, ctx->GetU32(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1540));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
        bool c = ctx->Cop1Condition;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        if (!c)
        {
            // The word at a0+956 picks the action: 1 calls sub_0041CD30, 2 calls sub_0041CF00,
            // anything else does nothing more. r2 is loaded with 1 for the comparison and then
            // with 2, so the non-1 paths return 2 unless sub_0041CF00 changes it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 956));
            ctx->SetS32(2, (int)(0x00000001u));
            bool c_1 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, (int)(0x00000002u));
            if (!c_1)
            {
                // Copies the four 32-bit words at a1+1552..1564 into sp+0..12 and passes sp in a2,
                // so the callee gets a copy on the stack; a0 and a1 pass through unchanged.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1552));
                ctx->SetS32(2, ctx->GetS32(5) + 1552);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                ctx->SetU64(31, 0x43413C);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(0));
                sub_0041CD30(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            }
            else
            {
                bool c_2 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
                if (!c_2)
                {
                    ctx->SetU64(31, 0x434154);
                    sub_0041CF00(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
                }
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS 0x00434160 (1 blocks): sub_00434160</summary>
    public static void sub_00434160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434160, ctx, ram)) return;
        // 64-byte frame saving s0, s1 and s2 (128 bits each) and ra; s1 keeps the object and s2
        // the caller's a1 across three indirect calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // The object's first word is its table; entry 496/500 is called with a0 = object +
        // adjustment and the caller's a1, and its r2 result is kept in s0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 496));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 500));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x434190);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // A null result ends the routine with r2 = 0.
        bool c = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        if (!c)
        {
            // The object's counter at 52 goes up by one before the result is checked further, e.g.
            // 4 becomes 5, whichever way the check below goes.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52, ctx->GetU32(2));
            // The result's own table sits at its offset 36, not 0; entry 120/124 is called on the
            // adjusted result with the caller's a1 still in a1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
            uint target_1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x4341BC);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
            // The outcome is captured before r2 is overwritten with the result pointer, so a
            // nonzero answer returns the result in r2.
            bool c_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (!c_1)
            {
                // On a zero answer the object's entry 208/212 is called with the result in a1, and
                // the routine then returns 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212));
                uint target_2 = ctx->GetU32(3);
                ctx->SetU64(31, 0x4341DC);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target_2, ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
