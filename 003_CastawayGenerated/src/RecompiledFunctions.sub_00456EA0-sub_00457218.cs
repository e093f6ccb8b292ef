/*
 * Routines that operate on guest memory through a register context: they receive the register file
 * and a RAM byte pointer, use register 29 as the stack pointer and register 31 as the return
 * address, take arguments in registers 4 to 8, and leave results in register 2. Several routines
 * work on an object whose first word points to a table of call slots; each slot is a signed 16-bit
 * adjustment followed by a 32-bit target, and the call adds the adjustment to the object address
 * before dispatching through RuntimeDispatcher.CallIndirect. sub_00456F88 and sub_00456FB0 get an
 * address, from sub_00457090 or from the caller, and hand it to sub_004570D8 for initialization.
 * sub_00456FD8 and sub_00457150 run a staged sequence that rewrites the object's first word around
 * conditional calls. The remaining routines read fixed globals or walk an object's slot array,
 * updating the entries the slots refer to.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and a value in register 5; when register 5 is zero it only
    /// builds and tears down its 0x50-byte frame. Otherwise it calls the object's table slot at
    /// 0x68/0x6C twice, prepares a local area at the stack pointer with sub_003D9A80 and passes it
    /// to sub_003C5DA8, whose result picks between a plain sub_003D9AB0 cleanup and a path that
    /// first merges a local word into the object and calls slot 0x70/0x74.
    /// </summary>
    public static unsafe void sub_00456EA0(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the whole body is skipped, frame setup included, so neither
        // registers nor stack are touched.
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X00456EA0), ctx, ram))
        {
            return;
        }
        // Reserves 0x50 bytes (0xFFFFFFB0 is -0x50); registers 16, 17 and 31 go to offsets 0x40,
        // 0x30 and 0x20, leaving the low offsets for the local area used by the calls below.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0XFFFFFFB0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X40))), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X30))), ctx->GetVec(17));
        // Adding register 0 acts as a move: register 16 keeps the object and register 17 the
        // second argument, so both survive the calls that follow.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(((int)0))));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(((int)0))));
        bool branchCond_6 = unchecked(ctx->GetU64(17) == ctx->GetU64(((int)0)));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X20))), unchecked(ctx->GetU64(((int)31))));
        if (!branchCond_6)
        {
            // The object's first word points to a table; the signed halfword at +0x68 is added to
            // the object address to form the callee's register 4, and the word at +0x6C is the
            // target.
            ctx->SetS32(2, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0X68))))));
            ctx->SetS32(3, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0X6C)))))));
            uint target_8 = ctx->GetU32(3);
            ctx->SetU64(31, unchecked((ulong)(0X456ED0)));
            // The adjustment is added only after the target is captured, because register 4 first
            // holds the halfword itself.
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target_8, ctx, ram);
            // The table pointer is re-read from the object rather than reused, so if the first
            // call changed the object's first word the second call goes through the new table.
            ctx->SetS32(2, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0X68))))));
            ctx->SetS32(3, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0X6C)))))));
            uint target_9 = ctx->GetU32(3);
            ctx->SetU64(31, unchecked((ulong)(0X456EE4)));
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target_9, ctx, ram);
            ctx->SetU64(31, unchecked((ulong)(0X456EEC)));
            // The local area starts at the stack pointer; the same address is passed to every
            // following sub_003D9xxx and sub_003C5DA8 call.
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(((int)0))));
            sub_003D9A80(ctx, ram);
            // 1163067392 is 0x45530000; OR-ing 0x4551 into its low half gives 0x45534551 as the
            // third argument, with the second argument in register 5 and 1 in registers 7 and 8.
            ctx->SetS32(6, 1163067392);
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(((int)0))));
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(((int)0))));
            ctx->SetU64(6, unchecked(ctx->GetU64(6) | unchecked((ulong)(0X4551))));
            ctx->SetS32(7, 1);
            ctx->SetU64(31, unchecked((ulong)(0X456F08)));
            ctx->SetS32(8, 1);
            sub_003C5DA8(ctx, ram);
            // A zero result from sub_003C5DA8 takes the short path that only calls sub_003D9AB0
            // with 2; any nonzero result takes the merge path.
            if (unchecked(ctx->GetU64(2) == ctx->GetU64(((int)0))))
            {
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(((int)0))));
                ctx->SetU64(31, unchecked((ulong)(0X456F1C)));
                ctx->SetS32(5, 2);
                sub_003D9AB0(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, unchecked((ulong)(0X456F2C)));
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(((int)0))));
                sub_003D9B48(ctx, ram);
                // The object's word at +0x10 keeps its top byte and takes its low 24 bits from the
                // local word at sp+0x10; for example object 0xAB000001 and local 0x12345678 give
                // 0xAB345678.
                ctx->SetS32(3, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + unchecked((int)0X10)))))));
                // 16711680 is 0xFF0000; with 0xFFFF OR-ed in it becomes the 0x00FFFFFF mask, while
                // -16777216 is 0xFF000000.
                ctx->SetS32(2, 16711680);
                ctx->SetS32(4, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X10)))))));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | unchecked((ulong)(65535))));
                ctx->SetS32(5, -16777216);
                // The table pointer is fetched before the store to +0x10, which does not touch the
                // first word, and feeds the slot 0x70/0x74 call below.
                ctx->SetS32(6, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
                ctx->SetU64(4, unchecked(ctx->GetU64(4) & ctx->GetU64(2)));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(5)));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) | ctx->GetU64(4)));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + unchecked((int)0X10))), ctx->GetU32(3));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(6) + unchecked((int)0X70))))));
                ctx->SetS32(2, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(6) + unchecked((int)0X74)))))));
                uint target_12 = ctx->GetU32(2);
                ctx->SetU64(31, unchecked((ulong)(0X456F64)));
                ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target_12, ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(((int)0))));
                ctx->SetU64(31, unchecked((ulong)(0X456F70)));
                ctx->SetS32(5, 2);
                sub_003D9AB0(ctx, ram);
            }
        }
        // Both branches and the zero-argument case reach this epilogue, which restores registers
        // 16, 17 and 31 from the prologue offsets and releases 0x50 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X40)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X30)))));
        ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X20))))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0X50)));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// Gets an address from sub_00457090 with 60 as its argument and hands it to sub_004570D8,
    /// whose returned address stays in register 2 for the caller; 60 bytes cover offsets 0x00 to
    /// 0x3B, the range sub_004570D8 writes.
    /// </summary>
    public static unsafe void sub_00456F88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X00456F88), ctx, ram))
        {
            return;
        }
        // A 16-byte frame holds only the return address, which is needed because register 31 is
        // overwritten before each call.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0XFFFFFFF0)));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))), unchecked(ctx->GetU64(((int)31))));
        ctx->SetU64(31, unchecked((ulong)(0X456F98)));
        ctx->SetS32(4, unchecked((int)60));
        sub_00457090(ctx, ram);
        ctx->SetU64(31, unchecked((ulong)(0X456FA0)));
        // Register 2 from sub_00457090 becomes the object argument for initialization.
        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(((int)0))));
        sub_004570D8(ctx, ram);
        ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0X10)));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// Same sequence as sub_00456F88, but the address comes from the caller: it is moved to
    /// register 5, sub_004570C0 returns register 5 in register 2, and sub_004570D8 initializes that
    /// address.
    /// </summary>
    public static unsafe void sub_00456FB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X00456FB0), ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0XFFFFFFF0)));
        // The caller's address must be copied to register 5 before register 4 is overwritten with
        // 60.
        ctx->SetU64(5, unchecked(ctx->GetU64(4) + ctx->GetU64(((int)0))));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))), unchecked(ctx->GetU64(((int)31))));
        ctx->SetU64(31, unchecked((ulong)(0X456FC4)));
        ctx->SetS32(4, unchecked((int)60));
        sub_004570C0(ctx, ram);
        ctx->SetU64(31, unchecked((ulong)(0X456FCC)));
        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(((int)0))));
        sub_004570D8(ctx, ram);
        ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0X10)));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// Runs sub_00457150 on the object in register 4 with flags 2; because 2 &amp; 1 is 0, the
    /// final sub_00412CE0 step in sub_00457150 does not run.
    /// </summary>
    public static unsafe void sub_00456FD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X00456FD8), ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0XFFFFFFF0)));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))), unchecked(ctx->GetU64(((int)31))));
        ctx->SetU64(31, unchecked((ulong)(0X456FE8)));
        ctx->SetS32(5, 2);
        sub_00457150(ctx, ram);
        ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0X10)));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// For a nonzero object in register 4, calls its table slot at 0x30/0x34 with the adjusted
    /// object in register 4 and 3 in register 5; a zero object returns right after the frame setup.
    /// </summary>
    public static unsafe void sub_00456FF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X00456FF8), ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0XFFFFFFF0)));
        // The object is kept in register 6 because register 4 is reused, first for the halfword
        // adjustment and then for the adjusted address.
        ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(((int)0))));
        bool branchCond_23 = unchecked(ctx->GetU64(6) == ctx->GetU64(((int)0)));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))), unchecked(ctx->GetU64(((int)31))));
        if (!branchCond_23)
        {
            ctx->SetS32(2, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))));
            // Set before the call so the callee receives 3 as its second argument.
            ctx->SetS32(5, 3);
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0X30))))));
            ctx->SetS32(3, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0X34)))))));
            uint target_25 = ctx->GetU32(3);
            ctx->SetU64(31, unchecked((ulong)(0X457020)));
            ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target_25, ctx, ram);
        }
        ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0X10)));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// Returns the fixed address 0x5B96B0 in register 2 without touching memory: 6029312 is
    /// 0x5C0000 and 0xFFFF96B0 is -0x6950.
    /// </summary>
    public static unsafe void sub_00457030(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X00457030), ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + unchecked((int)0XFFFF96B0)));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// Returns in register 2 the 32-bit word at 0x5B96BC; adding 4294940348 to 0x5C0000 wraps in 32
    /// bits to a subtraction of 0x6944.
    /// </summary>
    public static unsafe void sub_00457040(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X00457040), ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, 6029312);
        ctx->SetS32(2, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4294940348))))));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// Same as sub_00457040 for the word at 0x5B96C0 (0x5C0000 minus 0x6940).
    /// </summary>
    public static unsafe void sub_00457050(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X00457050), ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, 6029312);
        ctx->SetS32(2, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4294940352))))));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// Returns the halfword at 0x5B96C4 zero-extended, so 0xFFFF reads as 65535 rather than -1.
    /// </summary>
    public static unsafe void sub_00457060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X00457060), ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, 6029312);
        ctx->SetZ32(2, unchecked((uint)(ushort)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4294940356)))));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// Forwards its argument to sub_00412C50 in register 5, with the address 0x592928 in register 4
    /// and 8 in register 6; the callee's register 2 is left as this routine's result.
    /// </summary>
    public static unsafe void sub_00457090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X00457090), ctx, ram))
        {
            return;
        }
        // Shifting left and then logically right by 32 keeps only the low 32 bits of the argument:
        // 60 stays 60, while a sign-extended -1 becomes 0xFFFFFFFF.
        ctx->SetU64(5, unchecked(ctx->GetU64(4) << (int)(32)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0XFFFFFFF0)));
        ctx->SetS32(4, unchecked((int)5832704));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))), unchecked(ctx->GetU64(((int)31))));
        // 5832704 is 0x590000, so register 4 becomes 0x592928, the same address sub_00457150 and
        // sub_004571D0 pass to sub_00412CE0.
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + unchecked((int)0X2928)));
        ctx->SetU64(5, unchecked(ctx->GetU64(5) >> (int)(32)));
        ctx->SetU64(31, unchecked((ulong)(0X4570B0)));
        ctx->SetS32(6, unchecked((int)8));
        sub_00412C50(ctx, ram);
        ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0X10)));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// Returns its second argument, register 5, unchanged in register 2.
    /// </summary>
    public static unsafe void sub_004570C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X004570C0), ctx, ram))
        {
            return;
        }
        ctx->SetU64(2, unchecked(ctx->GetU64(5) + ctx->GetU64(((int)0))));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// Initializes the object at register 4 and returns the same address: first word 0x504C90,
    /// halfword +0xC set to 1, words +0x4, +0x8, +0x14, +0x18 and halfword +0xE zeroed, word +0x10
    /// rebuilt, and the eight words from +0x1C to +0x38 cleared.
    /// </summary>
    public static unsafe void sub_004570D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X004570D8), ctx, ram))
        {
            return;
        }
        // The object is copied to register 7 because register 4 is reused for the 0x01FFFFFF mask.
        ctx->SetU64(7, unchecked(ctx->GetU64(4) + ctx->GetU64(((int)0))));
        ctx->SetS32(3, -16777216);
        // Word +0x10 becomes (old & 0xFF000000) | 0x01000000, then & 0x01FFFFFF; the first mask
        // clears the low 24 bits and the last clears bits 25 to 31, so any old value yields
        // 0x01000000, e.g. 0xAB123456 to 0xAB000000 to 0xAB000000 to 0x01000000.
        ctx->SetS32(2, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + unchecked((int)0X10)))))));
        ctx->SetS32(5, 16777216);
        // 33488896 is 0x1FF0000; OR-ing 0xFFFF gives the 0x01FFFFFF mask.
        ctx->SetS32(4, 33488896);
        ctx->SetS32(6, 1);
        ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(3)));
        ctx->SetU64(4, unchecked(ctx->GetU64(4) | unchecked((ulong)(65535))));
        ctx->SetU64(2, unchecked(ctx->GetU64(2) | ctx->GetU64(5)));
        // 0x500000 plus 0x4C90 gives 0x504C90 for the first word; sub_00457150 also stores this
        // value there first.
        ctx->SetS32(3, 5242880);
        ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(4)));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + unchecked((int)0X4C90)));
        Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(7) + unchecked((int)0XC))), unchecked((ushort)ctx->GetU32(6)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + unchecked((int)0X10))), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + unchecked((int)0X0))), ctx->GetU32(3));
        // Register 2 starts at +0x38 and register 3 at 7; each pass clears a word, decrements the
        // counter and steps down 4 bytes.
        ctx->SetS32(2, unchecked(ctx->GetS32(7) + unchecked((int)0X38)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + unchecked((int)0X4))), ctx->GetU32(((int)0)));
        ctx->SetS32(3, unchecked((int)(uint)unchecked((int)7)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + unchecked((int)0X8))), ctx->GetU32(((int)0)));
        Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(7) + unchecked((int)0XE))), unchecked((ushort)ctx->GetU32(((int)0))));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + unchecked((int)0X14))), ctx->GetU32(((int)0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + unchecked((int)0X18))), ctx->GetU32(((int)0)));
        bool doWhile_32;
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(((int)0)));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + unchecked((int)0XFFFFFFFF)));
            // The test uses the decremented counter, so counter values 7 through 0 give eight
            // passes clearing +0x38, +0x34 down to +0x1C; register 2 steps after the test but
            // within the same pass.
            bool branchCond_31 = unchecked(ctx->GetS64(3) >= unchecked((long)(((int)0))));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + unchecked((int)0XFFFFFFFC)));
            doWhile_32 = branchCond_31;
        }
        while (doWhile_32);
        // The result is the object address itself.
        ctx->SetU64(2, unchecked(ctx->GetU64(7) + ctx->GetU64(((int)0))));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// Takes an object in register 4 and flags in register 5 and rewrites the first word three
    /// times (0x504C90, 0x505C08, 0x4B36E0) around three stages: sub_004571D0 on the object,
    /// sub_00412B00 when word +0x4 is nonzero, and sub_00412CE0 with 0x592928 when flag bit 0 is
    /// set. Registers 16 and 17 hold the object and flags across these calls.
    /// </summary>
    public static unsafe void sub_00457150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X00457150), ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0XFFFFFFD0)));
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X20))), ctx->GetVec(16));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + unchecked((int)0X4C90)));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(((int)0))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X10))), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))), unchecked(ctx->GetU64(((int)31))));
        // The first word is set to 0x504C90 before sub_004571D0, so that routine's indirect call
        // reads its slot from this table.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetU64(31, unchecked((ulong)(0X00457178)));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(((int)0))));
        sub_004571D0(ctx, ram);
        ctx->SetS32(2, 5242880);
        // Word +0x4 is read before the first word changes to 0x505C08, and the branch uses this
        // value.
        ctx->SetS32(4, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + unchecked((int)0X4)))))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + unchecked((int)0X5C08)));
        bool branchCond_50 = unchecked(ctx->GetU64(4) == ctx->GetU64(((int)0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (!branchCond_50)
        {
            ctx->SetU64(31, unchecked((ulong)(0X457194)));
            // sub_00412B00 receives word +0x4 in register 4 and the object in register 5.
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(((int)0))));
            sub_00412B00(ctx, ram);
        }
        ctx->SetS32(2, 4915200);
        // Only bit 0 of the flags decides the last call: flags 2 skip it, while flags 1 or 3 call
        // sub_00412CE0 with 0x592928 and the object.
        ctx->SetU64(3, unchecked(ctx->GetU64(17) & unchecked((ulong)(1))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + unchecked((int)0X36E0)));
        bool branchCond_51 = unchecked(ctx->GetU64(3) == ctx->GetU64(((int)0)));
        // The first word becomes 0x4B36E0 whether or not either conditional call runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (!branchCond_51)
        {
            ctx->SetS32(4, 5832704);
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(((int)0))));
            ctx->SetU64(31, unchecked((ulong)(0X4571B8)));
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + unchecked((int)0X2928)));
            sub_00412CE0(ctx, ram);
        }
        // Restores registers 16 and 17 and the return address and releases 0x30 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X20)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X10)))));
        ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0X30)));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// Calls the object's table slot at 0x68/0x6C with the adjusted object, then passes word +0x14
    /// with 0x592928 to sub_00412CE0 and clears +0x14; register 16 keeps the object across both
    /// calls.
    /// </summary>
    public static unsafe void sub_004571D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X004571D0), ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0XFFFFFFE0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X10))), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))), unchecked(ctx->GetU64(((int)31))));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(((int)0))));
        ctx->SetS32(2, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0X68))))));
        ctx->SetS32(3, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0X6C)))))));
        uint target_55 = ctx->GetU32(3);
        ctx->SetU64(31, unchecked((ulong)(0X004571F4)));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_55, ctx, ram);
        // Word +0x14 is read after the indirect call, so a value that call stores there is the one
        // passed on.
        ctx->SetS32(5, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + unchecked((int)0X14)))))));
        ctx->SetS32(4, 5832704);
        ctx->SetU64(31, unchecked((ulong)(0X00457204)));
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + unchecked((int)0X2928)));
        sub_00412CE0(ctx, ram);
        // Zeroing +0x14 means a later sub_00457218 on this object finds zero there and skips its
        // loop.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + unchecked((int)0X14))), ctx->GetU32(((int)0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X10)))));
        ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0X20)));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }

    /// <summary>
    /// Walks the object's 4-byte slots at +0x1C for indices below the count at +0x18, in step with
    /// 0x84-byte entries starting at offset 0x16C of the block that word +0x14 points to. For each
    /// nonzero slot it handles the object the entry points to, clears the slot and replaces the
    /// entry with that object's word +0x8; nothing happens when +0x14 is zero or the count is not
    /// positive.
    /// </summary>
    public static unsafe void sub_00457218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0X00457218), ctx, ram))
        {
            return;
        }
        // Reserves 0x60 bytes and saves registers 16 through 20 as 128-bit values plus register
        // 31, since all of them change below.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0XFFFFFFA0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X10))), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X50))), ctx->GetVec(16));
        ctx->SetU64(20, unchecked(ctx->GetU64(4) + ctx->GetU64(((int)0))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X40))), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X30))), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X20))), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))), unchecked(ctx->GetU64(((int)31))));
        // Register 20 holds the object for the whole routine; word +0x14 is the base of the entry
        // block.
        ctx->SetS32(3, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + unchecked((int)0X14)))))));
        bool branchCond_60 = unchecked(ctx->GetU64(3) == ctx->GetU64(((int)0)));
        // Reloading register 16 here leaves it restored on paths that skip the loop; the loop path
        // reloads it again afterward because the loop uses it as the slot pointer.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X50)))));
        if (!branchCond_60)
        {
            ctx->SetS32(2, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + unchecked((int)0X18)))))));
            // The count is compared signed: 0 or any negative value skips the loop.
            bool branchCond_63 = unchecked(ctx->GetS64(2) <= unchecked((long)(((int)0))));
            // Register 18 is the index, starting at 0.
            ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(((int)0))));
            if (!branchCond_63)
            {
                // Register 17 points at the current entry (base + 0x16C + index * 0x84) and
                // register 16 at the current slot (object + 0x1C + index * 4).
                ctx->SetS32(17, unchecked((int)(uint)unchecked((int)ctx->GetS32(3) + unchecked((int)0X16C))));
                ctx->SetS32(16, unchecked((int)(uint)unchecked((int)ctx->GetS32(20) + unchecked((int)0X1C))));
                bool doWhile_64;
                do
                {
                    ctx->SetS32(2, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
                    // An empty slot leaves its entry untouched and only re-reads the count.
                    if (unchecked(ctx->GetU64(2) == ctx->GetU64(((int)0))))
                    {
                        ctx->SetS32(2, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + unchecked((int)0X18)))))));
                    }
                    else
                    {
                        // Register 5 is the entry's object pointer; its word +0x8 is kept in
                        // register 19 before any call so it can replace the entry afterward.
                        ctx->SetS32(5, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
                        ctx->SetS32(4, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + unchecked((int)0X4)))))));
                        bool branchCond_69 = unchecked(ctx->GetU64(4) == ctx->GetU64(((int)0)));
                        ctx->SetS32(19, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + unchecked((int)0X8)))))));
                        // A nonzero word +0x4 sends the object to sub_0040DFA0 with that word, the
                        // object and 1; otherwise its halfword +0xC is decremented. An object as
                        // sub_004570D8 leaves it has +0x4 zero and +0xC equal to 1, so it takes
                        // the decrement path and reaches 0.
                        if (!branchCond_69)
                        {
                            ctx->SetU64(31, unchecked((ulong)(0X45727C)));
                            ctx->SetS32(6, 1);
                            sub_0040DFA0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(((int)0)));
                        }
                        else
                        {
                            // The decrement is 16-bit: read unsigned, subtract 1, store the low 16
                            // bits, re-read signed. 3 becomes 2 and only the slot is cleared; 1
                            // becomes 0 and the object's table slot is called; 0 wraps to 0xFFFF,
                            // reads as -1 and only clears the slot.
                            ctx->SetZ32(2, unchecked((uint)(ushort)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(5) + unchecked((int)0XC))))));
                            ctx->SetS32(2, unchecked(ctx->GetS32(2) + unchecked((int)0XFFFFFFFF)));
                            Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(5) + unchecked((int)0XC))), unchecked((ushort)ctx->GetU32(2)));
                            ctx->SetS32(3, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(5) + unchecked((int)0XC))))));
                            if (!unchecked(ctx->GetU64(3) == ctx->GetU64(((int)0))))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(((int)0)));
                            }
                            else
                            {
                                // Reached only when the count hits 0: the object's first word
                                // gives the table, the halfword at +0x8 adjusts the object address
                                // and the word at +0xC is the target.
                                ctx->SetS32(2, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5)))))));
                                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0X8))))));
                                ctx->SetS32(3, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + unchecked((int)0XC)))))));
                                uint target_70 = ctx->GetU32(3);
                                ctx->SetU64(31, unchecked((ulong)(0X004572B0)));
                                ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(target_70, ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(((int)0)));
                            }
                        }
                        // Each nonzero slot, whichever path it took, ends with the entry replaced
                        // by the saved +0x8 word and the count re-read.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(19));
                        ctx->SetS32(2, unchecked((int)(uint)unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20) + unchecked((int)0X18)))))));
                    }
                    ctx->SetS32(18, unchecked(ctx->GetS32(18) + unchecked((int)1)));
                    ctx->SetS32(17, unchecked(ctx->GetS32(17) + unchecked((int)0X84)));
                    // The bound is the count re-read from +0x18 on each pass, so a callee that
                    // changes it changes how many slots are visited; the comparison is signed.
                    ctx->SetU64(2, unchecked(ctx->GetS64(18) < ctx->GetS64(2) ? (ulong)(1) : (ulong)(0)));
                    bool branchCond_64 = unchecked(ctx->GetU64(2) != ctx->GetU64(((int)0)));
                    ctx->SetS32(16, unchecked(ctx->GetS32(16) + unchecked((int)0X4)));
                    doWhile_64 = branchCond_64;
                }
                while (doWhile_64);
                // Restores register 16 after the loop used it as the slot pointer.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X50)))));
            }
        }
        // All three exits share this epilogue, which restores registers 17 to 20 and the return
        // address and releases 0x60 bytes.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X40)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X30)))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X20)))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X10)))));
        ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + unchecked((int)0X0))))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0X60)));
        RuntimeDispatcher.OnReturn(ctx, unchecked(ctx->GetU32(31)));
    }
}
