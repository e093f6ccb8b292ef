/*
 * Runs routines that work on a register file (ctx) and flat memory (ram). Each routine enters
 * through RuntimeDispatcher.CheckEntry and leaves through OnReturn with the address held in
 * register 31. Arguments arrive in registers 4 and 5, call results come back in register 2, and
 * register 29 is the stack pointer, which each routine lowers on entry and raises by the same
 * amount before returning. sub_002BDC50 and sub_002BDC80 share the word at offset 424 of the
 * object passed in register 4: the first fills it from a call, and the second hands a nonzero
 * value to another routine and then clears it. Five routines read a small call record and make an
 * indirect call through it, and sub_002BDF10 runs two checks that decide which fields it clears
 * and whether it makes three calls on a stack buffer.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_00279B18 with the word at offset 124 of the object in register 4, and stores the
    /// result at offset 424 of that object.
    /// </summary>
    public static void sub_002BDC50(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine returns at once without running any of its
        // body.
        if (RuntimeDispatcher.CheckEntry(0x002BDC50u, ctx, ram)) return;
        // Reserves 32 bytes: register 31 is saved at sp+0 and the full 128-bit register 16 at
        // sp+16, so both survive the call below.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 holds the object pointer across the call, because register 4 is overwritten
        // with the argument next.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 31 is set so the callee returns here; this routine itself returns through the
        // copy saved at sp+0.
        ctx->SetU64(31, 0x002BDC68u); // return → 0x002BDC68
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
        sub_00279B18(ctx, ram);
        // The result in register 2 goes to offset 424, where sub_002BDC80 reads it back.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 424, ctx->GetU32(2));
        // Both reloads address through register 29, so the stack pointer is raised only after
        // them.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Passes the word at offset 424 of the object in register 4 to sub_00279AB8 and clears that
    /// word, doing nothing when it is already zero.
    /// </summary>
    public static void sub_002BDC80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BDC80u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424));
        // A zero field skips the call and the clearing; both branches then restore register 16 and
        // the return address the same way.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetU64(31, 0x002BDCA4u); // return → 0x002BDCA4
            sub_00279AB8(ctx, ram);
            // Writing register 0 (zero) clears the field, so a repeated call finds zero and makes
            // no second call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 424, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Makes an indirect call described by the record in register 4. The record holds a 16-bit
    /// adjustment at offset 0, a 16-bit index at 2, a 16-bit offset or a target address at 4, and a
    /// base pointer at 8. With a negative index, the target is the word at offset 4 and the callee
    /// gets base plus the adjustment. Otherwise an 8-byte table entry supplies both the target and
    /// a second adjustment.
    /// </summary>
    public static void sub_002BDCB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BDCB8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The index is sign-extended from 16 bits, so raw values 0x8000 to 0xFFFF count as
        // negative and take the direct path.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        bool c_lt_0 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!c_lt_0)
        {
            // The table pointer is the word at base plus this signed 16-bit offset.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The left/right pair reads 8 bytes whatever their alignment, ending at table +
            // index*8 - 1, so the entry used sits one slot before the index: with index 3 and
            // table T it covers T+16 to T+23.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);       // ldl v0, -1(v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);      // ldr v0, -8(v1)
            // The entry is copied to sp+0..7 so its parts can be read with plain loads; the saved
            // return address at sp+16 lies outside the copy.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);    // sdl v0, 7(sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));    // sdr v0, 0(sp)
            // The word at offset 4 of the copied entry is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        // Register 7 is unchanged since the first test, so this test always agrees with it and the
        // two pairs of branches match up.
        bool c2_lt_0 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!c2_lt_0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            // The entry's own 16-bit adjustment is added to the record's adjustment.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // With a negative index, only the record's adjustment applies.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002BDD20u); // return → 0x002BDD20
        // For example, base 0x1000, record adjustment 8 and entry adjustment -4 give register 4 =
        // 0x1004.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        // The callee returns through register 31 into this epilogue, which reloads the caller's
        // return address from sp+16.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same steps as sub_002BDCB8, with the record pointer in register 7, the index in 8 and the
    /// base in 9. Only the return address differs.
    /// </summary>
    public static void sub_002BDD30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BDD30u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2));
        bool c_lt_0 = ctx->GetS64(8) < 0;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
        if (!c_lt_0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4));
            // The index times 8 gives the byte offset into the table of 8-byte entries.
            ctx->SetS32(3, (int)ctx->GetU32(8) << 3);
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);       // ldl v0, -1(v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);      // ldr v0, -8(v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);    // sdl v0, 7(sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));    // sdr v0, 0(sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        }
        bool c2_lt_0 = ctx->GetS64(8) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
        if (!c2_lt_0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002BDD98u); // return → 0x002BDD98
        // Register 9 still holds the base read from record+8, since the table steps only touched
        // registers 2, 3 and 4.
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same steps as sub_002BDCB8, in the same registers; only the return address differs.
    /// </summary>
    public static void sub_002BDDA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BDDA8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        bool c_lt_0 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!c_lt_0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);       // ldl v0, -1(v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);      // ldr v0, -8(v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);    // sdl v0, 7(sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));    // sdr v0, 0(sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            // A negative index reads the target straight from record+4 and skips the table.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        bool c2_lt_0 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!c2_lt_0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002BDE10u); // return → 0x002BDE10
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same steps as sub_002BDCB8, with the record pointer in register 5, the index in 6 and the
    /// base in 7.
    /// </summary>
    public static void sub_002BDE20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BDE20u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2));
        bool c_lt_0 = ctx->GetS64(6) < 0;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        if (!c_lt_0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);       // ldl v0, -1(v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);      // ldr v0, -8(v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);    // sdl v0, 7(sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));    // sdr v0, 0(sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        }
        bool c2_lt_0 = ctx->GetS64(6) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!c2_lt_0)
        {
            // The halfword at sp+0 is the first two bytes of the copied entry.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002BDE88u); // return → 0x002BDE88
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same steps as sub_002BDCB8, in the same registers; only the return address differs.
    /// </summary>
    public static void sub_002BDE98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BDE98u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        bool c_lt_0 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!c_lt_0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);       // ldl v0, -1(v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);      // ldr v0, -8(v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);    // sdl v0, 7(sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));    // sdr v0, 0(sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        bool c2_lt_0 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!c2_lt_0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002BDF00u); // return → 0x002BDF00
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an object in register 4 and a value in register 5 and calls sub_0047C808 twice with
    /// that value. A zero first result clears offset 156. A nonzero first result followed by a zero
    /// second result clears offsets 156 and 152 and runs three calls on a stack buffer. When both
    /// results are nonzero, no field is written.
    /// </summary>
    public static void sub_002BDF10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BDF10u, ctx, ram)) return;
        // In the 80-byte frame, sp+0..31 is a local buffer, register 31 is saved at sp+32,
        // register 17 at sp+48 and register 16 at sp+64.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Registers 17 and 16 keep the incoming registers 4 and 5 across the calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)0x004D0000));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(31, 0x002BDF34u); // return → 0x002BDF34
        // The two steps form address 0x004CC7A0 (0x004D0000 - 0x3860); register 5 still holds the
        // incoming second argument.
        ctx->SetS32(4, ctx->GetS32(4) + -0x3860);
        sub_0047C808(ctx, ram);
        bool first_nonzero = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)0x004D0000));
        if (!first_nonzero)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        }
        else
        {
            // The saved second argument is passed again, because the first call may have changed
            // register 5.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002BDF50u); // return → 0x002BDF50
            // The second address is 0x004CC7B8 (0x004D0000 - 0x3848).
            ctx->SetS32(4, ctx->GetS32(4) + -0x3848);
            sub_0047C808(ctx, ram);
            bool second_nonzero = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            if (!second_nonzero)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156, ctx->GetU32(0));
                ctx->SetU64(31, 0x002BDF64u); // return → 0x002BDF64
                // Each of the three calls gets the stack buffer at sp+0 in register 4.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0027CA40(ctx, ram);
                ctx->SetS32(5, unchecked((int)0x004D0000));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // Register 5 becomes 0x004CC818 (0x004D0000 - 0x37E8) and register 6 becomes zero
                // for sub_0027CD58.
                ctx->SetS32(5, ctx->GetS32(5) + -0x37E8);
                ctx->SetU64(31, 0x002BDF78u); // return → 0x002BDF78
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027CD58(ctx, ram);
                // Offset 152 is cleared between the second and third buffer calls.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BDF88u); // return → 0x002BDF88
                // sub_0027CA60 receives the buffer and the value 2.
                ctx->SetS32(5, 2);
                sub_0027CA60(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }
        }
        // All paths share this restore of register 17 and the return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        // Raising register 29 by 80 releases the frame and the buffer only after every reload
        // through it.
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
