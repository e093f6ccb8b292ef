/*
 * Five routines work on a MIPS-style register context (ctx) and a flat RAM buffer. Each one first
 * asks RuntimeDispatcher.CheckEntry whether to skip its body, and each ends by passing register 31
 * to OnReturn. sub_003E8FA8 takes one of two three-word records, or a blend of them, and writes it
 * to a destination. sub_003E9128 and sub_003E9178 reset fields of an object, call sub_003DB680,
 * may copy another object into it, and then call sub_003E9218, which mirrors bytes 0–63 into
 * 256–319 and writes a flag word at 320. sub_003E9248 fills 256–319 from a second address and may
 * reset part of that block. Arguments arrive in registers 4–6 and F12–F14, results leave in
 * register 2, and saved registers sit in a frame below register 29.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Writes to the address in register 4 either the record at register 6, the record at register
    /// 5, or a per-component blend of the two, chosen by comparing F14 with the range F12..F13.
    /// </summary>
    public static unsafe void sub_003E8FA8(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the method before the frame is made, so nothing is
        // saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(4100008, ctx, ram)) return;
        // Lowering register 29 by 144 opens the frame. Offsets 0–40 are scratch, 48 holds register
        // 31, 64–96 hold 128-bit registers 16–18, and 112–136 hold F20–F23. All are restored
        // before the matching +144.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-144)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(21));
        // F22 and F21 take F13 and F12, and F23 becomes F13 − F12. For example, F12 = 2 and F13 =
        // 6 give F23 = 4. F20 takes F14 a few lines below.
        ctx->SetFpuBits(22, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(23));
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        ctx->F[23] = Ps2Float.Sub(ctx->F[22], ctx->F[21]);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // Registers 16, 17 and 18 keep the pointer arguments from registers 6, 4 and 5 across the
        // call. Registers 16 and 18 are the two source records, and register 17 is the
        // destination.
        ctx->SetU64(16, (ulong)((long)(long)(ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((long)(long)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(20));
        ctx->SetU64(18, (ulong)((long)(long)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetFpuBits(20, ctx->GetFpuBits(14));
        // Register 31 is set to the address after the call site, and the span F23 is passed in
        // F12. The comparisons below read the call's result from F[0].
        ctx->SetU64(31, 4100080ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(23));
        sub_0035D6E8(ctx, ram);
        // F[1] is assembled from two constants as raw float bits. It is the threshold for the
        // call's result and also the margin added to or subtracted from the range ends.
        ctx->SetS32(1, (int)(981663744));
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 4719));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The record at register 16 is copied whole if the call's result is below F[1], or if F14
        // exceeds F22 − F[1].
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool copyStart = ctx->Cop1Condition;
        if (!copyStart)
        {
            ctx->F[0] = Ps2Float.Sub(ctx->F[22], ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            if (ctx->Cop1Condition)
                copyStart = true;
            else
                ctx->F[0] = Ps2Float.Add(ctx->F[21], ctx->F[1]);
        }
        if (copyStart)
        {
            // The three 32-bit words at offsets 0, 4 and 8 move through FPU registers as raw bits,
            // with no float arithmetic.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(0));
        }
        else
        {
            // If F14 is below F21 + F[1], the record at register 18 is copied unchanged. Otherwise
            // the two records are blended.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(0));
            }
            else
            {
                // Each component becomes s18 + (s16 − s18) × (F14 − F21) × (k / F23), where k is
                // the constant loaded into F[3]. For example, F21 = 2, F22 = 6 and F14 = 3 give a
                // factor of (3 − 2) × k / 4.
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                ctx->F[4] = Ps2Float.Sub(ctx->F[20], ctx->F[21]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[7]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                ctx->SetS32(1, (int)(1065353216));
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[6]);
                ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[23]);
                // The raw differences, the differences scaled by F[4], and the final offsets are
                // also stored in frame slots 32–40, 16–24 and 0–8.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
                ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
                // All source words are read before the destination is written, so a destination
                // that overlaps a source still blends the original values.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(6));
            }
        }
        // Register 2 returns the destination address.
        ctx->SetU64(2, (ulong)((long)(long)(ctx->GetU64(17) + ctx->GetU64(0))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48)));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resets fields of the object in register 4, runs sub_003DB680 and then sub_003E9218 on it,
    /// and returns the object address.
    /// </summary>
    public static unsafe void sub_003E9128(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4100392, ctx, ram)) return;
        // The 32-byte frame holds register 31 at offset 0 and register 16 at offset 16.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-32)));
        // Register 2 is built as 5242880 − 1824 in two steps and is stored at object offset 324
        // before the call.
        ctx->SetS32(2, (int)(5242880));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + (-1824)));
        // Register 16 keeps the object address across both calls, and register 4 still holds it
        // for sub_003DB680.
        ctx->SetU64(16, (ulong)((long)(long)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Offset 64 is cleared as a 16-bit field and offsets 68, 72 and 76 as 32-bit words, using
        // register 0, the zero register.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 64, (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
        ctx->SetU64(31, 4100440ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324, ctx->GetU32(2));
        sub_003DB680(ctx, ram);
        // Offset 68 is zeroed again after sub_003DB680, so it is zero on return whatever that call
        // left there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
        ctx->SetU64(31, 4100452ul);
        ctx->SetU64(4, (ulong)((long)(long)(ctx->GetU64(16) + ctx->GetU64(0))));
        // This call must come last because it snapshots bytes 0–63 as they stand after the reset.
        sub_003E9218(ctx, ram);
        ctx->SetU64(2, (ulong)((long)(long)(ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_003E9128, except that the source object in register 5 is copied into the
    /// destination in register 4 between the two calls.
    /// </summary>
    public static unsafe void sub_003E9178(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4100472, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-48)));
        ctx->SetS32(2, (int)(5242880));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + (-1824)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 16 is the destination and register 17 is the source. Both are saved as 128-bit
        // values in the 48-byte frame.
        ctx->SetU64(16, (ulong)((long)(long)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, (ulong)((long)(long)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 64, (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
        ctx->SetU64(31, 4100528ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324, ctx->GetU32(2));
        sub_003DB680(ctx, ram);
        // If both pointers are equal, the copy is skipped. Offset 68 then stays zero from the
        // write just below.
        bool sameSource = ctx->GetU64(16) == ctx->GetU64(17);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
        if (!sameSource)
        {
            // The copy takes the 16-bit field at offset 64 (zero-extended), the words at offsets
            // 68–76, and then bytes 0–63 as four 128-bit moves.
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 64)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 64, (ushort)(ctx->GetU32(2)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(3));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(2));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16), ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 16, ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 32));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 32, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 48));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 48, ctx->GetVec(3));
        }
        ctx->SetU64(31, 4100608ul);
        ctx->SetU64(4, (ulong)((long)(long)(ctx->GetU64(16) + ctx->GetU64(0))));
        // sub_003E9218 must run after the copy so that offsets 256–319 mirror the copied bytes.
        sub_003E9218(ctx, ram);
        ctx->SetU64(2, (ulong)((long)(long)(ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A leaf routine with no frame. It uses registers 2, 3, 5 and 6 as scratch and returns through
    /// an unchanged register 31.
    /// </summary>
    public static unsafe void sub_003E9218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4100632, ctx, ram)) return;
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(6, (int)(3332));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16));
        // Register 5 points at offset 256 of the object, which is the base for the remaining
        // 16-byte stores.
        ctx->SetS32(5, (int)(ctx->GetS32(4) + 256));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 256, ctx->GetVec(2));
        // Every run writes 3332 at offset 320. Since 3332 = 3328 + 4, that word has the bit of
        // value 4 set, which sub_003E9248 tests.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 320, ctx->GetU32(6));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 16, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 32, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 48, ctx->GetVec(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies 64 bytes from register 5 into offsets 256–319 of the object in register 4. It then
    /// resets part of that block if the flag at offset 320 lacks the bit of value 4. It sets no
    /// result in register 2.
    /// </summary>
    public static unsafe void sub_003E9248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4100680, ctx, ram)) return;
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
        // Register 6 keeps the object base, and register 4 is reused to point at base + 256.
        ctx->SetU64(6, (ulong)((long)(long)(ctx->GetU64(4) + ctx->GetU64(0))));
        ctx->SetS32(4, (int)(ctx->GetS32(6) + 256));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 256, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 16, ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 32, ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 48, ctx->GetVec(2));
        // Only the bit of value 4 of the word at offset 320 is kept. Right after sub_003E9218 that
        // word is 3332, so the reset below is skipped.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 320)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & 4u));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // Treat offsets 256–319 as four 16-byte rows of four words. Words (0,0), (1,1) and
            // (2,2) at 256, 276 and 296 receive these constant bits. The other six words of the
            // first three columns in the first three rows become zero. The fourth word of each row
            // and the whole fourth row keep the copied values.
            ctx->SetS32(1, (int)(1065353216));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 260, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 296, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 256, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 264, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 272, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 276, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 280, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 288, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 292, ctx->GetU32(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
