/*
 * These methods work on a register file held in CpuContext and a byte RAM buffer, reading and
 * writing registers by index and memory through Ps2Memory. Each method first asks
 * RuntimeDispatcher.CheckEntry whether to run and returns at once when it says true. Otherwise it
 * lowers register 29 to open a stack frame, saves the registers it will overwrite there, and at
 * the end reads them back, raises register 29 by the same amount and passes register 31 to
 * OnReturn. Arguments travel in registers 4 to 10 and results come back in register 2. Most calls
 * go through tables: an entry holds a signed 16-bit offset that is added to the object pointer to
 * form register 4, and a 32-bit target for CallIndirect. Several methods read one shared object
 * pointer from address 0x004A3F20.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Opens a 128-byte frame, saves seven 128-bit register values and register 31, and keeps its
    /// inputs in registers 16 to 22: r16 from r10, r17 from r5, r19 from r4, r20 from r8, r21 from
    /// r9, r22 from r6. It runs an optional table call on the object in r7, calls sub_0033C050,
    /// makes a table call on the r19 object, calls sub_004040D0, then loops over the items counted
    /// by a table call on the r17 object.
    /// </summary>
    public static unsafe void sub_0034F118(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before any register or memory is
        // changed, so no frame is opened and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x0034F118, ctx, ram)) return;

        // addiu fp,fp,-128
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
        // sqc2 vf16,112(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(16));
        // sqc2 vf17,96(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(17));
        // daddu s0,a2,zero
        (*ctx).SetU64(16, (*ctx).GetU64(10) + (*ctx).GetU64(0));
        // sqc2 vf19,64(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(19));
        // daddu s1,a1,zero
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // sqc2 vf20,48(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(20));
        // daddu s3,a0,zero
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sqc2 vf21,32(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(21));
        // daddu s4,a3,zero
        (*ctx).SetU64(20, (*ctx).GetU64(8) + (*ctx).GetU64(0));
        // sqc2 vf22,16(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(22));
        // daddu s5,t1,zero
        (*ctx).SetU64(21, (*ctx).GetU64(9) + (*ctx).GetU64(0));
        // sqc2 vf18,80(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(18));
        // daddu s6,v1,zero
        (*ctx).SetU64(22, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // The test on r7 is taken before register 31 is stored, but the store runs on both paths,
        // so the saved return address is always in place for the epilogue.
        bool _delayCond = unchecked((ulong)(*ctx).GetU64(7) == (ulong)(*ctx).GetU64(0));
        // sd ra,0(fp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        // Runs only when r7 is non-zero. The table pointer is read from offset 76 of the r7
        // object, and the entry sits at +16 (offset) and +20 (target). For example, a halfword of
        // 0xFFF8 sign-extends to -8, so r4 becomes r7 - 8. r5 carries r19 and r6 is zero.
        if (!_delayCond)
        {
            // lw v0,76(a3)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 76));
            // daddu a1,s3,zero
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // daddu a2,zero,zero
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // lh a0,16(v0)
            (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 16)));
            // lw v1,20(v0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
            // CallFunctionIndirectMethod
            uint _funcAddr = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 0x0034F174);
            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
            // The target is captured in _funcAddr before r4 is overwritten with the adjusted
            // object pointer. r31 holds 0x0034F174, the address that follows this call site.
            RuntimeDispatcher.CallIndirect(_funcAddr, ctx, ram);
        }
        // daddu a0,s1,zero
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // CallFunctionMethod
        (*ctx).SetU64(31, 0x0034F180);
        // daddu a1,s0,zero
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // jal $0033c050
        sub_0033C050(ctx, ram);
        // ori s2,zero,0
        (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // lw v0,96(s3)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96));
        // daddu a1,s4,zero
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        // daddu a2,s5,zero
        (*ctx).SetU64(6, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        // lh a0,224(v0)
        (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 224)));
        // lw v1,228(v0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 228));
        // CallFunctionIndirectMethod
        uint _funcAddr2 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x0034f1a0);
        (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
        // The table pointer comes from offset 96 of the r19 object and the entry from +224/+228.
        // The arguments are r19 plus the offset in r4, r20 in r5 and r21 in r6. r18 was zeroed
        // just before and serves as the loop index below.
        RuntimeDispatcher.CallIndirect(_funcAddr2, ctx, ram);
        // daddu a0,s6,zero
        (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        // CallFunctionMethod
        (*ctx).SetU64(31, 0x0034f1ac);
        // daddu a1,s3,zero
        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        // jal $004040d0
        sub_004040D0(ctx, ram);
        // lw v1,508(s1)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 508));
        // Each pass fetches a count again through the entry at +152/+156 of the r17 object's table
        // at offset 508, compares the index in r18 with it, and then increments r18. If the count
        // is 2, the body runs for indices 0 and 1. The break comes when r18 is 2, with r18 already
        // raised to 3.
        while (true)
        {
            // lh a0,152(v1)
            (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 152)));
            // lw v0,156(v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 156));
            // CallFunctionIndirectMethod
            uint _funcAddr6 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0034f228);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // The count comes back in r2. Because it is re-read on every pass, a callee in the
            // body that changes the count also changes how many passes run.
            RuntimeDispatcher.CallIndirect(_funcAddr6, ctx, ram);
            // daddu a1,s2,zero
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // sltu v0,s2,v0
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(18) < (*ctx).GetU64(2) ? 1 : 0));
            // The comparison is unsigned over all 64 bits, so a count that is negative when read
            // as a signed value acts as a very large count.
            bool _cond2 = !((ulong)(*ctx).GetU64(2) == (ulong)(*ctx).GetU64(0));
            // addiu s2,s2,1
            (*ctx).SetS32(18, (*ctx).GetS32(18) + 1);
            // r18 has already been incremented at this point, so the index used inside the body is
            // the copy placed in r5 before the increment.
            if (!_cond2) break;

            // lw v1,508(s1)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 508));
            // lh a0,64(v1)
            (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 64)));
            // lw v0,68(v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 68));
            // CallFunctionIndirectMethod
            uint _funcAddr3 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0034f1cc);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // The table pointer is reloaded from offset 508 of the r17 object before every table
            // call, because each callee may overwrite r3. This call uses entry +64/+68, with r5
            // still holding the pre-increment index, and its result is kept in r16.
            RuntimeDispatcher.CallIndirect(_funcAddr3, ctx, ram);
            // lw v1,508(s1)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 508));
            // daddu s0,v0,zero
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // daddu a1,s0,zero
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // lh a0,120(v1)
            (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 120)));
            // lw v0,124(v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 124));
            // CallFunctionIndirectMethod
            uint _funcAddr4 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0034f1e8);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // Entry +120/+124 is called with r5 set to the value returned by the +64/+68 call. The
            // result in r2 decides whether the inner block runs.
            RuntimeDispatcher.CallIndirect(_funcAddr4, ctx, ram);
            // A zero result skips the inner block. r5 is set back to r16 on both paths, because
            // the call may have changed it.
            bool _cond = unchecked((ulong)(*ctx).GetU64(2) == (ulong)(*ctx).GetU64(0));
            // daddu a1,s0,zero
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // On a non-zero result, the same +120/+124 entry is called again with the same r16.
            // Its result goes to sub_0017FCD0 in r4, with r19 in r5 and zero in r6.
            if (!_cond)
            {
                // lw v1,508(s1)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 508));
                // lh a0,120(v1)
                (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 120)));
                // lw v0,124(v1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 124));
                // CallFunctionIndirectMethod
                uint _funcAddr5 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 0x0034f204);
                (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                // This repeats the call made just before the test rather than reusing its result.
                // Whatever the second call returns is what reaches sub_0017FCD0.
                RuntimeDispatcher.CallIndirect(_funcAddr5, ctx, ram);
                // daddu a0,v0,zero
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // daddu a1,s3,zero
                (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                // CallFunctionMethod
                (*ctx).SetU64(31, 0x0034f214);
                // daddu a2,zero,zero
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // jal $0017fcd0
                sub_0017FCD0(ctx, ram);
            }
            // lw v1,508(s1)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 508));
        }
        // lq s0,112(fp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
        // lq s1,96(fp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
        // lq s2,80(fp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
        // lq s3,64(fp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        // lq s4,48(fp)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        // lq s5,32(fp)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // lq s6,16(fp)
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // ld ra,0(fp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // addiu fp,fp,128
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
        // jr ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // The epilogue reads each 128-bit value back from the offset where it was saved, so slots
        // 16 to 22 return to their values on entry. Register 31 is reloaded from offset 0 and
        // register 29 is raised by 128, undoing the entry adjustment.
        return;
    }

    /// <summary>
    /// Calls entry +160/+164 of the table of the object whose pointer is stored at 0x004A3F20
    /// (0x004A0000 + 16160). The object plus the entry's offset goes in r4 and the caller's r4 goes
    /// in r5. The call's r2 result is stored as a 32-bit word at the address the caller passed in
    /// r5, and the method returns 1.
    /// </summary>
    public static unsafe void sub_0034F260(CpuContext* ctx, byte* ram)
    {
        // Returning here leaves the word at the r5 address unwritten.
        if (RuntimeDispatcher.CheckEntry(0x0034F260, ctx, ram)) return;

        // addiu fp,fp,-32
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // lui v0,$004a
        (*ctx).SetS32(2, 4849664);
        // sq s0,16(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        // sd ra,0(fp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        // daddu s0,a1,zero
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // lw a2,16160(v0)
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16160));
        // daddu a1,a0,zero
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // lw v1,0(a2)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0));
        // lh a0,160(v1)
        (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 160)));
        // lw v0,164(v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 164));
        // CallFunctionIndirectMethod
        uint _funcAddr = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x0034f290);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        // r16 keeps the caller's r5, because r5 was reused for the argument. Only the low 32 bits
        // of the result are stored.
        RuntimeDispatcher.CallIndirect(_funcAddr, ctx, ram);
        // sw v0,0(s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0, (*ctx).GetU32(2));
        // lq s0,16(fp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // addiu v0,zero,1
        (*ctx).SetU64(2, (ulong)(1));
        // ld ra,0(fp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // addiu fp,fp,32
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // jr ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // r2 is set to 1 whatever the call returned, so the callee's value reaches the caller only
        // through the stored word.
        return;
    }

    /// <summary>
    /// Forwards to entry +176/+180 of the shared object at 0x004A3F20. The caller's r4 and r5 shift
    /// into r5 and r6, and r4 becomes the adjusted object pointer. No value is set after the call,
    /// so the callee's r2 is returned unchanged.
    /// </summary>
    public static unsafe void sub_0034F2A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, no frame is opened and the forwarding call is not made.
        if (RuntimeDispatcher.CheckEntry(0x0034F2A8, ctx, ram)) return;

        // addiu fp,fp,-16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // lui v0,$004a
        (*ctx).SetS32(2, 4849664);
        // sd ra,0(fp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        // daddu a2,a1,zero
        (*ctx).SetU64(6, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // lw a3,16160(v0)
        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16160));
        // daddu a1,a0,zero
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // lw v1,0(a3)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 0));
        // lh a0,176(v1)
        (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 176)));
        // lw v0,180(v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 180));
        // CallFunctionIndirectMethod
        uint _funcAddr = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x0034f2d4);
        (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
        // Only register 31 was saved, so a callee that changes r16 to r23 leaves those changes in
        // place for the caller.
        RuntimeDispatcher.CallIndirect(_funcAddr, ctx, ram);
        // ld ra,0(fp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // addiu fp,fp,16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // jr ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // Register 29 is raised by the same 16 it was lowered by on entry.
        return;
    }

    /// <summary>
    /// Calls the same +176/+180 entry as sub_0034F2A8, but with the 32-bit word read from the
    /// caller's r4 address in r5 and the new frame base in r6. It writes 1 to the word at the
    /// caller's r5 address when the call returns -8 and writes 0 otherwise, then returns 1.
    /// </summary>
    public static unsafe void sub_0034F2E0(CpuContext* ctx, byte* ram)
    {
        // Returning here skips the write to the r5 address.
        if (RuntimeDispatcher.CheckEntry(0x0034F2E0, ctx, ram)) return;

        // addiu fp,fp,-48
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // lui v0,$004a
        (*ctx).SetS32(2, 4849664);
        // sq s0,32(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        // daddu a2,sp,zero
        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // sd ra,16(fp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        // daddu s0,a1,zero
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // lw a3,16160(v0)
        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16160));
        // lw a1,0(a0)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0));
        // lw v1,0(a3)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 0));
        // lh a0,176(v1)
        (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 176)));
        // lw v0,180(v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 180));
        // CallFunctionIndirectMethod
        uint _funcAddr = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x0034f314);
        (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
        // r6 points to the frame base, offsets 0 to 15 of this 48-byte frame, which lie below the
        // saved register 31 at 16 and the saved r16 at 32.
        RuntimeDispatcher.CallIndirect(_funcAddr, ctx, ram);
        // addiu v1,zero,-8
        (*ctx).SetS32(3, -8);
        // Both r2 and r3 are compared as 64-bit values, so the 1 is written only when the full
        // register equals the value produced by SetS32(3, -8).
        if (!(unchecked((ulong)(*ctx).GetU64(2) == (ulong)(*ctx).GetU64(3))))
        {
            // sw zero,0(s0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0, (*ctx).GetU32(0));
        }
        else
        {
            // addiu v0,zero,1
            (*ctx).SetU64(2, (ulong)(1));
            // sw v0,0(s0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0, (*ctx).GetU32(2));
        }
        // ld ra,16(fp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
        // lq s0,32(fp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // addiu v0,zero,1
        (*ctx).SetU64(2, (ulong)(1));
        // addiu fp,fp,48
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // jr ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // r2 is forced to 1 on both paths, so the result of the comparison is visible only through
        // the word at the r16 address.
        return;
    }

    /// <summary>
    /// Calls entry +200/+204 of the shared object at 0x004A3F20. r5 is loaded with the word at
    /// 0x00492654 (0x00490000 + 9812), and the caller's r4 and r5 move to r6 and r7. The callee's
    /// r2 is returned unchanged.
    /// </summary>
    public static unsafe void sub_0034F340(CpuContext* ctx, byte* ram)
    {
        // Returning here skips the table call entirely.
        if (RuntimeDispatcher.CheckEntry(0x0034F340, ctx, ram)) return;

        // addiu fp,fp,-16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // lui v0,$004a
        (*ctx).SetS32(2, 4849664);
        // sd ra,0(fp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        // daddu a2,a0,zero
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // lw t1,16160(v0)
        (*ctx).SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16160));
        // daddu a3,a1,zero
        (*ctx).SetU64(7, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // lui v1,$0049
        (*ctx).SetS32(3, 4784128);
        // lw t0,0(t1)
        (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + 0));
        // lw a1,9812(v1)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 9812));
        // lh a0,200(t0)
        (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 200)));
        // lw v0,204(t0)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 204));
        // CallFunctionIndirectMethod
        uint _funcAddr = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x0034f374);
        (*ctx).SetS32(4, (*ctx).GetS32(9) + (*ctx).GetS32(4));
        // r4 is the shared object pointer in r9 plus the entry's signed offset. r8 holds the table
        // pointer only while the entry is read.
        RuntimeDispatcher.CallIndirect(_funcAddr, ctx, ram);
        // ld ra,0(fp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // addiu fp,fp,16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // jr ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // Only register 31 is restored, so argument and temporary registers keep whatever the
        // callee left in them.
        return;
    }

    /// <summary>
    /// Sets up two stack words, 0 at offset 0 and 1 at offset 4, and calls entry +200/+204 of the
    /// shared object. The call gets r5 = 0x004DA0C0 (0x004E0000 - 24384), r6 = the caller's r4 and
    /// r7 = the frame base. The outcome is then written to the word at the caller's r5 address.
    /// </summary>
    public static unsafe void sub_0034F380(CpuContext* ctx, byte* ram)
    {
        // Returning here leaves the output word at the r5 address untouched.
        if (RuntimeDispatcher.CheckEntry(0x0034F380, ctx, ram)) return;

        // addiu fp,fp,-80
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // lui v0,$004a
        (*ctx).SetS32(2, 4849664);
        // sq s0,64(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        // daddu a3,sp,zero
        (*ctx).SetU64(7, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // sq s1,48(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        // ori s0,zero,1
        (*ctx).SetU64(16, (ulong)(1));
        // sq s2,32(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        // daddu s1,a0,zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sd ra,16(fp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        // ori a0,zero,1
        (*ctx).SetU64(4, (ulong)(1));
        // lw t0,16160(v0)
        (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16160));
        // daddu s2,a1,zero
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // lui a1,$004e
        (*ctx).SetS32(5, 5111808);
        // daddu a2,s1,zero
        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // lw v1,0(t0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 0));
        // addiu a1,a1,-24384
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -24384);
        // sw a0,4(fp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(4));
        // lh a0,200(v1)
        (*ctx).SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 200)));
        // lw v0,204(v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 204));
        // addu a0,t0,a0
        (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
        // CallFunctionIndirectMethod
        uint _funcAddr = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x0034f3d8);
        // sw zero,0(fp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU32(0));
        // The stack word at offset 0 is zeroed before the call, so the test below reads 0 unless
        // the callee writes to it through r7.
        RuntimeDispatcher.CallIndirect(_funcAddr, ctx, ram);
        // daddu a0,v0,zero
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // r16 was loaded with 1 for this comparison. Any other result skips every write to the r18
        // address and is returned as is in r2.
        bool _cond = !((ulong)(*ctx).GetU64(4) == (ulong)(*ctx).GetU64(16));
        // lq s0,64(fp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        // This path runs only when the call returned 1. r16 is restored on both branches, once
        // before this test and again inside it.
        if (!_cond)
        {
            // lw v0,0(fp)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0));
            // The loaded word is tested before r2 is overwritten with 0x00490000, which is used
            // only as the base for reading 0x00492654.
            bool _cond2 = unchecked((ulong)(*ctx).GetU64(2) == (ulong)(*ctx).GetU64(0));
            // lui v0,$0049
            (*ctx).SetS32(2, 4784128);
            // If the word at offset 0 is non-zero, sub_002092C0 is called with the word at
            // 0x00492654, the caller's r4, and r29 | 4. That third value addresses the word at
            // offset 4 when bit 2 of r29 is clear. The low bit of that word is then flipped and
            // stored, so a 1 becomes 0 and a 0 becomes 1. If the word is zero, r4 (which is 1) is
            // stored and 1 is returned.
            if (!_cond2)
            {
                // daddu a1,s1,zero
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // lw a0,9812(v0)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 9812));
                // CallFunctionMethod
                (*ctx).SetU64(31, 0x0034f400);
                // ori a2,sp,4
                (*ctx).SetU64(6, (*ctx).GetU64(29) | 4ul);
                // jal $002092c0
                sub_002092C0(ctx, ram);
                // lw v1,4(fp)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4));
                // xori v1,v1,1
                (*ctx).SetU64(3, (*ctx).GetU64(3) ^ 1ul);
                // sw v1,0(s2)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0, (*ctx).GetU32(3));
            }
            else
            {
                // sw a0,0(s2)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0, (*ctx).GetU32(4));
                // addiu v0,zero,1
                (*ctx).SetU64(2, (ulong)(1));
            }
            // lq s0,64(fp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        }
        // lq s1,48(fp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        // lq s2,32(fp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // ld ra,16(fp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
        // addiu fp,fp,80
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // jr ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // On the sub_002092C0 path, r2 holds whatever that call left, because nothing resets it
        // afterwards.
        return;
    }

    /// <summary>
    /// Zeroes the word at the r6 address when r6 is non-zero. It calls sub_0034F618 when r4 is
    /// exactly 2 and sub_0034F560 otherwise, passing that result in r6 to sub_00423B90. The shared
    /// object from 0x004A3F20 goes in r4, the caller's r4 in r5, the caller's r5 in r7, and a
    /// zeroed stack word's address in r8.
    /// </summary>
    public static unsafe void sub_0034F430(CpuContext* ctx, byte* ram)
    {
        // Returning here skips both the zeroing of the output word and the calls.
        if (RuntimeDispatcher.CheckEntry(0x0034F430, ctx, ram)) return;

        // addiu fp,fp,-80
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // sq s0,64(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        // sq s1,48(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        // daddu s0,a2,zero
        (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // sq s2,32(fp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        // daddu s1,a0,zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sd ra,16(fp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        // A zero r6 means there is no output word, and both writes through r16 are skipped.
        bool _cond = unchecked((ulong)(*ctx).GetU64(16) == (ulong)(*ctx).GetU64(0));
        // daddu s2,a1,zero
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // Zeroing the output first means any callee in between that reads it sees 0. It is
        // overwritten at the end whenever the pointer is non-zero.
        if (!_cond)
        {
            // sw zero,0(s0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0, (*ctx).GetU32(0));
        }
        // ori v0,zero,2
        (*ctx).SetU64(2, (ulong)(2));
        // The comparison covers all 64 bits of r17, so only an exact 2 selects sub_0034F618. For
        // example, 1 or 3 both go to sub_0034F560.
        if (unchecked((ulong)(*ctx).GetU64(17) == (ulong)(*ctx).GetU64(2)))
        {
            // CallFunctionMethod
            (*ctx).SetU64(31, 0x0034f46c);
            // jal $0034f618
            sub_0034F618(ctx, ram);
            // daddu a2,v0,zero
            (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        }
        else
        {
            // CallFunctionMethod
            (*ctx).SetU64(31, 0x0034f47c);
            // jal $0034f560
            sub_0034F560(ctx, ram);
            // daddu a2,v0,zero
            (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        }
        // lui v0,$004a
        (*ctx).SetS32(2, 4849664);
        // daddu a1,s1,zero
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // lw a0,16160(v0)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16160));
        // daddu a3,s2,zero
        (*ctx).SetU64(7, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // sw zero,0(fp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU32(0));
        // CallFunctionMethod
        (*ctx).SetU64(31, 0x0034f49c);
        // daddu t0,sp,zero
        (*ctx).SetU64(8, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // jal $00423b90
        sub_00423B90(ctx, ram);
        // The test is taken after the call, and r16 is read back from the saved register, so the
        // choice uses the caller's original r6.
        bool _cond2 = unchecked((ulong)(*ctx).GetU64(16) == (ulong)(*ctx).GetU64(0));
        // daddu v1,v0,zero
        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // The stack word at offset 0 was zeroed before the call and its address passed in r8, so
        // the output receives 0 unless sub_00423B90 wrote through that pointer.
        if (!_cond2)
        {
            // lw v0,0(fp)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0));
            // sw v0,0(s0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0, (*ctx).GetU32(2));
        }
        // lq s0,64(fp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        // daddu v0,v1,zero
        (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        // lq s1,48(fp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        // lq s2,32(fp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // ld ra,16(fp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
        // addiu fp,fp,80
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // jr ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // r2 carries the result of sub_00423B90, parked in r3 while the saved registers were read
        // back.
        return;
    }
}
