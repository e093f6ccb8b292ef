/*
 * Seven routines that each take an object pointer in slot 4 and return 1 or 0 in slot 2. They work
 * on register slots in ctx and memory in ram. Each opens a stack frame by lowering slot 29, saves
 * the return address from slot 31 and any of slots 16 to 18 it reuses, and restores them before
 * handing slot 31 to RuntimeDispatcher.OnReturn. The object's word at offset 4 points to a table
 * of pairs: a signed 16-bit pointer adjustment followed by a function address. A routine reads one
 * pair, adds the adjustment to the object pointer to form the callee's slot 4 argument, and calls
 * through CallIndirect. The last three share one chain through sub_0024F688 and sub_0024F898 and
 * differ only in the final 16-bit code they accept.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_002E4078 — 0x002E4078</summary>
    public static void sub_002E4078(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check for this address returns true, the whole body is
        // skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x002E4078, ctx, ram)) return;
        // Opens a 32-byte frame. Slot 16 is saved in full at +16 because it holds the object
        // across the indirect calls, and the return address goes at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // Adding slot 0, which these routines treat as zero, copies the argument. The copy in slot
        // 16 survives the calls, while slot 4 is overwritten with each call's argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A null object skips straight to the zero result.
        bool cond_0 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!cond_0)
        {
            // Reads the table pointer from the object's +4 word. It then reads the pair at table
            // offset 168: a sign-extended 16-bit adjustment, with the function address at 172.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172));
            uint addr_11 = ctx->GetU32(2);
            // The return address is set before the call so the callee's OnReturn resumes here. It
            // is restored from the frame at the end.
            ctx->SetU64(31, 0x002E40A0u);
            // The callee receives the object pointer plus the adjustment. For example, an object
            // at 4096 with adjustment -8 passes 4088.
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(addr_11, ctx, ram);
            // A zero result ends with 0. The constant loaded next into slot 2 is used only as the
            // base of a global address when the result was nonzero; otherwise it is overwritten by
            // the zero result.
            bool cond_13 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!cond_13)
            {
                ctx->SetS32(4, 2);
                // Compares a global word with 2. The word's fixed address is formed from the
                // constant in slot 2 plus a negative offset. Any value other than 2 returns 1
                // without making the second call.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-25544)));
                bool cond_16 = ctx->GetU64(3) != ctx->GetU64(4);
                // Slot 2 is set to 1 before the branch, so the jump to the epilogue already
                // carries the result.
                ctx->SetS32(2, 1);
                if (cond_16)
                {
                    goto label_L0;
                }
                // Runs only when the global equals 2. It does the same lookup for the pair at
                // 200/204; a nonzero result from that call returns 1, and zero falls through to
                // return 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204));
                uint addr_18 = ctx->GetU32(2);
                ctx->SetU64(31, 0x002E40CCu);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr_18, ctx, ram);
                bool cond_25 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (cond_25)
                {
                    goto label_L0;
                }
            }
        }
        // Reached when the object is null, the first call returned zero, or the second call
        // returned zero, so the result is 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        label_L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E40E8 — 0x002E40E8</summary>
    public static void sub_002E40E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E40E8, ctx, ram)) return;
        // A 16-byte frame holds only the return address. The object stays in slot 5 rather than a
        // saved slot, since nothing is needed from it after the single call.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        bool cond_0 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!cond_0)
        {
            // Looks up the pair at table offsets 184/188 and calls it with the adjusted object
            // pointer in slot 4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188));
            uint addr_11 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002E410Cu);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(addr_11, ctx, ram);
            // Normalises the call result: any nonzero value becomes 1, while zero or a null object
            // gives 0.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool cond_19 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (cond_19)
            {
                goto label_L0;
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        label_L0:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E4128 — 0x002E4128</summary>
    public static void sub_002E4128(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4128, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        bool cond_0 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!cond_0)
        {
            // First test, using the pair at 176/180. Slot 3 becomes 1 if the call returns nonzero,
            // else 0; a null object also leaves slot 3 at 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
            uint addr_11 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002E4150u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(addr_11, ctx, ram);
            bool cond_13 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, 1);
            if (cond_13)
            {
                goto label_L0;
            }
        }
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        label_L0:
        bool cond_15 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (cond_15)
        {
            goto label_L1;
        }
        // A null object also reaches here with slot 3 cleared, so slot 16 is tested again and such
        // an object returns 0.
        bool cond_17 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (cond_17)
        {
            goto label_L1;
        }
        // Second test, using the pair at 184/188, the same entry that sub_002E40E8 calls. Its
        // result is again normalised to 0 or 1 in slot 3.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188));
        uint addr_23 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002E4180u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_23, ctx, ram);
        bool cond_25 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, 1);
        if (cond_25)
        {
            goto label_L1;
        }
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        label_L1:
        bool cond_27 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (cond_27)
        {
            goto label_L2;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        label_L2:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E41A8 — 0x002E41A8</summary>
    public static void sub_002E41A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E41A8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        bool cond_0 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!cond_0)
        {
            // Same shape as sub_002E40E8 but uses the pair at table offsets 216/220. It returns 1
            // for a nonzero call result, otherwise 0, and 0 for a null object.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220));
            uint addr_11 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002E41CCu);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(addr_11, ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool cond_19 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (cond_19)
            {
                goto label_L0;
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        label_L0:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E41E8 — 0x002E41E8</summary>
    public static void sub_002E41E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E41E8, ctx, ram)) return;
        // A 64-byte frame saves slots 16, 17 and 18 (128 bits each) and the return address, since
        // all three hold values across several calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E4208u);
        // Slot 18 holds the result, starting at 0. Every early exit below returns it unchanged, so
        // only the final check can produce 1.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // Slot 4 still holds the object, so sub_0024F688 receives it as its argument. Its result
        // is kept in slot 17, and a zero result returns 0.
        sub_0024F688(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond_33 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        if (cond_33)
        {
            goto label_L0;
        }
        // Calls the pair at table offsets 32/36 and continues only when it returns exactly 2. Any
        // other value returns 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
        uint addr_34 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002E4228u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_34, ctx, ram);
        ctx->SetS32(3, 2);
        bool cond_47 = ctx->GetU64(2) != ctx->GetU64(3);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        if (cond_47)
        {
            goto label_L0;
        }
        // Calls the pair at 120/124. A zero result returns 0; otherwise the result is used as a
        // pointer.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
        uint addr_51 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002E4248u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_51, ctx, ram);
        bool cond_55 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond_55)
        {
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            goto label_L0;
        }
        // Reads an unsigned 16-bit field at +14 of that pointer. A zero field returns 0 without
        // calling sub_0024F898.
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 14));
        bool cond_58 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (cond_58)
        {
            goto label_L1;
        }
        // Shifting left then arithmetically right by 16 sign-extends the field (65535 becomes -1,
        // 5 stays 5). It is then passed in slot 5, with the sub_0024F688 result in slot 4.
        ctx->SetS32(5, (int)ctx->GetU32(2) << 16);
        ctx->SetU64(31, 0x002E4268u);
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        sub_0024F898(ctx, ram);
        // A zero result from sub_0024F898 returns 0, and so does a zero word at its +4.
        bool cond_66 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond_66)
        {
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            goto label_L0;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        bool cond_69 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond_69)
        {
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            goto label_L0;
        }
        // Reads an unsigned 16-bit code and subtracts 1. The unsigned compare with 2 accepts only
        // codes 1 and 2, which become 0 and 1. Code 0 wraps to a large value and code 3 becomes 2,
        // so both give 0.
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(18, (ctx->GetU64(2) < 2UL) ? 1UL : 0UL);
        label_L1:
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        label_L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E42A8 — 0x002E42A8</summary>
    public static void sub_002E42A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E42A8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E42C8u);
        // Follows the same chain as sub_002E41E8 up to the final code: sub_0024F688, table call
        // 32/36 equal to 2, table call 120/124 nonzero, a nonzero +14 field, sub_0024F898, and its
        // +4 word.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0024F688(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond_35 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        if (cond_35)
        {
            goto label_L0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
        uint addr_36 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002E42E8u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_36, ctx, ram);
        // The 32/36 call's result is compared with exactly 2; any other value returns the
        // still-zero slot 18.
        ctx->SetS32(3, 2);
        bool cond_49 = ctx->GetU64(2) != ctx->GetU64(3);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        if (cond_49)
        {
            goto label_L0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
        uint addr_53 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002E4308u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_53, ctx, ram);
        bool cond_57 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond_57)
        {
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            goto label_L0;
        }
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 14));
        bool cond_60 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (cond_60)
        {
            goto label_L2;
        }
        ctx->SetS32(5, (int)ctx->GetU32(2) << 16);
        ctx->SetU64(31, 0x002E4328u);
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        sub_0024F898(ctx, ram);
        bool cond_68 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond_68)
        {
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            goto label_L0;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        bool cond_71 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond_71)
        {
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            goto label_L0;
        }
        // This code is read sign-extended. A value of 9 jumps straight to setting the result to 1.
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, 9);
        bool cond_75 = ctx->GetU64(3) == ctx->GetU64(2);
        // Slot 2 is loaded with 3 before the branch, so the next comparison tests the code against
        // 3. Any other code returns 0, and 3 falls through to set the result to 1.
        ctx->SetS32(2, 3);
        if (cond_75)
        {
            goto label_L1;
        }
        bool cond_78 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        if (cond_78)
        {
            goto label_L0;
        }
        label_L1:
        ctx->SetS32(18, 1);
        label_L2:
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        label_L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_002E4378 — 0x002E4378</summary>
    public static void sub_002E4378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4378, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002E4398u);
        // Same chain as sub_002E41E8 and sub_002E42A8; only the accepted final code differs.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0024F688(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond_34 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        if (cond_34)
        {
            goto label_L0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
        uint addr_35 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002E43B8u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_35, ctx, ram);
        ctx->SetS32(3, 2);
        bool cond_48 = ctx->GetU64(2) != ctx->GetU64(3);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        if (cond_48)
        {
            goto label_L0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
        uint addr_52 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002E43D8u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_52, ctx, ram);
        bool cond_56 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond_56)
        {
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            goto label_L0;
        }
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 14));
        bool cond_59 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (cond_59)
        {
            goto label_L1;
        }
        ctx->SetS32(5, (int)ctx->GetU32(2) << 16);
        ctx->SetU64(31, 0x002E43F8u);
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        sub_0024F898(ctx, ram);
        bool cond_67 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond_67)
        {
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            goto label_L0;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        bool cond_70 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond_70)
        {
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            goto label_L0;
        }
        // The code is read sign-extended. XOR with 7 is zero only when the code is 7, so the
        // unsigned less-than-1 test yields 1 for 7 and 0 otherwise. For example, 7 XOR 7 = 0 gives
        // 1, and 6 XOR 7 = 1 gives 0.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(2, ctx->GetU64(2) ^ 7UL);
        ctx->SetU64(18, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
        label_L1:
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        label_L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
