/*
 * Two methods of the same shape read a small numeric code from a record, run one of several call
 * sequences on an object, and return a status in register 2. Each takes the object pointer in
 * register 4 and the record pointer in register 5, and keeps them in registers 17 and 20. Before
 * any work, each saves registers 16 to 20 and 31 in a 96-byte frame below register 29. A code
 * below 11 selects a 32-bit target from a word table in ram, and a switch maps known targets to
 * local labels while any other target goes to RuntimeDispatcher.JumpIndirect. The local paths end
 * in a shared epilogue that restores the saved registers, pops the frame and passes the return
 * address to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated static recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// 0x002B3270
    /// </summary>
    public static unsafe void sub_002B3270(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method leaves at once, before the frame is allocated,
        // so nothing has to be restored.
        if (RuntimeDispatcher.CheckEntry(0x002B3270, ctx, ram)) return;
        // Frame layout: the return address is at offset 0, and registers 20, 19, 18, 17 and 16 sit
        // in 16-byte slots at 16, 32, 48, 64 and 80. The epilogue reads the same slots back, so
        // the offsets here and there must stay in step.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // Adding register 0, which reads as zero, makes this a plain copy. The record pointer is
        // kept in register 20 so that it survives the calls below.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The first word of the record is the selector code that drives the dispatch.
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)))));
        // The compare is unsigned on the sign-extended value, so only 0 to 10 pass. For example, a
        // stored -1 becomes 0xFFFFFFFFFFFFFFFF and takes the path that returns 0.
        ctx->SetU64(2, ctx->GetU64(3) < 11 ? 1UL : 0UL);
        // The object pointer is moved into register 17 so that it outlives the argument register
        // 4, which the calls below overwrite.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // The entry address is 5046272 - 10544 plus the code times 4. For code 3 that is 12
            // bytes past the table start, and the word there is read as the jump target.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
            ctx->SetS32(2, ctx->GetS32(2) + -10544);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))));
            // A target that matches a local label continues inline. Any other value is handed to
            // RuntimeDispatcher.JumpIndirect and the method returns immediately.
            switch (ctx->GetU32(4))
            {
                case 0x002B32BC: goto addr_002B32BC;
                case 0x002B3304: goto addr_002B3304;
                case 0x002B33C4: goto addr_002B33C4;
                case 0x002B33D4: goto addr_002B33D4;
                case 0x002B344C: goto addr_002B344C;
                case 0x002B345C: goto addr_002B345C;
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
            // Before each call, register 31 is loaded with the address that follows it, which is
            // the value a callee sees as its return address.
            addr_002B32BC:
            ctx->SetU64(31, 0x002B32C4);
            sub_002E8CD0(ctx, ram);
            ctx->SetU64(31, 0x002B32CC);
            // Clears the 32-bit field at offset 832 of the object, between sub_002E8CD0 and
            // sub_002E92C8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 832, ctx->GetU32(0));
            sub_002E92C8(ctx, ram);
            ctx->SetS32(4, 5046272);
            // Registers 5 to 8 are all zero for sub_00279D38, and register 4 becomes 5046272 -
            // 18312 just before the call.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B32E8);
            ctx->SetS32(4, ctx->GetS32(4) + -18312);
            sub_00279D38(ctx, ram);
            ctx->SetU64(31, 0x002B32F0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0032BD38(ctx, ram);
            ctx->SetS32(4, 76152832);
            ctx->SetU64(31, 0x002B32FC);
            // The OR fills the low 16 bits of the constant loaded one line earlier, and the
            // combined value is the only argument to sub_002E90C0.
            ctx->SetU64(4, ctx->GetU64(4) | 59727);
            sub_002E90C0(ctx, ram);
            // Shared exit for the handlers that report success: it sets register 2 to 1 and runs
            // the common epilogue. It is also reached from the register 19 test further down.
            addr_002B32FC:
            ctx->SetS32(2, 1);
            goto addr_002B3460;
            addr_002B3304:
            ctx->SetS32(2, 5308416);
            // Register 19 starts at zero and, at the end of this handler, decides whether the
            // early success exit is taken.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B3314);
            // The uint addition wraps modulo 2^32, so this reads the word 22860 bytes below
            // 5308416.
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436))));
            sub_001F5058(ctx, ram);
            ctx->SetU64(31, 0x002B331C);
            // The word at offset 16 of the record goes to sub_002E8A90. That result is kept in
            // register 16 and passed to sub_002E8AE0, whose result is kept in register 18.
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16))));
            sub_002E8A90(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B3328);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002E8AE0(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B3338);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_002C0138 receives the object in register 4 and the sub_002E8A90 result in
            // register 5.
            sub_002C0138(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20792))));
            // Register 2 is preset to 1. When the word read just above is nonzero and the block is
            // skipped, this 1 is what gets stored at offset 564.
            ctx->SetS32(2, 1);
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x002B3350);
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034B3F8(ctx, ram);
                ctx->SetU64(31, 0x002B3358);
                // The argument is the result of sub_0034B3F8 minus the value kept in register 18.
                ctx->SetS32(4, ctx->GetS32(2) - ctx->GetS32(18));
                sub_0034B430(ctx, ram);
                ctx->SetU64(31, 0x002B3360);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002B2288(ctx, ram);
            }
            // Stores either the preset 1 or, when the block above ran, the result of sub_002B2288.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 564, ctx->GetU32(2));
            ctx->SetS32(4, -2132738048);
            // The address of the field at offset 596 is kept in register 16 across sub_002E90C0.
            // It is then passed to sub_002E9780 and possibly sub_002E9648.
            ctx->SetS32(16, ctx->GetS32(17) + 596);
            ctx->SetU64(31, 0x002B3374);
            ctx->SetU64(4, ctx->GetU64(4) | 43469);
            sub_002E90C0(ctx, ram);
            ctx->SetU64(31, 0x002B337C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002E9780(ctx, ram);
            // sub_002E9648 runs only when register 19 is nonzero, and a zero result from it clears
            // register 19.
            if (ctx->GetU64(19) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x002B338C);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E9648(ctx, ram);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(19, ctx->GetU64(0));
                }
            }
            // Register 19 is written to offset 12 of the record and then decides the exit. Nonzero
            // jumps to the shared success exit; zero continues with the tail calls below.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetU32(19));
            if (ctx->GetU64(19) != ctx->GetU64(0)) goto addr_002B32FC;
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 576))));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_002974B8 runs only when the field at offset 576 is nonzero, with that field in
            // register 4 and zero in registers 5 and 6.
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x002B33AC);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002974B8(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 0x002B33BC);
            ctx->SetS32(6, 1);
            // Called with the object and with 1 in both registers 5 and 6. The handler then
            // reports 1 whatever this call returns.
            sub_002B2380(ctx, ram);
            ctx->SetS32(2, 1);
            goto addr_002B3460;
            addr_002B33C4:
            ctx->SetU64(31, 0x002B33CC);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // The object is the only argument set up, and the handler reports 1 afterwards.
            sub_002C01F0(ctx, ram);
            ctx->SetS32(2, 1);
            goto addr_002B3460;
            addr_002B33D4:
            ctx->SetS32(4, 76152832);
            ctx->SetU64(31, 0x002B33E0);
            ctx->SetU64(4, ctx->GetU64(4) | 59727);
            sub_002E90C0(ctx, ram);
            ctx->SetU64(31, 0x002B33E8);
            sub_002E8CD0(ctx, ram);
            // The field at offset 780 is compared with 100. The outcome is held in a local because
            // register 2 is reloaded with 5046272 before the branch.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 780))));
            ctx->SetS32(2, 100);
            bool isHundred = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 5046272);
            if (isHundred)
            {
                // When the field equals 100, offset 832 is cleared and the first handler's calls
                // run up to sub_00279D38, after which the handler reports 1.
                ctx->SetU64(31, 0x002B3400);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 832, ctx->GetU32(0));
                sub_002E92C8(ctx, ram);
                ctx->SetS32(4, 5046272);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + -18312);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002B341C);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00279D38(ctx, ram);
                ctx->SetS32(2, 1);
                goto addr_002B3460;
            }
            // Otherwise the field at 780 is set to 600, offset 176 gets 5046272 - 3976 and offset
            // 180 gets 10, and then sub_002C01F0 runs on the object.
            ctx->SetS32(3, 600);
            ctx->SetS32(2, ctx->GetS32(2) + -3976);
            ctx->SetS32(5, 10);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 780, ctx->GetU32(3));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, ctx->GetU32(2));
            ctx->SetU64(31, 0x002B3444);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180, ctx->GetU32(5));
            sub_002C01F0(ctx, ram);
            ctx->SetS32(2, 1);
            goto addr_002B3460;
            addr_002B344C:
            ctx->SetU64(31, 0x002B3454);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // This handler's status is whatever sub_002B5010 leaves in register 2. Register 16 is
            // restored here because the jump lands past the epilogue's own restore of it.
            sub_002B5010(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            goto addr_002B3464;
        }
        // Reached by codes of 11 or more and by table entries that point at this label. Register 2
        // is cleared, so the method returns 0.
        addr_002B345C:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        addr_002B3460:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // Restores registers 17 to 20 and the return address from the frame, and then releases the
        // 96 bytes allocated at entry.
        addr_002B3464:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // The restored return address is handed to RuntimeDispatcher.OnReturn as the last step.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// 0x002B3480
    /// </summary>
    public static unsafe void sub_002B3480(CpuContext* ctx, byte* ram)
    {
        // Same entry check as sub_002B3270. The frame layout and register roles that follow match
        // it slot for slot.
        if (RuntimeDispatcher.CheckEntry(0x002B3480, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)))));
        // Same unsigned range test: codes 0 to 10 use the table, and anything else returns 0.
        ctx->SetU64(2, ctx->GetU64(3) < 11 ? 1UL : 0UL);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
            // The table base here is 5046272 - 10496, which is 48 bytes past the one used by
            // sub_002B3270, so the two methods read different words for the same code.
            ctx->SetS32(2, ctx->GetS32(2) + -10496);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))));
            // Known targets are this method's own labels. Unknown ones go to
            // RuntimeDispatcher.JumpIndirect, followed by an immediate return.
            switch (ctx->GetU32(4))
            {
                case 0x002B34CC: goto addr_002B34CC;
                case 0x002B3514: goto addr_002B3514;
                case 0x002B35D4: goto addr_002B35D4;
                case 0x002B35E4: goto addr_002B35E4;
                case 0x002B3624: goto addr_002B3624;
                case 0x002B3634: goto addr_002B3634;
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
            addr_002B34CC:
            ctx->SetU64(31, 0x002B34D4);
            sub_002E8CD0(ctx, ram);
            ctx->SetU64(31, 0x002B34DC);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 832, ctx->GetU32(0));
            sub_002E92C8(ctx, ram);
            ctx->SetS32(4, 5046272);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B34F8);
            ctx->SetS32(4, ctx->GetS32(4) + -18312);
            sub_00279D38(ctx, ram);
            ctx->SetU64(31, 0x002B3500);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0032BD38(ctx, ram);
            ctx->SetS32(4, 76152832);
            ctx->SetU64(31, 0x002B350C);
            ctx->SetU64(4, ctx->GetU64(4) | 59727);
            sub_002E90C0(ctx, ram);
            // Shared success exit, also taken from the register 19 test below.
            addr_002B350C:
            ctx->SetS32(2, 1);
            goto addr_002B3638;
            addr_002B3514:
            ctx->SetS32(2, 5308416);
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B3524);
            // Same wrapped address as in sub_002B3270: the word 22860 bytes below 5308416.
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436))));
            sub_001F5058(ctx, ram);
            ctx->SetU64(31, 0x002B352C);
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16))));
            sub_002E8A90(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B3538);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002E8AE0(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B3548);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002C0138(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20792))));
            // This preset 1 is what reaches offset 564 when the word just read is nonzero.
            ctx->SetS32(2, 1);
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x002B3560);
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034B3F8(ctx, ram);
                ctx->SetU64(31, 0x002B3568);
                ctx->SetS32(4, ctx->GetS32(2) - ctx->GetS32(18));
                sub_0034B430(ctx, ram);
                ctx->SetU64(31, 0x002B3570);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002B2288(ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 564, ctx->GetU32(2));
            ctx->SetS32(4, -2132738048);
            ctx->SetS32(16, ctx->GetS32(17) + 596);
            ctx->SetU64(31, 0x002B3584);
            ctx->SetU64(4, ctx->GetU64(4) | 43469);
            sub_002E90C0(ctx, ram);
            ctx->SetU64(31, 0x002B358C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002E9780(ctx, ram);
            if (ctx->GetU64(19) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x002B359C);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E9648(ctx, ram);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(19, ctx->GetU64(0));
                }
            }
            // A nonzero register 19 exits with 1 at once. Zero runs the offset 576 check and then
            // sub_002B2380.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetU32(19));
            if (ctx->GetU64(19) != ctx->GetU64(0)) goto addr_002B350C;
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 576))));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x002B35BC);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002974B8(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 0x002B35CC);
            ctx->SetS32(6, 1);
            sub_002B2380(ctx, ram);
            ctx->SetS32(2, 1);
            goto addr_002B3638;
            addr_002B35D4:
            ctx->SetU64(31, 0x002B35DC);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002C01F0(ctx, ram);
            ctx->SetS32(2, 1);
            goto addr_002B3638;
            // Unlike the matching handler in sub_002B3270, this one reads no field at offset 780.
            // After sub_002E90C0 and sub_002E8CD0 it always clears offset 832, runs sub_002E92C8
            // and sub_00279D38, and reports 1.
            addr_002B35E4:
            ctx->SetS32(4, 76152832);
            ctx->SetU64(31, 0x002B35F0);
            ctx->SetU64(4, ctx->GetU64(4) | 59727);
            sub_002E90C0(ctx, ram);
            ctx->SetU64(31, 0x002B35F8);
            sub_002E8CD0(ctx, ram);
            ctx->SetU64(31, 0x002B3600);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 832, ctx->GetU32(0));
            sub_002E92C8(ctx, ram);
            ctx->SetS32(4, 5046272);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + -18312);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B361C);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
            ctx->SetS32(2, 1);
            goto addr_002B3638;
            addr_002B3624:
            ctx->SetU64(31, 0x002B362C);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // The status comes from sub_002B5010. Register 16 is restored here because the jump
            // lands past its usual restore.
            sub_002B5010(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            goto addr_002B363C;
        }
        // Codes of 11 or more, and table entries that point here, return 0.
        addr_002B3634:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        addr_002B3638:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        addr_002B363C:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The frame is released only after every saved register has been read back, because those
        // reads use register 29 as their base.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
