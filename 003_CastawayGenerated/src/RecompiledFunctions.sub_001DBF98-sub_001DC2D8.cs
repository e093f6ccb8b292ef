/*
 * Runs guest routines against a CpuContext and emulated RAM using MIPS register roles: r29 is the
 * stack pointer, r31 the return address, r4 to r6 the arguments, r2 the result and r0 the constant
 * zero. Most methods follow a pointer to an object, read a function table through it, and make an
 * indirect call. That call passes the object pointer plus a signed 16-bit adjustment read from the
 * table; sub_001DC100 then clears the holder field it called through. sub_001DC290 and
 * sub_001DC2D8 work over a 64-word array, and sub_001DC248 runs the sweep before an optional
 * follow-up call. Every method first consults RuntimeDispatcher.CheckEntry, and all except
 * sub_001DC048 hand r31 to OnReturn when they finish.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 0 in r2 when the word at r4+4 is zero. Otherwise it calls the function at offset 100
    /// of the table held at offset 8 of that object, passing the object pointer plus the signed
    /// halfword at offset 96, and leaves the callee's r2 as the result.
    /// </summary>
    public static unsafe void sub_001DBF98(CpuContext* ctx, byte* ram)
    {
        // When the entry check reports true, the whole body is skipped, including frame setup, so
        // nothing has to be undone.
        if (RuntimeDispatcher.CheckEntry(0x1DBF98u, ctx, ram)) return;
        // Reserves a 16-byte frame and saves the 64-bit return address at its base, because the
        // indirect call below overwrites r31.
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -16)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4u))))));
        if ((ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetU64(2, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        }
        else
        {
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 8u))))));
            // The halfword is sign-extended, so a stored 65528 reads as -8 and moves the object
            // pointer backwards.
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 96u)))))));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 100u))))));
            var funcAddr = ctx->GetU32(2);
            // jalr $ra, $v0 (r31, r2)
            ctx->SetU64(31, 1949636u);
            // r4 is computed after r31 is set but before the call; an object at 4096 with
            // adjustment 16 is passed as 4112.
            ctx->SetS32(4, ((int)(ctx->GetS32(6) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
        }
        // r31 comes back from the frame before the frame is popped and control is handed to
        // OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs sub_001DC100 on the same r4 and then reports 1 in r2, whatever that call left there.
    /// </summary>
    public static unsafe void sub_001DBFD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DBFD0u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -16)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // jal sub_001DC100
        ctx->SetU64(31, 1949664u);
        sub_001DC100(ctx, ram);
        // r31 is reloaded from the frame because the jal replaced it with the return address set
        // just above.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(2, ((int)(1)));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes sure the object pointer at r4+4 is present, calling sub_001A58E8 first when it is
    /// zero. It then calls table slot 124, with adjustment 120, on that object, passing the
    /// caller's r5 as the second argument.
    /// </summary>
    public static unsafe void sub_001DBFF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DBFF0u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -48)));
        // r16 and r17 are saved as full 128-bit values because they carry the caller's r4 and r5
        // across both calls below.
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(17));
        ctx->SetU64(16, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4u))))));
        ctx->SetU64(17, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        // On the zero path, r4 still holds the holder pointer, and r5 is loaded with the holder's
        // first word before sub_001A58E8 runs.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 1949720u);
            ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))))));
            sub_001A58E8(ctx, ram);
        }
        // The field is read again instead of reusing r2, which still holds the value from before
        // the optional call.
        ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4u))))));
        // r5 is refilled from r17 because r5 may have been replaced on the zero path.
        ctx->SetU64(5, ((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 8u))))));
        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 120u)))))));
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 124u))))));
        var funcAddr2 = ctx->GetU32(2);
        // jalr $ra, $v0 (r31, r2)
        ctx->SetU64(31, 1949748u);
        ctx->SetS32(4, ((int)(ctx->GetS32(6) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(funcAddr2, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Loads the word at r3+24 into r2 and then continues into sub_001DC050 with the same context;
    /// it has no frame or return of its own.
    /// </summary>
    public static unsafe void sub_001DC048(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC048u, ctx, ram)) return;
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 24u))))));
        sub_001DC050(ctx, ram);
    }

    /// <summary>
    /// Makes three indirect calls. The first goes through a global object, and its float result
    /// updates the float at offset 4 of the object reached via r4+4. The next two are slots 148 and
    /// 36 on the object at r4+4.
    /// </summary>
    public static unsafe void sub_001DC050(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC050u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -32)));
        // The word at r2+1656 is a pointer whose own first word, not offset 8, is the table for
        // the first call.
        ctx->SetS32(2, ((int)(4849664)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(16));
        ctx->SetS32(5, ((int)(5767168)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetU64(16, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 1656u))))));
        // r5 becomes the second constant minus 19736 and is passed as the second argument of the
        // first indirect call.
        ctx->SetS32(5, ((int)(ctx->GetS32(5) + -19736)));
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6)))))));
        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + 40u)))))));
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 44u))))));
        var funcAddr3 = ctx->GetU32(3);
        // jalr $ra, $v1 (r31, r3)
        ctx->SetU64(31, 1949828u);
        ctx->SetS32(4, ((int)(ctx->GetS32(6) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(funcAddr3, ctx, ram);
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4u))))));
        // The first call's float result is in f0; it is copied to f1 so that f0 can receive the
        // stored float at offset 4.
        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, ((uint)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 4u))))));
        // The condition is true when stored < returned; stored 2.0 and returned 3.0 take the else
        // branch, while returned 1.0 leaves the stored value alone.
        ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[1]);
        if (!ctx->Cop1Condition)
        {
            // Both branches reload r6 from r16+4 so the next call uses the current object pointer.
            ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4u))))));
        }
        else
        {
            // The constant bits pass through r1 into f0; the returned value is written only when
            // it differs from this constant.
            ctx->SetS32(1, ((int)(-1082130432)));
            ctx->SetFpuBits(0, ((uint)(ctx->GetU32(1))));
            ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[1], ref ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 4u)), ctx->GetFpuBits(1));
            }
            ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4u))))));
        }
        // The slot-148 call receives zero as its second argument.
        ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 8u))))));
        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 144u)))))));
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 148u))))));
        var funcAddr4 = ctx->GetU32(2);
        // jalr $ra, $v0 (r31, r2)
        ctx->SetU64(31, 1949912u);
        ctx->SetS32(4, ((int)(ctx->GetS32(6) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(funcAddr4, ctx, ram);
        // The pointer is read again after the call and stays in r5, so the slot-36 call gets it
        // both adjusted in r4 and unadjusted as its second argument.
        ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4u))))));
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5) + 8u))))));
        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 32u)))))));
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 36u))))));
        var funcAddr5 = ctx->GetU32(2);
        // jalr $ra, $v0 (r31, r2)
        ctx->SetU64(31, 1949936u);
        ctx->SetS32(4, ((int)(ctx->GetS32(5) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(funcAddr5, ctx, ram);
        // Only r16 was saved by this method, so it is the only callee-saved register restored.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If the word at r4+4 is non-zero, calls table slot 28 (adjustment 24) on that object and then
    /// zeroes the word. It returns 1 in r2 on both paths.
    /// </summary>
    public static unsafe void sub_001DC100(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC100u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -32)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetU64(16, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4u))))));
        // With an empty field, the method only restores r16; r2 is still set to 1 below.
        if ((ctx->GetU64(5) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        }
        else
        {
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5) + 8u))))));
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 24u)))))));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 28u))))));
            var funcAddr6 = ctx->GetU32(2);
            // jalr $ra, $v0 (r31, r2)
            ctx->SetU64(31, 1950000u);
            ctx->SetS32(4, ((int)(ctx->GetS32(5) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(funcAddr6, ctx, ram);
            // Clearing the field after the call means a later sub_001DBF98 or sub_001DC148 on the
            // same r4 takes its zero path and returns 0.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 4u)), ((uint)(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        }
        ctx->SetS32(2, ((int)(1)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same shape as sub_001DBF98, but uses table slot 44 with the adjustment at 40. It returns 0
    /// for an empty field, and the callee's r2 otherwise.
    /// </summary>
    public static unsafe void sub_001DC148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC148u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -16)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4u))))));
        if ((ctx->GetU64(5) == ctx->GetU64(0)))
        {
            ctx->SetU64(2, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        }
        else
        {
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5) + 8u))))));
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 40u)))))));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 44u))))));
            var funcAddr7 = ctx->GetU32(2);
            // jalr $ra, $v0 (r31, r2)
            ctx->SetU64(31, 1950068u);
            ctx->SetS32(4, ((int)(ctx->GetS32(5) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(funcAddr7, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows two pointers: the word at r4, then the word at offset 24 of that object. If both are
    /// non-zero, it calls slot 60 (adjustment 56) on the second object; r2 is 1 on every path.
    /// </summary>
    public static unsafe void sub_001DC180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC180u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -16)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4)))))));
        if ((ctx->GetU64(4) == ctx->GetU64(0)))
        {
            // Each branch restores r31 itself so all three paths can share the final epilogue.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        }
        else
        {
            ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 24u))))));
            if ((ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
            }
            else
            {
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5) + 8u))))));
                ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 56u)))))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 60u))))));
                var funcAddr8 = ctx->GetU32(2);
                // jalr $ra, $v0 (r31, r2)
                ctx->SetU64(31, 1950132u);
                ctx->SetS32(4, ((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(funcAddr8, ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
            }
        }
        ctx->SetS32(2, ((int)(1)));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same two-level lookup as sub_001DC180, but calls table slot 68 with the adjustment at 64; it
    /// also returns 1 on every path.
    /// </summary>
    public static unsafe void sub_001DC1C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC1C8u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -16)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4)))))));
        if ((ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        }
        else
        {
            ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 24u))))));
            if ((ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
            }
            else
            {
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5) + 8u))))));
                ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(3) + 64u)))))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 68u))))));
                var funcAddr9 = ctx->GetU32(2);
                // jalr $ra, $v0 (r31, r2)
                ctx->SetU64(31, 1950204u);
                ctx->SetS32(4, ((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(funcAddr9, ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
            }
        }
        ctx->SetS32(2, ((int)(1)));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0047C480 with r4, zero in r5 and 256 in r6, then zeroes the word at offset 256 and
    /// returns r4 in r2.
    /// </summary>
    public static unsafe void sub_001DC210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC210u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -32)));
        ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(16));
        ctx->SetS32(6, ((int)(256)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // jal sub_0047C480
        ctx->SetU64(31, 1950252u);
        // r4 is copied into r16 before the call so the pointer survives it.
        ctx->SetU64(16, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        sub_0047C480(ctx, ram);
        ctx->SetU64(2, ((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        // Offset 256 lies just past the 256 bytes passed in r6.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 256u)), ((uint)(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the sweep in sub_001DC2D8 on r4. If bit 0 of the caller's r5 is set, it also calls
    /// sub_003C0480 with the same r4.
    /// </summary>
    public static unsafe void sub_001DC248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC248u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -48)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(16));
        ctx->SetU64(17, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetU64(31, 1950308u);
        ctx->SetU64(16, ((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        // r4 still holds the caller's first argument, so the sweep runs on it unchanged.
        sub_001DC2D8(ctx, ram);
        // An r5 of 3 keeps bit 0 and triggers the extra call; 2 does not.
        ctx->SetU64(16, ((ulong)(ctx->GetU64(16) & 1u)));
        // The flag is captured before r16 is reloaded from the frame on the next line.
        bool flagClear = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        if (!flagClear)
        {
            ctx->SetU64(31, 1950328u);
            ctx->SetU64(4, ((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            sub_003C0480(ctx, ram);
            // r16 is reloaded again after the extra call, so both paths leave it restored.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Scans up to 64 words starting at r4 and zeroes the first one equal to r5; if there is no
    /// match, memory is left unchanged. As a leaf it needs no frame and no saved r31.
    /// </summary>
    public static unsafe void sub_001DC290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC290u, ctx, ram)) return;
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4)))))));
        ctx->SetU64(6, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        // Index 0 is checked before the loop, so the loop starts at index 1.
        if ((ctx->GetU64(2) == ctx->GetU64(5)))
        {
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4))), ((uint)(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(6, ((int)(ctx->GetS32(6) + 1)));
        while (true)
        {
            // Index 64 ends the scan without writing, so indices 0 through 63 are covered.
            ctx->SetU64(2, ((ulong)(ctx->GetS64(6) < 64 ? 1 : 0)));
            bool outOfRange = (ctx->GetU64(2) == ctx->GetU64(0));
            // The shifted offset overwrites r2 only after the bound test has been captured in
            // outOfRange.
            ctx->SetS32(2, ((int)(((uint)(ctx->GetS32(6))) << 2)));
            if (outOfRange)
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetS32(2, ((int)(ctx->GetS32(4) + ctx->GetS32(2))));
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2)))))));
            bool found = (ctx->GetU64(3) == ctx->GetU64(5));
            // The index advances even on a match, but r2 still holds the address of the matched
            // word.
            ctx->SetS32(6, ((int)(ctx->GetS32(6) + 1)));
            if (found) break;
        }
        // If r5 matches the word at index 5, r2 is r4+20 and that word is zeroed. A zero r5
        // matches the first empty slot, so nothing changes.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2))), ((uint)(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks 64 words starting at r4. For each non-zero entry, it calls table slot 12 (adjustment
    /// 8) through the pointer at offset 148 of the entry, passing 3 as the second argument, then
    /// zeroes the entry.
    /// </summary>
    public static unsafe void sub_001DC2D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DC2D8u, ctx, ram)) return;
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -48)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(17));
        ctx->SetU64(16, ((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // r17 drops before the test, reaching 63-k after pass k, so the loop stops after pass 64.
        ctx->SetS32(17, ((int)(63)));
        do
        {
            ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))))));
            ctx->SetS32(17, ((int)(ctx->GetS32(17) + -1)));
            // r5 is set every pass because the indirect call may change it.
            ctx->SetS32(5, ((int)(3)));
            if ((ctx->GetU64(6) != ctx->GetU64(0)))
            {
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 148u))))));
                ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + 8u)))))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 12u))))));
                var funcAddr10 = ctx->GetU32(3);
                // jalr $ra, $v1 (r31, r3)
                ctx->SetU64(31, 1950484u);
                ctx->SetS32(4, ((int)(ctx->GetS32(6) + ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(funcAddr10, ctx, ram);
                // Each entry is zeroed only after its own call returns; empty entries are skipped
                // without a call.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ((uint)(0)));
            }
            // r16 is callee-saved, so the cursor survives the call and advances one word per pass.
            ctx->SetS32(16, ((int)(ctx->GetS32(16) + 4)));
        } while (!(ctx->GetS64(17) < 0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
