/*
 * Three routines and one extra entry point run on a MIPS-style register file in ctx over the byte
 * array ram. Each routine starts with a RuntimeDispatcher.CheckEntry gate, builds a stack frame
 * below register 29 and saves the registers it overwrites there, then ends by restoring them and
 * passing $ra to RuntimeDispatcher.OnReturn. sub_002FC5C0 fills the word at +0x88 of the object in
 * $a0 only when that word is zero. Before that, if a global pointer is set, it makes an indirect
 * call through it and clears it. sub_002FC660 and sub_002FC7A8 walk 8-byte records from $a1, with
 * a count in $a2, and test each record against a fixed list of addresses through sub_003DE7D8; for
 * the first match they write a result into one slot of the output in $a0. sub_002FC658 pops 16
 * bytes of stack and then runs sub_002FC660.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // VM entry: 0x002FC5C0
    public static void sub_002FC5C0(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the call here, before any frame is built or OnReturn
        // is reached.
        if (RuntimeDispatcher.CheckEntry(0x002FC5C0, ctx, ram)) return;
        // 0xFFFFFFD0 is -48, so this reserves a 0x30-byte frame. The +0x30 in the epilogue must
        // stay equal to it or every restore reads the wrong slot.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFD0));
        // $s0 and $s1 (registers 16 and 17) are saved as full 128-bit values at sp+0x20 and
        // sp+0x10 because this routine overwrites them. The restores read from the same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));
        // Adding register 0, which reads as zero, makes this a plain copy: $s0 keeps the caller's
        // object pointer through all the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // $ra is saved because each call below reloads register 31 with its own continuation
        // address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x88));
        // A non-zero word at object+0x88 takes the short path, which only restores $s0 and runs
        // the shared epilogue. A second call on an already-filled object therefore changes
        // nothing.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)0x00510000)); // lui $v0, 0x0051
            // $s1 = 0x00510000 + 0x4BB0 = 0x00514BB0, kept in a saved register so it is still
            // valid after the indirect call.
            ctx->SetS32(17, ctx->GetS32(2) + 0x4BB0);
            // $a2 gets the pointer stored at 0x00514BB0+0x50; zero skips the whole indirect-call
            // block.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x50));
            bool c2 = ctx->GetU64(6) == ctx->GetU64(0);
            // $a1 is set to 3 before the test so it is already the second argument when the
            // indirect call runs. On the skip path it is overwritten before the next call.
            ctx->SetS32(5, 3);
            if (!c2)
            {
                // From the object in $a2, the word at +0x84 points to a record; that record's
                // signed halfword at +8 and its word at +0xC are read next.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xC));
                // The call target is the word from record+0xC, copied out before $a0 is changed.
                uint ft = ctx->GetU32(3);
                ctx->SetU64(31, 0x2FC608); // $ra
                // The signed halfword is added to the object pointer to form $a0. Example: object
                // 0x00600000 with halfword -8 gives 0x005FFFF8.
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ft, ctx, ram);
                ctx->SetS32(4, unchecked((int)0x00510000)); // lui $a0, 0x0051
                // The global slot at 0x00514BB0+0x50 is zeroed after the call, so a later run
                // finds zero and skips this block.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x50, ctx->GetU32(0));
                // The offset wraps in 32-bit unsigned addition: 0x00510000 + 0xFFFFA680 =
                // 0x0050A680. The word at that address gives the pointer in $v1.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xFFFFA680));
                // This is a read-modify-write of the halfword at +0x5A: it is zero-extended, bit 0
                // is set, and it is written back as 16 bits, so its other bits keep their values.
                // The word at +0x98 is zeroed between the read and the write.
                ctx->SetZ32(2, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x5A));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x98, ctx->GetU32(0));
                ctx->SetU64(2, ctx->GetU64(2) | 0x1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0x5A, (ushort)ctx->GetU32(2));
            }
            // Every call in this file first loads $ra with its continuation address, and the
            // routines here end by handing $ra to OnReturn.
            ctx->SetU64(31, 0x2FC62C); // $ra
            // 0x104 is the only argument set for sub_003C03B0; its $v0 result becomes $a0 for the
            // next call.
            ctx->SetS32(4, 0x104); // addiu $a0, $zero, 0x104
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2FC638); // $ra
            // sub_00297DE0 receives the previous result in $a0 and the object kept in $s0 in $a1.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00297DE0(ctx, ram);
            // The result of sub_00297DE0 is stored in the same word tested at entry. If it is
            // non-zero, a later call on this object takes the short path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x88, ctx->GetU32(2));
            ctx->SetU64(31, 0x2FC644); // $ra
            // That same result is passed on to sub_002BA170 as $a0.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002BA170(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        }
        // This epilogue is shared by both branches: it restores $s1 and $ra, pops the 0x30 frame
        // and returns through OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // VM entry: 0x002FC658
    public static void sub_002FC658(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC658, ctx, ram)) return;
        // This pops 16 bytes before continuing into sub_002FC660, so that routine's frame starts
        // 0x10 above the stack pointer this entry received.
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        // sub_002FC660 makes its own CheckEntry test for 0x002FC660 and performs the return
        // itself, so nothing follows this call.
        sub_002FC660(ctx, ram);
    }

    // VM entry: 0x002FC660
    public static void sub_002FC660(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC660, ctx, ram)) return;
        // 0xFFFFFF60 is -160, which gives a 0xA0-byte frame. It holds nine 128-bit saves ($s0-$s7
        // and register 30) at sp+0x10 through sp+0x90, plus $ra at sp+0.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF60));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(19));
        // $s1 keeps the output base from $a0; matched results go to fixed offsets 0x0 to 0x10 from
        // it.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(18));
        // $s3 keeps the count from $a2. $a0 then takes the record pointer from $a1 so it can
        // become the cursor.
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(20));
        // The loop bound is count-1. A count of 1 or less fails the test below, so no record is
        // examined and the output is left untouched.
        ctx->SetS32(2, ctx->GetS32(19) + -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(21));
        // $s2 is the running index; it starts at 0 and advances by 2 for each 8-byte record.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(30));
        bool lez = ctx->GetS64(2) <= 0;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!lez)
        {
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // All five saved registers get the same high half, 0x004D, and each candidate adds its
            // own low offset, e.g. $s8 + 0x65D0 = 0x004D65D0. Saved registers are used because
            // these values must survive every call in the loop.
            ctx->SetS32(30, unchecked((int)0x004D0000)); // lui $s8, 0x004D
            ctx->SetS32(23, unchecked((int)0x004D0000)); // lui $s7, 0x004D
            ctx->SetS32(22, unchecked((int)0x004D0000)); // lui $s6, 0x004D
            ctx->SetS32(21, unchecked((int)0x004D0000)); // lui $s5, 0x004D
            ctx->SetS32(20, unchecked((int)0x004D0000)); // lui $s4, 0x004D
            bool bne;
            do
            {
                // The inner do-while(false) runs once per record. Each break leaves it at the
                // first match, so at most one output slot is written per record.
                do
                {
                    bool miss;
                    // The first argument of every compare is the record address itself, not a
                    // value loaded from it.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2FC6CC); // $ra
                    ctx->SetS32(5, ctx->GetS32(30) + 0x65D0);
                    sub_003DE7D8(ctx, ram);
                    // A zero return from sub_003DE7D8 counts as a match; any other value moves on
                    // to the next candidate.
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    // $a0 is reloaded from $s0 after each call because the call may change it, and
                    // the next compare needs the record address again.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC6DC); // $ra
                        // On a match, the word at record+4 becomes the argument of sub_003E0168.
                        // Its result is taken from FPU register f0 and stored as raw bits at
                        // output+0x0.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0, ctx->GetFpuBits(0)); // swc1 $f0, 0x0($s1)
                        break;
                    }
                    ctx->SetU64(31, 0x2FC6EC); // $ra
                    ctx->SetS32(5, ctx->GetS32(23) + 0x65E0);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC6FC); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4, ctx->GetFpuBits(0)); // swc1 $f0, 0x4($s1)
                        break;
                    }
                    ctx->SetU64(31, 0x2FC70C); // $ra
                    ctx->SetS32(5, ctx->GetS32(22) + 0x6600);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC71C); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        // This candidate calls sub_003E0188 instead and stores its integer $v0
                        // result at +0x8; every other candidate here stores f0 bits.
                        sub_003E0188(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8, ctx->GetU32(2)); // sw $v0, 0x8($s1)
                        break;
                    }
                    ctx->SetU64(31, 0x2FC72C); // $ra
                    ctx->SetS32(5, ctx->GetS32(21) + 0x6610);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC73C); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xC, ctx->GetFpuBits(0)); // swc1 $f0, 0xC($s1)
                        break;
                    }
                    ctx->SetU64(31, 0x2FC74C); // $ra
                    ctx->SetS32(5, ctx->GetS32(20) + 0x6620);
                    sub_003DE7D8(ctx, ram);
                    // The last candidate exits directly on a mismatch, so a record that matches
                    // none of the five leaves the output unchanged.
                    if (ctx->GetU64(2) != ctx->GetU64(0)) break;
                    ctx->SetU64(31, 0x2FC75C); // $ra
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                    sub_003E0168(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x10, ctx->GetFpuBits(0)); // swc1 $f0, 0x10($s1)
                } while (false);
                // The loop runs while index < count-1, compared as signed 64-bit values. Example:
                // count 5 gives bound 4, so indexes 0 and 2 run and 4 stops, which is two records;
                // count 6 runs three.
                ctx->SetS32(18, ctx->GetS32(18) + 0x2);
                ctx->SetS32(2, ctx->GetS32(19) + -1);
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                bne = ctx->GetU64(2) != ctx->GetU64(0);
                // The cursor moves 8 bytes, one record of a matched start plus a word at +4, in
                // step with the index rising by 2.
                ctx->SetS32(16, ctx->GetS32(16) + 0x8);
            } while (bne);
        }
        // These restores must use the same offsets as the saves, and the 0xA0 pop must equal the
        // frame size, before $ra goes to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 0xA0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // VM entry: 0x002FC7A8
    public static void sub_002FC7A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC7A8, ctx, ram)) return;
        // 0xFFFFFF70 is -144, which gives a 0x90-byte frame for eight 128-bit saves ($s0-$s7) and
        // $ra. Register 30 is not used here.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF70));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(19));
        // The argument roles match sub_002FC660: $s1 is the output base, $s3 the count, $a1 the
        // records, and $s2 the index starting at 0.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(18));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(20));
        ctx->SetS32(2, ctx->GetS32(19) + -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(21));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(23));
        bool lez = ctx->GetS64(2) <= 0;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!lez)
        {
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // Four saved registers carry 0x004D for the first four candidates. From the fifth
            // candidate on, $a1 is rebuilt with a fresh high half after each compare.
            ctx->SetS32(23, unchecked((int)0x004D0000)); // lui $s7, 0x004D
            ctx->SetS32(22, unchecked((int)0x004D0000)); // lui $s6, 0x004D
            ctx->SetS32(21, unchecked((int)0x004D0000)); // lui $s5, 0x004D
            ctx->SetS32(20, unchecked((int)0x004D0000)); // lui $s4, 0x004D
            bool bne;
            do
            {
                do
                {
                    bool miss;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2FC80C); // $ra
                    // The first candidate address is 0x004D0000 + 0x6630 = 0x004D6630, and the
                    // result goes to output+0x0.
                    ctx->SetS32(5, ctx->GetS32(23) + 0x6630);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC81C); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0, ctx->GetFpuBits(0)); // swc1 $f0, 0x0($s1)
                        break;
                    }
                    ctx->SetU64(31, 0x2FC82C); // $ra
                    ctx->SetS32(5, ctx->GetS32(22) + 0x6640);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC83C); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4, ctx->GetFpuBits(0)); // swc1 $f0, 0x4($s1)
                        break;
                    }
                    ctx->SetU64(31, 0x2FC84C); // $ra
                    ctx->SetS32(5, ctx->GetS32(21) + 0x6650);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC85C); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        // All thirteen candidates here take their result from f0 through
                        // sub_003E0168, including slot +0x8.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8, ctx->GetFpuBits(0)); // swc1 $f0, 0x8($s1)
                        break;
                    }
                    ctx->SetU64(31, 0x2FC86C); // $ra
                    ctx->SetS32(5, ctx->GetS32(20) + 0x6660);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    // The high half for the next candidate goes into $a1 as soon as the compare
                    // returns, before the branch. On a match it is not used again until the next
                    // record's first compare resets $a1.
                    ctx->SetS32(5, unchecked((int)0x004D0000)); // lui $a1, 0x004D
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC87C); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xC, ctx->GetFpuBits(0)); // swc1 $f0, 0xC($s1)
                        break;
                    }
                    // From here on, $a0 is reloaded just before each compare instead of right
                    // after the previous one.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2FC890); // $ra
                    // $a1 = 0x004D0000 + 0x6678 = 0x004D6678. The next six candidates add 0x6690
                    // through 0x6708 in steps of 0x18, for slots +0x14 through +0x28.
                    ctx->SetS32(5, ctx->GetS32(5) + 0x6678);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, unchecked((int)0x004D0000)); // lui $a1, 0x004D
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC8A0); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x10, ctx->GetFpuBits(0)); // swc1 $f0, 0x10($s1)
                        break;
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2FC8B4); // $ra
                    ctx->SetS32(5, ctx->GetS32(5) + 0x6690);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, unchecked((int)0x004D0000)); // lui $a1, 0x004D
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC8C4); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x14, ctx->GetFpuBits(0)); // swc1 $f0, 0x14($s1)
                        break;
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2FC8D8); // $ra
                    ctx->SetS32(5, ctx->GetS32(5) + 0x66A8);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, unchecked((int)0x004D0000)); // lui $a1, 0x004D
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC8E8); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x18, ctx->GetFpuBits(0)); // swc1 $f0, 0x18($s1)
                        break;
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2FC8FC); // $ra
                    ctx->SetS32(5, ctx->GetS32(5) + 0x66C0);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, unchecked((int)0x004D0000)); // lui $a1, 0x004D
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC90C); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x1C, ctx->GetFpuBits(0)); // swc1 $f0, 0x1C($s1)
                        break;
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2FC920); // $ra
                    ctx->SetS32(5, ctx->GetS32(5) + 0x66D8);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, unchecked((int)0x004D0000)); // lui $a1, 0x004D
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC930); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x20, ctx->GetFpuBits(0)); // swc1 $f0, 0x20($s1)
                        break;
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2FC944); // $ra
                    ctx->SetS32(5, ctx->GetS32(5) + 0x66F0);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, unchecked((int)0x004D0000)); // lui $a1, 0x004D
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC954); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x24, ctx->GetFpuBits(0)); // swc1 $f0, 0x24($s1)
                        break;
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2FC968); // $ra
                    ctx->SetS32(5, ctx->GetS32(5) + 0x6708);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, unchecked((int)0x004D0000)); // lui $a1, 0x004D
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC978); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x28, ctx->GetFpuBits(0)); // swc1 $f0, 0x28($s1)
                        break;
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2FC98C); // $ra
                    // The last two candidates use 0x004D6610 and 0x004D6620, the same addresses as
                    // the fourth and fifth candidates of sub_002FC660, but their results go to
                    // +0x2C and +0x30 here.
                    ctx->SetS32(5, ctx->GetS32(5) + 0x6610);
                    sub_003DE7D8(ctx, ram);
                    miss = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, unchecked((int)0x004D0000)); // lui $a1, 0x004D
                    if (!miss)
                    {
                        ctx->SetU64(31, 0x2FC99C); // $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                        sub_003E0168(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2C, ctx->GetFpuBits(0)); // swc1 $f0, 0x2C($s1)
                        break;
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2FC9B0); // $ra
                    ctx->SetS32(5, ctx->GetS32(5) + 0x6620);
                    sub_003DE7D8(ctx, ram);
                    // A mismatch on this thirteenth candidate ends the record with nothing
                    // written.
                    if (ctx->GetU64(2) != ctx->GetU64(0)) break;
                    ctx->SetU64(31, 0x2FC9C0); // $ra
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                    sub_003E0168(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x30, ctx->GetFpuBits(0)); // swc1 $f0, 0x30($s1)
                } while (false);
                // The loop bookkeeping is the same as in sub_002FC660: it examines floor(count/2)
                // records when count is at least 2. For example, count 3 has bound 2 and stops
                // after index 0.
                ctx->SetS32(18, ctx->GetS32(18) + 0x2);
                ctx->SetS32(2, ctx->GetS32(19) + -1);
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                bne = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 0x8);
            } while (bne);
        }
        // These restores mirror the saves at sp+0x10 through sp+0x80, and the 0x90 pop matches the
        // frame reserved at entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 0x90);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
