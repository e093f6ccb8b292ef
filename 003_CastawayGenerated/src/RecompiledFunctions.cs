/*
 * Guest machine routines written out in C#: each method works on the register file in CpuContext
 * and the byte array ram, reads and writes guest memory through Ps2Memory, and reaches code
 * outside this class through RuntimeDispatcher (CheckEntry on entry, Syscall, CallIndirect for
 * computed targets, OnReturn at the end of functions that save a return address). Register 29 is
 * used as the stack pointer and register 31 as the return address, and adding register 0 is how a
 * register is copied. sub_00100000 falls into sub_00100008, which fills a memory range, issues two
 * syscalls, runs several startup calls and ends in sub_00489AF0. sub_001000C8 likewise falls into
 * sub_00100100, which initializes a structure passed in r4, while sub_001001F8 scans up to 12
 * slots of a structure passed in r4.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions.
/// Each function has signature: void func(CpuContext* ctx, byte* ram)
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Total number of recompiled functions.
    /// </summary>
    public const int TotalFunctionCount = 14213;

    /// <summary>
    /// Entry point address.
    /// </summary>
    public const uint EntryPointAddress = 0x100008;

    /// <summary>
    /// If the dispatcher takes over at this address the body is skipped; otherwise control
    /// continues straight into sub_00100008 with the same context.
    /// </summary>
    public static void sub_00100000(CpuContext* ctx, byte* ram)
    {
        // Runtime re-entry check
        if (RuntimeDispatcher.CheckEntry(0x100000, ctx, ram)) return;

        sub_00100008(ctx, ram);
    }

    /// <summary>
    /// Every step here depends on registers left by the previous one, so reordering the calls or
    /// the syscalls changes what each callee receives.
    /// </summary>
    public static void sub_00100008(CpuContext* ctx, byte* ram)
    {
        // Runtime re-entry check
        if (RuntimeDispatcher.CheckEntry(EntryPointAddress, ctx, ram)) return;

        // r2 and r3 bound the range to be filled: the adds are 32-bit, so 0x00510000 + 0xFFFFA680
        // wraps to 0x0050A680 and 0x005BF000 + 0xFFFF96D8 wraps to 0x005B86D8.
        ctx->SetS32(2, (int)(0x00510000U));
        ctx->SetS32(3, (int)(0x005BF000U));
        ctx->SetS32(2, ((int)(ctx->GetS32(2) + unchecked((int)(0xFFFFA680U)))));
        ctx->SetS32(3, ((int)(ctx->GetS32(3) + unchecked((int)(0xFFFF96D8U)))));
        // Stores register 0's 128-bit value at r2, 16 bytes per pass. The unsigned compare uses r2
        // before it advances, so one store lands at the first address at or past r3: the span
        // 0xAE058 is not a multiple of 16, so the last block written is at 0x005B86E0.
        do
        {
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(2) + 0x0000U), ctx->GetVec(0));
            ctx->SetU64(1, (ctx->GetU64(2) < ctx->GetU64(3) ? (ulong)(1) : (ulong)(0)));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + (int)(0x00000010U))));
        } while (ctx->GetU64(1) != ctx->GetU64(0));
        // Arguments for the first syscall: r4 = 0x00512670, r5 = 0x01FFE000, r6 = 0x2000, r7 =
        // 0x0050A780 and r8 = 0x001000C8, the address of sub_001000C8 below; r3 carries the call
        // number 0x3C.
        ctx->SetS32(4, (int)(0x00510000U));
        ctx->SetS32(5, (int)(0x02000000U));
        ctx->SetS32(6, (int)(0x00000000U));
        ctx->SetS32(7, (int)(0x00510000U));
        ctx->SetS32(8, (int)(0x00100000U));
        ctx->SetS32(4, ((int)(ctx->GetS32(4) + (int)(0x00002670U))));
        ctx->SetS32(5, ((int)(ctx->GetS32(5) + unchecked((int)(0xFFFFE000U)))));
        ctx->SetS32(6, ((int)(ctx->GetS32(6) + (int)(0x00002000U))));
        ctx->SetS32(7, ((int)(ctx->GetS32(7) + unchecked((int)(0xFFFFA780U)))));
        ctx->SetS32(8, ((int)(ctx->GetS32(8) + (int)(0x000000C8U))));
        // r28 takes a copy of r4 before the syscall runs.
        ctx->SetU64(28, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(0x0000003CU));
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        // The stack pointer used by every function here is taken from r2 as the syscall leaves it,
        // so all later stack frames depend on that value.
        ctx->SetU64(29, (ctx->GetU64(2) + ctx->GetU64(0)));
        // Second syscall, number 0x3D, with r4 = 0x005B86D8 (the end of the filled range) and r5 =
        // -1.
        ctx->SetS32(4, (int)(0x005BF000U));
        ctx->SetS32(5, (int)(0x00000000U));
        ctx->SetS32(4, ((int)(ctx->GetS32(4) + unchecked((int)(0xFFFF96D8U)))));
        ctx->SetS32(5, ((int)(ctx->GetS32(5) + unchecked((int)(0xFFFFFFFFU)))));
        ctx->SetS32(3, (int)(0x0000003DU));
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        // Before each direct call r31 is set to a guest address, which callees save in their frame
        // and later pass to OnReturn.
        ctx->SetU64(31, (ulong)(0x00100088));
        sub_00489760(ctx, ram);
        ctx->SetU64(31, (ulong)(0x00100090));
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004827E0(ctx, ram);
        // Sets bit 16 of coprocessor 0 register 12 between the calls to sub_004827E0 and
        // sub_003E46E0.
        ctx->Cop0[12] |= 0x00010000U;
        ctx->SetU64(31, (ulong)(0x0010009C));
        sub_003E46E0(ctx, ram);
        // r2 = 0x0050A780, the same address passed in r7 to the first syscall; the word stored
        // there goes in r4 and the address of the following word in r5.
        ctx->SetS32(2, (int)(0x00510000U));
        ctx->SetS32(2, ((int)(ctx->GetS32(2) + unchecked((int)(0xFFFFA780U)))));
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x0000U))));
        ctx->SetS32(5, ((int)(ctx->GetS32(2) + (int)(0x00000004U))));
        ctx->SetU64(31, (ulong)(0x001000B4));
        sub_003E4610(ctx, ram);
        // The result of sub_003E4610 in r2 becomes the r4 argument of sub_00489AF0.
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00489AF0(ctx, ram);
    }

    /// <summary>
    /// Calls sub_00489AF0 with zero in r4; no r31 is set here, so the callee sees whatever return
    /// address the caller left.
    /// </summary>
    public static void sub_001000C0(CpuContext* ctx, byte* ram)
    {
        // Runtime re-entry check
        if (RuntimeDispatcher.CheckEntry(0x1000C0, ctx, ram)) return;

        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00489AF0(ctx, ram);
    }

    /// <summary>
    /// Issues syscall 0x23, then runs sub_00100100 with the registers as they stand after the
    /// syscall.
    /// </summary>
    public static void sub_001000C8(CpuContext* ctx, byte* ram)
    {
        // Runtime re-entry check
        if (RuntimeDispatcher.CheckEntry(0x1000C8, ctx, ram)) return;

        ctx->SetS32(3, (int)(0x00000023U));
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        sub_00100100(ctx, ram);
    }

    /// <summary>
    /// Initializes the structure whose address arrives in r4 and returns that address in r2. A
    /// 0x40-byte frame holds r16, r17 and r31 so they can be restored before OnReturn.
    /// </summary>
    public static void sub_00100100(CpuContext* ctx, byte* ram)
    {
        // Runtime re-entry check
        if (RuntimeDispatcher.CheckEntry(0x100100, ctx, ram)) return;

        ctx->SetS32(29, ((int)(ctx->GetS32(29) + unchecked((int)(0xFFFFFFC0U)))));
        // The word at offset 0x3B4 of the structure receives 0x004A6E38; r16 keeps the structure
        // base across every call below.
        ctx->SetS32(2, (int)(0x004A0000U));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x0030U), ctx->GetVec(16));
        ctx->SetS32(2, ((int)(ctx->GetS32(2) + (int)(0x00006E38U))));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x0020U), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x0010U), ctx->GetU64(31));
        ctx->SetS32(3, (int)(0x004A0000U));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x03B4U), ctx->GetU32(2));
        ctx->SetS32(3, ((int)(ctx->GetS32(3) + (int)(0x00006E50U))));
        // FPU register 0 gets the raw bits 0x3F800000 through r1, and those bits are stored
        // unchanged into each record of the first loop.
        ctx->SetS32(1, (int)(0x3F800000U));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(0x0000000BU));
        ctx->SetS32(5, unchecked((int)(0xFFFFFFFFU)));
        // Fills 12 records of 20 bytes from the base: +0 and +4 from register 0, +8 and +C with
        // the FPU bits, +0x10 with 0x004A6E50. The counter starts at 11 and the loop exits once it
        // reaches -1, giving 12 passes over offsets 0x00 to 0xEF.
        do
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x0010U), ctx->GetU32(3));
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + unchecked((int)(0xFFFFFFFFU)))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x0000U), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x0004U), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x0008U), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x000CU), ctx->GetFpuBits(0));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + (int)(0x00000014U))));
        } while (ctx->GetU64(4) != ctx->GetU64(5));
        ctx->SetS32(2, (int)(0x004A0000U));
        ctx->SetS32(3, ((int)(ctx->GetS32(16) + (int)(0x000000F0U))));
        ctx->SetS32(2, ((int)(ctx->GetS32(2) + (int)(0x00006E68U))));
        ctx->SetS32(4, (int)(0x0000000BU));
        ctx->SetS32(17, ((int)(ctx->GetS32(16) + (int)(0x000002D8U))));
        ctx->SetS32(5, unchecked((int)(0xFFFFFFFFU)));
        // Second table right after the first, at base + 0xF0: 12 records of 12 bytes with
        // 0x004A6E68 at +8 and register 0 at +0 and +4, ending before base + 0x180.
        do
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x0008U), ctx->GetU32(2));
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + unchecked((int)(0xFFFFFFFFU)))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x0000U), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x0004U), ctx->GetU32(0));
            ctx->SetS32(3, ((int)(ctx->GetS32(3) + (int)(0x0000000CU))));
        } while (ctx->GetU64(4) != ctx->GetU64(5));
        // sub_003DC8B0 receives the sub-object at base + 0x2D8, whose address is also kept in r17
        // and stored at sp+0 for the calls that follow.
        ctx->SetU64(31, (ulong)(0x00100198));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003DC8B0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x0000U), ctx->GetU32(17));
        // Loading 0xFFFF0000 and OR-ing 0xFFFF leaves 0xFFFFFFFF in the low word of r5.
        ctx->SetS32(5, unchecked((int)(0xFFFF0000U)));
        ctx->SetU64(5, (ctx->GetU64(5) | (ulong)(0x0000FFFFU)));
        // Computed call: the sub-object's first word points to a table; the signed 16-bit value at
        // +0x10 is added to the sub-object address to form r4, and the word at +0x14 is the target
        // handed to CallIndirect.
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x02D8U))));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x0010U))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x0014U))));
        ctx->SetU64(31, (ulong)(0x001001B8));
        ctx->SetS32(4, ((int)(ctx->GetS32(17) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetU64(31, (ulong)(0x001001C0));
        // sub_00102488 and then sub_00100700 each receive the structure base in r4.
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00102488(ctx, ram);
        ctx->SetU64(31, (ulong)(0x001001C8));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00100700(ctx, ram);
        // Reloads the sub-object address from sp+0 and makes a second computed call, this time
        // through the pair at +0x18 and +0x1C.
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x0000U))));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x0000U))));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x0018U))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x001CU))));
        ctx->SetU64(31, (ulong)(0x001001E0));
        ctx->SetS32(4, ((int)(ctx->GetS32(5) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // The structure base is the return value; saved registers and r31 come back from the frame
        // before the stack pointer is raised by 0x40.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0020U)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0030U)));
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x0010U)))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + (int)(0x00000040U))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Scans up to 12 slots of the structure passed in r4 for one whose two words can both be
    /// filled, returning its index in r2 or -1. The 0x90-byte frame saves r16 to r22 and r31.
    /// </summary>
    public static void sub_001001F8(CpuContext* ctx, byte* ram)
    {
        // Runtime re-entry check
        if (RuntimeDispatcher.CheckEntry(0x1001F8, ctx, ram)) return;

        ctx->SetS32(29, ((int)(ctx->GetS32(29) + unchecked((int)(0xFFFFFF70U)))));
        ctx->SetS32(5, unchecked((int)(0xFFFF0000U)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x0050U), ctx->GetVec(19));
        ctx->SetU64(5, (ctx->GetU64(5) | (ulong)(0x0000FFFFU)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x0040U), ctx->GetVec(20));
        // r19 is the slot index starting at 0, r20 the structure base, and r22 the result, set to
        // -1 until a slot succeeds.
        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x0020U), ctx->GetVec(22));
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x0080U), ctx->GetVec(16));
        ctx->SetS32(6, ((int)(ctx->GetS32(20) + (int)(0x000002D8U))));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x0070U), ctx->GetVec(17));
        ctx->SetS32(22, unchecked((int)(0xFFFFFFFFU)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x0060U), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x0030U), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x0010U), ctx->GetU64(31));
        // Same computed call as in sub_00100100, through the +0x10/+0x14 pair of the sub-object at
        // base + 0x2D8, whose address stays at sp+0 for the closing call.
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 0x02D8U))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x0000U), ctx->GetU32(6));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x0010U))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x0014U))));
        ctx->SetU64(31, (ulong)(0x0010024C));
        ctx->SetS32(4, ((int)(ctx->GetS32(6) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetS32(2, (int)(0x00000028U));
        while (true)
        {
            // Slot i lies at base + 40*i with its two words at +0 and +20; LO and HI keep the low
            // and high 32 bits of the product. For i = 3, r17 = base + 120 and r18 = base + 140.
            long product = (long)ctx->GetS32(19) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, ((int)product));
            ctx->SetS32(17, ((int)(ctx->GetS32(20) + ctx->GetS32(2))));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + (int)(0x00000014U))));
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x0000U))));
            ctx->SetS32(18, ((int)(ctx->GetS32(20) + ctx->GetS32(2))));
            // A slot is worked on only when its word at +0 and its word at +20 are both zero;
            // otherwise the loop moves to the next index.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x0000U))));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // The object pointer is read from address 0x004A0670; its table entry at
                    // +0x98/+0x9C is called twice, and the two results are written to the slot's
                    // first and second words.
                    ctx->SetS32(16, (int)(0x004A0000U));
                    ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0670U))));
                    ctx->SetU64(21, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x0000U))));
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x0098U))));
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x009CU))));
                    ctx->SetU64(31, (ulong)(0x001002A4));
                    ctx->SetS32(4, ((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0x0000U), ctx->GetU32(2));
                    ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0670U))));
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x0000U))));
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x0098U))));
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x009CU))));
                    ctx->SetU64(31, (ulong)(0x001002C0));
                    ctx->SetS32(4, ((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 0x0000U), ctx->GetU32(2));
                    ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x0000U))));
                    bool found = false;
                    // If the first result is zero, r5 takes the second word so the check below can
                    // pass it to the +0xA0/+0xA4 entry.
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x0000U))));
                    }
                    else
                    {
                        // r2 still holds the second call's result at this point.
                        bool secondIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0x0670U))));
                        if (!secondIsZero)
                        {
                            // Both results nonzero: the current index goes into r22 and the slot
                            // keeps both values, which ends the search.
                            ctx->SetU64(22, (ctx->GetU64(19) + ctx->GetU64(0)));
                            found = true;
                        }
                        else
                        {
                            // First nonzero, second zero: the +0xA0/+0xA4 entry of the same object
                            // is called with r5 still holding the first word, then r5 is reloaded
                            // with the second word, which is zero unless that call changed it.
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x0000U))));
                            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0x00A0U))));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x00A4U))));
                            ctx->SetU64(31, (ulong)(0x001002F4));
                            ctx->SetS32(4, ((int)(ctx->GetS32(6) + ctx->GetS32(4))));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x0000U))));
                        }
                    }
                    if (!found)
                    {
                        // A nonzero r5 is passed to the +0xA0/+0xA4 entry; a zero r5 skips the
                        // call.
                        bool releaseSecond = ctx->GetU64(5) != ctx->GetU64(0);
                        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0x0670U))));
                        if (releaseSecond)
                        {
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x0000U))));
                            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0x00A0U))));
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x00A4U))));
                            ctx->SetU64(31, (ulong)(0x00100314));
                            ctx->SetS32(4, ((int)(ctx->GetS32(6) + ctx->GetS32(4))));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                        }
                    }
                }
            }
            // The index advances before the checks, so r22 holds the index of the slot that
            // succeeded, not the incremented one. The loop stops after index 11 or once r22
            // differs from -1, and r2 is reset to 40 for the next multiply.
            ctx->SetS32(19, ((int)(ctx->GetS32(19) + (int)(0x00000001U))));
            ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 12L ? 1 : 0));
            bool more = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)(0xFFFFFFFFU)));
            if (!more) break;
            bool done = ctx->GetU64(22) != ctx->GetU64(2);
            ctx->SetS32(2, (int)(0x00000028U));
            if (done) break;
        }
        // Closing computed call through the +0x18/+0x1C pair of the sub-object saved at sp+0, as
        // in sub_00100100.
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x0000U))));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x0000U))));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x0018U))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x001CU))));
        ctx->SetU64(31, (ulong)(0x0010033C));
        ctx->SetS32(4, ((int)(ctx->GetS32(5) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // r22, the found index or -1, becomes the return value before the saved registers are
        // restored and the 0x90-byte frame is released.
        ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0080U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0070U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0060U)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0050U)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0040U)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0030U)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x0020U)));
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x0010U)))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + (int)(0x00000090U))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
