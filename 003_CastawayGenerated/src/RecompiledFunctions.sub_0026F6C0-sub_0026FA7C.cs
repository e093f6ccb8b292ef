/*
 * Routines that act on an emulated CPU context and RAM image: each reads and writes numbered
 * registers in the context, reads and writes memory through Ps2Memory, and hands control back
 * through RuntimeDispatcher.OnReturn with the address held in register 31. Register 29 serves as
 * the stack pointer: a routine that calls others lowers it, saves register 31 (and registers 16
 * and 17 as 128-bit values when it uses them), and restores them before returning. Several
 * routines store one field and then continue into the next routine by calling it with all
 * registers unchanged. Indirect calls go through RuntimeDispatcher.CallIndirect with a target
 * address read from memory.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0026F6C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so this routine changes no register or
        // memory itself.
        if (RuntimeDispatcher.CheckEntry(0x0026F6C0u, ctx, ram)) return;
        // Reserves 16 bytes of stack; the slot at the new stack top keeps register 31 while
        // sub_003C0480 may replace it.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        // Register 2 is built in two steps: 4980736 plus -2264 gives 4978472 (0x4BF728), the value
        // stored at offset 24.
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        // Only bit 0 of register 5 matters: an odd value such as 3 leaves 1 and runs sub_003C0480,
        // while an even value such as 2 leaves 0 and skips it.
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        bool b = ctx->GetU64(5) == ctx->GetU64(0);
        // The store comes before the branch, so offset 24 of the register 4 address is written
        // whether or not sub_003C0480 runs; register 4 reaches that call unchanged.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24u), (uint)ctx->GetU32(2));
        if (!b)
        {
            // Register 31 gets the return address for the callee, which is why the caller's value
            // was saved on the stack first.
            ctx->SetU64(31, 0x0026F6E4u);
            sub_003C0480(ctx, ram);
        }
        // Register 31 is reloaded before register 29 is raised, because the slot is addressed from
        // register 29.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026F6F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F6F0u, ctx, ram)) return;
        // Clears the word at offset 16 of the register 4 address, then runs sub_0026F6F8 with
        // every register unchanged: that routine's work plus this one store.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16u), (uint)ctx->GetU32(0));
        sub_0026F6F8(ctx, ram);
    }
    public static unsafe void sub_0026F6F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F6F8u, ctx, ram)) return;
        // Same steps as sub_0026F6C0, including the 4978472 stored at offset 24; only the return
        // address set before sub_003C0480 differs.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        bool b = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24u), (uint)ctx->GetU32(2));
        if (!b)
        {
            ctx->SetU64(31, 0x0026F71Cu);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026F728(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F728u, ctx, ram)) return;
        // Clears offset 16 and then continues into sub_0026F730, the same pattern as sub_0026F6F0.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16u), (uint)ctx->GetU32(0));
        sub_0026F730(ctx, ram);
    }
    public static unsafe void sub_0026F730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F730u, ctx, ram)) return;
        // Another copy of the sub_0026F6C0 steps, with its own return address.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        bool b = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24u), (uint)ctx->GetU32(2));
        if (!b)
        {
            ctx->SetU64(31, 0x0026F754u);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026F760(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F760u, ctx, ram)) return;
        // Clears offset 16 and then continues into sub_0026F768.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16u), (uint)ctx->GetU32(0));
        sub_0026F768(ctx, ram);
    }
    public static unsafe void sub_0026F768(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F768u, ctx, ram)) return;
        // Reserves 32 bytes: register 16 is saved as 128 bits at offset 16 and register 31 at
        // offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(5, 4980736);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(5, ctx->GetS32(5) + -8120);
        ctx->SetS32(16, 5308416);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        // Register 16 holds 5308416 + 19760 = 5328176 so the same register 4 value can be given to
        // sub_0034B3F0 twice; the first call gets register 5 = 4980736 - 8120 = 4972616.
        ctx->SetS32(16, ctx->GetS32(16) + 19760);
        ctx->SetU64(31, 0x0026F78Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0034B3F0(ctx, ram);
        ctx->SetS32(4, 5963776);
        ctx->SetU64(31, 0x0026F798u);
        // Register 4 becomes 5963776 - 31936 = 5931840 for sub_00456440; sub_0010ECD0 receives
        // whatever registers that call leaves.
        ctx->SetS32(4, ctx->GetS32(4) + -31936);
        sub_00456440(ctx, ram);
        ctx->SetU64(31, 0x0026F7A0u);
        sub_0010ECD0(ctx, ram);
        ctx->SetS32(5, 4980736);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0026F7B0u);
        // The second call to sub_0034B3F0 uses register 5 = 4980736 - 8088 = 4972648.
        ctx->SetS32(5, ctx->GetS32(5) + -8088);
        sub_0034B3F0(ctx, ram);
        // Register 16 is restored from its 128-bit slot so the caller's value survives the calls.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026F7C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F7C0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetU64(31, 0x0026F7D0u);
        // Passes zero in register 4 to sub_004554C0; the other argument registers pass through
        // from the caller.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004554C0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026F7E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F7E0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(5, 4980736);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(5, ctx->GetS32(5) + -8056);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(16, 5308416);
        // Register 17 keeps the incoming register 4 address across the calls, since register 4 is
        // reused for arguments.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + 19760);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetU64(31, 0x0026F80Cu);
        // sub_0034B3F0 gets register 4 = 5328176 and register 5 = 4980736 - 8056 = 4972680.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0034B3F0(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 0x0026F818u);
        // The offset 4294944420 is -22876 as a 32-bit unsigned value, so with register 2 at
        // 5308416 the word comes from 5285540 and is passed to sub_00353140.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294944420));
        sub_00353140(ctx, ram);
        ctx->SetS32(5, 4980736);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0026F828u);
        // The second call to sub_0034B3F0 uses register 5 = 4980736 - 8024 = 4972712.
        ctx->SetS32(5, ctx->GetS32(5) + -8024);
        sub_0034B3F0(ctx, ram);
        // The word at offset 8 of the saved address is itself used as an address, and offset 112
        // there is cleared.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 8));
        ctx->SetS32(3, 1);
        // Offsets 128, 132, 12 and 124 of the saved address are cleared and offset 120 is set to
        // 1, all before sub_00328A40 runs.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 128u), (uint)ctx->GetU32(0));
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 132u), (uint)ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + 19376);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 112u), (uint)ctx->GetU32(0));
        // Arguments for sub_00328A40 are register 4 = 5308416 + 19376 = 5327792, register 5 = 0
        // and register 6 = 8.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12u), (uint)ctx->GetU32(0));
        ctx->SetS32(6, 8);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 124u), (uint)ctx->GetU32(0));
        ctx->SetU64(31, 0x0026F85Cu);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 120u), (uint)ctx->GetU32(3));
        sub_00328A40(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026F878(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F878u, ctx, ram)) return;
        // Returns straight away to the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026F880(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F880u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(16));
        // 4980736 - 2496 = 4978240 is stored at offset 8 of the register 4 address, which register
        // 16 keeps for the calls.
        ctx->SetS32(2, ctx->GetS32(2) + -2496);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        // Bit 0 of register 5 selects the extra calls; the store at offset 8 happens either way.
        bool b = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetU32(2));
        if (!b)
        {
            ctx->SetU64(31, 0x0026F8ACu);
            sub_003BD250(ctx, ram);
            // The register 2 result of sub_003BD250 becomes the first argument of sub_003BFF60,
            // with the saved address as the second.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0026F8B8u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026F8C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F8C8u, ctx, ram)) return;
        // Register 3 points 4 bytes past register 4, so its offsets 4 and 8 are offsets 8 and 12
        // of register 4; the stores leave offsets 0, 4, 8 and 16 zero and offset 12 set to 1.
        ctx->SetS32(3, ctx->GetS32(4) + 4);
        ctx->SetS32(5, 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4u), (uint)ctx->GetU32(0));
        // The incoming register 4 value is returned in register 2; this leaf routine never touches
        // the stack.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4u), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8u), (uint)ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16u), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), (uint)ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026F8F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F8F0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Registers 17 and 16 keep the incoming address and flag across sub_003DD0C0, which
        // receives the address plus 4.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetU64(31, 0x0026F910u);
        ctx->SetS32(4, ctx->GetS32(17) + 4);
        sub_003DD0C0(ctx, ram);
        // Bit 0 of the saved register 5 value decides whether sub_003C0480 runs on the original
        // address.
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        bool b = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 16 is restored before the branch because its test is already held in b; the
        // call path restores it again after sub_003C0480.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        if (!b)
        {
            ctx->SetU64(31, 0x0026F924u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026F938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F938u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 16 keeps the register 5 address and register 17 the register 4 address across
        // sub_003DCF30, which receives the register 4 address plus 4.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetU64(31, 0x0026F958u);
        ctx->SetS32(4, ctx->GetS32(17) + 4);
        sub_003DCF30(ctx, ram);
        // After the call, the original register 4 address is written to offset 4 of the register 5
        // address.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), (uint)ctx->GetU32(17));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026F980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F980u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetU64(31, 0x0026F990u);
        // Calls sub_00266A08 with the caller's argument registers unchanged, keeping register 31
        // on the stack around the call.
        sub_00266A08(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026F9A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F9A0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Clears offsets 336, 332 and 324 of the register 4 address, which register 16 keeps
        // across the call.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 336u), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 332u), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 324u), (uint)ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 328));
        // A nonzero word at offset 328 is passed to sub_004525B8 and then cleared; zero skips
        // both.
        bool b = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!b)
        {
            ctx->SetU64(31, 0x0026F9D0u);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 328u), (uint)ctx->GetU32(0));
            // Register 2 is loaded again after the call because the callee may leave a different
            // value there.
            ctx->SetS32(2, 5308416);
        }
        ctx->SetS32(3, 1);
        // 5308416 + 19376 = 5327792; offset 124 there is set to 1 and offset 184 cleared on both
        // paths.
        ctx->SetS32(2, ctx->GetS32(2) + 19376);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 124u), (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 184u), (uint)ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026F9F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026F9F8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        // Register 17 holds 5327792 (5308416 + 19376), the same address sub_0026F9A0 writes to and
        // sub_0026F7E0 passes to sub_00328A40.
        ctx->SetS32(17, ctx->GetS32(2) + 19376);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 80));
        // When the word at offset 80 is nonzero it serves as a base: its offset 132 points to an
        // entry whose offset 12 holds the call target, and register 5 is set to 3.
        bool b = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!b)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 132));
            ctx->SetS32(5, 3);
            // The halfword at offset 8 is sign-extended before it is added to the base, so 0xFFF8
            // moves register 4 back by 8.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 12));
            uint c = (uint)ctx->GetU32(3);
            ctx->SetU64(31, 0x0026FA34u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(c, ctx, ram);
        }
        // Offset 80 is cleared on both paths, after the indirect call when there is one.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 80u), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 324u), (uint)ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 328));
        // Offset 328 is handled as in sub_0026F9A0, but here offset 124 of the 5327792 block is
        // cleared rather than set to 1.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 124u), (uint)ctx->GetU32(0));
        }
        else
        {
            ctx->SetU64(31, 0x0026FA50u);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 328u), (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 124u), (uint)ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    public static unsafe void sub_0026FA70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FA70u, ctx, ram)) return;
        ctx->SetS32(2, 4784128);
        ctx->SetS32(5, 4784128);
        // Registers 2 and 5 both get 4784128, and register 3 takes the word at 4784128 + 10504 =
        // 4794632 before sub_0026FA7C runs.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 10504));
        sub_0026FA7C(ctx, ram);
    }
    public static unsafe void sub_0026FA7C(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026FA7Cu, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The old word at register 5 + 10508 is read, register 3 is stored in its place, and the
        // old word moves to 4784128 + 10512; from sub_0026FA70 these are 4794636 and 4794640.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 10508));
        ctx->SetS32(4, 4784128);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 10508u), (uint)ctx->GetU32(3));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetU64(31, 0x0026FA98u);
        // The 10512 store uses the fixed 4784128 in register 4, while the 10508 access follows
        // register 5, so a direct caller with another register 5 writes two separate areas.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 10512u), (uint)ctx->GetU32(2));
        sub_00177FC8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The result of sub_00177FC8 becomes register 4 for sub_00177F18, with register 5 = 0 and
        // register 6 = -1.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0026FAA8u);
        ctx->SetS32(6, -1);
        sub_00177F18(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero result skips the indirect call; otherwise its word at offset 104 locates an entry
        // whose signed halfword at 128 adjusts the address in register 4 and whose word at 132 is
        // the target.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(4, 4980736);
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 104));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 128));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 132));
            uint b = (uint)ctx->GetU32(3);
            ctx->SetU64(31, 0x0026FAC8u);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(b, ctx, ram);
            ctx->SetS32(4, 4980736);
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0026FAD8u);
        // Both paths end by calling sub_0027BD98 with register 4 = 4980736 - 7288 = 4973448 and
        // register 5 = 0.
        ctx->SetS32(4, ctx->GetS32(4) + -7288);
        sub_0027BD98(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
