/*
 * Runs game routines on emulated MIPS state: ctx holds the registers and ram the guest memory,
 * arguments arrive in registers 4–7, results leave in register 2, register 29 is the stack pointer
 * and 31 the return address. Each routine first lets RuntimeDispatcher.CheckEntry take over, saves
 * the registers it reuses in a stack frame, and ends with RuntimeDispatcher.OnReturn. Several
 * routines share one object layout whose word at +0x28 points to a pointer array of length +0x2C,
 * walked from index 1. sub_003477D8 refreshes each entry, sub_003479F0 releases the entries and
 * the array, and sub_00347898 calls sub_003479F0 and sub_00347940 in a longer teardown.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

// Auto-generated PS2 recompiled functions.
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PS2 address: 0x3477D8</summary>
    public static unsafe void sub_003477D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely and nothing below runs; every
        // routine here starts the same way.
        if (RuntimeDispatcher.CheckEntry(0x3477D8, ctx, ram)) return;
        // Frame of 0x60 bytes: registers 16–20 are saved as full 128-bit values at +0x50 down to
        // +0x10 and the return address at +0. The epilogue reads them back from the same offsets
        // before releasing the frame.
        ctx->SetS32(29, ctx->GetS32(29) - 0x60);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(18));
        // Register 17 is the loop index and starts at 1, so slot 0 of the array is never visited.
        ctx->SetS32(17, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(19));
        // Adding register 0, which always reads as zero, makes this a plain copy: register 18
        // keeps the first argument, the object holding the array, across every call below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Signed test 1 < count at +0x2C gates the loop: count 3 visits indexes 1 and 2, and count
        // 0 or 1 skips straight to the epilogue.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x2Cu));
        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1ul : 0ul);
        bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 19 keeps the second argument, source of the float at +0x14 and the pointer at
        // +0x10 applied to every entry.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        if (!noEntries)
        {
            // 0x510000 plus 0xFFFFA598 wraps in 32 bits to 0x50A598, the word read on each pass
            // below.
            ctx->SetS32(20, 0x510000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x28u));
            while (true)
            {
                // Entry address is array + index*4; for index 2 and an array at 0x100000 that is
                // 0x100008.
                ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool emptySlot = ctx->GetU64(16) == ctx->GetU64(0);
                // The word at 0x50A598 is reloaded on every pass, before the empty-slot test, so
                // sub_001DFEA0 always sees its current value.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xFFFFA598u));
                if (!emptySlot)
                {
                    // Register 31 is set to the guest address following the call so the dispatcher
                    // can match the return; every call site here does the same.
                    ctx->SetU64(31, 0x347834ul);
                    // sub_001DFEA0 receives the 0x50A598 word and the index truncated to 16 bits.
                    ctx->SetU64(5, ctx->GetU64(17) & 0xFFFFul);
                    sub_001DFEA0(ctx, ram);
                    ctx->SetU64(31, 0x34783Cul);
                    // Register 2 from sub_001DFEA0 becomes the first argument of sub_001BA990.
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001BA990(ctx, ram);
                    // The float at +0x14 of the second argument is multiplied by FPU register 0 as
                    // sub_001BA990 left it, and the product is stored at entry+0x90.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x14u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x90u, ctx->GetFpuBits(1));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x10u));
                    // The left/right pair reads 8 bytes at the pointer from +0x10 without needing
                    // alignment; with the word at +8 this copies 12 bytes.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    // StoreDoubleLeft at +0x9B and StoreDoubleRight at +0x94 together write those
                    // 8 bytes to entry+0x94 regardless of alignment, and the word follows at
                    // +0x9C.
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 0x9Bu);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 0x94u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x9Cu, ctx->GetU32(4));
                }
                // Count and array pointer are both reread on every pass, so a callee that changes
                // them changes which slots the loop reaches.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x2Cu));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x28u));
            }
        }
        // Restores registers 16–20 and 31 from the frame so the caller sees them unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x60);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x347898</summary>
    public static unsafe void sub_00347898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x347898, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 holds the object for the whole routine, since every callee may overwrite
        // registers 4–7.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A nonzero word at +4 is passed to sub_00337728 together with the +0x1C word.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x3478BCul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1Cu));
            sub_00337728(ctx, ram);
        }
        ctx->SetU64(31, 0x3478C4ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_003479F0 then sub_00347940 each get the object; this order releases the pointer
        // array before the +8 word and the +0x1C call in sub_00347940.
        sub_003479F0(ctx, ram);
        ctx->SetU64(31, 0x3478CCul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00347940(ctx, ram);
        ctx->SetU64(31, 0x3478D4ul);
        // sub_0032E858 gets no fresh arguments here; registers 4–7 hold whatever sub_00347940 left
        // in them.
        sub_0032E858(ctx, ram);
        // +4 is reread because the calls above may have changed it; when nonzero it goes to
        // sub_0034D088 with 3 as the second argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1Cu));
        }
        else
        {
            ctx->SetU64(31, 0x3478E8ul);
            ctx->SetS32(5, 3);
            sub_0034D088(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1Cu));
        }
        ctx->SetU64(31, 0x3478F4ul);
        // +4 is cleared before sub_00196F38 runs, which receives the +0x1C word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        sub_00196F38(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1Cu));
        ctx->SetU64(31, 0x347900ul);
        // sub_0018A4E8 is called with the +0x1C word and 0.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0018A4E8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1Cu));
        // If +0x1C still holds a value it is handed to sub_004525B8 and the field is zeroed, so a
        // repeated teardown does not pass it again.
        bool noObject = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!noObject)
        {
            ctx->SetU64(31, 0x347914ul);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1Cu, ctx->GetU32(0));
            ctx->SetS32(2, 1);
        }
        // On every path the routine ends with +0x18 and +0x20 zero, +0x10 set to 1, and register 2
        // left at 1 as the return value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x20u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x347940</summary>
    public static unsafe void sub_00347940(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x347940, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A nonzero word at +8 is passed with 3 to sub_0031D178 and cleared only after that call
        // returns.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x347964ul);
            ctx->SetS32(5, 3);
            sub_0031D178(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        }
        ctx->SetU64(31, 0x347970ul);
        // sub_00196F58 always runs with the +0x1C word, whether or not +8 was set.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1Cu));
        sub_00196F58(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x347980</summary>
    public static unsafe void sub_00347980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x347980, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        // Register 4 is a 16-bit id and registers 6 and 7 point to halfwords; both receive the id
        // first, so the halfword at register 7 keeps the id whenever no lookup replaces it.
        ctx->SetS32(2, 0x510000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(4));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(4));
        // 0x510000 plus 0xFFFFA598 wraps to 0x50A598; a zero word there skips the lookup.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA598u));
        bool noTable = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) | 0xFFFAul);
        if (!noTable)
        {
            // The id is read back, zero-extended, from the halfword at register 6 just written.
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            // (0xFFFA < id) XOR 1 means id <= 0xFFFA: id 0xFFFA proceeds to the lookup, while
            // 0xFFFB through 0xFFFF skip it.
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(5) ? 1ul : 0ul);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x3479C4ul);
                sub_001DFEA0(ctx, ram);
                // A nonzero result from sub_001DFEA0 is used as an address, and its halfword at
                // +0xA replaces the id at register 7.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0xAu));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(2));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x3479E8</summary>
    public static unsafe void sub_003479E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3479E8, ctx, ram)) return;
        // Loads the word at the second argument into register 2 and continues straight into
        // sub_003479F0 with no frame, so that routine's OnReturn returns to this routine's caller.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        sub_003479F0(ctx, ram);
    }

    /// <summary>PS2 address: 0x3479F0</summary>
    public static unsafe void sub_003479F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3479F0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x40);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
        // Register 17 holds the object and register 18 the loop index, which starts at 1 as in
        // sub_003477D8.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x28u));
        // With no array at +0x28 the routine does nothing and leaves every field untouched.
        bool noList = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(18, 1);
        if (!noList)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2Cu));
            // A count of 0 or 1 skips the walk, but the array is still released below.
            ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1ul : 0ul);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x28u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x28u));
                while (true)
                {
                    // Register 16 keeps index*4 so the slot can be addressed again after the call,
                    // with the array pointer reread in case sub_00196380 changed it.
                    ctx->SetS32(16, (int)ctx->GetU32(18) << 2);
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // An empty slot only refreshes the count in register 2 for the loop test.
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2Cu));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x347A44ul);
                        // sub_00196380 is called with the +0x1C word and the entry.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1Cu));
                        sub_00196380(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x28u));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        // The entry is reread from its slot; if the call cleared it, the indirect
                        // call is skipped. Register 5 is set to 3 before the test so the indirect
                        // call receives 3.
                        bool emptySlot = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS32(5, 3);
                        if (!emptySlot)
                        {
                            // The entry's first word points to a table: the signed halfword at
                            // +0x30 is added to the entry address to form the first argument, and
                            // the word at +0x34 is the call target. Example: entry 0x200000 with
                            // halfword -8 gives 0x1FFFF8.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x30u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x34u));
                            uint target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x347A6Cul);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2Cu));
                    }
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1ul : 0ul);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x28u));
                }
                // The array pointer is reread after the walk, since calls inside the loop may have
                // changed it.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x28u));
            }
            // A nonzero array goes to sub_003C0540; in both branches +0x28 ends zero, so a later
            // call finds no array and returns at once.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x28u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 0x347A94ul);
                sub_003C0540(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x28u, ctx->GetU32(0));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x347AB0</summary>
    public static unsafe void sub_00347AB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x347AB0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x10);
        // Frame of 0x10 bytes holds only the return address, since no saved registers are used.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Acts only when both the +0x1C word of the first argument and the second argument are
        // nonzero; otherwise it returns without writing anything.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x1Cu));
        bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        if (!noObject)
        {
            bool noTarget = ctx->GetU64(3) == ctx->GetU64(0);
            // The address first argument + 0x4C goes into the second argument's +0x20, then
            // sub_001970A0 receives the +0x1C word and the unchanged second argument in register
            // 5.
            ctx->SetS32(2, ctx->GetS32(4) + 0x4C);
            if (!noTarget)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x20u, ctx->GetU32(2));
                ctx->SetU64(31, 0x347AD8ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x1Cu));
                sub_001970A0(ctx, ram);
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x347AE8</summary>
    public static unsafe void sub_00347AE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x347AE8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x10);
        // 0x590000 minus 0x2648 gives 0x58D9B8, the only argument to sub_00412B78; register 2 from
        // that call is left as this routine's result.
        ctx->SetS32(4, 0x590000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x347AFCul);
        ctx->SetS32(4, ctx->GetS32(4) - 0x2648);
        sub_00412B78(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x347B90</summary>
    public static unsafe void sub_00347B90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x347B90, ctx, ram)) return;
        // 0x3F800000 is the IEEE-754 bit pattern of 1.0; this routine uses no stack frame.
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // Returns 0 at once when the float at +4 is below 1.0.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool below = ctx->Cop1Condition;
        ctx->SetS32(2, 31);
        bool returnOne = false;
        if (!below)
        {
            // Otherwise returns 1 unless the word at +0x38C equals 31 or 21. Example: 1.5 with 5
            // gives 1, 1.5 with 21 gives 0, and 0.5 gives 0 whatever the word.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x38Cu));
            bool matchesFirst = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetS32(2, 21);
            returnOne = !matchesFirst && ctx->GetU64(4) != ctx->GetU64(2);
        }
        if (returnOne)
        {
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Register 31 was never changed, so this returns straight to the caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x347BD0</summary>
    public static unsafe void sub_00347BD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x347BD0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        // Calls sub_001E2BA0 twice on the same first argument, with 4 and then 2 as the second;
        // register 16 keeps the argument because the first call may change register 4.
        ctx->SetS32(5, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x347BE8ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001E2BA0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x347BF4ul);
        ctx->SetS32(5, 2);
        sub_001E2BA0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // Only the second call's register 2 decides the result: 1 if nonzero, 0 otherwise, while
        // the first call's result is overwritten.
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x347C08</summary>
    public static unsafe void sub_00347C08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x347C08, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        // Same two-call pattern as sub_00347BD0, with 1 and then 2 as the second argument.
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x347C20ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001E2BA0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x347C2Cul);
        ctx->SetS32(5, 2);
        sub_001E2BA0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x347C40</summary>
    public static unsafe void sub_00347C40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x347C40, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        // Same two-call pattern, with 8 and then 1 as the second argument; again only the second
        // result sets the 0 or 1 returned.
        ctx->SetS32(5, 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x347C58ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001E2BA0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x347C64ul);
        ctx->SetS32(5, 1);
        sub_001E2BA0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
