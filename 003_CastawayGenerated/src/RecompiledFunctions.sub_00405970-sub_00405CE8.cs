/*
 * Each function carries out a fixed routine on a register file (ctx) and byte-addressed memory
 * (ram). In each one, register 29 works as the stack pointer, register 31 holds the return
 * address, register 0 reads as zero, registers 4 to 7 carry arguments and register 2 carries the
 * integer result. Every function first lets RuntimeDispatcher.CheckEntry take over and returns at
 * once if it does, and ends by handing register 31 to RuntimeDispatcher.OnReturn. Most calls go
 * through a table: a pointer read from an object gives the table, a signed 16-bit entry gives an
 * offset added to the object pointer as the new register 4, and the following word is the target
 * passed to CallIndirect. Registers 16 to 19 and 31 are saved in the frame before calls and
 * reloaded before return, so any change to frame size or offsets must keep saves and loads paired.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x00405970 (152 bytes)
    public static unsafe void sub_00405970(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is pushed and
        // nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x405970, ctx, ram)) return;
        // Opens a 64-byte frame: sp+48 and sp+32 hold saved registers 16 and 17, sp+16 the return
        // address, and sp+0..11 a local buffer whose address goes out in register 5.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(6, 255);
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        // Register 16 keeps the incoming object pointer across all three calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetS32(17, 1);
        // Stores 1 at object+8 before the first call; register 17 also keeps this 1 as the
        // provisional result.
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(17));
        ctx->SetS32(7, 1);
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 72));
        // The 12-byte buffer is zeroed before the call that receives its address, with register 6
        // = 255 and register 7 = 1 as further arguments.
        Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(0));
        Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(0));
        Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 76));
        uint target1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x004059B8UL);
        // The table entry at +72 is a signed 16-bit adjustment, so this = object + adjustment; for
        // example object 0x00600000 with adjustment -8 gives 0x005FFFF8.
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target1, ctx, ram);
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 560));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 564));
        uint target2 = ctx->GetU32(5);
        ctx->SetU64(31, 0x004059CCUL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target2, ctx, ram);
        ctx->SetS32(2, 0x004A0000);
        // The third call goes to the global object stored at 0x004A0000+16288; its table pointer
        // sits at offset 32 of that object, not offset 0.
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2) + 16288));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 32));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint target3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x004059E8UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
        // A zero return from the third call clears register 17, so the function returns 0 in
        // register 2; any nonzero return leaves the result at 1.
        if (ctx->GetU64(2) == 0)
        {
            ctx->SetU64(17, ctx->GetU64(0));
        }
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    // 0x00405A08 (160 bytes)
    public static unsafe void sub_00405A08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x405A08, ctx, ram)) return;
        // 64-byte frame saving registers 16, 17, 18 and the return address; register 17 starts at
        // 0 as a loop counter and register 18 keeps the incoming object.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0)));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 144));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 148));
        uint target1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00405A3CUL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        // Calls the object's table entry at +144/+148 with register 5 = 0; the returned pointer is
        // kept in register 16 for the rest of the function.
        RuntimeDispatcher.CallIndirect(target1, ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // The returned object's table pointer lives at its offset 96.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96)));
        // Runs exactly twice: register 6 gets the counter before the increment, so the entry at
        // +296/+300 is called with 0 and then 1, register 5 = 0 both times; the loop stops once
        // the counter reaches 2.
        while (true)
        {
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 296));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 300));
            uint target2 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00405A64UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target2, ctx, ram);
            ctx->SetU64(2, (((ctx->GetS64(17) < 2L)) ? 1UL : 0UL));
            if (ctx->GetU64(2) == 0)
            {
                break;
            }
            // The table pointer is reloaded on each pass because the call may overwrite register
            // 2.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96)));
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0)));
        // Passes the object from the first call back to the original object's entry at +152/+156.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 152));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 156));
        uint target3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00405A88UL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
        ctx->SetS32(3, 0x00510000);
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // 0x00510000 + 0xFFFFA6B8 wraps in unsigned arithmetic to 0x0050A6B8; that word is cleared
        // only after all calls have finished.
        Write32(ctx, ram, (uint)(ctx->GetU32(3) + unchecked((uint)(0xffffa6b8))), ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    // 0x00405AA8 (88 bytes)
    public static unsafe void sub_00405AA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x405AA8, ctx, ram)) return;
        // 32-byte frame saving register 16, which holds the incoming object so it can be written
        // after the call.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 0x004A0000);
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetS32(3, 0x004A0000);
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2) + 16288));
        // 0x004A0000 + 0xFFFFFDB4 wraps to 0x0049FDB4; the word there is passed in register 5 to
        // the global object's entry at +32/+36 of its table.
        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + unchecked((uint)(0xfffffdb4)))));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 32));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 32));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 36));
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x00405ADCUL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(2, 0x004A0000);
        ctx->SetS32(3, 1);
        // After the call the word at 0x0049FE38 is cleared and 1 is stored at object+4.
        Write32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((uint)(0xfffffe38))), ctx->GetU32(0));
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(3));
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    // 0x00405B00 (152 bytes)
    public static unsafe void sub_00405B00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x405B00, ctx, ram)) return;
        // 80-byte frame saving registers 16 to 19 and the return address; registers 18 and 19 hold
        // 0x004A0000 as a base that survives the direct calls.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        ctx->SetS32(18, 0x004A0000);
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(19, 0x004A0000);
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 400));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 404));
        uint target1 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00405B38UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target1, ctx, ram);
        // Register 4 loads the word at 0x004A0000+1800 for sub_003E4460, and object+4 is cleared
        // before that call is made.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 1800));
        ctx->SetU64(31, 0x00405B44UL);
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(0));
        RecompiledFunctions.sub_003E4460(ctx, ram);
        ctx->SetS32(2, 0x004A0000);
        // The same word is loaded again because sub_003E4460 may change register 4.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 1800));
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(2) + 16288));
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17) + 32));
        ctx->SetS32(2, (short)Read16(ctx, ram, ctx->GetU32(16) + 48));
        // Register 16 now points at the table entry (table+48) and register 17 will hold the
        // adjusted global object. Both are set before sub_003E4348 because saved registers survive
        // that call, and the target is read afterwards from table+52.
        ctx->SetS32(16, ctx->GetS32(16) + 48);
        ctx->SetU64(31, 0x00405B64UL);
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        RecompiledFunctions.sub_003E4348(ctx, ram);
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(19) + unchecked((uint)(0xfffffdb4)))));
        uint target2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00405B78UL);
        // Final call arguments: register 4 = adjusted global object, register 5 = word at
        // 0x0049FDB4, register 6 = the value sub_003E4348 returned.
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(target2, ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    // 0x00405B98 (8 bytes)
    public static unsafe void sub_00405B98(CpuContext* ctx, byte* ram)
    {
        // Does no work: it returns straight through OnReturn without touching registers or memory.
        if (RuntimeDispatcher.CheckEntry(0x405B98, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    // 0x00405BA0 (8 bytes)
    public static unsafe void sub_00405BA0(CpuContext* ctx, byte* ram)
    {
        // Same empty body as sub_00405B98.
        if (RuntimeDispatcher.CheckEntry(0x405BA0, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    // 0x00405BA8 (128 bytes)
    public static unsafe void sub_00405BA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x405BA8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 0x004A0000);
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x00405BC4UL);
        // 0x004A0000 + 0xFFFFFDB0 wraps to 0x0049FDB0; the word there is the only argument to
        // sub_003E24E0.
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((uint)(0xfffffdb0)))));
        RecompiledFunctions.sub_003E24E0(ctx, ram);
        // A zero result from sub_003E24E0 skips every call below and only restores register 16.
        if (ctx->GetU64(2) == 0)
        {
            ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        else
        {
            // The pointer at object+692 may be null; when it is, the conditional call is skipped
            // but the global call still runs.
            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 692)));
            bool isNull = ctx->GetU64(5) == 0;
            // Register 2 is reset to 0x004A0000 on every path because it is the base for the
            // global load after the branch.
            ctx->SetS32(2, 0x004A0000);
            if (!isNull)
            {
                // The call through the pointed-to object's table (held at its offset 96, entry
                // +16/+20) happens only when its byte at offset 24 is zero.
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(5) + 24));
                bool isSet = ctx->GetU64(2) != 0;
                ctx->SetS32(2, 0x004A0000);
                if (!isSet)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 96));
                    ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 16));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));
                    uint target1 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00405BF8UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                    ctx->SetS32(2, 0x004A0000);
                }
            }
            // Reached whenever sub_003E24E0 returned nonzero: calls the global object's entry at
            // +64/+68 of its table.
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2) + 16288));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 32));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 64));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 68));
            uint target2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00405C14UL);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target2, ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    // 0x00405C28 (40 bytes)
    public static unsafe void sub_00405C28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x405C28, ctx, ram)) return;
        // Leaf routine with no frame: fills a 16-byte record at register 5, clearing its first two
        // words.
        Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0), ctx->GetU32(0));
        Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), ctx->GetU32(0));
        ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(4) + 24)));
        // Each source word from register 4's object (offsets 24 and 28) is read as a signed
        // integer and converted with CvtSW; the bits of FPU registers 0 and 1 are then written to
        // record offsets 8 and 12.
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Read32(ctx, ram, (uint)(ctx->GetU32(4) + 28)));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        Write32(ctx, ram, (uint)(ctx->GetU32(5) + 12), ctx->GetFpuBits(1));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // 0x00405C50 (8 bytes)
    public static unsafe void sub_00405C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x405C50, ctx, ram)) return;
        // Always returns 0 in register 2 and ignores its arguments.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // 0x00405C58 (8 bytes)
    public static unsafe void sub_00405C58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x405C58, ctx, ram)) return;
        // Returns the 32-bit word at object+688 in FPU register 0; memory is unchanged.
        ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(4) + 688)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // 0x00405C60 (16 bytes)
    public static unsafe void sub_00405C60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x405C60, ctx, ram)) return;
        // Exchange: the old word at object+688 comes back in FPU register 0 and the bits of FPU
        // register 12 are stored in its place; reading first is what keeps the old value.
        ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(4) + 688)));
        Write32(ctx, ram, (uint)(ctx->GetU32(4) + 688), ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // 0x00405C70 (40 bytes)
    public static unsafe void sub_00405C70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x405C70, ctx, ram)) return;
        // Copies four 32-bit words from register 6's address to register 5's address, alternating
        // FPU registers 0 and 1 as carriers; each word is read just before it is written.
        ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
        Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
        Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8)));
        Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Read32(ctx, ram, (uint)(ctx->GetU32(6) + 12)));
        Write32(ctx, ram, (uint)(ctx->GetU32(5) + 12), ctx->GetFpuBits(1));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // 0x00405C98 (40 bytes)
    public static unsafe void sub_00405C98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x405C98, ctx, ram)) return;
        // The LoadDoubleLeft/Right pair at +7 and +0 reads 8 bytes from register 5 whatever their
        // alignment; with the word at +8 this moves source bytes 0..11 to object bytes 128..139.
        LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(5) + 7);
        LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(5));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
        StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(4) + 135);
        StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(4) + 128);
        Write32(ctx, ram, (uint)(ctx->GetU32(4) + 136), ctx->GetU32(3));
        // Register 7 goes to object+16 and register 6 to object+140, the word just after the
        // copied block.
        Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU32(7));
        Write32(ctx, ram, (uint)(ctx->GetU32(4) + 140), ctx->GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // 0x00405CC0 (40 bytes)
    public static unsafe void sub_00405CC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x405CC0, ctx, ram)) return;
        // Inverse of sub_00405C98: object bytes 128..139 are copied to register 5's address using
        // the same unaligned 8-byte pair plus one 32-bit word.
        LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(4) + 135);
        LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(4) + 128);
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 136)));
        StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(5) + 7);
        StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(5));
        Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetU32(3));
        // The word at object+140 is stored through the pointer in register 6.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 140)));
        Write32(ctx, ram, (uint)(ctx->GetU32(6) + 0), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // 0x00405CE8
    public static unsafe void sub_00405CE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x405CE8, ctx, ram)) return;
        // 16-byte frame holding only the return address.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        // Null check on register 5: when it is zero the call is skipped and the function just
        // returns.
        bool isNull = ctx->GetU64(6) == ctx->GetU64(0);
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        if (!isNull)
        {
            // The object's table pointer lives at its offset 112; entry +8/+12 is called with the
            // adjusted object and register 5 = 3, so the incoming register 4 is not passed on.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(6) + 112)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x00405D10UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }
}
