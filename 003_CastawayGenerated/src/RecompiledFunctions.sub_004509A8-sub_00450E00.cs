/*
 * These functions work on a shared CpuContext register file and the byte array ram, following the
 * MIPS convention the code plainly uses. Arguments arrive in registers 4 to 8 and results leave in
 * register 2. Register 29 is the stack pointer, register 31 holds the return address, and register
 * 0 reads as zero, so adding it copies a value. Every function starts with
 * RuntimeDispatcher.CheckEntry. All except sub_00450AA8 and sub_00450CC0 end by passing register
 * 31 to RuntimeDispatcher.OnReturn, so register 31 is set before each direct or indirect call.
 * sub_00450B58 and sub_00450C20 read an object's first word as a table address, while
 * sub_00450AB0, sub_00450AF0, sub_00450CC8 and sub_00450D10 write fixed addresses into a first
 * word and work on the words at offsets 20, 24 and 28.
 */
using System;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Func 0x004509a8
    public static unsafe void sub_004509A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x004509a8U, ctx, ram)) return;

        // Opens a 96-byte frame. Vector registers 16 to 18 are saved at offsets 80, 64 and 48 and
        // the return address at 32. Offsets 0 to 31 form a local buffer whose address goes to the
        // sub_003D9A80, sub_003C5DA8, sub_003D9B48 and sub_003D9AB0 calls.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 5767168);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // Register 16 keeps the first argument and register 17 the second across calls. Register
        // 18 keeps 5767168 + 28624 = 5795792, the first argument of both the sub_00412CE0 and
        // sub_00412C50 calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(18, ctx->GetS32(2) + 28624);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 4524504U);
        // sub_00412CE0 receives the fixed address and the old word at offset 20. Offsets 20 and 24
        // are then cleared, so they stay zero when sub_003C5DA8 returns zero.
        ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        sub_00412CE0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4524520U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
        sub_003D9A80(ctx, ram);
        // The third argument ORs 20050 into 1112080384, and registers 7 and 8 both pass 6 as the
        // fourth and fifth arguments.
        ctx->SetS32(6, 1112080384);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 20050U);
        ctx->SetS32(7, 6);
        ctx->SetU64(31, 4524548U);
        ctx->SetS32(8, 6);
        sub_003C5DA8(ctx, ram);
        // A zero result from sub_003C5DA8 skips every field update and only calls sub_003D9AB0 on
        // the local buffer with 2. A non-zero result runs the update path first and then makes
        // that same call.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4524568U);
            ctx->SetS32(5, 2);
            sub_003D9AB0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        else
        {
            ctx->SetU64(31, 4524584U);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003D9B48(ctx, ram);
            // Rebuilds the word at offset 16 of the first argument. Its top byte is kept (mask
            // 0xFF000000) and its low 24 bits come from the local word at 16 (mask 16711680 |
            // 65535 = 0x00FFFFFF). For example, 0xAB123456 and 0x00778899 give 0xAB778899.
            ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(2, 16711680);
            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            ctx->SetU64(2, ctx->GetU64(2) | 65535U);
            ctx->SetS32(4, -16777216);
            ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
            // Shifting the unsigned value left and then right by 32 zero-extends the local word.
            // sub_00412C50 therefore gets it without sign bits, along with the fixed address and
            // 8.
            ctx->SetU64(5, ctx->GetU64(5) << 32);
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(5) >> 32);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(3));
            ctx->SetU64(31, 4524640U);
            ctx->SetS32(6, 8);
            sub_00412C50(ctx, ram);
            // The result of sub_00412C50 goes to offset 20 and the local word at 16 goes to offset
            // 24, refilling the fields cleared earlier.
            ctx->SetS32(6, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(6));
            // The second argument's word at offset 40 is a table address. The table entry holds a
            // signed 16-bit adjustment at 24 and a call target at 28. The second argument plus
            // that adjustment becomes the first argument of the indirect call.
            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
            ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 4524676U);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4524688U);
            ctx->SetS32(5, 2);
            sub_003D9AB0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        // Reloads the saved registers and return address and releases the 96 bytes before
        // OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450aa8
    public static unsafe void sub_00450AA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450aa8U, ctx, ram)) return;

        // Raises the stack pointer by 16 and continues into sub_00450AB0 without saving register
        // 31 or calling OnReturn. sub_00450AB0 then returns through the caller's register 31, and
        // its 32-byte frame sits 16 bytes higher.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_00450AB0(ctx, ram);
        return;
    }

    // Func 0x00450ab0
    public static unsafe void sub_00450AB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450ab0U, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4524740U);
        // Register 16 keeps the object pointer across both calls and becomes the result in
        // register 2.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00452410(ctx, ram);
        // 5242880 + 23064 = 5265944 is stored into the first word only after sub_00452410 returns,
        // so it is the value left there whatever that call wrote. sub_00450AF0 stores the same
        // address.
        ctx->SetS32(3, 5242880);
        // sub_00457F10 receives the address of offset 20 within the object.
        ctx->SetS32(4, ctx->GetS32(16) + 20);
        ctx->SetS32(3, ctx->GetS32(3) + 23064);
        ctx->SetU64(31, 4524760U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        sub_00457F10(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450af0
    public static unsafe void sub_00450AF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450af0U, ctx, ram)) return;

        // The 48-byte frame holds registers 16 and 17 and the return address. Register 17 keeps
        // the object and register 16 the flag argument.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 23064);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Writes 5265944 into the first word before any call. It then passes the field at offset
        // 20 with 2 to sub_00457F28, and the object with 0 to sub_00452460.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(17) + 20);
        ctx->SetU64(31, 4524832U);
        ctx->SetS32(5, 2);
        sub_00457F28(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 4524844U);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00452460(ctx, ram);
        // Only bit 0 of the flag matters: a flag of 3 runs the extra call and 2 does not. The
        // object is placed in register 5 before the test, so sub_00412CE0 receives it together
        // with 5767168 + 32008 = 5799176.
        ctx->SetU64(16, ctx->GetU64(16) & 1U);
        bool condition = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (!condition)
        {
            ctx->SetS32(4, 5767168);
            ctx->SetU64(31, 4524868U);
            ctx->SetS32(4, ctx->GetS32(4) + 32008);
            sub_00412CE0(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450b58
    public static unsafe void sub_00450B58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450b58U, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Keeps the first argument in register 6 because register 4 is later overwritten with the
        // adjusted pointer.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero second argument skips the call; otherwise it passes through unchanged in register
        // 5.
        bool condition = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!condition)
        {
            // The object's first word is a table address. The signed 16-bit value at 72 is added
            // to the object pointer, and the word at 76 is the call target.
            ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72));
            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 4524924U);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450b88
    public static unsafe void sub_00450B88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450b88U, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Saves only the return address, so the arguments reach sub_003E2148 unchanged and its
        // register 2 result comes back as this function's result.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4524952U);
        sub_003E2148(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450ba8
    public static unsafe void sub_00450BA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450ba8U, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4524984U);
        // sub_003BD250 gets this function's arguments unchanged. Its result becomes the first
        // argument of sub_003BFB58 with 36 and 0, and that call's result is the object
        // sub_00450CC8 initializes. sub_00450CC8 hands back that same pointer in register 2, which
        // is this function's result.
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, 36);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4525000U);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 4525008U);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00450CC8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450be0
    public static unsafe void sub_00450BE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450be0U, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4525040U);
        // Runs sub_00450CC8 with the same arguments inside its own 16-byte frame that saves
        // register 31.
        sub_00450CC8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450c00
    public static unsafe void sub_00450C00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450c00U, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4525072U);
        // Passes 2 as the flag, so bit 0 is clear and sub_00450D10 skips its final calls.
        ctx->SetS32(5, 2);
        sub_00450D10(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450c20
    public static unsafe void sub_00450C20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450c20U, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // A null first argument skips the call. Otherwise the entry at 48 and 52 of the object's
        // table is called with the adjusted pointer and 3 as the second argument.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        bool condition = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!condition)
        {
            ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (Int32)(Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
            ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 4525128U);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450c58
    public static unsafe void sub_00450C58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450c58U, ctx, ram)) return;

        // Leaf with no frame: it returns 6029312 - 27480 = 6001832 in register 2.
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, ctx->GetS32(2) + -27480);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450c68
    public static unsafe void sub_00450C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450c68U, ctx, ram)) return;

        ctx->SetS32(3, 6029312);
        // The uint offset wraps in 32 bits, so 6029312 + 4294939828 becomes 6001844, which is 12
        // past the address sub_00450C58 returns.
        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939828));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450c78
    public static unsafe void sub_00450C78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450c78U, ctx, ram)) return;

        ctx->SetS32(3, 6029312);
        // The same wrap gives 6001848, 16 past that address.
        ctx->SetS32(2, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939832));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450c88
    public static unsafe void sub_00450C88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450c88U, ctx, ram)) return;

        ctx->SetS32(3, 6029312);
        // Reads the 16-bit value at 6001852, 20 past that address, zero-extended into register 2.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294939836));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450cb8
    public static unsafe void sub_00450CB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450cb8U, ctx, ram)) return;

        // Returns at once, leaving all registers as they came.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450cc0
    public static unsafe void sub_00450CC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450cc0U, ctx, ram)) return;

        // Like sub_00450AA8, it raises the stack pointer by 16 and continues into sub_00450CC8,
        // which returns through the unchanged register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_00450CC8(ctx, ram);
        return;
    }

    // Func 0x00450cc8
    public static unsafe void sub_00450CC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450cc8U, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 4525276U);
        // Register 16 keeps the object across sub_00452410. Afterwards the first word becomes
        // 5242880 + 21824 = 5264704 and the words at 20, 24 and 28 are cleared. The last two are
        // cleared through register 4 (object + 20) after the saved registers are reloaded.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00452410(ctx, ram);
        ctx->SetS32(3, 5242880);
        ctx->SetS32(4, ctx->GetS32(16) + 20);
        ctx->SetS32(3, ctx->GetS32(3) + 21824);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        // Returns the object pointer in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450d10
    public static unsafe void sub_00450D10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450d10U, ctx, ram)) return;

        // Register 16 keeps the object and register 17 the flag. The first word is set to 5264704,
        // the value sub_00450CC8 writes, before sub_0043DD10 runs with the original arguments.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 21824);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 4525368U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_0043DD10(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 20);
        // Compares the words at 20 and 24 as unsigned values. Sign-extended 32-bit values keep the
        // same order under this 64-bit unsigned compare.
        ctx->SetS32(3, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        ctx->SetS32(5, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            // The loop only advances register 3 by 12 while it stays below the word at 24, and it
            // reads no memory. For 0 and 30, register 3 ends at 48. Both branches then load the
            // word at 20 into register 4.
            ctx->SetS32(3, ctx->GetS32(3) + 12);
            bool condition;
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                condition = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 12);
            } while (condition);
            ctx->SetS32(4, (Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        // A zero word at 20 skips sub_003C0540; otherwise that word is the first argument of the
        // call.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 4525444U);
            sub_003C0540(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 4525456U);
        // sub_00452460 always runs with the object and 0, as in sub_00450AF0.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00452460(ctx, ram);
        // Bit 0 of the flag decides whether sub_003BD250 runs. When it does, its result and the
        // object go to sub_003BFF60 as first and second arguments.
        ctx->SetU64(2, ctx->GetU64(17) & 1U);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        else
        {
            ctx->SetU64(31, 4525476U);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 4525488U);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450dc8
    public static unsafe void sub_00450DC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450dc8U, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4525528U);
        // Follows the same chain as sub_00450BA8, but passes 32 instead of 36 and ends with
        // sub_00450F08.
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, 32);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4525544U);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 4525552U);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00450F08(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Func 0x00450e00
    public static unsafe void sub_00450E00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00450e00U, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4525584U);
        // Runs sub_00450F08 inside its own 16-byte frame; the arguments and its register 2 result
        // pass through.
        sub_00450F08(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
