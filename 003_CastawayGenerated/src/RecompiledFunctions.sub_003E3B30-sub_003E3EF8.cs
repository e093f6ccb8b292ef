/*
 * These routines act on a MIPS-style register file held in CpuContext and on a flat byte array of
 * guest memory. Register 29 serves as the stack pointer and 31 as the link address. Registers 4 to
 * 7 carry arguments and 2 carries the result. Registers 16 to 18 keep values across calls because
 * each routine saves them in its own frame. The larger routines take an object pointer in register
 * 4 and fill fields of that object, or of a record that sub_003C03B0 returns when given 16. They
 * pass that record to the object's member at offset 68 through sub_003E3D80 or sub_003DC718. Two
 * routines call through a table whose address is the object's first word, and most of the rest
 * only return a constant, read or store one field, or return at once.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_003E3B30 (0x003E3B30)
    public static void sub_003E3B30(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the routine returns before the stack
        // pointer or any register is touched; every routine below starts the same way.
        if (RuntimeDispatcher.CheckEntry(0x003E3B30u, ctx, ram)) return;
        // Opens a 48-byte frame. Registers 16 and 17 are saved as full 128-bit values at +32 and
        // +16 and the link register as 64 bits at +0, and all three are reloaded from the same
        // slots before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Registers 2 and 3 are each built in two steps: 5242880 − 2320 = 5240560 and 5242880 −
        // 2288 = 5240592, the values stored below into the object's words at +36 and +0.
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(3, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + -2320);
        // Register 0 reads as zero, so adding it copies a register. Register 17 keeps the object
        // pointer and register 16 keeps argument 5, because the argument registers are reloaded
        // before each call and their old values would be lost.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, ctx->GetS32(3) + -2288);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(17) + 68);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        // Before every call, register 31 is set to an address inside this routine's own range, the
        // link value each callee returns through.
        ctx->SetU64(31, 4078444UL);
        ctx->SetS32(5, 2);
        // Three calls prepare parts of the object: sub_003DC558 on the member at +68 with 2,
        // sub_003DC908 on the member at +44 with 2, then sub_003E2148 on the member at +4 with
        // zero. Word +0 holds 5240592 throughout these calls.
        sub_003DC558(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 44);
        ctx->SetU64(31, 4078456UL);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 4);
        ctx->SetU64(31, 4078468UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003E2148(ctx, ram);
        // After the calls, word +0 is replaced by 5242880 − 2200 = 5240680.
        ctx->SetS32(2, 5242880);
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        ctx->SetS32(2, ctx->GetS32(2) + -2200);
        // Only bit 0 of the second argument matters: a value of 5 or 1 takes the extra call, and 4
        // or 0 skips it. The condition is taken before the store below, so that store runs on both
        // paths.
        bool branchTaken20 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        if (!branchTaken20)
        {
            ctx->SetU64(31, 4078496UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_003C0480 receives the object pointer itself as its argument.
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3BB8 (0x003E3BB8)
    public static void sub_003E3BB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3BB8u, ctx, ram)) return;
        uint target;
        // Opens a 32-byte frame that saves register 16 at +16 and the link at +0. Register 16 then
        // holds the object pointer for the rest of the routine.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The object's first word is a table address. Each entry pairs a signed 16-bit adjustment
        // with a code address four bytes later, and the callee receives the object pointer plus
        // the adjustment; an adjustment of -4 passes object − 4. Here the entry at 56/60 is used.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
        target = ctx->GetU32(3);
        ctx->SetU64(31, 4078556UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The table address is read from the object again rather than reused. This way, a change
        // the first callee makes to the object's first word is seen by the second call, which goes
        // through the entry at 32/36.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
        target = ctx->GetU32(3);
        ctx->SetU64(31, 4078576UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, 4078584UL);
        // Next, sub_003DC6C0 runs on the member at +68, word +40 is cleared, and sub_003E0CD0 runs
        // on the member at +4.
        ctx->SetS32(4, ctx->GetS32(16) + 68);
        sub_003DC6C0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        ctx->SetS32(2, 5767168);
        ctx->SetS32(4, ctx->GetS32(16) + 4);
        ctx->SetU64(31, 4078604UL);
        // Since 4294947536 is 2^32 − 19760, the 32-bit sum here is 5767168 − 19760 = 5747408, and
        // zero is stored at that fixed address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294947536, ctx->GetU32(0));
        sub_003E0CD0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3C20 (0x003E3C20)
    public static void sub_003E3C20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3C20u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // Register 16 keeps the object pointer across the call to sub_003C03B0, which is given 16
        // and returns a record address in register 2.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4078648UL);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        // The record gets 2 in word +0 and zero in word +12, while words +4 and +8 are left as
        // returned. sub_003E3D80 then receives the object as argument 4 and the record as argument
        // 5.
        ctx->SetS32(3, 2);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4078672UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        sub_003E3D80(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3C60 (0x003E3C60)
    public static void sub_003E3C60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3C60u, ctx, ram)) return;
        // Opens a 48-byte frame with register 17 at +16, register 16 at +32 and the link at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(5, 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4078720UL);
        // sub_003DC5C0 is called on the member at +68 with 32 as its second argument.
        ctx->SetS32(4, ctx->GetS32(17) + 68);
        sub_003DC5C0(ctx, ram);
        // Register 16 points at the member at +4, so the store below lands at object+32, and the
        // two later calls receive that member.
        ctx->SetS32(16, ctx->GetS32(17) + 4);
        ctx->SetS32(2, 5242880);
        // sub_003E2200 gets four arguments: the member, 98, 32768 (built by OR into zero) and 0.
        // Beforehand, 5242880 − 3936 = 5238944 is stored into the member's word +28.
        ctx->SetU64(6, ctx->GetU64(0) | 32768UL);
        ctx->SetS32(2, ctx->GetS32(2) + -3936);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 98);
        ctx->SetU64(31, 4078756UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(2));
        sub_003E2200(ctx, ram);
        ctx->SetU64(31, 4078764UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003E23D0(ctx, ram);
        ctx->SetS32(2, 1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // Word +40 of the object is set to 1 before register 17 is reloaded at the next step.
        // After that reload, register 17 no longer holds the object pointer, so the order matters.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetU32(2));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3CC8 (0x003E3CC8)
    public static void sub_003E3CC8(CpuContext* ctx, byte* ram)
    {
        // Returns without changing any register or memory.
        if (RuntimeDispatcher.CheckEntry(0x003E3CC8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3CD0 (0x003E3CD0)
    public static void sub_003E3CD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3CD0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Arguments 4 and 5 are kept in registers 16 and 17, because the call to sub_003C03B0
        // reloads the argument registers.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4078832UL);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        // The returned record gets 3 in word +0, the second argument in word +4 and zero in word
        // +12, then goes to sub_003E3D80 with the object. The three stores touch different words,
        // so their order has no effect.
        ctx->SetS32(3, 3);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(17));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3));
        ctx->SetU64(31, 4078860UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        sub_003E3D80(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3D20 (0x003E3D20)
    public static void sub_003E3D20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3D20u, ctx, ram)) return;
        // Opens a 64-byte frame that saves registers 16, 17 and 18 at +48, +32 and +16, so all
        // three arguments survive the call.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4078920UL);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        // The record gets 4 in word +0, argument 5 in word +4 and argument 6 in word +12, with
        // word +8 untouched. Of the record builders here, only this one stores a caller's value in
        // word +12; the others store zero.
        ctx->SetS32(3, 4);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(17));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(18));
        ctx->SetU64(31, 4078948UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3));
        sub_003E3D80(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3D80 (0x003E3D80)
    public static void sub_003E3D80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3D80u, ctx, ram)) return;
        // Shared tail for the record builders. It turns the object pointer into the address of its
        // member at +68, leaves argument 5 (the record) unchanged, and adds 1 as the third
        // argument to sub_003DC718. Its 16-byte frame only keeps the link register across the
        // call.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, ctx->GetS32(4) + 68);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4078996UL);
        ctx->SetS32(6, 1);
        sub_003DC718(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3DA0 (0x003E3DA0)
    public static void sub_003E3DA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3DA0u, ctx, ram)) return;
        uint target;
        // Opens a 64-byte frame: register 16 at +48, the link at +32, and bytes +0 to +31 left as
        // a local area whose address is register 29 itself.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Calls the object's table entry at 40/44 with the adjusted object pointer, in the same
        // way as sub_003E3BB8. The result in register 2 decides which path runs.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
        target = ctx->GetU32(2);
        ctx->SetU64(31, 4079044UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // A nonzero result skips all the work below, and only zero runs it. Register 16 is
        // reloaded on each path separately.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        else
        {
            ctx->SetU64(31, 4079060UL);
            // The local area at the stack pointer is first set up by sub_003E1D90, then passed to
            // sub_003E1E38 with 1 and 0.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E1D90(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 4079076UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003E1E38(ctx, ram);
            ctx->SetU64(31, 4079084UL);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            // A record from sub_003C03B0 gets 1 in word +0, the local area's address in word +4
            // and zero in word +12. It is passed to sub_003DC718 with the object's member at +68
            // and 1, the same call sub_003E3D80 makes. Word +4 then points into this frame, which
            // is released when the routine returns.
            ctx->SetS32(3, 1);
            ctx->SetS32(6, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3));
            ctx->SetS32(4, ctx->GetS32(16) + 68);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(29));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 4079116UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
            sub_003DC718(ctx, ram);
            // -65536 is 0xFFFF0000, and OR with 65535 fills the low half. The low 32 bits of
            // argument 5 become 0xFFFFFFFF, which is -1 as a signed word, for sub_003E1ED0.
            ctx->SetS32(5, -65536);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4079132UL);
            ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
            sub_003E1ED0(ctx, ram);
            ctx->SetU64(31, 4079140UL);
            // The local area then goes to sub_003E1EA0 and finally to sub_003E1DD8 with 2, all
            // while the frame is still in place.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E1EA0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4079152UL);
            ctx->SetS32(5, 2);
            sub_003E1DD8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3E40 (0x003E3E40)
    public static void sub_003E3E40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3E40u, ctx, ram)) return;
        // Returns the word at offset 340 of the object in argument 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 340));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3E48 (0x003E3E48)
    public static void sub_003E3E48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3E48u, ctx, ram)) return;
        // The word at +344 is used as an address, and the word stored there is returned.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 344));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3E58 (0x003E3E58)
    public static void sub_003E3E58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3E58u, ctx, ram)) return;
        // Returns 5242880 − 3856 = 5239024, built in two steps like the values in sub_003E3B30.
        ctx->SetS32(2, 5242880);
        ctx->SetS32(2, ctx->GetS32(2) + -3856);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3E68 (0x003E3E68)
    public static void sub_003E3E68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3E68u, ctx, ram)) return;
        // Returns 5242880 − 3800 = 5239080, which is 56 more than the value sub_003E3E58 returns.
        ctx->SetS32(2, 5242880);
        ctx->SetS32(2, ctx->GetS32(2) + -3800);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3E78 (0x003E3E78)
    public static void sub_003E3E78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3E78u, ctx, ram)) return;
        // Register 0 plus itself is zero, so this routine returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3E80 (0x003E3E80)
    public static void sub_003E3E80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3E80u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3E88 (0x003E3E88)
    public static void sub_003E3E88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3E88u, ctx, ram)) return;
        // Returns the constant 8.
        ctx->SetS32(2, 8);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3E90 (0x003E3E90)
    public static void sub_003E3E90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3E90u, ctx, ram)) return;
        // Stores argument 5 into word +332 of the object in argument 4. No result is set, so
        // register 2 keeps whatever the caller left there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 332, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3E98 (0x003E3E98)
    public static void sub_003E3E98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3E98u, ctx, ram)) return;
        // Same as the routine above, but the target is word +336.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 336, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3EA0 (0x003E3EA0)
    public static void sub_003E3EA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3EA0u, ctx, ram)) return;
        // Like sub_003E3CC8, it only consults the dispatcher and returns.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3EA8 (0x003E3EA8)
    public static void sub_003E3EA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3EA8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3EB0 (0x003E3EB0)
    public static void sub_003E3EB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3EB0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3EB8 (0x003E3EB8)
    public static void sub_003E3EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3EB8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3EC0 (0x003E3EC0)
    public static void sub_003E3EC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3EC0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3EC8 (0x003E3EC8)
    public static void sub_003E3EC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3EC8u, ctx, ram)) return;
        // Returns the constant 65536.
        ctx->SetS32(2, 65536);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3ED0 (0x003E3ED0)
    public static void sub_003E3ED0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3ED0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3ED8 (0x003E3ED8)
    public static void sub_003E3ED8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3ED8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3EE0 (0x003E3EE0)
    public static void sub_003E3EE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3EE0u, ctx, ram)) return;
        // Returns zero, built from register 0 as above.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3EE8 (0x003E3EE8)
    public static void sub_003E3EE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3EE8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3EF0 (0x003E3EF0)
    public static void sub_003E3EF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3EF0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003E3EF8 (0x003E3EF8)
    public static void sub_003E3EF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E3EF8u, ctx, ram)) return;
        // Returns the constant 1.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
