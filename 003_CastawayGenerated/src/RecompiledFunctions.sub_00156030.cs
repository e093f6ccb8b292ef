/*
 * Runs a routine against an emulated CPU context and RAM, taking arguments in registers 4 and 5
 * and returning its result in register 2. It asks sub_0015A078 for an object and, if one exists,
 * looks up an entry with sub_00151AE8, using a key chosen by bit 3 of a word in the register-5
 * argument. When an entry is found, it calls a handler through a pointer chain, builds two
 * three-float vectors in its frame, offsets both, and passes them to sub_001564B8. A second lookup
 * then feeds sub_001572B8. Register 2 is zero when the object or the first entry is missing, and
 * otherwise holds sub_001564B8's result.
 */
namespace Castaway.Generated;

using Castaway.Core;
public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from sub_00156030 at 0x00156030.</summary>
    public static unsafe void sub_00156030(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped before any frame is reserved, so that
        // path has nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x00156030, ctx, ram)) return;
        // Reserves a 176-byte frame on the stack pointer in register 29. Bytes 0–47 hold scratch
        // vectors, offset 48 holds the saved return address, and 64–175 hold 16-byte slots for
        // registers 16–22.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        // Register 18's old value was saved just above, so that save must stay ahead of this copy.
        // Adding register 0 makes these plain register moves.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        // Saved here because every call below overwrites register 31 with its own return point.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetU64(31, 1400928ul);
        // Keeps the caller's register-4 argument in register 21 for sub_001564B8 and sub_001572B8.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0015A078(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // The test is taken before register 2 is cleared, because register 2 is reused as the
        // default return value of zero.
        bool noObject = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noObject)
        {
            // Shifting right by 3 and masking with 1 isolates bit 3 of the word at offset 436. A
            // word of 0x0C gives 1, and 0x04 gives 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436u));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (!flagClear)
            {
                // With bit 3 set, the key is a fixed constant built by ORing a 16-bit low part
                // into a preset value.
                ctx->SetS32(5, -2071658496);
                ctx->SetU64(5, ctx->GetU64(5) | 13842ul);
            }
            else
            {
                // With bit 3 clear, sub_0017B708 is called on the register-18 object and its
                // return value becomes the key. Register 4 is then set back to the object.
                ctx->SetU64(31, 1400980ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0017B708(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 1400996ul);
            // Takes the object in register 4 and the key in register 5. A zero result ends the
            // routine with register 2 at zero.
            sub_00151AE8(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            bool noEntry = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noEntry)
            {
                ctx->SetS32(2, 4784128);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                bool noDirect = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 5 stays untouched until the indirect call, so this word at base + 8168
                // becomes that call's second argument.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8168u));
                // The receiver is the entry's word at +20. If that word is zero, it is the word at
                // +20 of the record at the entry's +24, or zero when that record is absent.
                if (!noDirect)
                {
                    ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                    bool noOwner = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noOwner)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    }
                }
                // The record at receiver + 76 gives a signed 16-bit adjustment at +16 and a call
                // target at +20. The adjustment is added to the receiver to form register 4.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(18) + 32);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 1401080ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetU64(31, 1401088ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Returns a pointer to three floats, which go to stack offsets 0, 4 and 8. The
                // floats at object + 32, +36 and +40 go to offsets 16, 20 and 24.
                sub_0017B720(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(4));
                ctx->SetU64(31, 1401140ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(2));
                sub_00346710(ctx, ram);
                ctx->SetU64(31, 1401148ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00346758(ctx, ram);
                // sub_00153DF0 gets the vectors at stack offsets 0 and 16 plus offset 32. The
                // floats at 32–40 are read right after it returns.
                ctx->SetS32(16, ctx->GetS32(29) + 16);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(29) + 32);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1401172ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00153DF0(ctx, ram);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                // Offsets 32, 36 and 40 are added to both vectors component by component. For
                // example, 1.0 at offset 16 plus 0.5 at offset 32 stores 1.5 back at 16.
                ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[8]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[7]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(5));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
                ctx->SetU64(31, 1401264ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
                sub_0017B740(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                // The float from sub_0017B740 becomes the f12 argument of sub_001564B8, whose
                // result is kept in register 20.
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 1401288ul);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001564B8(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                bool noResult = ctx->GetU64(20) == ctx->GetU64(0);
                // The second lookup's key depends on whether sub_001564B8 returned zero, with a
                // separate constant for each case.
                ctx->SetS32(5, 994639872);
                if (!noResult)
                {
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(5) | 19820ul);
                }
                else
                {
                    ctx->SetS32(5, -367460352);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(5) | 1515ul);
                }
                ctx->SetU64(31, 1401332ul);
                sub_00151AE8(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 1401344ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0017B720(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 1401356ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0017B730(ctx, ram);
                // f13 takes its bits from register 0, so it holds zero.
                ctx->SetFpuBits(13, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                ctx->SetU64(31, 1401388ul);
                // sub_001572B8 receives the saved argument, the second entry, the sub_0017B720
                // pointer, object + 32 from register 22, zero, and the floats in f12 and f13.
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001572B8(ctx, ram);
                // The later calls overwrote register 2, so the sub_001564B8 result is restored
                // from register 20.
                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            }
        }
        // Every path except the CheckEntry exit reaches here, and each register is reloaded from
        // its own slot before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
