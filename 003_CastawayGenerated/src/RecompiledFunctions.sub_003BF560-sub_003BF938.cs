/*
 * Functions that act on CPU registers in ctx and emulated memory in ram, taking arguments from
 * register 4 upward, returning results in register 2 and saving registers in frames below register
 * 29. sub_003BF600 walks a tree of 72-byte records. It recurses into the children picked by a
 * 16-bit mask, then divides four floats of the node by the node's count and stores them in the
 * next 16-byte slot of an owner block, counted at owner offset 4132. sub_003BF560 resets that
 * counter and calls sub_003BCC18 until the counter no longer exceeds the limit at offset 4116. The
 * rest read the counter, pass a slot address on, pass fixed addresses to sub_003D85A8, or run a
 * flag-guarded setup.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the owner block and is copied into register 16 so it survives the calls.
    /// Registers 16 to 18 and return address 31 are saved in the 64-byte frame and reloaded from
    /// the same slots before returning.
    /// </summary>
    public static void sub_003BF560(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before the frame is built, so
        // none of the stack or register changes below take place.
        if (RuntimeDispatcher.CheckEntry(3929440, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // Adding register 0, which reads as zero, copies argument register 4 into register 16.
        ctx->SetU64(16, (ctx->GetU64(4) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4132));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4116));
        // Unsigned compare: register 2 becomes 1 only when the limit at offset 4116 is below the
        // counter at 4132. For example, limit 8 with counter 10 gives 1, and counter 8 gives 0.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < (ctx->GetU64(3)) ? 1 : 0)));
        // The branch decision is captured before register 2 is overwritten with 1. That 1 is what
        // the caller sees in register 2 when the loop is skipped; after the loop, register 2 holds
        // the final compare result, 0.
        var _cond = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
        ctx->SetS32(2, 1);
        if (_cond)
        {
            // -65536 ORed with 65535 gives all bits set, the value written to offset 4140 on each
            // pass.
            ctx->SetS32(17, -65536);
            // Offset 4140 is set to 1 first, so the first pass copies 1 into offset 4136.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4140, ctx->GetU32(2));
            ctx->SetU64(17, (ctx->GetU64(17) | 65535));
            ctx->SetS32(18, 72);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4140));
            do
            {
                // The 16-bit value at 4100 indexes the table of 72-byte records whose base is at
                // 4104. Index 0 gives a record pointer of 0 instead of the table base.
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4100));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4136, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4140, ctx->GetU32(17));
                // Each pass moves the previous 4140 value into 4136, sets 4140 to all ones and
                // zeroes the counter before calling sub_003BCC18. The loop can only end if that
                // call leaves the counter at or below the limit.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4132, ctx->GetU32(0));
                if (((ctx->GetU64(3)) != (ctx->GetU64(0))))
                {
                    // LO and HI receive the halves of the full 64-bit product; only the low 32
                    // bits become the byte offset. For example, index 3 gives 216.
                    var _mul = (long)ctx->GetS32(3) * ctx->GetS32(18);
                    ctx->LO = (ulong)(int)(_mul);
                    ctx->HI = (ulong)(int)(_mul >> 32);
                    ctx->SetS32(3, (int)_mul);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4104));
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                }
                else
                {
                    ctx->SetU64(5, (ctx->GetU64(0) + (ctx->GetU64(0))));
                }
                // Register 31 is loaded with the return address for the callee, which is why it
                // was saved in the frame and is reloaded before OnReturn.
                ctx->SetU64(31, 3929552);
                ctx->SetU64(4, (ctx->GetU64(16) + (ctx->GetU64(0))));
                sub_003BCC18(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4132));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4116));
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < (ctx->GetU64(3)) ? 1 : 0)));
                if (((ctx->GetU64(2)) == (ctx->GetU64(0)))) break;
                // 4140 is read from memory again rather than kept in a register, so whatever is
                // stored there during the call is what moves into 4136 on the next pass.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4140));
            } while (true);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Recursive walk of one node: register 4 is the owner block, kept in 17, and register 5 is the
    /// node record, kept in 19. Registers 16 to 20 are saved and restored here, so each recursive
    /// call returns with this loop's bit index, child pointer and owner intact.
    /// </summary>
    public static void sub_003BF600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3929600, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetU64(19, (ctx->GetU64(5) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 58));
        ctx->SetU64(17, (ctx->GetU64(4) + (ctx->GetU64(0))));
        // A zero mask at node offset 58 skips the child loop entirely.
        if (!((ctx->GetU64(2)) == (ctx->GetU64(0))))
        {
            ctx->SetU64(18, (ctx->GetU64(0) + (ctx->GetU64(0))));
            ctx->SetS32(20, 72);
            // Register 16 walks the sixteen 16-bit child indices at node offsets 26 to 56, moving
            // 2 bytes per bit whether or not the bit is set. Bit i therefore pairs with the index
            // at offset 26 + 2*i.
            ctx->SetS32(16, ctx->GetS32(19) + 26);
            do
            {
                // The mask is reloaded each pass because the recursive call overwrites register 2.
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 58));
                // The mask is zero-extended from 16 bits, so the arithmetic shift brings in no
                // sign bits. For example, mask 5 has bits 0 and 2 set, so only the first and third
                // child indices are visited.
                ctx->SetS32(2, ctx->GetS32(2) >> (int)(ctx->GetU32(18) & 31));
                ctx->SetU64(2, ((ctx->GetU64(2)) & (1)));
                if (((ctx->GetU64(2)) == (ctx->GetU64(0))))
                {
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                }
                else
                {
                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                    // Whether the index is zero is captured before the multiply overwrites
                    // register 3. A zero index passes a node pointer of 0 rather than the table
                    // base.
                    var _isZero = (ctx->GetU64(3)) == (ctx->GetU64(0));
                    var _mul = (long)ctx->GetS32(3) * ctx->GetS32(20);
                    ctx->LO = (ulong)(int)(_mul);
                    ctx->HI = (ulong)(int)(_mul >> 32);
                    ctx->SetS32(3, (int)_mul);
                    if (!_isZero)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4104));
                        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                    }
                    else
                    {
                        ctx->SetU64(5, (ctx->GetU64(0) + (ctx->GetU64(0))));
                    }
                    ctx->SetU64(31, 3929712);
                    ctx->SetU64(4, (ctx->GetU64(17) + (ctx->GetU64(0))));
                    // Children are handled before this node's own slot is written below, so each
                    // node gets a higher slot number than any descendant visited from it.
                    sub_003BF600(ctx, ram);
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                }
                // Bit indices 0 to 15 give sixteen passes.
                ctx->SetU64(2, (ulong)((ctx->GetU64(18) < 16) ? 1 : 0));
                ctx->SetS32(16, ctx->GetS32(16) + 2);
            } while (!((ctx->GetU64(2)) == (ctx->GetU64(0))));
        }
        // The 32-bit count at node offset 20 is the divisor. A zero count gives the node no slot;
        // both paths restore register 16.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
        if (((ctx->GetU64(2)) == (ctx->GetU64(0))))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        else
        {
            ctx->SetU64(6, (ctx->GetU64(0) + (ctx->GetU64(0))));
            // The count was sign-extended from 32 bits, so values of 2^31 and above test negative
            // and take the unsigned path.
            if (!(ctx->GetS64(2) < 0))
            {
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetU64(5, (ctx->GetU64(19) + (ctx->GetU64(0))));
            }
            else
            {
                // To convert an unsigned value, the code halves it while ORing the dropped low bit
                // back in so rounding stays correct, converts as signed, then doubles. For
                // example, 0x80000001 halves to 0x40000001, converts to 1073741824.0 and doubles
                // to 2147483648.0.
                ctx->SetS32(3, (int)(ctx->GetU32(2) >> 1));
                ctx->SetU64(2, ((ctx->GetU64(2)) & (1)));
                ctx->SetU64(2, ((ctx->GetU64(2)) | (ctx->GetU64(3))));
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                ctx->SetU64(5, (ctx->GetU64(19) + (ctx->GetU64(0))));
            }
            // Register 6 runs 0 to 3. Each pass divides the float at node offset 4*i by the count
            // and stores it at owner + 4192 + 16*counter + 4*i. With counter 3, the four floats
            // land at owner offsets 4240 to 4252.
            do
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)ctx->GetU32(6) << 2);
                // The counter is reread inside the loop but only changes after it, so all four
                // floats share one 16-byte slot.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4132));
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->SetS32(5, ctx->GetS32(5) + 4);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
                ctx->SetU64(3, (ulong)((ctx->GetS64(6) < 4) ? 1 : 0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4192, ctx->GetFpuBits(0));
            } while (!((ctx->GetU64(3)) == (ctx->GetU64(0))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4132));
            // Only the low 8 bits of the slot number are stored in the node at offset 69, while
            // the counter at 4132 keeps its full 32 bits.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 69, (byte)ctx->GetU32(2));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            // Incrementing after the stores makes the next node processed take the next 16-byte
            // slot.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4132, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Leaf with no frame: it returns in register 2 the counter at offset 4132 of the block in
    /// register 4, and leaves register 31 untouched.
    /// </summary>
    public static void sub_003BF728(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3929896, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4132));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Turns the slot number in register 5 into that slot's address, owner + 4192 + 16*slot, and
    /// passes it to sub_003BC620 with the owner still in register 4. For example, slot 2 gives
    /// owner + 4224.
    /// </summary>
    public static void sub_003BF730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3929904, ctx, ram)) return;
        ctx->SetS32(5, (int)ctx->GetU32(5) << 4);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(5, ctx->GetS32(5) + 4192);
        // Only register 31 needs saving, because the call overwrites it; the 16-byte frame holds
        // just that.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3929928);
        ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(5));
        sub_003BC620(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Passes the address 5439488 - 20768 and the value 2 to sub_003D85A8.
    /// </summary>
    public static void sub_003BF758(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3929944, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5439488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 3929968);
        ctx->SetS32(4, ctx->GetS32(4) + -20768);
        sub_003D85A8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Runs a setup once, guarded by a memory flag, and then always stores one address.
    /// </summary>
    public static void sub_003BF780(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3929984, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(17, 5439488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Adding 4294947928 to a 32-bit address wraps around, so this reads the word 19368 bytes
        // below 5439488. A nonzero value there skips the setup.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294947928u));
        ctx->SetS32(16, 5439488);
        // The flag test is taken before the return address is stored, and that store does not
        // change it.
        var _cond2_054p = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!_cond2_054p)
        {
            // Setup passes 5242880 - 9576 in register 5, the same address sub_003BF758 uses in
            // register 4, and zeros in registers 6 to 9 to sub_003BFA58.
            ctx->SetS32(5, 5242880);
            ctx->SetS32(4, ctx->GetS32(16) + -20768);
            ctx->SetS32(5, ctx->GetS32(5) + -9576);
            ctx->SetU64(6, (ctx->GetU64(0) + (ctx->GetU64(0))));
            ctx->SetU64(7, (ctx->GetU64(0) + (ctx->GetU64(0))));
            ctx->SetU64(8, (ctx->GetU64(0) + (ctx->GetU64(0))));
            ctx->SetU64(31, 3930048);
            ctx->SetU64(9, (ctx->GetU64(0) + (ctx->GetU64(0))));
            sub_003BFA58(ctx, ram);
            ctx->SetS32(2, 1);
            ctx->SetS32(4, 3932160);
            // The flag is set to 1 only after sub_003BFA58 returns, so later calls skip the setup.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294947928u, ctx->GetU32(2));
            ctx->SetU64(31, 3930068);
            // 3932160 - 2216 equals 3929944, the entry value that sub_003BF758 checks, and it is
            // passed to sub_0047D090.
            ctx->SetS32(4, ctx->GetS32(4) + -2216);
            sub_0047D090(ctx, ram);
        }
        ctx->SetS32(2, ctx->GetS32(16) + -20768);
        ctx->SetS32(3, 5439488);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // With or without setup, the address 5439488 - 20768 is stored 5796 bytes below 5439488
        // and left in register 2. Register 3 is not among the restored registers, so this store
        // can follow the reloads.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294961500u, ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same pattern as sub_003BF758 with offset -19360. These wrappers' offsets step by 1408 from
    /// -20768 to -8096.
    /// </summary>
    public static void sub_003BF7F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3930104, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5439488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 3930128);
        ctx->SetS32(4, ctx->GetS32(4) + -19360);
        sub_003D85A8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same pattern with offset -17952.
    /// </summary>
    public static void sub_003BF820(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3930144, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5439488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 3930168);
        ctx->SetS32(4, ctx->GetS32(4) + -17952);
        sub_003D85A8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same pattern with offset -16544.
    /// </summary>
    public static void sub_003BF848(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3930184, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5439488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 3930208);
        ctx->SetS32(4, ctx->GetS32(4) + -16544);
        sub_003D85A8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same pattern with offset -15136.
    /// </summary>
    public static void sub_003BF870(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3930224, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5439488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 3930248);
        ctx->SetS32(4, ctx->GetS32(4) + -15136);
        sub_003D85A8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same pattern with offset -13728.
    /// </summary>
    public static void sub_003BF898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3930264, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5439488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 3930288);
        ctx->SetS32(4, ctx->GetS32(4) + -13728);
        sub_003D85A8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same pattern with offset -12320.
    /// </summary>
    public static void sub_003BF8C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3930304, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5439488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 3930328);
        ctx->SetS32(4, ctx->GetS32(4) + -12320);
        sub_003D85A8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same pattern with offset -10912.
    /// </summary>
    public static void sub_003BF8E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3930344, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5439488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 3930368);
        ctx->SetS32(4, ctx->GetS32(4) + -10912);
        sub_003D85A8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same pattern with offset -9504.
    /// </summary>
    public static void sub_003BF910(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3930384, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5439488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 3930408);
        ctx->SetS32(4, ctx->GetS32(4) + -9504);
        sub_003D85A8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same pattern with offset -8096, the last step of 1408.
    /// </summary>
    public static void sub_003BF938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3930424, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5439488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 3930448);
        ctx->SetS32(4, ctx->GetS32(4) + -8096);
        sub_003D85A8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
