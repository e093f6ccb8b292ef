/*
 * Two routines run MIPS-style code against a CpuContext register file and emulated RAM.
 * sub_003935E0 reads two 32-bit words from the address in register 5 and splits them into eight
 * bytes, most significant first. It converts each byte to float, scales it by one constant, and
 * writes eight floats starting at the address in register 4. sub_00393850 saves its registers on a
 * 256-byte stack frame and can run that unpacking on a pointer taken from the caller's stack
 * arguments, writing into a local buffer. It then passes the buffer address, or zero, to
 * sub_00393C88 with its own argument registers unchanged. Both routines end by passing register 31
 * to RuntimeDispatcher.OnReturn, so whatever set register 31 decides where control goes next.
 */
using System.Runtime.InteropServices;using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions{
/// <summary>
/// The entry check uses 3749344, which is 0x003935E0, the routine's own address; when
/// RuntimeDispatcher.CheckEntry returns true the whole body is skipped. The word at register 5 is
/// read again before each byte, so the first word is read four times.
/// </summary>
public static void sub_003935E0(CpuContext*ctx,byte*ram){if(RuntimeDispatcher.CheckEntry(3749344,ctx,ram))return;ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(uint)ctx->GetU32(5)));
// Bits 31..24 are masked with 0xFF000000 (-16777216) and shifted right by 24. The negative branch
// is the unsigned-to-float pattern: halve while keeping the low bit, convert as signed, then
// double. The else path converts directly.
ctx->SetS32(3,-16777216);ctx->SetU64(3,ctx->GetU64(2)&ctx->GetU64(3));ctx->SetS32(2,(int)((uint)ctx->GetU32(3)>>24));if(ctx->GetS64(2)<0){ctx->SetU64(2,ctx->GetU64(2)&1);ctx->SetS32(3,(int)((uint)ctx->GetU32(3)>>25));ctx->SetU64(2,ctx->GetU64(2)|ctx->GetU64(3));ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));ctx->F[1]=Ps2Float.Add(ctx->F[1],ctx->F[1]);}else{ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));}
// The scale is built as 0x3B800000 | 0x8081 = 0x3B808081 and moved as raw bits into float register
// 0. Register 3 is preloaded with the mask 0x00FF0000 for the next byte.
ctx->SetS32(1,998244352);ctx->SetU64(1,ctx->GetU64(1)|32897);ctx->SetFpuBits(0,(uint)ctx->GetU32(1));ctx->SetS32(3,16711680);ctx->F[0]=Ps2Float.Mul(ctx->F[1],ctx->F[0]);
// The first product lands at r4+0.
Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(4),(uint)ctx->GetFpuBits(0));ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(uint)ctx->GetU32(5)));
// Bits 23..16 go through the same conversion; for the word 0x12345678 this step yields 0x34, which
// is 52.
ctx->SetU64(3,ctx->GetU64(2)&ctx->GetU64(3));ctx->SetS32(2,(int)((uint)ctx->GetU32(3)>>16));if(ctx->GetS64(2)<0){ctx->SetU64(2,ctx->GetU64(2)&1);ctx->SetS32(3,(int)((uint)ctx->GetU32(3)>>17));ctx->SetU64(2,ctx->GetU64(2)|ctx->GetU64(3));ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));ctx->F[1]=Ps2Float.Add(ctx->F[1],ctx->F[1]);}else{ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));}
// Float register 0 still holds the previous product, so the scale bits are loaded into it again
// before the multiply.
ctx->SetS32(1,998244352);ctx->SetU64(1,ctx->GetU64(1)|32897);ctx->SetFpuBits(0,(uint)ctx->GetU32(1));ctx->F[0]=Ps2Float.Mul(ctx->F[1],ctx->F[0]);
Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(4)+4,(uint)ctx->GetFpuBits(0));ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(uint)ctx->GetU32(5)));
// Bits 15..8 use the literal mask 65280 (0xFF00) rather than register 3.
ctx->SetU64(3,ctx->GetU64(2)&65280);ctx->SetS32(2,(int)((uint)ctx->GetU32(3)>>8));if(ctx->GetS64(2)<0){ctx->SetU64(2,ctx->GetU64(2)&1);ctx->SetS32(3,(int)((uint)ctx->GetU32(3)>>9));ctx->SetU64(2,ctx->GetU64(2)|ctx->GetU64(3));ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));ctx->F[1]=Ps2Float.Add(ctx->F[1],ctx->F[1]);}else{ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));}
ctx->SetS32(1,998244352);ctx->SetU64(1,ctx->GetU64(1)|32897);ctx->SetFpuBits(0,(uint)ctx->GetU32(1));ctx->F[0]=Ps2Float.Mul(ctx->F[1],ctx->F[0]);
Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(4)+8,(uint)ctx->GetFpuBits(0));ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(uint)ctx->GetU32(5)));
// For the low byte, the low bit goes into register 2 before the sign test, and the test reads
// register 3. The branches are therefore in the opposite order to the other bytes, with the same
// result.
ctx->SetU64(3,ctx->GetU64(2)&255);ctx->SetU64(2,ctx->GetU64(2)&1);if(ctx->GetS64(3)>=0){ctx->SetFpuBits(1,(uint)ctx->GetU32(3));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));}else{ctx->SetS32(3,(int)((uint)ctx->GetU32(3)>>1));ctx->SetU64(2,ctx->GetU64(2)|ctx->GetU64(3));ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));ctx->F[1]=Ps2Float.Add(ctx->F[1],ctx->F[1]);}
// Register 3 is reset to 0xFF000000 so the second word starts again from its top byte.
ctx->SetS32(1,998244352);ctx->SetU64(1,ctx->GetU64(1)|32897);ctx->SetFpuBits(0,(uint)ctx->GetU32(1));ctx->SetS32(3,-16777216);ctx->F[0]=Ps2Float.Mul(ctx->F[1],ctx->F[0]);
// Writing r4+12 completes the first word; the second word comes from r5+4.
Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(4)+12,(uint)ctx->GetFpuBits(0));ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(uint)ctx->GetU32(5)+4));
// The second word repeats the same four steps, filling r4+16 through r4+28.
ctx->SetU64(3,ctx->GetU64(2)&ctx->GetU64(3));ctx->SetS32(2,(int)((uint)ctx->GetU32(3)>>24));if(ctx->GetS64(2)<0){ctx->SetU64(2,ctx->GetU64(2)&1);ctx->SetS32(3,(int)((uint)ctx->GetU32(3)>>25));ctx->SetU64(2,ctx->GetU64(2)|ctx->GetU64(3));ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));ctx->F[1]=Ps2Float.Add(ctx->F[1],ctx->F[1]);}else{ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));}
ctx->SetS32(1,998244352);ctx->SetU64(1,ctx->GetU64(1)|32897);ctx->SetFpuBits(0,(uint)ctx->GetU32(1));ctx->SetS32(3,16711680);ctx->F[0]=Ps2Float.Mul(ctx->F[1],ctx->F[0]);
Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(4)+16,(uint)ctx->GetFpuBits(0));ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(uint)ctx->GetU32(5)+4));
ctx->SetU64(3,ctx->GetU64(2)&ctx->GetU64(3));ctx->SetS32(2,(int)((uint)ctx->GetU32(3)>>16));if(ctx->GetS64(2)<0){ctx->SetU64(2,ctx->GetU64(2)&1);ctx->SetS32(3,(int)((uint)ctx->GetU32(3)>>17));ctx->SetU64(2,ctx->GetU64(2)|ctx->GetU64(3));ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));ctx->F[1]=Ps2Float.Add(ctx->F[1],ctx->F[1]);}else{ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));}
ctx->SetS32(1,998244352);ctx->SetU64(1,ctx->GetU64(1)|32897);ctx->SetFpuBits(0,(uint)ctx->GetU32(1));ctx->F[0]=Ps2Float.Mul(ctx->F[1],ctx->F[0]);
Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(4)+20,(uint)ctx->GetFpuBits(0));ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(uint)ctx->GetU32(5)+4));
ctx->SetU64(3,ctx->GetU64(2)&65280);ctx->SetS32(2,(int)((uint)ctx->GetU32(3)>>8));if(ctx->GetS64(2)<0){ctx->SetU64(2,ctx->GetU64(2)&1);ctx->SetS32(3,(int)((uint)ctx->GetU32(3)>>9));ctx->SetU64(2,ctx->GetU64(2)|ctx->GetU64(3));ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));ctx->F[1]=Ps2Float.Add(ctx->F[1],ctx->F[1]);}else{ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));}
ctx->SetS32(1,998244352);ctx->SetU64(1,ctx->GetU64(1)|32897);ctx->SetFpuBits(0,(uint)ctx->GetU32(1));ctx->F[0]=Ps2Float.Mul(ctx->F[1],ctx->F[0]);
Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(4)+24,(uint)ctx->GetFpuBits(0));ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(uint)ctx->GetU32(5)+4));
ctx->SetU64(3,ctx->GetU64(2)&255);ctx->SetU64(2,ctx->GetU64(2)&1);if(ctx->GetS64(3)>=0){ctx->SetFpuBits(1,(uint)ctx->GetU32(3));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));}else{ctx->SetS32(3,(int)((uint)ctx->GetU32(3)>>1));ctx->SetU64(2,ctx->GetU64(2)|ctx->GetU64(3));ctx->SetFpuBits(1,(uint)ctx->GetU32(2));ctx->F[1]=Ps2Float.CvtSW((int)ctx->GetFpuBits(1));ctx->F[1]=Ps2Float.Add(ctx->F[1],ctx->F[1]);}
ctx->SetS32(1,998244352);ctx->SetU64(1,ctx->GetU64(1)|32897);ctx->SetFpuBits(0,(uint)ctx->GetU32(1));ctx->F[0]=Ps2Float.Mul(ctx->F[1],ctx->F[0]);
// The last float goes to r4+28, so 32 bytes are written in total.
Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(4)+28,(uint)ctx->GetFpuBits(0));RuntimeDispatcher.OnReturn(ctx,(uint)ctx->GetU32(31));}
/// <summary>
/// The entry address 3749968 is 0x00393850. The stack pointer, register 29, drops by 256 bytes, and
/// every access below is relative to this frame.
/// </summary>
public static void sub_00393850(CpuContext*ctx,byte*ram){if(RuntimeDispatcher.CheckEntry(3749968,ctx,ram))return;ctx->SetS32(29,ctx->GetS32(29)+-256);
// Registers 16–23 and 30 are saved as 128-bit values, and float register 20 at +240. Argument
// registers 4–10 are copied into saved registers; adding register 0, which is zero on MIPS, makes
// each one a plain 64-bit move. The word at sp+256, just above this frame, is the caller's first
// stack argument and serves as the source pointer. Float argument 12 is kept in float register 20.
Ps2Memory.Write128(ctx,ram,(uint)ctx->GetU32(29)+224,ctx->GetVec(16));Ps2Memory.Write128(ctx,ram,(uint)ctx->GetU32(29)+208,ctx->GetVec(17));Ps2Memory.Write128(ctx,ram,(uint)ctx->GetU32(29)+192,ctx->GetVec(18));ctx->SetU64(17,ctx->GetU64(4)+ctx->GetU64(0));Ps2Memory.Write128(ctx,ram,(uint)ctx->GetU32(29)+176,ctx->GetVec(19));ctx->SetU64(18,ctx->GetU64(5)+ctx->GetU64(0));Ps2Memory.Write128(ctx,ram,(uint)ctx->GetU32(29)+160,ctx->GetVec(20));ctx->SetU64(19,ctx->GetU64(6)+ctx->GetU64(0));Ps2Memory.Write128(ctx,ram,(uint)ctx->GetU32(29)+144,ctx->GetVec(21));ctx->SetU64(20,ctx->GetU64(7)+ctx->GetU64(0));Ps2Memory.Write128(ctx,ram,(uint)ctx->GetU32(29)+128,ctx->GetVec(22));Ps2Memory.Write128(ctx,ram,(uint)ctx->GetU32(29)+112,ctx->GetVec(23));ctx->SetU64(22,ctx->GetU64(8)+ctx->GetU64(0));Ps2Memory.Write128(ctx,ram,(uint)ctx->GetU32(29)+96,ctx->GetVec(30));ctx->SetU64(23,ctx->GetU64(9)+ctx->GetU64(0));Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(29)+240,(uint)ctx->GetFpuBits(20));ctx->SetU64(30,ctx->GetU64(10)+ctx->GetU64(0));ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(uint)ctx->GetU32(29)+256));ctx->SetFpuBits(20,(uint)ctx->GetFpuBits(12));
// If the pointer is zero, the outgoing slots get zero at sp+0, register 16 at +8 and register 21
// at +16. Otherwise register 31 is set to 3750096 (0x003938D0) as sub_003935E0's return target,
// and eight floats are written to sp+32..sp+63. sp+0 then gets that buffer's address. Registers
// 4–11 and float 12 are reloaded from their saved copies, so both paths reach the next call with
// the entry argument values.
Ps2Memory.Write64(ctx,ram,(uint)ctx->GetU32(29)+80,ctx->GetU64(31));Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(29)+64,(uint)ctx->GetU32(11));ctx->SetS32(16,(int)Ps2Memory.Read32(ctx,ram,(uint)ctx->GetU32(29)+264));ctx->SetS32(21,(int)Ps2Memory.Read32(ctx,ram,(uint)ctx->GetU32(29)+272));if(ctx->GetU64(2)==ctx->GetU64(0)){Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(29)+8,(uint)ctx->GetU32(16));Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(29)+16,(uint)ctx->GetU32(21));Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(29),(uint)ctx->GetU32(0));}
else{ctx->SetU64(5,ctx->GetU64(2)+ctx->GetU64(0));ctx->SetU64(31,3750096);ctx->SetS32(4,ctx->GetS32(29)+32);sub_003935E0(ctx,ram);ctx->SetS32(2,ctx->GetS32(29)+32);ctx->SetS32(11,(int)Ps2Memory.Read32(ctx,ram,(uint)ctx->GetU32(29)+64));Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(29)+8,(uint)ctx->GetU32(16));ctx->SetU64(4,ctx->GetU64(17)+ctx->GetU64(0));Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(29),(uint)ctx->GetU32(2));ctx->SetU64(5,ctx->GetU64(18)+ctx->GetU64(0));Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(29)+16,(uint)ctx->GetU32(21));ctx->SetU64(6,ctx->GetU64(19)+ctx->GetU64(0));ctx->SetU64(7,ctx->GetU64(20)+ctx->GetU64(0));ctx->SetU64(8,ctx->GetU64(22)+ctx->GetU64(0));ctx->SetU64(9,ctx->GetU64(23)+ctx->GetU64(0));ctx->SetU64(10,ctx->GetU64(30)+ctx->GetU64(0));ctx->SetFpuBits(12,(uint)ctx->GetFpuBits(20));}
// Register 31 is set to 3750156 (0x0039390C) as sub_00393C88's return target. sp+24 is zeroed as
// the fourth outgoing stack slot, next to sp+0, +8 and +16.
ctx->SetU64(31,3750156);Ps2Memory.Write32(ctx,ram,(uint)ctx->GetU32(29)+24,(uint)ctx->GetU32(0));sub_00393C88(ctx,ram);
// Everything is restored from the offsets used when saving. This comes after the call because the
// call overwrote register 31. The 256-byte frame is released last so those offsets stay valid.
ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,(uint)ctx->GetU32(29)+224));ctx->SetVec(17,Ps2Memory.Read128(ctx,ram,(uint)ctx->GetU32(29)+208));ctx->SetVec(18,Ps2Memory.Read128(ctx,ram,(uint)ctx->GetU32(29)+192));ctx->SetVec(19,Ps2Memory.Read128(ctx,ram,(uint)ctx->GetU32(29)+176));ctx->SetVec(20,Ps2Memory.Read128(ctx,ram,(uint)ctx->GetU32(29)+160));ctx->SetVec(21,Ps2Memory.Read128(ctx,ram,(uint)ctx->GetU32(29)+144));ctx->SetVec(22,Ps2Memory.Read128(ctx,ram,(uint)ctx->GetU32(29)+128));ctx->SetVec(23,Ps2Memory.Read128(ctx,ram,(uint)ctx->GetU32(29)+112));ctx->SetVec(30,Ps2Memory.Read128(ctx,ram,(uint)ctx->GetU32(29)+96));ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,(uint)ctx->GetU32(29)+80));ctx->SetFpuBits(20,Ps2Memory.Read32(ctx,ram,(uint)ctx->GetU32(29)+240));ctx->SetS32(29,ctx->GetS32(29)+256);
// Control continues at the caller's return address, reloaded from sp+80.
RuntimeDispatcher.OnReturn(ctx,(uint)ctx->GetU32(31));}
}
