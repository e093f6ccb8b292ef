/*
 * Implements a group of MIPS routines over a CpuContext register file and a flat RAM buffer. By
 * the MIPS convention the code follows, registers 4 to 8 carry arguments, register 2 the result,
 * 29 the stack pointer and 31 the return address. Each function returns at once when
 * RuntimeDispatcher.CheckEntry reports true. Otherwise it builds a stack frame, saves the
 * callee-saved registers it uses, does its work, restores them and, except sub_00406310, hands
 * register 31 to RuntimeDispatcher.OnReturn. Several routines make table-driven calls: they read a
 * table address from an object, take a signed 16-bit adjustment and a target address from a fixed
 * slot, add the adjustment to the object pointer and jump through RuntimeDispatcher.CallIndirect.
 * sub_00406110 raises a counter at object offset 48 that sub_004061A8 lowers, while sub_004063C0
 * appends to fixed-capacity parallel arrays indexed by a count at offset 676.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated translations of MIPS functions to C#.
/// </summary>
public static partial class RecompiledFunctions
{
    // Function at 0x004060C8
    public static unsafe void sub_004060C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004060C8u, ctx, ram)) return;
        {
            // The frame is 32 bytes, with ra at sp+0 and the full 128-bit s0 at sp+16. Both are
            // restored before OnReturn, so callers see s0 unchanged even though it holds the
            // object pointer here.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // a1 is only tested and never changed, so when the slot is called it receives the
            // caller's second argument unchanged.
            bool _cond0 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!_cond0)
            {
                // This is a table-driven call. The word at the object is a table address; the
                // halfword at +520 is sign-extended and added to the object pointer to form a0,
                // and the word at +524 is the target. For example, object 0x1000 with adjustment
                // -8 gives a0 = 0xFF8.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 520));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 524));
                uint _target0 = ctx->GetU32(3);
                // Register 31 is set to the point after the call, as a MIPS jump-and-link would,
                // before control passes to the target.
                ctx->SetU64(31, 0x004060F0u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_target0, ctx, ram);
                // After the call, the count at object offset 56 is reached through s0, because a0
                // and the scratch registers may have been overwritten. Register 2 is left holding
                // the decremented count.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    // Function at 0x00406110
    public static unsafe void sub_00406110(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00406110u, ctx, ram)) return;
        {
            // The frame is 64 bytes: s0 to s2 are saved as 128-bit values at sp+48, 32 and 16, and
            // ra at sp+0. s1 keeps the object and s2 the second argument, so both survive up to
            // three calls.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // The first call goes to slot 528/532 on the object with a1 forwarded. Its result
            // becomes s0 and decides every later step.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 528));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 532));
            uint _target0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00406140u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_target0, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // A zero result returns 0 at once without touching the counter.
            bool _cond1 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if (!_cond1)
            {
                // On a nonzero result, the counter at object offset 48 goes up by one before the
                // result object is queried. sub_004061A8 is the routine here that lowers it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(2));
                // The second call reads the result object's table pointer at offset 32, not at
                // offset 0, and uses slot 16/20, with a1 reset to the saved second argument.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint _target1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0040616Cu);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_target1, ctx, ram);
                // Register 2 is loaded with the result object before the branch, so a nonzero
                // answer from the second call makes the function return that object.
                bool _cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                if (!_cond2)
                {
                    // When the second call returns zero, the first object's slot 232/236 is called
                    // with the result object as a1, and the function then returns 0. The counter
                    // raised above is not lowered on this path.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 232));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
                    uint _target2 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0040618Cu);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_target2, ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    // Function at 0x004061A8
    public static unsafe void sub_004061A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004061A8u, ctx, ram)) return;
        {
            // Only ra is saved. The object pointer sits in register 6, which is used before the
            // call and not after it.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            bool _cond3 = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // With a zero second argument nothing happens. Otherwise the counter at object offset
            // 48 drops by one, for example from 3 to 2, and slot 536/540 is called with a1
            // unchanged.
            if (!_cond3)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 48));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 48, ctx->GetU32(2));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 536));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 540));
                uint _target3 = ctx->GetU32(2);
                ctx->SetU64(31, 0x004061D8u);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_target3, ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    // Function at 0x004061E8
    public static unsafe void sub_004061E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004061E8u, ctx, ram)) return;
        {
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // This calls slot 544/548 of the object in a0. Register 5 is reused for the
            // adjustment, so the callee receives that adjustment in a1 rather than the caller's
            // a1. Register 2 keeps whatever the callee returns.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 544));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 548));
            uint _target4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00406204u);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            RuntimeDispatcher.CallIndirect(_target4, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    // Function at 0x00406210
    public static unsafe void sub_00406210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00406210u, ctx, ram)) return;
        {
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // This follows the same pattern with slot 552/556. Here the adjustment goes through
            // register 3 and the target through register 6, so a1 reaches the callee unchanged
            // while a2 is overwritten.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 552));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 556));
            uint _target5 = ctx->GetU32(6);
            ctx->SetU64(31, 0x0040622Cu);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            RuntimeDispatcher.CallIndirect(_target5, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    // Function at 0x00406238
    public static unsafe void sub_00406238(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00406238u, ctx, ram)) return;
        {
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x0040624Cu);
            // The second argument is held in s0 because sub_003BD7F0 may change a1; a0 goes to
            // that call as given.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            sub_003BD7F0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // The result of sub_003BD7F0 becomes a0 for sub_003BFC60, with the saved argument as
            // a1, 16 as a2, and zero in a3 and register 8.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, 16);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00406264u);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFC60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    // Function at 0x00406278
    public static unsafe void sub_00406278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00406278u, ctx, ram)) return;
        {
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x0040628Cu);
            // As in sub_00406238, the second argument is held in s0 so it survives the call to
            // sub_003BD7F0.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            sub_003BD7F0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00406298u);
            // sub_003BFF60 receives the result of sub_003BD7F0 and the saved second argument.
            // Registers 6 and up are not set, so they hold whatever sub_003BD7F0 left there.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    // Function at 0x004062A8
    public static unsafe void sub_004062A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004062A8u, ctx, ram)) return;
        {
            // The frame is 64 bytes: f20 at sp+48, s0 at sp+32, ra at sp+16, and a three-word
            // buffer at sp+0 whose address both calls receive as a1.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // f20 is loaded with a fixed bit pattern through register 1. Because this routine
            // saves and restores f20 itself, the value is expected to survive the first call, so
            // it can be stored again for the second.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            // s0 holds the object address plus 64, so the same pointer is passed as a0 to both
            // calls; for example, object 0x2000 gives 0x2040.
            ctx->SetS32(16, ctx->GetS32(4) + 64);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(20));
            ctx->SetU64(31, 0x004062DCu);
            // The first buffer is f20, f20, and then the zero register's bits as the third word.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            sub_003DB740(ctx, ram);
            // The buffer is rebuilt before the second call rather than assumed intact after
            // sub_003DB740: two copies of f20 again, and a second fixed pattern, carried in f0, as
            // the third word.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(20));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
            ctx->SetU64(31, 0x004062FCu);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
            sub_003DBDE0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    // Function at 0x00406310
    public static unsafe void sub_00406310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00406310u, ctx, ram)) return;
        {
            // This raises the stack pointer by 64 and then runs sub_00406318, so that body builds
            // its 80-byte frame 64 bytes higher than on a direct call. Control leaves through
            // sub_00406318's own OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            sub_00406318(ctx, ram);
        }
    }

    // Function at 0x00406318
    public static unsafe void sub_00406318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00406318u, ctx, ram)) return;
        {
            // The frame is 80 bytes and saves s0 to s3 and ra. s0 keeps the object from a0, and s3
            // keeps the a1 value that every path finally stores at object offset 20.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The LoadDoubleLeft/Right pair reads 8 bytes from a2 with no alignment requirement,
            // and the store pair writes them to object offsets 156 through 163.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 163u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 156u);
            // With a zero second argument, it only stores that zero at offset 20.
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(19));
            }
            else
            {
                // With a nonzero second argument, the word at offset 144 is checked; if it is
                // already set, no setup runs.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(19));
                }
                else
                {
                    // Otherwise sub_00412B08 is called with a0 = 5242880 - 40 and a1 = 1, and its
                    // result is kept in s1.
                    ctx->SetS32(4, 5242880);
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, 0x0040636Cu);
                    ctx->SetS32(4, ctx->GetS32(4) + -40);
                    sub_00412B08(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    // sub_00412A50 then gets s2 = 5832704 - 19960 and s1. s2 holds that value so
                    // it can serve again as a0 for the next call.
                    ctx->SetS32(2, 5832704);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(18, ctx->GetS32(2) + -19960);
                    ctx->SetU64(31, 0x00406384u);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00412A50(ctx, ram);
                    bool _cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // Only on a nonzero answer is sub_004127D8 called with s2, s1 and two zeros,
                    // with its result stored at offset 144. On a zero answer, offset 144 stays 0
                    // and the next call with a nonzero a1 runs this setup again.
                    if (!_cond4)
                    {
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0040639Cu);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_004127D8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(2));
                    }
                    // This is reached from both inner paths, so offset 20 is written however the
                    // setup went.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(19));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    // Function at 0x004063C0
    public static unsafe void sub_004063C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004063C0u, ctx, ram)) return;
        {
            // This is a leaf routine with no frame. a0 is kept in register 8 and a1 in register 9
            // because a0 and a1 are reused as scratch.
            ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
            // The count at offset 676 is compared with 16, and at 16 the call does nothing. That
            // bound fits four parallel arrays ending where the count lies: words at 164 (ending at
            // 228), 12-byte records at 228 (ending at 420) and at 420 (ending at 612), and words
            // at 612 (ending at 676).
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 676));
            ctx->SetS32(2, 16);
            bool _cond5 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
            if (!_cond5)
            {
                // Slot i gets the flag 1 at 164 + 4i.
                ctx->SetS32(3, ctx->GetS32(3) << 2);
                ctx->SetS32(4, 1);
                ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(3));
                ctx->SetS32(5, 12);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 164, ctx->GetU32(4));
                // The count is re-read and multiplied by 12 through the HI/LO path to find record
                // offsets. For example, count 3 puts the first record at 228 + 36 = 264, spanning
                // 264 to 275.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 676));
                { long _r = (long)ctx->GetS32(2) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)_r; ctx->HI = (ulong)(int)(_r >> 32); ctx->SetS32(3, (int)_r); }
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(8));
                // Twelve bytes from a1 are copied as an unaligned 8-byte pair plus a word at +8.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(9) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(9));
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 235u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 228u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 236, ctx->GetU32(10));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 676));
                { long _r = (long)ctx->GetS32(3) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)_r; ctx->HI = (ulong)(int)(_r >> 32); ctx->SetS32(2, (int)_r); }
                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(8));
                // The same 12-byte copy from a2 goes to 420 + 12i.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(6) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(6));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 427u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 420u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 428, ctx->GetU32(5));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 676));
                ctx->SetS32(2, ctx->GetS32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                // a3 is stored as the word at 612 + 4i, and then the count rises by one. With
                // count 3, that word is at 624 and the count becomes 4.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 612, ctx->GetU32(7));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 676));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 676, ctx->GetU32(3));
            }
            // No result is set on purpose. Register 2 ends holding 16 when the arrays are full, or
            // an address inside the object otherwise.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    // Function at 0x00406458
    public static unsafe void sub_00406458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00406458u, ctx, ram)) return;
        {
            // This copies two 32-bit words from the address in a2 to the address in a0 by way of
            // f1 and f0, so both float registers are clobbered. a0 is returned in register 2, and
            // a1 is ignored.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

}
