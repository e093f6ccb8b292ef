/*
 * Copies, fills and updates fields of a record whose address arrives in register 4, working
 * through the CpuContext register file and the ram array via Ps2Memory. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to run and returns at once if it says so. Non-leaf routines
 * lower register 29 to reserve a frame, save the registers they reuse and register 31, then
 * restore them before handing register 31 to OnReturn. sub_0024D3B0 copies one record into another
 * and uses sub_0024D518 to rebuild the halfword array held at +32 (count) and +36 (address).
 * sub_0024D6F0 and sub_0024D628 set and clear bit 128 of the +52 word. The last four routines read
 * or write single words.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Copies the record at register 5 into the one at register 4 and returns the destination in
    /// register 2. Words at 8 to 20 and 40 to 52 and halfwords at 24 to 30 and 56 are copied.
    /// Offsets 4, 32 and 36 are zeroed, and +60 gets a fixed value. The source's halfword array is
    /// duplicated through sub_0024D518 only when its count is nonzero.
    /// </summary>
    public static unsafe void sub_0024D3B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2413488u, ctx, ram)) return;
        // Reserves a 48-byte frame: registers 16 and 17 go to +32 and +16 as 128-bit values and
        // register 31 to +0, because this routine reuses them and makes calls.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Register 2 becomes 4980736 - 15696 = 4965040, the word written to destination +60 below.
        ctx->SetS32(2, ctx->GetS32(2) + -15696);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // From here on, register 16 holds the destination and register 17 the source, and both are
        // read again after each call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(7, -65536);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(2));
        // Register 31 is loaded before each call in this file; the copy saved at the frame base is
        // what this routine finally returns through.
        ctx->SetU64(31, 2413540ul);
        // -65536 is 0xFFFF0000 in its low word, and OR with 65535 gives 0xFFFFFFFF, so
        // sub_0025E8B0 receives destination, source, zero and that all-ones value in registers 4
        // to 7.
        ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
        sub_0025E8B0(ctx, ram);
        // After the call, +4 is cleared and the remaining fields are copied pairwise at matching
        // offsets.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        // +32 and +36 are zeroed, not copied, so the destination starts with no array. This also
        // means sub_0024D518 later finds no old address to pass to sub_003C0540.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(2));
        // Offset 44 travels through FPU register 0 as raw bits, so the 32-bit pattern is copied
        // unchanged.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(3));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 56u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 56u, (ushort)ctx->GetU32(2));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 24u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 24u, (ushort)ctx->GetU32(3));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 26u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 26u, (ushort)ctx->GetU32(2));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 28u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 28u, (ushort)ctx->GetU32(3));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 30u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 30u, (ushort)ctx->GetU32(2));
        // A source count at +32 equal to register 0 skips the array copy.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
        bool cond0 = ctx->GetU64(6) == ctx->GetU64(0);
        // Register 2 is set to the destination before the branch, so that value is returned when
        // no call follows.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if (!cond0)
        {
            // sub_0024D518 receives the destination in 4, the source array address from +36 in 5
            // and the count in 6.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            ctx->SetU64(31, 2413680ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0024D518(ctx, ram);
            // Set again because sub_0024D518 writes register 2 itself.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 4965040 to +60 of the record in register 4 and passes a nonzero +36 word to
    /// sub_003C0540. It then calls sub_00261698 with the record and 2, and calls sub_003C0480 with
    /// the record only when bit 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_0024D488(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2413704u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -15696);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        bool cond0 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 5 is kept in register 17 because the call to sub_00261698 loads 2 into register
        // 5.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!cond0)
        {
            ctx->SetU64(31, 2413756ul);
            sub_003C0540(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2413768ul);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        // For example, register 5 = 3 leaves 1 here and sub_003C0480 runs, while 2 leaves 0 and
        // the call is skipped.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            // Register 16 is still needed as the argument here, so it is restored only after the
            // call on this path.
            ctx->SetU64(31, 2413788ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A leaf routine with no frame: it copies four halfwords at register 5, +0 to +6, into offsets
    /// 24, 26, 28 and 30 of the record at register 4.
    /// </summary>
    public static unsafe void sub_0024D4F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2413808u, ctx, ram)) return;
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 24u, (ushort)ctx->GetU32(2));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 26u, (ushort)ctx->GetU32(3));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 28u, (ushort)ctx->GetU32(2));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 6u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 30u, (ushort)ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Rebuilds the record's halfword array from register 5 (source) and register 6 (count). A
    /// nonzero old +36 word is passed to sub_003C0540, the count goes to +32, and sub_003C0418 is
    /// called with a byte size. Its register 2 result is stored at +36, and count halfwords are
    /// then copied there.
    /// </summary>
    public static unsafe void sub_0024D518(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2413848u, ctx, ram)) return;
        // A 64-byte frame saves registers 16, 17 and 18 and register 31, which hold record, count
        // and source across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        bool cond0 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!cond0)
        {
            ctx->SetU64(31, 2413896ul);
            sub_003C0540(ctx, ram);
        }
        // The byte size is ((count + 3) & -4) * 2, rounding the count up to a multiple of four
        // halfwords. For example, count 5 gives 8 & -4 = 8, then 16 bytes, and count 4 gives 7 &
        // -4 = 4, then 8 bytes.
        ctx->SetS32(2, -4);
        ctx->SetS32(4, ctx->GetS32(17) + 3);
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(17));
        ctx->SetU64(31, 2413920ul);
        ctx->SetS32(4, (int)ctx->GetU32(4) << 1);
        sub_003C0418(ctx, ram);
        // The count is read back from +32, and a value of zero or less skips the loop entirely.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        bool cond1 = ctx->GetS64(3) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(2));
        if (!cond1)
        {
            // Register 5 walks the source two bytes per step, and register 6 is the index starting
            // at zero.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            do
            {
                // The base at +36 and the limit at +32 are read from memory on every pass. Each
                // halfword lands at base + index * 2, so index 3 writes at base + 6.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                ctx->SetS32(3, (int)ctx->GetU32(6) << 1);
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                // A signed compare of the new index against the count: count 2 copies indices 0
                // and 1, then stops.
                ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0UL);
                cond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + 2);
            } while (cond1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When the record's +12 word is zero it returns zero in register 2. Otherwise it passes the
    /// word at +236 of that object to sub_001DA440 and reads a table through the first word of
    /// register 2's result. It then calls the target stored at table +140, with register 4 = result
    /// + signed halfword at table +136 and register 5 = the record's +20 word. Register 2 is left
    /// as that call leaves it.
    /// </summary>
    public static unsafe void sub_0024D5B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2414008u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 2414044ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
            sub_001DA440(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            // The cast through short sign-extends, so a stored 0xFFF8 adds -8 to the address.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
            // The target is captured before registers 31 and 4 are overwritten for the call.
            uint methodAddr = ctx->GetU32(6);
            ctx->SetU64(31, 2414068ul);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(methodAddr, ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Increments the word at 4784128 + 9592 = 4793720 and stores the new value at +48 of the
    /// record in register 4, leaving it in register 2 as well. Successive calls hand out 1 more
    /// each time, with 32-bit wraparound.
    /// </summary>
    public static unsafe void sub_0024D610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2414096u, ctx, ram)) return;
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9592u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 9592u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears bit 128 of the record's +52 word and returns the record in register 2. When
    /// sub_00261F98 returns zero, it first repeats sub_0024D5B8's lookup of the +12 object. If that
    /// yields nonzero, it calls the object's table entry at +300 and, when that returns nonzero,
    /// calls sub_00261738 with the record and 4980736 - 28096 = 4952640. It then passes the result
    /// of the table entry at +532 to sub_002617F8.
    /// </summary>
    public static unsafe void sub_0024D628(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2414120u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2414144ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // A nonzero result from sub_00261F98 skips all object work and goes straight to clearing
        // the bit.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            bool cond0 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 17 starts at zero, so a zero +12 word leads to the plain path below.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond0)
            {
                ctx->SetU64(31, 2414172ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
                sub_001DA440(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
                uint methodAddrPtr0 = ctx->GetU32(6);
                ctx->SetU64(31, 2414196ul);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(methodAddrPtr0, ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
            }
            else
            {
                // Same table scheme as the first call, with the adjustment halfword at +296 and
                // the target at +300, applied to the object kept in register 17.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300u));
                uint methodAddrPtr1 = ctx->GetU32(2);
                ctx->SetU64(31, 2414228ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(methodAddrPtr1, ctx, ram);
                bool cond1 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 5 is loaded on both paths but only serves as the second argument to
                // sub_00261738.
                ctx->SetS32(5, 4980736);
                if (!cond1)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2414248ul);
                    ctx->SetS32(5, ctx->GetS32(5) + -28096);
                    sub_00261738(ctx, ram);
                }
                // The table is read again from the object's first word, this time using +528 and
                // +532.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 528u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 532u));
                uint methodAddrPtr2 = ctx->GetU32(2);
                ctx->SetU64(31, 2414268ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(methodAddrPtr2, ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2414280ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002617F8(ctx, ram);
                // Every path leaves the current +52 word in register 3 before the shared ending.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
            }
        }
        // -129 has every bit set except 128, so the AND clears only that bit; for example, 0xA5
        // becomes 0x25.
        ctx->SetS32(4, -129);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0025EB10 with the record, then sets bit 128 of +52, the bit that sub_0024D628
    /// clears. Register 2 is returned as sub_0025EB10 left it.
    /// </summary>
    public static unsafe void sub_0024D6F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2414320u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2414340ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0025EB10(ctx, ram);
        // +52 is read after the call, and the OR keeps every other bit as that word then holds it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(3, ctx->GetU64(3) | 128ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the record's +12 word, the same word sub_0024D5B8 and sub_0024D628 use
    /// to find their object.
    /// </summary>
    public static unsafe void sub_0024D720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2414368u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the record's +8 word, one of the fields sub_0024D3B0 copies.
    /// </summary>
    public static unsafe void sub_0024D728(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2414376u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the record's +16 word, which sub_0024D738 writes.
    /// </summary>
    public static unsafe void sub_0024D730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2414384u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 at +16 of the record in register 4 and sets no return value.
    /// </summary>
    public static unsafe void sub_0024D738(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2414392u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
