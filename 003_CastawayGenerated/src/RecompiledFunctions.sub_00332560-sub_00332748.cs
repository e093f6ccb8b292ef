/*
 * Two routines each work on an object passed in register 4. Each follows the same frame pattern:
 * reserve stack, save callee-saved registers and register 31, run the body, restore from the same
 * offsets and hand register 31 to RuntimeDispatcher.OnReturn. The first uses the object's word at
 * offset 912 for guarded queries and virtual calls, and checks two stack bytes against limits in a
 * global word. It may search candidates for a match and sets the object's word at 1404. The second
 * builds stack data from offsets 1304 and 1316, makes a virtual call, and may pass a block copied
 * from offset 272 to the object at offset 1388.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Generated MIPS-to-PC recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>MIPS function at 0x332560</summary>
    public static unsafe void sub_00332560(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the stack adjustment,
        // so the frame is never built.
        if (RuntimeDispatcher.CheckEntry(0x332560u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -224);
        // Registers 16 to 23 are saved as 128-bit values at sp+96 through sp+208 and register 31
        // at sp+80; label_3 reads them back from the same offsets, so these offsets must stay
        // paired with the epilogue.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192u, (*ctx).GetVec(17));
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(23));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetU64(31));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 208u, (*ctx).GetVec(16));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 912u));
        // A zero word at offset 912 of the object skips straight to the epilogue.
        bool cf0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        // The zero test is taken before this store, so offset 1404 is cleared on every path and
        // stays zero unless sub_0031F580 later overwrites it.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 1404u, (*ctx).GetU32(0));
        if (!cf0)
        {
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3351972UL);
            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Register 17 is cleared before this call and is set only when sub_00245708 returns 8
            // and the virtual call below returns a nonzero value.
            sub_00245708(ctx, ram);
            (*ctx).SetS32(3, 8);
            if ((*ctx).GetU64(2) == (*ctx).GetU64(3))
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 80u));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
                // Virtual dispatch: the word at offset 80 of the object points to a table whose
                // signed short at +8 is added to the object address to form register 4 and whose
                // word at +12 is the target; for example, adjustment -4 on object 0x1000 passes
                // 0x0FFC.
                uint tmp_addr_0 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 3352004UL);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(tmp_addr_0, ctx, ram);
                (*ctx).SetU64(17, (ulong)((*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1 : 0));
            }
            // Each of these three exits reloads register 16 itself, because jumping to label_3
            // skips the shared restore just before that label.
            if ((*ctx).GetU64(17) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208u));
                goto label_3;
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 1264u));
            // Continuing requires a nonzero word at offset 1264 and a nonzero word at offset 8 of
            // what it points to; that second word is read again into register 23 below.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208u));
                goto label_3;
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208u));
                goto label_3;
            }
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 912u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 80u));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            // The same virtual slot is called again on the object reloaded from offset 912; its
            // result stays in register 22 and later supplies the object read at offset 232.
            uint tmp_addr_1 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3352064UL);
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp_addr_1, ctx, ram);
            (*ctx).SetU64(22, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 1264u));
            (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3352084UL);
            (*ctx).SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
            // The return value lands in register 20, which decides below whether the candidate
            // search runs (only when zero) and is later passed to sub_0031F580.
            sub_00253D00(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 912u));
            (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3352100UL);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // Register 4 is the frame base and register 5 is the object word from offset 912; the
            // signed bytes at sp and sp+1 are read after this call and checked below.
            sub_00253ED0(ctx, ram);
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // Register 2 holds the base 5308416, and the offset 4294944416 wraps in 32-bit
            // addition to subtract 22880, reading the global word at 5285536 whose fields +16 and
            // +20 supply the limits; register 5 keeps the base for a later read.
            bool cf1 = (*ctx).GetS64(3) <= 0L;
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944416u));
            if (!cf1)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 16u));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (*ctx).GetS64(2) ? 1 : 0));
                // The first byte passes only when 0 < b0 < limit16 - 1; with a limit of 10, values
                // 1 through 8 pass.
                bool cf2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(29) + 1u));
                if (!cf2)
                {
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 24);
                    (*ctx).SetS32(3, (*ctx).GetS32(2) >> 24);
                    // The second byte is sign-extended by shifting left and then arithmetically
                    // right by 24, so 0xFF becomes -1 and fails the greater-than-zero test.
                    bool cf3 = (*ctx).GetS64(3) <= 0L;
                    (*ctx).SetS32(21, 1);
                    if (cf3)
                    {
                        goto label_0;
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 20u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (*ctx).GetS64(2) ? 1 : 0));
                    // Register 21 is cleared here, and only the in-range case keeps that value, by
                    // jumping past the line that sets it back to 1.
                    bool cf4 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetU64(21, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (cf4)
                    {
                        goto label_0;
                    }
                }
            }
            (*ctx).SetS32(21, 1);
            // After the flip, register 21 is 1 exactly when both bytes are in range and 0 when any
            // check failed.
            label_0:
            (*ctx).SetU64(21, (*ctx).GetU64(21) ^ 1UL);
            bool cf5 = (*ctx).GetU64(21) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            if (!cf5)
            {
                bool cf6 = !((*ctx).GetU64(20) == (*ctx).GetU64(0));
                (*ctx).SetS32(16, (*ctx).GetS32(29) + 16);
                // The search runs only when sub_00253D00 returned zero; sub_001C5470 is called
                // with sp+16, the global word and sp, and sp+16 then serves as the loop's working
                // area in register 18.
                if (!cf6)
                {
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4294944416u));
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 3352216UL);
                    (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    sub_001C5470(ctx, ram);
                    (*ctx).SetU64(31, 3352224UL);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_001E2FC8(ctx, ram);
                    (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    // tmp_1 is always 1, so the first candidate from sub_001E2FC8 is tested before
                    // any sub_001E3030 call; later iterations enter at label_1 to fetch the next
                    // one.
                    int tmp_1 = 1;
                    (*ctx).SetU64(18, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    if (tmp_1 != 0)
                    {
                        goto label_2;
                    }
                    label_1:
                    (*ctx).SetU64(31, 3352248UL);
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    sub_001E3030(ctx, ram);
                    (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    label_2:
                    bool cf7 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    // A zero candidate ends the loop, leaving register 20 zero.
                    if (!cf7)
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 232u));
                        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 3352276UL);
                        (*ctx).SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 92u));
                        sub_001E2E40(ctx, ram);
                        // The loop stops on the first candidate whose sub_001E2E40 result equals
                        // the signed short at offset 92 of the object found at offset 232 of
                        // register 22's result; that candidate becomes register 20.
                        bool cf8 = !((*ctx).GetU64(16) == (*ctx).GetU64(2));
                        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        if (cf8)
                        {
                            goto label_1;
                        }
                        (*ctx).SetU64(20, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    }
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 3352300UL);
                    (*ctx).SetS32(5, 2);
                    // Runs after every search, whether or not a match was found, with 2 as its
                    // second argument.
                    sub_001E2B20(ctx, ram);
                }
                // Storing a result needs both a set register 21 and a nonzero register 20, taken
                // from sub_00253D00 or from the search.
                bool cf9 = (*ctx).GetU64(21) == (*ctx).GetU64(0);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                if (!cf9)
                {
                    bool cf10 = (*ctx).GetU64(20) == (*ctx).GetU64(0);
                    (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
                    if (!cf10)
                    {
                        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 3352328UL);
                        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        // Arguments are register 23 (the word read at offset 8 earlier), the
                        // chosen value in register 20, and the frame base.
                        sub_0031F580(ctx, ram);
                        // Only here does offset 1404 receive a value other than the zero stored on
                        // entry.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 1404u, (*ctx).GetU32(2));
                    }
                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                }
            }
            (*ctx).SetU64(31, 3352344UL);
            (*ctx).SetS32(5, 2);
            // Register 4 is the frame base on every path reaching this call, so sub_00248BE0
            // always gets the stack buffer, with 2 as its second argument.
            sub_00248BE0(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208u));
        // Early exits join here with register 16 already restored; the remaining registers and the
        // 224-byte frame unwind in the prologue's layout.
        label_3:
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 224);
        // Leaves through the dispatcher with the restored return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>MIPS function at 0x332748</summary>
    public static unsafe void sub_00332748(CpuContext* ctx, byte* ram)
    {
        // As in the routine above, a true result from CheckEntry skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x332748u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -192);
        // This 192-byte frame saves only registers 16, 17 and 31; register 16 keeps the object
        // across every call.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetU64(31));
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3352424UL);
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1304u));
        // Receives the frame base in register 4 and the raw float bits from offset 1304 of the
        // object in FPU register 12.
        sub_003DB990(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3352436UL);
        (*ctx).SetS32(5, (*ctx).GetS32(16) + 1316);
        // Called on the same buffer at sp, with the object address plus 1316 as its second
        // argument.
        sub_003DBDE0(ctx, ram);
        (*ctx).SetS32(1, -1082130432);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        (*ctx).SetS32(17, (*ctx).GetS32(29) + 64);
        (*ctx).SetS32(1, 1065353216);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // Words at sp+64, +68 and +72 form a small block: the first two hold FPU register 0's bits
        // and the third FPU register 1's; register 17 keeps the block's address for reuse.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetFpuBits(0));
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetFpuBits(0));
        (*ctx).SetU64(31, 3352480UL);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetFpuBits(1));
        // Called with the frame base in register 4 and the sp+64 block in register 5.
        sub_001757D0(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 128u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 132u));
        // The virtual slot is reached through the object's first word: the signed short at +128
        // adjusts register 4 and the word at +132 is the target, with the buffer at sp in register
        // 5.
        uint tmp_addr_2 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3352504UL);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp_addr_2, ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1388u));
        // A zero word at offset 1388 ends the body here, with register 16 restored in this branch.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        }
        else
        {
            // When offset 1388 points back at the object itself, the forwarding step is skipped.
            bool cf11 = (*ctx).GetU64(2) == (*ctx).GetU64(16);
            (*ctx).SetS32(6, (*ctx).GetS32(16) + 272);
            // FPU register 0 receives a constant built from upper half 1036779520 ORed with low
            // bits 52429, the way a load-upper and or-immediate pair forms a 32-bit value.
            if (!cf11)
            {
                (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(16) + 272u));
                (*ctx).SetS32(1, 1036779520);
                (*ctx).SetU64(1, (*ctx).GetU64(1) | 52429UL);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 80);
                // The 64 bytes at offsets 272 through 335 of the object are copied to sp+80
                // through sp+143, with register 6 as the source base.
                Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(2));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(6) + 16u));
                Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(2));
                (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(6) + 32u));
                Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(3));
                (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(6) + 48u));
                // The sp+64 block is rewritten as zero, zero and the new FPU register 0 bits
                // before the next call uses it.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(0));
                Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 68u, (*ctx).GetU32(0));
                (*ctx).SetU64(31, 3352592UL);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetFpuBits(0));
                // Here register 4 is sp+80, so the call works on the copied block rather than the
                // buffer at sp.
                sub_003DBDE0(ctx, ram);
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1388u));
                (*ctx).SetS32(5, (*ctx).GetS32(29) + 80);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 128u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 132u));
                // The same virtual slot is invoked on the object from offset 1388, reloaded after
                // the call, with the copied block at sp+80 as its second argument.
                uint tmp_addr_3 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 3352620UL);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(tmp_addr_3, ctx, ram);
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 192);
        // Registers 17 and 31 are restored on both branches, and the 192-byte frame is released
        // before control passes to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
