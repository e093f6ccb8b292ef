/*
 * Each method performs one routine named by its address, working on a CpuContext register file and
 * a flat ram buffer: arguments arrive in $4, $5 and $6, results leave in $2, $29 is the stack
 * pointer and $31 the return address. Every method first asks RuntimeDispatcher.CheckEntry and
 * skips its whole body when that returns true; otherwise it ends by handing $31 to
 * RuntimeDispatcher.OnReturn. Methods that reserve a frame save the registers they overwrite and
 * reload them before returning. Calls go either directly to other sub_ methods or through
 * CallIndirect. For CallIndirect, a table reached from an object supplies a signed 16-bit offset,
 * which is added to the object pointer to form $4, and a 32-bit target address. Most routines read
 * and update fields of one object passed in $4, such as the words at 0xCC, 0xF8, 0xEC, 0x100,
 * 0x118, 0x11C and 0x120.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00144D60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144D60, ctx, ram)) return;

        // Copies 64 bytes, as four 16-byte quadwords, from the address in $5 to the pointer stored
        // at $4+8. The copy goes chunk by chunk, each read just before its write. For example, if
        // $4+8 holds 0x100000, bytes 0x100000 to 0x10003F are written.
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
        // The destination is fetched after the first source quadword is already held in vector
        // register 2.
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000008U))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6), ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x00000010U));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 0x00000010U, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x00000020U));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 0x00000020U, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x00000030U));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 0x00000030U, ctx->GetVec(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00144D88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144D88, ctx, ram)) return;

        // Keeps the old pointer from offset 0xCC in $3 so it can be updated before the field is
        // replaced; $2 is set to 1 and returned on every path.
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x000000CCU))));
        ctx->SetS32(2, 1);
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            goto L_37; // beq $3, $0
        }
        // A non-null old object gets 1 written at its offset 0x384.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000384U, ctx->GetU32(2));
    L_37:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x000000D0U, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x000000CCU, ctx->GetU32(5));
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            goto L_39; // beq $5, $0
        }
        // A non-null new object gets 0 at its offset 0x384. If old and new are the same object,
        // the 1 written above is overwritten here, so it ends at 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x00000384U, ctx->GetU32(0));
    L_39:
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00144DB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144DB0, ctx, ram)) return;

        // Reserves an 80-byte frame and saves $16 to $19 and $31, because the indirect calls below
        // may overwrite them.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -80)); // addiu $29, $29, -0x50
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(19));
        // $0 reads as zero, so adding it copies a register: $18 keeps the object and $19 the new
        // value for offset 0xF8.
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040U, ctx->GetVec(16));
        ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030U, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x000000F8U))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040U));
        // When the new value already equals the one at 0xF8, nothing is called or written, and
        // only the saved registers are reloaded.
        if (ctx->GetU64(19) == ctx->GetU64(5))
        {
            goto L_40; // beq $19, $5
        }
        ctx->SetS32(17, 0x004A0000);
        // With no current value, the three calls are skipped and the new value is stored directly.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            goto L_41; // beq $5, $0
        }
        // The global pointer at 0x4A0728 has a table at its first word. The pair at
        // table+0xD8/0xDC gives a signed 16-bit offset, added to the pointer to form $4, and the
        // call target. $5 still holds the current 0xF8 value.
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000728U))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x000000D8U)));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000000DCU))));
        uint target_7 = ctx->GetU32(2);
        // $31 is set to the address after the call so the callee's OnReturn receives it.
        ctx->SetU64(31, 0x00144DFCUL);
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_7, ctx, ram);
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000728U))));
        // Keeps the first call's result in $16; it decides below whether the third call runs.
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        // The second call goes through table slot 0xD0/0xD4 and is again given the current 0xF8
        // value in $5.
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x000000F8U))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x000000D0U)));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000000D4U))));
        uint target_8 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00144E1CUL);
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_8, ctx, ram);
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000728U))));
        // The third call, through slot 0x40/0x44, runs only when the first call returned nonzero.
        // Its $5 is the global pointer itself.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            goto L_44; // beq $16, $0
        }
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000040U)));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000044U))));
        uint target_9 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00144E38UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_9, ctx, ram);
    L_44:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x000000F8U, ctx->GetU32(0));
    L_41:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x000000F8U, ctx->GetU32(19));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040U));
    L_40:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80)); // addiu $29, $29, 0x50
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003F4668 with $4 advanced by 12, $5 unchanged and $6 pointing at a buffer at the
    /// bottom of this 96-byte frame. It then copies the 12 bytes at frame offsets 0x30 to 0x3B to
    /// the address originally passed in $6.
    /// </summary>
    public static unsafe void sub_00144E60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144E60, ctx, ram)) return;

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96)); // addiu $29, $29, -0x60
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 12)); // addiu $4, $4, 0xC
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050U, ctx->GetVec(16));
        // The destination is kept in $16 because $6 is reused for the buffer pointer.
        ctx->SetU64(16, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000040U, ctx->GetU64(31));
        ctx->SetU64(31, 0x00144E7CUL);
        ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003F4668(ctx, ram);
        // ldl $2, 55($29); ldr $2, 48($29)
        uint src_10 = ctx->GetU32(29) + 0x00000030U;
        // The left/right load pair reads 8 bytes from sp+0x30 without requiring 8-byte alignment.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, src_10 + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, src_10);
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000038U))));
        // sdl $2, 7($16); sdr $2, 0($16)
        uint src_11 = ctx->GetU32(16);
        // The left/right store pair writes those 8 bytes at the destination whatever its
        // alignment. For example, a destination of 0x1003 receives bytes 0x1003 to 0x100A. The
        // word from sp+0x38 then goes to destination+8.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, src_11 + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, src_11);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000008U, ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000040U));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96)); // addiu $29, $29, 0x60
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00144EA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144EA8, ctx, ram)) return;

        // Stores $5 at offset 0xFC of the object in $4; no other state changes.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x000000FCU, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00144EB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144EB0, ctx, ram)) return;

        // Releases 64 bytes of the caller's stack and then continues directly in sub_00144EB8,
        // which builds its own 48-byte frame on the adjusted stack pointer.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64)); // addiu $29, $29, 0x40
        sub_00144EB8(ctx, ram);
    }

    public static unsafe void sub_00144EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144EB8, ctx, ram)) return;

        // Releases the handle at offset 0xEC. It returns 0 when the field is empty or after a
        // release, and returns 1 when sub_0040D9C0 reports zero, in which case the handle is left
        // in place.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48)); // addiu $29, $29, -0x30
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000ECU))));
        // Only the upper half of the global address is loaded here; 0x580000 + 21856 gives
        // 0x585560, which is passed as $4 to both calls on that global.
        ctx->SetS32(2, 0x00580000);
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            goto L_50; // beq $5, $0
        }
        ctx->SetS32(17, unchecked(ctx->GetS32(2) + 21856));
        ctx->SetU64(31, 0x00144EE4UL);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0040D9C0(ctx, ram);
        // $4 is prepared as object+12 after the call so it is ready for sub_003F2ED8 on the
        // release path.
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 12)); // addiu $4, $16, 0xC
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            goto L_49; // bne $2, $0
        }
        // A zero result from sub_0040D9C0 returns 1 without touching offsets 0xC0 or 0xEC.
        ctx->SetS32(2, 1);
        goto L_51; // b
    L_49:
        ctx->SetU64(31, 0x00144EFCUL);
        ctx->SetS32(5, 1);
        sub_003F2ED8(ctx, ram);
        // After sub_003F2ED8(object+12, 1), offset 0xC0 is cleared and the handle is reread from
        // 0xEC for sub_0040DD78 with $6 = 1. The field is cleared only after that call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000C0U, ctx->GetU32(0));
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000ECU))));
        ctx->SetU64(31, 0x00144F10UL);
        ctx->SetS32(6, 1);
        sub_0040DD78(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000ECU, ctx->GetU32(0));
    L_50:
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
    L_51:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48)); // addiu $29, $29, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00144F40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144F40, ctx, ram)) return;

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16)); // addiu $29, $29, -0x10
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Forwards the call to the member object stored at offset 0xC4. Its table pointer sits at
        // member+0x1FC, and the slot at 0xA8/0xAC supplies the this-offset and the target. $5 is
        // passed through unchanged, and the callee's $2 is returned.
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x000000C4U))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x000001FCU))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x000000A8U)));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000000ACU))));
        uint target_12 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00144F60UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_12, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16)); // addiu $29, $29, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00144F70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144F70, ctx, ram)) return;

        // Updates the mode at offset 0x100 from the value v at $5+8. v of 9 or more, or below 4,
        // returns at once. For v from 4 to 8, the member's slot 0xB0/0xB4 is called with the old
        // mode. The mode is then chosen through a jump table, and slot 0xB8/0xBC is called with
        // the new mode.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48)); // addiu $29, $29, -0x30
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000008U))));
        // The comparisons against 9 and 4 are signed, so negative v falls below 4 and returns
        // without any call.
        ctx->SetU64(2, unchecked(ctx->GetS64(3) < 9L ? 1UL : 0UL));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_87; // beq $2, $0
        }
        ctx->SetU64(2, unchecked(ctx->GetS64(3) < 4L ? 1UL : 0UL));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_64; // beq $2, $0
        }
        // $16 is reloaded here because this exit jumps past the shared reload of $16.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U));
        goto L_67; // b
    L_64:
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000C4U))));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000100U))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x000001FCU))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x000000B0U)));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000000B4U))));
        uint target_13 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00144FBCUL);
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_13, ctx, ram);
        // v is read again after the call, so the table index uses the value as it is now, not the
        // value checked above.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000008U))));
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -4));
        // The unsigned compare covers both bounds at once. v = 6 gives index 2, and the entry is
        // read at 0x4AF3C0 + 8. If v has dropped below 4, v - 4 is a huge unsigned value, so the
        // mode is left as is and only the second call runs.
        ctx->SetU64(3, unchecked(ctx->GetU64(5) < 5UL ? 1UL : 0UL));
        ctx->SetS32(2, 0x004B0000);
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            goto L_72; // beq $3, $0
        }
        ctx->SetS32(3, unchecked((int)(ctx->GetU32(5) << 2)));
        // 0x4B0000 - 3136 = 0x4AF3C0 is the base of the 4-byte entries; each index is shifted left
        // by 2 before being added.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -3136));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))));
        uint target_15 = ctx->GetU32(4);
        // The entry holds a code address. Addresses inside this routine jump to the matching case,
        // and any other address is left to JumpIndirect, after which this method returns at once.
        if (target_15 <= 0x00144FF0U)
        {
            switch (target_15)
            {
            case 0x00144FE8U:
                goto L_76;
            case 0x00144FF0U:
                goto L_82;
            }
        }
        else
        {
            switch (target_15)
            {
            case 0x00144FFCU:
                goto L_68;
            case 0x00145008U:
                goto L_70;
            case 0x00145014U:
                goto L_88;
            }
        }
        RuntimeDispatcher.JumpIndirect(target_15, ctx, ram);
        return;
    L_76:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000100U, ctx->GetU32(0));
        goto L_72; // b
    L_82:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000100U, ctx->GetU32(2));
        goto L_72; // b
    L_68:
        ctx->SetS32(2, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000100U, ctx->GetU32(2));
        goto L_72; // b
    L_70:
        ctx->SetS32(2, 3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000100U, ctx->GetU32(2));
        goto L_72; // b
    L_88:
        ctx->SetS32(2, 9);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000100U, ctx->GetU32(2));
        goto L_87; // b
    L_72:
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000C4U))));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000100U))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x000001FCU))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x000000B8U)));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000000BCU))));
        uint target_16 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0014503CUL);
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_16, ctx, ram);
    L_87:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U));
    L_67:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48)); // addiu $29, $29, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00145060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145060, ctx, ram)) return;

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16)); // addiu $29, $29, -0x10
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A positive word at offset 0x11C returns 1 at once. Otherwise it returns whatever
        // sub_001249A0 returns when given the address of offset 0x118 (280) and 0xE.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0000011CU))));
        bool cond_17 = ctx->GetS64(2) > 0L;
        // $2 is set to 1 after the sign test has been captured, so the early exit returns 1 rather
        // than the value it tested.
        ctx->SetS32(2, 1);
        if (cond_17)
        {
            goto L_91; // bgtz $2
        }
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 280));
        ctx->SetU64(31, 0x00145080UL);
        ctx->SetS32(5, 0xE);
        sub_001249A0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16)); // addiu $29, $29, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_91:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16)); // addiu $29, $29, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00145098(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145098, ctx, ram)) return;

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32)); // addiu $29, $29, -0x20
        ctx->SetS32(2, 0x004A0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(16));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x001450B4UL);
        // 0x4A0000 + 0xFFFFFDB0 wraps in 32-bit arithmetic to 0x49FDB0; the word there is the
        // argument to sub_003E24E0.
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFDB0U))));
        sub_003E24E0(ctx, ram);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 280));
        ctx->SetU64(31, 0x001450C0UL);
        ctx->SetS32(5, 0xE);
        // The result of sub_001249A0(object+0x118, 0xE) decides the outcome. Zero is returned as
        // 0. Otherwise a positive word at 0x11C is returned as-is.
        sub_001249A0(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            goto L_93; // bne $2, $0
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        goto L_96; // b
    L_93:
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000011CU))));
        if (ctx->GetS64(2) <= 0L)
        {
            goto L_94; // blez $2
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        goto L_96; // b
    L_94:
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000118U))));
        // -16385 is every bit except 0x4000, so the AND clears only that bit. For example, 0x6001
        // becomes 0x2001. The masked word is stored and also returned in $2.
        ctx->SetS32(3, -16385);
        ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000118U, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
    L_96:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32)); // addiu $29, $29, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001450F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001450F8, ctx, ram)) return;

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32)); // addiu $29, $29, -0x20
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // The check runs only when the word at 0x11C is not positive and
        // sub_001249A0(object+0x118, 0xE) returns 0. It then needs the word at 0x120 to equal -1.
        // In that case it sets 0x120 to 0, sets bit 0x2000 at 0x118 and returns 1; every other
        // path returns 0.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000011CU))));
        bool cond_18 = ctx->GetS64(2) > 0L;
        ctx->SetS32(2, 1);
        if (cond_18)
        {
            goto L_102; // bgtz $2
        }
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 280));
        ctx->SetU64(31, 0x00145120UL);
        ctx->SetS32(5, 0xE);
        sub_001249A0(ctx, ram);
    L_102:
        bool cond_19 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (cond_19)
        {
            goto L_101; // bne $2, $0
        }
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000120U))));
        ctx->SetS32(2, -1);
        bool cond_20 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (cond_20)
        {
            goto L_101; // bne $3, $2
        }
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000118U))));
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000120U, ctx->GetU32(0));
        // OR with 0x2000 sets that one bit and keeps the other bits of the word at 0x118. For
        // example, 0x0001 becomes 0x2001.
        ctx->SetU64(3, unchecked(ctx->GetU64(3) | 0x00002000UL));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000118U, ctx->GetU32(3));
    L_101:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32)); // addiu $29, $29, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
