/*
 * Three routines that drive a per-object state machine and a ramped float. Each takes an object
 * pointer in register 4 and reads and writes fields at fixed byte offsets from it. sub_00321E78 is
 * the outer step: when the word at offset 1948 is non-zero and sub_003E24E0 returns non-zero, it
 * runs helpers and then sub_003220A0 followed by sub_00321FA8 on the same object. sub_003220A0
 * moves the state word at 1896 between 0, 1, 2 and -1 and sets or clears a shared global slot.
 * sub_00321FA8 ramps the float at 1876 toward 1.0 or 0.0 from the flag it recomputes at 1924.
 * Register 29 serves as the stack pointer, register 31 as the return address and register 2 as the
 * result, and every exit after a CheckEntry that returns false ends with OnReturn.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Per-step driver for the object in register 4. It leaves with no further work when the word
    /// at offset 1948 is zero, when sub_003E24E0 returns zero, or when sub_00348D30 returns
    /// non-zero; otherwise it goes on to the later checks below.
    /// </summary>
    public static unsafe void sub_00321E78(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the routine leaves before
        // touching the stack, so no epilogue runs.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00321E78, ctx, ram)) return;
        // Reserves a 48-byte frame: sp+32 keeps register 16 as a 128-bit value, sp+16 keeps the
        // return address, and sp+0 is the out slot filled by sub_0019E6C0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Register 16 keeps the object pointer across all the calls below, and each helper's
        // argument is rebuilt from it; adding register 0, which reads as zero, is a plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1948));
        // The test is taken before register 2 is overwritten with 0x4A0000, so the branch still
        // checks the word at offset 1948.
        bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 0x4A0000);
        if (!isNull)
        {
            ctx->SetU64(31, 0x321E9C); // return address
            // 0x4A0000 plus 0xFFFFFDB0 wraps in 32-bit unsigned arithmetic to 0x49FDB0, so this
            // loads a global word as the argument for sub_003E24E0.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFDB0u));
            sub_003E24E0(ctx, ram);
            // A zero result ends the step. Every early exit restores register 16 itself and jumps
            // past the shared restore to the common return-address reload.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                goto L_0x00321E7F_post;
            }
            ctx->SetU64(31, 0x321EAC); // return address
            // The four helpers run in this order with the object as their only argument.
            // sub_003220A0 reads offsets 1876, 1920 and 1924 before sub_00321FA8 rewrites them, so
            // it acts on the values from the previous step.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00348D50(ctx, ram);
            ctx->SetU64(31, 0x321EB4); // return address
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003220A0(ctx, ram);
            ctx->SetU64(31, 0x321EBC); // return address
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00321FA8(ctx, ram);
            ctx->SetU64(31, 0x321EC4); // return address
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00348D30(ctx, ram);
            // A non-zero result from sub_00348D30 ends the step here, before any call through the
            // object at offset 1828.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                goto L_0x00321E7F_post;
            }
            ctx->SetU64(31, 0x321ED4); // return address
            // The pointer at offset 1828 is passed to sub_002535B0, and if that returns non-zero
            // the same pointer is used below.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828));
            sub_002535B0(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                goto L_0x00321E7F_post;
            }
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828));
            // Indirect call through a table. q is the word at offset 1520 of the 1828 object, and
            // its first word points at a table whose byte 32 holds a signed 16-bit adjustment and
            // whose byte 36 holds the target. The callee gets q plus the adjustment, so q = 0x1000
            // with adjustment -8 passes 0x0FF8.
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
            // The target is latched before register 4 is rewritten, so the call uses the table
            // value.
            uint r17_73 = ctx->GetU32(5);
            ctx->SetU64(31, 0x321EF8); // return address
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(r17_73, ctx, ram);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828));
            // The signed halfword at offset 1374 of the 1828 object is copied to offset 1892 on
            // every path below.
            ctx->SetS32(3, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1374));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1892, ctx->GetU32(3));
            }
            else
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1892));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1892, ctx->GetU32(3));
                }
                else
                {
                    // This path runs only when the halfword is zero and offset 1892 was non-zero,
                    // that is, on a change from non-zero to zero. Here the float 1.0 (bit pattern
                    // 0x3F800000) is stored at offset 4 before 1892 is cleared.
                    ctx->SetS32(1, 0x3F800000);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(0));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1892, ctx->GetU32(3));
                }
            }
            ctx->SetU64(31, 0x321F30); // return address
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00348DF0(ctx, ram);
            ctx->SetU64(31, 0x321F38); // return address
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00348E38(ctx, ram);
            // The rest runs only when offsets 1932 and 1956 both hold 1. Register 3 keeps the 1
            // read from 1932, so the second test compares 1956 against it.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1932));
            ctx->SetS32(2, 1);
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                goto L_0x00321E7F_post;
            }
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1956));
            if (!(ctx->GetU64(2) == ctx->GetU64(3)))
            {
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                goto L_0x00321E7F_post;
            }
            // This step needs a non-null object at offset 1828, and the word at offset 192 of the
            // object it points to at offset 236 must be zero.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                goto L_0x00321E7F_post;
            }
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 192));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                goto L_0x00321E7F_post;
            }
            // sub_0019E6C0 gets sp+0 in register 5 as an out slot that starts at zero, and
            // register 4 still holds the pointer from offset 236.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)0);
            ctx->SetU64(31, 0x321F7C); // return address
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0019E6C0(ctx, ram);
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
            // A non-zero value left in the slot is passed to sub_004525B8 in register 4. On both
            // paths offset 1956 is cleared, so this step runs again only after 1956 is set back to
            // 1.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1956, (uint)0);
            }
            else
            {
                ctx->SetU64(31, 0x321F90); // return address
                sub_004525B8(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1956, (uint)0);
            }
        }
        // Shared restore for the path where offset 1948 is zero and the path where the final step
        // completed.
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    // Every path reloads the return address, pops the 48-byte frame and hands the return address
    // to OnReturn.
    L_0x00321E7F_post:
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine with no frame, so register 31 still holds the caller's return address. It
    /// recomputes the flag at offset 1924, then ramps the float at 1876 up toward 1.0 while the
    /// flag is set, or down toward 0.0 while it is clear and the state at 1896 is 2 or -1.
    /// </summary>
    public static unsafe void sub_00321FA8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00321FA8, ctx, ram)) return;
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // The flag starts at zero on each call and becomes 1 only when bit 128 of the signed
        // halfword at offset 1374 of the 1828 object is set. For example, 0x0085 has that bit set
        // and 0x0005 does not.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1924, (uint)0);
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1828));
        ctx->SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1374));
        ctx->SetU64(2, ctx->GetU64(2) & 128);
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!flagClear)
        {
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1924, ctx->GetU32(2));
        }
        ctx->SetS32(2, 0x510000);
        // A non-zero global word at 0x51516C (0x510000 plus 20844) overrides the bit and forces
        // the flag back to zero.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20844));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1924, (uint)0);
        }
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1924));
        bool modeClear = ctx->GetU64(2) == ctx->GetU64(0);
        // Offset 1920 marks whether a ramp is running.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1920));
        if (!modeClear)
        {
            bool active = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 0x510000);
            // When the flag is set and no ramp is running, this starts one: 1876 is reset to 0.0
            // and 1920 is set to 1. The upward steps happen on later calls.
            if (!active)
            {
                ctx->SetS32(2, 1);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1876, (uint)0);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1920, ctx->GetU32(2));
                Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetS32(3, 0x4A0000);
            // The step size is twice the product of a global float at 0x49FDC4 (0x4A0000 plus
            // 4294966724, wrapped) and the float at offset 152 of the object whose pointer sits at
            // 0x50A680. For example, 0.5 and 0.25 give 0.125, doubled to a step of 0.25.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966724u));
            ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 152));
            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1876));
            ctx->F[0] = Castaway.Core.Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[0]);
            ctx->F[1] = Castaway.Core.Ps2Float.Add(ctx->F[1], ctx->F[0]);
            // Once the sum reaches 1.0, the stored value is replaced by 1.0 and 1920 stays 1. For
            // example, 0.875 plus 0.25 gives 1.125, which is stored as 1.0.
            ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1876, ctx->GetFpuBits(1));
            if (ctx->Cop1Condition)
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1876, ctx->GetFpuBits(2));
                Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        else
        {
            // With the flag clear and no ramp running there is nothing to do.
            bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!inactive)
            {
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1896));
                // isTwo is captured before register 2 becomes -1, so the test accepts a state of
                // either 2 or -1 at offset 1896.
                bool isTwo = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, -1);
                if (isTwo || ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, 0x510000);
                    ctx->SetS32(3, 0x4A0000);
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
                    ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966724u));
                    ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 152));
                    ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1876));
                    ctx->F[0] = Castaway.Core.Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    // Register 0 reads as zero, so the lower limit in F2 is the bit pattern of
                    // 0.0.
                    ctx->SetFpuBits(2, ctx->GetU32(0));
                    ctx->F[0] = Castaway.Core.Ps2Float.Add(ctx->F[0], ctx->F[0]);
                    ctx->F[1] = Castaway.Core.Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                    // Same step as the rise, but subtracted. At 0.0 or below the value is clamped
                    // to 0.0 and 1920 is cleared, which ends the ramp. For example, 0.125 minus
                    // 0.25 gives -0.125, which is stored as 0.0.
                    ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1876, ctx->GetFpuBits(1));
                    if (ctx->Cop1Condition)
                    {
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1876, ctx->GetFpuBits(2));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1920, (uint)0);
                    }
                }
            }
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// State step on the word at offset 1896: -1 does nothing, 0 may move to 1, 1 moves to 2, 2 may
    /// move back to -1, and any other value is left alone. The global word at 0x49AABC (0x4A0000
    /// plus 4294945468, wrapped) gets this object when state 0 moves to 1 and is cleared when state
    /// 1 moves to 2.
    /// </summary>
    public static unsafe void sub_003220A0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003220A0, ctx, ram)) return;
        // 64-byte frame that saves registers 16, 17 and 18 as 128-bit values at sp+48, sp+32 and
        // sp+16, and the return address at sp+0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // When offset 1952 is set and 1904 is clear, sub_00348CA0 runs with the object still in
        // register 4, and a non-zero result clears 1952. On every branch register 17 ends up
        // holding the state at 1896.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1952));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1896));
        }
        else
        {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1904));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1896));
            }
            else
            {
                ctx->SetU64(31, 0x3220D8); // return address
                sub_00348CA0(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1952, (uint)0);
                }
                ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1896));
            }
        }
        // Register 5 keeps -1 so the abandon path below can store it into 1896 without reloading.
        ctx->SetS32(5, -1);
        if (ctx->GetU64(17) == ctx->GetU64(5))
        {
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        else
        {
            // Register 2 is set to 1 before the branch so the later test for state 1 can reuse it.
            bool stateNonZero = !(ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!stateNonZero)
            {
                ctx->SetS32(3, 0x4A0000);
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945468u));
                // While the global slot is non-zero, state 0 waits with no changes. Register 18 is
                // set on both paths because the slot is written through it after the start.
                bool ownerSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                if (ownerSet)
                {
                    goto L_restore_s0;
                }
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828));
                // If the word at offset 192 of the object at offset 236 of the 1828 object is
                // non-zero, state 0 is abandoned: 1896 becomes -1 and 1904 and 1912 are cleared.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1920));
                }
                else
                {
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1896, ctx->GetU32(5));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1904, (uint)0);
                    goto L_clear_1912;
                }
                // Start conditions are checked in order. A running ramp (1920 non-zero) whose
                // value at 1876 has reached 1.0 starts at once; otherwise a non-zero 1912 starts.
                // Failing both, a zero 1924 starts, while a non-zero 1924 leaves state 0 waiting.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1912));
                }
                else
                {
                    ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1876));
                    ctx->SetS32(1, 0x3F800000);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                    bool reached = ctx->Cop1Condition;
                    // Register 3 must hold 0x4A0000 on every route into L_start, because the table
                    // pointer is read from 0x4A0728 (0x4A0000 plus 1832).
                    ctx->SetS32(3, 0x4A0000);
                    if (reached)
                    {
                        goto L_start;
                    }
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1912));
                }
                bool pending = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, 0x4A0000);
                if (!pending)
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1924));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                        goto L_0x0032256C_post;
                    }
                    ctx->SetS32(3, 0x4A0000);
                }
            // Start of state 0: calls the entry at bytes 64 and 68 of the table behind the object
            // at 0x4A0728, using the same adjustment-plus-target layout as in sub_00321E78. It
            // then records this object in the global slot.
            L_start:
                ctx->SetS32(17, 1);
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1832));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x322188); // return address
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294945468u, ctx->GetU32(16));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x322198); // return address
                // State 1 is written to 1896 before sub_00348D30 runs, so it is in place whatever
                // that call returns.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1896, ctx->GetU32(17));
                sub_00348D30(ctx, ram);
                // busy holds true when sub_00348D30 returned zero. Only a non-zero result triggers
                // the call through bytes 56 and 60 of the table behind the object at 0x5A8674
                // (0x5B0000 plus 4294936180, wrapped).
                bool busy = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 0x5B0000);
                if (!busy)
                {
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180u));
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
                    uint callback = ctx->GetU32(2);
                    ctx->SetU64(31, 0x3221B8); // return address
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                }
                ctx->SetS32(4, 0x510000);
                // Offset 1928 gets register 17, which was set to 1 at L_start. sub_00317018 then
                // gets 0x513C30 (0x510000 plus 15408) in register 4, the object in register 5 and
                // 1 in register 6.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1928, ctx->GetU32(17));
                ctx->SetS32(4, ctx->GetS32(4) + 15408);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3221D0); // return address
                ctx->SetS32(6, 1);
                sub_00317018(ctx, ram);
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                goto L_0x0032256C_post;
            }
            // State 1: a non-zero sub_00348D30 result leaves the object in state 1 for a later
            // call. Otherwise sub_001324B0 runs on the word at offset 1832, 1936 gets the state
            // value 1 held in register 17, the global slot is cleared, and 1896 becomes 2.
            bool notOne = !(ctx->GetU64(17) == ctx->GetU64(2));
            ctx->SetS32(2, 2);
            if (!notOne)
            {
                ctx->SetU64(31, 0x3221E8); // return address
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00348D30(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                    goto L_0x0032256C_post;
                }
                ctx->SetU64(31, 0x3221F8); // return address
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
                sub_001324B0(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1936, ctx->GetU32(17));
                ctx->SetS32(2, 0x4A0000);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945468u, (uint)0);
                ctx->SetS32(3, 2);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1896, ctx->GetU32(3));
                goto L_restore_s0;
            }
            // Any state other than -1, 0, 1 or 2 leaves the object unchanged.
            if (!(ctx->GetU64(17) == ctx->GetU64(2)))
            {
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                goto L_0x0032256C_post;
            }
            // State 2: after sub_001321F8 runs on the word at offset 1832, the object returns to
            // -1 with 1904 and 1912 cleared. The one exception is a running ramp (1920 non-zero)
            // with 1912 and 1924 both zero, which stays in state 2.
            ctx->SetU64(31, 0x322220); // return address
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
            sub_001321F8(ctx, ram);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1920));
            bool modeClear = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 holds -1 on every path to the writes below, since it supplies the new
            // value of 1896.
            ctx->SetS32(2, -1);
            if (!modeClear)
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1912));
                bool pending = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, -1);
                if (!pending)
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1924));
                    bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, -1);
                    if (flagClear)
                    {
                        goto L_restore_s0;
                    }
                }
            }
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1904, (uint)0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1896, ctx->GetU32(2));
        // Shared by the state 2 reset and the abandoned state 0, both of which must clear 1912.
        L_clear_1912:
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1912, (uint)0);
        // Paths that arrive here have not yet restored register 16; paths that jump straight to
        // the tail restored it themselves.
        L_restore_s0:
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
    // Common tail: restores registers 17 and 18 and the return address, pops the 64-byte frame and
    // passes the return address to OnReturn.
    L_0x0032256C_post:
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
