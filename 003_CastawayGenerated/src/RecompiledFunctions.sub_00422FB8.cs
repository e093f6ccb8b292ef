/*
 * Runs one guest routine on the emulated registers and RAM. It builds a stack frame and makes a
 * table-based call on the object in its first argument. It then scans up to four 144-byte slots of
 * that object for one whose two key words equal those at the third argument and whose 128-byte
 * block satisfies sub_0047CBB0. The match is handed to further direct and table calls. The three
 * private helpers run inside the same frame: they use the stack words at sp+128 and sp+132 and
 * leave the result in register 2. Control comes back to sub_00422FB8, which restores the saved
 * registers and passes register 31 to the dispatcher.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 acts as the stack pointer and 31 as the return address. Register 0 is the zero
    /// source, so "x + register 0" just copies x. The result is left in register 2.
    /// </summary>
    public static unsafe void sub_00422FB8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it handled this entry address, the body is skipped and no
        // frame is built.
        if (RuntimeDispatcher.CheckEntry(0x422FB8u, ctx, ram))
            return;

        // Frame layout for the 304 bytes: a 128-byte buffer at sp+0, a status word at sp+128, the
        // register-9 argument at sp+132 and the return address at sp+144. Full 128-bit copies of
        // registers 16–23 and 30 start at sp+160. The helpers depend on these offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -304);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
        // Mixed in with the saves, the arguments in registers 4–8 are copied into registers 16,
        // 17, 19, 23 and 22 so they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(22));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(23));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(18));
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(20));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        // Each constant written to register 31 before a call is the guest return address the
        // callee will see.
        ctx->SetU64(31, 0x423000u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(9));
        sub_00435928(ctx, ram);
        // The word at the first argument points to a table. The signed 16-bit value at table+208
        // is added to the object pointer to form the first argument, and the word at table+212 is
        // the call target. Register 19 goes along as the second argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 208u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212u));
        uint target_00422FF4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x423018u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_00422FF4, ctx, ram);
        // The zero test is taken before register 2 is cleared. A zero result, or a zero word at
        // object+4 below, therefore ends with result 0; otherwise 47 is carried into the search
        // helper.
        bool cond_00422FFC = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_00422FFC)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            bool cond_00423010 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 47);
            if (!cond_00423010)
                sub_00422FB8_FindEntry(ctx, ram);
            else
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(29, ctx->GetS32(29) + 304);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the first byte of the second argument, compared with the 47 left in register 2, to
    /// choose how the 128-byte stack buffer at sp+0 is filled. Then it walks the object's slots and
    /// acts on the first match.
    /// </summary>
    private static unsafe void sub_00422FB8_FindEntry(CpuContext* ctx, byte* ram)
    {
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
        bool cond_00423024 = ctx->GetU64(3) != ctx->GetU64(2);
        // This copy of the stack pointer is the second argument of sub_004352C8 in the else
        // branch. The equal branch overwrites it with register 17.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (!cond_00423024)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x423044u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            // Register 21 holds the walk's end bound, base+3756, and both branches set the same
            // value.
            ctx->SetS32(21, ctx->GetS32(16) + 3756);
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x423058u);
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            sub_004352C8(ctx, ram);
            ctx->SetS32(5, 5242880);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x423068u);
            ctx->SetS32(5, ctx->GetS32(5) + 11088);
            sub_0047C538(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x423074u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetS32(21, ctx->GetS32(16) + 3756);
        }

        // Register 16 starts at base+3180, register 17 at base+3172 and register 18 at base+3044,
        // and each advances 144 bytes per pass. Against the bound base+3756, the loop runs at most
        // (3756−3180)/144 = 4 passes.
        ctx->SetS32(18, ctx->GetS32(16) + 3044);
        ctx->SetS32(17, ctx->GetS32(16) + 3172);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(30, 1);
        ctx->SetS32(16, ctx->GetS32(16) + 3180);
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // A slot whose word at register 16 is zero or negative (sign-extended) is skipped with
            // no comparison.
            if (ctx->GetS64(2) <= 0)
            {
                ctx->SetS32(16, ctx->GetS32(16) + 144);
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                // Register 4 becomes 1 only when both words at register 17 equal the two words at
                // register 19. A mismatch in either word leaves it 0.
                bool cond_00423090 = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_00423090)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(2));
                    if (ctx->GetU64(3) != 0)
                        ctx->SetU64(4, ctx->GetU64(0));
                }
                bool cond_004230C4 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!cond_004230C4)
                {
                    // sub_0047CBB0 receives the slot block, the stack buffer and the length 128. A
                    // zero return records the slot pointer in register 20 and ends the walk early.
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x4230D4u);
                    ctx->SetS32(6, 128);
                    sub_0047CBB0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                        break;
                    }
                }
                ctx->SetS32(16, ctx->GetS32(16) + 144);
            }
            ctx->SetS32(18, ctx->GetS32(18) + 144);
            // The walk continues while register 16 is below the bound in register 21.
            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(21) ? 1UL : 0UL);
            ctx->SetS32(17, ctx->GetS32(17) + 144);
        } while (ctx->GetU64(2) != ctx->GetU64(0));

        // If no slot was recorded, the result is 0.
        bool cond_004230A0 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (cond_004230A0)
            return;
        // A word at register 19 equal to 2 (so the XOR gives 0) selects the path below; any other
        // value goes to OpenEntry. Either way, register 16 becomes the word at offset 140 of the
        // matched slot.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(2, ctx->GetU64(2) ^ 2);
        bool cond_004230B4 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 140u));
        if (cond_004230B4)
        {
            sub_00422FB8_OpenEntry(ctx, ram);
            return;
        }
        // Register 17 is a fixed address passed to both sub_003DA158 and sub_003DA180. A zero
        // return from either gives result −1.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(17, ctx->GetS32(2) + 4528);
        ctx->SetU64(31, 0x423118u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DA158(ctx, ram);
        bool cond_004230DC = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -1);
        if (cond_004230DC)
            return;
        ctx->SetU64(31, 0x423128u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DA180(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // The table pointer sits at offset 40 of the object in register 16. Table entries +40
            // and +44 give the pointer adjustment and target, and the call must return register 22
            // (the fifth argument) or the result is 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
        }
        else
        {
            ctx->SetS32(2, -1);
            return;
        }
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        uint target_004231B4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x423150u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_004231B4, ctx, ram);
        bool cond_004231BC = ctx->GetU64(2) != ctx->GetU64(22);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (cond_004231BC)
            return;
        // The second table call uses entries +32 and +36, passing the saved register-9 argument
        // and register 23. The result is 1 only if the call returns register 23, otherwise 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        uint target_004231EC = ctx->GetU32(2);
        ctx->SetU64(31, 0x423174u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_004231EC, ctx, ram);
        bool cond_004231F4 = ctx->GetU64(2) == ctx->GetU64(23);
        ctx->SetS32(2, 1);
        if (!cond_004231F4)
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    }

    /// <summary>
    /// Passes the slot's object through sub_00476980 and then sub_00476DA0. A non-negative status
    /// leads to a second phase with sub_00476C28; negative statuses are turned into result codes.
    /// </summary>
    private static unsafe void sub_00422FB8_OpenEntry(CpuContext* ctx, byte* ram)
    {
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x423194u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00476980(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(29) + 128);
        // The status is stored at sp+128 and that address is given to sub_00476DA0. The value
        // reread afterwards may therefore differ from what was stored.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4231ACu);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00476DA0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        bool cond_00423248 = ctx->GetS64(3) >= 0;
        // Loads the saved register-9 argument as the second argument for sub_00476C28 on the
        // non-negative path.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
        if (!cond_00423248)
        {
            // Negative-status mapping: −6 to −1 go to MapStatus; −8, −7 and −120 give 0. Below
            // −119 the value is matched against −121, otherwise against −101. For example, −101
            // gives 0 and −50 gives −1.
            ctx->SetU64(2, ctx->GetS64(3) < -6 ? 1UL : 0UL);
            bool cond_0042325C = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetS64(3) < -8 ? 1UL : 0UL);
            if (cond_0042325C)
            {
                sub_00422FB8_MapStatus(ctx);
                return;
            }
            bool cond_0042326C = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -120);
            if (cond_0042326C)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                return;
            }
            bool cond_00423278 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetS64(3) < -119 ? 1UL : 0UL);
            if (cond_00423278)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                return;
            }
            bool cond_00423284 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -101);
            if (!cond_00423284)
                ctx->SetS32(2, -121);
            sub_00422FB8_MatchCode(ctx);
            return;
        }

        // Second phase: sub_00476C28 gets the object, the saved argument and register 23, and its
        // status passes through sub_00476DA0 the same way as before.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x423234u);
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
        sub_00476C28(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x423248u);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00476DA0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        bool cond_004233A0 = ctx->GetS64(3) >= 0;
        ctx->SetU64(2, ctx->GetS64(3) < -6 ? 1UL : 0UL);
        if (cond_004233A0)
        {
            // A non-negative second status yields 1 only when it equals register 23; any other
            // value yields 0.
            bool cond_00423400 = ctx->GetU64(3) != ctx->GetU64(23);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_00423400)
                ctx->SetS32(2, 1);
            return;
        }
        // Negative second statuses follow the same mapping as the first phase.
        bool cond_004233B4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetS64(3) < -8 ? 1UL : 0UL);
        if (!cond_004233B4)
        {
            bool cond_004233BC = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -120);
            if (cond_004233BC)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                return;
            }
            bool cond_004233C8 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetS64(3) < -119 ? 1UL : 0UL);
            if (cond_004233C8)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                return;
            }
            bool cond_004233D4 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, -121);
            if (!cond_004233D4)
                ctx->SetS32(2, -101);
            sub_00422FB8_MatchCode(ctx);
            return;
        }
        sub_00422FB8_MapStatus(ctx);
    }

    /// <summary>
    /// Result 0 when register 3 equals the code chosen in register 2 (−101 or −121), otherwise −1.
    /// </summary>
    private static unsafe void sub_00422FB8_MatchCode(CpuContext* ctx)
    {
        bool cond_00423290 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, -1);
        if (cond_00423290)
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    }

    /// <summary>
    /// Maps small status codes: −3 stays −3, −5 becomes 0, −4 becomes −7 and −6 becomes −1. −2
    /// stays −2, −1 gives −1, and 0 gives 1.
    /// </summary>
    private static unsafe void sub_00422FB8_MapStatus(CpuContext* ctx)
    {
        ctx->SetS32(2, -3);
        bool cond_00423454 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetS64(3) < -2 ? 1UL : 0UL);
        if (cond_00423454)
        {
            ctx->SetS32(2, -3);
            return;
        }
        bool cond_00423464 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, -5);
        if (cond_00423464)
        {
            bool cond_004232A8 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, -4);
            if (cond_004232A8)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                return;
            }
            bool cond_004232B4 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, -1);
            if (cond_004232B4)
                ctx->SetS32(2, -7);
            return;
        }
        ctx->SetS32(2, -2);
        bool cond_00423470 = ctx->GetU64(3) == ctx->GetU64(2);
        if (cond_00423470)
            return;
        bool cond_0042347C = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, -1);
        if (cond_0042347C)
            ctx->SetS32(2, 1);
    }
}
