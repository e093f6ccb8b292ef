using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled MIPS function: 0x00247710.
    /// </summary>
    public static unsafe void sub_00247710(CpuContext* ctx, byte* ram)
    {
        // Calls sub_001DFA00 with the object in a0 and a1 = 0. It then calls the handler at table
        // offset 0x3C for each attached entry. It returns in v0 the latest nonzero handler result,
        // or 0 if no result was nonzero or the list is empty. When CheckEntry returns true, the
        // routine returns before sp or any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x247710u, ctx, ram))
        {
            return;
        }
        // prologue: negative frame reservation
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // a1 = 0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $s0, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(16));
        // s0 = a0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s3, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(19));
        // sq $s4, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(20));
        // sq $s1, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(17));
        // s4 = 0
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $s2, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(18));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // ra = 0x00247740 (jal link)
        ctx->SetU64(31, 0x247740UL);
        // s3 = 0
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        // jal to function
        sub_001DFA00(ctx, ram);
        // v0 = *(u32*)(s0 + 0x10)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 16)));
        // A zero first entry word at object + 0x10 means an empty list, so the loop is skipped and
        // s4 = 0 is returned.
        bool cpu2_equal = ctx->GetU64(2) == ctx->GetU64(0);
        // v1 = s0 + 0x10
        ctx->SetS32(3, ctx->GetS32(16) + 16);
        if (!cpu2_equal)
        {
            // s0 = v1
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            // s2 = 0
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            // s1 = 0
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // v0 = s0 + s1
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
            // Entries are 24 bytes apart starting at object + 0x10, and each begins with a
            // pointer. s1 and s2 both hold 24 × entries visited, so entry n is at s0 + 24n; the
            // third entry is at object + 0x10 + 48 = object + 0x40. s3 counts handler calls.
            while (true)
            {
                // s3 = s3 + 1
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                // a1 = *(u32*)(v0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                // s2 = s2 + 0x18
                ctx->SetS32(18, ctx->GetS32(18) + 24);
                // s1 = s1 + 0x18
                ctx->SetS32(17, ctx->GetS32(17) + 24);
                // v1 = *(u32*)(a1 + 0xC)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 12)));
                // a0 = *(i16*)(v1 + 0x38)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 56)));
                // v0 = *(u32*)(v1 + 0x3C)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 60)));
                // The target is the word at +0x3C of the entry's table. a0 then becomes the entry
                // pointer plus the signed 16-bit adjustment at +0x38; entry 0x1000 with adjustment
                // -8 gives a0 = 0xFF8.
                uint callTarget = ctx->GetU32(2);
                // ra = 0x00247784
                ctx->SetU64(31, 0x247784UL);
                // a0 = a1 + a0
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                // jalr to v0
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // A zero result leaves s4 unchanged, so the return value is the latest nonzero
                // result; results 3, 0, 0 return 3.
                if (ctx->GetU64(2) != 0UL)
                {
                    // s4 = v0
                    ctx->SetU64(20, ctx->GetU64(2));
                }
                // v0 = s3 < 8
                ctx->SetU64(2, (long)ctx->GetS64(19) < 8 ? 1UL : 0UL);
                bool cpu3_equal = ctx->GetU64(2) == ctx->GetU64(0);
                // v0 = s0 + s2
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(18));
                // After eight calls the loop stops without reading a ninth slot.
                if (cpu3_equal)
                {
                    break;
                }
                // v1 = *(u32*)(v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                // if (v1 == 0) break
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    // A zero first word ends the list before the count limit is reached.
                    break;
                }
                // v0 = s0 + s1
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
            }
        }
        // v0 = s4
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        // lq $s0, 0x50($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
        // lq $s1, 0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        // lq $s2, 0x30($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        // lq $s3, 0x20($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        // lq $s4, 0x10($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        // epilogue: restore stack pointer
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Runs last, after sp and ra are restored, so the runtime resumes at the caller's return
        // address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled MIPS function: 0x002477C8.
    /// </summary>
    public static unsafe void sub_002477C8(CpuContext* ctx, byte* ram)
    {
        // Calls sub_001DFA00(object, 0), then calls the handler at table offset 0x54 for each
        // attached entry. When that handler returns nonzero, it also calls the handler at 0x4C and
        // sub_001DF9F8 on the entry. Finally it calls sub_001DFA00 again, with a1 set to the first
        // nonzero sub_001DF9F8 result, or 0 if there was none.
        if (RuntimeDispatcher.CheckEntry(0x2477C8u, ctx, ram))
        {
            return;
        }
        // prologue: negative frame reservation
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // a1 = 0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $s2, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(18));
        // s2 = a0
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s1, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(17));
        // sq $s5, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(21));
        // sq $s0, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(16));
        // s1 = 0
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $s3, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(19));
        // sq $s4, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(20));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // ra = 0x002477FC (jal link)
        ctx->SetU64(31, 0x2477FCUL);
        // s5 = 0
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        // jal to function
        sub_001DFA00(ctx, ram);
        // v0 = *(u32*)(s2 + 0x10)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 16)));
        // With an empty list the loop is skipped, and the final call gets a1 = 0, the same as the
        // first call.
        bool cpu2_equal = ctx->GetU64(2) == ctx->GetU64(0);
        // a0 = s2 + 0x10
        ctx->SetS32(4, ctx->GetS32(18) + 16);
        if (!cpu2_equal)
        {
            // s4 = 0
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            // s3 = 0
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            // s0 = a0 + s3
            ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(19));
            // s3 and s4 both hold 24 × entries visited, and s0 is the current entry's address. s5
            // counts every visited entry, whether or not the second handler ran.
            while (true)
            {
                // a1 = *(u32*)(s0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                // v1 = *(u32*)(a1 + 0xC)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 12)));
                // a0 = *(i16*)(v1 + 0x50)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 80)));
                // v0 = *(u32*)(v1 + 0x54)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 84)));
                uint callTarget = ctx->GetU32(2);
                // ra = 0x00247830
                ctx->SetU64(31, 0x247830UL);
                // a0 = a1 + a0
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                // jalr to v0
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // A zero result from the first handler skips the second handler and sub_001DF9F8,
                // but the entry still counts toward the eight-entry limit.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // s5 += 1
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                }
                else
                {
                    // a1 = *(u32*)(s0)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                    // v0 = *(u32*)(a1 + 0xC)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 12)));
                    // a0 = *(i16*)(v0 + 0x48)
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(2) + 72)));
                    // v1 = *(u32*)(v0 + 0x4C)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 76)));
                    // The second handler's adjustment and target come from +0x48 and +0x4C of the
                    // same table. a1 is read again from the entry because the first handler may
                    // overwrite it.
                    uint callTarget2 = ctx->GetU32(3);
                    // ra = 0x00247850
                    ctx->SetU64(31, 0x247850UL);
                    // a0 = a1 + a0
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    // jalr to v1
                    RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);
                    // ra = 0x00247858
                    ctx->SetU64(31, 0x247858UL);
                    // a0 = *(u32*)(s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                    // jal to function
                    sub_001DF9F8(ctx, ram);
                    // v1 = v0
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    // If s1 is already nonzero, v1 keeps s1, so only the first nonzero
                    // sub_001DF9F8 result is kept; results 0, 5, 9 leave s1 = 5.
                    if (ctx->GetU64(17) != 0UL)
                    {
                        // v1 = s1
                        ctx->SetU64(3, ctx->GetU64(17));
                    }
                    // A zero result never clears a kept value.
                    if (ctx->GetU64(2) != 0UL)
                    {
                        // s1 = v1
                        ctx->SetU64(17, ctx->GetU64(3));
                    }
                    // s5 += 1
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                }
                // s4 = s4 + 0x18
                ctx->SetS32(20, ctx->GetS32(20) + 24);
                // v0 = s5 < 8
                ctx->SetU64(2, (long)ctx->GetS64(21) < 8 ? 1UL : 0UL);
                bool cpu3_equal = ctx->GetU64(2) == ctx->GetU64(0);
                // s3 = s3 + 0x18
                ctx->SetS32(19, ctx->GetS32(19) + 24);
                if (cpu3_equal)
                {
                    break;
                }
                // a0 = s2 + 0x10
                ctx->SetS32(4, ctx->GetS32(18) + 16);
                // v0 = a0 + s4
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(20));
                // v1 = *(u32*)(v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                // s0 is advanced before the zero test; if the loop ends here, that value goes
                // unused because s0 is restored from the stack.
                bool cpu4_notEqual = ctx->GetU64(3) != ctx->GetU64(0);
                // s0 = a0 + s3
                ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(19));
                // if (v1 == 0) break
                if (!cpu4_notEqual)
                {
                    break;
                }
            }
        }
        // a0 = s2
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // ra = 0x00247898 (jal link)
        ctx->SetU64(31, 0x247898UL);
        // a1 = s1
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // jal to function
        sub_001DFA00(ctx, ram);
        // lq $s0, 0x60($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));
        // lq $s1, 0x50($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
        // lq $s2, 0x40($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        // lq $s3, 0x30($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        // lq $s4, 0x20($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        // lq $s5, 0x10($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        // epilogue: restore stack pointer
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Runs last, after the saved registers, ra and sp are restored. v0 holds whatever the
        // final sub_001DFA00 call left.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled MIPS function: 0x002478C0.
    /// </summary>
    public static unsafe void sub_002478C0(CpuContext* ctx, byte* ram)
    {
        // Returns 1 in v0 as soon as any attached entry's handler at table offset 0x54 returns
        // nonzero, and later entries are not visited. Returns 0 otherwise, including for an empty
        // list.
        if (RuntimeDispatcher.CheckEntry(0x2478C0u, ctx, ram))
        {
            return;
        }
        // prologue: negative frame reservation
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // a1 = 0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(16));
        // sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(17));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // ra = 0x002478DC (jal link)
        ctx->SetU64(31, 0x2478DCUL);
        // s0 = a0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // jal to function
        sub_001DFA00(ctx, ram);
        // v0 = *(u32*)(s0 + 0x10)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 16)));
        bool cpu2_equal = ctx->GetU64(2) == ctx->GetU64(0);
        // s1 = 0
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        // Set only on the early hit, so the shared exit keeps v0 = 1 instead of zeroing it.
        bool returnedOne = false;
        if (!cpu2_equal)
        {
            // s0 = s0 + 0x10
            ctx->SetS32(16, ctx->GetS32(16) + 16);
            // a1 = *(u32*)(s0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            // s0 points at the current 24-byte entry and s1 counts entries checked. a1 holds the
            // entry pointer read from s0 at the top of each pass.
            while (true)
            {
                // v1 = *(u32*)(a1 + 0xC)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 12)));
                // a0 = *(i16*)(v1 + 0x50)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 80)));
                // v0 = *(u32*)(v1 + 0x54)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 84)));
                // The target comes from +0x54, and a0 is the entry pointer plus the signed 16-bit
                // adjustment at +0x50, the same table slot sub_002477C8 uses for its first
                // handler.
                uint callTarget = ctx->GetU32(2);
                // ra = 0x00247904
                ctx->SetU64(31, 0x247904UL);
                // a0 = a1 + a0
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                // jalr to v0
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // if (v0 != 0) return 1
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // v0 = 1
                    ctx->SetS32(2, 1);
                    returnedOne = true;
                    break;
                }
                // s1 += 1
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                // v0 = s1 < 8
                ctx->SetU64(2, (long)ctx->GetS64(17) < 8 ? 1UL : 0UL);
                bool cpu3_equal = ctx->GetU64(2) == ctx->GetU64(0);
                // s0 = s0 + 0x18
                ctx->SetS32(16, ctx->GetS32(16) + 24);
                if (cpu3_equal)
                {
                    // At most eight entries are checked.
                    break;
                }
                // v0 = *(u32*)(s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                // if (v0 == 0) break
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                // a1 = *(u32*)(s0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            }
        }
        // Every path other than the early hit returns 0.
        if (!returnedOne)
        {
            // v0 = 0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        // lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        // epilogue: restore stack pointer
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled MIPS function: 0x00247940.
    /// </summary>
    public static unsafe void sub_00247940(CpuContext* ctx, byte* ram)
    {
        // Same scan as sub_002478C0, but with the handler at table offset 0x64 and its adjustment
        // at 0x60. It returns 1 on the first nonzero result, otherwise 0.
        if (RuntimeDispatcher.CheckEntry(0x247940u, ctx, ram))
        {
            return;
        }
        // prologue: negative frame reservation
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // a1 = 0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(16));
        // sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(17));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // ra = 0x0024795C (jal link)
        ctx->SetU64(31, 0x24795CUL);
        // s0 = a0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // jal to function
        sub_001DFA00(ctx, ram);
        // v0 = *(u32*)(s0 + 0x10)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 16)));
        bool cpu2_equal = ctx->GetU64(2) == ctx->GetU64(0);
        // s1 = 0
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        // Keeps v0 = 1 through the shared exit after an early hit.
        bool returnedOne = false;
        if (!cpu2_equal)
        {
            // s0 = s0 + 0x10
            ctx->SetS32(16, ctx->GetS32(16) + 16);
            // a1 = *(u32*)(s0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            while (true)
            {
                // v1 = *(u32*)(a1 + 0xC)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 12)));
                // a0 = *(i16*)(v1 + 0x60)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 96)));
                // v0 = *(u32*)(v1 + 0x64)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 100)));
                uint callTarget = ctx->GetU32(2);
                // ra = 0x00247984
                ctx->SetU64(31, 0x247984UL);
                // a0 = a1 + a0
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                // jalr to v0
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // if (v0 != 0) return 1
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // v0 = 1
                    ctx->SetS32(2, 1);
                    returnedOne = true;
                    break;
                }
                // s1 += 1
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                // v0 = s1 < 8
                ctx->SetU64(2, (long)ctx->GetS64(17) < 8 ? 1UL : 0UL);
                bool cpu3_equal = ctx->GetU64(2) == ctx->GetU64(0);
                // s0 = s0 + 0x18
                ctx->SetS32(16, ctx->GetS32(16) + 24);
                if (cpu3_equal)
                {
                    // At most eight entries are checked.
                    break;
                }
                // v0 = *(u32*)(s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                // if (v0 == 0) break
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                // a1 = *(u32*)(s0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            }
        }
        if (!returnedOne)
        {
            // v0 = 0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        // lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        // epilogue: restore stack pointer
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled MIPS function: 0x002479C0.
    /// </summary>
    public static unsafe void sub_002479C0(CpuContext* ctx, byte* ram)
    {
        // Takes the object in a0 and a value in a1 that is passed unchanged to every handler.
        // Calls sub_001DFA00 with a1 = 0 and then with a1 = -99, then calls the handler at table
        // offset 0xC4 for each attached entry. Returns the last handler's result, zero included,
        // or 0 when the list is empty.
        if (RuntimeDispatcher.CheckEntry(0x2479C0u, ctx, ram))
        {
            return;
        }
        // prologue: negative frame reservation
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // sq $s1, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(17));
        // sq $s6, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(22));
        // s1 = a0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // s6 = a1
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $s4, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(20));
        // sq $s5, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(21));
        // sq $s0, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112), ctx->GetVec(16));
        // a1 = 0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $s2, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(18));
        // s5 = 0
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $s3, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(19));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // ra = 0x002479FC (jal link)
        ctx->SetU64(31, 0x2479FCUL);
        // s4 = 0
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // jal to function
        sub_001DFA00(ctx, ram);
        // a0 = s1
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // ra = 0x00247A08 (jal link)
        ctx->SetU64(31, 0x247A08UL);
        // a1 = -0x63
        ctx->SetS32(5, -99);
        // jal to function
        sub_001DFA00(ctx, ram);
        // v0 = *(u32*)(s1 + 0x10)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 16)));
        // With an empty list no handler runs and s5 = 0 is returned.
        bool cpu2_equal = ctx->GetU64(2) == ctx->GetU64(0);
        // v1 = s1 + 0x10
        ctx->SetS32(3, ctx->GetS32(17) + 16);
        if (!cpu2_equal)
        {
            // s2 = v1
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            // s3 = 0
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            // s0 = s2
            ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
            // a2 = *(u32*)(s0)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            // a1 is reloaded from s6 on every pass because the calls below overwrite it.
            while (true)
            {
                // a1 = s6
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                // v1 = *(u32*)(a2 + 0xC)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(6) + 12)));
                // a0 = *(i16*)(v1 + 0xC0)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 192)));
                // v0 = *(u32*)(v1 + 0xC4)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 196)));
                // a0 is the entry pointer plus the signed 16-bit adjustment at +0xC0; entry 0x2000
                // with adjustment 0x10 gives a0 = 0x2010.
                uint callTarget = ctx->GetU32(2);
                // ra = 0x00247A40
                ctx->SetU64(31, 0x247A40UL);
                // a0 = a2 + a0
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                // jalr to v0
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // a0 = *(u32*)(s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                // ra = 0x00247A4C
                ctx->SetU64(31, 0x247A4CUL);
                // s5 = v0
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                // jal to function
                sub_001DF9F8(ctx, ram);
                // a0 = s1
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // a1 = v0
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                // ra = 0x00247A58
                ctx->SetU64(31, 0x247A58UL);
                // jal to function
                sub_001DFA00(ctx, ram);
                // ra = 0x00247A60
                ctx->SetU64(31, 0x247A60UL);
                // a0 = *(u32*)(s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                // jal to function
                sub_001DF9F8(ctx, ram);
                // After the handler, sub_001DF9F8 on the entry supplies a1 for
                // sub_001DFA00(object, result), and then sub_001DF9F8 runs again. A zero from this
                // second call ends the loop even when entries remain, after s4 has been
                // incremented.
                bool cpu3_equal = ctx->GetU64(2) == ctx->GetU64(0);
                // s4 += 1
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                if (cpu3_equal)
                {
                    break;
                }
                // s3 = s3 + 0x18
                ctx->SetS32(19, ctx->GetS32(19) + 24);
                // v0 = s4 < 8
                ctx->SetU64(2, (long)ctx->GetS64(20) < 8 ? 1UL : 0UL);
                bool cpu4_equal = ctx->GetU64(2) == ctx->GetU64(0);
                // s0 = s0 + 0x18
                ctx->SetS32(16, ctx->GetS32(16) + 24);
                // At most eight handler calls are made.
                if (cpu4_equal)
                {
                    break;
                }
                // v0 = s2 + s3
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(19));
                // v1 = *(u32*)(v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                // if (v1 == 0) break
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    // A zero first word ends the list. s2 + s3 and s0 address the same entry, so
                    // a2 is read from the slot just tested.
                    break;
                }
                // a2 = *(u32*)(s0)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            }
        }
        // v0 = s5
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        // lq $s0, 0x70($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112)));
        // lq $s1, 0x60($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));
        // lq $s2, 0x50($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
        // lq $s3, 0x40($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        // lq $s4, 0x30($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        // lq $s5, 0x20($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        // lq $s6, 0x10($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        // epilogue: restore stack pointer
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // Runs last, after sp and ra are restored, with v0 holding s5.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
