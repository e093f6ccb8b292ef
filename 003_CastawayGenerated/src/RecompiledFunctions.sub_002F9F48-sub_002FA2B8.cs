/*
 * Nine routines work on a CpuContext register file and the ram byte array. They follow the MIPS
 * conventions: register 29 is the stack pointer, 31 the return address, 4 to 8 the arguments, 2
 * the result, and register 0 reads as zero, so "x + register 0" is a plain copy. Routines that
 * call others lower register 29 for a frame, save 31 and any 128-bit registers they reuse, and
 * restore them before passing 31 to RuntimeDispatcher.OnReturn. Several calls go through
 * RuntimeDispatcher.CallIndirect, using 8-byte table entries that hold a halfword adjustment and a
 * target word. sub_002FA1A8 and sub_002FA2B8 share a word array bounded by the words at object
 * offsets 0xEC and 0xF0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /* Function: sub_002F9F48 @ 002f9f48 */
    public static unsafe void sub_002F9F48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002f9f48, ctx, ram)) return;
        // Reserves a 0x20-byte frame: the slot at +0x10 keeps register 31 across the indirect
        // call, and bytes 0 to 7 receive a copied table entry.
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        // Register 4 points at a record: halfword +0 is an adjustment, halfword +2 an index, +4 a
        // target word or (on the table path) a halfword offset, and +8 an object pointer.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x2u));
        // A negative index takes the direct path: the word at +4 is called as is, and the object
        // is adjusted only by the halfword at +0.
        bool t0 = ctx->GetS64(6) < 0L;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8u));
        if (!t0)
        {
            // Table path: the table base is the word at object + halfword(+4), and the index
            // counts 8-byte entries from 1. For example, index 3 with base 0x1000 gives register 3
            // = 0x1018 and the entry at 0x1010.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4u));
            ctx->SetS32(3, (int)(ctx->GetU32(6) << 3));
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The left/right load pair reads the eight bytes at register 3 - 8 whatever their
            // alignment. The store pair copies them into the frame, so the entry's halfword
            // adjustment (sp+0) and target word (sp+4) can be read back.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4u));
        }
        // The sign test is repeated because registers 2 and 3 have been overwritten. The object
        // adjustment is the record's halfword plus, on the table path only, the entry's halfword.
        bool t3 = ctx->GetS64(6) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!t3)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        // The target is latched before register 4 is rewritten. Register 5 still holds the record
        // pointer when the callee runs.
        uint t9 = ctx->GetU32(3);
        // Register 31 is set to the address that follows the call, so the callee's OnReturn sees
        // where execution resumes.
        ctx->SetU64(31, 0x002f9fb0uL);
        // The passed object is the word at record+8 plus the combined adjustment. For example,
        // object 0x2000, record adjustment 4 and entry adjustment -4 give 0x2000.
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t9, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* Function: sub_002F9FC0 @ 002f9fc0 */
    public static unsafe void sub_002F9FC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002f9fc0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        // Does the same dispatch as sub_002F9F48, but keeps the record in register 6 and the index
        // and object in 7 and 8. The caller's register 5 therefore reaches the target unchanged,
        // while registers 6 and 7 do not.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x2u));
        bool t2 = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x8u));
        if (!t2)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x4u));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4u));
        }
        bool t5 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!t5)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint t6 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002fa028uL);
        // Register 4 is the adjusted object, and register 5 passes through untouched.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t6, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* Function: sub_002FA038 @ 002fa038 */
    public static unsafe void sub_002FA038(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002fa038, ctx, ram)) return;
        // Raising register 29 by 0x10 before sub_002FA040 lowers it by 0x20 leaves register 29
        // 0x10 above its entry value once that function restores its frame.
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        sub_002FA040(ctx, ram);
        return;
    }

    /* Function: sub_002FA040 @ 002fa040 */
    public static unsafe void sub_002FA040(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002fa040, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        // Register 16 is saved in full (128 bits) because it holds the object pointer across both
        // calls.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002fa058uL);
        // The calls receive sub-object addresses in this order: object+0x1A4 first, then
        // object+0x2EC.
        ctx->SetS32(4, ctx->GetS32(16) + 0x1A4);
        sub_002FA558(ctx, ram);
        ctx->SetU64(31, 0x002fa060uL);
        ctx->SetS32(4, ctx->GetS32(16) + 0x2ec);
        sub_002E94E8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* Function: sub_002FA070 @ 002fa070 */
    public static unsafe void sub_002FA070(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002fa070, ctx, ram)) return;
        ctx->SetS32(2, 0x510000);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The word read is at 0x510000 + 0x4C6C = 0x514C6C.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4C6Cu));
        ctx->SetS32(2, 3);
        // A flag is stored only when that word equals 3: halfword 1 at 0x4928A8 if register 5 is
        // non-zero, 0 if it is zero.
        bool t0 = ctx->GetU64(3) != ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!t0)
        {
            ctx->SetS32(2, 1);
            ctx->SetS32(3, 0x490000);
            if (ctx->GetU64(5) == 0uL) ctx->SetU64(2, ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) & 0xFFFFuL);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0x28A8u, (ushort)ctx->GetU32(2));
        }
        // Follows object+0x39C to a second object whose word at +0x84 is a table. The entry at
        // +0x10 (the third entry) uses the same 8-byte layout as in sub_002F9F48: a halfword
        // adjustment, then the target word at +4.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x39Cu));
        ctx->SetS32(2, 0x4D0000);
        ctx->SetS32(8, ctx->GetS32(2) + 0x4948);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x84u));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10u));
        ctx->SetS32(7, ctx->GetS32(3) + 0x10);
        // The zero test on register 5 must happen here, because register 5 is replaced just before
        // the call.
        bool t13 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        // Register 6 becomes 0x4D49B8 when register 5 is non-zero and 0x4D49A0 when it is zero.
        if (!t13)
        {
            ctx->SetS32(2, 0x4D0000);
            ctx->SetS32(6, ctx->GetS32(2) + 0x49B8);
        }
        else
        {
            ctx->SetS32(2, 0x4D0000);
            ctx->SetS32(6, ctx->GetS32(2) + 0x49A0);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4u));
        uint t15 = ctx->GetU32(2);
        ctx->SetU64(31, 0x002fa0dcuL);
        // The call receives the adjusted object in register 4, 0x4D4948 in 5, the chosen address
        // in 6 and the table entry address in 7.
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(t15, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The callee's register 2 is discarded, so this routine always returns 1.
        ctx->SetS32(2, 1);
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* Function: sub_002FA0F0 @ 002fa0f0 */
    public static unsafe void sub_002FA0F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002fa0f0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The zero test on register 5 picks one of two parallel call sequences, and register 16
        // keeps the object across all of them.
        bool t0 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!t0)
        {
            ctx->SetU64(31, 0x002fa10cuL);
            // Non-zero path: sub_002F19D0 runs with the caller's registers 4 and 5. Then
            // sub_002800F0's result becomes the first argument of sub_00280418, along with
            // object+0x80 and 0x4D53F8.
            sub_002F19D0(ctx, ram);
            ctx->SetU64(31, 0x002fa114uL);
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 0x4D0000);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 0x80);
            ctx->SetU64(31, 0x002fa128uL);
            ctx->SetS32(6, ctx->GetS32(6) + 0x53F8);
            sub_00280418(ctx, ram);
            // sub_00279D38 gets 0x4D5420 and four zero arguments, with registers 5 to 8 built from
            // register 0.
            ctx->SetS32(4, 0x4D0000);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 0x5420);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002fa144uL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        }
        else
        {
            // The zero path mirrors the other branch, with sub_002FA470 on object+0x1A4,
            // sub_002803B0 in place of sub_00280418, and addresses 0x4D5428 and 0x4D5450.
            ctx->SetU64(31, 0x002fa154uL);
            ctx->SetS32(4, ctx->GetS32(16) + 0x1A4);
            sub_002FA470(ctx, ram);
            ctx->SetU64(31, 0x002fa15cuL);
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 0x4D0000);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 0x80);
            ctx->SetU64(31, 0x002fa170uL);
            ctx->SetS32(6, ctx->GetS32(6) + 0x5428);
            sub_002803B0(ctx, ram);
            ctx->SetS32(4, 0x4D0000);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 0x5450);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002fa18cuL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* Function: sub_002FA1A0 @ 002fa1a0 */
    public static unsafe void sub_002FA1A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002fa1a0, ctx, ram)) return;
        // After sub_002FA1A8 restores its 0x70 frame, register 29 ends 0x20 above its entry value.
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        sub_002FA1A8(ctx, ram);
        return;
    }

    /* Function: sub_002FA1A8 @ 002fa1a8 */
    public static unsafe void sub_002FA1A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002fa1a8, ctx, ram)) return;
        // The 0x70 frame keeps register 31 at +0 and registers 21 down to 16 in 16-byte slots from
        // +0x10 to +0x60, all restored before return.
        ctx->SetS32(29, ctx->GetS32(29) + -0x70);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16));
        // Register 18 holds the object, 17 the slot index starting at 0, and 19 object+0xEC. The
        // words at +0xEC and +0xF0 are the begin and end of an array of 4-byte slots.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(20));
        ctx->SetS32(19, ctx->GetS32(18) + 0xEC);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xECu));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4u));
        // The slot count is (end - begin) >> 2, and the buffer size is count*4 + count + 1. For
        // example, begin 0x1000 and end 0x1010 give 4 slots and a size of 21.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetS32(16, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        ctx->SetU64(31, 0x002fa1f8uL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        // sub_00344028's result is kept in register 20 as the buffer start. sub_0047C480 receives
        // it with 0 in register 5 and the size in register 6.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002fa20cuL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xECu));
        // The count is re-read from memory here and after every iteration, so the loop bound
        // follows any change the callees make to the array bounds.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        bool t23 = ctx->GetS64(2) <= 0L;
        // Register 16 becomes the write cursor, starting at the buffer start.
        ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
        if (!t23)
        {
            ctx->SetS32(21, 0x4D0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xECu));
            while (true)
            {
                // The slot address is begin + index*4. Register 2 is reloaded with begin before
                // each pass, so the addition starts fresh.
                ctx->SetS32(3, (int)(ctx->GetU32(17) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // Zero slots are skipped. Every branch still loads the end word into register 2,
                // which the count recomputation below depends on.
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4u));
                }
                else
                {
                    ctx->SetU64(31, 0x002fa24cuL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // sub_002FA2F8 receives the object and the slot value, and a non-zero result
                    // skips the slot.
                    sub_002FA2F8(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4u));
                    }
                    else
                    {
                        // For a kept slot, sub_003D6990 is called with the cursor, 0x4D5458 and
                        // the slot index. sub_0047CA6C on the cursor then gives the amount by
                        // which the cursor advances.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(21) + 0x5458);
                        ctx->SetU64(31, 0x002fa264uL);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003D6990(ctx, ram);
                        ctx->SetU64(31, 0x002fa26cuL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0047CA6C(ctx, ram);
                        // The advance must use register 2 before the next line reuses it for the
                        // end word.
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4u));
                    }
                }
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xECu));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                // The loop continues while the index is below the freshly computed count (signed
                // compare).
                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xECu));
            }
        }
        // Returns the buffer start kept in register 20, not the cursor.
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x70);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* Function: sub_002FA2B8 @ 002fa2b8 */
    public static unsafe void sub_002FA2B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002fa2b8, ctx, ram)) return;
        // Returns the word at the signed index stored at object+0xE8 in the array bounded by +0xEC
        // and +0xF0. It returns 0 when the index is negative or not below the slot count.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xE8u));
        if (!(ctx->GetS64(3) < 0L))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xECu));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xF0u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // Example: begin 0x2000 and end 0x2010 give 4 slots. Index 2 returns the word at
            // 0x2008, and index 4 returns 0.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
            bool t1 = ctx->GetU64(2) == ctx->GetU64(0);
            // The index is scaled to a byte offset before the branch, but the offset is only used
            // on the in-range path.
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            if (!t1)
            {
                ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
