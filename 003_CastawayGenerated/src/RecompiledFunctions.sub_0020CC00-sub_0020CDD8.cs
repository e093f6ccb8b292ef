/*
 * Two routines run on an emulated MIPS register file (ctx) and memory (ram) using the MIPS calling
 * convention: arguments go in registers 4 to 10, results come back in register 2, register 29 is
 * the stack pointer, register 31 the return address, and registers 16 to 23 and 30 are saved in
 * the frame and restored on exit. sub_0020CC00 takes an object in register 4 and runs a chain of
 * status-returning calls and two index loops over it. It returns 1 only when every step reports 1;
 * otherwise it returns the first other status, or 0 when the first loop has nothing to run.
 * sub_0020CDD8 takes an object and a second value, waits until a query fills a stack word, and
 * makes calls through that result's function table. It then picks one of two handlers from a value
 * read back. Both routines call sub_00262CE8 with object+20 and the same global word, and both
 * clear object+16 when they succeed.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from 0x0020CC00</summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches PS2 symbol")]
    public static void sub_0020CC00(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine leaves at once, before the stack or any
        // register is touched.
        if (RuntimeDispatcher.CheckEntry(0x0020CC00u, ctx, ram)) return;
        
        // Reserves a 448-byte frame. Offset 0 up is a buffer handed to sub_00262B80 with 260 in
        // register 6, words 272 and 276 are per-call result slots, and saved registers sit from
        // 288 up; the epilogue reads the same offsets back.
        ctx->SetS32(29, (ctx->GetS32(29) + -448));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 432, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 400, ctx->GetVec(18));
        ctx->SetS32(16, 5308416);
        // Register 0 always reads zero, so adding it is a copy: register 18 keeps the object
        // pointer for the whole routine.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 416, ctx->GetVec(17));
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16)) + 4294944424)));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 384, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 368, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 352, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 336, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 320, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 304, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29)) + 288, ctx->GetU64(31));
        // Before each direct call register 31 gets the address just past that call site, as a
        // jump-and-link would; each routine's epilogue hands register 31 to OnReturn.
        ctx->SetU64(31, 2149440UL);
        // Register 17 = object + 20, used by sub_00262DC0 below and then overwritten by the loop
        // index.
        ctx->SetS32(17, (ctx->GetS32(18) + 20));
        sub_0032B698(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // With a 16-byte-aligned stack pointer, OR-ing 8 equals adding 8, so this points 8 bytes
        // into the stack buffer.
        ctx->SetU64(5, (ctx->GetU64(29) | 8));
        ctx->SetU64(31, 2149456UL);
        ctx->SetS32(6, 260);
        sub_00262B80(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2149472UL);
        ctx->SetS32(6, -1);
        sub_00262DC0(ctx, ram);
        // Always taken: label_0 is only reached from the end of label_4, and register 2 carries
        // the word at object+304 there.
        var __brif_0 = 1;
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(18)) + 304)));
        if(__brif_0 != 0) goto label_4;
    label_0:;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // The first loop's bound is a signed 16-bit global count; if it is zero or negative the
        // body never runs, register 3 stays 0 and the routine returns 0.
        ctx->SetS32(19, ((int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(2)) + 10168)));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(20, 1);
        while(true) {
        // Signed index < count; when false the loop ends with register 3 holding the last status,
        // which is 1 after a full pass.
        ctx->SetU64(2, ((ulong)(((long)ctx->GetU64(17)) < ((long)ctx->GetU64(19)) ? 1 : 0)));
        var __brif_3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if(__brif_3) break;
        // Both slots whose addresses go in registers 7 and 8 are zeroed before every call.
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29)) + 272, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29)) + 276, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, (ctx->GetS32(29) + 272));
        ctx->SetU64(31, 2149536UL);
        ctx->SetS32(8, (ctx->GetS32(29) + 276));
        sub_0020AD48(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // Any status other than 1 ends the scan early: with count 3 and status 2 at index 1, index
        // 2 is never visited and the routine returns 2.
        if(!(ctx->GetU64(3) == ctx->GetU64(20))) break;
        ctx->SetS32(17, (ctx->GetS32(17) + 1));
        }
        ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        // Status 1 goes on to the second loop, with register 19 as its zero-based index and
        // register 22 as the global base; anything else goes to the exit.
        var __brif_1 = !(ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if(__brif_1) goto label_5;
        var __brif_2 = 1;
        ctx->SetS32(22, 4784128);
        if(__brif_2 != 0) goto label_3;
    label_1:;
        // Register 23 holds the word at object+304 plus 1 and register 17 the one-based index, so
        // sub_0020BE20 is skipped for the entry whose zero-based index equals that word.
        var __brif_1_2 = (ctx->GetU64(17) == ctx->GetU64(23));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if(!__brif_1_2) {
        ctx->SetU64(31, 2149592UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0020BE20(ctx, ram);
        }
    label_2:;
        // Advances the index; register 20 already holds index + 1.
        ctx->SetU64(19, ctx->GetU64(20) + ctx->GetU64(0));
    label_3:;
        // The second loop's bound is an unsigned global word, re-read at each test; if it is zero
        // the loop body does not run.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(22)) + 10172)));
        ctx->SetU64(2, ((ulong)((ctx->GetU64(19) < ctx->GetU64(2)) ? 1 : 0)));
        var __brif_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(22)) + 10172)));
        if(__brif_4) {
        ctx->SetS32(17, (ctx->GetS32(19) + 1));
        // Element lookup: (index + 1) * 4 plus the array base from object+312, then the word 4
        // bytes back. For index 2 that is base + 12 - 4 = base + 8, element 2.
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(18)) + 312)));
        ctx->SetS32(2, (((int)(ctx->GetU32(17) << 2))));
        ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2)) + 4294967292)));
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(3)) + 8)));
        // An entry whose word at +8 is zero is skipped with no call, and the index still advances
        // through label_2.
        var __brif_9 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(21, 1);
        if(__brif_9) goto label_2;
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2149664UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0020B598(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // Status 1 goes through label_1 and loops again; any other status leaves the block with
        // that status in register 16 and normally reaches label_6, because the index is still
        // below the bound.
        var __brif_5 = (ctx->GetU64(16) == ctx->GetU64(21));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(22)) + 10172)));
        if(__brif_5) goto label_1;
        }
        // When the index equals the bound every entry has been handled, so the word at object+16
        // is cleared and status 1 is returned.
        var __brif_6 = (ctx->GetU64(19) == ctx->GetU64(2));
        if(__brif_6) {
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(18)) + 16, ctx->GetU32(0));
        goto label_5;
        }
        var __brif_7 = 1;
        ctx->SetS32(2, 5308416);
        if(__brif_7 != 0) goto label_6;
    label_4:;
        // Reached first after the prologue. Register 23 gets the word from object+304 plus 1 for
        // label_1, and register 30 keeps object+20 for the failure call at the exit.
        ctx->SetS32(3, 4784128);
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(3)) + 9812)));
        ctx->SetS32(4, (ctx->GetS32(18) + 20));
        ctx->SetS32(23, (ctx->GetS32(2) + 1));
        ctx->SetU64(31, 2149716UL);
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00262CE8(ctx, ram);
        ctx->SetS32(17, 1);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2149732UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Only a 1 from sub_00209DC8 leads to sub_0020A4F8, and only a 1 from that leads on to
        // label_0; any other result goes straight to label_5 as the return value.
        sub_00209DC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        var __brif_8 = !(ctx->GetU64(16) == ctx->GetU64(17));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if(!__brif_8) {
        ctx->SetU64(31, 2149752UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0020A4F8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        var __brif_8_2 = (ctx->GetU64(16) == ctx->GetU64(17));
        ctx->SetS32(2, 4784128);
        if(__brif_8_2) goto label_0;
        }
    label_5:;
        // Both exits rebuild the same global base, so sub_0034B118 receives the word that
        // sub_0032B698 received at entry, and the two calls enclose all the work.
        ctx->SetS32(2, 5308416);
    label_6:;
        ctx->SetU64(31, 2149776UL);
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2)) + 4294944424)));
        sub_0034B118(ctx, ram);
        ctx->SetS32(2, 1);
        // Only a status other than 1 triggers sub_00262D98, which gets object+20 and the stack
        // buffer prepared by the entry calls.
        var __brif_10 = !(ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        if(__brif_10) {
        ctx->SetU64(31, 2149796UL);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00262D98(ctx, ram);
        }
        // The status becomes the return value in register 2, which the restores below leave alone.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Reloads every saved register and releases the 448 bytes taken at entry; register 31 must
        // be back in place before OnReturn reads it.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 416));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 432));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 400));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 384));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 368));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 352));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 336));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 320));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 304));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29)) + 288));
        ctx->SetS32(29, (ctx->GetS32(29) + 448));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>Recompiled from 0x0020CDD8</summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches PS2 symbol")]
    public static void sub_0020CDD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0020CDD8u, ctx, ram)) return;
        
        // A 432-byte frame with the same layout as above: a buffer from offset 0, result words at
        // 272 and 276, saved registers from 288 up.
        ctx->SetS32(29, (ctx->GetS32(29) + -432));
        ctx->SetS32(6, 260);
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 400, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 368, ctx->GetVec(19));
        // The object moves to register 19 and the second argument to register 17; sub_00252DE0
        // gets both plus the stack buffer.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 416, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 384, ctx->GetVec(18));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 352, ctx->GetVec(20));
        ctx->SetU64(5, (ctx->GetU64(29) | 8));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 320, ctx->GetVec(22));
        ctx->SetS32(16, 5439488);
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 304, ctx->GetVec(23));
        ctx->SetS32(18, 4980736);
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29)) + 336, ctx->GetVec(21));
        // Register 23 keeps the bare base; base + 4528 is the first argument of sub_003C6858 here
        // and in the loop, and of sub_003DA0A8 at the end.
        ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29)) + 288, ctx->GetU64(31));
        ctx->SetU64(31, 2149928UL);
        ctx->SetS32(16, (ctx->GetS32(16) + 4528));
        sub_00262B80(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2149948UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00252DE0(ctx, ram);
        // Registers 17 and 22 point at the result word at stack offset 276; the routine reads that
        // word after each sub_003C6858 call.
        ctx->SetS32(17, (ctx->GetS32(29) + 276));
        ctx->SetU64(31, 2149960UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00262CD8(ctx, ram);
        ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, (ctx->GetS32(18) + -25152));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Registers 8 and 9 get int.MinValue and register 10 gets zero; the retry loop passes the
        // same values.
        ctx->SetS32(8, -2147483648);
        ctx->SetS32(9, -2147483648);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2150000UL);
        ctx->SetS32(18, 5308416);
        sub_003C6858(ctx, ram);
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29)) + 276)));
        // A nonzero result word skips the wait and becomes the object pointer in register 17 for
        // the table calls.
        var __brif_0 = ctx->GetU64(2) == ctx->GetU64(0);
        if(!__brif_0) {
        ctx->SetS32(17, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29)) + 276)));
        goto label_0;
        }
        ctx->SetS32(4, (ctx->GetS32(29) + 272));
        ctx->SetU64(31, 2150024UL);
        // Register 16 keeps the address of stack word 272, the first argument of sub_003E20B0,
        // sub_003E20E0 and sub_003E20B8.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003E20B0(ctx, ram);
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29)) + 276)));
        var __brif_1 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if(!__brif_1) {
        ctx->SetS32(5, 10);
        // Repeats with no iteration limit: each pass calls sub_003E20E0 with 10, takes a fresh
        // sub_00262CD8 result for sub_003C6858, and stops only when the word at 276 is nonzero.
        while(true) {
        ctx->SetU64(31, 2150048UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003E20E0(ctx, ram);
        ctx->SetU64(31, 2150056UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00262CD8(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (ctx->GetS32(23) + 4528));
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(7, (ctx->GetS32(20) + -25152));
        ctx->SetS32(8, -2147483648);
        ctx->SetS32(9, -2147483648);
        ctx->SetU64(31, 2150088UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003C6858(ctx, ram);
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29)) + 276)));
        var __brif_2 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 5 is set back to 10 because the call setup above overwrote it with the
        // result-word address.
        ctx->SetS32(5, 10);
        if(!__brif_2) break;
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 2150112UL);
        ctx->SetS32(5, 2);
        // Called with 2 whether or not the loop ran.
        sub_003E20B8(ctx, ram);
        ctx->SetS32(17, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29)) + 276)));
    label_0:;
        // 28 is both the length passed to sub_003BFB58 and to slot 24/28 and the result expected
        // from that slot; register 20 defaults to 0, so no handler runs unless that call returns
        // 28.
        ctx->SetS32(16, 28);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // Indirect calls use the table whose address is the object's word at offset 40. Each slot
        // holds a signed 16-bit adjustment that is added to the object pointer to form the first
        // argument, followed by the target address. Register 21 keeps this call's result.
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17)) + 40)));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(3)) + 48)));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(3)) + 52)));
        var callTarget0 = ((uint)ctx->GetS32(2));
        ctx->SetU64(31, 2150144UL);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget0, ctx, ram);
        ctx->SetS32(3, (ctx->GetS32(18) + 2144));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(3)) + 4)));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17)) + 40)));
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2)) + 56)));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(7)) + 40)));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(7)) + 44)));
        var callTarget1 = ((uint)ctx->GetS32(2));
        ctx->SetU64(31, 2150184UL);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget1, ctx, ram);
        ctx->SetU64(31, 2150192UL);
        sub_003BF780(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 28);
        ctx->SetU64(31, 2150208UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // This result, kept in register 18, is the second argument both for slot 24/28 with length
        // 28 and for sub_003BFF60.
        sub_003BFB58(ctx, ram);
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17)) + 40)));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(6, 28);
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(3)) + 24)));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(3)) + 28)));
        var callTarget2 = ((uint)ctx->GetS32(2));
        ctx->SetU64(31, 2150240UL);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);
        // Only an exact 28 loads the selector from offset 20 of the register 18 value; a return of
        // 12 leaves the selector at 0.
        var __brif_3 = (ctx->GetU64(2) == ctx->GetU64(16));
        if(__brif_3) {
        ctx->SetS32(20, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(18)) + 20)));
        }
        ctx->SetU64(31, 2150256UL);
        sub_003BF780(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2150268UL);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17)) + 40)));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(3)) + 40)));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(3)) + 44)));
        var callTarget3 = ((uint)ctx->GetS32(2));
        ctx->SetU64(31, 2150296UL);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget3, ctx, ram);
        // Selector 10 calls sub_0020D700 and 11 calls sub_0020D038, each with the object and the
        // result word; any other selector returns 0 with no handler call.
        ctx->SetS32(3, 10);
        var __brif_4 = (ctx->GetU64(20) == ctx->GetU64(3));
        ctx->SetS32(2, 11);
        if(!__brif_4) {
        var __brif_5 = (ctx->GetU64(20) == ctx->GetU64(2));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if(__brif_5) goto label_1;
        var __brif_6 = 1;
        ctx->SetS32(4, (ctx->GetS32(23) + 4528));
        if(__brif_6 != 0) goto label_3;
        }
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29)) + 276)));
        ctx->SetU64(31, 2150336UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0020D700(ctx, ram);
        var __brif_7 = 1;
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        if(__brif_7 != 0) goto label_2;
    label_1:;
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29)) + 276)));
        ctx->SetU64(31, 2150356UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0020D038(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    label_2:;
        ctx->SetS32(4, (ctx->GetS32(23) + 4528));
    label_3:;
        ctx->SetU64(31, 2150372UL);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        // Every path reaches this call, which gets the same first argument as sub_003C6858 and the
        // result-word address.
        sub_003DA0A8(ctx, ram);
        ctx->SetS32(2, 1);
        // Only handler status 1 counts as success: sub_00262CE8 then gets object+20 and the global
        // word, object+16 is cleared, and 1 is returned. Any other status is returned unchanged.
        var __brif_9 = !(ctx->GetU64(16) == ctx->GetU64(2));
        if(__brif_9) {
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        } else {
        ctx->SetS32(2, 4784128);
        ctx->SetS32(4, (ctx->GetS32(19) + 20));
        ctx->SetU64(31, 2150400UL);
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2)) + 9812)));
        sub_00262CE8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(19)) + 16, ctx->GetU32(0));
        ctx->SetS32(2, 1);
        }
        // Reloads the saved registers and releases the 432-byte frame before returning through
        // register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 416));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 400));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 384));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 368));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 352));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 336));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 320));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29)) + 304));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29)) + 288));
        ctx->SetS32(29, (ctx->GetS32(29) + 432));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
