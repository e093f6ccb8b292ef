/*
 * Works on the object in register 4, which register 16 keeps throughout. It passes the object to
 * sub_00399C48, and if a global record's field at offset 100 equals the object, it makes an
 * indirect call on the object and zeroes that field. It then calls sub_00389DB0 with 0 or 1 chosen
 * by another global word, and calls sub_0037EAD0 and sub_0037DD08. It may call sub_00392D00 and
 * clear bit 4 of the object's first word, and ends with a second indirect call through the
 * object's table.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Entry: 0x00389BA8
    public static unsafe void sub_00389BA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00389BA8u, ctx, ram)) return;
        // Opens an 80-byte frame saving registers 16–19 and 31, which are reloaded from the same
        // slots before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 5439488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940996u));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Registers 18 and 19 both hold 5111808 so that each indirect call can build its fixed
        // second and third arguments from them.
        ctx->SetS32(18, 5111808);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
        ctx->SetU64(31, 3709916ul);
        ctx->SetS32(19, 5111808);
        sub_00399C48(ctx, ram);
        ctx->SetS32(4, 5439488);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294940984u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 100u)));
        // Register 17 keeps the base 5439488, and the record found 26312 bytes below it is
        // compared at offset 100 with the object.
        bool notCurrent = !((ctx->GetU64(3) == ctx->GetU64(16)));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (!notCurrent)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(5, ctx->GetS32(18) + 12704);
            ctx->SetS32(6, ctx->GetS32(19) + 12728);
            ctx->SetS32(7, 122);
            // The object's word at offset 8 points to a table. The table's signed 16-bit entry at
            // +16 is added to the object to form the first argument, and its word at +20 is the
            // call target. Registers 5–7 carry two fixed addresses and 122.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            uint jalr_target_1 = ctx->GetU32(3);
            ctx->SetU64(31, 3709968ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jalr_target_1, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294940984u));
            // The record is reloaded after the call before its offset-100 field is set to zero.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 100u), (uint)ctx->GetU32(0));
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941108u));
        // A nonzero word 26188 bytes below 5439488 gives sub_00389DB0 a second argument of 0, and
        // a zero word gives 1.
        bool v1IsZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!v1IsZero)
        {
            ctx->SetU64(31, 3710000ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00389DB0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294940984u));
        }
        else
        {
            ctx->SetU64(31, 3710016ul);
            ctx->SetS32(5, 1);
            sub_00389DB0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294940984u));
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3710032ul);
        // The record's offset-152 field goes to sub_0037EAD0, then the record itself goes to
        // sub_0037DD08, each with the object.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 152u));
        sub_0037EAD0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294940984u));
        ctx->SetU64(31, 3710044ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0037DD08(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Bits 6–17 of the first word form a 12-bit field. A value of 0 or 1 skips sub_00392D00;
        // for example, a word of 64 gives 1.
        ctx->SetS32(2, (int)(unchecked(ctx->GetU32(2) >> 6)));
        ctx->SetU64(2, ctx->GetU64(2) & 4095ul);
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 2ul ? 1 : 0)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        }
        else
        {
            ctx->SetU64(31, 3710076ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00392D00(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            ctx->SetS32(3, (int)(unchecked(ctx->GetU32(3) >> 18)));
            ctx->SetU64(3, ctx->GetU64(3) & 3ul);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // When bits 18–19 at offset 92 are zero, masking with -17 clears bit 4 (value 16)
                // of the first word before it is stored back.
                ctx->SetS32(3, -17);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            }
        }
        ctx->SetS32(5, ctx->GetS32(18) + 12704);
        ctx->SetS32(6, ctx->GetS32(19) + 12728);
        // Same table call as above, read afresh from offset 8 on every path, with 151 as the
        // fourth argument.
        ctx->SetS32(7, 151);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        uint jalr_target_2 = ctx->GetU32(3);
        ctx->SetU64(31, 3710144ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jalr_target_2, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
