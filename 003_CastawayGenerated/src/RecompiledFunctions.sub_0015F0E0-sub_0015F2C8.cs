/*
 * Two routines work on a CPU register context and a flat byte array of memory, each taking an
 * object address in register 4 and using its fields at fixed offsets such as 400, 448, 496, 564
 * and 568. Each first lets RuntimeDispatcher.CheckEntry take over. Each then lowers register 29 to
 * open a stack frame, saves its working registers and register 31, restores them at the end, and
 * hands register 31 to RuntimeDispatcher.OnReturn. Arguments go in registers 4 to 7 and results
 * come back in register 2, with register 31 set to the return address before each call. Indirect
 * calls read a signed 16-bit adjustment and a 32-bit target from a table entry. sub_0015F2C8
 * always clears field 564, sets field 448 to 1 and may call sub_0016D6F8, while sub_0015F0E0 does
 * this only after sub_002EF458 and sub_002EF6A0 both return nonzero.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Works on the object whose address is in register 4, but only when its word at offset 400 is
    /// nonzero. It runs a chain of table and direct calls through a scratch area at frame+16, and
    /// three of them (sub_002EF458, sub_002EF6A0, sub_002EE940) are gated by earlier nonzero
    /// results. In the innermost case it builds a record at frame+32 and updates fields 564 and
    /// 448. sub_00248BE0 runs last whenever the body ran at all.
    /// </summary>
    public static void sub_0015F0E0(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the routine returns at once, before the stack or any register
        // is touched.
        if (RuntimeDispatcher.CheckEntry(0x15F0E0u, ctx, ram)) return;
        // Opens a 176-byte frame; the saved registers sit at offsets 64 to 175, and the restore
        // block at the end reads the same offsets, so the two must stay in step.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        // Adding register 0, the zero register, is a plain copy: register 17 keeps the object
        // address for the whole routine.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        // Register 21 keeps object+400 so that it can later be passed to sub_0015D7D0.
        ctx->SetS32(21, ctx->GetS32(17) + 400);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        // Register 19 holds the word at object+400 and is also passed to sub_002535B0; the body
        // runs only when register 19 is nonzero after that call.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400));
        ctx->SetU64(31, 0x15F114ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_002535B0(ctx, ram);
        bool cond_0015F120 = (ctx->GetU64(19) == ctx->GetU64(0));
        // Register 16 points to a scratch area 16 bytes into the frame, and register 20 keeps a
        // copy because register 16 is reused later for a different value.
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        if (!cond_0015F120)
        {
            // Reads the table at field 80 of the inner object, takes a signed 16-bit adjustment at
            // 176 and a target at 180, and calls the target with register 4 set to the inner
            // object plus the adjustment. For example, an adjustment of -8 on an object at 0x1000
            // gives register 4 = 0xFF8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80));
            ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
            // The target is captured before registers 31 and 4 are changed for the call.
            uint t5_0015F158 = ctx->GetU32(2);
            ctx->SetU64(31, 0x15F134ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t5_0015F158, ctx, ram);
            // The returned object's first word is its own table; the entry at 448/452 is called
            // with the scratch area as register 4 and the adjusted returned object as register 5.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 448)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 452));
            uint t1_0015F178 = ctx->GetU32(6);
            ctx->SetU64(31, 0x15F14Cul);
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
            RuntimeDispatcher.CallIndirect(t1_0015F178, ctx, ram);
            // sub_00170010 receives the frame base, the outer object and the scratch area.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x15F15Cul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00170010(ctx, ram);
            // Field 80 is read again instead of reusing register 2, which now holds the previous
            // call's result; the entry at 296/300 follows the same adjustment pattern.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300));
            uint t5_0015F19C = ctx->GetU32(3);
            ctx->SetU64(31, 0x15F170ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t5_0015F19C, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x15F17Cul);
            // sub_00248AD0 receives the scratch area and object+560.
            ctx->SetS32(5, ctx->GetS32(17) + 560);
            sub_00248AD0(ctx, ram);
            // sub_00215868 receives the inner object+132 and 1. Its result is read as the address
            // of a signed 16-bit value, kept in register 18 as the fourth argument to the calls
            // that follow.
            ctx->SetS32(4, ctx->GetS32(19) + 132);
            ctx->SetU64(31, 0x15F188ul);
            ctx->SetS32(5, 1);
            sub_00215868(ctx, ram);
            ctx->SetS32(18, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // Fields 568 and 564 become the first two arguments, with the scratch area as the
            // third.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 568));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 564));
            ctx->SetU64(31, 0x15F1A0ul);
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002EF458(ctx, ram);
            // The next stage runs only when sub_002EF458 returns nonzero; register 6 gets the same
            // scratch address either way.
            bool cond_0015F1E0 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            if (!cond_0015F1E0)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 568));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 564));
                ctx->SetU64(31, 0x15F1B8ul);
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                sub_002EF6A0(ctx, ram);
                // This stage is likewise gated on sub_002EF6A0 returning nonzero; otherwise
                // control goes straight to the sub_00248BE0 call.
                bool cond_0015F200 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                if (!cond_0015F200)
                {
                    ctx->SetU64(31, 0x15F1C8ul);
                    // sub_002F9D80 takes field 568, which is read again afterwards instead of
                    // being kept across the call.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 568));
                    sub_002F9D80(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 568));
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 564));
                    ctx->SetU64(31, 0x15F1DCul);
                    ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_002EE940(ctx, ram);
                    // Field 564 is read after sub_002EE940. When it is zero the table call is
                    // skipped and only field 524 is loaded.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 564));
                    if (ctx->GetU64(6) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 524));
                    }
                    else
                    {
                        // When field 564 holds an object, the table at its offset 76 supplies an
                        // adjustment at +8 and a target at +12, which is called with register 5 =
                        // 3.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 76));
                        ctx->SetS32(5, 3);
                        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                        uint t5_0015F26C = ctx->GetU32(3);
                        ctx->SetU64(31, 0x15F200ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t5_0015F26C, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 524));
                    }
                    // Builds a record at frame offsets 32 to 55. Words 32 and 44 are zero, 36
                    // comes from the table at object+496, 40 is 4915200 + 2864 = 4918064, 48 is
                    // field 524 and 52 is the inner object.
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(2, ctx->GetS32(2) + 2864);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(17) + 496);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(3));
                    ctx->SetS32(2, 4915200);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(0));
                    // Register 16 becomes 4915200 + 5872 = 4921072. Both paths of the last test
                    // write it to frame offset 40, replacing 4918064.
                    ctx->SetS32(16, ctx->GetS32(2) + 5872);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                    // Field 564 is cleared only after its value has been used above.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 564, ctx->GetU32(0));
                    // The table at object+496 gives the word copied to record offset 36 and, at
                    // +12, a target called with the record address.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
                    uint t5_0015F310 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x15F244ul);
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    RuntimeDispatcher.CallIndirect(t5_0015F310, ctx, ram);
                    ctx->SetS32(2, 1);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x15F258ul);
                    // Field 448 is set to 1 before sub_0017BB38 runs with the object and the frame
                    // base.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448, ctx->GetU32(2));
                    sub_0017BB38(ctx, ram);
                    ctx->SetU64(31, 0x15F260ul);
                    // The result of sub_002800F0 becomes register 4 for sub_002803B0, together
                    // with object+100 and 4915200 + 1016 = 4916216.
                    sub_002800F0(ctx, ram);
                    ctx->SetS32(6, 4915200);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(6) + 1016);
                    ctx->SetU64(31, 0x15F274ul);
                    ctx->SetS32(5, ctx->GetS32(17) + 100);
                    sub_002803B0(ctx, ram);
                    ctx->SetU64(31, 0x15F27Cul);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_0015D7D0(ctx, ram);
                    // The word at 4784128 + 8332 decides whether sub_0016D6F8 runs with the
                    // object.
                    ctx->SetS32(3, 4784128);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8332));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(16));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x15F294ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0016D6F8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(16));
                    }
                }
            }
            // Reached whenever the word at object+400 was nonzero, whatever the gated calls
            // returned; calls sub_00248BE0 with the scratch area and 2.
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x15F2A4ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
        }
        // Restores registers from the offsets they were saved at, releases the 176 bytes and
        // returns through the address restored from offset 64.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Builds a record at the frame base and sends it through the table at object+496. When the
    /// word at object+400 is nonzero, it fills a second record at frame+32 for sub_0017BB38. It
    /// then always runs sub_0015D7D0 and the field 568/564 handling, sets field 448 to 1 and clears
    /// field 564.
    /// </summary>
    public static void sub_0015F2C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x15F2C8u, ctx, ram)) return;
        // Opens a 160-byte frame; registers 16 to 19 are saved at 96 to 159 and register 31 at 80.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // The record at frame offsets 0 to 23 is word 0 = 4, word 4 from the table word at
        // object+496+8, word 8 = 4918064 and words 12, 16 and 20 zero. The target at table+12 is
        // called with the frame base.
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        ctx->SetS32(2, ctx->GetS32(2) + 2864);
        ctx->SetS32(3, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        ctx->SetS32(5, ctx->GetS32(19) + 496);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
        uint t5_0015F43C = ctx->GetU32(3);
        ctx->SetU64(31, 0x15F31Cul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(t5_0015F43C, ctx, ram);
        // Register 18 holds the word at object+400 and the large block runs only when it is
        // nonzero; register 4 is set to that value +132 before the test for sub_00215868.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 400));
        bool cond_0015F378 = (ctx->GetU64(18) == ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(18) + 132);
        if (!cond_0015F378)
        {
            ctx->SetU64(31, 0x15F330ul);
            ctx->SetS32(5, 16);
            sub_00215868(ctx, ram);
            // The signed halfword at the returned address is compared with 1. Only when it
            // differs, and sub_00245708 then returns 8, do sub_0019ECD0 (given field 236) and the
            // table entry at 112/116 (with register 5 = 15) run. All three paths store zero at
            // frame+36.
            ctx->SetS32(3, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(2, 1);
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 0x15F348ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00245708(ctx, ram);
                ctx->SetS32(3, 8);
                if ((ctx->GetU64(2) == ctx->GetU64(3)))
                {
                    ctx->SetU64(31, 0x15F35Cul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236));
                    sub_0019ECD0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, 15);
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                    uint t1_0015F418 = ctx->GetU32(6);
                    ctx->SetU64(31, 0x15F374ul);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t1_0015F418, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
                }
            }
            // Frame+32 is zeroed too, so the second record starts as two zero words unless the
            // copy below replaces them.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
            // If the entry at 176/180 returns zero, the copy below is skipped; register 17 is set
            // to frame+48 either way.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
            uint t5_0015F444 = ctx->GetU32(2);
            ctx->SetU64(31, 0x15F390ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t5_0015F444, ctx, ram);
            bool cond_0015F450 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(17, ctx->GetS32(29) + 48);
            if (!cond_0015F450)
            {
                // The same entry is called again for its result object, then that object's entry
                // at 448/452 with frame+64, then sub_00170010 with frame+48, the object and
                // frame+64.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(16, ctx->GetS32(29) + 64);
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
                uint t5_0015F498 = ctx->GetU32(2);
                ctx->SetU64(31, 0x15F3B0ul);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t5_0015F498, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 448)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 452));
                uint t1_0015F4B8 = ctx->GetU32(6);
                ctx->SetU64(31, 0x15F3C8ul);
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                RuntimeDispatcher.CallIndirect(t1_0015F4B8, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x15F3D8ul);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00170010(ctx, ram);
                // The left/right load pair reads the eight bytes starting at frame+48 into
                // register 2, and the store pair writes them to frame+32, replacing the two zero
                // words.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
            }
            // sub_0017BB38 receives the object and frame+32; sub_002800F0's result then goes to
            // sub_002803B0 with object+100 and 4915200 + 1064 = 4916264.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x15F3F4ul);
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            sub_0017BB38(ctx, ram);
            ctx->SetU64(31, 0x15F3FCul);
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 4915200);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + 1064);
            ctx->SetU64(31, 0x15F410ul);
            ctx->SetS32(5, ctx->GetS32(19) + 100);
            sub_002803B0(ctx, ram);
        }
        // From here on the code runs on every path past CheckEntry, starting with sub_0015D7D0 on
        // object+400.
        ctx->SetU64(31, 0x15F418ul);
        ctx->SetS32(4, ctx->GetS32(19) + 400);
        sub_0015D7D0(ctx, ram);
        // sub_002F9D80 runs only when field 568 is nonzero, and that value is its argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 568));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 564));
        }
        else
        {
            ctx->SetU64(31, 0x15F42Cul);
            sub_002F9D80(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 564));
        }
        // The field 564 table call follows the same pattern as in sub_0015F0E0 and is skipped when
        // the field is zero.
        bool cond_0015F4F4 = (ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetS32(5, 3);
        if (!cond_0015F4F4)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 76));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint t5_0015F554 = ctx->GetU32(3);
            ctx->SetU64(31, 0x15F44Cul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t5_0015F554, ctx, ram);
        }
        // Field 448 = 1 and field 564 = 0 are written unconditionally; the word at 4784128 + 8332
        // gates sub_0016D6F8.
        ctx->SetS32(2, 4784128);
        ctx->SetS32(3, 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 448, ctx->GetU32(3));
        bool cond_0015F51C = (ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 564, ctx->GetU32(0));
        if (!cond_0015F51C)
        {
            ctx->SetU64(31, 0x15F46Cul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0016D6F8(ctx, ram);
        }
        // Before the frame is released, frame offset 8 is overwritten with 4915200 + 5872 =
        // 4921072, replacing the 4918064 stored at the start.
        ctx->SetS32(2, 4915200);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetS32(2, ctx->GetS32(2) + 5872);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
