/*
 * Sets up a 464-byte stack frame and makes a series of indirect calls. Each call goes through a
 * table reached from the object pointer stored at 5373952 + 23624. Their arguments depend on the
 * second argument (1, -1 or anything else) and on a shared counter at 4849664 - 22756, which the 1
 * path increments and the -1 path decrements. It then passes a stack area to sub_00302260 and
 * reads a count and a float array from the structure that a0 points to. For each unit of that
 * count it builds three 80-byte records from six floats and hands them to another table call. It
 * ends with two more counter-dependent table calls, restores every saved register and returns
 * through RuntimeDispatcher.OnReturn; registers follow MIPS numbering (sp 29, ra 31, s0-s6 are
 * 16-22, register 0 reads as zero).
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS at 0x00302478.
    /// </summary>
    public static unsafe void sub_00302478(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely: no frame is made and no
        // registers are saved.
        if (RuntimeDispatcher.CheckEntry(0x00302478u, ctx, ram)) return;
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + (-464)));
        (*ctx).SetS32(2, 5373952);
        // s0-s6 are saved as 128-bit slots at sp+432 down to sp+336, with ra at sp+320 and f20 at
        // sp+448. The restore block at the end reads the same offsets, so any change to the frame
        // layout must update both places.
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 432), (*ctx).GetVec(16));
        (*ctx).SetS32(6, 1);
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 416), (*ctx).GetVec(17));
        (*ctx).SetU64(16, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        // Interleaved with the saves, s0 takes a1 and s1 takes a0, since adding register 0 makes
        // these plain moves. s4 keeps v0 = 5373952, so s4 + 23624 can reload the object pointer
        // after every call has clobbered the argument registers.
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 368), (*ctx).GetVec(20));
        (*ctx).SetU64(17, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 400), (*ctx).GetVec(18));
        (*ctx).SetU64(20, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 384), (*ctx).GetVec(19));
        (*ctx).SetS32(5, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 352), (*ctx).GetVec(21));
        (*ctx).SetS32(5, ((*ctx).GetS32(5) + 6736));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 336), (*ctx).GetVec(22));
        // Saving ra here matters because every call below overwrites register 31 with its own
        // resume address.
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29) + 320), (*ctx).GetU64(31));
        // f20 is saved because the record loop overwrites it with a constant.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 448), (*ctx).GetFpuBits(20));
        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 23624)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(7) + 96)));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(3) + 240)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 244)));
        // Every indirect call here has the same shape: the object pointer is read from s4+23624
        // and the table pointer from object+96. A sign-extended halfword from the table (here
        // +240) is added to the object pointer to form a0, and the word right after that halfword
        // (+244) is the call target.
        uint _t0 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, (ulong)(int)(0x003024D4u));
        (*ctx).SetS32(4, ((*ctx).GetS32(7) + (*ctx).GetS32(4)));
        // a1 is 5308416 + 6736 and a2 is 1. Before each call, ra receives the address of the
        // following instruction, the way a MIPS jalr would.
        RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
        (*ctx).SetS32(3, 5308416);
        (*ctx).SetS32(2, 1);
        // The offset 4294944440 wraps in uint arithmetic to -22856, so this zeroes the word at
        // 5308416 - 22856.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3) + 4294944440), (*ctx).GetU32(0));
        // Three-way split on the second argument: exactly 1 takes this block, -1 takes the inner
        // branch of the else, and any other value takes its inner else.
        if ((*ctx).GetU64(16) == (*ctx).GetU64(2))
        {
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 4294944540)));
            (*ctx).SetU64(22, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
            // The offset 4294944540 wraps to -22756, so the counter sits at 4849664 - 22756. s6
            // keeps 4849664 so the counter can be reached again after the calls. The extra setup
            // below runs only while the counter is still zero.
            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 23624)));
                (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetS32(5, 2);
                (*ctx).SetU64(6, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(8) + 96)));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(2) + 488)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 492)));
                // This call uses table entry 488/492 with a1 = 2, a2 = 0 and a3 = 0.
                uint _t1 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, (ulong)(int)(0x00302518u));
                (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
                // The four words at sp+0..12 are zeroed, and a1 and a2 are cleared for the entry
                // 296/300 call that follows.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 12), (*ctx).GetU32(0));
                (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 8), (*ctx).GetU32(0));
                (*ctx).SetU64(6, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 4), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0), (*ctx).GetU32(0));
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 23624)));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(7) + 96)));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(2) + 296)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 300)));
                // This call uses table entry 296/300 with a1 = 0 and a2 = 0.
                uint _t2 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, (ulong)(int)(0x00302548u));
                (*ctx).SetS32(4, ((*ctx).GetS32(7) + (*ctx).GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t2, ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 23624)));
                (*ctx).SetS32(3, ((*ctx).GetS32(29) + 32));
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                (*ctx).SetS32(10, ((*ctx).GetS32(29) + 48));
                (*ctx).SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 96)));
                (*ctx).SetU64(6, ((*ctx).GetU64(3) + (*ctx).GetU64(0)));
                (*ctx).SetU64(7, ((*ctx).GetU64(10) + (*ctx).GetU64(0)));
                (*ctx).SetS32(5, ((*ctx).GetS32(29) + 16));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(11) + 408)));
                (*ctx).SetS32(8, ((*ctx).GetS32(29) + 64));
                // Arguments point into the frame: a1 = sp+16, a2 = sp+32, a3 = sp+48, t0 = sp+64
                // and t1 = sp. The words at sp+16 and sp+20 are zeroed here.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 16), (*ctx).GetU32(0));
                (*ctx).SetU64(9, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 20), (*ctx).GetU32(0));
                (*ctx).SetS32(4, ((*ctx).GetS32(2) + (*ctx).GetS32(4)));
                // The f0 bits built from 1065353216 go to sp+32, sp+36 (a2+4), sp+52 (a3+4) and
                // sp+64. Zero goes to sp+48 and sp+68.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 32), (*ctx).GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3) + 4), (*ctx).GetFpuBits(0));  // swc1 $f0, 4(v1)
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 48), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(10) + 4), (*ctx).GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 68), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 64), (*ctx).GetFpuBits(0));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(11) + 412)));
                uint _t3 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, (ulong)(int)(0x003025A8u));
                (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 68)));
                // f12 is loaded from sp+68, which was just set to zero, before calling table entry
                // 408/412.
                RuntimeDispatcher.CallIndirect(_t3, ctx, ram);
            }
            (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 23624)));
            (*ctx).SetS32(5, 2);
            (*ctx).SetU64(6, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            (*ctx).SetS32(7, 1);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(8) + 96)));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(2) + 488)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 492)));
            // The counter-zero and counter-nonzero paths both reach here. Entry 488/492 is called
            // with a1 = 2, a2 = 0 and a3 = 1.
            uint _t4 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, (ulong)(int)(0x003025CCu));
            (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
            RuntimeDispatcher.CallIndirect(_t4, ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(22) + 4294944540)));
            (*ctx).SetS32(2, ((*ctx).GetS32(2) + 1));
            // The counter is incremented, for example from 0 to 1, so the next call with a second
            // argument of 1 skips the setup block.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(22) + 4294944540), (*ctx).GetU32(2));
        }
        else
        {
            (*ctx).SetS32(2, (-1));
            // The test must be taken before v0 is reused to hold 4849664 on the next line.
            bool isMinusOne = (*ctx).GetU64(16) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 4849664);
            // This path is for a second argument of -1.
            if (isMinusOne)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 23624)));
                (*ctx).SetS32(5, 2);
                (*ctx).SetU64(6, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 96)));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(2) + 488)));
                (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 492)));
                uint _t5 = (*ctx).GetU32(8);
                (*ctx).SetU64(31, (ulong)(int)(0x0030260Cu));
                (*ctx).SetS32(4, ((*ctx).GetS32(3) + (*ctx).GetS32(4)));
                // This call uses entry 488/492 with a1 = 2, a2 = 0 and a3 = 0.
                RuntimeDispatcher.CallIndirect(_t5, ctx, ram);
                (*ctx).SetS32(3, 4849664);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 4294944540)));
                (*ctx).SetU64(22, ((*ctx).GetU64(3) + (*ctx).GetU64(0)));
                (*ctx).SetS32(2, ((*ctx).GetS32(2) + (-1)));
                // The counter is decremented, for example from 1 to 0, so a later call with a
                // second argument of 1 runs the setup block again.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3) + 4294944540), (*ctx).GetU32(2));
            }
            else
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 4294944540)));
                (*ctx).SetU64(22, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                // For any other second argument the counter is only read, never changed. A nonzero
                // counter gives a2 = 2 and zero gives a2 = 0; a1 = 1 in both cases.
                if (!((*ctx).GetU64(3) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 23624)));
                    (*ctx).SetS32(5, 1);
                    (*ctx).SetS32(6, 2);
                    (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(8) + 96)));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(2) + 488)));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 492)));
                    uint _t6 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, (ulong)(int)(0x00302654u));
                    (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
                    // This call uses entry 488/492 with a1 = 1, a2 = 2 and a3 = 0.
                    RuntimeDispatcher.CallIndirect(_t6, ctx, ram);
                }
                else
                {
                    (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 23624)));
                    (*ctx).SetS32(5, 1);
                    (*ctx).SetU64(6, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(8) + 96)));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(2) + 488)));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 492)));
                    uint _t7 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, (ulong)(int)(0x00302680u));
                    (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
                    // This call uses entry 488/492 with a1 = 1, a2 = 0 and a3 = 0.
                    RuntimeDispatcher.CallIndirect(_t7, ctx, ram);
                }
            }
        }
        (*ctx).SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 23624)));
        (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        (*ctx).SetS32(6, 2);
        (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(9) + 96)));
        (*ctx).SetU64(8, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(2) + 472)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 476)));
        // All three paths join here to call entry 472/476 with a1 = 0, a2 = 2, a3 = 0 and t0 = 0.
        uint _t8 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, (ulong)(int)(0x003026A8u));
        (*ctx).SetS32(4, ((*ctx).GetS32(9) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(_t8, ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 12)));  // lw $a1, 12(s1)
        (*ctx).SetU64(31, (ulong)(int)(0x003026B4u));
        (*ctx).SetU64(4, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
        // sub_00302260 gets a0 = sp and a1 = the word at input+12. The four words at sp+0..12 are
        // copied into every record below, so this call has to come before the loop.
        sub_00302260(ctx, ram);
        (*ctx).SetS32(19, ((*ctx).GetS32(29) + 80));
        (*ctx).SetS32(3, (-1));
        (*ctx).SetS32(2, 2);
        (*ctx).SetS32(2, ((*ctx).GetS32(2) + (-1)));
        // Tracing the loop: v0 goes 1, 0, -1 while compared with v1 = -1, so it runs three times,
        // leaves v0 = -2, and changes nothing else.
        bool counting;
        do
        {
            counting = (*ctx).GetU64(2) != (*ctx).GetU64(3);
            (*ctx).SetS32(2, ((*ctx).GetS32(2) + (-1)));
        } while (counting);
        (*ctx).SetU64(4, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
        (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        (*ctx).SetU64(31, (ulong)(int)(0x003026F0u));
        (*ctx).SetS32(6, 240);
        // sub_0047C480 gets a0 = sp+80, a1 = 0 and a2 = 240. 240 is three 80-byte records, so the
        // span sp+80..319 matches the record loop, whose end bound is sp+320.
        sub_0047C480(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 4)));  // lw $v0, 4(s1)
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 8)));  // lw $s0, 8(s1)
        // The count is read from input+4 and the float pointer from input+8. A count of zero or
        // less skips the whole loop, and input+8 is then never dereferenced.
        if (!((*ctx).GetS64(2) <= (long)((long)0)))
        {
            (*ctx).SetS32(1, 1106247680);
            (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
            (*ctx).SetU64(21, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
            (*ctx).SetS32(18, ((*ctx).GetS32(29) + 320));
            (*ctx).SetS32(17, ((*ctx).GetS32(2) + (-1)));
            // s1 starts at count-1, and the test uses its value from before the decrement, so the
            // body runs exactly count times. With a count of 2: s1 = 1, the first pass tests 1 and
            // continues, and the second pass tests 0 and stops.
            do
            {
                (*ctx).SetU64(4, ((*ctx).GetU64(21) + (*ctx).GetU64(0)));
                bool moreVertices;
                // Each inner step consumes two floats (8 bytes) and fills one 80-byte record.
                // Three steps make a pass, so each outer pass advances s0 by 24 bytes and the
                // array needs 6 × count floats.
                do
                {
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16))));  // lwc1 $f0, 0(s0)
                    (*ctx).SetS32(16, ((*ctx).GetS32(16) + 4));
                    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4)), (*ctx).GetFpuBits(0));
                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16))));  // lwc1 $f1, 0($s0)
                    // Record +8 gets the f20 constant set from 1106247680, and +12 gets zero.
                    // Other bytes between +16 and +47 and from +64 onward are not written by this
                    // loop.
                    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4) + 8), (*ctx).GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4) + 4), (*ctx).GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4) + 12), (*ctx).GetU32(0));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29))));
                    // Record words +48..60 copy sp+0..12, the area handed to sub_00302260.
                    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4) + 48), (*ctx).GetU32(2));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 4)));
                    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4) + 52), (*ctx).GetU32(3));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 8)));
                    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4) + 56), (*ctx).GetU32(2));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 12)));
                    Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4) + 60), (*ctx).GetU32(3));
                    (*ctx).SetS32(4, ((*ctx).GetS32(4) + 80));
                    (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(4) < (*ctx).GetS64(18)) ? 1UL : 0UL));
                    // a0 steps through sp+80, +160, +240 and reaches sp+320, which is not below
                    // s2, so exactly three records are written per pass.
                    moreVertices = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(16, ((*ctx).GetS32(16) + 4));
                } while (moreVertices);
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 23624)));
                (*ctx).SetU64(5, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                (*ctx).SetS32(6, 3);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(7) + 96)));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(2) + 24)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 28)));
                // Entry 24/28 is called with a1 = sp+80 (the three records) and a2 = 3.
                uint _t9 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, (ulong)(int)(0x00302784u));
                (*ctx).SetS32(4, ((*ctx).GetS32(7) + (*ctx).GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t9, ctx, ram);
                (*ctx).SetU64(2, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                (*ctx).SetS32(17, ((*ctx).GetS32(2) + (-1)));
            } while (!((*ctx).GetS64(2) <= (long)((long)0)));
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(22) + 4294944540)));
        (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 23624)));
        // The counter is read again after the loop. It picks a2 = 2 when nonzero and a2 = 0 when
        // zero, with a1 = 1 in both cases.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
        {
            (*ctx).SetS32(5, 1);
            (*ctx).SetS32(6, 2);
            (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(8) + 96)));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(2) + 488)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 492)));
            // This call uses entry 488/492 with a1 = 1, a2 = 2 and a3 = 0. The object pointer is
            // reloaded into t1 afterwards for the final call.
            uint _t10 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, (ulong)(int)(0x003027BCu));
            (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
            RuntimeDispatcher.CallIndirect(_t10, ctx, ram);
            (*ctx).SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 23624)));
        }
        else
        {
            (*ctx).SetS32(5, 1);
            (*ctx).SetU64(6, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(8) + 96)));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(2) + 488)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 492)));
            // This call uses entry 488/492 with a1 = 1, a2 = 0 and a3 = 0. The object pointer is
            // reloaded into t1 afterwards.
            uint _t11 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, (ulong)(int)(0x003027E4u));
            (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
            RuntimeDispatcher.CallIndirect(_t11, ctx, ram);
            (*ctx).SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 23624)));
        }
        (*ctx).SetS32(5, 1);
        (*ctx).SetS32(6, 2);
        (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(9) + 96)));
        (*ctx).SetU64(8, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(2) + 472)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 476)));
        // The final table call uses entry 472/476 with a1 = 1, a2 = 2, a3 = 0 and t0 = 0.
        uint _t12 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, (ulong)(int)(0x0030280Cu));
        (*ctx).SetS32(4, ((*ctx).GetS32(9) + (*ctx).GetS32(4)));
        RuntimeDispatcher.CallIndirect(_t12, ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 432)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 416)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 400)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 384)));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 368)));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 352)));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 336)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 320)));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 448)));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 464));
        // Only after s0-s6, ra and f20 are restored and sp is moved back up by 464 does control
        // return to the address in ra.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
