/*
 * Routines that work on an emulated MIPS register set in ctx and on the PS2 memory image in ram.
 * Registers 4 to 6 carry arguments, register 2 the result, register 29 the stack pointer and
 * register 31 the return address. Each method first lets RuntimeDispatcher.CheckEntry claim its
 * entry address; otherwise it finishes by passing register 31 to OnReturn. Methods that call
 * others lower register 29 to reserve a frame, save register 31 and any of registers 16 to 18 they
 * use, set register 31 to a continuation address before each call, and reload everything before
 * returning. Many take an object pointer in register 4 and work through its word at offset 8 or
 * 12, reading flag bits, filling output arrays or forwarding to helper routines.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and two output arrays in registers 5 and 6, and looks up an
    /// entry through two helper calls. When an entry is found, its words at offsets 12, 24 and 16
    /// go into the first array and the codes 0, 3 and 4 into the second. Register 2 is cleared on
    /// every path, so the result is always 0.
    /// </summary>
    public static void sub_002EA4B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped and nothing is
        // written.
        if (RuntimeDispatcher.CheckEntry(0x002EA4B8u, ctx, ram)) return;
        // Reserves a 64-byte frame. Registers 16, 17 and 18 are saved as 128-bit values at offsets
        // 48, 32 and 16, and register 31 at offset 0, because the calls below overwrite it.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        // Adding register 0, which is zero under the MIPS convention, copies a register. The
        // second array goes to register 16, the object to 18 and the first array to 17, so all
        // three survive the helper calls.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero word at offset 8 of the object skips straight to the restore with nothing
        // written.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u))));
        var b0_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!(b0_0))
        {
            // This read only tests the halfword at offset 14 for zero, and zero also exits without
            // writing. The same halfword is read again below with sign extension.
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 14u)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
                goto L_0000;
            }
            // sub_0024F688 receives the method's own argument registers. Its result in register 2
            // becomes the first argument of sub_0024F898, and the sign-extended halfword at offset
            // 14 becomes the second.
            ctx->SetU64(31, 0x002EA4F4u);
            sub_0024F688(ctx, ram);
            // The word at offset 8 is fetched again through register 18, because register 2 first
            // held it, then the halfword, and then the call's result.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u))));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002EA504u);
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 14u)));
            sub_0024F898(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            var b0_1 = ctx->GetU64(5) == ctx->GetU64(0);
            // Registers 3 and 4 hold the constants 3 and 4 that are stored into the second array
            // below. If sub_0024F898 returned zero, nothing is written.
            ctx->SetS32(3, 3);
            if (!(b0_1))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 12u))));
                ctx->SetS32(4, 4);
                // The writes pair up by index. First-array words 0, 1 and 2 get the found entry's
                // offsets 12, 24 and 16, while the second array gets 0, 3 and 4 at the same
                // positions.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (uint)(ctx->GetU32(0)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24u))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4u), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), (uint)(ctx->GetU32(3)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 16u))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8u), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)(ctx->GetU32(4)));
            }
        }
        // The normal path reloads register 16 here and the zero-halfword exit reloads it before
        // its jump. Both then meet at the shared exit, which sets the result to 0.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        L_0000:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        // Releases the 64-byte frame after the saved registers are reloaded, so OnReturn continues
        // at the restored return address.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 in register 2 without reading memory.
    /// </summary>
    public static void sub_002EA558(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA558u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_001F9608 with three arguments: register 5 first, then the sign-extended halfword
    /// at offset 12 of the object found at offset 8 of register 4, then 1. Register 2 keeps
    /// whatever the callee returned.
    /// </summary>
    public static void sub_002EA560(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA560u, ctx, ram)) return;
        // The 16-byte frame holds only register 31, which the call overwrites.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(6, 1);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u))));
        // The object is loaded from register 4 before register 4 is replaced by the second
        // argument, so it is still reachable.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EA57Cu);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
        sub_001F9608(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Makes the same call as sub_002EA560, except that the third argument is the caller's register
    /// 6 cut to its low 16 bits and sign-extended.
    /// </summary>
    public static void sub_002EA588(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA588u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Shifting left and then arithmetically right by 16 sign-extends the low halfword. For
        // example, 0x0001FFFF becomes 0xFFFF0000 and then -1, while 0x00000123 stays 0x123.
        ctx->SetS32(6, (int)(unchecked((int)ctx->GetU32(6)) << 16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u))));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EA5A8u);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
        sub_001F9608(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_001FC0C0 on the object at offset 8 of register 4 with 1 as the second argument. A
    /// zero answer returns 0. Otherwise the same call is repeated, its result is stored at the
    /// address in register 5, and the method returns 1.
    /// </summary>
    public static void sub_002EA5B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA5B8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // The object and the output pointer move to registers 16 and 17, whose old values were
        // saved above, because argument registers are not preserved across calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x002EA5DCu);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u))));
        sub_001FC0C0(ctx, ram);
        var b0_0 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!(b0_0))
        {
            // The object word is fetched again and register 5 is set to 1 again for the second
            // call, since the first call may have changed both registers.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u))));
        }
        else
        {
            // The condition is constant, so a zero first result always leaves with register 2
            // cleared and nothing stored to the output.
            var c0_0 = true;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (c0_0)
            {
                goto L_0000;
            }
        }
        ctx->SetU64(31, 0x002EA5F4u);
        ctx->SetS32(5, 1);
        sub_001FC0C0(ctx, ram);
        // Only the second call's result is stored; the first call only decides whether to
        // continue.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
        ctx->SetS32(2, 1);
        L_0000:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns bit 7 of the word at offset 4 of the object found at offset 8 of register 4. For a
    /// word of 0x480 the result is 1.
    /// </summary>
    public static void sub_002EA610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA610u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u))));
        // The arithmetic shift may bring in sign bits, but masking with 1 keeps only the selected
        // bit.
        ctx->SetS32(2, ctx->GetS32(2) >> 7);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same lookup as sub_002EA610 but returns bit 8; a word of 0x480 gives 0.
    /// </summary>
    public static void sub_002EA628(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA628u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u))));
        ctx->SetS32(2, ctx->GetS32(2) >> 8);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same lookup but returns bit 10; a word of 0x480 gives 1.
    /// </summary>
    public static void sub_002EA640(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA640u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u))));
        ctx->SetS32(2, ctx->GetS32(2) >> 10);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 0 in register 2.
    /// </summary>
    public static void sub_002EA658(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA658u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns without touching any register, so register 2 keeps the caller's value.
    /// </summary>
    public static void sub_002EA660(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA660u, ctx, ram)) return;
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Initializes the 16 bytes at register 4. Words 0, 8 and 12 are zeroed and word 4 gets the sum
    /// of the two constants, 5061288. Register 2 returns the same pointer.
    /// </summary>
    public static void sub_002EA668(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA668u, ctx, ram)) return;
        ctx->SetS32(3, 5046272);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 15016);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4u), (uint)(ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12u), ctx->GetU32(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Links the object in register 5 to the record in register 4. If an indirect call on the
    /// object succeeds, record word 8 gets the object and word 12 gets the result of sub_0024EB40.
    /// When word 12 is nonzero, word 0 also gets the result of sub_0024EC08.
    /// </summary>
    public static void sub_002EA688(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA688u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // A zero object in register 5 skips everything, so no record fields are written.
        var b0_0 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (!(b0_0))
        {
            // The object's word at offset 4 points to a table. The signed halfword at table offset
            // 216 is added to the object pointer, and the word at offset 220 is the function
            // called through the dispatcher with that pointer. For example, an object at 0x1000
            // with halfword -8 gives the argument 0xFF8.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 216u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 220u))));
            var t0_0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002EA6B8u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_0, ctx, ram);
            // A zero result from the indirect call returns 0 with no record fields written.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
                goto L_0000;
            }
            // Word 8 is written before the next calls, and sub_0024EC08 later reads its argument
            // back from that field rather than from a register.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8u), ctx->GetU32(16));
            ctx->SetU64(31, 0x002EA6CCu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0024EB40(ctx, ram);
            var b0_1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Word 12 is stored even when it is zero; only a nonzero value leads to the call that
            // fills word 0. The method returns the last callee's result, so a zero from
            // sub_0024EB40 gives 0.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12u), ctx->GetU32(2));
            if (!(b0_1))
            {
                ctx->SetU64(31, 0x002EA6DCu);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u))));
                sub_0024EC08(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        L_0000:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Passes register 5 and a value taken from the record in register 4 to sub_003DFCA0. If record
    /// word 12 is zero, or the object it points to has a zero word at offset 4, or sub_003DFC40
    /// returns zero, a fallback runs instead. The fallback calls sub_001FB6B8 on word 8 and passes
    /// the constant sum 5058000.
    /// </summary>
    public static void sub_002EA6F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA6F8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // Word 12 of the record is tested first; zero takes the fallback at once.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u))));
        var b0_0 = !(ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!(b0_0))
        {
            ctx->SetU64(31, 0x002EA720u);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u))));
            // The result of sub_001FB6B8 is not passed on, because registers 4 and 5 are reloaded
            // right after the call.
            sub_001FB6B8(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002EA730u);
            ctx->SetS32(5, ctx->GetS32(5) + 11728);
            sub_003DFCA0(ctx, ram);
            var c0_0 = true;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            if (c0_0)
            {
                goto L_0000;
            }
        }
        // Register 4 still holds word 12, so this reads offset 4 of the object it points to. A
        // nonzero value is dereferenced, and its first word is passed to sub_003DFC40.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u))));
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x002EA74Cu);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
            sub_003DFC40(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // Word 12 and its offset 4 field are read again from memory, because the call may
                // have replaced registers 2 and 4. Register 5 defaults to 0 if that field now
                // reads zero; otherwise it takes the field's first word.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u))));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u))));
                var b0_1 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!(b0_1))
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
                }
                ctx->SetU64(31, 0x002EA770u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
                var c0_1 = true;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
                if (c0_1)
                {
                    goto L_0000;
                }
            }
        }
        // This fallback is reached when the offset 4 field is zero or sub_003DFC40 returned zero.
        // It repeats the steps used for a zero word 12.
        ctx->SetU64(31, 0x002EA780u);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u))));
        sub_001FB6B8(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EA790u);
        ctx->SetS32(5, ctx->GetS32(5) + 11728);
        sub_003DFCA0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        L_0000:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same as sub_002EA6F8, except that the field taken from the word 12 object is at offset 8
    /// instead of 4, and the fallback constant sum is 5058064.
    /// </summary>
    public static void sub_002EA7A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA7A8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u))));
        var b0_0 = !(ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!(b0_0))
        {
            ctx->SetU64(31, 0x002EA7D0u);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u))));
            sub_001FB6B8(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002EA7E0u);
            ctx->SetS32(5, ctx->GetS32(5) + 11792);
            sub_003DFCA0(ctx, ram);
            var c0_0 = true;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            if (c0_0)
            {
                goto L_0000;
            }
        }
        // Register 4 holds word 12 here, so this reads offset 8 of that object.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u))));
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x002EA7FCu);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
            sub_003DFC40(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u))));
                // The offset 8 field is read again after the call, and 0 is passed if it now reads
                // zero.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u))));
                var b0_1 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!(b0_1))
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
                }
                ctx->SetU64(31, 0x002EA820u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
                var c0_1 = true;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
                if (c0_1)
                {
                    goto L_0000;
                }
            }
        }
        ctx->SetU64(31, 0x002EA830u);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u))));
        sub_001FB6B8(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EA840u);
        ctx->SetS32(5, ctx->GetS32(5) + 11792);
        sub_003DFCA0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        L_0000:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 0 in register 2.
    /// </summary>
    public static void sub_002EA858(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA858u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 0, like sub_002EA858.
    /// </summary>
    public static void sub_002EA860(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA860u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 0, like sub_002EA858.
    /// </summary>
    public static void sub_002EA868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA868u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 in register 2.
    /// </summary>
    public static void sub_002EA870(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA870u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_001F9470 with register 5 as the first argument and the word at offset 8 of
    /// register 4 as the second, and returns the callee's result.
    /// </summary>
    public static void sub_002EA878(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002EA878u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The first argument is copied to register 2 before register 4 is replaced, so its offset
        // 8 word can still be loaded.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002EA890u);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u))));
        sub_001F9470(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        OnReturn(ctx, ctx->GetU32(31));
    }
}
