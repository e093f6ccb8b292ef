/*
 * Two routines work on one object whose address arrives in register 4, acting only through the
 * CpuContext register file and the RAM buffer. sub_0015F498 sets the object up. It clears and
 * seeds many fields and calls helpers on the blocks at offsets 0x90, 0x134 and 0x168. It also
 * stores the object's address in a global word at 0x00492060 and returns the object in register 2.
 * sub_0015F610 clears that global word and hands the same blocks to other helpers. It passes the
 * nonzero first words of the groups at 0xF4, 0x104 and 0x118 to sub_003C0540, and when bit 0 of
 * register 5 is set it calls sub_003C0480 on the object. Both methods use register 29 as the stack
 * pointer, save the registers they overwrite plus register 31 in a frame, restore them before
 * OnReturn, and use register 0 as the zero value for clears, copies and tests.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Buffers.Binary;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    // sub_0015F498 @ 0x15F498
    public static void sub_0015F498(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // frame setup, so no register is saved or changed here.
        if (RuntimeDispatcher.CheckEntry(0x15F498u, ctx, ram)) return;
        // Adding 0xFFFFFF80 as a signed int subtracts 0x80, opening the frame whose slots 0x30 to
        // 0x7F hold the saved registers; the add of 0x80 before OnReturn must stay in step with
        // it.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFF80u)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (0x00000070u)), ctx->GetVec(16));
        // Register 16 keeps the object address from register 4 for the whole method, because
        // register 4 is reused as an argument for later calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (0x00000060u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (0x00000050u)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (0x00000040u)), ctx->GetVec(19));
        // Registers 18 and 17 cache object+0x134 and object+0x168 for use after the calls below,
        // which is why they are among the saved registers.
        ctx->SetS32(18, (int)(ctx->GetS32(16) + (int)0x00000134u));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetS32(29) + (0x00000030u)), ctx->GetU64(31));
        // Register 31 is loaded with a resume address before each call, so the callee's closing
        // OnReturn, like the one at the end of this method, receives it; the incoming value was
        // saved just above.
        ctx->SetU64(31, (ulong)0x15f4c0ul);
        ctx->SetS32(17, (int)(ctx->GetS32(16) + (int)0x00000168u));
        sub_0014F3F0(ctx, ram);
        ctx->SetS32(19, (int)0x00000001u);
        ctx->SetS32(2, (int)0x004b0000u);
        // Combined with the OR on the next line, the low 32 bits become 0xFFFFFFFF, the value
        // stored at object+0x80.
        ctx->SetS32(3, unchecked((int)0xffff0000u));
        ctx->SetU64(3, ctx->GetU64(3) | (ulong)0x0000ffffu);
        // Register 2 becomes 0x004B0000 + 0xB78 = 0x004B0B78, stored at object+0x68; sub_0015F610
        // writes the same value into that field on entry.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)0x00000b78u));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000070u)), ctx->GetU32(0));
        // Register 4 is object+0x90 for sub_0034DC18, and the field stores around it all finish
        // before that call runs.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + (int)0x00000090u));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000074u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000078u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x0000007cu)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x0000008cu)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000080u)), ctx->GetU32(3));
        ctx->SetU64(31, (ulong)0x15f4f8ul);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000068u)), ctx->GetU32(2));
        sub_0034DC18(ctx, ram);
        // The constant bit pattern in register 1 is moved into FPU register 0 and stored as-is at
        // object+0xE4, that is register 2 + 8 with register 2 = object+0xDC.
        ctx->SetS32(1, unchecked((int)0xbf800000u));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Registers 2, 3, 5, 6 and then 2 again point to the groups at 0xDC, 0xF4, 0x104, 0x118
        // and 0x128. Each group's words at +0, +4 and +8 are cleared, except 0xDC+8, which takes
        // the FPU value.
        ctx->SetS32(2, (int)(ctx->GetS32(16) + (int)0x000000dcu));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x000000dcu)), ctx->GetU32(0));
        ctx->SetS32(3, (int)(ctx->GetS32(16) + (int)0x000000f4u));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (0x00000008u)), ctx->GetFpuBits(0));
        ctx->SetS32(5, (int)(ctx->GetS32(16) + (int)0x00000104u));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (0x00000004u)), ctx->GetU32(0));
        ctx->SetS32(6, (int)(ctx->GetS32(16) + (int)0x00000118u));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x000000e8u)), ctx->GetU32(0));
        ctx->SetS32(2, (int)(ctx->GetS32(16) + (int)0x00000128u));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x000000ecu)), ctx->GetU32(0));
        // Register 4 = object+0x134 is the argument for sub_0017A5E0; sub_0015F610 passes the same
        // block to sub_0017A628.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x000000f0u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x000000f4u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (0x00000008u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (0x00000004u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000104u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(5) + (0x00000008u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(5) + (0x00000004u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000114u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000118u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(6) + (0x00000008u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(6) + (0x00000004u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (0x00000004u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (0x00000008u)), ctx->GetU32(0));
        ctx->SetU64(31, (ulong)0x15f568ul);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000128u)), ctx->GetU32(0));
        sub_0017A5E0(ctx, ram);
        // A second FPU bit pattern is stored at object+0x168, which is the first word of the block
        // held in register 17.
        ctx->SetS32(1, (int)0x43c80000u);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Registers 3, 4, 5 and 2 carry 0x28, 0x258, 0x166 and 0x14 into the block at object+0x168
        // (+0x10 and +0x18 get 0x28, +0x14 gets 0x258, +0x1C gets 0x166, +0xC gets 0x14). They
        // still hold those values when sub_002800F0 is called.
        ctx->SetS32(3, (int)0x00000028u);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000150u)), ctx->GetU32(0));
        ctx->SetS32(4, (int)0x00000258u);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000168u)), ctx->GetFpuBits(0));
        ctx->SetS32(5, (int)0x00000166u);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000154u)), ctx->GetU32(0));
        ctx->SetS32(2, (int)0x00000014u);
        // Words +0x8 and +0x20 to +0x28 of the block are cleared before the call, so the later
        // reads of +0x20 and +0x24 see zero unless sub_002800F0 writes them.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x00000008u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x00000020u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x00000024u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x00000028u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x00000018u)), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x00000010u)), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x00000014u)), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x0000001cu)), ctx->GetU32(5));
        ctx->SetU64(31, (ulong)0x15f5b4ul);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x0000000cu)), ctx->GetU32(2));
        sub_002800F0(ctx, ram);
        // The result of sub_002800F0 in register 2 becomes register 4 for sub_00280180, with the
        // block's words +0x24 and +0x20 in registers 6 and 5. This relies on register 17 still
        // holding object+0x168 after the call.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x00000024u))));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x15f5c4ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x00000020u))));
        sub_00280180(ctx, ram);
        // Clears the four words from object+0x19C to object+0x1A8.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x0000019cu)), ctx->GetU32(0));
        ctx->SetS32(2, (int)0x00490000u);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x000001a0u)), ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x000001a4u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x000001a8u)), ctx->GetU32(0));
        // Publishes the object address in the global word at 0x00490000 + 0x2060 = 0x00492060;
        // sub_0015F610 later stores zero there.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (0x00002060u)), ctx->GetU32(16));
        ctx->SetU64(31, (ulong)0x15f5e8ul);
        // Register 19 was set to 1 right after the first call. It is written to object+0x5C here
        // and to object+0x148 (register 18 + 0x14) after sub_0017A238, which receives the object
        // in register 4.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x0000005cu)), ctx->GetU32(19));
        sub_0017A238(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (0x00000014u)), ctx->GetU32(19));
        // The object address is returned in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Restores registers 16 to 19 and 31 from the slots they were saved to, then releases the
        // 0x80-byte frame and resumes at the saved address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (0x00000070u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (0x00000060u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (0x00000050u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (0x00000040u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (0x00000030u))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)0x00000080u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0015F610 @ 0x15F610
    public static void sub_0015F610(CpuContext* ctx, byte* ram)
    {
        // As above, a true result from the entry check skips the body before any frame or register
        // changes.
        if (RuntimeDispatcher.CheckEntry(0x15F610u, ctx, ram)) return;
        // Opens a 0x60-byte frame that holds registers 16 to 20 at 0x10 to 0x5F and register 31 at
        // offset 0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFA0u)));
        ctx->SetS32(2, (int)0x004b0000u);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (0x00000050u)), ctx->GetVec(16));
        // Field 0x68 gets 0x004B0B78 here, the value sub_0015F498 stores there, and 0x004B0000 +
        // 0x1600 = 0x004B1600 near the end.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)0x00000b78u));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (0x00000040u)), ctx->GetVec(17));
        // Register 16 holds the object from register 4, and register 17 holds the second argument
        // from register 5.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (0x00000030u)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (0x00000020u)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (0x00000010u)), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetS32(29) + (0x00000000u)), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000068u)), ctx->GetU32(2));
        // sub_002BBCD8 runs only when the word at object+0x150 is nonzero and the global word at
        // 0x00510000 + 0x4C04 = 0x00514C04 is nonzero too; that global word is its register 4
        // argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000150u))));
        bool b = ctx->GetU64(3)==ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b) {
            ctx->SetS32(2, (int)0x00510000u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (0x00004c04u))));
            bool c = ctx->GetU64(4)==ctx->GetU64(0);
            ctx->SetS32(2, (int)0x00490000u);
            if (!c) {
                ctx->SetU64(31, (ulong)0x15f660ul);
                sub_002BBCD8(ctx, ram);
            }
        }
        // Register 2 is set again because the path that skips the checks above never loaded it.
        ctx->SetS32(2, (int)0x00490000u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + (int)0x00000134u));
        // Clears the global word at 0x00492060 that sub_0015F498 filled with the object address.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (0x00002060u)), ctx->GetU32(0));
        ctx->SetU64(31, (ulong)0x15f674ul);
        // sub_0017A628 receives object+0x134 in register 4 and the value 2 in register 5.
        ctx->SetS32(5, (int)0x00000002u);
        sub_0017A628(ctx, ram);
        // Bit 0 of the second argument is kept in register 20, a saved register, so it survives
        // the calls below. For example, an argument of 3 gives 1 and leads to the sub_003C0480
        // call at the end, while 2 gives 0 and skips it.
        ctx->SetU64(20, ctx->GetU64(17) & (ulong)0x00000001u);
        // Registers 4, 17 and 18 address the word groups at 0x118, 0x104 and 0xF4, handled in turn
        // in that order.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + (int)0x00000118u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000118u))));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (0x00000004u))));
        ctx->SetS32(17, (int)(ctx->GetS32(16) + (int)0x00000104u));
        ctx->SetS32(18, (int)(ctx->GetS32(16) + (int)0x000000f4u));
        ctx->SetU64(2, ctx->GetU64(3)<ctx->GetU64(5)?(ulong)1:(ulong)0);
        bool d = ctx->GetU64(2)==ctx->GetU64(0);
        ctx->SetS32(19, (int)(ctx->GetS32(16) + (int)0x00000090u));
        if (!d) {
            ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)0x00000004u));
            bool e;
            do {
                ctx->SetU64(2, ctx->GetU64(3)<ctx->GetU64(5)?(ulong)1:(ulong)0);
                e = !(ctx->GetU64(2)==ctx->GetU64(0));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)0x00000004u));
            } while (e);
        }
        // The word at object+0x118 goes to sub_003C0540 only when it is nonzero. Both branches
        // then load the first word of the 0x104 group to compare against its word at +4.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (0x00000000u))));
        if (ctx->GetU64(4)==ctx->GetU64(0)) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000104u))));
        } else {
            ctx->SetU64(31, (ulong)0x15f6ccul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000104u))));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x00000004u))));
        ctx->SetU64(2, ctx->GetU64(3)<ctx->GetU64(4)?(ulong)1:(ulong)0);
        if (ctx->GetU64(2)==ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x00000000u))));
        } else {
            ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)0x00000004u));
            bool f;
            do {
                ctx->SetU64(2, ctx->GetU64(3)<ctx->GetU64(4)?(ulong)1:(ulong)0);
                f = !(ctx->GetU64(2)==ctx->GetU64(0));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)0x00000004u));
            } while (f);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (0x00000000u))));
        }
        // The same rule applies to the word at object+0x104: sub_003C0540 runs only when it is
        // nonzero.
        if (ctx->GetU64(4)==ctx->GetU64(0)) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x000000f4u))));
        } else {
            ctx->SetU64(31, (ulong)0x15f714ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x000000f4u))));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (0x00000004u))));
        ctx->SetU64(2, ctx->GetU64(3)<ctx->GetU64(4)?(ulong)1:(ulong)0);
        if (ctx->GetU64(2)==ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (0x00000000u))));
        } else {
            ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)0x00000004u));
            bool g;
            do {
                ctx->SetU64(2, ctx->GetU64(3)<ctx->GetU64(4)?(ulong)1:(ulong)0);
                g = !(ctx->GetU64(2)==ctx->GetU64(0));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)0x00000004u));
            } while (g);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (0x00000000u))));
        }
        // The same rule applies to the word at object+0xF4, and both branches set register 4 to
        // object+0x90.
        if (ctx->GetU64(4)==ctx->GetU64(0)) {
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        } else {
            ctx->SetU64(31, (ulong)0x15f75cul);
            sub_003C0540(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        }
        ctx->SetU64(31, (ulong)0x15f768ul);
        ctx->SetS32(5, (int)0x00000002u);
        // sub_0034DC58 receives object+0x90 and 2, the block that sub_0015F498 passed to
        // sub_0034DC18.
        sub_0034DC58(ctx, ram);
        ctx->SetS32(2, (int)0x004b0000u);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)0x00001600u));
        bool h = ctx->GetU64(20)==ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (0x00000068u)), ctx->GetU32(2));
        // When bit 0 was set, the object itself is passed to sub_003C0480 as the last call before
        // the saved registers are restored.
        if (!h) {
            ctx->SetU64(31, (ulong)0x15f780ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Restores registers 16 to 20 and 31, releases the 0x60-byte frame and resumes at the
        // saved address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (0x00000050u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (0x00000040u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (0x00000030u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (0x00000020u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (0x00000010u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (0x00000000u))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)0x00000060u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
