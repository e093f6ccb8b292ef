/*
 * Implements a group of entry points that run against an emulated MIPS register file in ctx and
 * guest memory in ram, with r29 as the stack pointer, r31 as the return address, r4–r7 as
 * arguments and r2 as the result. Each entry first returns at once if RuntimeDispatcher.CheckEntry
 * reports true; otherwise it runs its body and ends by handing the low 32 bits of r31 to
 * RuntimeDispatcher.OnReturn. Most entries take an object pointer in r4. One set passes the word
 * at offset 4 on to another routine, and another set returns the word at offset 8 directly.
 * sub_00258468 calls through a table reached from that word, sub_002582C0 builds a small block on
 * the guest stack for two calls, and sub_00258528 releases and rebuilds two count-sized arrays at
 * offsets 16 and 20. Entries that make calls spill r31, plus any of r16–r20 they use, to the guest
 * stack and reload them before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Auto-generated MIPS→C# recompiled functions.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Calls sub_001DF280 and then sub_001DF498, and returns the first call's r2. Before the
        /// first call it fills a 12-byte block at sp+0: word 0 is 4980736 − 12664 = 4968072, word 4
        /// is the incoming r4 and word 8 is the incoming r6. sub_001DF280 gets r4 = sp+16 (scratch
        /// space below the saved r31 at sp+32), r5 = the block, r6 = the incoming r5, and r7 = the
        /// incoming r7 sign-extended from its low 16 bits (0x0001FFFF becomes −1). sub_001DF498
        /// gets r4 = the block and r5 = 2.
        /// </summary>
        public static unsafe void sub_002582C0(CpuContext* ctx, byte* ram)
        {
        // 2458304 is 0x002582C0, this entry's own address, and every entry below passes its own
        // address the same way. When CheckEntry returns true the method returns immediately,
        // skipping both the body and OnReturn.
        if (RuntimeDispatcher.CheckEntry(2458304, ctx, ram)) return;
            // 0x002582C0
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // 0x002582C4
            ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
            // 0x002582C8
            ctx->SetS32(2, 4980736);
            // 0x002582CC
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            // 0x002582D0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
            // 0x002582D8
            ctx->SetS32(2, ctx->GetS32(2) + -12664);
            // 0x002582DC
            ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
            // 0x002582E0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            // 0x002582E4
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            // 0x002582F0
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            // 0x002582F4
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // 0x002582F8
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            // 0x002582FC
            ctx->SetS32(7, ctx->GetS32(7) >> 16);
            // 0x00258300
            ctx->SetU64(31, 2458364);
            // 0x00258304
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
            // 0x00258308
            sub_001DF280(ctx, ram);
            // 0x00258314
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x00258318
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 0x0025831C
            ctx->SetU64(31, 2458380);
            // 0x00258320
            ctx->SetS32(5, 2);
            // 0x00258324
            sub_001DF498(ctx, ram);
            // 0x00258330
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // 0x00258334
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            // 0x00258338
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            // 0x0025833C
            ctx->SetS32(29, ctx->GetS32(29) + 64);
        // By this point r16 and r31 have been reloaded from sp+48 and sp+32, and r29 is back to
        // its entry value. r2 was copied back from r16, where it was parked across sub_001DF498,
        // so that second call's own result is discarded.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Saves r31 in a 16-byte frame and calls sub_001DF498 with r4–r7 exactly as received, so r2 on
/// return is whatever that callee left.
/// </summary>
public static unsafe void sub_00258320(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458400, ctx, ram)) return;
            // 0x00258320
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x00258324
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x0025832C
            ctx->SetU64(31, 2458416);
            // 0x00258330
            sub_001DF498(ctx, ram);
            // 0x0025833C
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // 0x00258340
            ctx->SetS32(29, ctx->GetS32(29) + 16);
        // r31 is reloaded from sp+0 before OnReturn because the call above replaced it with this
        // entry's own return point.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Replaces r4 with the 32-bit word at offset 4 of the object r4 points to, keeps r5–r7, and calls
/// sub_002208F0. r2 is left exactly as that callee returns it.
/// </summary>
public static unsafe void sub_00258340(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458432, ctx, ram)) return;
            // 0x00258340
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x00258344
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x0025834C
            ctx->SetU64(31, 2458448);
            // 0x00258350
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // 0x00258354
            sub_002208F0(ctx, ram);
            // 0x00258360
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // 0x00258364
            ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Leaf accessor with no stack frame: returns in r2 the 32-bit word at offset 8 of the object in
/// r4. It reads through r4 as given, so r4 must hold a readable guest address.
/// </summary>
public static unsafe void sub_00258360(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458464, ctx, ram)) return;
            // 0x00258360
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // 0x00258368
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Same forwarding shape as sub_00258340, passing the word at r4+4 on to sub_0021AF28 as its r4.
/// </summary>
public static unsafe void sub_00258368(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458472, ctx, ram)) return;
            // 0x00258368
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x0025836C
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x00258378
            ctx->SetU64(31, 2458488);
            // 0x0025837C
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // 0x00258380
            sub_0021AF28(ctx, ram);
            // 0x0025838C
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // 0x00258390
            ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Returns the word at r4+8 in r2, as sub_00258360 does.
/// </summary>
public static unsafe void sub_00258388(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458504, ctx, ram)) return;
            // 0x00258388
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // 0x00258390
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Dereferences twice before forwarding: r2 gets the word at r4+4, then r4 gets the word r2 points
/// to, and sub_00257C68 is called with that. r2 serves only as a temporary here, so the callee's r2
/// is what the caller sees.
/// </summary>
public static unsafe void sub_002583A0(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458528, ctx, ram)) return;
            // 0x002583A0
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x002583A4
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x002583AC
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // 0x002583B4
            ctx->SetU64(31, 2458548);
            // 0x002583B8
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // 0x002583BC
            sub_00257C68(ctx, ram);
            // 0x002583C8
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // 0x002583CC
            ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Returns the word at r4+8 in r2, as sub_00258360 does.
/// </summary>
public static unsafe void sub_002583C0(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458560, ctx, ram)) return;
            // 0x002583C0
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // 0x002583C8
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Passes the word at r4+4 to sub_00204408 as its r4, leaving r5–r7 untouched.
/// </summary>
public static unsafe void sub_002583C8(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458568, ctx, ram)) return;
            // 0x002583C8
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x002583CC
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x002583D8
            ctx->SetU64(31, 2458584);
            // 0x002583DC
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // 0x002583E0
            sub_00204408(ctx, ram);
            // 0x002583EC
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // 0x002583F0
            ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Returns the word at r4+8 in r2.
/// </summary>
public static unsafe void sub_002583E8(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458600, ctx, ram)) return;
            // 0x002583E8
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // 0x002583F0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Passes the word at r4+4 to sub_0024C540 as its r4.
/// </summary>
public static unsafe void sub_002583F0(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458608, ctx, ram)) return;
            // 0x002583F0
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x002583F4
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x002583FC
            ctx->SetU64(31, 2458624);
            // 0x00258400
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // 0x00258404
            sub_0024C540(ctx, ram);
            // 0x00258410
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // 0x00258414
            ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Returns the word at r4+8 in r2.
/// </summary>
public static unsafe void sub_00258410(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458640, ctx, ram)) return;
            // 0x00258410
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // 0x00258418
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Passes the word at r4+4 to sub_0024C2B8 as its r4.
/// </summary>
public static unsafe void sub_00258418(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458648, ctx, ram)) return;
            // 0x00258418
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x0025841C
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x00258424
            ctx->SetU64(31, 2458664);
            // 0x00258428
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // 0x0025842C
            sub_0024C2B8(ctx, ram);
            // 0x00258438
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // 0x0025843C
            ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Returns the word at r4+8 in r2.
/// </summary>
public static unsafe void sub_00258438(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458680, ctx, ram)) return;
            // 0x00258438
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // 0x00258440
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Passes the word at r4+4 to sub_001BEBE8 as its r4.
/// </summary>
public static unsafe void sub_00258440(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458688, ctx, ram)) return;
            // 0x00258440
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x00258444
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x0025844C
            ctx->SetU64(31, 2458704);
            // 0x00258450
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // 0x00258454
            sub_001BEBE8(ctx, ram);
            // 0x00258460
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // 0x00258464
            ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Returns the word at r4+8 in r2.
/// </summary>
public static unsafe void sub_00258460(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458720, ctx, ram)) return;
            // 0x00258460
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // 0x00258468
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Calls through a table. r7 gets the word at r4+4 (the inner object), r2 gets the word at r7 (the
/// table address), and r4 becomes r7 plus the signed 16-bit value at table+136. The call target is
/// the word at table+140, captured before r4 is overwritten. Example: a halfword of 0xFFF8
/// sign-extends to −8, so the target receives r4 = r7 − 8. r5 and r6 pass through, and r7 now holds
/// the inner object.
/// </summary>
public static unsafe void sub_00258468(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458728, ctx, ram)) return;
            // 0x00258468
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x0025846C
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x00258474
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // 0x0025847C
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            // 0x0025848C
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136));
            // 0x00258490
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140));
            // 0x00258484
            uint callTarget258484 = ctx->GetU32(3);
            // 0x0025848C
            ctx->SetU64(31, 2458760);
            // 0x00258488
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            // 0x00258494
            RuntimeDispatcher.CallIndirect(callTarget258484, ctx, ram);
            // Runs after the indirect target returns: r31 is reloaded from sp+0 and the 16-byte
            // frame is popped.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
        // r2 carries whatever the indirect target returned.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Returns the word at r4+8 in r2.
/// </summary>
public static unsafe void sub_00258498(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458776, ctx, ram)) return;
            // 0x00258498
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // 0x002584A0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Wraps sub_001DF498 without changing any argument, like sub_00258320, keeping only r31 across the
/// call.
/// </summary>
public static unsafe void sub_002584A0(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458784, ctx, ram)) return;
            // 0x002584A0
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x002584A4
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x002584AC
            ctx->SetU64(31, 2458800);
            // 0x002584B0
            sub_001DF498(ctx, ram);
            // 0x002584BC
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // 0x002584C0
            ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Passes the word at r4+4 to sub_0021F470 as its r4.
/// </summary>
public static unsafe void sub_002584C0(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458816, ctx, ram)) return;
            // 0x002584C0
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x002584C4
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x002584CC
            ctx->SetU64(31, 2458832);
            // 0x002584D0
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // 0x002584D4
            sub_0021F470(ctx, ram);
            // 0x002584E0
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // 0x002584E4
            ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Returns the word at r4+8 in r2.
/// </summary>
public static unsafe void sub_002584E0(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458848, ctx, ram)) return;
            // 0x002584E0
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            // 0x002584E8
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Calls sub_00244680 with r4 = 1 and r5 = 65535. OR-ing the constant into r0 yields a
/// zero-extended 0xFFFF rather than a sign-extended −1. r6 and r7 pass through unchanged.
/// </summary>
public static unsafe void sub_002584E8(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458856, ctx, ram)) return;
            // 0x002584E8
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x002584F0
            ctx->SetS32(4, 1);
            // 0x002584F4
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x002584FC
            ctx->SetU64(31, 2458876);
            // 0x00258500
            ctx->SetU64(5, ctx->GetU64(0) | 65535);
            // 0x00258504
            sub_00244680(ctx, ram);
            // 0x00258510
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // 0x00258514
            ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Identical to sub_002584E8 except that r4 = 0, formed as r0 + r0.
/// </summary>
public static unsafe void sub_00258508(CpuContext* ctx, byte* ram)
        {
        if (RuntimeDispatcher.CheckEntry(2458888, ctx, ram)) return;
            // 0x00258508
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 0x0025850C
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x00258510
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x00258518
            ctx->SetU64(31, 2458908);
            // 0x0025851C
            ctx->SetU64(5, ctx->GetU64(0) | 65535);
            // 0x00258520
            sub_00244680(ctx, ram);
            // 0x0025852C
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // 0x00258530
            ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

/// <summary>
/// Rebuilds the two arrays held by the object at r4 for the new count in r5. A nonzero word at +20
/// is passed to sub_003C0540 and the field is zeroed. If +16 is nonzero, every 4-byte slot is
/// passed to sub_00261160, the block start 16 bytes lower goes to sub_003C0540, and the field is
/// zeroed. The halfword at +4 keeps bit 15 and takes the count's low 15 bits: 0x8003 with count 5
/// becomes 0x8005, and count 40000 stores 7232.
/// </summary>
public static unsafe void sub_00258528(CpuContext* ctx, byte* ram)
        {
        // The 96-byte frame holds r31 at sp+0 and the full 128-bit r20, r19, r18, r17 and r16 at
        // sp+16, 32, 48, 64 and 80. r18 keeps the object pointer and r19 the requested count
        // across the calls below. r17 first holds count & 32767 and later serves as a loop
        // counter.
        if (RuntimeDispatcher.CheckEntry(2458920, ctx, ram)) return;
            // 0x00258528
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            // 0x0025852C
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            // 0x00258530
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            // 0x00258534
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            // 0x00258538
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            // 0x0025853C
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            // 0x00258540
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            // 0x00258544
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x0025854C
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20));
            // 0x00258554
            bool flag258548 = ctx->GetU64(4) == ctx->GetU64(0);
            // 0x00258554
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            // 0x00258550
            if (!flag258548)
            {
                // 0x00258558
                ctx->SetU64(31, 2458972);
                // 0x0025855C
                sub_003C0540(ctx, ram);
                // 0x00258570
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(0));
            }
            // 0x00258564
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
            // 0x00258568
            bool flag25856C = ctx->GetU64(3) == ctx->GetU64(0);
            // 0x00258568
            ctx->SetU64(17, ctx->GetU64(19) & 32767);
            // 0x00258574
            if (!flag25856C)
            {
                // 0x00258590
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967280));
                // 0x00258594
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                // 0x00258598
                ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
                // 0x0025859C
                if (ctx->GetU64(3) == ctx->GetU64(16))
                {
                    // 0x002585E0
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                }
                else
                {
                    // 0x002585A0
                    ctx->SetS32(16, ctx->GetS32(16) + -4);
                    // Before this loop the old count was read from base − 16, since adding
                    // 4294967280 (0xFFFFFFF0) to the 32-bit base wraps to base − 16. r16 starts at
                    // the last slot, and each call gets r4 = slot address and r5 = 0. The loop
                    // stops when r16 equals the pointer reread from +16 after each call, that is,
                    // after slot 0. A count of 3 at base B gives calls on B+8, B+4 and B. A count
                    // of 0 skips the loop, but the block is still passed to sub_003C0540.
                    while (true)
                    {
                        // 0x002585B0
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        // 0x002585B4
                        ctx->SetU64(31, 2459028);
                        // 0x002585B8
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // 0x002585BC
                        sub_00261160(ctx, ram);
                        // 0x002585C8
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                        // 0x002585CC
                        if (ctx->GetU64(2) == ctx->GetU64(16)) break;
                        // 0x002585D0
                        ctx->SetS32(16, ctx->GetS32(16) + -4);
                    }
                    // 0x002585E0
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                }
                // 0x002585E4
                ctx->SetU64(31, 2459052);
                // 0x002585E8
                ctx->SetS32(4, ctx->GetS32(4) + -16);
                // 0x002585EC
                sub_003C0540(ctx, ram);
                // 0x002585F8
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(0));
            }
            // 0x00258600
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4));
            // 0x00258608
            ctx->SetU64(2, ctx->GetU64(2) & 32768);
            // 0x0025860C
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(17));
            // 0x00258614
            bool flag258610 = ctx->GetS64(19) <= 0;
            // 0x00258614
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 4, (ushort)(ctx->GetU32(2)));
            // 0x00258618
            if (!flag258610)
            {
                // 0x00258630
                ctx->SetS32(4, (int)ctx->GetU32(19) << 1);
                // 0x00258638
                ctx->SetU64(31, 2459088);
                // 0x0025862C
                ctx->SetS32(17, ctx->GetS32(19) + -1);
                // 0x00258634
                sub_003C0418(ctx, ram);
                // 0x00258640
                ctx->SetS32(4, (int)ctx->GetU32(19) << 2);
                // 0x00258644
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(2));
                // 0x00258648
                ctx->SetU64(31, 2459104);
                // 0x0025864C
                ctx->SetS32(4, ctx->GetS32(4) + 16);
                // 0x00258650
                sub_003C0418(ctx, ram);
                // 0x0025865C
                ctx->SetS32(20, ctx->GetS32(2) + 16);
                // 0x00258660
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19));
                // 0x00258668
                bool flag258664 = ctx->GetU64(19) == ctx->GetU64(0);
                // 0x00258668
                ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                // 0x0025866C
                if (!flag258664)
                {
                    // 0x00258670
                    ctx->SetS32(19, -1);
                    // Within the positive-count branch, sub_003C0418 was called with count × 2,
                    // and its r2 was stored at +20. It was then called with count × 4 + 16; the
                    // count was written to the first word of that result, and r20 and r16 point 16
                    // bytes past it, matching the header the release loop reads. r19 is reused as
                    // the −1 stop value for r17, which started at count − 1. r16, r17, r19 and r20
                    // are callee-saved under the MIPS convention, which is why they survive each
                    // call.
                    bool flag2586D0;
                    // r17 drops before each call and r16 rises after it, so sub_00261040 sees
                    // every slot in ascending order. For a count of 3 at B, r17 goes 2→1→0→−1 and
                    // the calls land on B, B+4 and B+8. B is stored at +16 only after the loop
                    // finishes.
                    do
                    {
                        // 0x002586BC
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // 0x002586C0
                        ctx->SetU64(31, 2459140);
                        // 0x002586C4
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                        // 0x002586C8
                        sub_00261040(ctx, ram);
                        // 0x002586D4
                        flag2586D0 = !(ctx->GetU64(17) == ctx->GetU64(19));
                        // 0x002586E0
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                    } while (flag2586D0);
                }
                // 0x00258690
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(20));
            }
            // 0x00258698
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            // 0x0025869C
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            // 0x002586A0
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            // 0x002586A4
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // 0x002586A8
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            // 0x002586AC
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // 0x002586B0
            ctx->SetS32(29, ctx->GetS32(29) + 96);
        // A count of zero or less, tested as a signed 64-bit value, skips the rebuild, leaving +16
        // and +20 both zero after the release steps. The saved registers are restored from the
        // frame before r31 is handed to OnReturn.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
