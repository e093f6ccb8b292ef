/*
 * Fills a 256-entry table of four-byte records and passes it on. It takes an object pointer in
 * register 4 and a pointer to three floats in register 5. A destination buffer comes from an
 * indirect call through the object; if that call returns zero, sub_00437EF0 runs and the lookup is
 * repeated once. A count is derived from F13, while F12 is kept to shape a fourth byte through
 * sub_0035DD48. Entries below the count and the rest up to index 255 get bytes scaled from the
 * same three floats, and the buffer plus the object's word at offset 44 then go to sub_00438240.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0042BFD0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(4374480u, ctx, ram))
        {
            return;
        }

        // Reserves a 176-byte frame below register 29; every saved register (vectors 16–22,
        // register 31, FPU 20–24) is stored here and reloaded at the end, so these offsets must
        // match the restore block.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        // Register 18 keeps the float source pointer and register 21 the object pointer, so both
        // survive the calls below.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(23));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(20));
        // F12 moves into F23 and F13 into F20 so they outlive the indirect call.
        ctx->SetFpuBits(23, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetFpuBits(20, ctx->GetFpuBits(13));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(21));
        // Reads a pointer at offset 36 of the object, then a signed 16-bit adjustment at +72 and a
        // call target at +76 from it; the adjustment is added to the object pointer to form
        // register 4, and register 31 gets the address to come back to.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 36u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        uint _call_tgt = ctx->GetU32(2);
        ctx->SetU64(31, 4374572ul);
        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_call_tgt, ctx, ram);
        // The call's result in register 2 becomes the buffer pointer in register 20.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        bool c13 = !(ctx->GetU64(20) == ctx->GetU64(0));
        // Register 5 is set before the branch but is only consumed as an argument by sub_00437EF0.
        ctx->SetS32(5, 8);
        // A zero buffer pointer triggers sub_00437EF0 with the object and arguments 8, 32 and 256,
        // then the same indirect lookup runs again and its result is used without a second check.
        if (!c13)
        {
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(6, 32);
            ctx->SetU64(31, 4374600ul);
            ctx->SetS32(7, 256);
            sub_00437EF0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 36u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
            uint _call_tgt_2 = ctx->GetU32(2);
            ctx->SetU64(31, 4374620ul);
            ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_call_tgt_2, ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // The count in register 19 is one constant minus the F13 value, times a second constant,
        // truncated to an integer by CvtWS.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(1, 1124073472);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[20]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(3, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(19, (int)ctx->GetFpuBits(3));
        // A count of zero or less skips the first loop; register 17 starts at zero either way.
        bool c162 = ctx->GetS64(19) <= 0L;
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!c162)
        {
            // F22 holds the count as a float so each index can become a fraction; F20, F21 and F24
            // are reloaded with constants, so the F13 value is not used after this.
            ctx->SetFpuBits(22, ctx->GetU32(19));
            ctx->F[22] = Ps2Float.CvtSW((int)ctx->GetFpuBits(22));
            ctx->SetS32(1, -1056964608);
            ctx->SetFpuBits(24, ctx->GetU32(1));
            ctx->SetFpuBits(20, ctx->GetFpuBits(1));
            ctx->SetFpuBits(21, ctx->GetFpuBits(2));
            ctx->SetS32(22, 128);
            ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
            bool c265;
            do
            {
                // Each pass reads the same three floats at register 18, which never advances; only
                // the index in register 17 and the output pointer in register 16 change.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                // The index is converted before the increment below, so passes use 0 through
                // count−1; with count 100 the fraction runs from 0/100 to 99/100.
                ctx->SetFpuBits(1, ctx->GetU32(17));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetS32(1, 1073741824);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[22]);
                ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(2));
                // Only the low 8 bits of each converted value are stored.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));
                // F13 computed here and F12 set above are inputs to sub_0035DD48, whose F0 result
                // replaces F13 afterwards.
                ctx->F[13] = Ps2Float.Sub(ctx->F[21], ctx->F[1]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[24]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1u, (byte)ctx->GetU32(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                ctx->SetU64(31, 4374812ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 2u, (byte)ctx->GetU32(2));
                sub_0035DD48(ctx, ram);
                ctx->F[13] = Ps2Float.Sub(ctx->F[21], ctx->F[0]);
                ctx->SetU64(3, (ulong)(ctx->GetS64(17) < ctx->GetS64(19) ? 1 : 0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[23], ctx->F[20]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[13], ctx->F[0]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                // The fourth byte is 128 minus the F12-derived product scaled by the call result.
                ctx->SetS32(2, ctx->GetS32(22) - ctx->GetS32(2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 3u, (byte)ctx->GetU32(2));
                // The test uses the already incremented index, so with count 100 the last record
                // is index 99 at byte offset 396.
                c265 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            } while (c265);
        }
        // The second loop resumes at the count, at buffer plus count times 4; with count 100 it
        // writes indices 100 to 255 (156 records), and a count of 256 or more skips it.
        ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 256L ? 1 : 0));
        bool c300 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
        if (!c300)
        {
            ctx->SetS32(1, 1124073472);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(20));
            ctx->SetS32(5, 128);
            bool c512;
            do
            {
                // Bytes 0–2 come from the same three floats times one constant, and byte 3 is
                // fixed at 128 from register 5.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                // The bound is tested after the increment, so the last pass writes index 255.
                ctx->SetU64(3, (ulong)(ctx->GetS64(17) < 256L ? 1 : 0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1u, (byte)ctx->GetU32(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 3u, (byte)ctx->GetU32(5));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 2u, (byte)ctx->GetU32(2));
                c512 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (c512);
        }
        ctx->SetU64(31, 4374976ul);
        // sub_00438240 receives the word at offset 44 of the object in register 4 and the filled
        // buffer in register 5.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 44u));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00438240(ctx, ram);
        // Reloads from the offsets used on entry, then releases the 176-byte frame and returns
        // through the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
