/*
 * Three routines that work on guest memory through a register file, where register 29 is the stack
 * pointer, register 31 holds the return address and adding register 0 copies a value. Two of them
 * share a pair of global words at 0x49F5E4 and 0x49F5E8, used as a base address and a count of
 * 4-byte entries. sub_003B00B0 saves the base at offset 4 of a record, moves it past the current
 * entries and zeroes the count. sub_003B02D8 runs a routine for each current entry, then reloads
 * the base from offset 4 of its second argument and turns the distance back into a count.
 * sub_003B03B8 fills fields of an object after passing it to sub_003AF620. Each routine may return
 * early through CheckEntry, saves the registers it uses on the guest stack, sets register 31
 * before every call and ends with OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics; 
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // sub_003B00B0
        public static unsafe void sub_003B00B0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the body is skipped and no register or memory below is
            // touched.
            if (RuntimeDispatcher.CheckEntry(0x003B00B0, ctx, ram)) return;
            // Registers 19 and 18 and the return address are stored at sp+0x20, sp+0x30 and
            // sp+0x10. The epilogue restores them together with registers 16 and 17 from sp+0x50
            // and sp+0x40, then releases 96 bytes.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(19));
            // Register 17 keeps the first argument and register 19 the third, because registers 4
            // to 6 are reused as arguments for every call below.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
            // Register 31 is loaded with the guest address following the call, which the callee
            // passes to OnReturn.
            ctx->SetU64(31, 0x3b00c8);
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            sub_003AFF30(ctx, ram);
            ctx->SetS32(6, 4849664);
            ctx->SetS32(5, 4849664);
            // 0x4A0000 plus 0xFFFFF5E4 wraps in 32 bits to 0x49F5E4, the base word; the next line
            // reads the count at 0x49F5E8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0xFFFFF5E4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFFF5E8u));
            // The old base is saved at offset 4 of the record in register 16. For example, with
            // base 0x1000 and count 3, the record gets 0x1000, the base becomes 0x100C and the
            // count becomes 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(3));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0xFFFFF5E8u, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x34));
            ctx->SetS32(3, (int)(ctx->GetU32(3) + ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0xFFFFF5E4u, ctx->GetU32(3));
            // The signed halfword at +0xa of the record pointed to by [r17+0x34] is a flag set.
            // Bits 0, 2, 4, 6, 7 and 8 are tested in that order, and each set bit enables one
            // block.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0xa));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool bit0Clear = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 18 is the first argument of each sub_003AFFF0 call. It starts at 1 and
            // rises by one after each call except the bit 8 call. The bit 0 block passes 1
            // directly and sets register 18 to 2.
            ctx->SetS32(18, 1);
            if (!bit0Clear)
            {
                // The address built here is the same base minus 21480 that the bit 4 block uses
                // with +640, so the two lookups use addresses 16 bytes apart.
                ctx->SetS32(5, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x24));
                ctx->SetS32(5, ctx->GetS32(5) + -21480);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + 656);
                ctx->SetU64(31, 0x3b011c);
                ctx->SetS32(18, 2);
                // sub_003ABD48 receives the object from [r17+0x24], the address in register 5 and
                // zero. Its result in register 2 becomes the second argument to sub_003AFFF0.
                sub_003ABD48(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3b0128);
                ctx->SetS32(4, 1);
                sub_003AFFF0(ctx, ram);
            }
            // The record pointer is read again because the calls above overwrite register 3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x34));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xa));
            ctx->SetU64(2, ctx->GetU64(2) & 4ul);
            bool bit2Clear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5439488);
            if (!bit2Clear)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // 0x530000 plus 0xFFFFABEC wraps to 0x52ABEC. The same word is the bit 7 fallback
                // and the value written into each slot by sub_003B02D8.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFABECu));
                ctx->SetU64(31, 0x3b014c);
                ctx->SetS32(18, (int)(ctx->GetU32(18) + 1));
                sub_003AFFF0(ctx, ram);
                // This reload keeps register 3 valid for the bit 4 test after sub_003AFFF0 has
                // run.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x34));
            }
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xa));
            ctx->SetU64(2, ctx->GetU64(2) & 16ul);
            bool bit4Clear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5439488);
            if (!bit4Clear)
            {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + -21480);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 16 keeps the lookup address, so a fallback lookup uses the same one.
                ctx->SetS32(16, (int)(ctx->GetU32(2) + 640));
                ctx->SetU64(31, 0x3b0178);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // The first lookup searches the third argument, held in register 19.
                sub_003ABD48(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                bool t_info = false;
                // A zero result, or a result whose first word has bit 4 clear, falls back to a
                // second lookup in the object at [r17+0x24]. That fallback result is used even if
                // it is zero.
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x24));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    // The shift right by 4 followed by the mask isolates bit 4 of the found
                    // entry's first word.
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    t_info = ((ctx->GetU64(2)) != (ctx->GetU64(0)));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!t_info) {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x24));
                    }
                }
                if (!t_info) {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3b01a8);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003ABD48(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                }
                ctx->SetU64(31, 0x3b01b8);
                ctx->SetS32(18, (int)(ctx->GetU32(18) + 1));
                sub_003AFFF0(ctx, ram);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x34));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xa));
            ctx->SetU64(2, ctx->GetU64(2) & 64ul);
            bool bit6Clear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!bit6Clear)
            {
                // The 8 bytes at sp+0 are passed to sub_003B5168 together with 0x4F0000+23776, and
                // then serve as the key for the lookup in [r17+0x24].
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3b01d8);
                ctx->SetS32(5, ctx->GetS32(5) + 23776);
                sub_003B5168(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x24));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3b01e8);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003ABD48(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3b01f4);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003AFFF0(ctx, ram);
                ctx->SetS32(18, (int)(ctx->GetU32(18) + 1));
                // The word at sp+0 points at a 16-bit counter, which is decremented and stored
                // back. Only a result of zero calls sub_003AD7F8. For example, 1 becomes 0 and
                // triggers the call, while 0 becomes 0xFFFF and does not.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) - 1));
                ctx->SetU64(3, ctx->GetU64(2) & 0xffff);
                bool t_info2 = ((ctx->GetU64(3)) != (ctx->GetU64(0)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2)));
                if (!t_info2) {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
                    ctx->SetU64(31, 0x3b0224);
                    // The call gets the word at 0x529918, the same pointer in register 5, and the
                    // halfword at +4 plus 9.
                    ctx->SetS32(6, (int)(ctx->GetU32(6) + 9));
                    sub_003AD7F8(ctx, ram);
                }
                // This reload is needed because sub_003AD7F8 or sub_003AFFF0 may have overwritten
                // register 3.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x34));
            }
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xa));
            ctx->SetU64(2, ctx->GetU64(2) & 128ul);
            bool bit7Clear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 5177344);
            if (!bit7Clear)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3b0244);
                // The address here is 8 bytes past the one used in the bit 6 block.
                ctx->SetS32(5, ctx->GetS32(5) + 23784);
                sub_003B5168(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x24));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3b0254);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003ABD48(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                bool t_info3 = ((ctx->GetU64(5)) != (ctx->GetU64(0)));
                ctx->SetS32(2, 5439488);
                // If the lookup finds nothing, the word at 0x52ABEC is passed instead.
                if (!t_info3) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFABECu));
                }
                ctx->SetU64(31, 0x3b026c);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003AFFF0(ctx, ram);
                ctx->SetS32(18, (int)(ctx->GetU32(18) + 1));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) - 1));
                ctx->SetU64(3, ctx->GetU64(2) & 0xffff);
                bool t_info4 = ((ctx->GetU64(3)) != (ctx->GetU64(0)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2)));
                if (!t_info4) {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
                    ctx->SetU64(31, 0x3b029c);
                    ctx->SetS32(6, (int)(ctx->GetU32(6) + 9));
                    sub_003AD7F8(ctx, ram);
                }
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x34));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xa));
            ctx->SetU64(2, ctx->GetU64(2) & 256ul);
            bool bit8Clear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!bit8Clear)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3b02bc);
                // The bit 8 call passes register 18 and the word at 0x49F5CC, and does not advance
                // register 18.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFF5CCu));
                sub_003AFFF0(ctx, ram);
            }
            // All saved registers are restored and the 96-byte frame is released before returning.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_003B02D8
        public static unsafe void sub_003B02D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003B02D8, ctx, ram)) return;
            // A 128-byte frame holds registers 16 to 22 at sp+0x70 down to sp+0x10, and the return
            // address at sp+0.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(19));
            // Register 19 keeps the second argument, which is used only after the loop.
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(18));
            // Register 16 is the entry index and starts at 0.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x3b030c);
            ctx->SetS32(17, 4849664);
            sub_003AFF48(ctx, ram);
            ctx->SetS32(3, 4849664);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFF5E8u));
            // The count is compared as signed. Zero or a negative count skips the loop, but the
            // base and count are still rewritten after it.
            bool noEntries = ctx->GetS64(2) <= 0L;
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            if (!noEntries) {
                ctx->SetS32(22, 5439488);
                ctx->SetS32(21, 5177344);
                ctx->SetS32(20, 5177344);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFF5E4u));
                bool keep_going;
                do {
                    // The slot address is base plus index times 4. For example, with base 0x1000,
                    // index 2 gives 0x1008.
                    ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0xFFFFABECu));
                    ctx->SetS32(5, ctx->GetS32(21) + 23792);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(6, ctx->GetS32(20) + 23208);
                    // The old entry is read before its slot is overwritten with the word from
                    // 0x52ABEC, so each slot is replaced before its entry's routine runs.
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(7, 857);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                    ctx->SetS32(16, (int)(ctx->GetU32(16) + 1));
                    // Offset 8 of the entry holds a table pointer. The table's signed halfword at
                    // +16 is added to the entry to form the first argument, and its word at +20 is
                    // the code address called with 0x4F0000+23792, 0x4F0000+23208 and 857.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    uint jrtarget = ctx->GetU32(3);
                    ctx->SetU64(31, 0x3b0368);
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));

                    // Use CallIndirect for jumping to code in RAM.
                    RuntimeDispatcher.CallIndirect(jrtarget, ctx, ram);

                    // The count and base are read again after each call, so entries added or
                    // removed by the callee change the loop bound. The loop continues while index
                    // < count, compared as signed.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xFFFFF5E8u));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                    keep_going = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFF5E4u));
                } while(keep_going);
            }
            // The base is replaced by the word at offset 4 of the second argument. The count
            // becomes the old base minus that value, shifted right arithmetically by 2. For
            // example, 0x100C minus 0x1000 gives 3 entries.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFF5E4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xFFFFF5E4u, ctx->GetU32(3));
            ctx->SetS32(2, (int)(ctx->GetU32(2) - ctx->GetU32(3)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
            ctx->SetS32(2, (int)ctx->GetU32(2) >> 2);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0xFFFFF5E8u, ctx->GetU32(2));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_003B03B8
        public static unsafe void sub_003B03B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003B03B8, ctx, ram)) return;
            // A 96-byte frame holds registers 16 to 19, the fourth argument as a doubleword at
            // sp+0 and the return address at sp+0x10.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(17));
            // Arguments 1 to 3 and register 8 are kept in registers 16 to 19 so that they survive
            // the call.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(7));
            ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
            // sub_003AF620 receives the first argument unchanged, 45, register 10, register 9 and
            // zero.
            ctx->SetU64(6, ctx->GetU64(10) + ctx->GetU64(0));
            ctx->SetS32(5, 45);
            ctx->SetU64(7, ctx->GetU64(9) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3b03f8);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003AF620(ctx, ram);
            ctx->SetS32(3, 5177344);
            // After the call, the kept arguments are stored at +0x38, +0x34 and +0x3c of the
            // object, and 0x4F0000+23872 is stored at +0x8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x38, ctx->GetU32(18));
            ctx->SetS32(3, ctx->GetS32(3) + 23872);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x34, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x3c, ctx->GetU32(19));
            // The object address is returned in register 2.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(3));
            // The left and right load and store pairs copy the 8 bytes saved at sp+0 to object
            // offsets 0x40 to 0x47 with no alignment requirement on the destination.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 0x47);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 0x40);
            // Saved registers are restored and the frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
