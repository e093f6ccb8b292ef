/*
 * Three routines that work on a guest CPU register context and guest RAM through Ps2Memory, each
 * using register 29 as a stack pointer and register 0 as the zero value. Each one checks
 * RuntimeDispatcher.CheckEntry first, then lowers register 29 to reserve a frame and saves
 * register 31 and any 128-bit registers it overwrites. It does its work, restores those registers,
 * releases the frame and passes register 31 to RuntimeDispatcher.OnReturn. sub_001CF158 empties a
 * fixed three-word record in guest memory and passes its old first word to sub_003C0540.
 * sub_001CF338 inserts a 4-byte element into a caller's three-word record and grows its storage
 * when full, using sub_003C0540 on the old block. sub_001CF218 builds two local blocks in its
 * frame and calls through address tables.
 */
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Moves the three words at 0x00510000 + 1408 into its frame, zeroes them in guest memory,
        /// and passes the old first word to sub_003C0540 when it is nonzero.
        /// </summary>
        public static unsafe void sub_001CF158(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the routine returns before changing any register or
            // memory.
            if (RuntimeDispatcher.CheckEntry(0x001CF158, ctx, ram)) return;
            // Reserves a 64-byte frame, which is released by the matching +64 before returning.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            ctx->SetS32(2, 0x00510000);
            // Register 31 is saved because setting up the sub_003C0540 call overwrites it.
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48), ctx->GetU64(31));
            ctx->SetS32(4, (int)(ctx->GetS32(2) + 1408));
            // All three words are read before any is cleared, so the frame copies at sp+0, sp+4
            // and sp+8 hold the old values. The record itself is left all zero before sub_003C0540
            // runs.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 1408)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + 8)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + 4)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 1408), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 8), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 4), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4) + 4), ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
            // The range counts as empty when the +0 word is not below the +4 word as unsigned
            // values, for example start 0x2000 and end 0x2000.
            var rangeEmpty = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1UL : 0UL;
            // Register 4 now points at the frame copy, whose first word is reloaded once the walk
            // is done.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if ((rangeEmpty == 0))
            {
                // The walk moves register 5 forward in 20-byte steps and touches no memory. With
                // start 0x1000 and end 0x103C, it takes the values 0x1014, 0x1028 and 0x103C, then
                // stops.
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 20));
                while (true)
                {
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL);
                    if ((ctx->GetU64(2) == 0))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 20));
                }
            }
            // Reloads the saved first word, which becomes the argument to sub_003C0540.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
            var bufferIsNull = (ctx->GetU64(4) == ctx->GetU64(0)) ? 1UL : 0UL;
            // Register 31 is restored before the branch and read back again after the call,
            // because the call sequence overwrites it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48)));
            if ((bufferIsNull == 0))
            {
                // The return address points inside this routine, just past the call.
                ctx->SetU64(31, (ulong)1896908);
                sub_003C0540(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48)));
            }
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            // Control goes back through the dispatcher to the restored return address.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Builds a local object at sp+0 and a parameter block at sp+16, and calls two entries of
        /// the table at 0x004B0000 + 28208. It can then call a third entry on an object held in the
        /// block, passes that object's word to sub_00263F48, and replaces the local object's first
        /// word before returning.
        /// </summary>
        public static unsafe void sub_001CF218(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001CF218, ctx, ram)) return;
            // A 160-byte frame holds the local object, the parameter block, the saved return
            // address at +64 and five 128-bit registers at +80 through +144.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
            ctx->SetS32(3, 0x004B0000);
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 144), ctx->GetVec(16));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 28208));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80), ctx->GetVec(20));
            // Registers 16 and 20 keep the incoming registers 5 and 7 across the indirect calls.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 112), ctx->GetVec(18));
            ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96), ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64), ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 128), ctx->GetVec(17));
            // The word at register 16 + 4 gives register 17. A signed byte read from it goes to
            // register 18, and its word at +4 goes to register 19.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 4)));
            // The local object is three words: the table address at +0, incoming register 4 at +4
            // and incoming register 6 at +8.
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 8), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 4), ctx->GetU32(4));
            // Each table entry pairs a signed 16-bit adjustment with a 32-bit call target. The
            // adjustment is added to the object address passed in register 4, so 0 passes sp
            // itself and 0xFFFC passes sp minus 4.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 24)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 28)));
            ctx->SetS32(4, (int)(ctx->GetS32(29) + ctx->GetS32(4)));
            ctx->SetS32(18, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            {
                var target = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)1897068);
                // Register 19 is loaded before the call so it can later serve as an argument and
                // as the value stored through register 20.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // Register 4 becomes 0 when register 16 is zero, otherwise the word it points to.
            var sourceIsNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!sourceIsNull)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            }
            // Register 3 is 1 for any nonzero byte. A byte of 0xFF sign-extends to -1, which is a
            // large unsigned value and still yields 1.
            ctx->SetU64(3, ctx->GetU64(0) < ctx->GetU64(18) ? 1UL : 0UL);
            // The parameter block at sp+16 holds register 17 + 12 at +0, the word from register 16
            // at +4 and the byte flag at +16. Its other written slots are zero.
            ctx->SetS32(2, (int)(ctx->GetS32(17) + 12));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 20), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 24), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 28), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 36), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 40), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 44), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 56), ctx->GetU32(0));
            var outputIsNull = ctx->GetU64(20) == ctx->GetU64(0) ? 1 : 0;
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 60), ctx->GetU32(0));
            // Register 20 is optional: only when it is nonzero does it receive the word from
            // register 17 + 4.
            if ((outputIsNull == 0))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 0), ctx->GetU32(19));
            }
            // The second call uses the table entry at +16/+20, with arguments of the adjusted
            // object, the block at sp+16 and register 19.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 16));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 20)));
            {
                var target = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)1897168);
                ctx->SetS32(4, (int)(ctx->GetS32(29) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 28)));
            // The XOR is zero only when the block word at +12 (sp+28) equals 1, so the third call
            // can happen only in that case.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            var flagCleared = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // From here register 16 addresses the block, so its +28 is the frame slot sp+44.
            ctx->SetS32(16, (int)(ctx->GetS32(29) + 16));
            if (!flagCleared)
            {
                // When the block holds a nonzero object at +28, that object's own table entry at
                // +264/+268 is called with the adjusted object in register 4 and the unadjusted
                // object in register 5.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28)));
                if ((ctx->GetU64(5) != ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 264)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 268)));
                    {
                        var target = ctx->GetU32(2);
                        ctx->SetU64(31, (ulong)1897216);
                        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                }
            }
            ctx->SetU64(31, (ulong)1897224);
            // sub_00263F48 receives the +28 word even when it is zero, and the slot is cleared
            // afterwards.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28)));
            sub_00263F48(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + 28), ctx->GetU32(0));
            // After the saved registers are restored, 0x004B0000 + 30712 overwrites the first word
            // of the local object.
            ctx->SetS32(2, 0x004B0000);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 30712));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 144)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 128)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 112)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(2));
            // Releases the 160-byte frame before handing back the return address.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Inserts the word at register 6's address into the record at register 4 (start +0, end
        /// +4, storage end +8), in front of the position in register 5. When the end has reached
        /// the storage end, it builds a larger block and installs it.
        /// </summary>
        public static unsafe void sub_001CF338(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001CF338, ctx, ram)) return;
            // The frame keeps six 128-bit registers and the return address, since three calls may
            // run.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64), ctx->GetVec(18));
            // Register 17 holds the record, register 18 the insert position and register 19 the
            // address of the value.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48), ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16), ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 8)));
            // The record counts as full when the end word equals the storage-end word.
            var isFull = ctx->GetU64(3) == ctx->GetU64(2) ? 1 : 0;
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            if ((isFull == 0))
            {
                // When the value itself lies inside [position, end), its address is moved up 4
                // bytes to follow the shift. With position 0x100, end 0x10C and value at 0x104,
                // the value is read from 0x108.
                ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(18) ? 1UL : 0UL);
                var beforePosition = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                if (!beforePosition)
                {
                    ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(3) ? 1UL : 0UL);
                    ctx->SetS32(16, (int)(ctx->GetS32(19) + 4));
                    if ((ctx->GetU64(2) == 0))
                    {
                        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                    }
                }
                // The last element is copied into the slot at end; 4294967292 wraps the address to
                // end minus 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292)));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(2));
                // sub_0047C384 receives position + 4, position and end - 4 - position. With
                // position 0x100 and end 0x10C, these are 0x104, 0x100 and 8.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 4)));
                ctx->SetS32(6, (int)(ctx->GetS32(4) + -4));
                ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(18)));
                ctx->SetU64(31, (ulong)1897384);
                ctx->SetS32(4, (int)(ctx->GetS32(4) - ctx->GetS32(6)));
                sub_0047C384(ctx, ram);
                // The value is read only after that call, which is why its address was adjusted.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 0), ctx->GetU32(3));
                // The end word grows by one 4-byte slot.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 4)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 4), ctx->GetU32(2));
            }
            else
            {
                // The new element count is twice the current count, or 1 when it is zero. For
                // example, 3 elements become 6 slots, or 24 bytes.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 0)));
                ctx->SetS32(4, 1);
                ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                ctx->SetS32(3, (int)(ctx->GetS32(2) << 1));
                if ((ctx->GetU64(2) != 0))
                {
                    ctx->SetU64(4, ctx->GetU64(3));
                }
                var newCountIsZero = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
                if (!newCountIsZero)
                {
                    // sub_001249B0 gets record + 12, the byte size, 4 and 0. Register 21 keeps the
                    // byte size so the new storage end can be set later.
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + 12));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)1897464);
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001249B0(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    // A zero count gives a null block and zero size.
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 0)));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // The first sub_00463750 call passes the new block, the old start and the byte
                // length in front of the position.
                ctx->SetS32(16, (int)(ctx->GetS32(18) - ctx->GetS32(5)));
                ctx->SetU64(31, (ulong)1897500);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                // The value is read before the old block reaches sub_003C0540. It is stored at the
                // call's register 2 result plus the prefix length.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + 0)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
                ctx->SetS32(4, (int)(ctx->GetS32(2) + 4));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 0), ctx->GetU32(3));
                // The second call moves the bytes from the position up to the old end into the
                // slots after the new element.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 4)));
                ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(18)));
                ctx->SetU64(31, (ulong)1897536);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 4)));
                // The new end is the second call's register 2 result plus the suffix length.
                ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
                // The walk moves register 3 across the old elements in 4-byte steps without
                // touching memory. Both paths reload the old start into register 4.
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                if ((ctx->GetU64(2) == 0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
                }
                else
                {
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                    while (true)
                    {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                        if ((ctx->GetU64(2) == 0))
                        {
                            break;
                        }
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
                }
                var oldBufferIsNull = (ctx->GetU64(4) == ctx->GetU64(0)) ? 1UL : 0UL;
                // The new storage end (block + byte size) is recomputed after sub_003C0540 because
                // register 2 can differ afterwards.
                ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(21)));
                if ((oldBufferIsNull == 0))
                {
                    ctx->SetU64(31, (ulong)1897612);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(21)));
                }
                // The end, storage end and start are written only after the old block has been
                // handled.
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 4), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 8), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 0), ctx->GetU32(20));
            }
            // Restores the six saved 128-bit registers and the return address before releasing the
            // 112-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 32)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 0)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
    }
}
