/*
 * Runs one step of a code-driven routine on the object passed in register 4. It works through the
 * MIPS-style register file in ctx and the guest memory in ram. After a guard call, a signed 16-bit
 * code read through register 6 chooses the path. The routine can return early, can set a numbered
 * state through a table call, or can rebuild a list of 8-byte records at object+1436 with three
 * entries and then notify and query a second object held at object+1520. Registers 16 to 20 carry
 * values across calls, so they are saved in a 192-byte stack frame together with the return
 * address and FPU registers 20 and 21, and they are restored at the single exit. The result is
 * left in register 2.
 */
#pragma warning disable CS8500, CS9123, CA1051
namespace Castaway.Generated;
using Castaway.Core;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_001A8770(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry, the method leaves at once, before
        // the frame is built, so no register or stack slot has been touched.
        if (RuntimeDispatcher.CheckEntry(0x001A8770u, ctx, ram)) return;
        // Allocates the 192-byte frame. L_Return reads the saved registers back from offsets 80 to
        // 184 and adds 192 again, so scratch data must stay below offset 80. Here sp+0, sp+16 to
        // 39 and sp+48 to 71 hold records and spilled floats.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -192));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 144u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 128u), ctx->GetVec(18));
        // Each callee-saved register is stored before it is overwritten, which is why the saves
        // interleave with these copies. Register 17 keeps the object (register 4), 18 keeps the
        // code pointer (register 6) and 19 keeps the register 5 pointer.
        ctx->SetU64(17, (ulong)(((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 112u), ctx->GetVec(19));
        ctx->SetU64(18, (ulong)(((ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 160u), ctx->GetVec(16));
        ctx->SetU64(19, (ulong)(((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 96u), ctx->GetVec(20));
        // The return address is saved here because register 31 is reloaded before each call below,
        // and L_Return needs the caller's value for OnReturn.
        Ps2Memory.Write64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 80u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 184u), ctx->GetFpuBits(21));
        // Before every call, register 31 is set to the address following that call, so each callee
        // finds a return address in it.
        ctx->SetU64(31, (ulong)(0x001A87A4ul));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 176u), ctx->GetFpuBits(20));
        // The caller's arguments are still in registers 4 to 6 at this point. A zero result in
        // register 2 ends the routine with the value 2.
        sub_001DD710(ctx, ram);
        if ((bool)((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0))))
        {
            // The code is read as a signed halfword, so raw values 0x8000 and above become
            // negative and take the negative branch below.
            ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(18))))));
        }

        else
        {
            ctx->SetS32(2, 2);
            goto L_Return;
        }

        ctx->SetS32(2, 1);
        // Dispatches on the code v in register 3. A code of 1 falls to the rebuild path below and
        // 0 returns 1. Negative codes and codes of 4 or more store the flag, set state 39 and
        // return -1. Codes 2 and 3 go to L_CheckSecondState. Register 2 holds v < 2 before the
        // branch so the nested test can use it. Example: v = 3 is not 1, not below 2, but below 4,
        // so it reads the word at register 5 + 8.
        bool addiuResult2 = (ulong)(ctx->GetU64(3)) != (ulong)(ctx->GetU64(2));
        ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(3)) < (long)(2) ? 1 : 0)));
        if ((bool)(addiuResult2))
        {
            bool addiuResult21 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(3)) < (long)(4) ? 1 : 0)));
            if ((bool)(addiuResult21))
            {
                bool addiuResult22 = (ulong)(ctx->GetU64(3)) != (ulong)(ctx->GetU64(0));
                // Register 4 gets 0x510000. L_StoreFlag adds 0xFFFFA900 to it, which wraps in 32
                // bits to the global address 0x50A900.
                ctx->SetS32(4, (int)(0x510000));
                if (!addiuResult22)
                {
                    // A code of 0 returns 1 without touching the flag or the state.
                    ctx->SetS32(2, 1);
                    goto L_Return;
                }

                // A negative code stores flag value 1 and then sets state 39.
                ctx->SetS32(2, 1);
                goto L_StoreFlag;
            }

            bool addiuResult23 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
            ctx->SetS32(4, (int)(0x510000));
            if (!addiuResult23)
            {
                // Codes of 4 and above take the same flag-and-state-39 path as negative codes.
                goto L_SetFlagOne;
            }

            // For codes 2 and 3, the word at register 5 + 8 decides the path. A nonzero value,
            // which the L_Notify path writes as 1, skips straight to the query calls.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 8u)))));
            goto L_CheckSecondState;
        }

        // A code of 1 checks the same word. A nonzero value also skips the rebuild.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 8u)))));
        if ((bool)((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0))))
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1520u)))));
            goto L_QueryState;
        }

        // The halfword at object+1352 gates the rebuild. Register 4 becomes 1 when it is 0 or 3
        // and stays 0 otherwise. The shift left and arithmetic shift right by 16 keep the value
        // sign-extended, so 0xFFFF compares as -1 and not as 3.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1352u))));
        ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
        bool addiuResult25 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
        ctx->SetS32(3, (int)((int)(uint)(ctx->GetS32(2)) << 16));
        if ((bool)(addiuResult25))
        {
            ctx->SetS32(3, (int)((int)(uint)((int)ctx->GetS32(3)) >> 16));
            ctx->SetS32(2, 3);
            if ((bool)((ulong)(ctx->GetU64(3)) != (ulong)(ctx->GetU64(2))))
            {
                goto L_FirstCheckDone;
            }
        }

        ctx->SetS32(4, 1);
        L_FirstCheckDone:
        bool addiuResult27 = (ulong)(ctx->GetU64(4)) != (ulong)(ctx->GetU64(0));
        // Register 6 gets the address of the list header at object+1436. It is copied into
        // register 16 and kept there through all the appends.
        ctx->SetS32(6, (int)((int)ctx->GetS32(17) + 1436));
        if (!addiuResult27)
        {
            // When the gate is closed, the routine returns 0.
            goto L_ReturnZero;
        }

        ctx->SetU64(16, (ulong)(((ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0)))));
        // Header layout as used here: the start pointer is at +0, the end pointer at +4 and the
        // limit at +8. Entries are 8 bytes each, and the comparisons are unsigned.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1436u))));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(6) + 4u))));
        // Register 20 keeps object+132, which is the first argument of the notify call at
        // L_Notify.
        ctx->SetS32(20, (int)((int)ctx->GetS32(17) + 132));
        ctx->SetU64(3, (ulong)(((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0)))));
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(4)) < (ulong)(ctx->GetU64(5)) ? 1 : 0)));
        bool addiuResult28 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
        ctx->SetS32(7, (int)((int)ctx->GetS32(3) - (int)ctx->GetS32(4)));
        if ((bool)(addiuResult28))
        {
            bool addiuResult29;
            // Steps register 4 in 8-byte increments, starting from start, while it stays
            // unsigned-below end.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
            do
            {
                ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(4)) < (ulong)(ctx->GetU64(5)) ? 1 : 0)));
                addiuResult29 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
            } while (addiuResult29);
        }

        ctx->SetS32(2, (int)(0x510000));
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) - (int)ctx->GetS32(7)));
        // Reads a pointer from the global at 0x50A6A8 (0x510000 plus 0xFFFFA6A8, wrapped to 32
        // bits). The float at offset 532 of that pointer feeds the calculation below.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 0xFFFFA6A8u)))));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(6) + 4u)), ctx->GetU32(3));
        // The left/right pair copies the eight bytes at object offsets 196 to 203 into sp+0
        // without needing 8-byte alignment. Later code reads them as two 32-bit words at sp+0 and
        // sp+4.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)(ctx->GetU32(17) + 203u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)(ctx->GetU32(17) + 196u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)(ctx->GetU32(29) + 7u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
        // Float constants are built as raw bit patterns in register 1 and then moved into FPU
        // registers. The constant in f21 must survive both calls below, which is why f21 was saved
        // in the prologue.
        ctx->SetS32(1, (int)(0x42340000));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4) + 532u))));
        ctx->SetS32(1, (int)(0x3C8E0000));
        ctx->SetU64(1, (ulong)((ulong)(ctx->GetU64(1)) | (ulong)(0xFA36ul)));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // f20 becomes (loaded value + constant in f0) times the constant in f1. It is passed in
        // f12 to both calls and stays in f20 between them.
        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
        ctx->SetS32(1, (int)(0x42C80000));
        ctx->SetFpuBits(21, ctx->GetU32(1));
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
        ctx->SetU64(31, (ulong)(0x001A88B8ul));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_0035D600(ctx, ram);
        // The first result in f0 is negated and scaled by f21, then spilled to sp+20 because the
        // next call returns in f0.
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
        ctx->SetU64(31, (ulong)(0x001A88CCul));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 20u)), ctx->GetFpuBits(0));
        sub_0035D7F0(ctx, ram);
        // The second result is negated and scaled by f21 in the same way as the first.
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 20u)))));
        ctx->SetS32(4, (int)((int)ctx->GetS32(29) + 32));
        // Both scaled values are converted to 32-bit integers. The first goes to register 6 and
        // the second to register 5, and register 4 points at sp+32, which is read back after the
        // call.
        ctx->SetFpuBits(2, (uint)(Ps2Float.CvtWS(ctx->F[1])));
        ctx->SetS32(6, (int)(ctx->GetFpuBits(2)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
        ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0])));
        ctx->SetS32(5, (int)(ctx->GetFpuBits(1)));
        ctx->SetU64(31, (ulong)(0x001A88F4ul));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16u)), ctx->GetFpuBits(0));
        sub_00175800(ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 32u)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 36u)))));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 4u)))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        // Adds the two words copied from object+196 to the pair at sp+32 and sp+36, component by
        // component. Example: sp+0 = (100, 50) and sp+32 = (-7, 12) give (93, 62).
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(5)));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(4)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 36u)), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 32u)), ctx->GetU32(2));
        // This is the first of three appends. When the end (header+4) is unsigned-below the limit
        // (header+8), the end is bumped by 8 in place and the record is copied into the old end
        // slot. Otherwise sub_001D11A8 gets the header in register 4, the end in register 5 and
        // the record's address in register 6.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 4u)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 8u)))));
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(5)) < (ulong)(ctx->GetU64(2)) ? 1 : 0)));
        bool addiuResult210 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
        ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
        if ((bool)(addiuResult210))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1440u)))));
            ctx->SetU64(3, (ulong)(((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 8));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1440u)), ctx->GetU32(2));
            // Copies the 8-byte record at sp+0 into the slot that the old end pointed to.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)(ctx->GetU32(29) + 7u)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)(ctx->GetU32(3) + 7u)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3)));
        }

        else
        {
            ctx->SetU64(31, (ulong)(0x001A8954ul));
            ctx->SetU64(6, (ulong)(((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0)))));
            // When the list is full, the append goes through the call, with register 6 = sp
            // pointing at the record.
            sub_001D11A8(ctx, ram);
        }

        // The second append uses the same sp+0 record, so the list holds it twice before the
        // computed point.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 4u)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 8u)))));
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(5)) < (ulong)(ctx->GetU64(2)) ? 1 : 0)));
        bool addiuResult211 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
        ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
        if ((bool)(addiuResult211))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1440u)))));
            ctx->SetU64(3, (ulong)(((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 8));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1440u)), ctx->GetU32(2));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)((uint)(ctx->GetU32(29) + 7u)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)((uint)(ctx->GetU32(3) + 7u)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(3)));
        }

        else
        {
            ctx->SetU64(31, (ulong)(0x001A8994ul));
            ctx->SetU64(6, (ulong)(((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0)))));
            sub_001D11A8(ctx, ram);
        }

        // The third append adds the computed pair at sp+32.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 4u)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 8u)))));
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(5)) < (ulong)(ctx->GetU64(2)) ? 1 : 0)));
        if ((bool)((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
        {
            ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
            ctx->SetS32(6, (int)((int)ctx->GetS32(29) + 32));
            // On overflow, the code jumps with register 6 = sp+32. L_AppendFallback then sets
            // register 4 to object+132 for the notify step.
            goto L_AppendFallback;
        }

        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1440u)))));
        ctx->SetU64(3, (ulong)(((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 8));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1440u)), ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)(ctx->GetU32(29) + 39u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((uint)(ctx->GetU32(29) + 32u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)(ctx->GetU32(3) + 7u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(3)));
        // Register 4 is set to object+132 (from register 20) as the first argument of the notify
        // call.
        ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(20)) + (ulong)(ctx->GetU64(0)))));
        goto L_Notify;
        L_CheckSecondState:
        if ((bool)((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0))))
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1520u)))));
            goto L_QueryState;
        }

        // Applies the same gate on object+1352 as the code-1 path: register 4 is 1 only when the
        // halfword is 0 or 3.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1352u))));
        ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
        bool addiuResult214 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
        ctx->SetS32(3, (int)((int)(uint)(ctx->GetS32(2)) << 16));
        if ((bool)(addiuResult214))
        {
            ctx->SetS32(3, (int)((int)(uint)((int)ctx->GetS32(3)) >> 16));
            ctx->SetS32(2, 3);
            if ((bool)((ulong)(ctx->GetU64(3)) != (ulong)(ctx->GetU64(2))))
            {
                goto L_SecondCheckDone;
            }
        }

        ctx->SetS32(4, 1);
        L_SecondCheckDone:
        if ((bool)((ulong)(ctx->GetU64(4)) != (ulong)(ctx->GetU64(0))))
        {
            // Register 4 gets the word at object+180, and register 5 gets the signed halfword at
            // register 5 + 4, as arguments for the lookup.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 180u)))));
            goto L_FindTarget;
        }

        L_ReturnZero:
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
        goto L_Return;
        L_FindTarget:
        ctx->SetU64(31, (ulong)(0x001A8A1Cul));
        ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 4u)))));
        // The result is used as an object pointer further on. Zero leads to the flag store and
        // state 21.
        sub_00255750(ctx, ram);
        ctx->SetU64(6, (ulong)(((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
        bool addiuResult217 = (ulong)(ctx->GetU64(6)) != (ulong)(ctx->GetU64(0));
        ctx->SetS32(4, (int)(0x510000));
        if (!addiuResult217)
        {
            ctx->SetS32(2, 1);
            // Stores 1 into the global at 0x50A900 (0x510000 plus 0xFFFFA900, wrapped), then sets
            // state 21 through L_SetState. The routine returns -1.
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4) + 0xFFFFA900u)), ctx->GetU32(2));
            ctx->SetS32(3, 21);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 80u)))));
            ctx->SetS32(5, 21);
            goto L_SetState;
        }

        ctx->SetS32(5, (int)((int)ctx->GetS32(17) + 1436));
        ctx->SetU64(16, (ulong)(((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1436u)))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5) + 4u)))));
        ctx->SetS32(20, (int)((int)ctx->GetS32(17) + 132));
        ctx->SetU64(7, (ulong)(((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0)))));
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(3)) < (ulong)(ctx->GetU64(4)) ? 1 : 0)));
        bool addiuResult218 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
        ctx->SetS32(8, (int)((int)ctx->GetS32(7) - (int)ctx->GetS32(3)));
        if ((bool)(addiuResult218))
        {
            bool addiuResult219;
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            do
            {
                ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(3)) < (ulong)(ctx->GetU64(4)) ? 1 : 0)));
                addiuResult219 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            } while (addiuResult219);
        }

        ctx->SetS32(2, (int)((int)ctx->GetS32(7) - (int)ctx->GetS32(8)));
        // Register 3 = 3, used to compare against the code reread from register 18.
        ctx->SetS32(3, 3);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(5) + 4u)), ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)(ctx->GetU32(17) + 203u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)(ctx->GetU32(17) + 196u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)(ctx->GetU32(29) + 7u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(18)))));
        // Copies bytes 196 to 203 of the found object into sp+48 as the target record.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((uint)(ctx->GetU32(6) + 203u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)((uint)(ctx->GetU32(6) + 196u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((uint)(ctx->GetU32(29) + 55u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)((uint)(ctx->GetU32(29) + 48u)));
        // For any code other than 3, the target record stays as read.
        if ((bool)((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(3))))
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 4u)))));
        }

        else
        {
            // For code 3, the target T at sp+48 is mirrored through the own point P at sp+0. sp+64
            // and sp+68 get 2(T-P), and sp+48 and sp+52 become T-2(T-P) = 2P-T. Example: P = (10,
            // 20) and T = (14, 25) give (8, 10) and a new target of (6, 15).
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((uint)(ctx->GetU32(29) + 55u)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)((uint)(ctx->GetU32(29) + 48u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((uint)(ctx->GetU32(29) + 71u)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)((uint)(ctx->GetU32(29) + 64u)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 64u)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 68u)))));
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 4u)))));
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) - (int)ctx->GetS32(2)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 48u)))));
            ctx->SetS32(4, (int)((int)(uint)(ctx->GetS32(4)) << 1));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 52u)))));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) - (int)ctx->GetS32(6)));
            ctx->SetS32(5, (int)((int)(uint)(ctx->GetS32(5)) << 1));
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) - (int)ctx->GetS32(4)));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(5)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 48u)), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 52u)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 64u)), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 68u)), ctx->GetU32(5));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 4u)))));
        }

        // Makes the same three appends as the code-1 path: sp+0 twice, then the target record at
        // sp+48.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 8u)))));
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(5)) < (ulong)(ctx->GetU64(2)) ? 1 : 0)));
        bool addiuResult220 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
        ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
        if ((bool)(addiuResult220))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1440u)))));
            ctx->SetU64(3, (ulong)(((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 8));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1440u)), ctx->GetU32(2));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((uint)(ctx->GetU32(29) + 7u)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((uint)(ctx->GetU32(3) + 7u)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(3)));
        }

        else
        {
            ctx->SetU64(31, (ulong)(0x001A8B48ul));
            ctx->SetU64(6, (ulong)(((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0)))));
            sub_001D11A8(ctx, ram);
        }

        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 4u)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 8u)))));
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(5)) < (ulong)(ctx->GetU64(2)) ? 1 : 0)));
        bool addiuResult221 = (ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0));
        ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
        if ((bool)(addiuResult221))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1440u)))));
            ctx->SetU64(3, (ulong)(((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 8));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1440u)), ctx->GetU32(2));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)(ctx->GetU32(29) + 7u)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)(ctx->GetU32(3) + 7u)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3)));
        }

        else
        {
            ctx->SetU64(31, (ulong)(0x001A8B88ul));
            ctx->SetU64(6, (ulong)(((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0)))));
            sub_001D11A8(ctx, ram);
        }

        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 4u)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 8u)))));
        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(5)) < (ulong)(ctx->GetU64(2)) ? 1 : 0)));
        if ((bool)((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
        {
            ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
            // On overflow of the third append, register 6 points at the record at sp+48.
            ctx->SetS32(6, (int)((int)ctx->GetS32(29) + 48));
            goto L_AppendFallback;
        }

        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1440u)))));
        ctx->SetU64(3, (ulong)(((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 8));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1440u)), ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)((uint)(ctx->GetU32(29) + 55u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)((uint)(ctx->GetU32(29) + 48u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)((uint)(ctx->GetU32(3) + 7u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(3)));
        ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(20)) + (ulong)(ctx->GetU64(0)))));
        goto L_Notify;
        L_AppendFallback:
        ctx->SetU64(31, (ulong)(0x001A8BD0ul));
        sub_001D11A8(ctx, ram);
        ctx->SetU64(4, (ulong)(((ulong)(ctx->GetU64(20)) + (ulong)(ctx->GetU64(0)))));
        L_Notify:
        ctx->SetS32(5, 9);
        ctx->SetU64(31, (ulong)(0x001A8BE0ul));
        ctx->SetU64(6, (ulong)(((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)))));
        sub_00215D90(ctx, ram);
        // The object at object+1520 holds a table pointer in its first word. Each entry used here
        // pairs a signed halfword with a function address: the halfword is added to the object
        // pointer to form register 4, and the address is called through the dispatcher. This call
        // uses the entry at +104/+108, with f12 = 0.0 built from register 0.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1520u)))));
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5))))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 104u))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 108u)))));
        ctx->SetU64(31, (ulong)(0x001A8BFCul));
        ctx->SetS32(4, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetS32(2, 1);
        // Stores 1 in the word at register 5 + 8, so a later run with code 1, 2 or 3 skips the
        // rebuild and goes straight to the query.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 8u)), ctx->GetU32(2));
        // Reloads the +1520 object pointer because the indirect call may have changed register 5.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1520u)))));
        L_QueryState:
        ctx->SetS32(18, 2);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5))))));
        // Calls the entry at +112/+116. Its result is kept in register 16.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(3) + 112u))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3) + 116u)))));
        ctx->SetU64(31, (ulong)(0x001A8C20ul));
        ctx->SetS32(4, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetU64(16, (ulong)(((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)))));
        // A first result of 2 returns 2 without the second query.
        if ((bool)((ulong)(ctx->GetU64(16)) == (ulong)(ctx->GetU64(18))))
        {
            ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
            goto L_Return;
        }

        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 1520u)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5))))));
        // Calls the entry at +120/+124. A zero result replaces the answer with 2. Example: a first
        // result of 5 with a second of 0 returns 2, and with a second of 7 it returns 5.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(3) + 120u))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3) + 124u)))));
        ctx->SetU64(31, (ulong)(0x001A8C44ul));
        ctx->SetS32(4, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        if ((bool)((ulong)(ctx->GetU64(2)) == (ulong)(0ul)))
        {
            ctx->SetU64(16, (ulong)(((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0)))));
        }

        ctx->SetU64(2, (ulong)(((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)))));
        goto L_Return;
        L_SetFlagOne:
        ctx->SetS32(2, 1);
        L_StoreFlag:
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4) + 0xFFFFA900u)), ctx->GetU32(2));
        // State 39 goes into register 3 for the halfword store and into register 5 as the call
        // argument.
        ctx->SetS32(3, 39);
        // Register 2 gets the word at object+80, which is the table used by L_SetState.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 80u)))));
        ctx->SetS32(5, 39);
        L_SetState:
        Ps2Memory.Write16(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 72u)), (ushort)((ushort)(ctx->GetU32(3))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 56u))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 60u)))));
        ctx->SetU64(31, (ulong)(0x001A8C7Cul));
        ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // Every state-setting path returns -1.
        ctx->SetS32(2, -1);
        L_Return:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 160u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 144u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 128u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 112u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 96u))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 80u)))));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 184u))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 176u))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 192));
        // Hands control back through the dispatcher, using the caller's return address restored
        // into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
