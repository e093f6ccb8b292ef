/*
 * Two routines run on an emulated MIPS register context and guest RAM, using the MIPS calling
 * convention: arguments in $4-$7, result in $2, stack pointer in $29 and return address in $31.
 * Each first lets RuntimeDispatcher.CheckEntry take over, then builds a stack frame saving the
 * callee-saved registers it uses and $31, and ends by restoring them and passing the return
 * address to RuntimeDispatcher.OnReturn. sub_00426550 calls through a table reached from the
 * object's word at +8; on a zero result it writes two fixed addresses and runs a setup call, then
 * either finishes initialising the object or calls a second table entry. sub_00426650 takes bytes
 * from a cursor structure and feeds them into the object in $6, tracked by counters at +292 and
 * +296, and returns 1 once the input is used up.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_00426550 @ 0x426550
    public static unsafe void sub_00426550(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the whole body is skipped, including frame setup, so
        // nothing is pushed that would need undoing.
        if (RuntimeDispatcher.CheckEntry(0x426550u, ctx, ram)) return;
        // Reserves 32 bytes: the full 128-bit $16 goes at sp+16 and $31 at sp+0, and every path
        // restores both from these slots.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // $16 keeps the object pointer from $4 across all later calls, since $4 is overwritten for
        // each argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        // Indirect call through the table whose address is at object+8: the signed halfword at +40
        // is added to the object pointer to form the callee's $4, and the word at +44 is the
        // target. For example, object 0x1000 with halfword -8 gives the callee 0x0FF8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        { uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x426574ul); // jal
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
        RuntimeDispatcher.CallIndirect(target, ctx, ram); }
        // A non-zero $2 from that call skips all setup and goes straight to the epilogue.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            // The lui/ori pair yields 0x10000010, which receives 131; the word at 0x10000000 is
            // then cleared with $0.
            ctx->SetS32(2, 268435456); // lui
            ctx->SetS32(3, 131); // addiu
            ctx->SetU64(2, ctx->GetU64(2) | 16ul); // ori
            ctx->SetS32(5, 268435456); // lui
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(3));
            // Arguments for sub_0046CB38 are object+16, the word at object+152, and 1280.
            ctx->SetS32(4, ctx->GetS32(16) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(0));
            ctx->SetS32(6, 1280); // addiu
            ctx->SetU64(31, 0x4265A4ul); // jal
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
            sub_0046CB38(ctx, ram);
            // A signed test of the full 64-bit $2 picks the branch, so any negative result takes
            // the else path.
            if (ctx->GetS64(2) >= 0L)
            {
                // sub_004261B8 runs with the object only when the word at object+24 is zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                bool bgezal_2 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, 5832704); // lui
                if (!bgezal_2)
                {
                    ctx->SetU64(31, 0x4265E4ul); // jal
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_004261B8(ctx, ram);
                    // $4 is loaded again after the call because sub_004261B8 may change it, and
                    // both paths must reach the next line with the same base in $4.
                    ctx->SetS32(4, 5832704); // lui
                }
                // The base 0x590000+27984 = 0x596D50 is a fixed global address. The word at its
                // +164 is scaled by 4 to index a word array at object+88, so index 3 reads
                // object+100.
                ctx->SetS32(4, ctx->GetS32(4) + 27984);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 164u));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 88u));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0)); // move $5, $3
                ctx->SetU64(31, 0x426608ul); // jal
                // The selected word is stored at object+96 and also passed in $5, while $4 still
                // holds the global base.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(3));
                sub_00436C08(ctx, ram);
                // The integers at object+20 and object+16 are converted to float and multiplied
                // together, then by the constant built in $1 and moved into F2. CvtWS turns the
                // product back into an integer, which is stored at object+324.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1)); // cvt.s.w
                ctx->SetS32(1, 958267392); // lui
                ctx->SetU64(1, ctx->GetU64(1) | 21953ul); // ori
                ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0)); // cvt.s.w
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move $4, $16
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]); // mul.s
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324u, ctx->GetFpuBits(1));
                ctx->SetU64(31, 0x426640ul); // jal
                // sub_00426B30 receives the object and 0 as its second argument.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move $5, $0
                sub_00426B30(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            else
            {
                // On a negative setup result, sub_003D68C0 is called with 0x500000+11248 =
                // 0x502BF0. A second table entry is then invoked, using the halfword at +24 as the
                // pointer adjustment and the word at +28 as the target.
                ctx->SetS32(4, 5242880); // lui
                ctx->SetU64(31, 0x4265B8ul); // jal
                ctx->SetS32(4, ctx->GetS32(4) + 11248);
                sub_003D68C0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                { uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x4265CCul); // jal
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
                RuntimeDispatcher.CallIndirect(target, ctx, ram); }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
        }
        // $31 comes back from sp+0 and the frame is released before OnReturn receives the return
        // address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // sub_00426650 @ 0x426650
    public static unsafe void sub_00426650(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x426650u, ctx, ram)) return;
        // The 128-byte frame saves $16-$21 as full 128-bit values and $31 at sp+16; sp+0 is a
        // scratch slot used later to keep $6 across a call.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // $18 holds the target object from $6 for the whole routine, because $6 is reused for
        // lengths and pointers.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // move $18, $6
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The structure in $5 acts as a cursor: its word at +8 advances by 4 and its count at +12
        // drops by 4 before anything else, and both are written back.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetS32(6, ctx->GetS32(6) + -4);
        ctx->SetS32(7, ctx->GetS32(7) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(7));
        // The pending count at object+292 is used up first. $2 becomes the signed minimum of it
        // and the remaining count, $21 is the cursor after skipping that many bytes, and $19 is
        // what remains. With remaining 100 and pending 30: $2 = 30, pending becomes 0, $21 =
        // cursor+30, $19 = 70. With remaining 10 and pending 30: pending becomes 20 and $19 = 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 292u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(3, (ctx->GetS64(6) < ctx->GetS64(2)) ? 1u : 0u);
        if (ctx->GetU64(3) != 0UL) ctx->SetU64(2, ctx->GetU64(6));
        ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(2));
        ctx->SetS32(21, ctx->GetS32(7) + ctx->GetS32(2));
        ctx->SetS32(19, ctx->GetS32(6) - ctx->GetS32(2));
        bool bgtz_1 = ctx->GetS64(19) > 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 292u, ctx->GetU32(4));
        // With nothing left, the routine returns 1 and leaves +296 unchanged.
        if (!bgtz_1)
        {
            ctx->SetS32(2, 1);
        }
        else
        {
            // While the word at object+296 is below 40 (unsigned compare), sub_00463750 gets
            // destination object+204+count*40, source $21 and length $16 = min($19, 40-count). The
            // product also lands in LO/HI as MIPS mult requires. With count 10 and $19 = 70:
            // length 30, destination object+604, +296 becomes 40 and $19 becomes 40.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 296u));
            ctx->SetU64(2, (ctx->GetU64(3) < 40UL) ? 1u : 0u);
            bool bgezal_2 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, 40); // addiu
            if (bgezal_2)
            {
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0)); // move $5, $21
                { long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(16);
                ctx->LO = unchecked((ulong)(int)product);
                ctx->HI = unchecked((ulong)(int)(product >> 32));
                ctx->SetS32(4, (int)product); }
                ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(3));
                ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(16)) ? 1u : 0u);
                if (ctx->GetU64(2) != 0UL) ctx->SetU64(16, ctx->GetU64(19));
                ctx->SetS32(4, ctx->GetS32(4) + 204);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // move $6, $16
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); // addu
                ctx->SetU64(31, 0x4266F0ul); // jal
                // $21 advances after $5 was already set, so the callee gets the old cursor; $21 is
                // callee-saved and keeps its new value across the call.
                ctx->SetS32(21, ctx->GetS32(21) + ctx->GetS32(16));
                sub_00463750(ctx, ram);
                ctx->SetS32(19, ctx->GetS32(19) - ctx->GetS32(16));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 292u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 296u));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 292u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 296u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 264u));
            // $6 = object+264 is kept at sp+0 because the first indirect call may clobber it and
            // the second call needs it again.
            ctx->SetS32(6, ctx->GetS32(18) + 264); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(6));
            // -65536 ORed with 65535 gives -1 in $5 as an argument for the first indirect call.
            ctx->SetS32(5, -65536); // lui
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul); // ori
            ctx->SetS32(20, ctx->GetS32(18) + 244); // addiu
            // The table address is the word at object+264. The first indirect call uses object+264
            // plus the halfword at table+16 as this pointer, and the word at table+20 as target.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0)); // move $17, $19
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            { uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x426738ul); // jal
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(target, ctx, ram); }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            // $16 = word at object+252 minus word at object+256, computed before the second call;
            // the +256 value is also passed in $5. $16 is callee-saved, so it still holds the
            // difference afterwards.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(5));
            { uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x42675Cul); // jal
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(target, ctx, ram); }
            // $17 becomes min($19, $16): it starts as $19 and is replaced by $16 when $19 >= $16.
            // For example, $19 = 50 and $16 = 20 give 20.
            ctx->SetU64(3, (ctx->GetS64(19) < ctx->GetS64(16)) ? 1u : 0u);
            if (ctx->GetU64(3) == 0UL) ctx->SetU64(17, ctx->GetU64(16));
            bool bgtz_2 = ctx->GetS64(17) > 0L;
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // move $4, $20
            // A positive amount goes to sub_003DD9E0 with object+244, cursor $21 and that length;
            // $19, +296 and +292 are all adjusted by it.
            if (bgtz_2)
            {
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0)); // move $5, $21
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0)); // move $6, $17
                ctx->SetU64(31, 0x42677Cul); // jal
                ctx->SetS32(19, ctx->GetS32(19) - ctx->GetS32(17));
                sub_003DD9E0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 296u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 292u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 296u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 292u, ctx->GetU32(3));
            }
            // Returns 0 when input remains after both stages; otherwise the word at +292 is
            // cleared and 1 is returned.
            bool bgtz_3 = ctx->GetS64(19) > 0L;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
            if (!bgtz_3)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 292u, ctx->GetU32(0));
                ctx->SetS32(2, 1);
            }
        }
        // Restores $16-$21 and $31 from their slots, then pops all 128 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
