/*
 * Routines that work on emulated memory through CpuContext register accessors and Ps2Memory,
 * passing arguments in registers 4 to 7 and returning results in register 2. Each one first asks
 * RuntimeDispatcher.CheckEntry whether to run and ends by handing register 31 to OnReturn.
 * Non-leaf routines lower register 29 to form a frame, save the registers they reuse plus register
 * 31 there, and restore them in reverse. sub_00179360 sets a field and then passes the same object
 * on to sub_001794E8, and sub_001792C0 calls sub_00179620 and then sub_0016E5D8. The object fields
 * at offsets 400 to 543 and the global word at 4784128 + 8332 are shared between routines. Adding
 * register 0, the MIPS zero register, to another register is how these routines copy a value.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 1 or 0 in register 2, depending on a two-step indirect dispatch through the object
    /// in register 5; a null object yields 0 without any call.
    /// </summary>
    public static unsafe void sub_001791F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001791F8, ctx, ram)) return;
        // Opens a 32-byte frame: register 16 is saved at offset 16 and register 31 at offset 0,
        // and both are reloaded at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        // The object is kept in register 16 because the indirect call may overwrite register 5.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        bool b = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ctx->GetU64(31)));
        // If the word at object+232 points to a record whose halfword at +20 is zero, the object
        // itself goes on. Otherwise the table at object+80 supplies an offset (+24) and a target
        // (+28), and the target is called with object+offset in register 4. The call's result then
        // picks the next object: its word at +320 if that is nonzero, else the result itself if
        // nonzero, else the original object. For example, a result of 0 with nothing at +320
        // leaves register 5 as the original object.
        if (!b) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 232)))); ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 20)))); if (ctx->GetU64(3) == ctx->GetU64(0)) { ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); goto L_0x00179280; } ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80)))); ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)))); ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)))); uint target = (uint)(ctx->GetU32(2)); ctx->SetU64(31, (ulong)(1544752)); ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(target, ctx, ram); ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 320)))); ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); if (ctx->GetU64(3) == 0UL) { ctx->SetU64(3, (ulong)(ctx->GetU64(2))); } int takeBranch = 1; if (ctx->GetU64(3) != 0UL) { ctx->SetU64(5, (ulong)(ctx->GetU64(3))); } if (takeBranch != 0) goto L_0x00179280;
        }
        // Reached only for a null input, so the second stage sees null and skips its call.
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
L_0x00179280:
        bool isNull = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 2 is preset to 0, which is the result when the chosen object is null.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // Second dispatch with the same table pattern: offset halfword at +344 and target word at
        // +348 of the table at object+80. Any nonzero return is folded to exactly 1 and zero stays
        // 0.
        if (!isNull) { ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 80)))); ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 344)))); ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 348)))); uint callTarget = (uint)(ctx->GetU32(2)); ctx->SetU64(31, (ulong)(1544804)); ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4))); RuntimeDispatcher.CallIndirect(callTarget, ctx, ram); bool isNonZero = ctx->GetU64(2) != ctx->GetU64(0); ctx->SetS32(2, 1); if (!isNonZero) { ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); }
        }
        // Restores register 16 and register 31 from the frame and then releases its 32 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Leaf initializer for the record at register 4. It stores 7 at +0, 4915200 + 4144 = 4919344
    /// at +16 and 1 at +44. It clears the words at +20, +24, +28 and +36, the byte at +32 and the
    /// halfword at +40, then returns the record address in register 2.
    /// </summary>
    public static unsafe void sub_00179280(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00179280, ctx, ram)) return;
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 1);
        ctx->SetS32(2, ctx->GetS32(2) + 4144);
        ctx->SetS32(5, 7);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16), (uint)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 44), (uint)ctx->GetU32(3));
        // Copying register 4 into register 2 makes the initialized record's address the result.
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), (uint)ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 20), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 28), (uint)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(4) + 32), (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 36), (uint)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 40), (ushort)ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Sets up an object passed in register 4 with register 5 as a second argument. It installs two
    /// addresses, runs sub_00179620 on the sub-block at +400, then forwards both arguments to
    /// sub_0016E5D8.
    /// </summary>
    public static unsafe void sub_001792C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001792C0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(3, ctx->GetS32(3) + 5848);
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetS32(4, 4915200);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ctx->GetU64(31)));
        ctx->SetS32(4, ctx->GetS32(4) + 4464);
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // The object gets 4915200 + 4464 = 4919664 at +104 and 4915200 + 5848 = 4921048 at +512.
        // sub_001794E8 keeps the +512 value across its block copy.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 104), (uint)ctx->GetU32(4));
        ctx->SetS32(5, 2);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 512), (uint)ctx->GetU32(3));
        ctx->SetU64(31, (ulong)(1544956));
        // Register 5 is 2 here, and sub_00179620 masks it with 1, giving 0, so sub_003C0480 is not
        // called on this path.
        ctx->SetS32(4, ctx->GetS32(16) + 400);
        sub_00179620(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(1544968));
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        // Registers 16 and 17 held both arguments across the first call so that they can be passed
        // on unchanged.
        sub_0016E5D8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Calls sub_00158380 with a global word as its first argument and the object as its second. It
    /// then stores 4915200 + 624 = 4915824 into the object's word at +396.
    /// </summary>
    public static unsafe void sub_00179320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00179320, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ctx->GetU64(31)));
        // Register 4 is replaced by the word at 4784128 + 8164, so the object moves to register 5
        // for the call.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8164))));
        ctx->SetU64(31, (ulong)(1545024));
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00158380(ctx, ram);
        ctx->SetS32(3, 4915200);
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29))));
        ctx->SetS32(3, ctx->GetS32(3) + 624);
        // Register 16 still holds the object after the call because this routine saved and
        // restored it.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 396), (uint)ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Prepares the object in register 4 and then hands it and register 5 to sub_001794E8. Between
    /// those steps, the global word at 4784128 + 8332 decides whether the object's word at +100 is
    /// read directly or after extra setup.
    /// </summary>
    public static unsafe void sub_00179360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00179360, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ctx->GetU64(31)));
        ctx->SetU64(31, (ulong)(1545084));
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        sub_0015A118(ctx, ram);
        ctx->SetS32(2, 4784128);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8332))));
        // When the global word is nonzero, only object+100 is read. When it is zero, FPU register
        // 12 is loaded with a fixed bit pattern and sub_0016E760 runs on the object. If the
        // pointer word at 5308416 + 19584 is nonzero, 12 bytes are copied from that pointer's
        // +1788 into object+8: an unaligned 8-byte pair plus a word at +1796. sub_00152EA8 is then
        // called on object+8 before +100 is read.
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 100)))); } else { ctx->SetS32(1, 1036779520); ctx->SetU64(1, ctx->GetU64(1) | 52429); ctx->SetFpuBits(12, ctx->GetU32(1)); ctx->SetU64(31, (ulong)(1545120)); ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); sub_0016E760(ctx, ram); ctx->SetS32(2, 5308416); ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 19584)))); if (!(ctx->GetU64(2) == ctx->GetU64(0))) { Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(2) + 1795)); Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(2) + 1788)); ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1796)))); Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 15)); Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 8)); Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), (uint)ctx->GetU32(4)); } ctx->SetU64(31, (ulong)(1545168)); ctx->SetS32(4, ctx->GetS32(16) + 8); sub_00152EA8(ctx, ram); ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 100)))); }
        // If +100 is zero, sub_002800F0's result becomes the first argument to sub_00280418, along
        // with the address object+100 and 4915200 + 648. Both paths leave register 2 at 3.
        bool isNonZero = ctx->GetU64(2) != ctx->GetU64(0); ctx->SetS32(2, 3); if (!isNonZero) { ctx->SetU64(31, (ulong)(1545188)); sub_002800F0(ctx, ram); ctx->SetS32(6, 4915200); ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); ctx->SetS32(6, ctx->GetS32(6) + 648); ctx->SetU64(31, (ulong)(1545208)); ctx->SetS32(5, ctx->GetS32(16) + 100); sub_00280418(ctx, ram); ctx->SetS32(2, 3);
        }
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // The word at +96 receives 3 on every path, because register 2 is reset to 3 after the
        // calls.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 96), (uint)ctx->GetU32(2));
        ctx->SetU64(31, (ulong)(1545228));
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        // sub_001794E8 gets the object and the original second argument that was kept in register
        // 17.
        sub_001794E8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Leaf switch on register 5 for the values 9 to 12; any other value returns with no store.
    /// Each case also returns without storing when the global word at 4784128 + 8332 is zero.
    /// Otherwise it writes 1 to object+492 and a float bit pattern to object+56 for cases 9 and 10,
    /// or to object+52 for cases 11 and 12.
    /// </summary>
    public static unsafe void sub_00179420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00179420, ctx, ram)) return;
        ctx->SetS32(2, 10);
        bool isTen = ctx->GetU64(5) == ctx->GetU64(2);
        // The comparison is signed, so a negative code such as -3 takes the below-11 side, fails
        // the test for 9 and returns.
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 11 ? 1 : 0));
        if (isTen) { goto L_0017949C; }
        // Codes of 11 and above continue at L_00179470 and are tested against 11 and 12. Below 11,
        // only 9 matches.
        bool notBelowEleven = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(2, 9); if (notBelowEleven) { goto L_00179470; }
        bool isNine = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 4784128);
        if (isNine) { goto L_001794A8; }
L_0017946C:
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
L_00179470:
        ctx->SetS32(2, 11);
        bool isEleven = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 12);
        if (isEleven) { goto L_001794A4; }
        bool isTwelve = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 4784128);
        if (isTwelve) { goto L_001794C4; }
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
L_001794A8:
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8332))));
        // The gate word here is the same one that sub_00179360 tests. When it is zero, register 2
        // is set to 1 and the routine returns without writing.
        bool flagClearNine = ctx->GetU64(3) == ctx->GetU64(0); ctx->SetS32(2, 1); if (flagClearNine) { goto L_0017946C; }
        ctx->SetS32(1, 1101004800);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Register 2 is 1 at this point, so object+492 becomes 1.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 492), (uint)ctx->GetU32(2));
L_001794BC:
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 56), (uint)ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
L_0017949C:
        ctx->SetS32(2, 4784128);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8332))));
        bool flagClearTen = ctx->GetU64(3) == ctx->GetU64(0); ctx->SetS32(2, 1); if (flagClearTen) { goto L_0017946C; }
        // Cases 10 and 11 both use this constant, and cases 9 and 12 share the other one.
        ctx->SetS32(1, -1046478848);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        int takeBranchTen = 1;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 492), (uint)ctx->GetU32(2));
        if (takeBranchTen != 0) goto L_001794BC;
L_001794A4:
        ctx->SetS32(2, 4784128);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8332))));
        bool flagClearEleven = ctx->GetU64(3) == ctx->GetU64(0); ctx->SetS32(2, 1); if (flagClearEleven) { goto L_0017946C; }
        ctx->SetS32(1, -1046478848);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        int takeBranchEleven = 1;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 492), (uint)ctx->GetU32(2));
        if (takeBranchEleven != 0) goto L_001794DC;
L_001794C4:
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8332))));
        bool flagClearTwelve = ctx->GetU64(3) == ctx->GetU64(0); ctx->SetS32(2, 1); if (flagClearTwelve) { goto L_0017946C; }
        ctx->SetS32(1, 1101004800);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 492), (uint)ctx->GetU32(2));
L_001794DC:
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 52), (uint)ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Copies a 48-byte block from register 5 into object+496, validates the result with
    /// sub_00179648, and may realign a list before marking the object. A null source returns at
    /// once with no writes.
    /// </summary>
    public static unsafe void sub_001794E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001794E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        // Register 5 is the source block; when it is null, only the register restores run.
        bool c = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ctx->GetU64(31)));
        // The word at +512 is saved first, and written back after the copy overwrites +512 with
        // source+16. After the copy, +524, +528 and +532 hold source +28, +32 and +36, and the
        // halfword at +536 comes from source+40, since 536 − 496 = 40. sub_00179648 receives
        // object+400, the word at +524 and the byte at +528. A zero result skips the +448 and +492
        // writes. If +532 is nonzero and the list pointer at +400 is non-null, the compare loop
        // below runs.
        if (!c) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 512)))); ctx->SetS32(4, ctx->GetS32(16) + 400); Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(5) + 7)); Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(5)); Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(5) + 15)); Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(5) + 8)); Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(5) + 23)); Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(5) + 16)); Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(5) + 31)); Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(5) + 24)); Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 503)); Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 496)); Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 511)); Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16) + 504)); Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(16) + 519)); Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(16) + 512)); Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 527)); Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 520)); Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(5) + 39)); Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(5) + 32)); Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(5) + 47)); Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(5) + 40)); Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 535)); Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 528)); Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 543)); Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16) + 536)); ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 512), (uint)ctx->GetU32(2)); ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 524)))); ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 528))); ctx->SetU64(31, (ulong)(1545608)); Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), (uint)ctx->GetU32(2)); sub_00179648(ctx, ram); if ((ctx->GetU64(2) == ctx->GetU64(0))) { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80))); goto L_00179604; } ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 532)))); bool hasFlag = ctx->GetU64(2) != ctx->GetU64(0); ctx->SetS32(2, 1); if (hasFlag) { ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)))); bool isListEmpty = ctx->GetU64(17) == ctx->GetU64(0); ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); if (!isListEmpty) { int enterLoop = 1; ctx->SetU64(2, (ulong)(ctx->GetU64(18) < 4 ? 1 : 0)); if (enterLoop != 0) goto BranchBlock_0x001795E0;
BranchBlock_0x001795CC:
        ctx->SetU64(31, (ulong)(1545656));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0015DAB0(ctx, ram);
        // Register 18 counts mismatches; after the fourth one it reaches 4, and the loop ends
        // without a fifth lookup.
        ctx->SetS32(18, ctx->GetS32(18) + 1);
        ctx->SetU64(2, (ulong)(ctx->GetU64(18) < 4 ? 1 : 0));
// Each pass calls sub_00215868 on the same list entry (+400 read once, plus 132) and compares the
// signed halfword it points to with object+536. A mismatch calls sub_0015DAB0 on object+400 with a
// zero second argument. A match, or four mismatches, leaves the loop.
BranchBlock_0x001795E0:
        bool loopDone = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(4, ctx->GetS32(17) + 132); if (!loopDone) { ctx->SetU64(31, (ulong)(1545680)); ctx->SetS32(5, 1); sub_00215868(ctx, ram); ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2)))); ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 536)))); bool isMismatch = !(ctx->GetU64(3) == ctx->GetU64(2)); ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); if (isMismatch) { goto BranchBlock_0x001795CC; } } ctx->SetS32(2, 1);
        }
        }
        // Reached only after sub_00179648 succeeds: +448 is cleared and +492 is set to 1, because
        // every path here sets register 2 to 1.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 448), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 492), (uint)ctx->GetU32(2));
        }
        // Register 16 is restored here on the success path; the early-exit path restores it before
        // jumping to L_00179604.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
L_00179604:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Leaf reset: zeroes the words at +0, +4 and +20 of the record in register 4 and returns the
    /// same address in register 2.
    /// </summary>
    public static unsafe void sub_00179608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00179608, ctx, ram)) return;
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 20), (uint)ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Calls sub_003C0480 only when bit 0 of register 5 is set, passing register 4 through
    /// unchanged.
    /// </summary>
    public static unsafe void sub_00179620(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00179620, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Only the low bit counts: 2 gives 0 and no call, while 3 gives 1 and the call runs with
        // register 5 equal to 1.
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) & 1UL));
        bool c = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ctx->GetU64(31)));
        if (!c) { ctx->SetU64(31, (ulong)(1545784)); sub_003C0480(ctx, ram); }
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }
}
