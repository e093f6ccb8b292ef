/*
 * Runs guest routines against a CpuContext register file and a flat guest RAM buffer. Each routine
 * first offers its own guest address to RuntimeDispatcher.CheckEntry and returns at once when that
 * reports true; for example, sub_00271670 offers 2561648 = 0x00271670. Arguments arrive in
 * registers 4–7 and float register 12, register 29 serves as the stack pointer, and register 31
 * holds the return address given to OnReturn. One routine advances and wraps float fields in a
 * record reached through a global pointer, while the others fill in or tear down objects at fixed
 * byte offsets and call other routines. sub_00271670, sub_00271748 and sub_002719A8 do a little
 * work and then run straight into the next routine, which depends on the registers they leave set.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Adds float register 12 to the floats at offsets 0 and 8 of a record, wraps the one at offset
    /// 8 back by a fixed threshold once it reaches it, then calls sub_00264268 with registers 4 and
    /// f12 as they came in.
    /// </summary>
    public static unsafe void sub_00271608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2561544u, ctx, ram))
            return;
        // Opens a 16-byte frame and saves register 31 in it, because setting up the call to
        // sub_00264268 overwrites that register; it is read back before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write64( ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 5308416 + 4888 = 0x511318; the word stored there is the record's address, and register 3
        // keeps it for every access below.
        ctx->SetS32(3, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(2) + 4888u));
        // 1054605312 has its low 16 bits clear, so the OR with 10486 only fills them in; the
        // result goes into f2 as raw bits, with no integer-to-float conversion.
        ctx->SetS32(1, 1054605312);
        ctx->SetU64(1, ctx->GetU64(1) | 10486ul);
        ctx->SetFpuBits(2,  ctx->GetU32(1));
        ctx->SetFpuBits(1,  Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetFpuBits(0,  Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[12]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
        // Only the value at offset 8 is compared with the threshold; offset 0 is added to but
        // never wrapped. Both sums are stored before the branch, so offset 8 briefly holds the
        // unwrapped value even when it is replaced below.
        ctx->Cop1Condition = Ps2Float.CompareLe( ctx->F[2],  ctx->F[1]);
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(3) + 8u,  ctx->GetFpuBits(1));
        bool _disasmBranchCond = !ctx->Cop1Condition;
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(3),  ctx->GetFpuBits(0));
        if (!_disasmBranchCond)
        {
            // Wrap step: offset 8 becomes value − threshold and the low bit of the word at offset
            // 12 flips. Example: with threshold T, a stored T − 1 plus f12 = 3 gives T + 2, which
            // is then replaced by 2, and a flag of 0 becomes 1. Only one subtraction is done, so a
            // sum of 2T or more is still at least T afterwards.
            ctx->SetS32(2, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(3) + 12u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            Ps2Memory.Write32( ctx, ram, ctx->GetU32(3) + 8u,  ctx->GetFpuBits(0));
            Ps2Memory.Write32( ctx, ram, ctx->GetU32(3) + 12u,  ctx->GetU32(2));
        }
        ctx->SetU64(31, 2561632ul);
        sub_00264268( ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64( ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Fills in the object at register 4: offset 0 gets register 5, offset 28 gets register 6,
    /// offsets 4 and 12 get −1, offset 8 gets 0, and offset 24 gets 4978400 (4980736 − 2336). It
    /// then loads registers 3, 5, 6, 8 and 9 for sub_002716AC and runs straight into it.
    /// </summary>
    public static unsafe void sub_00271670(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2561648u, ctx, ram))
            return;
        ctx->SetS32(2, 4980736);
        ctx->SetS32(7, -1);
        ctx->SetS32(9, 1);
        ctx->SetS32(2, ctx->GetS32(2) + -2336);
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));
        // Registers 8, 3 and 6 become the addresses of offsets 44, 60 and 84; sub_002716AC clears
        // words relative to them.
        ctx->SetS32(8, ctx->GetS32(4) + 44);
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        ctx->SetS32(3, ctx->GetS32(4) + 60);
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(6));
        ctx->SetS32(5, 4980736);
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(7));
        ctx->SetS32(6, ctx->GetS32(4) + 84);
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(7));
        // 4980736 − 2568 = 4978168, the value sub_002716AC stores at offset 24.
        ctx->SetS32(5, ctx->GetS32(5) + -2568);
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
        // Register 31 is left untouched, so the OnReturn at the end of sub_002716AC goes straight
        // back to this routine's caller.
        sub_002716AC( ctx, ram);
    }
    /// <summary>
    /// Zeroes most words from offset 16 to 112 of the object at register 4, writes register 9 to
    /// offsets 20 and 116 and register 5 to offset 24, and returns the object address in register
    /// 2. It reads registers 3, 5, 6, 8 and 9 exactly as sub_00271670 sets them (object+60,
    /// 4978168, object+84, object+44 and 1); any other entry must prepare them the same way.
    /// </summary>
    public static unsafe void sub_002716AC(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2561708u, ctx, ram))
            return;
        // The 32-byte stack adjustment is undone at the end with nothing stored in between, so no
        // stack memory is touched.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(0));
        // Adding register 0, which is always zero, copies the object address into register 2 as
        // the result.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(9));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(0));
        // Register 8 is object+44, so these two stores clear offsets 52 and 48.
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(8) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(8) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 60u, ctx->GetU32(0));
        // Register 3 is object+60, so these clear offsets 80, 64, 68, 72 and 76.
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(3) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 84u, ctx->GetU32(0));
        // Register 6 is object+84, so these clear offsets 92 and 88.
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 116u, ctx->GetU32(9));
        // Entered from sub_00271670, this writes 4978168 over the word that routine stored at
        // offset 24.
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(5));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 100u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 104u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 108u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 112u, ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores 4978472 (4980736 − 2264) at offset 24 of the object at register 4, then passes that
    /// same object, still in register 4, to sub_003C0480 only when bit 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_00271718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2561816u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64( ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        // Only bit 0 counts: a register 5 of 2 skips the call, and 3 makes it.
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool _disasmBranchCond = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));
        if (!_disasmBranchCond)
        {
            ctx->SetU64(31, 2561852ul);
            sub_003C0480( ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64( ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Zeroes offset 16 of the object at register 4 and runs into sub_00271750 with registers 4, 5
    /// and 31 unchanged.
    /// </summary>
    public static unsafe void sub_00271748(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2561864u, ctx, ram))
            return;
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(0));
        sub_00271750( ctx, ram);
    }
    /// <summary>
    /// Stores 4932224 (4915200 + 17024) at offset 92 of the object at register 4 and calls
    /// sub_00199C88. It then hands the pointer at offset 8 to sub_003C0540 when that pointer is
    /// non-zero, and finally passes the object to sub_003C0480 when bit 0 of the incoming register
    /// 5 was set.
    /// </summary>
    public static unsafe void sub_00271750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2561872u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4915200);
        // Registers 16 and 17 are saved as full 128-bit values at sp+32 and sp+16 because they
        // hold the object and the flag across the calls; both are restored before returning.
        Ps2Memory.Write128( ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 17024);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128( ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64( ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 2561912ul);
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(2));
        sub_00199C88( ctx, ram);
        // Offsets 8 and 12 are read as a start/end pair. Register 3 steps by 4 until it is no
        // longer below the end (start 0x1000, end 0x100C stops at 0x100C), which changes only
        // registers 2 and 3; both branches then load the word at offset 8 into register 4.
        ctx->SetS32(4, ctx->GetS32(16) + 8);
        ctx->SetS32(3, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(5, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    break;
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(4)));
        }
        bool _disasmBranchCond = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (!_disasmBranchCond)
        {
            ctx->SetU64(31, 2561988ul);
            sub_003C0540( ctx, ram);
            // The flag bit is taken again from register 17, the saved copy of the incoming
            // register 5, because the call may have changed register 2.
            ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        }
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128( ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetU64(31, 2562008ul);
            // The object address comes from register 16 because register 4 was overwritten with
            // the offset-8 pointer.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480( ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128( ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128( ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64( ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Follows the shape of sub_00271750 but uses offset 132 and the start/end words at 144 and
    /// 148, and calls sub_0019A590 first. Offset 132 is written twice: 4975392 (4980736 − 5344)
    /// before sub_0019A590 runs, and 4978544 (4980736 − 2192) after the optional sub_003C0540 call.
    /// </summary>
    public static unsafe void sub_002717F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2562032u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128( ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -5344);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128( ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64( ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 2562072ul);
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        sub_0019A590( ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 144);
        ctx->SetS32(3, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(16) + 144u));
        ctx->SetS32(5, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            // Here 4 is added after each test, so start 0x1000, end 0x100C leaves register 3 at
            // 0x1010, one step past; as before only registers 2 and 3 change.
            bool _disasmLoopCond;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                _disasmLoopCond = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (_disasmLoopCond);
            ctx->SetS32(4, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(4)));
        }
        bool _disasmBranchCond = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!_disasmBranchCond)
        {
            ctx->SetU64(31, 2562148ul);
            sub_003C0540( ctx, ram);
            // Register 2 is reloaded with 4980736 because the call may have changed it, and the
            // −2192 adjustment below builds on it.
            ctx->SetS32(2, 4980736);
        }
        ctx->SetU64(3, ctx->GetU64(17) & 1ul);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        bool _disasmBranchCond2 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        if (!_disasmBranchCond2)
        {
            ctx->SetU64(31, 2562176ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480( ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128( ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128( ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64( ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_0026EDC8 with register 4 set to the word at offset 8 of the incoming object,
    /// register 5 = 3, and float register 12 = +0.0, made by copying the zero bits of register 0.
    /// </summary>
    public static unsafe void sub_00271898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2562200u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetFpuBits(12,  ctx->GetU32(0));
        Ps2Memory.Write64( ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 3);
        ctx->SetU64(31, 2562224ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(4) + 8u));
        sub_0026EDC8( ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64( ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// If the word at offset 28 of the object at register 4 is non-zero, passes it to sub_004525B8
    /// and then clears offset 28; a zero field means no call and no store.
    /// </summary>
    public static unsafe void sub_002718C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2562240u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128( ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64( ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(16) + 28u));
        if ((ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128( ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            ctx->SetU64(31, 2562276ul);
            sub_004525B8( ctx, ram);
            // The clear goes through register 16 because register 4 now holds the field's value,
            // not the object.
            Ps2Memory.Write32( ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128( ctx, ram, ctx->GetU32(29) + 16u));
        }
        ctx->SetU64(31, Ps2Memory.Read64( ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_0019A590 with the word at offset 28, whatever its value. If that field is non-zero
    /// afterwards, it calls a routine found through the pointer, then zeroes offsets 32 and 28 in
    /// either case.
    /// </summary>
    public static unsafe void sub_00271900(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2562304u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128( ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64( ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 2562328ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(16) + 28u));
        sub_0019A590( ctx, ram);
        // Offset 28 is read again rather than reused from register 4, since the call may have
        // changed both.
        ctx->SetS32(6, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(16) + 28u));
        bool _disasmBranchCond = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(5, 3);
        if (!_disasmBranchCond)
        {
            // The word at +132 of the pointed-to object leads to a record: its signed 16-bit value
            // at +8 is added to the pointer to form register 4, and its word at +12 is the guest
            // address called, with register 5 = 3. Example: a halfword 0xFFF8 sign-extends to −8,
            // so register 4 becomes the pointer minus 8.
            ctx->SetS32(2, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(6) + 132u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16( ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(2) + 12u));
            uint _disasmCalleeVaddr = ctx->GetU32(3);
            ctx->SetU64(31, 2562360ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_disasmCalleeVaddr, ctx, ram);
        }
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128( ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64( ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_0019CDE0 with the word at offset 28, then sets bit 0 of the word at +4 of the
    /// pointer at offset 32 and passes that pointer to sub_0019A1C0. Afterwards it writes 16 to
    /// offset 48 of the object and stores a float with bits 1065353216 at +48 of the offset-32
    /// pointer; register 2 returns 16.
    /// </summary>
    public static unsafe void sub_00271950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2562384u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128( ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64( ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 2562408ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(16) + 28u));
        sub_0019CDE0( ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) | 1ul);
        ctx->SetU64(31, 2562432ul);
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
        sub_0019A1C0( ctx, ram);
        ctx->SetS32(2, 16);
        // Offset 32 is read again because sub_0019A1C0 may have replaced it; the float goes
        // wherever it points now.
        ctx->SetS32(3, (int)Ps2Memory.Read32( ctx, ram, ctx->GetU32(16) + 32u));
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0,  ctx->GetU32(1));
        ctx->SetVec(16, Ps2Memory.Read128( ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64( ctx, ram, ctx->GetU32(29)));
        // The target is in register 3, loaded before registers 16 and 31 were restored, so those
        // restores don't move this store.
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(3) + 48u,  ctx->GetFpuBits(0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Zeroes offset 28 of the object at register 4 and runs into sub_002719B0 with every other
    /// register, including the return address in register 31, unchanged.
    /// </summary>
    public static unsafe void sub_002719A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2562472u, ctx, ram))
            return;
        Ps2Memory.Write32( ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(0));
        sub_002719B0( ctx, ram);
    }
}
