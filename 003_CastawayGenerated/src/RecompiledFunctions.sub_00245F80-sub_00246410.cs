/*
 * These static methods share one CpuContext register file and one byte array of RAM, and they
 * follow the MIPS register convention: registers 4 to 7 carry arguments, register 2 carries the
 * result, register 29 is the stack pointer and register 31 the return address. Each method starts
 * by asking RuntimeDispatcher.CheckEntry whether to run its body, and ends by passing register 31
 * to OnReturn. Direct calls first set register 31 to the address after the call site; indirect
 * calls read a code address from memory and go through CallIndirect. The work done here covers
 * writing a fixed word into an object's first word, indexing count-prefixed pointer arrays,
 * dispatching through per-object tables with signed 16-bit pointer adjustments, and choosing a
 * result by the range of a 16-bit id.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Writes a fixed word to the first word of the object at register 4, then calls sub_003C0480
    /// only when bit 0 of register 5 is set; the 16-byte frame holds just the return address, which
    /// that call would overwrite.
    /// </summary>
    public static unsafe void sub_00245F80(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped; every method here opens with this
        // guard.
        if (RuntimeDispatcher.CheckEntry(0x245F80, ctx, ram)) return;
        // Register 2 becomes 4980736 + -12728 = 4968008; sub_002461C8 uses the same base with
        // -12800.
        ctx->SetS32(2, 4980736);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + -12728);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Only bit 0 of register 5 is kept and compared with register 0, which is always zero in
        // the MIPS convention.
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        {bool eq = ctx->GetU64(5) == ctx->GetU64(0);
        // The store comes before the branch, so the word is written whether or not the call
        // follows.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!eq)
        {
        // Register 31 is set to the address just after this call site before the direct call.
        ctx->SetU64(31, 0x245FA4UL);
        sub_003C0480(ctx, ram);
        }}
        // Restoring register 31 and popping the frame makes OnReturn see the caller's return
        // address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Looks up an entry for a signed 16-bit key in register 6 and stores it at offset 4 of the
    /// object in register 4; returns 0 on success and -1 when sub_00257F30 yields zero.
    /// </summary>
    public static unsafe void sub_00245FB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x245FB0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5308416);
        // Registers 16 and 17 are saved as full 128-bit values at +32 and +16; the return address
        // sits at +0.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // The left shift here and the arithmetic right shift into register 16 sign-extend the low
        // half: 0x0001FFFF becomes -1.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        // Register 17 keeps the object pointer because register 4 is reused for arguments.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Adding 4294944412u to a uint wraps modulo 2^32, so it subtracts 22884: the word read is
        // at 5308416 - 22884 = 5285532 and becomes sub_0021D8E8's argument.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x245FD8UL);
        ctx->SetS32(16, ctx->GetS32(6) >> 16);
        sub_0021D8E8(ctx, ram);
        // Register 2 now holds sub_0021D8E8's result, used as a pointer; its word at +8 leads to a
        // block whose word at +4 is an array start.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
        ctx->SetS32(2, ctx->GetS32(3) + 4);
        {bool eq = ctx->GetU64(4) == ctx->GetU64(0);
        // The count defaults to 0; for a non-null array it is the word just before the array
        // (4294967292u wraps to -4).
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!eq)
        {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u)));
        }}
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        // Count times 8 is the byte length of 8-byte entries, so register 5 becomes the end
        // pointer: count 3 at start A gives A + 24.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 3);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x246004UL);
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
        // sub_00257F30 gets the array start in register 4, the end in register 5 and the
        // sign-extended key in register 6.
        sub_00257F30(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
        ctx->SetS32(2, -1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the first word of the element whose index is in register 5, from a count-prefixed
    /// pointer array reached through the word at offset 4 of register 4; returns 0 when the index
    /// is not below the count or the element is null.
    /// </summary>
    public static unsafe void sub_00246030(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246030, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        // A null array pointer gives a count of 0, so no index passes the test below.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));
        }
        // The index is compared signed against the count from the word just before the array.
        ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2)) ? 1UL : 0UL);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
        // Entries are 4-byte pointers, so index 2 selects base + 8; register 4 no longer holds the
        // object after this.
        ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        // A null element pointer falls through to the 0 result.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }}
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// When register 5 equals 15, returns register 4 unchanged; otherwise calls the code address at
    /// +20 of the table whose pointer is at object + 12, passing the object plus the signed
    /// halfword at table + 16 in register 4 and leaving register 5 as it is.
    /// </summary>
    public static unsafe void sub_00246188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246188, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 6 keeps the original object pointer while register 4 is reassigned.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, 15);
        {bool eq = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!eq)
        {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x2461B0UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The callee's result stays in register 2 as this method's result.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }}
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same steps as sub_00245F80, but the word written is 4980736 + -12800 = 4967936.
    /// </summary>
    public static unsafe void sub_002461C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2461C8, ctx, ram)) return;
        ctx->SetS32(2, 4980736);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + -12800);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        {bool eq = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!eq)
        {
        ctx->SetU64(31, 0x2461ECUL);
        sub_003C0480(ctx, ram);
        }}
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Follows the word at offset 4 of register 4 and returns the word at offset 4 of the block it
    /// points to.
    /// </summary>
    public static unsafe void sub_00246200(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246200, ctx, ram)) return;
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the word at 4784128 + 10392; sub_002462A0 reads the same word for its lowest id
    /// range.
    /// </summary>
    public static unsafe void sub_00246218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246218, ctx, ram)) return;
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10392)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_001E85F8 with register 4, registers 5 and 6 sign-extended from 16 bits, and the
    /// address of a zeroed stack word in register 7; on a non-zero result, copies 12 bytes from the
    /// address left in that word to the destination in register 7; returns sub_001E85F8's result.
    /// </summary>
    public static unsafe void sub_00246228(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246228, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        // Register 16 keeps the destination because register 7 is replaced by the stack address.
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        // The out slot is set to 0 before its address is passed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetU64(31, 0x246254UL);
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001E85F8(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        {bool eq = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        if (!eq)
        {
        // Each Left/Right pair moves one value with no alignment requirement: 8 bytes at +0..+7
        // and 4 bytes at +8..+11, 12 bytes in all.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
        Ps2Memory.LoadWordLeft(ctx, ram, 5, ctx->GetU32(2) + 11);
        Ps2Memory.LoadWordRight(ctx, ram, 5, ctx->GetU32(2) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16));
        Ps2Memory.StoreWordLeft(ctx, ram, 5, ctx->GetU32(16) + 11);
        Ps2Memory.StoreWordRight(ctx, ram, 5, ctx->GetU32(16) + 8);
        }}
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // The result was kept in register 3 because register 2 held the source address during the
        // copy.
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Selects a word by the range of the signed 16-bit value in register 5: 256 to 4095 gives the
    /// global word, 4096 to 8191 the word at +4 and 8192 to 9000 the word at +8 of the block behind
    /// register 4 + 4, anything else -1.
    /// </summary>
    public static unsafe void sub_002462A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2462A0, ctx, ram)) return;
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        // Subtracting 256 and testing unsigned below 8745 checks 256 <= value < 9001 in one
        // compare; 100 gives -156, which is huge unsigned and fails, while 5000 gives 4744 and
        // passes, then takes the +4 path.
        ctx->SetS32(2, ctx->GetS32(5) + -256);
        ctx->SetU64(2, (ctx->GetU64(2) < 8745UL) ? 1UL : 0UL);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        // Each next comparison is computed before the branch on the previous one, so register 2
        // already holds it when the branch is taken.
        ctx->SetU64(2, (ctx->GetS64(5) < 4096L) ? 1UL : 0UL);
        {bool eq = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetS64(5) < 8192L) ? 1UL : 0UL);
        if (!eq)
        {
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10392)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }}
        {bool eq = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetS64(5) < 9001L) ? 1UL : 0UL);
        if (!eq)
        {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }}
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        }
        // -65536 ORed with 65535 sets all low 32 bits, giving -1.
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Loads 3 into register 2 and continues in sub_00246318 with the same registers and no frame
    /// of its own.
    /// </summary>
    public static unsafe void sub_00246310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246310, ctx, ram)) return;
        ctx->SetS32(2, 3);
        sub_00246318(ctx, ram);
    }
    /// <summary>
    /// Asks the object in register 4 to map a sign-extended 16-bit id; -1 makes the result 0,
    /// otherwise sub_0025C5B8 fills a stack buffer, the slot at register 6 is filled when empty,
    /// and the slot's object is called through its table.
    /// </summary>
    public static unsafe void sub_00246318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246318, ctx, ram)) return;
        // 80-byte frame: buffer at +0..+15, return address at +16, registers 18, 17 and 16 at +32,
        // +48 and +64.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Register 16 keeps the slot pointer, 17 the id and 18 the register 7 argument across the
        // calls.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetS32(17, ctx->GetS32(5) >> 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 48)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 52)));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x246354UL);
        // The object pointer is adjusted by the signed halfword at table + 48 before calling the
        // code address at table + 52 with the id in register 5.
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
        {bool eq = ctx->GetU64(5) == ctx->GetU64(2);
        // The low 16 bits of the id become sub_0025C5B8's third argument, with the lookup result
        // as second and the stack buffer as first.
        ctx->SetU64(6, ctx->GetU64(17) & 65535UL);
        if (!eq)
        {
        ctx->SetU64(31, 0x246370UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0025C5B8(ctx, ram);
        bool skipCall = false;
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        // An empty slot first gets an object from sub_0025CB68, whose table entry at +32/+36 is
        // called with a constant, the buffer and the slot pointer.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
        ctx->SetU64(31, 0x246384UL);
        sub_0025CB68(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        ctx->SetS32(5, 736821248);
        ctx->SetU64(5, ctx->GetU64(5) | 9254UL);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)));
        uint target2 = ctx->GetU32(8);
        ctx->SetU64(31, 0x2463A8UL);
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target2, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        // If the slot is still empty afterwards, the final call is skipped and 0 is the result.
        skipCall = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        if (!skipCall)
        {
        // A non-zero register 18 selects the table entry at +40/+44; zero selects +104/+108.
        bool noArgument = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (!noArgument)
        {
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44)));
        }
        else
        {
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108)));
        }
        uint target3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x2463E8UL);
        // The slot's object, adjusted by the chosen signed halfword, goes in register 4; the
        // buffer goes in register 5.
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
        }
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }}
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Raises register 29 by 48 to release a frame, then continues in sub_00246418, leaving
    /// register 31 as it is.
    /// </summary>
    public static unsafe void sub_00246410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x246410, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_00246418(ctx, ram);
    }
}
