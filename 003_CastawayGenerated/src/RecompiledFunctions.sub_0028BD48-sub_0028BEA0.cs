/*
 * Two guest routines run directly against the emulated CPU context and RAM. Each follows the same
 * frame: an entry check through RuntimeDispatcher, saving the callee-saved registers and the
 * return address to the guest stack, and calling other routines with arguments in registers 4 to 7
 * and results in register 2. Each then restores everything and hands control back through
 * OnReturn. sub_0028BD48 builds two 12-byte records on its own stack, replaces the value held at
 * offset 908 of the structure passed in register 4, and passes the records to the new value.
 * sub_0028BEA0 gates on sub_001249A0, calls through the tables of up to three objects hung off its
 * argument, and then calls sub_0012F458 on one entry or on all entries of a pointer array.
 */
#pragma warning disable CS0162
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 carries a structure pointer, which is kept in register 20 for the whole body; its
    /// fields at 184 and 908 are read, and 908 is rewritten. The 144-byte frame holds two 12-byte
    /// records at sp and sp+12, below the register save area that starts at sp+32.
    /// </summary>
    public static unsafe void sub_0028BD48(CpuContext* ctx, byte* ram)
    {
        // 2669896 is 0x28BD48, this routine's own guest address; when CheckEntry returns true the
        // body is skipped entirely and nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(2669896u, ctx, ram)) { return; }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
        // The stores of registers 16 to 21 are interleaved with their first new assignments; each
        // register is saved before it is overwritten, and any reordering must keep that.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(18));
        (*ctx).SetS32(17, 1);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(20));
        (*ctx).SetS32(18, -1);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(21));
        (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(19));
        (*ctx).SetS32(21, (*ctx).GetS32(29) + 12);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        // Runs exactly twice: register 17 goes from 1 to 0 (not -1, so loop again) and then from 0
        // to -1 (stop), so sub_002BCE18 is called on sp and then on sp+12, the two records that
        // sub_002BCE38 fills later.
        do
        {
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2669964u);
            (*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
            sub_002BCE18(ctx, ram);
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 12);
        } while ((*ctx).GetU64(17) != (*ctx).GetU64(18));
        (*ctx).SetS32(16, 4980736);
        (*ctx).SetS32(17, 4980736);
        (*ctx).SetS32(16, (*ctx).GetS32(16) + 23328);
        (*ctx).SetS32(17, (*ctx).GetS32(17) + 27624);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 2670004u);
        (*ctx).SetS32(19, 4980736);
        // sub_0027BD60 is called twice with the same address, 0x4C0000+23328; the first result is
        // parked in register 18 because the second call also returns in register 2.
        sub_0027BD60(ctx, ram);
        (*ctx).SetS32(19, (*ctx).GetS32(19) + 27648);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 2670020u);
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_0027BD60(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 2670040u);
        (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // Fills the first record: register 4 is sp, register 5 is 0x4C0000+27624, and registers 6
        // and 7 are the two sub_0027BD60 results in call order.
        sub_002BCE38(ctx, ram);
        (*ctx).SetS32(4, 4980736);
        (*ctx).SetU64(31, 2670052u);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 23432);
        // Same pattern for the second record, using addresses 0x4C0000+23432 and 0x4C0000+23384;
        // the first result is held in register 16, whose walk value is no longer needed.
        sub_0027BD60(ctx, ram);
        (*ctx).SetS32(4, 4980736);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 2670068u);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 23384);
        sub_0027BD60(ctx, ram);
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 2670088u);
        (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // Fills the record at sp+12 (register 21), with register 19 (0x4C0000+27648) as its
        // address argument.
        sub_002BCE38(ctx, ram);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 908u));
        // A zero field at 908 needs no call; the store below just writes zero again.
        if ((*ctx).GetU64(6) == (*ctx).GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 908u, (*ctx).GetU32(0));
        }
        else
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 132u));
            (*ctx).SetS32(5, 3);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
            uint t0 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 2670124u);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            // Dispatches through the table whose pointer sits at offset 132 of the old object. The
            // signed 16-bit value at table+8 is added to the object address to form register 4,
            // the word at table+12 is the target, and register 5 is 3.
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            // The field is cleared only after the call, so the called routine still finds the old
            // pointer in place.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 908u, (*ctx).GetU32(0));
        }
        (*ctx).SetU64(31, 2670136u);
        (*ctx).SetS32(4, 172);
        // 172 is passed in register 4; the result of sub_003C03B0 becomes the argument of
        // sub_002A4B60, whose return value becomes the new value at 908.
        sub_003C03B0(ctx, ram);
        (*ctx).SetU64(31, 2670144u);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_002A4B60(ctx, ram);
        (*ctx).SetS32(5, (*ctx).GetS32(2) + 136);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 184u));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 908u, (*ctx).GetU32(2));
        (*ctx).SetU64(31, 2670164u);
        // Register 5 is the new value plus 136, forced to zero when that value is zero, so
        // sub_00142C80 never receives the bare offset 136; register 4 is the word at offset 184.
        if ((*ctx).GetU64(2) == 0ul) { (*ctx).SetU64(5, (*ctx).GetU64(0)); }
        sub_00142C80(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 908u));
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, 2);
        (*ctx).SetU64(31, 2670184u);
        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Passes the new value at 908, sp (the first record) and a count of 2, with register 7
        // zero.
        sub_002A6030(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 908u));
        (*ctx).SetS32(5, 4980736);
        (*ctx).SetU64(31, 2670200u);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 24392);
        // The second argument is the fixed address 0x4C0000+24392.
        sub_002BD0F8(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
        // Registers are restored from the same slots they were saved to; OnReturn resumes at the
        // saved return address, not at the values written to register 31 before each call.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Register 4 carries a structure pointer, kept in register 17; the routine reads its fields at
    /// 184, 192, 196, 200, 204, 888, 916 and 920 and writes none of them directly.
    /// </summary>
    public static unsafe void sub_0028BEA0(CpuContext* ctx, byte* ram)
    {
        // 2670240 is 0x28BEA0, this routine's own guest address.
        if (RuntimeDispatcher.CheckEntry(2670240u, ctx, ram)) { return; }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        (*ctx).SetS32(5, 15);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        // The return address is saved at sp+0, below the four 16-byte register slots.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 2670280u);
        (*ctx).SetS32(4, (*ctx).GetS32(17) + 196);
        // Called with register 4 set to structure+196 and register 5 set to 15 (before the saves);
        // a zero result in register 2 skips all remaining work and goes straight to the epilogue.
        sub_001249A0(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        // Register 16 is reloaded before the test so the zero-result path exits with it restored;
        // later paths that use register 16 as a loop index reload it again.
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
        {
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 920u));
            // Fields 920 and then 916 are handled the same way: if nonzero, the entry at table
            // offset 44 is called with the 16-bit adjustment at offset 40, the table pointer being
            // read from offset 132 of that object. Register 5 still holds the object itself during
            // each call. A zero field just moves on to load the next one.
            if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 916u));
            }
            else
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 132u));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 40u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 44u));
                uint t0 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 2670320u);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 916u));
            }
            if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 204u));
            }
            else
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 132u));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 40u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 44u));
                uint t0 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 2670352u);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 204u));
            }
            // Field 204's object is dispatched differently: its table pointer is at offset 0 and
            // its entry at 32/36, and first a 32-bit value is loaded from 0x4A0000 plus
            // 4294966724u into FPU register 12. The unsigned sum wraps, giving 0x4A0000 - 572.
            // Register 18 keeps 0x4A0000 so that each later call reloads the same value.
            bool noTarget = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 4849664);
            if (!noTarget)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294966724u));
                (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
                uint t0 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 2670392u);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 184u));
                (*ctx).SetS32(4, 3);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 44u));
                // Branches on the word at offset 44 of the object at field 184. Any value other
                // than 3 calls sub_0012F458 on a single entry of the word array at field 192,
                // indexed by field 200 (address = base + index*4, so index 5 gives base+20). The
                // value 3 calls it on every nonzero entry.
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(4)))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 200u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 192u));
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                    (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294966724u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                    (*ctx).SetU64(31, 2670520u);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                    sub_0012F458(ctx, ram);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 888u));
                }
                else
                {
                    (*ctx).SetS32(3, 4784128);
                    (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 10180u));
                    // The count is the global word at 0x490000+10180; a zero count skips the loop.
                    bool countIsZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetU64(19, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    if (!(countIsZero))
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 192u));
                        // Register 16 is the index, starting at 0. The count and the array base at
                        // field 192 are both reread on every pass, so a call that changes either
                        // is seen by the next unsigned comparison.
                        do
                        {
                            (*ctx).SetS32(2, (int)(*ctx).GetU32(16) << 2);
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                            bool entryIsNull = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 10180u));
                            // Null entries are skipped but still advance the index.
                            if (!(entryIsNull))
                            {
                                (*ctx).SetU64(31, 2670468u);
                                (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294966724u));
                                sub_0012F458(ctx, ram);
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 10180u));
                            }
                            (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                            (*ctx).SetU64(2, (*ctx).GetU64(16) < (*ctx).GetU64(2) ? 1ul : 0ul);
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                            {
                                break;
                            }
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 192u));
                        } while (true);
                    }
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 888u));
                }
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
                // After either branch, register 4 holds field 888; sub_00124F48 runs only when it
                // is nonzero, with the FPU value reloaded first.
                if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
                {
                    (*ctx).SetU64(31, 2670540u);
                    (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294966724u));
                    sub_00124F48(ctx, ram);
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
                }
            }
            else
            {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            }
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // Every path, including the early exit, ends here with registers 17 to 19 and the return
        // address restored and the frame released.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
