/*
 * Two translated MIPS routines that run against a CpuContext register file and a flat ram buffer.
 * Register 29 serves as the stack pointer, register 31 as the return address, and register 0 reads
 * as zero. Each routine first asks RuntimeDispatcher.CheckEntry whether to skip its body, and
 * otherwise builds a stack frame and saves the callee-saved registers it uses. It ends by
 * restoring them and passing register 31 to RuntimeDispatcher.OnReturn. sub_0039FB10 sets up the
 * object in register 4 with two fixed calls, plus a third one taken only when bit 0 of register 5
 * is set. sub_0039FB80 walks six consecutive global pointer slots, calling a function reached
 * through each non-null one and then zeroing that slot.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0039FB10(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, including the frame setup, so
        // nothing is pushed or popped.
        if (RuntimeDispatcher.CheckEntry(0x0039FB10, ctx, ram)) return;
        // L0039FB10
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetS32(2, 5177344);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Register 2 becomes 0x4F4438 (5177344 + 17464), the word stored at offset 8 of the
        // object.
        ctx->SetS32(2, (ctx->GetS32(2) + 17464));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Adding register 0 copies a value. Register 16 keeps the flag word from register 5 and
        // register 17 keeps the object address from register 4, because registers 4 and 5 are
        // overwritten as arguments for each call.
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
        // The first call receives the object address plus 12 in register 4 and the value 2 in
        // register 5.
        ctx->SetS32(4, (ctx->GetS32(17) + 12));
        // Register 31 is set to the address just past each call site before the call, as a jal
        // would, so the callee's OnReturn sees the matching return address.
        ctx->SetU64(31, 0x0039FB40);
        ctx->SetS32(5, 2);
        sub_003A2478(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0039FB4C);
        // The second call receives the object itself and zero.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003ACCC8(ctx, ram);
        // Only bit 0 of the saved flag word decides the third call; for example, a flag of 3 takes
        // it and a flag of 2 does not.
        ctx->SetU64(16, (ctx->GetU64(16) & 1));
        ctx->SetS32(2, 5439488);
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            // The uint sum wraps in 32 bits: 0x530000 + 0xFFFF991C gives 0x52991C, the word loaded
            // as the first argument, while register 5 holds the object and register 6 holds 40.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c));
            ctx->SetU64(31, 0x0039FB68);
            ctx->SetS32(6, 40);
            sub_003AD028(ctx, ram);
        }
        // Reloads registers 16, 17 and 31 from the same frame offsets used for saving, then pops
        // the 48 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static void sub_0039FB80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0039FB80, ctx, ram)) return;
        // L0039FB80
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(16, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // 0x4A0000 + 0xFFFFEB00 wraps to 0x49EB00, the first slot; a zero word there skips this
        // block.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xffffeb00));
        ctx->SetS32(5, 5177344);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            // From the non-null slot pointer p, the word at p+8 gives a second pointer q. The word
            // at q+20 is the function to call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, 5177344);
            // Register 5 becomes 0x4E94B0 (5177344 − 27472) and register 6 becomes 0x4E8FE8
            // (5177344 − 28696); every slot's call gets these same two values.
            ctx->SetS32(5, (ctx->GetS32(5) + -27472));
            // The short cast sign-extends, so a stored 0xFFF8 later subtracts 8 from p instead of
            // adding 65528.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, (ctx->GetS32(6) + -28696));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            // Register 7 is the only argument that differs by slot, running from 1095 for the
            // first slot to 1100 for the sixth.
            ctx->SetS32(7, 1095);
            ctx->SetU64(31, 0x0039FBC0);
            // The first argument is p moved by the signed 16-bit value read from q+16.
            ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
            // The target comes from memory, so it is reached through CallIndirect rather than a
            // direct method call.
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // The slot is zeroed only after the call returns, so a later pass finds zero there
            // unless the slot is written again.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xffffeb00, ctx->GetU32(0));
        }
        // Registers 16 and 5 are set again before each slot; register 5 is an argument register
        // and may have been changed by the previous callee.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xffffeb04));
        ctx->SetS32(5, 5177344);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, 5177344);
            ctx->SetS32(5, (ctx->GetS32(5) + -27472));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, (ctx->GetS32(6) + -28696));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->SetS32(7, 1096);
            ctx->SetU64(31, 0x0039FBF8);
            ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xffffeb04, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xffffeb08));
        ctx->SetS32(5, 5177344);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, 5177344);
            ctx->SetS32(5, (ctx->GetS32(5) + -27472));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, (ctx->GetS32(6) + -28696));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->SetS32(7, 1097);
            ctx->SetU64(31, 0x0039FC30);
            ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xffffeb08, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xffffeb0c));
        ctx->SetS32(5, 5177344);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, 5177344);
            ctx->SetS32(5, (ctx->GetS32(5) + -27472));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, (ctx->GetS32(6) + -28696));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->SetS32(7, 1098);
            ctx->SetU64(31, 0x0039FC68);
            ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xffffeb0c, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xffffeb10));
        ctx->SetS32(5, 5177344);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, 5177344);
            ctx->SetS32(5, (ctx->GetS32(5) + -27472));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, (ctx->GetS32(6) + -28696));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->SetS32(7, 1099);
            ctx->SetU64(31, 0x0039FCA0);
            ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xffffeb10, ctx->GetU32(0));
        }
        ctx->SetS32(16, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xffffeb14));
        ctx->SetS32(5, 5177344);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, 5177344);
            ctx->SetS32(5, (ctx->GetS32(5) + -27472));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, (ctx->GetS32(6) + -28696));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->SetS32(7, 1100);
            ctx->SetU64(31, 0x0039FCD8);
            ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xffffeb14, ctx->GetU32(0));
        }
        //Epilogue
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // Restores register 16 and the return address and pops 32 bytes, so the caller gets back
        // its own register 16 and stack pointer.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
