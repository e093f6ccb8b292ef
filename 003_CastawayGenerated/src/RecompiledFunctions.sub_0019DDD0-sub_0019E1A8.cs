/*
 * Routines that work on a CPU register context and a guest memory array. They follow the MIPS
 * calling convention as the code uses it: registers 4 to 7 carry arguments, register 2 carries the
 * result, register 29 is the stack pointer, register 31 is the return address, and registers 16 to
 * 18 are saved and restored around their use. Most routines make table-based calls: they read a
 * table pointer from the first word of the object in register 4, take a signed 16-bit
 * this-adjustment and a target address from a fixed slot pair, and pass the target to
 * RuntimeDispatcher.CallIndirect. sub_0019DED8 and sub_0019DF90 use those slots to read and write
 * a count-prefixed block, and sub_0019E050 fills and returns a block obtained from sub_003C03B0.
 * Every routine starts with RuntimeDispatcher.CheckEntry, and all except sub_0019E048 end with
 * RuntimeDispatcher.OnReturn on register 31.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Stores the low byte of register 5 at the bottom of a 32-byte frame, then calls the object's
    /// +80/+84 table entry with register 5 pointing at that byte and register 6 set to 1. The
    /// callee therefore receives a one-byte buffer, not the value itself.
    /// </summary>
    public static void sub_0019DDD0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped, and neither the stack frame nor
        // OnReturn is touched.
        if (RuntimeDispatcher.CheckEntry(0x0019DDD0u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        ctx->SetS32(6, 1);
        // The return address is saved at sp+16, clear of the argument slot at sp+0, because the
        // indirect call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16U), ctx->GetU64(31));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29)), (byte)ctx->GetU32(5));
        // Adding register 0 acts as a register-to-register move, copying sp into register 5; this
        // relies on register 0 reading as zero, as the MIPS zero register does.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // Register 4 holds the object pointer. Its first word is used as the base of a table whose
        // entries are a signed 16-bit adjustment followed by a 32-bit target.
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
        // The short cast sign-extends the halfword, so an adjustment stored as 0xFFF8 subtracts 8
        // from the object pointer at the add below.
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 80U)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 84U))));
        var tmp1 = (uint)(ctx->GetU32(2));
        // Register 31 is set to a fixed address before the indirect call, as the link value the
        // callee returns through.
        ctx->SetU64(31, 1695224UL);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        RuntimeDispatcher.CallIndirect(tmp1, ctx, ram);
        // Register 2 is left as the callee set it, so this routine returns whatever the table
        // entry returned.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16U)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_0019DDD0, but with a 16-byte frame and the +72/+76 entry. Register 5 is
    /// passed through unchanged as the caller's own buffer pointer, and register 6 is fixed at 4.
    /// </summary>
    public static void sub_0019DE08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019DE08u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        ctx->SetS32(6, 4);
        // Register 31 is saved at sp+0, since this frame holds nothing else.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
        ctx->SetS32(7, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72U)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76U))));
        var tmp1 = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, 1695272UL);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
        RuntimeDispatcher.CallIndirect(tmp1, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Four-byte variant of sub_0019DDD0. The 32-bit value in register 5 is spilled to sp+0, and
    /// its address is passed with size 4 to the same +80/+84 entry.
    /// </summary>
    public static void sub_0019DE38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019DE38u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        ctx->SetS32(6, 4);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16U), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(5));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 80U)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 84U))));
        var tmp1 = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, 1695328UL);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        RuntimeDispatcher.CallIndirect(tmp1, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16U)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence as sub_0019DE08, using the same +72/+76 entry with size 4. The two differ only
    /// in their entry and link addresses.
    /// </summary>
    public static void sub_0019DE70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019DE70u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        ctx->SetS32(6, 4);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
        ctx->SetS32(7, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72U)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76U))));
        var tmp1 = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, 1695376UL);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
        RuntimeDispatcher.CallIndirect(tmp1, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the raw bits of floating-point register 12 through the +80/+84 entry. GetFpuBits
    /// stores them unconverted at sp+0, and register 5 points at that slot with size 4.
    /// </summary>
    public static void sub_0019DEA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019DEA0u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        ctx->SetS32(6, 4);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16U), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(12));
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 80U)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 84U))));
        var tmp1 = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, 1695432UL);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        RuntimeDispatcher.CallIndirect(tmp1, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16U)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a count-prefixed block into the buffer in register 5. The +88/+92 entry fills a byte
    /// at sp+0. If that byte is 255, a 32-bit count is fetched through the +104/+108 entry into
    /// sp+4; otherwise the byte itself is widened into sp+4. The +72/+76 entry then reads that many
    /// bytes into the buffer. On success the routine returns 1 and writes a zero byte at buffer
    /// plus count; it returns 0 if either read returns zero.
    /// </summary>
    public static void sub_0019DED8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019DED8u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + (-64));
        // Registers 16 and 17 are callee-saved, so their full 128-bit contents are spilled before
        // they take the object pointer and the destination buffer, which must survive the indirect
        // calls.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48U), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32U), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16U), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Register 5 points at sp+0, which the code reads back as a byte after the call.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 88U)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 92U))));
        var tmp1 = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, 1695496UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp1, ctx, ram);
        // A zero result from this first read leaves clearEntry false, so the routine returns 0.
        var hasResult = !(ctx->GetU64(2) == ctx->GetU64(0));
        // SetZ32 zero-extends the byte, so the marker test matches 255 exactly. For example, a
        // stored 10 gives a count of 10, while 255 selects the 32-bit path.
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29)))));
        var clearEntry = false;
        if (hasResult)
        {
            ctx->SetS32(2, 255);
            var isMarker = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29)))));
            if (isMarker)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                // OR-ing 4 into sp addresses the word at sp+4 when the frame's low bits are clear.
                // That is the slot later read as the count.
                ctx->SetU64(5, ctx->GetU64(29) | 4UL);
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 104U)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 108U))));
                var tmp2 = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, 1695540UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(tmp2, ctx, ram);
                // The table pointer is reloaded because the call may have changed register 3.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            }
            else
            {
                // For a short count, the byte still held in register 2 is stored as a 32-bit word,
                // so both paths leave the count at sp+4.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4U), ctx->GetU32(2));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            }

            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // Register 6 gets the count and register 5 the destination kept in register 17. These
            // match the buffer and size arguments the +72/+76 entry receives in sub_0019DE08.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4U))));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72U)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76U))));
            var tmp3 = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1695580UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp3, ctx, ram);
            // Only a nonzero result from this read leads to the zero-byte write. A zero result
            // here returns 0 even though the count was read.
            clearEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4U))));
        }

        if (clearEntry)
        {
            ctx->SetS32(2, 1);
            // The zero byte lands just past the data. With buffer 0x1000 and count 10, it is
            // written at 0x100A, and register 2 returns 1.
            ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(3)), (byte)ctx->GetU32(0));
        }
        else
        {
            // Register 2 becomes 0 as the failure result.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16U)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes a count-prefixed block, the counterpart of sub_0019DED8. The count is the value
    /// sub_0047CA6C returns for register 5's data pointer. Counts below 255 are sent as one byte
    /// through the +96/+100 entry; otherwise 255 is sent through that entry and the full count
    /// through +112/+116. If the prefix call returns nonzero, the +80/+84 entry writes the data
    /// with the count as its size, and its result is returned. Otherwise the routine returns 0.
    /// </summary>
    public static void sub_0019DF90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019DF90u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + (-64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48U), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16U), ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32U), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 1695668UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // The comparison is signed, so a negative count also takes the one-byte path, where only
        // its low 8 bits are sent. A count of 300 fails the test and takes the marker path.
        ctx->SetU64(2, ((ctx->GetS64(17) < 255L ? 1UL : 0UL)));
        var inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) & 255ul);
        // In the one-byte path, the prefix call is deferred to the shared call site below, using
        // the register 2 and 4 values loaded here.
        var callHandler = inRange;
        if (inRange)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 96U)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 100U))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            // Register 5 carries the marker 255 for this call; the full count is sent only if this
            // call returns nonzero.
            ctx->SetS32(5, 255);
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 96U)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 100U))));
            var tmp1 = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1695724UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp1, ctx, ram);
            callHandler = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 is reloaded with the full count from register 17 for the 32-bit prefix
            // call.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (callHandler)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 112U)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 116U))));
            }
        }

        var accepted = false;
        if (callHandler)
        {
            // This one call site sends either the one-byte count or the 32-bit count, depending on
            // which slot pair was loaded into registers 2 and 4.
            var tmp2 = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1695752UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp2, ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // Register 3 is refreshed to the table pointer for the data write.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                accepted = true;
            }
        }

        if (accepted)
        {
            // The data pointer kept in register 18 and the count in register 17 become the buffer
            // and size. Register 2 is left as the data call's result.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 80U)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 84U))));
            var tmp3 = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1695792UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp3, ctx, ram);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases 16 bytes of stack by raising register 29, then runs sub_0019E050 on that stack
    /// pointer. The OnReturn of sub_0019E050 ends the sequence.
    /// </summary>
    public static void sub_0019E048(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019E048u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + 16);

        sub_0019E050(ctx, ram);
    }

    /// <summary>
    /// First calls sub_00262B80 with sp+0, sp OR 8 and 260, then sub_00262BE0 with sp+0, the
    /// register-5 argument and -1. Next it calls sub_003E1C50 on that argument with one of two
    /// constants, chosen by whether register 6 was zero. On a nonzero result it fills the block
    /// returned by sub_003C03B0 and returns that block; otherwise it returns 0.
    /// </summary>
    public static void sub_0019E050(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019E050u, ctx, ram))
            return;

        // The 336-byte frame holds a 260-byte work area from sp+0, the saved return address at
        // sp+272, and the saved registers 16 to 18 from sp+288.
        ctx->SetS32(29, ctx->GetS32(29) + (-336));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320U), ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304U), ctx->GetVec(17));
        // The flag in register 6 and the argument in register 5 move into callee-saved registers
        // 16 and 17, because registers 5 and 6 are reused as call arguments.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(260U));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288U), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 272U), ctx->GetU64(31));
        ctx->SetU64(31, 1695868UL);
        ctx->SetU64(5, ctx->GetU64(29) | 8UL);
        sub_00262B80(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1695884UL);
        ctx->SetS32(6, -1);
        sub_00262BE0(ctx, ram);
        // A nonzero flag selects the constant base plus 15824, and a zero flag selects base plus
        // 15832. The chosen value is the second argument to sub_003E1C50.
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, 4915200);
            ctx->SetS32(5, ctx->GetS32(2) + 15824);
        }
        else
        {
            ctx->SetS32(2, 4915200);
            ctx->SetS32(5, ctx->GetS32(2) + 15832);
        }

        ctx->SetU64(31, 1695916UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003E1C50(ctx, ram);
        // The result is kept in register 18 so that it survives the calls below and can be stored
        // into the block at +272.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // When sub_003E1C50 returns zero, register 2 still holds that zero and becomes the result.
        if (!(ctx->GetU64(18) == ctx->GetU64(0)))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1695936UL);
            ctx->SetS32(4, 276);
            // Register 4 = 276 is the only argument. The pointer returned in register 16 becomes
            // the base for the writes at +0, +4 and +272.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, 260);
            ctx->SetS32(2, 4915200);
            ctx->SetS32(17, ctx->GetS32(16) + 4);
            ctx->SetS32(2, ctx->GetS32(2) + 15840);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 12);
            ctx->SetU64(31, 1695972UL);
            // The block's first word receives base plus 15840, before sub_00262B80 runs with
            // block+4, block+12 and 260 as arguments.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
            sub_00262B80(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 272U), ctx->GetU32(18));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1695988UL);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // sub_00262D98 receives the block's +4 area and the work area at sp+0; register 2 is
            // then set to the block pointer as the result.
            sub_00262D98(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 272U)));
        ctx->SetS32(29, ctx->GetS32(29) + 336);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If register 5 is nonzero, the object it points to becomes the adjusted this pointer in
    /// register 4, and its +8/+12 table entry is called with register 5 set to 3. A null register 5
    /// skips the call and leaves register 2 as it was on entry.
    /// </summary>
    public static void sub_0019E110(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019E110u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        // The object is copied to register 6 so that register 5 can carry the constant argument.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8U)))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12U))));
            var tmp1 = (uint)(ctx->GetU32(3));
            ctx->SetU64(31, 1696056UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp1, ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 without touching memory or the stack.
    /// </summary>
    public static void sub_0019E148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019E148u, ctx, ram))
            return;

        ctx->SetS32(2, 1);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Identical to sub_0019E148: it sets register 2 to 1 and returns.
    /// </summary>
    public static void sub_0019E150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019E150u, ctx, ram))
            return;

        ctx->SetS32(2, 1);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003E1C50 with register 5's argument and the base-plus-15832 constant that
    /// sub_0019E050 also uses. A nonzero result is passed to sub_003E1C90 and the routine returns
    /// 1; a zero result returns 0.
    /// </summary>
    public static void sub_0019E158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019E158u, ctx, ram))
            return;

        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        ctx->SetS32(5, 4915200);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16U), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 1696116UL);
        ctx->SetS32(5, ctx->GetS32(5) + 15832);
        sub_003E1C50(ctx, ram);
        // Register 16 is callee-saved, so the result survives sub_003E1C90 and decides the return
        // value.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 1696136UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E1C90(ctx, ram);
            // The unsigned test 0 < result turns any nonzero value into 1. The else branch
            // computes the same expression with a result of 0, giving 0.
            ctx->SetU64(2, ((ctx->GetU64(0) < ctx->GetU64(16) ? 1UL : 0UL)));
        }
        else
        {
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(16) ? 1 : 0)));
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16U)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 3, set to 16141, as a 64-bit value at the address in register 4, and returns
    /// 1 in register 2.
    /// </summary>
    public static void sub_0019E1A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019E1A8u, ctx, ram))
            return;

        ctx->SetS32(3, 16141);
        ctx->SetS32(2, 1);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU64(3));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
