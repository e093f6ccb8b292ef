/*
 * Runs a group of routines against an emulated register file (ctx) and a flat memory image (ram),
 * using r29 as the stack pointer, r4–r8 for arguments, r2 for results and r31 for the return
 * address. Several routines treat the words at offsets 40 and 44 of an object as the start and end
 * of an array of 4-byte entries. They count it, index it with a bounds check, search it for a
 * value, and walk it to pass each entry through a chain of calls. Others cap values into fields at
 * offsets 20 and 24, clear fields 20 through 32, or call through a table addressed by the object's
 * first word; each table slot holds a signed 16-bit object offset followed by a function address.
 * One routine stores a value at offset 8, or -1 when its input is negative, and another skips its
 * work when it reads -1 there. Every routine starts with RuntimeDispatcher.CheckEntry and ends by
 * passing r31 to RuntimeDispatcher.OnReturn, and routines that call others save and restore r31
 * and the registers they reuse.
 */
using Castaway.Core;
using System.Numerics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
 /// <summary>
 /// For the object in r4, visits each 4-byte entry of the array bounded by the words at offsets 40
 /// and 44. Each entry goes through sub_002515B8 and sub_00250DE0, and the outcome is looked up
 /// with sub_00254F20; when that lookup is non-zero, sub_00221E70 is called with the value held in
 /// r18 and a signed 16-bit field at offset 192 of the lookup result.
 /// </summary>
 public static void sub_002493E0(CpuContext* ctx, byte* ram)
 {
  // When the dispatcher claims this entry address, the body is skipped entirely.
  if (RuntimeDispatcher.CheckEntry(0x002493E0u, ctx, ram)) return;
  // Opens a 96-byte frame: r16–r20 are saved as 128-bit values at offsets 16–80 and the 64-bit
  // return address at offset 0, all restored at the end.
  ctx->SetS32(29, ctx->GetS32(29) + (-96));
  Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64U), ctx->GetVec(17));
  Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80U), ctx->GetVec(16));
  // Adding r0, which always reads zero, copies a register; r17 keeps the object across calls that
  // overwrite r4.
  ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
  Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48U), ctx->GetVec(18));
  ctx->SetS32(5, ctx->GetS32(17) + 40);
  Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(19));
  // r4 becomes a fixed base address; the large unsigned constant added to it in the global read
  // below wraps in 32-bit arithmetic to an address below this base.
  ctx->SetS32(4, 5308416);
  Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(20));
  // r16 is the loop index and starts at zero.
  ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
  Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
  // Entry count is (end - start) >> 2; for example start 0x1000 and end 0x100C give 3, while equal
  // start and end give 0, which skips the loop.
  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40U));
  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
  ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
  ctx->SetS32(2, ctx->GetS32(2) >> 2);
  // The test is taken before the following load, so r18 is loaded even for an empty array, and it
  // carries that global word into every iteration.
  bool branch_taken = ctx->GetS64(2) <= 0;
  ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294944388u));
  if (!branch_taken)
  {
   // r19 keeps the address of the start word so the end word at r19 + 4 can be reread after the
   // calls.
   ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
   ctx->SetS32(20, 5308416);
   ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40U));
 do
   {
    // The element address is recomputed from index * 4 on each pass rather than advanced as a
    // pointer.
    ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
    // This global word is reloaded on each pass, so a change made by the callees is seen for the
    // next entry.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944428u));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
    // r31 is set to the address following each call; the callee passes it to
    // RuntimeDispatcher.OnReturn when it finishes.
    ctx->SetU64(31, (ulong)(int)0x00249444u);
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    sub_002515B8(ctx, ram);
    ctx->SetU64(31, (ulong)(int)0x0024944Cu);
    // The result of sub_002515B8 is moved into r4 for sub_00250DE0, whose result in turn becomes
    // r5 for sub_00254F20.
    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
    sub_00250DE0(ctx, ram);
    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
    ctx->SetU64(31, (ulong)(int)0x00249458u);
    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
    sub_00254F20(ctx, ram);
    // A zero result from sub_00254F20 skips the extra call; both branches reread the end word so
    // the count below reflects the array as the callees left it.
    if (ctx->GetU64(2) == (ctx->GetU64(0)))
    {
     ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
    }
    else
    {
     // The 16-bit field is sign-extended, so values 0x8000–0xFFFF arrive as negatives.
     ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192U));
     ctx->SetU64(31, (ulong)(int)0x0024946Cu);
     ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
     sub_00221E70(ctx, ram);
     ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
    }
    // The index advances and the start word is reread as well, so entries added or removed by the
    // callees change the bound; the loop continues while index < count under a signed comparison.
    ctx->SetS32(16, ctx->GetS32(16) + 1);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40U));
    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
    ctx->SetS32(2, ctx->GetS32(2) >> 2);
    ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
    if (ctx->GetU64(2) == (ctx->GetU64(0)))
    {
     break;
    }
    // The start pointer is reloaded for the next element address.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40U));
   } while (true);
  }
  // Restores the saved registers and releases the frame before returning.
  ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
  ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
  ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
  ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
  ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
  ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
  ctx->SetS32(29, ctx->GetS32(29) + 96);
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
 /// <summary>
 /// Passes the word at offset 236 of the object in r5 to sub_001D9E90, then calls the function at
 /// offset 108 of the table addressed by the first word of the object in r4. That call gets r4
 /// shifted by the signed 16-bit offset at table offset 104 and sub_001D9E90's result as r5, and
 /// its r2 is returned unchanged.
 /// </summary>
 public static void sub_002494B0(CpuContext* ctx, byte* ram)
 {
  if (RuntimeDispatcher.CheckEntry(0x002494B0u, ctx, ram)) return;
  ctx->SetS32(29, ctx->GetS32(29) + (-32));
  Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(16));
  Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
  ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
  ctx->SetU64(31, (ulong)(int)0x002494C8u);
  ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 236U));
  sub_001D9E90(ctx, ram);
  // The table pointer is read through r16, the copy of the object that survives the call to
  // sub_001D9E90.
  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
  ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
  ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104U));
  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108U));
  ctx->SetU64(31, (ulong)(int)0x002494E0u);
  // Example: an object at 0x2000 and a table offset of -8 give r4 = 0x1FF8.
  ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
  RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
  ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
  ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
  ctx->SetS32(29, ctx->GetS32(29) + 32);
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
 /// <summary>
 /// Searches the array bounded by offsets 40 and 44 of the object in r4 for a word equal to r5,
 /// returning the address of the first match, or 0 when there is none or the array is empty.
 /// </summary>
 public static void sub_002494F0(CpuContext* ctx, byte* ram)
 {
  if (RuntimeDispatcher.CheckEntry(0x002494F0u, ctx, ram)) return;
  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44U));
  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40U));
  // Equal start and end mean an empty array, so zero is returned without reading any entry.
  bool branch_taken = ctx->GetU64(3) == (ctx->GetU64(2));
  ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
  if (!branch_taken)
  {
   ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
 do
   {
    // The pointer advances only on a mismatch, so on a match r3 still addresses the matching
    // entry, which is returned.
    if (!(ctx->GetU64(2) == (ctx->GetU64(5))))
    {
    ctx->SetS32(3, ctx->GetS32(3) + 4);
    }
    else
    {
     ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
     RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
     return;
    }
    // The scan stops once the pointer reaches the end value.
    if (ctx->GetU64(3) == (ctx->GetU64(4)))
    {
     break;
    }
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
   } while (true);
  }
  ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
 /// <summary>
 /// Same scan as sub_002494F0, but returns 1 when an entry equals r5 and 0 otherwise, so it only
 /// answers whether the value is present.
 /// </summary>
 public static void sub_00249528(CpuContext* ctx, byte* ram)
 {
  if (RuntimeDispatcher.CheckEntry(0x00249528u, ctx, ram)) return;
  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44U));
  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40U));
  bool branch_taken = ctx->GetU64(3) == (ctx->GetU64(2));
  ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
  if (!branch_taken)
  {
   ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
 do
   {
    // Here the pointer advances before the comparison, which does not matter because only a flag
    // is returned.
    ctx->SetS32(3, ctx->GetS32(3) + 4);
    if (!(ctx->GetU64(2) == (ctx->GetU64(5))))
    {
    }
    else
    {
     ctx->SetS32(2, 1);
     RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
     return;
    }
    if (ctx->GetU64(3) == (ctx->GetU64(4)))
    {
     break;
    }
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
   } while (true);
  }
  ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
 /// <summary>
 /// Returns the address of entry r5 of the array at offsets 40/44 of the object in r4, or 0 when r5
 /// is negative or not below the entry count. Example: start 0x1000 and end 0x1010 give count 4; r5
 /// = 2 yields 0x1008, while r5 = 4 or -1 yields 0.
 /// </summary>
 public static void sub_00249560(CpuContext* ctx, byte* ram)
 {
  if (RuntimeDispatcher.CheckEntry(0x00249560u, ctx, ram)) return;
  // Negative indices are rejected before the count is read.
  if (ctx->GetS64(5) >= 0)
  {
   ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40U));
   ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44U));
   ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
   ctx->SetS32(2, ctx->GetS32(2) >> 2);
   ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(2)) ? 1 : 0));
   if (!(ctx->GetU64(2) == 0))
   {
    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
   }
  }
  ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
 /// <summary>
 /// Calls sub_00261C50 with the address 4 bytes into the object in r4, then calls sub_00263318 with
 /// the original r5 as its first argument and that result as its second; sub_00263318's r2 is
 /// returned.
 /// </summary>
 public static void sub_00249598(CpuContext* ctx, byte* ram)
 {
  if (RuntimeDispatcher.CheckEntry(0x00249598u, ctx, ram)) return;
  ctx->SetS32(29, ctx->GetS32(29) + (-32));
  // The offset is applied before the frame is opened; r4 is not needed afterwards.
  ctx->SetS32(4, ctx->GetS32(4) + 4);
  Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(16));
  Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
  ctx->SetU64(31, (ulong)(int)0x002495B0u);
  // r16 holds the second argument across the first call, which may overwrite r5.
  ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
  sub_00261C50(ctx, ram);
  ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
  ctx->SetU64(31, (ulong)(int)0x002495BCu);
  ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
  sub_00263318(ctx, ram);
  ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
  ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
  ctx->SetS32(29, ctx->GetS32(29) + 32);
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
 /// <summary>
 /// Returns the number of 4-byte entries between the start word at offset 40 and the end word at
 /// offset 44, computed as an arithmetic right shift of their difference.
 /// </summary>
 public static void sub_002495D0(CpuContext* ctx, byte* ram)
 {
  if (RuntimeDispatcher.CheckEntry(0x002495D0u, ctx, ram)) return;
  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40U));
  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44U));
  ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
  ctx->SetS32(2, ctx->GetS32(2) >> 2);
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
 /// <summary>
 /// Forwards r4 as the second argument to sub_002519F0, with a global word read relative to a fixed
 /// base as the first; only r31 needs saving, so the frame is 16 bytes.
 /// </summary>
 public static void sub_002495E8(CpuContext* ctx, byte* ram)
 {
  if (RuntimeDispatcher.CheckEntry(0x002495E8u, ctx, ram)) return;
  ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
  ctx->SetS32(2, 5308416);
  ctx->SetS32(29, ctx->GetS32(29) + (-16));
  ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
  Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
  ctx->SetU64(31, (ulong)(int)0x00249604u);
  sub_002519F0(ctx, ram);
  ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
  ctx->SetS32(29, ctx->GetS32(29) + 16);
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
 /// <summary>
 /// Stores r5 into the word at offset 20 of the object in r4, capped at 999999; the comparison is
 /// signed, so negative values are stored unchanged.
 /// </summary>
 public static void sub_00249610(CpuContext* ctx, byte* ram)
 {
  if (RuntimeDispatcher.CheckEntry(0x00249610u, ctx, ram)) return;
  // 983040 | 16959 forms 999999 in r3.
  ctx->SetS32(3, 983040);
  ctx->SetU64(3, (ctx->GetU64(3) | 16959));
  // r2 is 1 only when r5 exceeds 999999: for r5 = 1500000 the cap is stored, for r5 = 42 the value
  // itself.
  ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(5)) ? 1 : 0));
  if (ctx->GetU64(2) == (ctx->GetU64(0)))
  {
   Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20U, ctx->GetU32(5));
   RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
   return;
  }
  Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20U, ctx->GetU32(3));
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
 /// <summary>
 /// Same capped store as sub_00249610, but into the word at offset 24.
 /// </summary>
 public static void sub_00249638(CpuContext* ctx, byte* ram)
 {
  if (RuntimeDispatcher.CheckEntry(0x00249638u, ctx, ram)) return;
  ctx->SetS32(3, 983040);
  ctx->SetU64(3, (ctx->GetU64(3) | 16959));
  ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(5)) ? 1 : 0));
  if (ctx->GetU64(2) == (ctx->GetU64(0)))
  {
   Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24U, ctx->GetU32(5));
   RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
   return;
  }
  Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24U, ctx->GetU32(3));
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
 /// <summary>
 /// Same forwarding as sub_002495E8, but the callee is sub_00251A28.
 /// </summary>
 public static void sub_00249660(CpuContext* ctx, byte* ram)
 {
  if (RuntimeDispatcher.CheckEntry(0x00249660u, ctx, ram)) return;
  ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
  ctx->SetS32(2, 5308416);
  ctx->SetS32(29, ctx->GetS32(29) + (-16));
  ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
  Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
  ctx->SetU64(31, (ulong)(int)0x0024967Cu);
  sub_00251A28(ctx, ram);
  ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
  ctx->SetS32(29, ctx->GetS32(29) + 16);
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
 /// <summary>
 /// Records r6 at offset 8 of the object in r4. When r6 is negative it stores -1, calls
 /// sub_0025EC88 on the object address plus 4 with 0 and -1, and returns 0. Otherwise it calls the
 /// table function at offsets 80/84 with the sign-extended low half of r6, then passes that result,
 /// the original r4 and r5, and the address of a zeroed stack word to sub_001EED20, whose result is
 /// returned.
 /// </summary>
 public static void sub_00249688(CpuContext* ctx, byte* ram)
 {
  if (RuntimeDispatcher.CheckEntry(0x00249688u, ctx, ram)) return;
  ctx->SetS32(29, ctx->GetS32(29) + (-64));
  Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48U), ctx->GetVec(16));
  Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(17));
  ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
  // The return address goes at frame offset 16 because the word at offset 0 is a local whose
  // address is passed to sub_001EED20.
  Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetU64(31));
  // r6 is tested before r17 is set; r17 keeps r5 for the later call.
  bool branch_taken = ctx->GetS64(6) >= 0;
  ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
  if (!branch_taken)
  {
   ctx->SetS32(2, -1);
   // -65536 | 65535 sets every bit, so r6 reaches sub_0025EC88 as -1.
   ctx->SetS32(6, -65536);
   Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(2));
   ctx->SetS32(4, ctx->GetS32(16) + 4);
   ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
   ctx->SetU64(31, (ulong)(int)0x002496C0u);
   ctx->SetU64(6, (ctx->GetU64(6) | 65535));
   sub_0025EC88(ctx, ram);
   // The negative path returns 0 whatever sub_0025EC88 returned.
   ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
  }
  else
  {
   Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(6));
   // Shifting left and then arithmetically right by 16 keeps the low 16 bits sign-extended: r6 =
   // 0x18000 gives r5 = -32768.
   ctx->SetS32(5, (int)(ctx->GetU32(6) << 16));
   ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
   ctx->SetS32(5, ctx->GetS32(5) >> 16);
   // The local word is zero when its address reaches sub_001EED20.
   Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)0);
   ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80U));
   ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84U));
   ctx->SetU64(31, (ulong)(int)0x002496ECu);
   ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
   RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
   ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
   ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
   // The table function's result becomes the third argument.
   ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
   ctx->SetU64(31, (ulong)(int)0x00249700u);
   ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
   sub_001EED20(ctx, ram);
  }
  ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
  ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
  ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
  ctx->SetS32(29, ctx->GetS32(29) + 64);
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
 /// <summary>
 /// Calls the table function at offsets 192/196 of the object's table with r5 = 0, then clears the
 /// words at offsets 20, 24, 28 and 32; the indirect call's r2 is returned.
 /// </summary>
 public static void sub_00249718(CpuContext* ctx, byte* ram)
 {
  if (RuntimeDispatcher.CheckEntry(0x00249718u, ctx, ram)) return;
  ctx->SetS32(29, ctx->GetS32(29) + (-32));
  ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
  Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(16));
  Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
  ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
  ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192U));
  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196U));
  ctx->SetU64(31, (ulong)(int)0x00249740u);
  ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
  RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
  // Clearing comes after the call, so the called function still sees the previous values of these
  // fields, including the capped fields at 20 and 24.
  Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32U), (uint)0);
  Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20U), (uint)0);
  Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24U), (uint)0);
  Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28U), (uint)0);
  ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
  ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
  ctx->SetS32(29, ctx->GetS32(29) + 32);
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
 /// <summary>
 /// Reads the word at offset 8 of the object in r4 and returns 0 when it is -1, the value
 /// sub_00249688 stores for a negative input. Otherwise it calls the table function at offsets
 /// 80/84 with the low half of that word. It then calls sub_00258030 with the object, the original
 /// r5, a constant, that result and the original r6, and returns 1 exactly when sub_00258030
 /// returns 0.
 /// </summary>
 public static void sub_00249760(CpuContext* ctx, byte* ram)
 {
  if (RuntimeDispatcher.CheckEntry(0x00249760u, ctx, ram)) return;
  ctx->SetS32(29, ctx->GetS32(29) + (-64));
  ctx->SetS32(2, -1);
  Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48U), ctx->GetVec(16));
  Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(17));
  ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
  Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(18));
  ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
  Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
  // Both sides were set through 32-bit sign extension, so a stored -1 compares equal to r2.
  bool branch_taken = ctx->GetU64(3) == (ctx->GetU64(2));
  ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
  if (!branch_taken)
  {
   ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
   // A 16-bit read at offset 8 yields the low half of the stored word on the little-endian layout,
   // matching the sign-extended value sub_00249688 passes to the same table slot.
   ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8U));
   ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80U));
   ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84U));
   ctx->SetU64(31, (ulong)(int)0x002497A4u);
   ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
   RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
   ctx->SetU64(31, (ulong)(int)0x002497C0u);
   // The upper and lower halves of a 32-bit constant are combined into r6 before the call.
   ctx->SetS32(6, 1178664960);
   ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
   ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
   ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
   ctx->SetU64(8, (ctx->GetU64(18) + ctx->GetU64(0)));
   ctx->SetU64(6, (ctx->GetU64(6) | 19785));
   sub_00258030(ctx, ram);
   // Unsigned r2 < 1 holds only for 0, so a zero result maps to 1 and any other result to 0.
   ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0));
  }
  else
  {
   ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
  }
  ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
  ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
  ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
  ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
  ctx->SetS32(29, ctx->GetS32(29) + 64);
  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
 }
}
