/*
 * Guest routines run against a CpuContext register file and a ram byte array, using MIPS register
 * roles: register 29 is the stack pointer, 31 the return address, 4 to 11 carry arguments, 2
 * carries the result, and register 0 reads as zero, so adding it makes a plain copy. Each routine
 * first asks RuntimeDispatcher.CheckEntry and returns at once if it says so, and leaves through
 * RuntimeDispatcher.OnReturn with the restored return address. Several routines share one object
 * layout passed in register 4: words at offsets 136 to 164 are tested and set, and the area at
 * offset 172 goes to helper calls. sub_002BAB50 clears words after comparing register 5 with
 * values at fixed addresses, sub_002BAD28 runs helper sequences while certain words are still zero
 * and then sets them, and sub_002BAE08 and sub_002BAE40 each set one word. The last two routines
 * call a target picked through a small descriptor.
 */
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    // func_002BAB50 @ 0x002bab50 (216 bytes)
    public static unsafe void sub_002BAB50(CpuContext* ctx, byte* ram)
    {
        // Compares register 5, in order, with five values at fixed addresses through sub_0047C808
        // and acts on the object in register 4 only for the first that gives zero. The first
        // clears word 144; the second clears 144, runs sub_0027CD58 on the area at offset 172 and
        // clears 140; the third clears 160; the fourth clears 152 and sets 156 to 1; the fifth
        // clears 156 and 152. If none gives zero, no field is written.
        if (RuntimeDispatcher.CheckEntry(0x02BAB50, ctx, ram)) return;

        // Reserves 48 bytes; the two 128-bit saves keep registers 16 and 17, which hold the object
        // and register 5 across the calls below.
        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+(-48))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32,ctx->GetVec(16));
        ctx->SetU64(16,ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16,ctx->GetVec(17));
        ctx->SetU64(17,ctx->GetU64(5)+ctx->GetU64(0));
        // Each address is rebuilt from 5046272 plus a negative offset because the call may change
        // register 4; the offsets step by 24, so the first is 5046272 − 23360 = 5022912 and the
        // second 5022936.
        ctx->SetS32(4,5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        // Register 31 is set to the address after the call so the callee's OnReturn reports where
        // execution resumes; the caller's own return address was saved at the stack base first.
        ctx->SetU64(31,0x002bab74UL);
        ctx->SetS32(4,unchecked((int)(ctx->GetS32(4)+(-23360))));
        sub_0047C808(ctx, ram);
        // A nonzero result moves on to the next address; zero selects this case.
        if (!(((ctx->GetU64(2)==ctx->GetU64(0)))))
        {
            ctx->SetS32(4,5046272);
        }
        else
        {
            {int _bt_a=1;
            // The store runs before the jump, so this case clears word 144 and returns with
            // register 2 still zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+144,ctx->GetU32(0));
            if(_bt_a!=0)goto L_restore16;}
        }
        ctx->SetU64(5,ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetU64(31,0x002bab90UL);
        ctx->SetS32(4,unchecked((int)(ctx->GetS32(4)+(-23336))));
        sub_0047C808(ctx, ram);
        // The result is captured first because register 4 is reset on both paths.
        bool _br_b=!(((ctx->GetU64(2)==ctx->GetU64(0))));
        ctx->SetS32(4,5046272);
        if (!_br_b)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+144,ctx->GetU32(0));
            // This case passes the area at offset 172, the fixed address 5046272 − 23168 and a
            // zero third argument to sub_0027CD58, then clears word 140 before returning.
            ctx->SetS32(5,5046272);
            ctx->SetS32(5,unchecked((int)(ctx->GetS32(5)+(-23168))));
            ctx->SetS32(4,unchecked((int)(ctx->GetS32(16)+172)));
            ctx->SetU64(31,0x002babb0UL);
            ctx->SetU64(6,ctx->GetU64(0)+ctx->GetU64(0));
            sub_0027CD58(ctx, ram);
            {int _bt_c=1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+140,ctx->GetU32(0));
            if(_bt_c!=0)goto L_restore16;}
        }
        ctx->SetU64(5,ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetU64(31,0x002babc4UL);
        ctx->SetS32(4,unchecked((int)(ctx->GetS32(4)+(-23312))));
        sub_0047C808(ctx, ram);
        if (!(((ctx->GetU64(2)==ctx->GetU64(0)))))
        {
            ctx->SetS32(4,5046272);
        }
        else
        {
            {int _bt_d=1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+160,ctx->GetU32(0));
            if(_bt_d!=0)goto L_restore16;}
        }
        ctx->SetU64(5,ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetU64(31,0x002babe0UL);
        ctx->SetS32(4,unchecked((int)(ctx->GetS32(4)+(-23288))));
        sub_0047C808(ctx, ram);
        if (!(((ctx->GetU64(2)==ctx->GetU64(0)))))
        {
            ctx->SetS32(4,5046272);
        }
        else
        {
            // Register 2 is set to 1, so the caller gets 1 back instead of the zero from the
            // comparison, and word 156 receives that same 1.
            ctx->SetS32(2,1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+152,ctx->GetU32(0));
            {int _bt_e=1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+156,ctx->GetU32(2));
            if(_bt_e!=0)goto L_restore16;}
        }
        ctx->SetU64(5,ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetU64(31,0x002bac04UL);
        ctx->SetS32(4,unchecked((int)(ctx->GetS32(4)+(-23264))));
        sub_0047C808(ctx, ram);
        // When the fifth comparison is nonzero too, the field writes are skipped; register 16 is
        // restored here and control joins the shared restore of register 17, leaving the nonzero
        // result in register 2.
        if (!(((ctx->GetU64(2)==ctx->GetU64(0)))))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
            goto L_restore17;
        }
        // The fifth case clears words 156 and 152, undoing what the fourth case sets.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+156,ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+152,ctx->GetU32(0));
    // Restores mirror the saves; register 29 is released only after the return address is read
    // back.
    L_restore16:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
    L_restore17:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002BAC28 @ 0x002bac28 (128 bytes)
    public static unsafe void sub_002BAC28(CpuContext* ctx, byte* ram)
    {
        // Gets a 32-byte block from sub_00344028 and writes a zero byte at its start, then
        // compares register 5 with the value at 5046272 − 23376, sixteen bytes below the first
        // address used by sub_002BAB50. On zero it sets word 136 of the object in register 4 to 1
        // and passes the block and the address 5046272 − 27072 to sub_0047C954. In every case the
        // block then goes to sub_0047CA6C and is returned in register 2.
        if (RuntimeDispatcher.CheckEntry(0x02BAC28, ctx, ram)) return;

        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+(-64))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16,ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48,ctx->GetVec(16));
        ctx->SetU64(18,ctx->GetU64(4)+ctx->GetU64(0));
        ctx->SetS32(4,32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32,ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetU64(31,0x002bac4cUL);
        ctx->SetU64(16,ctx->GetU64(5)+ctx->GetU64(0));
        sub_00344028(ctx, ram);
        // The block pointer lives in register 17 because the later calls reuse registers 2 and 4.
        ctx->SetU64(17,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(4,5046272);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)(ctx->GetU32(0)));
        ctx->SetS32(4,unchecked((int)(ctx->GetS32(4)+(-23376))));
        ctx->SetU64(31,0x002bac64UL);
        ctx->SetU64(5,ctx->GetU64(16)+ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        bool _br_a=!(((ctx->GetU64(2)==ctx->GetU64(0))));
        // Register 2 becomes 1 after the result is tested, so word 136 receives 1, not the
        // comparison result.
        ctx->SetS32(2,1);
        if (!_br_a)
        {
            ctx->SetS32(5,5046272);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+136,ctx->GetU32(2));
            ctx->SetS32(5,unchecked((int)(ctx->GetS32(5)+(-27072))));
            ctx->SetU64(31,0x002bac80UL);
            ctx->SetU64(4,ctx->GetU64(17)+ctx->GetU64(0));
            sub_0047C954(ctx, ram);
        }
        ctx->SetU64(31,0x002bac88UL);
        ctx->SetU64(4,ctx->GetU64(17)+ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2,ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002BACA8 @ 0x002baca8 (128 bytes)
    public static unsafe void sub_002BACA8(CpuContext* ctx, byte* ram)
    {
        // Gets an 8192-byte buffer, writes a 16-bit zero at its start and passes it to
        // sub_003DFC40, sub_002753B8 and sub_003DFC40 twice more. The last result sizes a second
        // block: a returned 10 asks sub_00344028 for (10 + 1) × 2 = 22 bytes. sub_003DFCA0
        // receives the new block first and the buffer second, the buffer then goes to
        // sub_00344060, and the new block is the return value.
        if (RuntimeDispatcher.CheckEntry(0x02BACA8, ctx, ram)) return;

        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+(-48))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32,ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16,ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetU64(31,0x002bacc0UL);
        ctx->SetS32(4,8192);
        sub_00344028(ctx, ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)(ctx->GetU32(0)));
        ctx->SetU64(31,0x002bacd0UL);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31,0x002bacd8UL);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31,0x002bace0UL);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31,0x002bace8UL);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // The increment and shift give two bytes per unit plus one extra unit; unchecked lets an
        // oversized result wrap instead of throwing.
        ctx->SetS32(2,unchecked((int)(ctx->GetS32(2)+1)));
        ctx->SetU64(31,0x002bacf4UL);
        ctx->SetS32(4,unchecked((int)(ctx->GetU32(2)<<1)));
        sub_00344028(ctx, ram);
        ctx->SetU64(17,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetU64(5,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetU64(31,0x002bad04UL);
        ctx->SetU64(4,ctx->GetU64(17)+ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31,0x002bad0cUL);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        sub_00344060(ctx, ram);
        ctx->SetU64(2,ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002BAD28 @ 0x002bad28 (224 bytes)
    public static unsafe void sub_002BAD28(CpuContext* ctx, byte* ram)
    {
        // Reads words of the object in register 4 and may run one of two helper sequences on its
        // area at offset 172. Nothing runs while word 136 is zero or word 144 is nonzero, and
        // register 2 returns the word last read. With word 148 nonzero the first sequence runs
        // only if word 140 is zero and sets 140 and 144 to 1; with 148 zero the second runs only
        // if 140 is nonzero and sets 144 to 1.
        if (RuntimeDispatcher.CheckEntry(0x02BAD28, ctx, ram)) return;

        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+(-48))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16,ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32,ctx->GetVec(16));
        ctx->SetU64(17,ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetS32(2,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+136)));
        bool _br_a=(ctx->GetU64(2)==ctx->GetU64(0));
        // Register 16 is still unchanged here, so reloading it suits both paths; the branch below
        // overwrites it and reloads it again before leaving.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
        if (!_br_a)
        {
            ctx->SetS32(2,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+144)));
            if (!(((ctx->GetU64(2)==ctx->GetU64(0)))))
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
                goto L_return;
            }
            ctx->SetS32(2,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+148)));
            bool _br_b=(ctx->GetU64(2)==ctx->GetU64(0));
            // Word 140 is read before the word 148 result is tested so both outcomes can test it.
            ctx->SetS32(2,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+140)));
            if (!_br_b)
            {
                if (!(((ctx->GetU64(2)==ctx->GetU64(0)))))
                {
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
                    goto L_return;
                }
                ctx->SetS32(16,unchecked((int)(ctx->GetS32(17)+172)));
                ctx->SetS32(5,5046272);
                ctx->SetS32(8,5046272);
                // The first sequence gives sub_00275C98 the area at 172, the address 5046272 −
                // 23168, 100, zero in register 7 and, in register 8, 5046272 − 23360, the first
                // address sub_002BAB50 compares; the second sequence uses 5046272 − 23336 instead.
                ctx->SetS32(6,100);
                ctx->SetS32(8,unchecked((int)(ctx->GetS32(8)+(-23360))));
                ctx->SetU64(7,ctx->GetU64(0)+ctx->GetU64(0));
                ctx->SetS32(5,unchecked((int)(ctx->GetS32(5)+(-23168))));
                ctx->SetU64(31,0x002bad8cUL);
                ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
                sub_00275C98(ctx, ram);
                ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
                ctx->SetU64(31,0x002bad98UL);
                // The first sequence passes 255 to sub_00276218, the second passes 0.
                ctx->SetS32(5,255);
                sub_00276218(ctx, ram);
                ctx->SetU64(31,0x002bada0UL);
                ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
                sub_0027D190(ctx, ram);
                ctx->SetS32(2,1);
                {int _bt_c=1;
                // Word 140 is set before the jump, and the shared store then writes the same 1
                // into word 144.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+140,ctx->GetU32(2));
                if(_bt_c!=0)goto L_store144;}
            }
            bool _br_d=(ctx->GetU64(2)==ctx->GetU64(0));
            ctx->SetS32(16,unchecked((int)(ctx->GetS32(17)+172)));
            // With words 148 and 140 both zero nothing runs and register 2 returns 0.
            if (_br_d) goto L_restore16;
            ctx->SetS32(5,5046272);
            ctx->SetS32(8,5046272);
            ctx->SetS32(6,100);
            ctx->SetS32(8,unchecked((int)(ctx->GetS32(8)+(-23336))));
            ctx->SetU64(7,ctx->GetU64(0)+ctx->GetU64(0));
            ctx->SetS32(5,unchecked((int)(ctx->GetS32(5)+(-23168))));
            ctx->SetU64(31,0x002badd4UL);
            ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
            sub_00275C98(ctx, ram);
            ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
            ctx->SetU64(31,0x002bade0UL);
            ctx->SetU64(5,ctx->GetU64(0)+ctx->GetU64(0));
            sub_00276218(ctx, ram);
            ctx->SetU64(31,0x002bade8UL);
            ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
            sub_0027D190(ctx, ram);
            ctx->SetS32(2,1);
        L_store144:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+144,ctx->GetU32(2));
        L_restore16:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
    L_return:
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002BAE08 @ 0x002bae08 (8 bytes)
    public static unsafe void sub_002BAE08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x02BAE08, ctx, ram)) return;

        // Clears word 148 of the object in register 4, the word that picks between the two
        // sequences in sub_002BAD28; it uses no stack and makes no calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+148,ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002BAE10 @ 0x002bae10 (48 bytes)
    public static unsafe void sub_002BAE10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x02BAE10, ctx, ram)) return;

        // Calls sub_002E9578 with a zero argument, multiplies its float result in FPU register 0
        // by FPU register 1, converts the product to a word with Ps2Float.CvtWS and returns it in
        // register 2.
        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+(-16))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29),ctx->GetU64(31));
        ctx->SetU64(31,0x002bae20UL);
        ctx->SetU64(4,ctx->GetU64(0)+ctx->GetU64(0));
        sub_002E9578(ctx, ram);
        // The integer 1120403456 is moved into FPU register 1 as raw bits, not converted as a
        // number.
        ctx->SetS32(1,1120403456);
        ctx->SetFpuBits(1,ctx->GetU32(1));
        // The return address can be reloaded before the multiply because no call follows.
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0],ctx->F[1]);
        ctx->SetFpuBits(1,(uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(2,unchecked((int)(ctx->GetFpuBits(1))));
        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002BAE40 @ 0x002bae40 (40 bytes)
    public static unsafe void sub_002BAE40(CpuContext* ctx, byte* ram)
    {
        // Stores register 5 into word 164 of the object in register 4, clamped to 0 through 100 by
        // signed 64-bit comparisons: −5 stores 0, 150 stores 100 and 42 stores 42.
        if (RuntimeDispatcher.CheckEntry(0x02BAE40, ctx, ram)) return;

        bool _br_a=(ctx->GetS64(5)>=0);
        ctx->SetU64(2,(ulong)((ctx->GetS64(5)<101)? 1 : 0));
        if (!_br_a)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+164,ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        bool _br_b=!(((ctx->GetU64(2)==ctx->GetU64(0))));
        // Register 2 becomes 100 for any nonnegative input, so 101 and above store 100.
        ctx->SetS32(2,100);
        if (!_br_b)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+164,ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+164,ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002BAE68 @ 0x002bae68 (56 bytes)
    public static unsafe void sub_002BAE68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x02BAE68, ctx, ram)) return;

        // Reserves 128 bytes, writes registers 5 to 11 as 64-bit values at offsets 72 to 120 and
        // the raw bits of FPU registers 12, 14, 16 and 18 at offsets 56 to 68, then releases the
        // frame and returns with registers unchanged.
        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+(-128))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+72,ctx->GetU64(5));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+80,ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+88,ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+96,ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+104,ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+112,ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+120,ctx->GetU64(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+56,ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+60,ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+64,ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+68,ctx->GetFpuBits(18));
        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002BAEA0 @ 0x002baea0 (120 bytes)
    public static unsafe void sub_002BAEA0(CpuContext* ctx, byte* ram)
    {
        // Calls a target chosen by the descriptor in register 4, passing a pointer based on the
        // descriptor's word at offset 8. If the signed 16-bit field at offset 2 is negative, the
        // target is the word at offset 4 and the pointer adds the signed 16-bit field at offset 0.
        // Otherwise that field picks an 8-byte entry in a table whose address is read at base plus
        // the 16-bit field at 4; the entry gives the target and an extra adjustment. The target's
        // register 2 result is returned unchanged.
        if (RuntimeDispatcher.CheckEntry(0x02BAEA0, ctx, ram)) return;

        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+(-32))));
        ctx->SetU64(6,ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+16,ctx->GetU64(31));
        ctx->SetS32(7,unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)+2)));
        bool _br_a=(ctx->GetS64(7)<0);
        ctx->SetS32(8,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)+8)));
        if (!_br_a)
        {
            ctx->SetS32(2,unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)+4)));
            // For an index of 3 the entry starts at table + 3 × 8 − 8 = table + 16, since the
            // loads below address 8 bytes before register 3.
            ctx->SetS32(3,unchecked((int)(ctx->GetU32(7)<<3)));
            ctx->SetS32(2,unchecked((int)(ctx->GetS32(8)+ctx->GetS32(2))));
            ctx->SetS32(4,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3,unchecked((int)(ctx->GetS32(3)+ctx->GetS32(4))));
            // The left/right load pair and matching store pair copy the 8-byte entry to the stack
            // without needing 8-byte alignment, so its parts can be read back separately.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2,ctx->GetU32(3)+0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2,ctx->GetU32(3)+0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2,ctx->GetU32(29)+7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2,ctx->GetU32(29));
            {int _bt_b=1;
            // Bytes 4 to 7 of the copied entry are the call target; bytes 0 and 1 supply the
            // adjustment read below.
            ctx->SetS32(3,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+4)));
            if(_bt_b!=0)goto L_haveTarget;}
        }
        ctx->SetS32(3,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)+4)));
    L_haveTarget:
        bool _br_c=(ctx->GetS64(7)<0);
        ctx->SetS32(4,unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
        if (!_br_c)
        {
            ctx->SetS32(2,unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            {int _bt_d=1;
            ctx->SetS32(2,unchecked((int)(ctx->GetS32(2)+ctx->GetS32(4))));
            if(_bt_d!=0)goto L_call;}
        }
        // A negative index leaves the offset-0 field alone as the adjustment.
        ctx->SetU64(2,ctx->GetU64(4)+ctx->GetU64(0));
    L_call:
        uint _target=ctx->GetU32(3);
        ctx->SetU64(31,0x002baf08UL);
        // For a base of 0x1000 and a total adjustment of 0x20 the target receives 0x1020 in
        // register 4.
        ctx->SetS32(4,unchecked((int)(ctx->GetS32(8)+ctx->GetS32(2))));
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        // Only the return address and stack pointer need restoring, as no saved register was
        // touched.
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002BAF18 @ 0x002baf18 (120 bytes)
    public static unsafe void sub_002BAF18(CpuContext* ctx, byte* ram)
    {
        // Performs the same descriptor dispatch as sub_002BAEA0, but keeps the descriptor, index
        // and base in registers 7, 8 and 9, so registers 5 and 6 both reach the target unchanged.
        if (RuntimeDispatcher.CheckEntry(0x02BAF18, ctx, ram)) return;

        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+(-32))));
        ctx->SetU64(7,ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+16,ctx->GetU64(31));
        ctx->SetS32(8,unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)+2)));
        bool _br_a=(ctx->GetS64(8)<0);
        ctx->SetS32(9,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)+8)));
        if (!_br_a)
        {
            ctx->SetS32(2,unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)+4)));
            // For an index of 2 the entry read is the one at table + 2 × 8 − 8 = table + 8.
            ctx->SetS32(3,unchecked((int)(ctx->GetU32(8)<<3)));
            ctx->SetS32(2,unchecked((int)(ctx->GetS32(9)+ctx->GetS32(2))));
            ctx->SetS32(4,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3,unchecked((int)(ctx->GetS32(3)+ctx->GetS32(4))));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2,ctx->GetU32(3)+0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2,ctx->GetU32(3)+0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2,ctx->GetU32(29)+7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2,ctx->GetU32(29));
            {int _bt_b=1;
            ctx->SetS32(3,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+4)));
            if(_bt_b!=0)goto L_haveTarget;}
        }
        ctx->SetS32(3,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)+4)));
    L_haveTarget:
        bool _br_c=(ctx->GetS64(8)<0);
        ctx->SetS32(4,unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7))));
        if (!_br_c)
        {
            ctx->SetS32(2,unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            {int _bt_d=1;
            ctx->SetS32(2,unchecked((int)(ctx->GetS32(2)+ctx->GetS32(4))));
            if(_bt_d!=0)goto L_call;}
        }
        // A negative index leaves the offset-0 field alone as the adjustment added to the base in
        // register 9.
        ctx->SetU64(2,ctx->GetU64(4)+ctx->GetU64(0));
    L_call:
        uint _target=ctx->GetU32(3);
        ctx->SetU64(31,0x002baf80UL);
        ctx->SetS32(4,unchecked((int)(ctx->GetS32(9)+ctx->GetS32(2))));
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetS32(29,unchecked((int)(ctx->GetS32(29)+32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
