/*
 * Runs one routine over an emulated CPU context. Register 4 brings in a record pointer and FPU
 * register 12 brings in a float, which is scaled and then drives a chain of helper calls and a
 * per-record countdown. After an entry check with the dispatcher, it saves registers 16, 17, 31
 * and FPU 20 in a 64-byte stack frame. It leaves early when the record's first word is zero or its
 * word at +1200 is non-zero; otherwise it calls helpers in a fixed order with the record as first
 * argument. Flags at record+28 then select a countdown state machine, and each path past the entry
 * check restores the saved registers and hands register 31 to the dispatcher's return hook.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in ctx registers rather than C# parameters, and register 29 serves as the
    /// stack pointer into ram throughout.
    /// </summary>
    public static void sub_0018E370(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, the function returns
        // before touching the stack, so no frame is allocated or restored.
        if (RuntimeDispatcher.CheckEntry(0x018E370u, ctx, ram))
        {
            return;
        }

        // Allocates 64 bytes: register 31 goes at offset 0, register 17 at 16, register 16 at 32
        // and FPU register 20 at 48, and the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        // Register 17 keeps the incoming record pointer for the whole body, since register 4 is
        // overwritten as each call's first argument.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool branch_0018E3C0 = ctx->GetU64(2) == ctx->GetU64(0);
        // The incoming float in FPU 12 is parked in FPU 20, whose caller value was saved on the
        // stack just above.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        if (branch_0018E3C0)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1200u));
            bool branch_0018E3E0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if (!branch_0018E3E0)
            {
                // The address 5308416 plus 4294944384 wraps modulo 2^32 to 5308416 − 22912 =
                // 5285504, the global word loaded into register 4; meanwhile FPU 0 gets a fixed
                // constant through register 1.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
                // With no object in that global, the constant in FPU 0 scales the float. Otherwise
                // sub_001E0CD8 runs first with the object and its signed halfword at +88, and the
                // multiply uses whatever FPU 0 holds afterward.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->F[12] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                }
                else
                {
                    // Before each helper call, register 31 is set to the address after the call,
                    // which is the value the dispatcher's return hook receives.
                    ctx->SetU64(31, 1631168ul);
                    ctx->SetS32(5, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 88u)));
                    sub_001E0CD8(ctx, ram);
                    ctx->F[12] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                }

                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1631188ul);
                // From here on, FPU 20 holds the scaled float rather than the original argument.
                ctx->SetFpuBits(20, ctx->GetFpuBits(12));
                sub_00197788(ctx, ram);
                ctx->SetU64(31, 1631196ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001980A0(ctx, ram);
                ctx->SetU64(31, 1631204ul);
                // sub_0033F978 receives the address record+32 rather than the record itself.
                ctx->SetS32(4, ctx->GetS32(17) + 32);
                sub_0033F978(ctx, ram);
                // Picks an entry from a word array at record+524 using the index stored at
                // record+532; index 3, for example, shifts to 12 and reads record+536.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 532u));
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 524u));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
                else
                {
                    // A non-zero entry is used as an object whose word at +20 points to a table.
                    // The table's signed halfword at +88 adjusts the object pointer passed in
                    // register 4, and its word at +92 is the function called indirectly.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                    ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 88u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92u));
                    uint branchTarget_0018E4D0 = ctx->GetU32(3);
                    ctx->SetU64(31, 1631248ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(branchTarget_0018E4D0, ctx, ram);
                    // Both paths end with register 3 holding the record's first word again, since
                    // the indirect call may change register 3.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }

                ctx->SetS32(2, 2);
                // Only when that first word equals 2 do the two extra helpers run. Register 2
                // after sub_0018F810 then decides whether the object at record+620 gets the same
                // table-driven indirect call.
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetU64(31, 1631272ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0018F930(ctx, ram);
                    ctx->SetU64(31, 1631280ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0018F810(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 620u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 88u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92u));
                        uint branchTarget_0018E574 = ctx->GetU32(3);
                        ctx->SetU64(31, 1631312ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(branchTarget_0018E574, ctx, ram);
                    }
                }

                ctx->SetU64(31, 1631320ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00198638(ctx, ram);
                ctx->SetU64(31, 1631328ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001987E8(ctx, ram);
                // Register 16 now points at the sub-record at record+16, so its +4, +8 and +12
                // words are record+20, +24 and +28.
                ctx->SetS32(3, ctx->GetS32(17) + 16);
                ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
                // Flag values 1 or 2 skip sub_00198350; only when both are clear is it called,
                // with the record and the scaled float in FPU 12. Every branch re-reads the flags
                // afterward, so register 3 reflects any change the helper made.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                ctx->SetU64(2, ctx->GetU64(3) & 1ul);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                }
                else
                {
                    ctx->SetS32(2, ctx->GetS32(3) >> 1);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1631380ul);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        sub_00198350(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    }
                }

                // Flag value 16 enables a countdown in the float at sub-record+8. It is compared
                // with FPU 1, loaded from register 0 and hence zero, and when not already equal
                // the scaled float is subtracted.
                ctx->SetU64(2, ctx->GetU64(3) & 16ul);
                bool timerAdvanced = false;
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetFpuBits(1, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
                        timerAdvanced = true;
                    }
                }

                bool storeFlags = true;
                bool reloadFlags = true;
                // Without a countdown step, the mask -65536 | 65521 = 0xFFFFFFF1 clears flag
                // values 2, 4 and 8 before the store.
                if (!timerAdvanced)
                {
                    ctx->SetS32(2, -65536);
                    ctx->SetU64(2, ctx->GetU64(2) | 65521ul);
                    ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                }
                else
                {
                    // The decremented value is written back; while it stays above zero, the flags
                    // are only reloaded, unchanged.
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                    bool branch_0018E670 = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
                    if (branch_0018E670)
                    {
                        storeFlags = false;
                    }
                    else
                    {
                        // Once the value reaches zero or below, it is clamped to zero. Then a set
                        // value-1 flag is cleared and replaced by value 4; otherwise a set value-2
                        // flag is replaced by value 8; with neither set, the flags stay as read.
                        ctx->SetU64(2, ctx->GetU64(3) & 1ul);
                        bool branch_0018E688 = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(1));
                        if (!branch_0018E688)
                        {
                            ctx->SetS32(2, -65536);
                            ctx->SetU64(2, ctx->GetU64(2) | 65534ul);
                            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                            ctx->SetU64(2, ctx->GetU64(2) | 4ul);
                        }
                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(3) & 2ul);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                // This path already has the flags in register 2, so both the store
                                // and the reload are skipped.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                storeFlags = false;
                                reloadFlags = false;
                            }
                            else
                            {
                                ctx->SetS32(2, -65536);
                                ctx->SetU64(2, ctx->GetU64(2) | 65533ul);
                                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                                ctx->SetU64(2, ctx->GetU64(2) | 8ul);
                            }
                        }
                    }
                }

                // storeFlags and reloadFlags let the outcomes share one tail: store and reload,
                // reload only, or neither.
                if (storeFlags)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
                }

                if (reloadFlags)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                }

                // Flag value 4, whether just set by the countdown or left from before, restarts
                // the countdown. Two constants are written, and the flags drop values 1, 4 and 8
                // (mask 0xFFFFFFF2) and gain value 2.
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(1, 1077936128);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetS32(3, -65536);
                    ctx->SetU64(3, ctx->GetU64(3) | 65522ul);
                    // The second constant is assembled from an upper and a lower 16-bit half
                    // before moving to FPU 0.
                    ctx->SetS32(1, 1051328512);
                    ctx->SetU64(1, ctx->GetU64(1) | 43691ul);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(1));
                    // record+16 is the same address as sub-record+0, so FPU 1's constant fills
                    // both sub-record+0 and +8, while FPU 0's goes to +4.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    ctx->SetU64(2, ctx->GetU64(2) | 2ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
                }

                // Register 16 is restored here because the body reused it as the sub-record
                // pointer; the remaining registers are restored in the shared epilogue.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
        }

        // The epilogue undoes the prologue: the saved slots are read back, the 64 bytes are
        // released, and the saved register 31 goes to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
