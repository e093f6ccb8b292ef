/*
 * Two routines run here against a CpuContext register file and a RAM byte array, in MIPS style:
 * register 29 is the stack pointer, register 31 the return address, registers 4 to 8 carry
 * arguments and register 2 receives results. sub_003C61E8 hands the value in register 5 and four
 * stack buffers to sub_003C6008. It then copies two buffers into four-byte fields of the record in
 * register 4, and replaces two pointer words of that record with fresh copies of the other two.
 * sub_003C6340 fills an object's array of words through that object's table-dispatched routine,
 * calls each stored element, and returns the element picked by a final value. sub_003C6338
 * releases 1232 bytes of stack and continues into sub_003C6340.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003C61E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the whole body is skipped, including the frame setup, so
        // nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x003C61E8u, ctx, ram)) return;
        // The 848-byte frame holds buffers at sp+0 (16 bytes), sp+16, sp+272 and sp+528 (256 bytes
        // each), with saves from sp+784 upward.
        ctx->SetS32(29, ctx->GetS32(29) + -848);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 816u, ctx->GetVec(17));
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 832u, ctx->GetVec(16));
        // Adding register 0, which holds zero, copies a register; register 17 keeps the record
        // pointer because register 4 is reused for every call's arguments.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(29) + 528);
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 800u, ctx->GetVec(18));
        // Register 8 carries sp+528 as a fifth argument, so sub_003C6008 receives the original
        // register 5, then sp, sp+16, sp+272 and sp+528.
        ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(29) + 272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 784u, ctx->GetU64(31));
        ctx->SetU64(31, 0x003C6220u);
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C6008(ctx, ram);
        ctx->SetU64(31, 0x003C6228u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // The first byte of the sp+528 buffer is read sign-extended. Only when the preceding
        // result is nonzero and this byte equals 46 does sub_0047C954 receive the buffer and the
        // address one byte past its start.
        ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 528u));
        if (!isEmpty)
        {
            ctx->SetS32(2, 46);
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003C6248u);
                ctx->SetS32(5, ctx->GetS32(29) + 529);
                sub_0047C954(ctx, ram);
            }
        }
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 24);
        ctx->SetU64(31, 0x003C6258u);
        ctx->SetS32(6, 4);
        sub_0047CD78(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 27u, (byte)ctx->GetU32(0));
        ctx->SetS32(6, 4);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003C626Cu);
        ctx->SetS32(4, ctx->GetS32(17) + 36);
        // The same pattern puts sp+528 into the field at +36 and zeroes +39.
        sub_0047CD78(ctx, ram);
        ctx->SetU64(31, 0x003C6274u);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 39u, (byte)ctx->GetU32(0));
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
        ctx->SetU64(31, 0x003C6280u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(31, 0x003C6288u);
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
        ctx->SetU64(31, 0x003C6294u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(31, 0x003C629Cu);
        sub_003BD250(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003C62A8u);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        // The size argument for sub_003BFB58 is one more than sub_0047CA6C's result for the sp+16
        // buffer; a result of 5 requests 6, with register 6 zero.
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 0x003C62B8u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // A zero result from sub_003BFB58 leaves zero in +28. Otherwise sub_0047C954 gets the new
        // pointer and sp+16, its own result is discarded, and the saved pointer is stored.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x003C62CCu);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            sub_0047C954(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x003C62E0u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        // The same sequence builds the word at +32 from the sp+272 buffer.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003C62ECu);
        ctx->SetS32(4, ctx->GetS32(29) + 272);
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 0x003C62FCu);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x003C6310u);
            ctx->SetS32(5, ctx->GetS32(29) + 272);
            sub_0047C954(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(2));
        // Restoring registers 16 to 18 and 31 and popping 848 bytes must precede OnReturn, which
        // continues at register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 832u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 816u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 800u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 784u));
        ctx->SetS32(29, ctx->GetS32(29) + 848);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003C6338(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C6338u, ctx, ram)) return;
        // The caller's 1232-byte frame is dropped, and register 31 is left untouched. sub_003C6340
        // therefore returns straight to this routine's caller, with its register-2 result intact.
        ctx->SetS32(29, ctx->GetS32(29) + 1232);
        sub_003C6340(ctx, ram);
    }

    /// <summary>
    /// Register 4 is the object and register 5 a count. Register 2 returns one word taken from the
    /// array built here.
    /// </summary>
    public static void sub_003C6340(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C6340u, ctx, ram)) return;
        // Scratch slots sit at sp+0 (halfword), sp+2 (byte), sp+4, sp+8 and sp+12 (words);
        // registers 16 to 22 and 31 are saved from sp+16 upward.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        // The count shifted left by two is passed to sub_003C0418; for a count of 3 that is 12.
        // Its result becomes the array base stored at object+4.
        ctx->SetS32(4, (int)ctx->GetU32(20) << 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 0x003C6380u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_003C0418(ctx, ram);
        ctx->SetS32(22, ctx->GetS32(29) + 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        if (ctx->GetU64(20) != ctx->GetU64(0))
        {
            ctx->SetS32(21, -1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            while (true)
            {
                ctx->SetS32(5, ctx->GetS32(29) + 4);
                ctx->SetS32(6, 4);
                // The word at object+40 points to a table. Its signed halfword at +24 is added to
                // the object address for register 4, and its word at +28 is the routine called
                // through CallIndirect.
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                ctx->SetU64(31, 0x003C63B0u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetU64(31, 0x003C63B8u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                // The word left at sp+4 goes to sub_003DF440. Its result, kept in register 18,
                // receives at +22 the halfword the next dispatched call leaves at sp+0.
                sub_003DF440(ctx, ram);
                // The table pointer is reloaded after each call because the callee may change
                // register 3.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, 2);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                ctx->SetU64(31, 0x003C63D8u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(5, ctx->GetS32(29) + 8);
                ctx->SetS32(6, 4);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 22u, (ushort)ctx->GetU32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                ctx->SetU64(31, 0x003C63FCu);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                // Decrementing the sp+8 word doubles as the test. A value of 3 becomes 2, so the
                // inner loop runs for 2, 1 and 0 and stops at -1, giving three stores; a value of
                // 0 skips it.
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                if (ctx->GetU64(3) != ctx->GetU64(21))
                {
                    ctx->SetS32(19, -1);
                    do
                    {
                        // Each pass calls the routine whose address is the first word of the
                        // register-18 object. It stores the result at array base plus register 17
                        // times 4, then advances register 17.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetU64(31, 0x003C641Cu);
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                    } while (ctx->GetU64(2) != ctx->GetU64(19));
                }
                // The unsigned comparison ends the outer loop only once register 17, which
                // advances only in the inner loop, is no longer below the count.
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(20) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            }
        }
        // The second pass walks the same array from index 0 and reloads the base each time.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(20) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            while (true)
            {
                ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // Each element's first word points to its own table. The signed halfword at +72
                // adjusts the element address, the word at +76 is called, and register 5 is the
                // object.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                ctx->SetU64(31, 0x003C6480u);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                // After each element, the object's +24/+28 routine is called with sp+2 and 1.
                ctx->SetS32(5, ctx->GetS32(29) + 2);
                ctx->SetS32(6, 1);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                ctx->SetU64(31, 0x003C649Cu);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetU64(3, (ulong)(ctx->GetU64(17) < ctx->GetU64(20) ? 1 : 0));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            }
        }
        // A final dispatched call with sp+12 and 4 leaves an index there.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        ctx->SetU64(31, 0x003C64C4u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // The index is scaled by four into the array, so a value of 2 selects the word at base+8.
        // It is read before the array is handed on below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // sub_003C0540 receives the array base only when that base is nonzero.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x003C64E4u);
            sub_003C0540(ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        // The selected element becomes register 2, the result seen by the caller after OnReturn.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
