/*
 * Manages a fixed pool of 20-byte doubly linked nodes owned by a container record. In the
 * container, +0 heads the in-use list, +4 is its tail, +8 heads the free list, and +12 is set to
 * 0x4C5680; each node holds prev at +0, next at +4, a key at +8, a value at +12 and a table
 * address at +16. sub_0027B500 must run first. It zeroes the container's three list words, then
 * calls sub_003C03B0 with 20 two hundred times (its counter starts at 199 and the loop stops once
 * it drops below zero), chaining each returned node after the previous one on the free list with
 * +16 set to 0x4C5728 and the other words zeroed, and returns the container in register 2.
 * sub_0027B660 moves the free head to the in-use tail, sub_0027B730 and sub_0027B820 push matching
 * nodes back on the free head, and sub_0027B5B0 walks both lists to make one call per node through
 * its table.
 */
using Castaway.Core;using System.Runtime.CompilerServices;using System.Runtime.Intrinsics;using static Castaway.Core.Ps2Memory;namespace Castaway.Generated{public static unsafe partial class RecompiledFunctions{public static void sub_0027B500(CpuContext* ctx,byte* ram){if(RuntimeDispatcher.CheckEntry(0x27B500,ctx,ram)) return;ctx->SetS32(29,ctx->GetS32(29)+-80);ctx->SetS32(2,0x4C0000);Write128(ctx,ram,ctx->GetU32(29)+64U,ctx->GetVec(16));ctx->SetS32(2,ctx->GetS32(2)+0x5680);Write128(ctx,ram,ctx->GetU32(29)+48U,ctx->GetVec(17));ctx->SetU64(16,ctx->GetU64(4)+ctx->GetU64(0));Write128(ctx,ram,ctx->GetU32(29)+32U,ctx->GetVec(18));ctx->SetS32(3,0x4C0000);Write128(ctx,ram,ctx->GetU32(29)+16U,ctx->GetVec(19));ctx->SetU64(17,ctx->GetU64(0)+ctx->GetU64(0));Write64(ctx,ram,ctx->GetU32(29),ctx->GetU64(31));ctx->SetS32(19,ctx->GetS32(3)+0x5728);Write32(ctx,ram,ctx->GetU32(16)+12U,ctx->GetU32(2));ctx->SetS32(18,0xC7);Write32(ctx,ram,ctx->GetU32(16),ctx->GetU32(0));Write32(ctx,ram,ctx->GetU32(16)+4U,ctx->GetU32(0));Write32(ctx,ram,ctx->GetU32(16)+8U,ctx->GetU32(0));for(;;){ctx->SetU64(31,0x27B550);ctx->SetS32(4,20);sub_003C03B0(ctx,ram);ctx->SetU64(3,ctx->GetU64(2)+ctx->GetU64(0));ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(16)+8U));Write32(ctx,ram,ctx->GetU32(3)+16U,ctx->GetU32(19));Write32(ctx,ram,ctx->GetU32(3),ctx->GetU32(0));Write32(ctx,ram,ctx->GetU32(3)+4U,ctx->GetU32(0));Write32(ctx,ram,ctx->GetU32(3)+8U,ctx->GetU32(0));if(ctx->GetU64(2)==ctx->GetU64(0)){Write32(ctx,ram,ctx->GetU32(3)+12U,ctx->GetU32(0));Write32(ctx,ram,ctx->GetU32(16)+8U,ctx->GetU32(3));}else{Write32(ctx,ram,ctx->GetU32(3)+12U,ctx->GetU32(0));Write32(ctx,ram,ctx->GetU32(17)+4U,ctx->GetU32(3));Write32(ctx,ram,ctx->GetU32(3),ctx->GetU32(17));}ctx->SetS32(18,ctx->GetS32(18)+-1);if(ctx->GetS64(18)<0)break;ctx->SetU64(17,ctx->GetU64(3)+ctx->GetU64(0));}ctx->SetU64(2,ctx->GetU64(16)+ctx->GetU64(0));ctx->SetVec(17,Read128(ctx,ram,ctx->GetU32(29)+48U));ctx->SetVec(16,Read128(ctx,ram,ctx->GetU32(29)+64U));ctx->SetVec(18,Read128(ctx,ram,ctx->GetU32(29)+32U));ctx->SetVec(19,Read128(ctx,ram,ctx->GetU32(29)+16U));ctx->SetU64(31,Read64(ctx,ram,ctx->GetU32(29)));ctx->SetS32(29,ctx->GetS32(29)+80);RuntimeDispatcher.OnReturn(ctx,ctx->GetU32(31));return;}
/// <summary>
/// Walks every node, in-use first. When the in-use list is non-empty, its tail is linked to the
/// free head and the free head back to the tail, so one walk from the in-use head reaches all
/// nodes. Each node's next pointer is read before the call, because the callee receives the node.
/// The call target is the word at +12 of the table at node+16, with register 4 set to the node plus
/// the signed 16-bit offset at table+8 and register 5 set to 3. sub_003C0480 is then called with
/// the container only when bit 0 of the entry register 5 was set.
/// </summary>
public static void sub_0027B5B0(CpuContext* ctx,byte* ram){if(RuntimeDispatcher.CheckEntry(0x27B5B0,ctx,ram)) return;ctx->SetS32(29,ctx->GetS32(29)+-64);ctx->SetS32(2,0x4C0000);Write128(ctx,ram,ctx->GetU32(29)+48U,ctx->GetVec(16));ctx->SetS32(2,ctx->GetS32(2)+0x5680);Write128(ctx,ram,ctx->GetU32(29)+32U,ctx->GetVec(17));ctx->SetU64(16,ctx->GetU64(4)+ctx->GetU64(0));Write128(ctx,ram,ctx->GetU32(29)+16U,ctx->GetVec(18));Write64(ctx,ram,ctx->GetU32(29),ctx->GetU64(31));Write32(ctx,ram,ctx->GetU32(16)+12U,ctx->GetU32(2));ctx->SetS32(3,(int)Read32(ctx,ram,ctx->GetU32(16)));bool listEmpty=ctx->GetU64(3)==ctx->GetU64(0);ctx->SetS32(6,(int)Read32(ctx,ram,ctx->GetU32(16)+8U));if(!listEmpty){ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(16)+4U));Write32(ctx,ram,ctx->GetU32(2)+4U,ctx->GetU32(6));ctx->SetS32(3,(int)Read32(ctx,ram,ctx->GetU32(16)+8U));ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(16)+4U));Write32(ctx,ram,ctx->GetU32(3),ctx->GetU32(2));ctx->SetS32(6,(int)Read32(ctx,ram,ctx->GetU32(16)));}ctx->SetU64(18,ctx->GetU64(5)&1);for(;;){bool isNull=ctx->GetU64(6)==ctx->GetU64(0);ctx->SetS32(17,(int)Read32(ctx,ram,ctx->GetU32(6)+4U));if(!isNull){ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(6)+16U));ctx->SetS32(5,3);ctx->SetS32(4,(short)Read16(ctx,ram,ctx->GetU32(2)+8U));ctx->SetS32(3,(int)Read32(ctx,ram,ctx->GetU32(2)+12U));uint func=ctx->GetU32(3);ctx->SetU64(31,0x27B620);ctx->SetS32(4,ctx->GetS32(6)+ctx->GetS32(4));RuntimeDispatcher.CallIndirect(func,ctx,ram);}ctx->SetU64(6,ctx->GetU64(17)+ctx->GetU64(0));if(ctx->GetU64(6)==ctx->GetU64(0))break;}if(ctx->GetU64(18)!=0){ctx->SetU64(31,0x27B63C);ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));sub_003C0480(ctx,ram);ctx->SetVec(16,Read128(ctx,ram,ctx->GetU32(29)+48U));}
else{ctx->SetVec(16,Read128(ctx,ram,ctx->GetU32(29)+48U));}ctx->SetVec(17,Read128(ctx,ram,ctx->GetU32(29)+32U));ctx->SetVec(18,Read128(ctx,ram,ctx->GetU32(29)+16U));ctx->SetU64(31,Read64(ctx,ram,ctx->GetU32(29)));ctx->SetS32(29,ctx->GetS32(29)+64);RuntimeDispatcher.OnReturn(ctx,ctx->GetU32(31));return;}
/// <summary>
/// Stores register 5 at register 7 plus 8, then runs sub_0027B660 with every register as it stands,
/// so that same register 5 value is also the key inserted.
/// </summary>
public static void sub_0027B658(CpuContext* ctx,byte* ram){if(RuntimeDispatcher.CheckEntry(0x27B658,ctx,ram)) return;Write32(ctx,ram,ctx->GetU32(7)+8U,ctx->GetU32(5));sub_0027B660(ctx,ram);return;}
/// <summary>
/// Inserts register 5 as a key, with register 6 as its value, into the container in register 4, and
/// returns 0 at once when the free list is empty. Otherwise it scans the in-use list, calling
/// sub_0047C808 with each node's key and the new key. A zero result means the key is already
/// present, and the method returns 0 with nothing changed. When nothing matches, register 4 is
/// reloaded with the free head, which is popped: the container's +8 takes that node's next, and the
/// new free head's prev is cleared.
/// </summary>
public static void sub_0027B660(CpuContext* ctx,byte* ram){if(RuntimeDispatcher.CheckEntry(0x27B660,ctx,ram)) return;ctx->SetS32(29,ctx->GetS32(29)+-80);Write128(ctx,ram,ctx->GetU32(29)+48U,ctx->GetVec(17));Write128(ctx,ram,ctx->GetU32(29)+32U,ctx->GetVec(18));ctx->SetU64(17,ctx->GetU64(4)+ctx->GetU64(0));Write128(ctx,ram,ctx->GetU32(29)+16U,ctx->GetVec(19));ctx->SetU64(18,ctx->GetU64(5)+ctx->GetU64(0));Write128(ctx,ram,ctx->GetU32(29)+64U,ctx->GetVec(16));Write64(ctx,ram,ctx->GetU32(29),ctx->GetU64(31));ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(17)+8U));bool noFree=ctx->GetU64(2)==ctx->GetU64(0);ctx->SetU64(19,ctx->GetU64(6)+ctx->GetU64(0));if(!noFree){ctx->SetS32(16,(int)Read32(ctx,ram,ctx->GetU32(17)));bool exists=false;if(ctx->GetU64(16)==ctx->GetU64(0)){ctx->SetS32(4,(int)Read32(ctx,ram,ctx->GetU32(17)+8U));}
else{ctx->SetS32(4,(int)Read32(ctx,ram,ctx->GetU32(16)+8U));for(;;){ctx->SetU64(31,0x27B6A8);ctx->SetU64(5,ctx->GetU64(18)+ctx->GetU64(0));sub_0047C808(ctx,ram);bool same=ctx->GetU64(2)==ctx->GetU64(0);ctx->SetU64(2,ctx->GetU64(0)+ctx->GetU64(0));if(same){exists=true;break;}ctx->SetS32(16,(int)Read32(ctx,ram,ctx->GetU32(16)+4U));if(ctx->GetU64(16)==ctx->GetU64(0))break;ctx->SetS32(4,(int)Read32(ctx,ram,ctx->GetU32(16)+8U));}if(!exists)ctx->SetS32(4,(int)Read32(ctx,ram,ctx->GetU32(17)+8U));}if(!exists){ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(4)+4U));bool lastFree=ctx->GetU64(2)==ctx->GetU64(0);Write32(ctx,ram,ctx->GetU32(17)+8U,ctx->GetU32(2));if(!lastFree)
Write32(ctx,ram,ctx->GetU32(2),ctx->GetU32(0));
// The popped node is appended at the in-use tail. On an empty list it becomes the head with no
// prev; otherwise the old tail's next points to it and its prev points to the old tail. It then
// becomes the tail with next cleared, the key and value are stored, and 1 is returned. For
// example, in-use A,B plus new node N gives A,B,N with tail N.
ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(17)));if(ctx->GetU64(2)!=ctx->GetU64(0)){ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(17)+4U));Write32(ctx,ram,ctx->GetU32(2)+4U,ctx->GetU32(4));ctx->SetS32(3,(int)Read32(ctx,ram,ctx->GetU32(17)+4U));Write32(ctx,ram,ctx->GetU32(4),ctx->GetU32(3));}
else{Write32(ctx,ram,ctx->GetU32(17),ctx->GetU32(4));Write32(ctx,ram,ctx->GetU32(4),ctx->GetU32(0));}Write32(ctx,ram,ctx->GetU32(17)+4U,ctx->GetU32(4));Write32(ctx,ram,ctx->GetU32(4)+4U,ctx->GetU32(0));Write32(ctx,ram,ctx->GetU32(4)+12U,ctx->GetU32(19));ctx->SetS32(2,1);Write32(ctx,ram,ctx->GetU32(4)+8U,ctx->GetU32(18));}}
else{ctx->SetU64(2,ctx->GetU64(0)+ctx->GetU64(0));}ctx->SetVec(16,Read128(ctx,ram,ctx->GetU32(29)+64U));ctx->SetVec(17,Read128(ctx,ram,ctx->GetU32(29)+48U));ctx->SetVec(18,Read128(ctx,ram,ctx->GetU32(29)+32U));ctx->SetVec(19,Read128(ctx,ram,ctx->GetU32(29)+16U));ctx->SetU64(31,Read64(ctx,ram,ctx->GetU32(29)));ctx->SetS32(29,ctx->GetS32(29)+80);RuntimeDispatcher.OnReturn(ctx,ctx->GetU32(31));return;}
/// <summary>
/// Removes the first in-use node whose key matches register 5. Address equality is checked first,
/// and sub_0047C808 is called only when the addresses differ, with a zero result counting as a
/// match. The node's neighbours are linked to each other, and the container's head or tail moves to
/// next or prev when the node held that end. The node is then pushed on the front of the free list,
/// its key and value are zeroed, and 1 is returned; with no match or an empty list the result is 0.
/// </summary>
public static void sub_0027B730(CpuContext* ctx,byte* ram){if(RuntimeDispatcher.CheckEntry(0x27B730,ctx,ram)) return;ctx->SetS32(29,ctx->GetS32(29)+-64);Write128(ctx,ram,ctx->GetU32(29)+32U,ctx->GetVec(17));Write128(ctx,ram,ctx->GetU32(29)+16U,ctx->GetVec(18));ctx->SetU64(17,ctx->GetU64(4)+ctx->GetU64(0));Write64(ctx,ram,ctx->GetU32(29),ctx->GetU64(31));Write128(ctx,ram,ctx->GetU32(29)+48U,ctx->GetVec(16));ctx->SetS32(16,(int)Read32(ctx,ram,ctx->GetU32(17)));bool listEmpty=ctx->GetU64(16)==ctx->GetU64(0);ctx->SetU64(18,ctx->GetU64(5)+ctx->GetU64(0));bool removed=false;if(!listEmpty){ctx->SetS32(4,(int)Read32(ctx,ram,ctx->GetU32(16)+8U));for(;;){bool match=ctx->GetU64(4)==ctx->GetU64(18);if(!match){ctx->SetU64(31,0x27B768);ctx->SetU64(5,ctx->GetU64(18)+ctx->GetU64(0));sub_0047C808(ctx,ram);match=ctx->GetU64(2)==ctx->GetU64(0);}if(!match){ctx->SetS32(16,(int)Read32(ctx,ram,ctx->GetU32(16)+4U));if(ctx->GetU64(16)==ctx->GetU64(0))break;ctx->SetS32(4,(int)Read32(ctx,ram,ctx->GetU32(16)+8U));continue;}ctx->SetS32(3,(int)Read32(ctx,ram,ctx->GetU32(16)));if(ctx->GetU64(3)==ctx->GetU64(0))
{ctx->SetS32(3,(int)Read32(ctx,ram,ctx->GetU32(16)+4U));}
else
{ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(16)+4U));Write32(ctx,ram,ctx->GetU32(3)+4U,ctx->GetU32(2));ctx->SetS32(3,(int)Read32(ctx,ram,ctx->GetU32(16)+4U));}if(ctx->GetU64(3)==ctx->GetU64(0))
{ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(17)));}
else
{ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(16)));Write32(ctx,ram,ctx->GetU32(3),ctx->GetU32(2));ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(17)));}if(!(ctx->GetU64(2)!=ctx->GetU64(16)))
{ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(16)+4U));Write32(ctx,ram,ctx->GetU32(17),ctx->GetU32(2));ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(17)+4U));}
else
{ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(17)+4U));}if(!(ctx->GetU64(2)!=ctx->GetU64(16)))
{ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(16)));Write32(ctx,ram,ctx->GetU32(17)+4U,ctx->GetU32(2));Write32(ctx,ram,ctx->GetU32(16),ctx->GetU32(0));}
else
{Write32(ctx,ram,ctx->GetU32(16),ctx->GetU32(0));}Write32(ctx,ram,ctx->GetU32(16)+4U,ctx->GetU32(0));ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(17)+8U));if(ctx->GetU64(2)!=ctx->GetU64(0))
{Write32(ctx,ram,ctx->GetU32(16)+4U,ctx->GetU32(2));ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(17)+8U));Write32(ctx,ram,ctx->GetU32(2),ctx->GetU32(16));Write32(ctx,ram,ctx->GetU32(17)+8U,ctx->GetU32(16));}
else
{Write32(ctx,ram,ctx->GetU32(17)+8U,ctx->GetU32(16));}ctx->SetS32(4,(int)Read32(ctx,ram,ctx->GetU32(17)+8U));ctx->SetS32(2,1);Write32(ctx,ram,ctx->GetU32(4)+8U,ctx->GetU32(0));ctx->SetS32(3,(int)Read32(ctx,ram,ctx->GetU32(17)+8U));Write32(ctx,ram,ctx->GetU32(3)+12U,ctx->GetU32(0));removed=true;break;}}if(!removed)ctx->SetU64(2,ctx->GetU64(0)+ctx->GetU64(0));ctx->SetVec(16,Read128(ctx,ram,ctx->GetU32(29)+48U));ctx->SetVec(17,Read128(ctx,ram,ctx->GetU32(29)+32U));ctx->SetVec(18,Read128(ctx,ram,ctx->GetU32(29)+16U));ctx->SetU64(31,Read64(ctx,ram,ctx->GetU32(29)));ctx->SetS32(29,ctx->GetS32(29)+64);RuntimeDispatcher.OnReturn(ctx,ctx->GetU32(31));return;}
/// <summary>
/// Removes every in-use node whose value word at +12 equals register 5, using plain equality and no
/// call, so no stack frame is built. The next pointer is saved in register 7 before unlinking,
/// since unlinking clears the node's links, and the scan resumes from it. Register 6 starts at 0
/// and is set to 1 after each removal, so the result is 1 if any node moved.
/// </summary>
public static void sub_0027B820(CpuContext* ctx,byte* ram){if(RuntimeDispatcher.CheckEntry(0x27B820,ctx,ram)) return;ctx->SetS32(3,(int)Read32(ctx,ram,ctx->GetU32(4)));bool listEmpty=ctx->GetU64(3)==ctx->GetU64(0);ctx->SetU64(6,ctx->GetU64(0)+ctx->GetU64(0));if(!listEmpty){ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(3)+12U));for(;;){bool match=ctx->GetU64(2)==ctx->GetU64(5);ctx->SetS32(7,(int)Read32(ctx,ram,ctx->GetU32(3)+4U));if(match)
{ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(3)));if(ctx->GetU64(2)!=ctx->GetU64(0))
Write32(ctx,ram,ctx->GetU32(2)+4U,ctx->GetU32(7));
// Register 6 briefly holds next here. The unlink and the free-list push that follow match
// sub_0027B730, with prev's next link already set just above. For example, in-use A,B,C and free F
// with B matching leave in-use A,C and free B,F, with B's key and value zeroed.
ctx->SetS32(6,(int)Read32(ctx,ram,ctx->GetU32(3)+4U));if(ctx->GetU64(6)==ctx->GetU64(0))
{ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(4)));}
else
{ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(3)));Write32(ctx,ram,ctx->GetU32(6),ctx->GetU32(2));ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(4)));}if(ctx->GetU64(2)!=ctx->GetU64(3))
{ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(4)+4U));}
else
{ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(3)+4U));Write32(ctx,ram,ctx->GetU32(4),ctx->GetU32(2));ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(4)+4U));}if(ctx->GetU64(2)!=ctx->GetU64(3))
Write32(ctx,ram,ctx->GetU32(3),ctx->GetU32(0));
else
{ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(3)));Write32(ctx,ram,ctx->GetU32(4)+4U,ctx->GetU32(2));Write32(ctx,ram,ctx->GetU32(3),ctx->GetU32(0));}Write32(ctx,ram,ctx->GetU32(3)+4U,ctx->GetU32(0));ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(4)+8U));if(ctx->GetU64(2)==ctx->GetU64(0))
Write32(ctx,ram,ctx->GetU32(4)+8U,ctx->GetU32(3));
else
{Write32(ctx,ram,ctx->GetU32(3)+4U,ctx->GetU32(2));ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(4)+8U));Write32(ctx,ram,ctx->GetU32(2),ctx->GetU32(3));Write32(ctx,ram,ctx->GetU32(4)+8U,ctx->GetU32(3));}ctx->SetS32(3,(int)Read32(ctx,ram,ctx->GetU32(4)+8U));ctx->SetS32(6,1);Write32(ctx,ram,ctx->GetU32(3)+8U,ctx->GetU32(0));ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(4)+8U));Write32(ctx,ram,ctx->GetU32(2)+12U,ctx->GetU32(0));}ctx->SetU64(3,ctx->GetU64(7)+ctx->GetU64(0));if(ctx->GetU64(3)==ctx->GetU64(0))break;ctx->SetS32(2,(int)Read32(ctx,ram,ctx->GetU32(3)+12U));}}ctx->SetU64(2,ctx->GetU64(6)+ctx->GetU64(0));RuntimeDispatcher.OnReturn(ctx,ctx->GetU32(31));return;}
/// <summary>
/// Raises register 29 by 96, giving back a 96-byte stack frame, then continues in sub_0027B8D8 with
/// the other registers unchanged.
/// </summary>
public static void sub_0027B8D0(CpuContext* ctx,byte* ram){if(RuntimeDispatcher.CheckEntry(0x27B8D0,ctx,ram)) return;ctx->SetS32(29,ctx->GetS32(29)+96);sub_0027B8D8(ctx,ram);return;}}}
