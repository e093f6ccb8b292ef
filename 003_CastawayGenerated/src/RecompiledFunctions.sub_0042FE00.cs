/*
 * Looks up a 260-byte record by an index read from the structure passed in slot 5, and if the
 * record exists, calls sub_0042FAB0 and sub_0042F4E8 with a 4096-byte stack buffer. When
 * sub_0042F4E8 returns exactly that buffer length, the code fills defaults and flag-derived values
 * into the record and passes them through a chain of helper calls. Arguments and results travel in
 * CpuContext slots: slot 29 is the stack pointer into ram, slot 31 holds the return address set
 * before each call, and slot 2 holds the result, 1 on the full path and 0 otherwise. The incoming
 * slot 4 pointer and a second pointer at record+188 are each passed to sub_003DC988 on the way in
 * and to sub_003DC9A8 on every way out, in reverse order.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>function sub_0042FE00 @ 0x0042FE00</summary>
    public static unsafe void sub_0042FE00(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped, including frame setup, so
        // nothing is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x0042FE00, ctx, ram)) return;
        // Opens a 4400-byte frame; bytes 4240..4399 hold the saved slots, and the rest holds
        // locals and the 4096-byte buffer at sp+16.
        ctx->SetS32(29, ctx->GetS32(29) + -4400);
        // Callee-saved slots are stored as full 128-bit values so the restore block at the end can
        // put back all bits.
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 4304u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 4336u, ctx->GetVec(19));
        // Adding slot 0, the zero register, is a plain copy: slot 21 keeps the incoming slot 5
        // pointer and slot 19 the incoming slot 4 pointer for the rest of the function.
        ctx->SetU64(21, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(19, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // -65536 here and 65535 OR-ed in below give all ones (-1) as the second argument to
        // sub_003DC988.
        ctx->SetS32(5, -65536);
        // Incoming slots 6 and 7 are parked at sp+4224 and sp+4228; much later they become slot 11
        // and the stack argument of sub_00464AB0.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4224u, ctx->GetU32(6));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 4384u, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 4368u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 4352u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 4320u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 4288u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 4272u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 4256u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 4240u, ctx->GetU64(31));
        // Slot 31 must hold the return address before each direct call, because callees end in
        // OnReturn with it.
        ctx->SetU64(31, 0x0042FE48UL);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4228u, ctx->GetU32(7));
        sub_003DC988(ctx, ram);
        // Index lookup: slot 16 becomes [slot19+24] + index*260 only if the index at [slot21+4] is
        // nonzero and below the count at [slot19+28]; otherwise it stays 0.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(21) + 4u));
        bool b0 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!(b0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19) + 28u));
            // The compare is unsigned on sign-extended values, so a negative index fails the bound
            // unless the count is also negative.
            ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(2) ? 1UL : 0UL);
            bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 260);
            if (!(b1))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19) + 24u));
                // Example: index 3 gives an offset of 780 bytes from the table base.
                long p0 = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                // LO and HI are filled so that later reads of them match the 32-bit product split.
                ctx->LO = (ulong)(int)p0; ctx->HI = (ulong)(int)(p0 >> 32);
                ctx->SetS32(2, (int)p0);
                ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
            }
        }
        bool b2 = ctx->GetU64(16) == ctx->GetU64(0);
        // Computed even when slot 16 is 0, but used only inside the branch below as the second
        // handle.
        ctx->SetS32(4, ctx->GetS32(16) + 188);
        bool matched = false;
        if (!(b2))
        {
            ctx->SetS32(5, -65536);
            // Slot 23 keeps record+188 so the matching sub_003DC9A8 calls on both exit paths can
            // use it.
            ctx->SetU64(23, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0042FE88UL);
            ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
            sub_003DC988(ctx, ram);
            // A nonzero word at record+88 enables an indirect call: [record+92] points at an
            // object whose first word leads to a table; the signed halfword at +16 is added to the
            // object pointer as the first argument and the word at +20 is the target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 88u));
            bool b3 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!(b3))
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 92u));
                ctx->SetS32(5, -65536);
                ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 16u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 20u));
                uint t1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0042FEB4UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                // Slot 2 is reset to 2 after the call, so the byte stored below is 2 whether or
                // not the call ran.
                ctx->SetS32(2, 2);
            }
            // Builds the mask 0xFFFFFFFFFFC0FFFF; AND-ing it with the doubleword at sp+4120 clears
            // bits 16..21 while keeping the byte just written.
            ctx->SetS32(4, -4194304);
            ctx->SetU64(4, ctx->GetU64(4) | 65535UL);
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(29) + 4120u, (byte)ctx->GetU32(2));
            // Stack record at sp+4112: 40 at +0, the lookup index at +4, the masked doubleword at
            // +8 with [slot21+12] over its upper word, 1 at +28, the buffer pointer sp+16 at +32
            // and 4096 at +36.
            ctx->SetS32(3, 40);
            ctx->SetS32(7, 4096);
            ctx->SetS32(18, 1);
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 4120u));
            // sp+16 up to sp+4112 is exactly 4096 bytes, the length stored at sp+4148.
            ctx->SetS32(17, ctx->GetS32(29) + 16);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(21) + 12u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(21) + 4u));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 4120u, ctx->GetU64(2));
            ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4124u, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4116u, ctx->GetU32(6));
            ctx->SetS32(5, ctx->GetS32(29) + 4160);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4148u, ctx->GetU32(7));
            ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4112u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4140u, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4144u, ctx->GetU32(17));
            // The left/right load pairs and the word read copy 28 bytes, sp+4112..4139, to
            // sp+4160; the pointer and length words at sp+4144 and sp+4148 stay only in the first
            // record.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 4119u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 4112u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 4127u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 4120u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 4135u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 4128u);
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4136u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 4167u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 4160u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 4175u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 4168u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 4183u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 4176u);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4184u, ctx->GetU32(9));
            ctx->SetU64(31, 0x0042FF4CUL);
            ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            // Called with slot 4 as the incoming slot 4 pointer, slot 5 as the copy at sp+4160,
            // and slots 6 and 7 as zero; a zero result in slot 2 skips the next block.
            sub_0042FAB0(ctx, ram);
            bool b4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4116u));
            if (!(b4))
            {
                // Slot 30 becomes 5898240 - 32640, the base of a table with 12-byte entries
                // indexed by [record+4]; it is set only here, and the matched path below depends
                // on it.
                ctx->SetS32(2, 5898240);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u));
                ctx->SetS32(30, ctx->GetS32(2) + -32640);
                // Copies the index from sp+4116 into record+24, and the buffer pointer and length
                // into record+52 and record+56.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 24u, ctx->GetU32(4));
                ctx->SetS32(2, 12);
                long p1 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)p1; ctx->HI = (ulong)(int)(p1 >> 32);
                ctx->SetS32(3, (int)p1);
                ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4144u));
                ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(6, 126);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 52u, ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(30));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4148u));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 56u, ctx->GetU32(2));
                ctx->SetU64(31, 0x0042FF94UL);
                // Stores the record pointer into its 12-byte slot; example: [record+4] = 5 puts it
                // at base+60.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), ctx->GetU32(16));
                // Called with the incoming slot 4 pointer, the record, and 126 in slot 6.
                sub_0042F4E8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4148u));
                // Success only when the returned value equals the length at sp+4148 (4096 unless
                // changed meanwhile); slot 4 is preset to the buffer for sub_0046AA38.
                bool b5 = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                matched = b5;
            }
            // Failure path, reached when sub_0042FAB0 returned 0 or the length did not match.
            if (!matched)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 88u));
                // Either way record+84 ends up 1 (slot 18); when record+88 is set, a second
                // indirect call through table offsets +24 and +28 runs first.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 84u, ctx->GetU32(18));
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 92u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 28u));
                    uint t2 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0042FFC4UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t2, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 84u, ctx->GetU32(18));
                }
                ctx->SetU64(31, 0x0042FFD0UL);
                ctx->SetU64(4, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
                // Passes record+188 to sub_003DC9A8, mirroring the second sub_003DC988 call.
                sub_003DC9A8(ctx, ram);
            }
        }
        // Also reached when the lookup found no record; only the first sub_003DC988 call is
        // balanced here, and slot 2 returns 0.
        if (!matched)
        {
            ctx->SetU64(31, 0x0042FFD8UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003DC9A8(ctx, ram);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            // Slot 5 points sub_0046AA38 at sp+4192; the words read later at sp+4200, 4208, 4216
            // and 4220 come from that area.
            ctx->SetS32(5, ctx->GetS32(29) + 4192);
            ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0042FFF0UL);
            // Slot 22 holds -1, the marker for unset record fields checked below.
            ctx->SetS32(22, -1);
            sub_0046AA38(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12u));
            // An unset record+12 is replaced by 46 and an unset record+16 by 47 before use.
            if (!(ctx->GetU64(3) == ctx->GetU64(22)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 16u));
            }
            else
            {
                ctx->SetS32(2, 46);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 12u, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 16u));
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(22)))
            {
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(16) + 28u));
            }
            else
            {
                ctx->SetS32(2, 47);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 16u, ctx->GetU32(2));
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(16) + 28u));
            }
            // Slot 20 is 1 unless bit 5 of the byte at record+28 and bit 31 of the word at
            // record+28 are both set; example: word 0x80000020 gives 0.
            ctx->SetU64(2, ctx->GetU64(4) & 32UL);
            bool b6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(20, 1);
            if (!(b6))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 28u));
                ctx->SetS32(3, unchecked((int)0x80000000u));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                if (ctx->GetU64(2) != 0UL)
                {
                    ctx->SetU64(20, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
            // With bit 6 set, slot 5 = [record+40] + 64; with bit 7 set, slot 6 = [record+44] -
            // slot5 + 1. Example: 10 and 100 give 74 and 27; with bit 6 clear, slot 6 =
            // [record+44] + 1.
            ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(2, ctx->GetU64(4) & 64UL);
            bool b7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!(b7))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 40u));
                ctx->SetS32(5, ctx->GetS32(2) + 64);
            }
            ctx->SetU64(2, ctx->GetU64(4) & 128UL);
            bool b8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(5) + -1);
            if (!(b8))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 44u));
                ctx->SetS32(6, ctx->GetS32(3) - ctx->GetS32(2));
            }
            ctx->SetU64(31, 0x0043006CUL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(21) + 4u));
            // Called with the lookup index and the two values computed from the flag byte.
            sub_004679E8(ctx, ram);
            // Re-reads record+4 after the call and stores the record into the 12-byte table slot
            // again, then passes that index to sub_00465AE8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u));
            ctx->SetS32(3, 12);
            long p2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)p2; ctx->HI = (ulong)(int)(p2 >> 32);
            ctx->SetS32(3, (int)p2);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(30));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), ctx->GetU32(16));
            ctx->SetU64(31, 0x00430088UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u));
            sub_00465AE8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 64u));
            // Defaults from the incoming slot 4 structure at +232 and +236 are replaced by
            // record+64 and record+68 unless those hold -1, since NOR with zero is zero only for
            // all ones.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19) + 232u));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19) + 236u));
            ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(4)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 68u));
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            }
            // record+84 is cleared on this path, where the failure path set it to 1.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 84u, ctx->GetU32(0));
            ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(5)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4216u));
            ctx->SetU64(31, 0x004300B4UL);
            if (ctx->GetU64(3) != 0UL)
            {
                ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            }
            // The value returned from sub_0046A820 becomes the sixth argument of sub_00464AB0.
            sub_0046A820(ctx, ram);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4228u));
            ctx->SetU64(9, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4224u));
            ctx->SetU64(10, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
            // The ninth argument goes on the stack at sp+0: the incoming slot 7 value saved at the
            // start.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0u, ctx->GetU32(8));
            ctx->SetU64(7, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(8, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(21) + 4u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 0x004300E0UL);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12u));
            // Arguments in slots 4..11: index, record+4, record+12, the two chosen values, the
            // sub_0046A820 result, the flag in slot 20, and incoming slot 6.
            sub_00464AB0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 160u));
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x004300F0UL);
            // The result of sub_00464AB0 replaces record+4 and is passed to sub_00469CE0 with
            // record+160.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 4u, ctx->GetU32(2));
            sub_00469CE0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4200u));
            // An unsigned value below 2 at sp+4200 skips the setup block and goes straight to
            // reading record+88.
            ctx->SetU64(3, ctx->GetU64(3) < 2UL ? 1UL : 0UL);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 88u));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u));
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x00430110UL);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4208u));
                sub_00467BC0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8u));
                // An unset record+8 becomes 3; the record is then stored at table base+36 and 3 is
                // passed to sub_00465AE8.
                if (!(ctx->GetU64(2) == ctx->GetU64(22)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8u));
                }
                else
                {
                    ctx->SetS32(2, 3);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 8u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(30) + 36u, ctx->GetU32(16));
                    ctx->SetU64(31, 0x00430130UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8u));
                    sub_00465AE8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8u));
                }
                ctx->SetU64(8, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u));
                ctx->SetU64(9, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 16u));
                ctx->SetS32(7, 1);
                ctx->SetU64(31, 0x00430150UL);
                ctx->SetU64(10, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                // Seven arguments: record+8, record+4, record+16, the constant 1, the two chosen
                // values, and 0.
                sub_00467DC8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u));
                ctx->SetU64(31, 0x0043015CUL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4220u));
                sub_004681D0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 88u));
            }
            // Same optional indirect call through table offsets +24 and +28 as on the failure
            // path.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 92u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 28u));
                uint t3 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00430180UL);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t3, ctx, ram);
            }
            // Passes the two handles to sub_003DC9A8 in reverse order of their sub_003DC988 calls,
            // then returns 1.
            ctx->SetU64(31, 0x00430188UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
            sub_003DC9A8(ctx, ram);
            ctx->SetU64(31, 0x00430190UL);
            ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003DC9A8(ctx, ram);
            ctx->SetS32(2, 1);
        }
        // Restores every saved slot from the frame before popping it; slot 31 comes back as the
        // caller's return address for OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 4384u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 4368u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 4352u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 4336u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 4320u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 4304u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 4288u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 4272u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 4256u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 4240u));
        ctx->SetS32(29, ctx->GetS32(29) + 4400);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
