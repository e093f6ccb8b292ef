/*
 * Small routines over emulated PS2 memory that share one CPU context, using the MIPS convention:
 * slot 29 is the stack pointer, slot 31 the return address, slot 2 the result and slots 4 to 8 the
 * arguments. Every method first asks RuntimeDispatcher.CheckEntry with its own address and, unless
 * told to stop, ends by handing the restored slot 31 to RuntimeDispatcher.OnReturn. The methods
 * fall into three parallel groups that differ only in the addresses they use. Each group has
 * wrappers that pass either a fresh result or their own argument to one routine, a call with a
 * fixed second argument of 2, a null-checked call through a table reached from the object's first
 * word, and getters for a fixed data block. Within each group, a save, three-call and restore
 * routine runs with a size of 1520 supplied by its wrapper.
 */
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from 0x00346B90</summary>
    public static unsafe void sub_00346B90(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // 3435408 is 0x00346B90, the address in this method's name; when CheckEntry returns true
        // the method leaves at once, before any slot or memory is changed.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435408, ctx, ram)) { return; }
        // Opens a 16-byte frame whose lowest 8 bytes keep the caller's return address, because the
        // nested calls below overwrite slot 31.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Slot 0 is the MIPS zero register, so adding it is a plain copy: the incoming argument
        // moves to slot 5 before slot 4 is set to 1520.
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, slot 31 is loaded with the point to resume at, so the callee's own
        // OnReturn receives it.
        ctx->SetU64(31, 3435428);
        ctx->SetS32(4, 1520);
        // sub_00346CD0 only copies slot 5 into slot 2 and ignores the 1520, so the result is this
        // method's original argument.
        sub_00346CD0(ctx, ram);
        ctx->SetU64(31, 3435436);
        // That result becomes the only argument of sub_0034CB78, so the caller's value reaches it
        // unchanged.
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_0034CB78(ctx, ram);
        // Reloads the saved return address and releases the frame, so OnReturn gets the caller's
        // address rather than the last resume point set above.
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346BB8</summary>
    public static unsafe void sub_00346BB8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435448, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3435464);
        // Slot 4 is passed on exactly as received, with the second argument fixed at 2.
        ctx->SetS32(5, 2);
        sub_0034CBC8(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346BD8</summary>
    public static unsafe void sub_00346BD8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435480, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Copies the pointer argument to slot 6 and tests it for zero; a null pointer skips the
        // whole call, and the method only unwinds its frame.
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        bool branchCond1 = (ctx->GetU64(6) == ctx->GetU64(0));
        // The return address is stored on both paths, so the shared epilogue can always reload it
        // and keep the frame balanced.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        if (!branchCond1)
        {
        // Reads the table pointer held in the object's first 32-bit word.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        // The second argument of the indirect call is fixed at 3.
        ctx->SetS32(5, 3);
        // The halfword at table+48 is sign-extended, so it can move the object pointer back as
        // well as forward; for example, a stored 0xFFF8 becomes -8 and the call receives object-8.
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 48)));
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 52)));
        // The word at table+52 is the call target; it is captured in a local first, so rewriting
        // slot 4 afterwards cannot change it.
        uint target3435524 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, 3435520);
        // Adds the signed offset to the original pointer still held in slot 6, because slot 4 now
        // holds the offset itself.
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        // The target is resolved at run time by the dispatcher, with the adjusted pointer in slot
        // 4 and 3 in slot 5.
        Castaway.Core.RuntimeDispatcher.CallIndirect(target3435524, ctx, ram);
        }
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346C10</summary>
    public static unsafe void sub_00346C10(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435536, ctx, ram)) { return; }
        // Builds the address 6029312 - 28520 = 6000792 in two steps and returns it in slot 2; no
        // memory is read.
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, ctx->GetS32(2) + -28520);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346C20</summary>
    public static unsafe void sub_00346C20(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435552, ctx, ram)) { return; }
        ctx->SetS32(3, 6029312);
        // The uint sum wraps modulo 2^32, so 6029312 + 4294938788 gives 6029312 - 28508 = 6000804,
        // which is 12 bytes past the address sub_00346C10 returns; the 32-bit word there is
        // returned in slot 2.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294938788)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346C30</summary>
    public static unsafe void sub_00346C30(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435568, ctx, ram)) { return; }
        ctx->SetS32(3, 6029312);
        // The same wrap gives 6029312 - 28504 = 6000808, which is 16 bytes past that base.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294938792)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346C40</summary>
    public static unsafe void sub_00346C40(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435584, ctx, ram)) { return; }
        ctx->SetS32(3, 6029312);
        // Reads the halfword at 6029312 - 28500 = 6000812 (base + 20) and zero-extends it, unlike
        // the signed halfword read in sub_00346BD8.
        ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 4294938796)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346C70</summary>
    public static unsafe void sub_00346C70(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435632, ctx, ram)) { return; }
        // Opens a 48-byte frame, with the return address at +0 and the full 128-bit contents of
        // slots 17 and 16 at +16 and +32, because this method reuses both across calls and must
        // hand them back unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3435656);
        // Slot 17 keeps the size argument, which is 1520 from the wrappers in this class, alive
        // across all three calls.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // sub_003BD250 receives slot 4 as it arrived; only its slot 2 result is used afterwards.
        sub_003BD250(ctx, ram);
        // Zeroes slots 7 and 8 and loads the size and the first result, so sub_003BFC60 gets
        // result, size, 16, 0 and 0 in slots 4 to 8.
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 3435680);
        ctx->SetS32(6, 16);
        sub_003BFC60(ctx, ram);
        // Keeps the sub_003BFC60 result in slot 16, because the next call overwrites slot 2.
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // sub_0047C480 then receives that result, zero and the size in slots 4, 5 and 6.
        ctx->SetU64(6, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3435700);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0047C480(ctx, ram);
        // The method returns the sub_003BFC60 result; whatever sub_0047C480 leaves in slot 2 is
        // discarded.
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // Slots 17 and 16 are reloaded in full before slot 29 gives back the 48 bytes.
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346CD0</summary>
    public static unsafe void sub_00346CD0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435728, ctx, ram)) { return; }
        // Returns its second argument; callers that first copy slot 4 into slot 5 get their own
        // argument back despite loading 1520 into slot 4.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346CD8</summary>
    public static unsafe void sub_00346CD8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435736, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3435752);
        // This method carries no argument through: sub_00346DE0 runs the save, three-call and
        // restore sequence with size 1520, and its result goes to sub_0034CCA8.
        ctx->SetS32(4, 1520);
        sub_00346DE0(ctx, ram);
        ctx->SetU64(31, 3435760);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_0034CCA8(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346D00</summary>
    public static unsafe void sub_00346D00(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435776, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The argument is moved to slot 5 before slot 4 becomes 1520, so sub_00346E40, which
        // returns slot 5, hands it back for sub_0034CCA8.
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3435796);
        ctx->SetS32(4, 1520);
        sub_00346E40(ctx, ram);
        ctx->SetU64(31, 3435804);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_0034CCA8(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346D28</summary>
    public static unsafe void sub_00346D28(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435816, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3435832);
        // The same shape as sub_00346BB8, with the second argument 2 and sub_0034CCF8 as the
        // target.
        ctx->SetS32(5, 2);
        sub_0034CCF8(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346D48</summary>
    public static unsafe void sub_00346D48(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435848, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // Same null-checked table call as sub_00346BD8, reading the offset at table+48 and the
        // target at table+52.
        bool branchCond2 = (ctx->GetU64(6) == ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        if (!branchCond2)
        {
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetS32(5, 3);
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 48)));
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 52)));
        uint target3435900 = (uint)ctx->GetU32(3);
        // The resume point is set before the pointer adjustment, and the target was already
        // captured from slot 3.
        ctx->SetU64(31, 3435888);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(target3435900, ctx, ram);
        }
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346D80</summary>
    public static unsafe void sub_00346D80(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435904, ctx, ram)) { return; }
        ctx->SetS32(2, 6029312);
        // 6029312 - 28480 = 6000832, which is 40 bytes after the block returned by sub_00346C10.
        ctx->SetS32(2, ctx->GetS32(2) + -28480);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346D90</summary>
    public static unsafe void sub_00346D90(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435920, ctx, ram)) { return; }
        ctx->SetS32(3, 6029312);
        // The wrapped sum gives 6029312 - 28468 = 6000844, which is that block plus 12.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294938828)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346DA0</summary>
    public static unsafe void sub_00346DA0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435936, ctx, ram)) { return; }
        ctx->SetS32(3, 6029312);
        // The wrapped sum gives 6029312 - 28464 = 6000848, which is the block plus 16.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294938832)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346DB0</summary>
    public static unsafe void sub_00346DB0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3435952, ctx, ram)) { return; }
        ctx->SetS32(3, 6029312);
        // Reads a zero-extended halfword at 6029312 - 28460 = 6000852, which is the block plus 20.
        ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 4294938836)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346DE0</summary>
    public static unsafe void sub_00346DE0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436000, ctx, ram)) { return; }
        // Same sequence as sub_00346C70; the only difference is the resume points loaded into slot
        // 31.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3436024);
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_003BD250(ctx, ram);
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 3436048);
        ctx->SetS32(6, 16);
        sub_003BFC60(ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3436068);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0047C480(ctx, ram);
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346E40</summary>
    public static unsafe void sub_00346E40(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436096, ctx, ram)) { return; }
        // Returns slot 5 unchanged, for the wrapper sub_00346E70.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346E48</summary>
    public static unsafe void sub_00346E48(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436104, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3436120);
        // Gets a fresh result from sub_00346F50 with size 1520 and passes it to sub_0034CDD0.
        ctx->SetS32(4, 1520);
        sub_00346F50(ctx, ram);
        ctx->SetU64(31, 3436128);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_0034CDD0(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346E70</summary>
    public static unsafe void sub_00346E70(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436144, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The argument reaches slot 5 before slot 4 is overwritten, so sub_00346FB0 returns it for
        // sub_0034CDD0.
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3436164);
        ctx->SetS32(4, 1520);
        sub_00346FB0(ctx, ram);
        ctx->SetU64(31, 3436172);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_0034CDD0(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346E98</summary>
    public static unsafe void sub_00346E98(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436184, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3436200);
        // Passes slot 4 through with 2 as the second argument to sub_0034CE20.
        ctx->SetS32(5, 2);
        sub_0034CE20(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346EB8</summary>
    public static unsafe void sub_00346EB8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436216, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // Same null check as sub_00346BD8: a zero pointer skips the table call entirely.
        bool branchCond3 = (ctx->GetU64(6) == ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        if (!branchCond3)
        {
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetS32(5, 3);
        // The signed halfword at table+48 shifts the object pointer, and the word at table+52 is
        // the target.
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 48)));
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 52)));
        uint target3436276 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, 3436256);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(target3436276, ctx, ram);
        }
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346EF0</summary>
    public static unsafe void sub_00346EF0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436272, ctx, ram)) { return; }
        ctx->SetS32(2, 6029312);
        // 6029312 - 28440 = 6000872, another 40 bytes on from the previous block.
        ctx->SetS32(2, ctx->GetS32(2) + -28440);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346F00</summary>
    public static unsafe void sub_00346F00(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436288, ctx, ram)) { return; }
        ctx->SetS32(3, 6029312);
        // The wrapped sum gives 6029312 - 28428 = 6000884, which is that block plus 12.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294938868)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346F10</summary>
    public static unsafe void sub_00346F10(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436304, ctx, ram)) { return; }
        ctx->SetS32(3, 6029312);
        // The wrapped sum gives 6029312 - 28424 = 6000888, which is the block plus 16.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294938872)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346F20</summary>
    public static unsafe void sub_00346F20(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436320, ctx, ram)) { return; }
        ctx->SetS32(3, 6029312);
        // Reads a zero-extended halfword at 6029312 - 28420 = 6000892, which is the block plus 20.
        ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 4294938876)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346F50</summary>
    public static unsafe void sub_00346F50(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436368, ctx, ram)) { return; }
        // Third copy of the save, three-call and restore sequence, keeping the same frame layout
        // and argument order.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3436392);
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_003BD250(ctx, ram);
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 3436416);
        ctx->SetS32(6, 16);
        sub_003BFC60(ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3436436);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0047C480(ctx, ram);
        // As in sub_00346C70, the value kept in slot 16 is the result, not the return of
        // sub_0047C480.
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346FB0</summary>
    public static unsafe void sub_00346FB0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436464, ctx, ram)) { return; }
        // Returns slot 5 unchanged, for the wrapper sub_00346FE0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346FB8</summary>
    public static unsafe void sub_00346FB8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436472, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3436488);
        // Calls sub_003470C0 with 1520 in slot 4 and passes its slot 2 result on to sub_0034CF08.
        ctx->SetS32(4, 1520);
        sub_003470C0(ctx, ram);
        ctx->SetU64(31, 3436496);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_0034CF08(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }


    /// <summary>Recompiled from 0x00346FE0</summary>
    public static unsafe void sub_00346FE0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3436512, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Moves the argument to slot 5 before slot 4 becomes 1520, then passes the slot 2 result
        // of sub_00347120 to sub_0034CF08.
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3436532);
        ctx->SetS32(4, 1520);
        sub_00347120(ctx, ram);
        ctx->SetU64(31, 3436540);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_0034CF08(ctx, ram);
        // Restores the return address and the 16-byte frame in the same order as every other
        // wrapper here.
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

}
