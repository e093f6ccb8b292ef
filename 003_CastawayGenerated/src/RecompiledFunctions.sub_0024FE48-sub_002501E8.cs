/*
 * Runs a group of routines against a CPU register context and a RAM buffer: each checks in with
 * RuntimeDispatcher, saves the registers it uses and the return address on the stack at register
 * 29, works through Ps2Memory, then restores them and hands the return address to OnReturn.
 * sub_0024FE48 and sub_0024FEA8 pick a 24-byte record from a fixed table by a 1-based byte index,
 * then return one byte of it or copy record fields into three caller-given outputs. sub_0024FFA8
 * clears the words at object offsets +64 to +192, sub_00250040 sets +64, and sub_00250048 clamps
 * +68..+128 and mirrors them to +132..+192. The rest keep a chain of objects linked through offset
 * +316, with +320 naming the node a chain hangs from. sub_002500B0 links an object in after
 * calling sub_0020EF58, sub_00250120 unlinks it before calling sub_0020ECD8, and sub_00250168
 * fills +324..+332.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0024FE48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024FE48u, ctx, ram)) return;
        // Opens a 32-byte frame. Vector register 16 is saved at sp+16 and the return address at
        // sp+0, and both are read back from the same places before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetS32(16, ((int)((uint)ctx->GetU32(4)) << 16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2424416ul); // 0x0024FE60
        ctx->SetS32(16, ctx->GetS32(16) >> 16);
        sub_001FD608(ctx, ram);
        // Only the low byte is kept, then lowered by one, so the index is 1-based: a byte of 5
        // gives index 4. A byte of 0 gives -1, which read as unsigned 64-bit is far above 72 and
        // fails the test, so bytes 1 to 72 are accepted.
        ctx->SetU64(16, ctx->GetU64(16) & 255ul);
        ctx->SetS32(3, 6029312);
        ctx->SetS32(16, ctx->GetS32(16) + -1);
        ctx->SetU64(2, ((ulong)(ctx->GetU64(16) < 72ul ? 1 : 0))); /* sltiu */
        bool condition = ((ulong)(ctx->GetU64(2)) != ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -31296);
        // An out-of-range index gives zero. Otherwise register 2 becomes base plus index times 24,
        // so index 4 gives base+96. The product is also left in LO and HI.
        if (!condition)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, 24);
            var product_1 =
                (long)(ctx->GetS32(16)) * (long)(ctx->GetS32(2));
            ctx->LO = unchecked((ulong)(int)product_1);
            ctx->HI = unchecked((ulong)(int)(product_1 >> 32));
            ctx->SetS32(4, (int)product_1);
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(3));
        }
        // The result in register 2 is the byte at offset 15 of the chosen record, or zero when no
        // record was chosen.
        if ((ulong)(ctx->GetU64(2)) != ctx->GetU64(0))
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 15)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0024FEA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024FEA8u, ctx, ram)) return;
        // Opens a 96-byte frame and saves vector registers 16 to 20. Argument 5 is sign-extended
        // from its low byte into register 16 and argument 6 from its low 16 bits into register 18.
        // Arguments 7, 8 and 9 are kept in 17, 19 and 20 as output addresses.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(6, ((int)((uint)ctx->GetU32(6)) << 16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(17));
        ctx->SetS32(16, ((int)((uint)ctx->GetU32(5)) << 24));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(19));
        ctx->SetS32(16, ctx->GetS32(16) >> 24);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2424548ul); // 0x0024FEE4
        ctx->SetS32(18, ctx->GetS32(6) >> 16);
        sub_001FD608(ctx, ram);
        // All three outputs are cleared before any lookup, so a caller sees zeros when the index
        // is out of range or a later step finds nothing.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), unchecked((ushort)(ctx->GetU64(0))));
        // Uses the same 1-based index check and 24-byte record choice as sub_0024FE48, leaving
        // register 16 as the record address or zero.
        ctx->SetU64(16, ctx->GetU64(16) & 255ul);
        ctx->SetS32(16, ctx->GetS32(16) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
        ctx->SetS32(3, 6029312);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(20), unchecked((ushort)(ctx->GetU64(0))));
        ctx->SetU64(2, ((ulong)(ctx->GetU64(16) < 72ul ? 1 : 0))); /* sltiu */
        bool condition = ((ulong)(ctx->GetU64(2)) != ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -31296);
        if (!condition)
        {
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, 24);
            var product_2 =
                (long)(ctx->GetS32(16)) * (long)(ctx->GetS32(2));
            ctx->LO = unchecked((ulong)(int)product_2);
            ctx->HI = unchecked((ulong)(int)(product_2 >> 32));
            ctx->SetS32(4, (int)product_2);
            ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(3));
        }
        bool isNull = ((ulong)(ctx->GetU64(16)) == ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        if (!isNull)
        {
            // sub_00251578 gets the word at that fixed address in register 4 and the sign-extended
            // argument 6 in register 5. A zero result in register 2 leaves the cleared outputs
            // untouched.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2424624ul); // 0x0024FF30
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944428u)));
            sub_00251578(ctx, ram);
            if ((ulong)(ctx->GetU64(2)) != ctx->GetU64(0))
            {
                // Compares the signed halfword at result+140 with the record's signed halfword at
                // +10. If result+140 is not less, the first output is the record's +4 halfword
                // minus its +12 halfword; otherwise it is the +4 halfword alone. With +4=50 and
                // +12=20, that gives 30 or 50.
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 140)));
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 10));
                ctx->SetU64(2, ((long)(ctx->GetU64(2)) < (long)(ctx->GetU64(3)) ? (ulong)1 : 0)); /* slt */
                bool lessThan = ((ulong)(ctx->GetU64(2)) != ctx->GetU64(0));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 4)));
                if (!lessThan)
                {
                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 12)));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                }
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), unchecked((ushort)(ctx->GetU64(2))));
                // The record's signed halfword at +0 is turned into a single-precision float, and
                // its bit pattern is stored as the second output; -3 is stored as the bits of
                // -3.0.
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW(unchecked((int)(ctx->GetFpuBits(0))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetFpuBits(0));
                // The third output gets the record's halfword at +2 unchanged.
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 2)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(20), unchecked((ushort)(ctx->GetU64(2))));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0024FFA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024FFA8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        // A zero word at this fixed address leads to an extra indirect call first; a nonzero word
        // goes straight to the clearing loops.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 9632)));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        bool hasValue = ((ulong)(ctx->GetU64(2)) != ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!hasValue)
        {
            // The target is the word at offset 28 of the object that the word at base+2048 points
            // to. Its argument in register 4 is base+2048 plus the signed halfword at offset 24 of
            // that same object.
            ctx->SetS32(4, 5308416);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 2048)));
            ctx->SetS32(4, ctx->GetS32(4) + 2048);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 24)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 28)));
            var target = ctx->GetU32(5);
            ctx->SetU64(31, 2424800ul); // 0x0024FFE0
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Each loop writes zero from its top word downward in steps of 4, counting from 15 until
        // the count goes negative, so it writes 16 words. The first clears +128 down to +68 and
        // the second +192 down to +132.
        ctx->SetS32(4, ctx->GetS32(16) + 132);
        ctx->SetS32(3, 15);
        ctx->SetS32(2, ctx->GetS32(16) + 128);
        bool condition;
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            condition = (ctx->GetS64(3) >= 0L);
            ctx->SetS32(2, ctx->GetS32(2) + -4);
        } while (condition);
        ctx->SetS32(2, ctx->GetS32(4) + 60);
        ctx->SetS32(3, 15);
        bool condition_2;
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            condition_2 = (ctx->GetS64(3) >= 0L);
            ctx->SetS32(2, ctx->GetS32(2) + -4);
        } while (condition_2);
        // Clearing +64 as well leaves every word from +64 to +192 zero, 33 in a row. sub_00250040
        // is what later sets +64.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00250040(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00250040u, ctx, ram)) return;
        // Stores argument 5 as the word at offset 64 of the object in argument 4, the word
        // sub_0024FFA8 clears.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00250048(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00250048u, ctx, ram)) return;
        // Register 1 carries float bit patterns: here the upper bound into F2, and on each pass
        // the lower bound into F1.
        ctx->SetS32(1, 1120403456);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // Starts at object+68 and makes 16 passes, with the count going from 15 until it is
        // negative, one float word per pass, ending at +128.
        ctx->SetS32(4, ctx->GetS32(4) + 68);
        ctx->SetS32(2, 15);
        bool condition;
        do
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(1, -1027080192);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // If the upper bound is below the stored value, the bound is written back and re-read.
            // Then, if the value is below the lower bound, the lower bound is written. Each word
            // thus ends between F1 and F2 in memory.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
            bool notAbove = !(ctx->Cop1Condition);
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            if (!notAbove)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(1));
            }
            // The clamped value is copied 64 bytes further on, so +68..+128 are mirrored into
            // +132..+192.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 64), ctx->GetFpuBits(0));
            condition = (ctx->GetS64(2) >= 0L);
            ctx->SetS32(4, ctx->GetS32(4) + 4);
        } while (condition);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002500A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002500A8u, ctx, ram)) return;
        // Releases 96 bytes of stack and runs straight on into sub_002500B0, which does its own
        // entry check and its own OnReturn. Registers 4 to 7 pass through unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        sub_002500B0(ctx, ram);
    }

    public static unsafe void sub_002500B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002500B0u, ctx, ram)) return;
        // The object from argument 4 is kept in register 16 and argument 6 in register 17.
        // Argument 7 moves into register 6, so sub_0020EF58 gets arguments 4, 5 and 7.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2425040ul); // 0x002500D0
        ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
        sub_0020EF58(ctx, ram);
        ctx->SetS32(3, 4980736);
        // After that call the object stores its own address at +8 and a fixed address at +80, the
        // same value sub_00250120 writes.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(16));
        ctx->SetS32(3, ctx->GetS32(3) + -17088);
        // sub_002501A8 gets the object and the saved argument 6, adding the object to the end of
        // that node's chain. A zero argument 6 only clears the object's links.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 80), ctx->GetU32(3));
        ctx->SetU64(31, 2425068ul); // 0x002500EC
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002501A8(ctx, ram);
        // Returns the object in register 2 and zeroes the six words +324 to +344. sub_00250168
        // later writes +324, +328 and +332.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 344), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 340), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 336), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 332), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 328), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 324), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00250120(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00250120u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -17088);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 2425160ul); // 0x00250148
        // Rewrites +80 before unlinking through sub_002501E8. Register 4 still holds the object at
        // that call, since nothing changes it first.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 80), ctx->GetU32(2));
        sub_002501E8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2425172ul); // 0x00250154
        // sub_0020ECD8 then gets the object and the original argument 5, kept in register 17.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0020ECD8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00250168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00250168u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2425212ul); // 0x0025017C
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0020F258(ctx, ram);
        // sub_00253278 gets the word at object+232 and the addresses of the object's +324 and +328
        // words, so it can write into both.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 232)));
        ctx->SetS32(5, ctx->GetS32(16) + 324);
        ctx->SetU64(31, 2425228ul); // 0x0025018C
        ctx->SetS32(6, ctx->GetS32(16) + 328);
        sub_00253278(ctx, ram);
        // The word at +232 is read again after the call, and the signed halfword at offset 112 of
        // what it points to goes to +332. The return address is reloaded early because no call
        // follows.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 232)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 112)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 332), ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002501A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002501A8u, ctx, ram)) return;
        // The object's +320 is set to the node in argument 5 and its +316 link is cleared, so it
        // will be the last node. With a zero argument 5 nothing more happens.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 320), ctx->GetU32(5));
        bool noParent = ((ulong)(ctx->GetU64(5)) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 316), ctx->GetU32(0));
        if (!noParent)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 316)));
            bool noChild = ((ulong)(ctx->GetU64(2)) == ctx->GetU64(0));
            // Register 5 is the link slot to fill. Starting at the node's +316, it moves to each
            // next node's +316 until it reaches one holding zero. For node→A→0 the slot becomes
            // A+316, and the object is written there.
            ctx->SetS32(5, ctx->GetS32(5) + 316);
            if (!noChild)
            {
                bool hasNext;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 316)));
                    hasNext = ((ulong)(ctx->GetU64(3)) != ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(2) + 316);
                } while (hasNext);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002501E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002501E8u, ctx, ram)) return;
        // Offset 320 decides the path: zero means the object heads its chain, and nonzero means it
        // hangs from the node stored there.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 320)));
        bool hasParent = (ulong)(ctx->GetU64(2)) != ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(4) + 320);
        if (!hasParent)
        {
            // With nothing above it, the object's follower at +316 is held in register 3. That
            // follower is written into +320 of the object and every later node, and then the
            // follower's own +320 is cleared. So obj→B→C leaves B with +320 zero and C with +320
            // B.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 316)));
            bool isNull = ((ulong)(ctx->GetU64(4)) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            if (!isNull)
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 320), ctx->GetU32(3));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 316)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 320), ctx->GetU32(3));
                }
            }
            if ((ulong)(ctx->GetU64(3)) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 320), ctx->GetU32(0));
            }
        }
        else
        {
            // Walks link slots, starting with the object's +320 word and then each reached node's
            // +316. Wherever a slot holds the object, the object's +316 follower is written in,
            // splicing it out. The walk stops at a slot holding zero.
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                if (((ulong)(ctx->GetU64(2)) == ctx->GetU64(4)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 316)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(2) + 316);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
            } while ((ulong)(ctx->GetU64(2)) != ctx->GetU64(0));
        }
        // On both paths the object's own +320 and +316 end as zero, overwriting the +320 value the
        // first loop wrote.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 320), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 316), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
