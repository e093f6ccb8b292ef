/*
 * Runs a group of guest-machine routines as static methods over an emulated register file
 * (CpuContext) and a flat memory image (ram). Register 29 serves as the stack pointer and register
 * 31 as the return address, registers 4 onward carry arguments, and the float routines leave their
 * result in F0. Each routine first lets RuntimeDispatcher.CheckEntry decide whether to skip its
 * body, and ends by passing register 31 to RuntimeDispatcher.OnReturn. Routines that call others
 * open a stack frame, spill the registers they reuse, and reload them before returning. The work
 * covers several jobs on an object passed in register 4: releasing its slots, running a fixed
 * sequence of update calls, mapping a code to three output words, and choosing or clamping float
 * values.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00123808(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no frame is opened and
        // nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x00123808, ctx, ram)) return;
        // Opens a 96-byte frame. Registers 16 to 20 are spilled as 128-bit values at offsets 16 to
        // 80 and register 31 at offset 0, and the epilogue reloads them from the same slots.
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + -96));
        ctx->SetS32(2, (int)(uint)4849664);
        Ps2Memory.Write128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 32u), ctx->GetVec(19));
        // 0x4A0000 + 31512 = 0x4A7B18, which is stored as the first word of the object in register
        // 4.
        ctx->SetS32(2, (int)(uint)(ctx->GetS32(2) + 31512));
        Ps2Memory.Write128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 64u), ctx->GetVec(17));
        // Register 0 reads as zero, so adding it is a plain move: register 19 keeps the object
        // pointer and register 20 keeps the second argument across the calls below.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 48u), ctx->GetVec(18));
        // Register 17 walks four word slots at object offsets 1736, 1740, 1744 and 1748, and
        // register 18 counts passes from zero.
        ctx->SetS32(17, (int)(uint)(ctx->GetS32(19) + 1736));
        Ps2Memory.Write128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 16u), ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 80u), ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)(int)ctx->GetU32(29) + 0u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(19) + 0u), ctx->GetU32(2));
        bool loopDone;
        do
        {
            // A zero slot is skipped. Otherwise sub_003BD250 is called, its register 2 result
            // becomes the first argument and the slot value the second for sub_003BFF60, and the
            // slot is then zeroed.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(17) + 0u)));
            bool slotEmpty = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(18, (int)(uint)(ctx->GetS32(18) + 1));
            if (!slotEmpty)
            {
                // Register 31 is set to the address just after the call site so the callee returns
                // there; every call in this group does the same.
                ctx->SetU64(31, 0x00123854u);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00123860u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(17) + 0u), ctx->GetU32(0));
            }
            // The counter has already been incremented, so after the fourth pass it equals 4, the
            // unsigned test yields 0 and the loop stops; exactly four slots are visited.
            ctx->SetU64(2, (ulong)((ctx->GetU64(18) < 4ul) ? 1 : 0));
            loopDone = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(17, (int)(uint)(ctx->GetS32(17) + 4));
        }
        while (!loopDone);
        // Once the slots are done, sub_00102960 receives the object and a zero second argument.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0012387Cu);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00102960(ctx, ram);
        // Only bit 0 of the saved second argument matters. When it is set, sub_003BD250 runs and
        // then sub_003BFF60 gets its result plus the object itself, as in the slot handling.
        ctx->SetU64(2, ctx->GetU64(20) & 1ul);
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 is reloaded from its spill slot here and again after the two calls in the
        // branch, so it holds the caller's value on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 80u)));
        if (!flagClear)
        {
            ctx->SetU64(31, 0x00123890u);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0012389Cu);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 80u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 32u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(int)ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Maps the code in register 5 to three words written through the pointers in registers 6, 7
    /// and 8: 0 gives 18, 19, 20; 1 gives 3, 4, 5; 2 gives 39, 40, 41; 3 gives 9, 10, 11.
    /// </summary>
    public static void sub_001238C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001238C0, ctx, ram)) return;
        // All three outputs are zeroed first, so any other code leaves them zero.
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(6) + 0u), ctx->GetU32(0));
        ctx->SetS32(2, (int)(uint)1);
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(7) + 0u), ctx->GetU32(0));
        bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(8) + 0u), ctx->GetU32(0));
        if (isOne)
        {
            ctx->SetS32(2, (int)(uint)3);
            ctx->SetS32(4, (int)(uint)4);
            Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(6) + 0u), ctx->GetU32(2));
            ctx->SetS32(3, (int)(uint)5);
        }
        else
        {
            // A signed compare splits codes below 2 from the rest. A negative code takes the
            // below-2 path and then fails the zero test.
            ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 2L) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(uint)2);
                bool isTwo = ctx->GetU64(5) == ctx->GetU64(2);
                // Register 2 is set to 3 before the branch so the else path can compare register 5
                // against 3 directly.
                ctx->SetS32(2, (int)(uint)3);
                if (isTwo)
                {
                    ctx->SetS32(2, (int)(uint)39);
                    ctx->SetS32(4, (int)(uint)40);
                    Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(6) + 0u), ctx->GetU32(2));
                    ctx->SetS32(3, (int)(uint)41);
                }
                else
                {
                    bool isThree = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)(uint)9);
                    // Codes of 4 or more return here with register 2 left at 9; negative codes
                    // return on the other path with it at 18.
                    if (!isThree)
                    {
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    ctx->SetS32(4, (int)(uint)10);
                    Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(6) + 0u), ctx->GetU32(2));
                    ctx->SetS32(3, (int)(uint)11);
                }
            }
            else
            {
                bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(uint)18);
                if (!isZero)
                {
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(4, (int)(uint)19);
                Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(6) + 0u), ctx->GetU32(2));
                ctx->SetS32(3, (int)(uint)20);
            }
        }
        // This is the shared tail. The first word was written inside the branch, and the second
        // and third come from registers 4 and 3 set there; for example, code 2 writes 39, then 40,
        // then 41.
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(7) + 0u), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(8) + 0u), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs a fixed sequence of calls on the object in register 4, with conditional handling driven
    /// by two flag bits and one zero check.
    /// </summary>
    public static void sub_00123958(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00123958, ctx, ram)) return;
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((uint)(int)ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(31, 0x0012396Cu);
        // Register 16 holds the object for the whole routine, and register 4 is refilled from it
        // before each call that takes the object.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0011D668(ctx, ram);
        ctx->SetU64(31, 0x00123974u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001032D0(ctx, ram);
        ctx->SetU64(31, 0x0012397Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0011D6A0(ctx, ram);
        // sub_00121C38 takes two words of the object, at offsets 1716 and 196, rather than the
        // object itself.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 1716u)));
        ctx->SetU64(31, 0x00123988u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 196u)));
        sub_00121C38(ctx, ram);
        ctx->SetU64(31, 0x00123990u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001031D0(ctx, ram);
        // Bit 16 (mask 65536) of the word at offset 1708 decides whether sub_0010BA00 runs with
        // the object and the address object+1596.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 1708u)));
        ctx->SetS32(3, (int)(uint)65536);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        bool firstFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 4 is loaded before the test so it is ready whether or not the call happens.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!firstFlagClear)
        {
            ctx->SetU64(31, 0x001239ACu);
            ctx->SetS32(5, (int)(uint)(ctx->GetS32(16) + 1596));
            sub_0010BA00(ctx, ram);
            // The flag word is read again after the call instead of being reused. Bit 16 is
            // cleared with -131072 | 65535 = 0xFFFEFFFF, so for example 0x00030000 becomes
            // 0x00020000.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 1708u)));
            ctx->SetS32(2, -131072);
            ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 1708u), ctx->GetU32(3));
        }
        // Bit 17 (131072) is tested on the freshly reread word, with object+1608 as the second
        // argument. Its clear mask, -196608 | 65535 = 0xFFFDFFFF, turns 0x00020000 into 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 1708u)));
        ctx->SetS32(3, (int)(uint)131072);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        bool secondFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!secondFlagClear)
        {
            ctx->SetU64(31, 0x001239DCu);
            ctx->SetS32(5, (int)(uint)(ctx->GetS32(16) + 1608));
            sub_0010BA00(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 1708u)));
            ctx->SetS32(2, -196608);
            ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 1708u), ctx->GetU32(3));
        }
        ctx->SetU64(31, 0x001239F8u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00103370(ctx, ram);
        // When the word at offset 156 is zero, the word at offset 444 is zeroed too; a nonzero
        // value leaves offset 444 untouched.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 156u)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 444u), ctx->GetU32(0));
        }
        // Each of the remaining six calls takes only the object, and they run in this fixed order.
        ctx->SetU64(31, 0x00123A0Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0010C1D8(ctx, ram);
        ctx->SetU64(31, 0x00123A14u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00107400(ctx, ram);
        ctx->SetU64(31, 0x00123A1Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0010E5A8(ctx, ram);
        ctx->SetU64(31, 0x00123A24u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0010C4B0(ctx, ram);
        ctx->SetU64(31, 0x00123A2Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0010C7D0(ctx, ram);
        ctx->SetU64(31, 0x00123A34u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001204B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(int)ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00123A48(CpuContext* ctx, byte* ram)
    {
        // Has no body beyond the entry check and returns straight to register 31.
        if (RuntimeDispatcher.CheckEntry(0x00123A48, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00123A50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00123A50, ctx, ram)) return;
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + -32));
        // Calls sub_0047C480 with a fixed block address in register 4, zero in register 5 and 196
        // in register 6.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 16u), ctx->GetVec(16));
        ctx->SetS32(6, (int)(uint)196);
        ctx->SetS32(16, (int)(uint)5963776);
        Ps2Memory.Write64(ctx, ram, ((uint)(int)ctx->GetU32(29) + 0u), ctx->GetU64(31));
        // 5963776 + 32248 = 0x5B0000 + 0x7DF8 = 0x5B7DF8. Register 16 keeps this address across
        // the call.
        ctx->SetS32(16, (int)(uint)(ctx->GetS32(16) + 32248));
        ctx->SetU64(31, 0x00123A74u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        // One constant bit pattern goes through register 1 into F0 and is stored unchanged into
        // the five words at offsets 156 to 172 of the block.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Register 31 is reloaded before the stores, which do not touch it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(int)ctx->GetU32(29) + 0u)));
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 168u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 156u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 172u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 160u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(16) + 164u), ctx->GetFpuBits(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(int)ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00123AA0(CpuContext* ctx, byte* ram)
    {
        // F0 is preloaded with a default. That default is the result whenever register 5 is 10 or
        // more.
        if (RuntimeDispatcher.CheckEntry(0x00123AA0, ctx, ram)) return;
        ctx->SetS32(1, 1105592320);
        ctx->SetU64(1, ctx->GetU64(1) | 26214ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Under the unsigned compare a negative register 5 reads as a huge value, so it also keeps
        // the default.
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < 10ul) ? 1 : 0));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 keeps the object pointer because register 4 is reused for the table word.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        if (!outOfRange)
        {
            // The table base is 0x4B0000 - 29120 = 0x4A8E40, and entry i is the word at 0x4A8E40 +
            // 4*i; for example, i = 3 reads 0x4A8E4C.
            ctx->SetS32(2, (int)(uint)4915200);
            ctx->SetS32(3, (int)(ctx->GetS32(5) << 2));
            ctx->SetS32(2, (int)(uint)(ctx->GetS32(2) + -29120));
            ctx->SetS32(3, (int)(uint)(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(3) + 0u)));
            uint jumpTarget = ctx->GetU32(4);
            // The word read is a code address. Known addresses match inline cases that set F0, so
            // the table contents, not the index, choose the case.
            switch (jumpTarget)
            {
            case 0x00123AD4u:
                ctx->SetS32(1, 1105592320);
                ctx->SetU64(1, ctx->GetU64(1) | 26214ul);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                break;
            case 0x00123AE8u:
                // Two cases return a float field of the object in register 6, at offset 340 or
                // 344.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(6) + 340u)));
                break;
            case 0x00123AF0u:
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(6) + 344u)));
                break;
            case 0x00123AF8u:
                ctx->SetS32(1, 1115684864);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                break;
            case 0x00123B08u:
                ctx->SetFpuBits(0, ctx->GetU32(0));
                break;
            case 0x00123B14u:
                ctx->SetS32(1, 1103101952);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                break;
            // Any other table word passes control to JumpIndirect, and the routine returns without
            // calling OnReturn.
            default:
                RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                return;
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00123B28(CpuContext* ctx, byte* ram)
    {
        // Stores F12 at object offset 200, then steps that stored float down past an upper bound
        // and up past a lower bound.
        if (RuntimeDispatcher.CheckEntry(0x00123B28, ctx, ram)) return;
        ctx->SetS32(1, 1078525952);
        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // F0 is the upper bound. The incoming F12 is stored before any adjustment, so offset 200
        // is written even when nothing changes.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
        bool withinUpper = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(4) + 200u), ctx->GetFpuBits(12));
        // Only a value strictly above the bound is changed, so one equal to it stays. F12 drops by
        // the step in F1 until it is no longer above F0, and the result overwrites offset 200.
        if (!withinUpper)
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
            while (true)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
                if (!ctx->Cop1Condition)
                {
                    break;
                }
                ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
            }
            Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(4) + 200u), ctx->GetFpuBits(12));
        }
        // The lower check reloads offset 200, so it sees either the original value or the reduced
        // one.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(4) + 200u)));
        ctx->SetS32(1, -1068957696);
        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // A value at or below the lower bound in F2 (less-or-equal, so equality moves it) gets the
        // step in F3 added, which has the same bit pattern as the upper-side step. The add runs at
        // least once and repeats until the sum exceeds F2, and the final sum is stored.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            bool belowLower;
            do
            {
                ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                belowLower = ctx->Cop1Condition;
                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            }
            while (belowLower);
            Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(4) + 200u), ctx->GetFpuBits(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00123BD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00123BD8, ctx, ram)) return;
        // Returns a fixed float constant in F0, built from an integer bit pattern in register 1.
        ctx->SetS32(1, 1090519040);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00123BE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00123BE8, ctx, ram)) return;
        // Returns in F0 the same bit pattern used by the 0x00123AF8 case of sub_00123AA0.
        ctx->SetS32(1, 1115684864);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00123BF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00123BF8, ctx, ram)) return;
        // The 32-byte frame saves register 31 and F20; F20 carries an intermediate across both
        // calls.
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + -32));
        Ps2Memory.Write64(ctx, ram, ((uint)(int)ctx->GetU32(29) + 0u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(29) + 16u), ctx->GetFpuBits(20));
        // F20 = the float at object+1752 minus the float at object+1760.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(4) + 1752u)));
        // The object's first word points to a table whose sign-extended halfword at 552 and word
        // at 556 supply an offset and a code address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(4) + 0u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(4) + 1760u)));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)(int)ctx->GetU32(2) + 552u)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(2) + 556u)));
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
        uint callTarget = ctx->GetU32(5);
        ctx->SetU64(31, 0x00123C24u);
        // Register 4 is moved by the signed offset before the indirect call, so with object 0x1000
        // and offset -8 the callee receives 0xFF8.
        ctx->SetS32(4, (int)(uint)(ctx->GetS32(4) + ctx->GetS32(3)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        // The indirect call's F0 result is doubled into F13, and F12 takes the saved difference;
        // these are the two float inputs to sub_0035DAE0.
        ctx->F[13] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
        ctx->SetU64(31, 0x00123C30u);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_0035DAE0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(int)ctx->GetU32(29) + 0u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((uint)(int)ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00123C40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00123C40, ctx, ram)) return;
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + -16));
        // 0x4A0000 + 31320 = 0x4A7A58, which is stored as the word at object offset 152 on every
        // path.
        ctx->SetS32(2, (int)(uint)4849664);
        Ps2Memory.Write64(ctx, ram, ((uint)(int)ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetS32(2, (int)(uint)(ctx->GetS32(2) + 31320));
        // Register 5 is masked to bit 0 in place. When sub_003C0480 runs, it therefore receives 1
        // as its second argument, along with the unchanged object.
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool flagClear = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ((uint)(int)ctx->GetU32(4) + 152u), ctx->GetU32(2));
        if (!flagClear)
        {
            ctx->SetU64(31, 0x00123C64u);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(int)ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00123C70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00123C70, ctx, ram)) return;
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + -16));
        // Forwards to sub_001249A0 with the object advanced by 76 bytes and a second argument of
        // 2. The 16-byte frame only saves register 31.
        ctx->SetS32(4, (int)(uint)(ctx->GetS32(4) + 76));
        Ps2Memory.Write64(ctx, ram, ((uint)(int)ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(31, 0x00123C84u);
        ctx->SetS32(5, (int)(uint)2);
        sub_001249A0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(int)ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
