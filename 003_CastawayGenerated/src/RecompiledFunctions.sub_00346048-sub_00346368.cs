/*
 * Routines that work on one structure whose address arrives in register 4, reading and writing
 * words at fixed offsets through Ps2Memory and returning results in register 2. Each routine first
 * consults RuntimeDispatcher.CheckEntry, then either ends by handing register 31 to
 * RuntimeDispatcher.OnReturn or continues straight into the next routine. Before each nested call
 * the resume address goes into register 31, so routines that call others save register 31, and any
 * of registers 16 and 17 they reuse, in a stack frame addressed by register 29. sub_00346220
 * resets the whole structure. sub_003462D8 stores a new value at +596 and runs the smaller reset
 * in sub_00346310 when that value changes or a flag forces it. sub_00346368 hands off whatever
 * +676 holds and then clears it.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    // === FUNCTION: 0x00346048 ===
    public static unsafe void sub_00346048(CpuContext* ctx, byte* ram)
    {
        // Returns at once, skipping the whole body, when the dispatcher's entry check reports
        // true.
        if (RuntimeDispatcher.CheckEntry(0x00346048, ctx, ram)) return;
        // Opens a 16-byte frame with register 29 as the stack pointer; saving register 31 at its
        // base lets the nested calls overwrite it and still return to this routine's caller.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 receives the resume address before each nested call, because the callee
        // hands it to OnReturn.
        ctx->SetU64(31, 0x00346058UL);
        sub_00177FC8( ctx, ram);
        // Adding register 0, which reads as zero, copies a value: the result of sub_00177FC8
        // becomes the first argument, with 0 and -1 as the second and third.
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00346068UL);
        ctx->SetS32(6, (int)(-1));
        sub_00177F18( ctx, ram);
        // A zero result from sub_00177F18 returns 0; otherwise that result goes to sub_00177560,
        // and the routine returns 1 for a nonzero reply and 0 for zero.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        } else { 
        ctx->SetU64(31, 0x00346078UL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00177560( ctx, ram);
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // The test uses a copy in register 3 because register 2 is overwritten with 1 before the
        // test is applied.
        bool __condition = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, (int)(1));
        if (!__condition) {
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));

        }
        }
        // Restores register 31 and releases the frame, mirroring the opening adjustment of -16.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // === END FUNCTION: 0x00346048 ===

    // === FUNCTION: 0x00346098 ===
    public static unsafe void sub_00346098(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346098, ctx, ram)) return;
        // The left/right pair at +7 and +0 reads eight bytes from the source in register 5 without
        // requiring alignment, and the word at +8 completes a 12-byte record.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(5) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
        // Writes that 12-byte record to bytes 1900–1911 of the structure in register 4, also
        // without assuming alignment.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(4) + 1907));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(4) + 1900));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 1908), ctx->GetU32(3));
        // The same copy runs for the record in register 6, which lands directly after the first,
        // at bytes 1912–1923.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(6) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(4) + 1919));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(4) + 1912));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 1920), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // === END FUNCTION: 0x00346098 ===

    // === FUNCTION: 0x003460D0 ===
    public static unsafe void sub_003460D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003460D0, ctx, ram)) return;
        // Stores register 5 in the +1764 word, which sub_003460F0, sub_00346148 and sub_003461A0
        // pass on as their fourth argument; register 2 returns 1.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 1764), ctx->GetU32(5));
        ctx->SetS32(2, (int)(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // === END FUNCTION: 0x003460D0 ===

    // === FUNCTION: 0x003460E0 ===
    public static unsafe void sub_003460E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003460E0, ctx, ram)) return;
        // Clears the same +1764 word by storing register 0 and returns 1, like the setter above.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 1764), ctx->GetU32(0));
        ctx->SetS32(2, (int)(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // === END FUNCTION: 0x003460E0 ===

    // === FUNCTION: 0x003460F0 ===
    public static unsafe void sub_003460F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003460F0, ctx, ram)) return;
        // Opens a 48-byte frame for the full 128-bit registers 16 and 17 plus register 31, since
        // 16 and 17 are reused across calls and must be handed back unchanged.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Register 16 holds the fixed base 4849664, and the word at 4849664+1664 is the argument
        // to both sub_004111B8 and sub_00411190.
        ctx->SetS32(16, (int)(4849664));
        // Register 17 keeps the structure pointer across the calls, because register 4 is reused
        // for arguments.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00346110UL);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1664))));
        sub_004111B8( ctx, ram);
        // The word is read again instead of being kept in register 4; the result of sub_004111B8
        // becomes the second argument of sub_00411190.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1664))));
        ctx->SetU64(31, 0x0034611CUL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00411190( ctx, ram);
        // sub_004629A8 receives the sub_00411190 result, then 1 and 1, then the +1764 word. The
        // two sibling routines below differ only in these flags, passing 1,0 and 0,0.
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1764))));
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(5, (int)(1));
        ctx->SetU64(31, 0x00346130UL);
        ctx->SetS32(6, (int)(1));
        sub_004629A8( ctx, ram);
        // Restores registers 16, 17 and 31 from the frame and then releases its 48 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // === END FUNCTION: 0x003460F0 ===

    // === FUNCTION: 0x00346148 ===
    public static unsafe void sub_00346148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346148, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Same sequence as sub_003460F0, except that the third argument to sub_004629A8 is 0.
        ctx->SetS32(16, (int)(4849664));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00346168UL);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1664))));
        sub_004111B8( ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1664))));
        ctx->SetU64(31, 0x00346174UL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00411190( ctx, ram);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1764))));
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(5, (int)(1));
        ctx->SetU64(31, 0x00346188UL);
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004629A8( ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // === END FUNCTION: 0x00346148 ===

    // === FUNCTION: 0x003461A0 ===
    public static unsafe void sub_003461A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003461A0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetS32(16, (int)(4849664));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003461C0UL);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1664))));
        sub_004111B8( ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1664))));
        ctx->SetU64(31, 0x003461CCUL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00411190( ctx, ram);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1764))));
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // Here both the second and the third argument to sub_004629A8 are 0.
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x003461E0UL);
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004629A8( ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // === END FUNCTION: 0x003461A0 ===

    // === FUNCTION: 0x00346200 ===
    public static unsafe void sub_00346200(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346200, ctx, ram)) return;
        // Computes 5373952 + 21872 + index × 24 from the index in register 4, so consecutive
        // indices lie 24 bytes apart; for example, index 3 gives 72 + 5395824 = 5395896 in
        // register 2.
        ctx->SetS32(3, (int)(24));
        ctx->SetS32(2, (int)(5373952));
        {
            // The signed 64-bit product is split into LO (low 32 bits) and HI (high 32 bits), each
            // sign-extended. Register 4 keeps only the low part, so a product beyond 32 bits
            // wraps.
            long __mf = (long)ctx->GetS32(4) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)__mf;
            ctx->HI = (ulong)(int)(__mf >> 32);
            ctx->SetS32(4, (int)__mf);
        }
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 21872));
        ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // === END FUNCTION: 0x00346200 ===

    // === FUNCTION: 0x00346218 ===
    public static unsafe void sub_00346218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346218, ctx, ram)) return;
        // Raises the stack pointer by 64 and continues straight into sub_00346220, which has its
        // own return step; register 29 therefore ends 64 bytes higher than on entry.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        sub_00346220( ctx, ram);
    }
    // === END FUNCTION: 0x00346218 ===

    // === FUNCTION: 0x00346220 ===
    public static unsafe void sub_00346220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346220, ctx, ram)) return;
        // Only registers 16 and 31 are saved here, and register 16 holds the structure pointer for
        // the whole reset.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(3, (int)(-2));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // Clears bit 0 of the +672 word with mask -2 before calling sub_00346368, so that call
        // sees the bit already off; for example, 7 AND -2 gives 6.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 672))));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(3)));
        ctx->SetU64(31, 0x00346244UL);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 672), ctx->GetU32(2));
        // sub_00346368 receives the structure in register 4 and reads +596 and +676, so the +596
        // clear below must come after this call.
        sub_00346368( ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 688), ctx->GetU32(0));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 320));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 692), ctx->GetU32(0));
        ctx->SetU64(31, 0x00346258UL);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 696), ctx->GetU32(0));
        // sub_003DB680 runs on three areas, at +320, +256 and +128, and each address is rebuilt
        // from register 16.
        sub_003DB680( ctx, ram);
        ctx->SetU64(31, 0x00346260UL);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 256));
        sub_003DB680( ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 596), ctx->GetU32(0));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 128));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 640), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 636), ctx->GetU32(0));
        ctx->SetU64(31, 0x00346278UL);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 704), ctx->GetU32(0));
        sub_003DB680( ctx, ram);
        // Register 2 is set to 1 only to be stored at +712; every other word written in this run
        // gets zero.
        ctx->SetS32(2, (int)(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 648), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 588), ctx->GetU32(0));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 384));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 592), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 708), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 600), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 652), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 656), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 716), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 660), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 684), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 720), ctx->GetU32(0));
        // The +672 word, whose bit 0 was cleared earlier, is now zeroed entirely.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 672), ctx->GetU32(0));
        ctx->SetU64(31, 0x003462B8UL);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 712), ctx->GetU32(2));
        // sub_004037B0 receives the +384 area, which was placed in register 4 a few lines above.
        sub_004037B0( ctx, ram);
        // Ends with sub_00346650 on the structure with a zero second argument, leaving its
        // register 2 as the result.
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x003462C4UL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00346650( ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // === END FUNCTION: 0x00346220 ===

    // === FUNCTION: 0x003462D8 ===
    public static unsafe void sub_003462D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003462D8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // Applies register 5 to +596 when that value is nonzero and differs from the stored one,
        // or otherwise when the flag in register 6 is nonzero.
        bool __condition = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool __update = false;
        if (!__condition) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 596))));
        // Examples: stored 5, new 5 and flag 0 changes nothing; the same with flag 1 rewrites 5
        // and runs the reset; new 0 with flag 1 stores 0 and resets.
        __update = !(ctx->GetU64(2) == ctx->GetU64(5));
        }
        if (!__update) {
        __condition = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        __update = !__condition;
        }
        if (__update) {
        ctx->SetU64(31, 0x00346300UL);
        // The new value is stored before sub_00346310 runs, and that routine never writes +596, so
        // the value survives the reset.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 596), ctx->GetU32(5));
        sub_00346310( ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // === END FUNCTION: 0x003462D8 ===

    // === FUNCTION: 0x00346310 ===
    public static unsafe void sub_00346310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346310, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00346324UL);
        // Runs a smaller reset than sub_00346220: sub_0030EBB0 on the structure, then sub_003DB680
        // on the +128 area, then seven words zeroed and +712 set to 1.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_0030EBB0( ctx, ram);
        ctx->SetU64(31, 0x0034632CUL);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 128));
        sub_003DB680( ctx, ram);
        ctx->SetS32(3, (int)(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 656), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 712), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 648), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 588), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 592), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 660), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 600), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 652), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // === END FUNCTION: 0x00346310 ===

    // === FUNCTION: 0x00346360 ===
    public static unsafe void sub_00346360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346360, ctx, ram)) return;
        // Raises the stack pointer by 48 and continues into sub_00346368, whose 48-byte frame
        // opens and closes, so register 29 ends 48 higher than on entry.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        sub_00346368( ctx, ram);
    }
    // === END FUNCTION: 0x00346360 ===

    // === FUNCTION: 0x00346368 ===
    public static unsafe void sub_00346368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346368, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        // Register 17 keeps the structure across the nested calls, and both 16 and 17 are saved in
        // full.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Nothing further happens unless both the +676 word and the +596 word are nonzero.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 676))));
        bool __condition = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 is restored right after the first test, and the paths that later load the
        // base into it restore it again before leaving.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        if (!__condition) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 596))));
        __condition = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, (int)(4849664));
        bool __done = false;
        if (!__condition) {
        ctx->SetU64(31, 0x0034639CUL);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1664))));
        // sub_00411188, called on the word at 4849664+1664, acts as a gate: a zero result ends the
        // routine.
        sub_00411188( ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        __done = true;
        } else {
        ctx->SetU64(31, 0x003463ACUL);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1664))));
        // Continues with sub_004111B8 and sub_00411190, as sub_003460F0 does; a zero from
        // sub_00411190 also ends the routine.
        sub_004111B8( ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1664))));
        ctx->SetU64(31, 0x003463B8UL);
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00411190( ctx, ram);
        __condition = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        if (__condition) {
        __done = true;
        } else {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 676))));
        ctx->SetU64(31, 0x003463CCUL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // sub_00462E08 receives the sub_00411190 result and the +676 word. +676 is cleared only
        // afterwards, so a repeated call stops at the first test.
        sub_00462E08( ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 676), ctx->GetU32(0));
        }
        }
        }
        if (!__done) {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // === END FUNCTION: 0x00346368 ===

}
