// AUTO-GENERATED — DO NOT EDIT
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions { public static unsafe void sub_003E7670(CpuContext* ctx, byte* ram)
{
if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003E7670u, ctx, ram))
{
return;
}
(*ctx).SetS32(29, (*ctx).GetS32(29) + -0x80);
(*ctx).SetS32(1, 0x3F800000);
(*ctx).SetFpuBits(0, (*ctx).GetU32(1));
Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x50u, (*ctx).GetVec(16));
Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x30u, (*ctx).GetVec(18));
(*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x70u, (*ctx).GetFpuBits(22));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x60u, (*ctx).GetFpuBits(20));
(*ctx).SetS32(18, 1);
Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x40u, (*ctx).GetVec(17));
Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x20u, (*ctx).GetU64(31));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x78u, (*ctx).GetFpuBits(23));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x68u, (*ctx).GetFpuBits(21));
Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 0x19Eu, (ushort)(*ctx).GetU32(0));
Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 0x19Cu, (ushort)(*ctx).GetU32(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetFpuBits(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetFpuBits(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetFpuBits(0));
(*ctx).SetU64(31, 0x003E76C0u);
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x10u, (*ctx).GetU32(0));
sub_003E5AC8(ctx, ram);
(*ctx).SetFpuBits(20, (*ctx).GetU32(0));
(*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x190u));
(*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 0xBCu));
(*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[20], (*ctx).F[0]);
bool belowStart = (*ctx).Cop1Condition;
(*ctx).SetFpuBits(22, (*ctx).GetFpuBits(20));
if (belowStart)
{
(*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
}
else
{
(*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x180u));
(*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[0], (*ctx).F[20]);
(*ctx).SetS32(17, 1);
if (!(*ctx).Cop1Condition)
{
(*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
(*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[0], (*ctx).F[20]);
if (!(*ctx).Cop1Condition)
{
(*ctx).SetFpuBits(22, (*ctx).GetFpuBits(0));
(*ctx).SetS32(17, 1000);
(*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
}
else
{
(*ctx).SetS32(9, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(7) + 0x44u));
bool positive = (*ctx).GetS64(9) > 0L;
(*ctx).SetS32(2, 0x500000);
if (!positive)
{
(*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
}
else
{
(*ctx).SetS32(6, 0x4A0000);
(*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFFF984u));
(*ctx).SetS32(5, 0x580000);
(*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0xFFFFFE18u));
(*ctx).SetS32(5, (*ctx).GetS32(5) + -0x4D00);
(*ctx).SetS32(4, (*ctx).GetS32(4) + -1);
(*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(4));
(*ctx).SetS32(3, (int)(*ctx).GetU32(2) << 2);
(*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
(*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(5));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0xFFFFFE18u, (*ctx).GetU32(2));
(*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
(*ctx).SetS32(4, (int)(*ctx).GetU32(4) << 9);
(*ctx).SetS32(4, (int)(*ctx).GetU32(4) >>> 9);
(*ctx).SetS32(8, 0x3F800000);
(*ctx).SetU64(4, (*ctx).GetU64(4) | (*ctx).GetU64(8));
(*ctx).SetFpuBits(2, (*ctx).GetU32(4));
(*ctx).SetFpuBits(4, (*ctx).GetU32(8));
(*ctx).F[2] = Castaway.Core.Ps2Float.Sub((*ctx).F[2], (*ctx).F[4]);
(*ctx).SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(7) + 0x62u));
(*ctx).SetS32(3, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(7) + 0x60u));
(*ctx).SetFpuBits(3, (*ctx).GetU32(2));
(*ctx).F[3] = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(3));
(*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x184u));
(*ctx).SetFpuBits(0, (*ctx).GetU32(3));
(*ctx).F[0] = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
(*ctx).F[2] = Castaway.Core.Ps2Float.Mul((*ctx).F[2], (*ctx).F[3]);
(*ctx).F[0] = Castaway.Core.Ps2Float.Add((*ctx).F[0], (*ctx).F[2]);
(*ctx).F[1] = Castaway.Core.Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
(*ctx).SetFpuBits(0, (uint)Castaway.Core.Ps2Float.CvtWS((*ctx).F[1]));
(*ctx).SetS32(3, (int)(*ctx).GetFpuBits(0));
(*ctx).SetS32(2, (*ctx).GetS32(9) + (*ctx).GetS32(3));
if ((*ctx).GetU64(3) == 0UL) { Castaway.Core.RuntimeDispatcher.Break(ctx, ram, 7u); }
(*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
{ int _rs=(*ctx).GetS32(2), _rt=(*ctx).GetS32(3);
if(_rt==0){(*ctx).LO=(ulong)(_rs<0?1L:-1L);(*ctx).HI=(ulong)_rs;}
else if(_rs==int.MinValue&&_rt==-1){(*ctx).LO=0xFFFFFFFF80000000UL;(*ctx).HI=0;}
else{(*ctx).LO=(ulong)(_rs/_rt);(*ctx).HI=(ulong)(_rs%_rt);} }
(*ctx).SetU64(2, (*ctx).LO);
(*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
}
}
}
}
(*ctx).SetS32(1, 0x3A830000);
(*ctx).SetU64(1, (*ctx).GetU64(1) | 0x126FUL);
(*ctx).SetFpuBits(23, (*ctx).GetU32(1));
while (true)
{
if ((*ctx).GetS64(17) <= 0L)
{
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x15Cu, (*ctx).GetU32(0));
break;
}
(*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x190u));
(*ctx).SetFpuBits(21, (*ctx).GetU32(0));
(*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
(*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[0], (*ctx).F[21]);
if ((*ctx).Cop1Condition)
{
(*ctx).SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 0x19Cu));
}
else
{
(*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[23], (*ctx).F[22]);
if (!(*ctx).Cop1Condition)
{
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x15Cu, (*ctx).GetU32(0));
break;
}
(*ctx).SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 0x19Cu));
}
(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
(*ctx).SetFpuBits(12, (*ctx).GetFpuBits(22));
(*ctx).SetS32(6, (*ctx).GetS32(29) + 0x10);
(*ctx).SetU64(31, 0x003E7838u);
(*ctx).SetU64(7, (*ctx).GetU64(29) + (*ctx).GetU64(0));
sub_003E4D98(ctx, ram);
(*ctx).SetFpuBits(20, (*ctx).GetFpuBits(0));
(*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLe((*ctx).F[20], (*ctx).F[21]);
bool finished = (*ctx).Cop1Condition;
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x15Cu, (*ctx).GetFpuBits(21));
if (finished)
{
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x15Cu, (*ctx).GetU32(0));
break;
}
if ((*ctx).GetU64(18) == 0UL)
{
(*ctx).F[22] = Castaway.Core.Ps2Float.Sub((*ctx).F[22], (*ctx).F[20]);
}
(*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
}
(*ctx).SetU64(2, (ulong)((*ctx).GetU64(0) < (*ctx).GetU64(17) ? 1 : 0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x158u, (*ctx).GetU32(0));
(*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x50u));
(*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x40u));
(*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x30u));
(*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x20u));
(*ctx).SetFpuBits(23, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x78u));
(*ctx).SetFpuBits(22, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x70u));
(*ctx).SetFpuBits(21, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x68u));
(*ctx).SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x60u));
(*ctx).SetS32(29, (*ctx).GetS32(29) + 0x80);
Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
}
public static unsafe void sub_003E7880(CpuContext* ctx, byte* ram)
{
if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003E7880u, ctx, ram))
{
return;
}
(*ctx).SetS32(7, 0x44450000);
(*ctx).SetU64(8, (*ctx).GetU64(4) + (*ctx).GetU64(0));
(*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
(*ctx).SetS32(9, 0x4A0000);
(*ctx).SetU64(7, (*ctx).GetU64(7) | 0x5355UL);
bool endFound = false;
while (true)
{
(*ctx).SetU64(2, (ulong)((*ctx).GetS64(6) < (*ctx).GetS64(5) ? 1 : 0));
bool limitReached = (*ctx).GetU64(2) == 0UL;
(*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + 0xFFFFFE0Cu));
if (limitReached)
{
break;
}
(*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
if ((*ctx).GetU64(3) == 0UL)
{
(*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 0x1A0u));
}
else
{
(*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(2));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0u, (*ctx).GetU32(7));
(*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 0x1A0u));
}
(*ctx).SetS32(4, (int)(*ctx).GetU32(6) << 2);
(*ctx).SetS32(2, (*ctx).GetS32(4) + (*ctx).GetS32(2));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 0u, (*ctx).GetU32(3));
(*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 0x1A0u));
(*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(3));
(*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0u));
if ((*ctx).GetU64(2) == 0UL)
{
endFound = true;
break;
}
(*ctx).SetS32(6, (*ctx).GetS32(6) + 1);
}
if (endFound)
{
(*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
}
if ((*ctx).GetU64(5) == 0UL)
{
Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(8) + 0x16Cu, (ushort)(*ctx).GetU32(0));
(*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(8) + 0x16Eu, (ushort)(*ctx).GetU32(0));
Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
return;
}
(*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 0x190u));
(*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x48u));
(*ctx).SetU64(2, (*ctx).GetU64(2) & 0x1000UL);
(*ctx).SetS32(9, (int)(*ctx).GetU32(5) << 4);
if ((*ctx).GetU64(2) != 0UL)
{
(*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
if ((*ctx).GetS64(5) > 0L)
{
(*ctx).SetS32(1, 0x44800000);
(*ctx).SetFpuBits(0, (*ctx).GetU32(1));
(*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 0x1A0u));
while (true)
{
(*ctx).SetS32(3, (int)(*ctx).GetU32(6) << 2);
(*ctx).SetS32(7, (*ctx).GetS32(6) + 1);
(*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
(*ctx).SetS32(6, 15);
(*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
(*ctx).SetS32(2, (*ctx).GetS32(2) + 0x2BC);
do
{
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 0u, (*ctx).GetFpuBits(0));
(*ctx).SetS32(6, (*ctx).GetS32(6) + -1);
(*ctx).SetS32(2, (*ctx).GetS32(2) + -0x20);
}
while ((*ctx).GetS64(6) >= 0L);
(*ctx).SetU64(6, (*ctx).GetU64(7) + (*ctx).GetU64(0));
(*ctx).SetU64(2, (ulong)((*ctx).GetS64(6) < (*ctx).GetS64(5) ? 1 : 0));
if ((*ctx).GetU64(2) == 0UL)
{
break;
}
(*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 0x1A0u));
}
}
}
Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(8) + 0x16Eu, (ushort)(*ctx).GetU32(9));
(*ctx).SetS32(2, 1);
Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(8) + 0x16Cu, (ushort)(*ctx).GetU32(5));
Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
}
public static unsafe void sub_003E7970(CpuContext* ctx, byte* ram)
{
if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003E7970u, ctx, ram))
{
return;
}
(*ctx).SetS32(29, (*ctx).GetS32(29) + -0x30);
Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x20u, (*ctx).GetVec(16));
Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x10u, (*ctx).GetVec(17));
(*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
(*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x1A4u, (*ctx).GetU32(17));
(*ctx).SetU64(31, 0x003E7994u);
(*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
sub_00452638(ctx, ram);
(*ctx).SetU64(31, 0x003E799Cu);
(*ctx).SetS32(4, (*ctx).GetS32(16) + 0x50);
sub_003DB680(ctx, ram);
(*ctx).SetU64(31, 0x003E79A4u);
(*ctx).SetS32(4, (*ctx).GetS32(16) + 0x90);
sub_003DB680(ctx, ram);
(*ctx).SetS32(1, 0x3F800000);
(*ctx).SetFpuBits(0, (*ctx).GetU32(1));
(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x150u, (*ctx).GetU32(0));
(*ctx).SetU64(31, 0x003E79BCu);
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x154u, (*ctx).GetFpuBits(0));
sub_003E5AC8(ctx, ram);
(*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x14u));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x190u, (*ctx).GetU32(2));
if ((*ctx).GetU64(2) != 0UL)
{
(*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x1Cu));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x198u, (*ctx).GetU32(2));
(*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x18u));
Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x194u, (*ctx).GetU32(3));
if ((*ctx).GetU64(3) != 0UL)
{
(*ctx).SetU64(31, 0x003E79E4u);
(*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
sub_003E4A18(ctx, ram);
(*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x20u));
}
else
{
(*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
(*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x20u));
}
}
else
{
(*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
(*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x20u));
}
(*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x10u));
(*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
(*ctx).SetS32(29, (*ctx).GetS32(29) + 0x30);
Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
}
} }
