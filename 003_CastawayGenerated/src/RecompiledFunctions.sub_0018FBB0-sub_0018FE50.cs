/*
 * These routines keep per-index state in a structure whose base arrives in r4 with the index in
 * r5, and one routine fills stack buffers and copies a 12-byte block into an object held in a
 * global word. sub_0018FBB0 uses the word at base+1168+index*4 as a completion flag. When that
 * flag is zero it asks sub_00198978 for three values, using selectors 0, 1 and 2. Only if all
 * three values are nonzero does it call sub_0018FD58, fill the 60-byte record at base+index*60 and
 * set the flag to 1. sub_0018FD58 hands nonzero words from three arrays to sub_004525B8, makes one
 * indirect call for a fourth array, and clears the record words and the flag, so it must run
 * before the new values are written. Each routine saves r16 and up and r31 in its own frame and
 * restores them before passing r31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x0018FBB0
    public static void sub_0018FBB0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped before any frame is made, so that path
        // has nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x0018FBB0, ctx, ram)) return;
        // The 128-byte frame holds r16..r21 as 128-bit values at offsets 32..127 and r31 at offset
        // 16; offsets 0..11 are scratch for the 12-byte copies below.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(17));
        // Adding r0, which always reads as zero, makes this a plain copy: r16 keeps the base and
        // r17 the index across every call that follows.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(18));
        // The index is scaled by 4 for word arrays. For example, index 3 gives 12, so r21 becomes
        // base+1180.
        ctx->SetS32(2, unchecked((int)(ctx->GetU32(17) << 2)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(19));
        ctx->SetS32(3, unchecked(ctx->GetS32(16) + 1168));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(20));
        ctx->SetS32(21, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21))));
        // A nonzero flag means setup already succeeded for this index, and everything is skipped;
        // only the success path further down writes 1 into it.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        }
        else
        {
            // Each call takes base, index and a selector in r6 (0, 1, 2), and r31 holds the return
            // address the callee sees. The result in r2 is copied to r20, r19 and r18 in turn,
            // each copy made before the next call can overwrite r2.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0018FBFCUL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00198978(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 0x0018FC10UL);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00198978(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0018FC24UL);
            ctx->SetS32(6, 2);
            sub_00198978(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // All three lookups always run. If any result is zero nothing is stored and the flag
            // stays zero, so a later call repeats the whole sequence.
            if (ctx->GetU64(20) != ctx->GetU64(0) && ctx->GetU64(19) != ctx->GetU64(0) && ctx->GetU64(18) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0018FC48UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // Clearing this index's earlier state first matters because sub_0018FD58 also
                // zeroes the flag, which is set to 1 only at the end here.
                sub_0018FD58(ctx, ram);
                // The multiply leaves index*60 in r2, the record stride, and sets LO and HI the
                // way the mult instruction does. For example, index 2 gives r2 = 120, so r3 =
                // base+120.
                ctx->SetS32(2, 60);
                ctx->SetS32(1, unchecked((int)1065353216U));
                // The bit pattern in r1 passes through FPU register 0 into stack slots 0, 4 and 8,
                // giving a 12-byte block of three equal words.
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // mult $2,$17
                {
                    long r = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                    ctx->LO = unchecked((ulong)(int)r);
                    ctx->HI = unchecked((ulong)(int)(r >> 32));
                    ctx->SetS32(2, unchecked((int)r));
                }
                ctx->SetS32(5, unchecked(ctx->GetS32(16) + 756));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetFpuBits(0));
                ctx->SetS32(6, unchecked(ctx->GetS32(16) + 760));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetFpuBits(0));
                ctx->SetS32(4, unchecked(ctx->GetS32(16) + 752));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(0));
                ctx->SetS32(3, unchecked(ctx->GetS32(2) + ctx->GetS32(16)));
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(2)));
                // The unaligned left/right pair loads bytes sp+0..7 into r7 and the word at sp+8
                // into r8, and the stores write all 12 bytes to base+index*60+740..751.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 747U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 740U);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 748U, ctx->GetU32(8));
                ctx->SetS32(16, unchecked(ctx->GetS32(5) + ctx->GetS32(2)));
                // The scratch words are zeroed before each of the next two copies, so the blocks
                // at +728 and +716 of the record receive zeros.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
                ctx->SetS32(17, unchecked(ctx->GetS32(6) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 735U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 728U);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 736U, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
                ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 723U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 716U);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 724U, ctx->GetU32(9));
                // The three lookup results land at record offsets 752, 756 and 760, the same words
                // sub_0018FD58 zeroes.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(18));
                // The word just stored from r20 is reloaded as the second argument; when it is
                // nonzero, sub_004128A0 is called with it and 5767168+32008 in r4.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
                else
                {
                    ctx->SetS32(4, unchecked((int)5767168U));
                    ctx->SetU64(31, 0x0018FD04UL);
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + 32008));
                    sub_004128A0(ctx, ram);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
                // The call for the +756 word happens on both paths, with its own constant first
                // argument.
                ctx->SetS32(4, unchecked((int)5832704U));
                ctx->SetU64(31, 0x0018FD14UL);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + -16576));
                sub_004128A0(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                // r2 is preset to 1, so the flag at r21 is set whether or not the third call is
                // made.
                ctx->SetS32(2, 1);
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, unchecked((int)5767168U));
                    ctx->SetU64(31, 0x0018FD2CUL);
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + 21856));
                    sub_004128A0(ctx, ram);
                    ctx->SetS32(2, 1);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        }
        // Restores the saved registers from the frame; r31 comes from offset 16 before the 128
        // bytes are released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x0018FD58
    public static void sub_0018FD58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0018FD58, ctx, ram)) return;
        // The 80-byte frame holds r31 at 0, r19 at 16, r18 at 32, r17 at 48 and r16 at 64.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        // r17 = index*4 indexes word arrays at base+688, +632, +660 and +1136 and the flag at
        // +1168. Index 1, for example, gives slots at base+692, +636, +664 and +1140.
        ctx->SetS32(17, unchecked((int)(ctx->GetU32(19) << 2)));
        ctx->SetS32(2, unchecked(ctx->GetS32(18) + 688));
        ctx->SetS32(16, unchecked(ctx->GetS32(2) + ctx->GetS32(17)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, unchecked(ctx->GetS32(18) + 632));
        // A nonzero word goes to sub_004525B8 in r4 and is then zeroed through r16, which survives
        // the call; a zero word causes no call.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x0018FD98UL);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            // The next array's base is computed again after the call because the callee's return
            // value lands in r2.
            ctx->SetS32(2, unchecked(ctx->GetS32(18) + 632));
        }
        ctx->SetS32(16, unchecked(ctx->GetS32(2) + ctx->GetS32(17)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, unchecked(ctx->GetS32(18) + 660));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x0018FDB8UL);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            ctx->SetS32(2, unchecked(ctx->GetS32(18) + 660));
        }
        ctx->SetS32(16, unchecked(ctx->GetS32(2) + ctx->GetS32(17)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, unchecked(ctx->GetS32(18) + 1136));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x0018FDD8UL);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            ctx->SetS32(2, unchecked(ctx->GetS32(18) + 1136));
        }
        ctx->SetS32(16, unchecked(ctx->GetS32(2) + ctx->GetS32(17)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, 60);
        // For the +1136 array a nonzero word is a pointer. The word at pointer+20 locates a table
        // whose signed 16-bit value at +80 is added to the pointer to form r4 and whose word at
        // +84 is the call target; r5 still holds the pointer.
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20U)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80U)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84U)));
            // The target is taken from r3 before r31 and r4 are reassigned for the call.
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x0018FE04UL);
            ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            ctx->SetS32(2, 60);
        }
        // r5 = base+index*4, used at the end to clear the flag at +1168.
        ctx->SetS32(5, unchecked(ctx->GetS32(18) + ctx->GetS32(17)));
        // mult $2,$19
        {
            long r = (long)ctx->GetS32(19) * (long)ctx->GetS32(2);
            ctx->LO = unchecked((ulong)(int)r);
            ctx->HI = unchecked((ulong)(int)(r >> 32));
            ctx->SetS32(2, unchecked((int)r));
        }
        // Restores are interleaved with the clearing stores; r18 is restored only after it has
        // been used to form r3 and r5 already holds the flag address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
        ctx->SetS32(3, unchecked(ctx->GetS32(18) + ctx->GetS32(2)));
        // These stores zero the three words sub_0018FBB0 fills at +752..+760 of the 60-byte
        // record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 760U, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 752U, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 756U, ctx->GetU32(0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        // Zeroing the flag makes the next sub_0018FBB0 call for this index run its setup again.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1168U, ctx->GetU32(0));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x0018FE50
    public static void sub_0018FE50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0018FE50, ctx, ram)) return;
        // The 112-byte frame holds r31 at 48, r18 at 64, r17 at 80 and r16 at 96; offsets 0..47
        // are buffers handed to the callees.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        // r17 keeps 5308416 across calls. Adding 4294944384 wraps in 32-bit arithmetic, so the
        // read is at r17-22912.
        ctx->SetS32(17, unchecked((int)5308416U));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944384U)));
        // r18 keeps the incoming pointer for the tests at offsets 0 and 8 after the calls.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU64(31));
        ctx->SetU64(31, 0x0018FE7CUL);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 204));
        sub_001E3138(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked(ctx->GetS32(29) + 16));
        // Six addresses of consecutive 16-bit slots, sp+16 through sp+26, go in r5..r10 with sp in
        // r4; only the first three slots are read back afterward.
        ctx->SetS32(6, unchecked(ctx->GetS32(29) + 18));
        ctx->SetS32(7, unchecked(ctx->GetS32(29) + 20));
        ctx->SetS32(8, unchecked(ctx->GetS32(29) + 22));
        ctx->SetS32(9, unchecked(ctx->GetS32(29) + 24));
        ctx->SetU64(31, 0x0018FE9CUL);
        ctx->SetS32(10, unchecked(ctx->GetS32(29) + 26));
        sub_001E3290(ctx, ram);
        // The three halfwords are sign-extended and passed with sp, 12, 0 and 0 to sub_001E3158.
        ctx->SetS32(5, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16U)));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(7, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20U)));
        ctx->SetS32(8, 12);
        ctx->SetS32(6, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18U)));
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0018FEBCUL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001E3158(ctx, ram);
        // r16 = sp+32 is the first argument to sub_001E3138, with sp as the second, and then the
        // second argument to sub_001E0DF0, whose first is the word re-read at r17-22912.
        ctx->SetS32(16, unchecked(ctx->GetS32(29) + 32));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0018FECCUL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E3138(ctx, ram);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944384U)));
        ctx->SetU64(31, 0x0018FED8UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E0DF0(ctx, ram);
        ctx->SetS32(3, unchecked((int)5308416U));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0U)));
        ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(2, 2);
        // 4294944420 wraps to -22876, so r3 gets the word at 5308416-22876, and the 12-byte copy
        // below targets that value+1188..1199.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944420U)));
        bool useAlternate = false;
        // useAlternate is true only when the words at p+0 and p+8 both equal 2: inside the branch,
        // r4 already holds 2 when the word at p+8 is compared with it.
        if (ctx->GetU64(4) == ctx->GetU64(2))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U)));
            useAlternate = ctx->GetU64(2) == ctx->GetU64(4);
        }
        ctx->SetS32(2, unchecked((int)5308416U));
        // Chooses between two 12-byte source blocks 16 bytes apart: 5308416-17600 when true,
        // 5308416-17616 otherwise.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + (useAlternate ? -17600 : -17616)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 1195U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 1188U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1196U, ctx->GetU32(5));
        ctx->SetS32(5, unchecked((int)4915200U));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // r7 still holds 5308416 here and is overwritten with 1 only afterward, so this order must
        // hold. The same global word goes to sub_00352ED8 with 4915200+8264, 0 and 1.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294944420U)));
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8264));
        ctx->SetU64(31, 0x0018FF40UL);
        ctx->SetS32(7, 1);
        sub_00352ED8(ctx, ram);
        // Saved registers and r31 are restored from the frame before the 112 bytes are released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
