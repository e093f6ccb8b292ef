/*
 * Runs one guest routine directly on the emulated register file in ctx and on guest memory in ram.
 * Two input records arrive in registers 4 and 5, and each is checked for a -1 marker in its word
 * at offset 4. If both records pass, the routine makes up to three indirect calls through a
 * function pointer found via an object table, and the pointers those calls return lead to two
 * arrays of signed 16-bit values. Nine values per record are converted to floats, scaled by one
 * constant and stored as nine consecutive floats at the addresses passed in registers 6 and 7.
 * Registers 16 to 22 and the return address are spilled to a 128-byte stack frame and reloaded
 * before control goes back through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest registers are addressed by number: 29 acts as the stack pointer, 31 as the return
    /// address, 4 to 7 carry the inputs, and 16 to 22 hold values that must survive the indirect
    /// calls.
    /// </summary>
    public static unsafe void sub_003F8F38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine returns before the frame is built, so on that
        // path no register or guest memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x003F8F38, ctx, ram)) return;

        // Reserves 128 bytes of stack. The save slots below use offsets 0 to 127 of this frame, so
        // the matching +128 at the end must stay equal to this amount.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // The -1 in register 3 is the marker compared against the word at offset 4 of each input
        // record.
        ctx->SetS32(3, -1);
        // Registers 16 to 22 are saved as full 128-bit values. The argument copies are interleaved
        // with these saves, which is fine because each copy targets a register that was saved just
        // before.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // Adding register 0 makes these plain 64-bit copies. Register 6 goes to 18 (first output),
        // 4 to 20 (first record), 7 to 21 (second output) and 5 to 22 (second record), so all four
        // survive the calls.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // Register 31 must be saved because each indirect call below overwrites it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // If the first record's marker word equals -1, everything down to the register restore is
        // skipped, and neither output is written.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            // The same test runs on the second record. Register 2 is overwritten with 131072
            // whether or not the test passes, so the result has to be captured in secondValid
            // first.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
            bool secondValid = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(2, 131072);
            if (secondValid)
            {
                // 131072 | 32768 gives 163840, which is added to register 8 to form a base. The
                // word at base+11540 is an index that is scaled by 4; for example, index 3 makes
                // the object pointer in register 16 come from base+13948+12.
                ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 11540u));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13948u));
                // The word at object+24 points to an entry. That entry's signed halfword at +56 is
                // added to object+4 to form argument register 4, and its word at +60 is the call
                // target. All three calls rebuild both values from this same entry.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                ctx->SetS32(19, ctx->GetS32(16) + 4);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
                // The target is captured before register 2 is reused, and register 31 receives the
                // guest address of the instruction after this call site.
                uint __funcAddr = ctx->GetU32(2);
                ctx->SetU64(31, 0x003F8FB4ul);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__funcAddr, ctx, ram);
                // Register 2 now holds the callee's result, used as a pointer. If the word at
                // result+44 is zero, the rest of the work is skipped. The 132 kept in register 17
                // is the stride for the later multiplies.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                ctx->SetS32(17, 132);
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    // The second call uses the same object and entry. The word at its result+44 is
                    // the pointer P that starts the lookup for the first record.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
                    uint __funcAddr2 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x003F8FD4ul);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__funcAddr2, ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                    // For the first record, the word at P+76 plus 32 × (word at record+8) gives a
                    // slot. The word in that slot plus 132 × (word at record+12) becomes the node
                    // pointer in register 16. For example, fields 2 and 3 give slot offset 64 and
                    // node offset 396.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 5);
                    // The entry pointer is read before register 16 is replaced, so the third call
                    // still goes through the original object's entry.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                    {
                        // The product is truncated to 32 bits. As with a hardware multiply, LO and
                        // HI receive its low and high halves, and register 5 keeps the low half.
                        long __mulResult = (long)ctx->GetS32(5) * (long)ctx->GetS32(17);
                        ctx->LO = (ulong)(int)__mulResult;
                        ctx->HI = (ulong)(int)(__mulResult >> 32);
                        ctx->SetS32(5, (int)__mulResult);
                    }
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 56u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 60u));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(5));
                    uint __funcAddr3 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x003F900Cul);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    // The third call's result, through its word at +44, starts the same lookup for
                    // the second record.
                    RuntimeDispatcher.CallIndirect(__funcAddr3, ctx, ram);
                    // The first record continues: the word at node+20 plus 80 × (word at
                    // record+16) addresses a word T, and T + 8 × ((word at record+20) − 2) is
                    // where the halfword group starts. A value of 2 at +20 starts the group at T
                    // itself, and 5 starts it at T+24.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16u));
                    ctx->SetS32(8, 80);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    {
                        long __mulResult = (long)ctx->GetS32(5) * (long)ctx->GetS32(8);
                        ctx->LO = (ulong)(int)__mulResult;
                        ctx->HI = (ulong)(int)(__mulResult >> 32);
                        ctx->SetS32(5, (int)__mulResult);
                    }
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                    // The second record's lookup begins here, interleaved with the first: the word
                    // at (result+44)+76 plus 32 × (word at second record+8) gives its slot.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
                    ctx->SetS32(3, ctx->GetS32(3) + -2);
                    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(5));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 5);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                    // This bit pattern is moved unchanged into FPR 1. It is the single scale
                    // factor for all eighteen converted values.
                    ctx->SetS32(1, 964689920);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12u));
                    // Each value is a sign-extended halfword moved bit for bit into FPR 0,
                    // converted from integer to float, multiplied by FPR 1 and stored as a 32-bit
                    // float. The source offsets 0, 2, 4, 8, 10, 12, 16, 18 and 20 form three
                    // groups of three, skipping 6 and 14. The results fill output offsets 0 to 32
                    // with no gaps.
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    {
                        long __mulResult = (long)ctx->GetS32(5) * (long)ctx->GetS32(17);
                        ctx->LO = (ulong)(int)__mulResult;
                        ctx->HI = (ulong)(int)(__mulResult >> 32);
                        ctx->SetS32(5, (int)__mulResult);
                    }
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    // This finishes the second record's node pointer, the slot word plus 132 ×
                    // (word at +12), before register 6 is read again.
                    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 2u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 10u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 12u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetFpuBits(0));
                    // The second record repeats the first record's tail: the word at node+20 plus
                    // 80 × (word at +16) addresses the array word, and 8 × ((word at +20) − 2) is
                    // added to it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 16u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
                    {
                        long __mulResult = (long)ctx->GetS32(2) * (long)ctx->GetS32(8);
                        ctx->LO = (ulong)(int)__mulResult;
                        ctx->HI = (ulong)(int)(__mulResult >> 32);
                        ctx->SetS32(2, (int)__mulResult);
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 20u));
                    ctx->SetS32(3, ctx->GetS32(3) + -2);
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    // These are the same nine conversions as for the first output, written this
                    // time to the address that came in register 7.
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 2u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 12u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 10u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 16u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 12u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 20u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 24u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 28u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 32u, ctx->GetFpuBits(0));
                }
            }
        }
        // Restores registers 16 to 22 and the return address from the offsets used at entry. Every
        // path that passed the entry check arrives here, including the early skips.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Releases the 128-byte frame, then hands control to the dispatcher with the restored
        // return address.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
