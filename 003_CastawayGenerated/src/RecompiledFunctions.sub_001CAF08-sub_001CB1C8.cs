/*
 * Two routines that operate on a MIPS-style register file (CpuContext) over a flat PS2 RAM image.
 * Register 29 serves as the stack pointer, 31 as the return address, 4 to 8 as call arguments and
 * 2 as the result. sub_001CAF08 saves its registers and has sub_00248AF0 fill a stack buffer. It
 * checks two signed bytes from that buffer against limits and looks up a 16-bit table value to
 * compare with another. It then makes an indirect call and maps a global status word to a small
 * result code. sub_001CB1C8 stores fixed values into the object passed in register 4, calls
 * sub_001E4EB0 and returns that same pointer. Each routine starts with
 * RuntimeDispatcher.CheckEntry and ends by passing the restored return address to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and values in registers 5 and 6, and leaves a code
    /// from 0 to 5 in register 2; which code depends on the branch taken, as traced below.
    /// </summary>
    public static unsafe void sub_001CAF08(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns before any frame is built or any
        // register is changed.
        if (RuntimeDispatcher.CheckEntry(0x001CAF08u, ctx, ram))
            return;

        // Reserves a 112-byte frame: bytes 0 to 15 are a scratch buffer handed to callees, 16
        // holds the return address, and 32 to 111 hold registers 16 to 20 as 128-bit values, which
        // are restored at L7.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Register 2 gets an upper base that is copied to register 17 and used with offset -22880,
        // both here and again after the calls.
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(19));
        // The arguments move into registers that survive the calls: register 4 into 18, register 6
        // into 19 and register 5 into 20; adding register 0 is a plain copy.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(17));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The return address must be saved before the first call overwrites register 31.
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -22880)));
        // Before each call, register 31 is set to the address just past the call site, and the
        // callee hands that value to OnReturn.
        ctx->SetU64(31, 0x001CAF48ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00248AF0(ctx, ram);
        // Reads back the first byte of the stack buffer, sign-extended, after sub_00248AF0 has run
        // with that buffer in register 4.
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(int)ctx->GetU32(29)));
        // Register 16 ends as 0 only if both bytes lie strictly between 0 and their limit minus
        // one; every other case sets it to 1, which later makes the method return 0.
        if (!(ctx->GetS64(3) > 0L))
        {
            ctx->SetS32(16, 1);
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 16)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // If the limit at offset 16 is 10, byte values 1 to 8 pass: 9 is not less than 9, and
            // 0 or a negative value already failed the test above.
            ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0UL));
            bool b = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((int)ctx->GetU32(29) + 1)));
            if (!b)
            {
                // Shifting left and then arithmetically right by 24 sign-extends the second byte,
                // so 0xFF becomes -1 and takes the failure path.
                ctx->SetS32(2, ((int)ctx->GetU32(2) << 24));
                ctx->SetS32(3, (ctx->GetS32(2) >> 24));
                if (!(ctx->GetS64(3) > 0L))
                {
                    ctx->SetS32(16, 1);
                    goto L0;
                }
                // The second byte is checked the same way, against the word at offset 20.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 20)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0UL));
                bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 16 is cleared before the branch, so the in-range jump to L0 leaves it
                // at 0.
                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (c)
                    goto L0;
            }
            ctx->SetS32(16, 1);
        }
    L0:
        ;
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001CAF9Cul);
        ctx->SetS32(5, 2);
        // sub_00248BE0 is called with the buffer and 2 whatever the check's outcome; afterwards a
        // nonzero register 16 leads to a return of 0.
        sub_00248BE0(ctx, ram);
        if (ctx->GetU64(16) == ctx->GetU64(0))
            goto L2;
    L1:
        int d = 1;
        // Sets result 0 for the failed check; L1 is also the target for status values below 8
        // other than 7.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (d != 0)
            goto L7;
    L2:
        ctx->SetU64(31, 0x001CAFB4ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E5010(ctx, ram);
        // Tests bit 0x800 of the word at offset 28 of the pointer that sub_001E5010 returns. When
        // the bit is set, the lookup and both comparisons are skipped and control goes to L6, with
        // register 17 holding the object's word at offset 80.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 28)));
        ctx->SetU64(3, (ctx->GetU64(3) & 2048));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 80)));
            goto L6;
        }
        ctx->SetU64(31, 0x001CAFCCul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 80)));
        sub_00253EC0(ctx, ram);
        // The result of sub_00253EC0 becomes the third argument of a second sub_00248AF0 call on
        // the stack buffer, with register 20 as the second argument.
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001CAFDCul);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00248AF0(ctx, ram);
        // Register 17 still holds the upper base from the start, so this line re-reads the same
        // word as the top of the method, now after the calls in between.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + -22880)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 28)));
        // Register 16 becomes the looked-up 16-bit value. It becomes 0 instead when the table
        // pointer at offset 28 is null, or when either index returned by the calls below is
        // negative or not below its bound.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetU64(31, 0x001CAFF4ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00248DB8(ctx, ram);
            if (ctx->GetS64(2) < 0L)
            {
                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetU64(31, 0x001CB004ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_00248DB8 supplies the row index and sub_00248DC0 the column index. Each is
                // called once for the sign test and again for the bound test, against table header
                // words 8 and 4.
                sub_00248DB8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 28)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 8)));
                ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(4)) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetU64(31, 0x001CB020ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00248DC0(ctx, ram);
                    if (ctx->GetS64(2) < 0L)
                    {
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x001CB030ul);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00248DC0(ctx, ram);
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 28)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4)));
                        ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL));
                        bool e = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!e)
                        {
                            ctx->SetU64(31, 0x001CB04Cul);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_00248DB8(ctx, ram);
                            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x001CB058ul);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_00248DC0(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 12)));
                            // The row index times 4 selects a row pointer from the array at header
                            // offset 12, and the column index times 2 selects a halfword in that
                            // row. For row 3, column 5, it loads the pointer at array+12 and then
                            // the value at that pointer+10.
                            ctx->SetS32(16, ((int)ctx->GetU32(16) << 2));
                            ctx->SetS32(2, ((int)ctx->GetU32(2) << 1));
                            ctx->SetS32(16, (ctx->GetS32(16) + ctx->GetS32(4)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16)));
                            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                            ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, (uint)(int)ctx->GetU32(3)));
                        }
                    }
                }
            }
        }
        // sub_00215868 is given 29 and the object's word at offset 80 plus 132; the halfword at
        // the address it returns is compared with register 16.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 80)));
        ctx->SetS32(5, 29);
        ctx->SetU64(31, 0x001CB084ul);
        ctx->SetS32(4, (ctx->GetS32(4) + 132));
        sub_00215868(ctx, ram);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(int)ctx->GetU32(2)));
        bool f = (ctx->GetU64(16) == ctx->GetU64(3));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // On a mismatch, the buffer is passed to sub_00248BE0 with 2 and the method returns 2.
        if (!f)
        {
            ctx->SetU64(31, 0x001CB098ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            int g = 1;
            ctx->SetS32(2, 2);
            if (g != 0)
                goto L7;
        }
        ctx->SetS32(2, -1);
        // When register 19 is -1, the sub_00214AC0 checks are skipped and control goes straight to
        // L4.
        bool h = (ctx->GetU64(19) == ctx->GetU64(2));
        ctx->SetS32(5, (ctx->GetS32(19) + 4));
        if (h)
            goto L4;
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001CB0B8ul);
        // The second argument is (register 19 + 4) & 7, so 5 gives 1 and -2 gives 2.
        ctx->SetU64(5, (ctx->GetU64(5) & 7));
        sub_00214AC0(ctx, ram);
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ctx->GetU64(3) & 1));
        // Returns 3, after calling sub_00248BE0, when bit 0 of the result is set, or when register
        // 19 is odd and the result shares a bit with mask 130; otherwise continues at L5.
        bool i = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!i)
        {
            ctx->SetU64(2, (ctx->GetU64(19) & 1));
            bool j = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(3) & 130));
            if (j || (ctx->GetU64(2) == ctx->GetU64(0)))
                goto L5;
        }
        ctx->SetU64(31, 0x001CB0E4ul);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
    // L3 returns 3; it is also reached when the status word read after the indirect call equals 7.
    L3:
        int k = 1;
        ctx->SetS32(2, 3);
        if (k != 0)
            goto L7;
    L4:
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    L5:
        ctx->SetU64(31, 0x001CB0F8ul);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // Both ways into L6 set register 17 from the object's word at offset 80, this one and the
        // 0x800 path.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 80)));
    L6:
        ctx->SetS32(19, 4784128);
        // Clears the global word 10280 past this base before the indirect call. The status-11 path
        // reads it back afterwards, so any nonzero value there was written by the calls in
        // between.
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(19) + 10280), ctx->GetU32(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 80)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        // Offset 304 of the structure that word 80 points to holds an entry: a signed 16-bit
        // offset, added to register 17 to form the first argument, and at +4 the address of the
        // function to call.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(16) + 304)));
        ctx->SetS32(16, (ctx->GetS32(16) + 304));
        ctx->SetU64(31, 0x001CB11Cul);
        ctx->SetS32(17, (ctx->GetS32(17) + ctx->GetS32(2)));
        sub_00253EC0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 4)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        uint l = ctx->GetU32(3);
        ctx->SetU64(31, 0x001CB138ul);
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        // The indirect call receives the adjusted pointer, register 20, the sub_00253EC0 result,
        // and zeros in registers 7 and 8; a nonzero result makes the method return 5.
        RuntimeDispatcher.CallIndirect(l, ctx, ram);
        bool m = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 5);
        if (!m)
        {
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, 7);
            // Otherwise the global status word at 10276 picks the code: 7 returns 3, other values
            // below 8 return 0, 11 continues, and any other value returns 0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 10276)));
            bool n = (ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetU64(2, ((ctx->GetS64(4) < 8L) ? 1UL : 0UL));
            if (n)
                goto L3;
            bool o = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (o)
                goto L1;
            ctx->SetS32(2, 11);
            bool p = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!p)
            {
                // For status 11, the method returns 5 when the word at 10280 is zero or equals the
                // object's word at offset 128.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 10280)));
                bool q = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, 5);
                if (!q)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 128)));
                    bool r = (ctx->GetU64(4) == ctx->GetU64(2));
                    ctx->SetS32(5, 4);
                    if (!r)
                    {
                        // Otherwise the halfword at offset 192 of that pointer is copied to object
                        // offset 144. Register 4 is then replaced by the word at its offset 232,
                        // so the signed halfword read next comes from that second pointer.
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(4) + 192)));
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write16(ctx, ram, (uint)((int)ctx->GetU32(18) + 144), (ushort)ctx->GetU32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 232)));
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(4) + 18)));
                        // The XOR with 2 gives zero only when the halfword equals 2; in that case
                        // the result becomes 4 from register 5, and otherwise it stays 1.
                        ctx->SetU64(3, (ctx->GetU64(3) ^ 2));
                        int s = 1;
                        if (ctx->GetU64(3) == 0)
                        {
                            ctx->SetU64(2, ctx->GetU64(5));
                        }
                        if (s != 0)
                            goto L7;
                    }
                    ctx->SetS32(2, 5);
                }
            }
        }
    L7:
        ;
        // Restores registers 16 to 20 and the return address from the frame and releases the 112
        // bytes; register 2 keeps the code chosen above.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    /// <summary>
    /// Fills fixed fields of the object at register 4, calls sub_001E4EB0 with the same pointer and
    /// returns that pointer in register 2.
    /// </summary>
    public static unsafe void sub_001CB1C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001CB1C8u, ctx, ram))
            return;

        // A 48-byte frame holding the return address at 16 and register 16 at 32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(16));
        // Object offset 16 receives the upper base plus 32704; register 3 then points at offset
        // 16, and the stores below are relative to it.
        ctx->SetS32(2, (ctx->GetS32(2) + 32704));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 16), ctx->GetU32(2));
        ctx->SetS32(3, (ctx->GetS32(16) + 16));
        Ps2Memory.Write32(ctx, ram, (uint)(int)ctx->GetU32(16), ctx->GetU32(0));
        // Registers 5 and 7 carry -1 and -2 only to be stored at object offsets 48 and 68; they
        // and register 6 are set to zero again before the call.
        ctx->SetS32(5, -1);
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 4), ctx->GetU32(0));
        ctx->SetS32(7, -2);
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8), ctx->GetU32(0));
        ctx->SetS32(2, 16);
        // The constant passes through FPU register 0, and its raw bits are stored at object offset
        // 64.
        ctx->SetS32(1, 1044381696);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 32), ctx->GetU32(5));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 52), ctx->GetU32(7));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 16 is stored at object offsets 52, 56, 60 and 72, while offsets 0 to 8 and 20 to 44 are
        // set to zero.
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 56), ctx->GetU32(2));
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 36), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 40), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 44), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 48), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 12), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 28), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 20), ctx->GetU32(0));
        ctx->SetU64(31, 0x001CB250ul);
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 24), ctx->GetU32(0));
        // Register 4 is never changed in this method, so sub_001E4EB0 receives the object pointer
        // with zero in registers 5 to 7.
        sub_001E4EB0(ctx, ram);
        // Returns the object pointer kept in register 16, not whatever sub_001E4EB0 left in
        // register 2.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
