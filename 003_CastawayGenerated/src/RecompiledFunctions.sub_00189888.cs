/*
 * Runs one guest routine against the emulated CPU state and RAM, and leaves 1 or 0 in register 2.
 * It saves callee-saved registers in a 256-byte stack frame. It then makes a chain of
 * table-dispatched calls on the object in register 19 (copied from register 5) and calls helpers
 * on the block in register 20 (copied from register 4). Two early checks can end it with 0.
 * Otherwise it picks, among 32-byte records starting at register 20 + 24660, the one whose
 * referenced object has the largest float at offset 144 above a starting threshold. It turns that
 * record's 12-byte triple into a scaled vector, writes derived points and floats into the block at
 * register 20 + 163840, and passes them on to further calls. Stack slots from sp+0 to sp+108 carry
 * data between the calls, which receive sp-relative addresses in registers 4 to 7.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_00189888 @ 0x00189888
    public static unsafe void sub_00189888(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the method returns
        // before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x00189888, ctx, ram))
            return;

        // Allocates a 256-byte frame from the stack pointer in register 29; every sp offset below
        // is relative to this new value, and the add of 256 in the epilogue must stay paired with
        // it.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -256));
        // Saves registers 16 to 22 as 128-bit values, plus register 31 and FPU registers 20 and
        // 21, into sp+112 to sp+251 so the body can reuse them; the epilogue reloads exactly these
        // slots.
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 224u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetVec(19));
        // Register 16 keeps the incoming register 6 value; zero versus nonzero later chooses how
        // the block at sp+0 is prepared.
        ctx->SetU64(16, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(20));
        // Register 19 keeps the incoming register 5 value, the object whose table pointer at
        // offset 20 drives several dispatched calls.
        ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 208u), ctx->GetVec(17));
        // Register 20 keeps the incoming register 4 value; it is the base for all the large
        // offsets below, such as 24628, 163840 and 176536.
        ctx->SetU64(20, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 192u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 248u), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 240u), ctx->GetFpuBits(20));
        // Table-dispatched call: the word at offset 20 of the object points to a table whose entry
        // holds a signed 16-bit adjustment at +48 and a target address at +52, and the adjustment
        // is added to the object pointer to form register 4. Every CallIndirect in this method
        // uses this layout, with the halfword at n and the target at n+4.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 20u))));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 48u)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 52u))));
        // The target is captured in a local before the call is set up, and register 31 is loaded
        // with the return point, mirroring a jump-and-link.
        uint __addr_00189914 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001898D4ul);
        ctx->SetS32(4, unchecked(ctx->GetS32(19) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__addr_00189914, ctx, ram);
        // Masks the call's result with 2097152, which keeps only bit 21.
        ctx->SetS32(3, 2097152);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // The flag is taken before register 2 is cleared, so the zero written next does not affect
        // the test; when bit 21 was set, that zero is the method's return value and the whole body
        // is skipped.
        var __hl_00189930 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!__hl_00189930)
        {
            // A nonzero register 16 makes two dispatched calls with register 5 = sp; zero copies
            // two 12-byte groups and calls sub_003C5AA0 with register 5 = sp.
            var __hl_00189938 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            if (!__hl_00189938)
            {
                // Calls entry +40/+44 of register 19's table, then an entry from a second table
                // reached through the word just below the object.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 20u))));
                ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 40u)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 44u))));
                uint __addr_00189990 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00189900ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(19) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__addr_00189990, ctx, ram);
                // Register 4 points 4 bytes before the object. The following conditional resets it
                // to zero when the object pointer is zero, so a null object gives a null pointer
                // rather than -4.
                ctx->SetS32(4, unchecked(ctx->GetS32(19) + -4));
                ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                if (ctx->GetU64(19) == 0ul)
                    ctx->SetU64(4, ctx->GetU64(0));
                // The word read there is another table; its entry at +168 gives the adjustment
                // added to register 4 and +172 the target, while register 5 still holds sp.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(3, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 168u)))));
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 172u))));
                uint __addr_001899E8 = ctx->GetU32(6);
                ctx->SetU64(31, 0x00189920ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(3)));
                RuntimeDispatcher.CallIndirect(__addr_001899E8, ctx, ram);
                // Both branches leave 131072 in register 2 so the shared code after them can OR in
                // 32768 and form the offset 163840.
                ctx->SetS32(2, 131072);
            }
            else
            {
                // Calls entry +32/+36 of register 19's table; the pointer returned in register 2
                // is read as two consecutive 12-byte groups.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 20u))));
                ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 32u)))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 36u))));
                uint __addr_00189A30 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0018993Cul);
                ctx->SetS32(4, unchecked(ctx->GetS32(19) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__addr_00189A30, ctx, ram);
                // Each group is copied as an unaligned 64-bit left/right pair (+7 and +0) plus one
                // 32-bit word, so neither side needs 8-byte alignment; bytes 0 to 11 go to sp+16
                // and bytes 12 to 23 go to sp+28.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked(ctx->GetU32(2) + 7u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked(ctx->GetU32(29) + 23u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked(ctx->GetU32(29) + 16u));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 24u), ctx->GetU32(5));
                // Register 4 gets sp+16, the start of the 24 copied bytes, and register 5 gets sp
                // for sub_003C5AA0.
                ctx->SetS32(4, unchecked(ctx->GetS32(29) + 16));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked(ctx->GetU32(2) + 19u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked(ctx->GetU32(2) + 12u));
                ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked(ctx->GetU32(29) + 35u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked(ctx->GetU32(29) + 28u));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 36u), ctx->GetU32(9));
                ctx->SetU64(31, 0x00189978ul);
                ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_003C5AA0(ctx, ram);
                ctx->SetS32(2, 131072);
            }
            // Register 2 becomes register 20 + 163840 (131072 | 32768); the word at offset 13836
            // there goes to sub_003EBB20 in register 4, with register 5 = sp.
            ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) | 32768ul));
            ctx->SetS32(2, unchecked(ctx->GetS32(20) + ctx->GetS32(2)));
            ctx->SetU64(31, 0x00189990ul);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 13836u))));
            sub_003EBB20(ctx, ram);
            // XOR and then AND with 1 leave 1 only when bit 0 of sub_003EBB20's result was clear;
            // a set bit 0 takes the else branch that returns 0. Example: result 3 gives (3 ^ 1) &
            // 1 = 0.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1ul));
            var __hl_00189A48 = ctx->GetU64(2) == ctx->GetU64(0);
            // Set before the branch, so both paths see it; the main path uses register 20 + 24628
            // as the record base and reads the record count at its offset 160.
            ctx->SetS32(2, unchecked(ctx->GetS32(20) + 24628));
            if (!__hl_00189A48)
            {
                // Seeds sp+48..59 with zero, zero and a constant, the default vector used when no
                // record is picked. Register 5 = -1 means none was chosen, and FPU register 1
                // holds the threshold a record must beat.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // Register 9 keeps the record base, register 7 keeps sp+48 and register 8 keeps
                // sp; all three are used after the loop.
                ctx->SetU64(9, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(3, unchecked(ctx->GetS32(29) + 48));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 160u))));
                ctx->SetU64(7, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetU32(0));
                ctx->SetU64(8, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 52u), ctx->GetU32(0));
                ctx->SetS32(5, -1);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 8u), ctx->GetFpuBits(0));
                // Register 22 holds 5832704; adding 20432 later gives 5853136, whose word at
                // offset 732 is passed to several calls.
                ctx->SetS32(22, 5832704);
                ctx->SetS32(1, -1054867456);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                // Register 3 is the loop index, starting at zero; register 21 = sp+64 is kept for
                // the later dispatched call.
                ctx->SetU64(3, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                // With a count of zero or less the scan is skipped and register 5 stays -1.
                var __hl_00189AA4 = ctx->GetS64(2) <= 0L;
                ctx->SetS32(21, unchecked(ctx->GetS32(29) + 64));
                if (!__hl_00189AA4)
                {
                    // Register 4 walks the pointers at register 20 + 24688, stepping 32 bytes;
                    // that is offset 28 of each 32-byte record starting at register 20 + 24660
                    // (24628 + 32).
                    ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(4, unchecked(ctx->GetS32(20) + 24688));
                    bool __hl_00189B3C;
                    do
                    {
                        // A null pointer is skipped but still counted; otherwise the float at
                        // offset 144 of the object it points to is compared with the running
                        // maximum.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                        var __hl_00189AE0 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (!__hl_00189AE0)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 144u)));
                            // Only a strictly greater value wins, so on a tie the earlier index
                            // stays. Example: values 3, 7, 7 against a lower threshold select
                            // index 1.
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                            var __hl_00189B08 = ctx->Cop1Condition;
                            if (!__hl_00189B08)
                            {
                                ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
                            }
                            else
                            {
                                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                                ctx->SetU64(5, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                                ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
                            }
                        }
                        else
                        {
                            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
                        }
                        // The loop repeats while index < count; register 4 advances after the test
                        // so the next pass reads the next record.
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(6) ? 1ul : 0ul);
                        __hl_00189B3C = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 32));
                    } while (__hl_00189B3C);
                }
                // Only when a record was chosen (register 5 >= 0) are its first 12 bytes copied
                // over the default at sp+48; index i gives base + (i << 5) + 32. Example: index 2
                // reads from register 20 + 24628 + 64 + 32.
                var __hl_00189B4C = ctx->GetS64(5) < 0L;
                ctx->SetS32(2, unchecked((int)ctx->GetU32(5) << 5));
                if (!__hl_00189B4C)
                {
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(9)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked(ctx->GetU32(2) + 39u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked(ctx->GetU32(2) + 32u));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 40u))));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked(ctx->GetU32(29) + 55u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked(ctx->GetU32(29) + 48u));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 56u), ctx->GetU32(5));
                }
                // Treats sp+48, sp+52 and sp+56 as x, y and z, subtracts a constant c from z
                // (stored back to sp+56), and forms the length sqrt(x*x + y*y + (z - c)^2).
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 56u)));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
                ctx->SetS32(1, 1053556736);
                ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 56u), ctx->GetFpuBits(2));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                // Register 0 reads as zero, so FPU register 0 becomes +0.0 and the test finds a
                // zero length; such a vector is left unscaled, which avoids dividing by zero.
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                var __hl_00189B70 = ctx->Cop1Condition;
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                if (!__hl_00189B70)
                {
                    // Divides a constant by the length and multiplies all three parts by the
                    // quotient, storing z at sp+56 (through register 7 + 8), x at sp+48 and y at
                    // sp+52; x is then reloaded into FPU register 5.
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 4u)));
                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 8u)));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 8u), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4u), ctx->GetFpuBits(2));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
                }
                // Register 17 = register 20 + 163840 (131072 | 32768), the block whose word at
                // 13836 went to sub_003EBB20; register 2 becomes register 20 + 176536 (131072 |
                // 45464).
                ctx->SetS32(17, 131072);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 52u)));
                ctx->SetU64(17, ctx->GetU64(17) | 32768ul);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 56u)));
                ctx->SetS32(17, unchecked(ctx->GetS32(20) + ctx->GetS32(17)));
                ctx->SetS32(1, 1148846080);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 131072);
                ctx->SetS32(1, 1232338944);
                ctx->SetU64(1, ctx->GetU64(1) | 9216ul);
                ctx->SetFpuBits(6, ctx->GetU32(1));
                ctx->SetU64(2, ctx->GetU64(2) | 45464ul);
                // Scales x, y and z by the constant in FPU register 0 and stores them at sp+80,
                // sp+84 and sp+88.
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->SetS32(2, unchecked(ctx->GetS32(20) + ctx->GetS32(2)));
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                ctx->SetS32(5, unchecked(ctx->GetS32(29) + 64));
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->SetS32(6, unchecked(ctx->GetS32(29) + 96));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 88u), ctx->GetFpuBits(3));
                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetFpuBits(5));
                ctx->SetS32(18, unchecked(ctx->GetS32(22) + 20432));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 84u), ctx->GetFpuBits(4));
                // Reads three floats from sp+0, the block earlier calls received in register 5,
                // subtracts the scaled vector from them, and stores the difference at sp+64.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 4u)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u)));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 68u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 72u), ctx->GetFpuBits(2));
                // The 12-byte difference is copied to register 17 + 12696, with the FPU register 6
                // constant as a fourth word at +12708.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, unchecked(ctx->GetU32(29) + 71u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, unchecked(ctx->GetU32(29) + 64u));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 72u))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, unchecked(ctx->GetU32(17) + 12703u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, unchecked(ctx->GetU32(17) + 12696u));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12704u), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12708u), ctx->GetFpuBits(6));
                // Register 7 gets the word at register 17 + 13832; sp+64 is then overwritten with
                // the three floats at register 20 + 176536, and the 16 bytes at sp+0 are copied to
                // sp+96.
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 13832u))));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 68u), ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 72u), ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, unchecked(ctx->GetU32(8) + 7u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(8));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 8u))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, unchecked(ctx->GetU32(29) + 103u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, unchecked(ctx->GetU32(29) + 96u));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 104u), ctx->GetU32(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 12u)));
                ctx->SetU64(31, 0x00189BB8ul);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 108u), ctx->GetFpuBits(0));
                // sub_00189278 receives register 4 = register 20, register 5 = sp+64, register 6 =
                // sp+96 and register 7 = the word from offset 13832.
                sub_00189278(ctx, ram);
                // Register 16 = register 20 + 176624 (131072 | 45552). It goes in register 4 to
                // sub_0040B690, with the word at 5853136 + 732 and register 6 = 5, and then to
                // sub_00402F90 with the word at offset 13832.
                ctx->SetS32(16, 131072);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 732u))));
                ctx->SetU64(16, ctx->GetU64(16) | 45552ul);
                ctx->SetS32(6, 5);
                ctx->SetS32(16, unchecked(ctx->GetS32(20) + ctx->GetS32(16)));
                ctx->SetU64(31, 0x00189BD4ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_0040B690(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 13832u))));
                ctx->SetU64(31, 0x00189BE0ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00402F90(ctx, ram);
                // Calls entry +40/+44 of the table at offset 32 of the object stored at 5853136 +
                // 732; the integer result is then turned into a float.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 732u))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 32u))));
                ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 40u)))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 44u))));
                uint __addr_00189D2C = ctx->GetU32(2);
                ctx->SetU64(31, 0x00189BF8ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__addr_00189D2C, ctx, ram);
                // Converts the result as unsigned. A non-negative value converts directly; a
                // negative one is halved with its low bit ORed back in, converted, then doubled.
                // Example: 0x80000001 becomes 0x40000001, about 1073741825, doubled to about
                // 2147483650.
                var __hl_00189D30 = ctx->GetS64(2) < 0L;
                ctx->SetS32(3, unchecked((int)ctx->GetU32(2) >>> 1));
                if (!__hl_00189D30)
                {
                    ctx->SetFpuBits(1, ctx->GetU32(2));
                    ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
                    // Register 2 is reset to 5853136 in both branches for the next read at offset
                    // 732.
                    ctx->SetS32(2, unchecked(ctx->GetS32(22) + 20432));
                }
                else
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1ul));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    ctx->SetFpuBits(1, ctx->GetU32(2));
                    ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                    ctx->SetS32(2, unchecked(ctx->GetS32(22) + 20432));
                }
                ctx->SetS32(1, 1073741824);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 732u))));
                // FPU register 21 keeps the first converted result minus a constant, later written
                // to sp+72.
                ctx->F[21] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                // Same pattern through entry +48/+52 of that table; the second converted result
                // minus the same constant ends up in FPU register 0.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 32u))));
                ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 48u)))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 52u))));
                uint __addr_00189DA8 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00189C54ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__addr_00189DA8, ctx, ram);
                var __hl_00189DAC = ctx->GetS64(2) < 0L;
                ctx->SetS32(3, unchecked((int)ctx->GetU32(2) >>> 1));
                if (!__hl_00189DAC)
                {
                    ctx->SetFpuBits(1, ctx->GetU32(2));
                    ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
                }
                else
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1ul));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    ctx->SetFpuBits(1, ctx->GetU32(2));
                    ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                }
                // FPU register 20 gets a constant stored at sp+64 and sp+68, so sp+64 holds that
                // constant twice, then the two adjusted results, for the call that receives
                // register 5 = sp+64.
                ctx->SetS32(1, 1073741824);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(16, 131072);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetU64(16, ctx->GetU64(16) | 32768ul);
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                ctx->SetS32(16, unchecked(ctx->GetS32(20) + ctx->GetS32(16)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetFpuBits(20));
                ctx->SetU64(5, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(21) + 4u), ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 72u), ctx->GetFpuBits(21));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 76u), ctx->GetFpuBits(0));
                // Register 16 is register 20 + 163840 again; the object at its offset 13832 has a
                // table at offset 96 that supplies entry +216/+220.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 13832u))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 96u))));
                ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 216u)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 220u))));
                uint __addr_00189F64 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00189CD4ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__addr_00189F64, ctx, ram);
                // Entry +488/+492 of that same table is called twice: first with registers 5, 6
                // and 7 set to 0, 1 and 1, and after the next call with all three zero.
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 13832u))));
                ctx->SetS32(6, 1);
                ctx->SetS32(7, 1);
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 96u))));
                ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 488u)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 492u))));
                uint __addr_00189F98 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00189CF8ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__addr_00189F98, ctx, ram);
                // Calls entry +8/+12 of register 19's table with register 5 = register 20 + 177520
                // (131072 | 46448).
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 20u))));
                ctx->SetS32(5, 131072);
                ctx->SetU64(5, ctx->GetU64(5) | 46448ul);
                ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6) + 8u)))));
                ctx->SetS32(5, unchecked(ctx->GetS32(20) + ctx->GetS32(5)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 12u))));
                uint __addr_00189FD4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00189D18ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(19) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__addr_00189FD4, ctx, ram);
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 13832u))));
                ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 96u))));
                ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 488u)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 492u))));
                uint __addr_0018A020 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00189D3Cul);
                ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__addr_0018A020, ctx, ram);
                // The object at offset 13836 supplies a table at its offset 156 (entry +16/+20),
                // with the object at offset 13832 passed in register 5.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 13836u))));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 13832u))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 156u))));
                ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 16u)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u))));
                uint __addr_0018A078 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00189D58ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__addr_0018A078, ctx, ram);
                // FPU register 12 carries FPU register 20's constant into the call through entry
                // +616/+620.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 13832u))));
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 96u))));
                ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 616u)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 620u))));
                uint __addr_0018A0D8 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00189D74ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__addr_0018A0D8, ctx, ram);
                // The main path completed, so the result is 1.
                ctx->SetS32(2, 1);
            }
            else
            {
                // Bit 0 of sub_003EBB20's result was set, so nothing more is computed and the
                // result is 0.
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            }
        }
        // Shared epilogue for the three outcomes: reloads the saved registers from their frame
        // slots, releases the 256 bytes and passes register 31's return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 224u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 208u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 192u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 248u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 240u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 256));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
