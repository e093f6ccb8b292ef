/*
 * Six routines run on the emulated CPU state in ctx and the guest RAM in ram, and all six share
 * one shape. Each keeps its incoming argument registers in the saved registers 16 to 18. It then
 * makes three indirect calls through function slots found from the object in register 4. The
 * second call returns in register 2 the address of a small record, which the routine fills with a
 * constant tag byte and its saved arguments before the third call. The routines differ only in the
 * tag (17 to 22), which fields they write, whether the word is bit-inverted first, and one extra
 * direct call in sub_00407C88.
 */
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    
    // Function: 00407C88
    public static unsafe void sub_00407C88(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true, the method exits before building a frame, so no
        // register or memory below is touched.
        if (RuntimeDispatcher.CheckEntry(0x00407C88, ctx, ram)) return;
        // Register 29 is the stack pointer. The 64-byte frame holds three 16-byte saves at +48,
        // +32 and +16 and the return address register 31 at +0, and must match the restore at the
        // end.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        // Adding register 0, which always reads as zero, is a plain copy. Here register 6 goes to
        // 16, register 4 (the object) to 17 and register 5 to 18, so they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // Registers 6 and 5 are zeroed so the first slot call gets zero for its second and third
        // arguments.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The word at object+96 points to a table. Its halfword at 712 is sign-extended into an
        // adjustment, and its word at 716 is the function to call.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 712))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 716))));
        uint target_00407cc4 = ctx->GetU32(2);
        // Register 31 is set to the address after the call, so when the callee returns through it,
        // control comes back into this routine.
        ctx->SetU64(31, 0x00407CC4);
        // The first argument becomes the object plus the signed adjustment. For example, object
        // 0x00500000 with stored halfword 0xFFF8 gives 0x00500000 + (-8) = 0x004FFFF8.
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407cc4, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96))));
        // The second slot, at 704/708, is called with 1 as its second argument; register 6 is not
        // reset here, so it holds whatever the first callee left.
        ctx->SetS32(5, 1);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 704))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 708))));
        uint target_00407cdc = ctx->GetU32(2);
        ctx->SetU64(31, 0x00407CDC);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407cdc, ctx, ram);
        // Register 2, returned by the second call, is used as the record base. The tag byte goes
        // to +0, the low byte of the saved register 16 goes to +1, and the saved register 18 goes
        // to +4 as a word.
        ctx->SetS32(3, 17);
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 1), (byte)(ctx->GetU32(16)));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2)), (byte)(ctx->GetU32(3)));
        // The test reads register 18, which the store below does not change, so checking before or
        // after the store gives the same result; the store happens in both cases.
        bool argIsZero = (ctx->GetU64(18) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(18));
        if (!argIsZero)
        {
            // Only for a nonzero register 18: the word at object+0 plus 48 becomes the first
            // argument, and register 18 becomes the second, for a direct call to sub_003DCF30.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00407D00);
            ctx->SetS32(4, ctx->GetS32(4) + 48);
            sub_003DCF30(ctx, ram);
        }
        // Register 2 is reloaded here, so the record address is not kept. The third slot, at
        // 720/724, is called with the same object-plus-adjustment argument only after the record
        // is filled.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 720))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 724))));
        uint target_00407d14 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00407D14);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407d14, ctx, ram);
        // Saved registers and the return address are restored from the offsets used at entry, the
        // frame is released, and OnReturn gets the restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    // Function: 00407D30
    public static unsafe void sub_00407D30(CpuContext* ctx, byte* ram)
    {
        // This shape returns early on the dispatcher's say-so, like sub_00407C88, but uses a
        // 48-byte frame: two 16-byte saves at +32 and +16 and the return address at +0.
        if (RuntimeDispatcher.CheckEntry(0x00407D30, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Register 4 (the object) is kept in 16 and register 5 in 17; only two values need to
        // survive the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The first two slot calls match sub_00407C88 (712/716 with zero arguments, then 704/708
        // with second argument 1), except that the object comes from register 16.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 712))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 716))));
        uint target_00407d64 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00407D64);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407d64, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(5, 1);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 704))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 708))));
        uint target_00407d7c = ctx->GetU32(2);
        ctx->SetU64(31, 0x00407D7C);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407d7c, ctx, ram);
        // The record gets tag 18 at +0 and the saved register 17 as a word at +4; nothing is
        // written at +1.
        ctx->SetS32(3, 18);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(17));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2)), (byte)(ctx->GetU32(3)));
        // The third slot (720/724) runs after the record is filled, as in every routine here.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 720))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 724))));
        uint target_00407d9c = ctx->GetU32(3);
        ctx->SetU64(31, 0x00407D9C);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407d9c, ctx, ram);
        // Restores must mirror the 48-byte layout at entry, or registers 16 and 17 would come back
        // wrong.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    // Function: 00407DB0
    public static unsafe void sub_00407DB0(CpuContext* ctx, byte* ram)
    {
        // Frame, argument moves and the first two slot calls are the same as in sub_00407D30.
        if (RuntimeDispatcher.CheckEntry(0x00407DB0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 712))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 716))));
        uint target_00407de4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00407DE4);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407de4, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(5, 1);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 704))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 708))));
        uint target_00407dfc = ctx->GetU32(2);
        ctx->SetU64(31, 0x00407DFC);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407dfc, ctx, ram);
        // A NOR with register 0 is a bitwise NOT of register 17. For example, 0x0000000F becomes
        // 0xFFFFFFF0 in the low word that is stored below.
        ctx->SetU64(17, ~(ctx->GetU64(0) | ctx->GetU64(17)));
        // The record gets tag 19 at +0 and the inverted word at +4.
        ctx->SetS32(3, 19);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(17));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2)), (byte)(ctx->GetU32(3)));
        // The third slot call and the epilogue match sub_00407D30.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 720))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 724))));
        uint target_00407e20 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00407E20);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407e20, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    // Function: 00407E38
    public static unsafe void sub_00407E38(CpuContext* ctx, byte* ram)
    {
        // Same sequence as sub_00407D30, with only the tag constant different.
        if (RuntimeDispatcher.CheckEntry(0x00407E38, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 712))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 716))));
        uint target_00407e6c = ctx->GetU32(2);
        ctx->SetU64(31, 0x00407E6C);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407e6c, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(5, 1);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 704))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 708))));
        uint target_00407e84 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00407E84);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407e84, ctx, ram);
        // Tag 20 at +0; register 17 is stored at +4 unchanged.
        ctx->SetS32(3, 20);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(17));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2)), (byte)(ctx->GetU32(3)));
        // The third slot call follows the record write, then the 48-byte frame is undone.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 720))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 724))));
        uint target_00407ea4 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00407EA4);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407ea4, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    // Function: 00407EB8
    public static unsafe void sub_00407EB8(CpuContext* ctx, byte* ram)
    {
        // A 64-byte frame like sub_00407C88, but the argument order differs: register 4 (the
        // object) goes to 16, register 5 to 17, and register 6 to 18.
        if (RuntimeDispatcher.CheckEntry(0x00407EB8, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // Both argument registers are cleared for the first slot call, as in the other routines.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 712))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 716))));
        uint target_00407ef4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00407EF4);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407ef4, ctx, ram);
        // The second slot call (704/708, second argument 1) returns the record address in register
        // 2.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(5, 1);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 704))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 708))));
        uint target_00407f0c = ctx->GetU32(2);
        ctx->SetU64(31, 0x00407F0C);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407f0c, ctx, ram);
        // Tag 21 goes to +0, register 17 as a word to +4, and the low byte of register 18 to +1.
        // For example, 0x1234 in register 18 stores 0x34.
        ctx->SetS32(3, 21);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(17));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 1), (byte)(ctx->GetU32(18)));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2)), (byte)(ctx->GetU32(3)));
        // The third slot call and the restore of the three saved registers follow the 64-byte
        // layout.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 720))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 724))));
        uint target_00407f30 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00407F30);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407f30, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    
    // Function: 00407F48
    public static unsafe void sub_00407F48(CpuContext* ctx, byte* ram)
    {
        // Same sequence as sub_00407EB8, except that the word is bit-inverted before it is stored.
        if (RuntimeDispatcher.CheckEntry(0x00407F48, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        // Object, word argument and byte argument are kept in registers 16, 17 and 18.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 712))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 716))));
        uint target_00407f84 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00407F84);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407f84, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(5, 1);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 704))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 708))));
        uint target_00407f9c = ctx->GetU32(2);
        ctx->SetU64(31, 0x00407F9C);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407f9c, ctx, ram);
        // Register 17 is inverted as in sub_00407DB0, so an input of 0 is stored as 0xFFFFFFFF.
        ctx->SetU64(17, ~(ctx->GetU64(0) | ctx->GetU64(17)));
        // Tag 22 at +0, the inverted word at +4 and the low byte of register 18 at +1.
        ctx->SetS32(3, 22);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(17));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + 1), (byte)(ctx->GetU32(18)));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2)), (byte)(ctx->GetU32(3)));
        // The third slot call comes last, before the saved registers and stack are restored and
        // control goes back through OnReturn.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 720))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 724))));
        uint target_00407fc4 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00407FC4);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00407fc4, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
