/*
 * Fills in an object whose address arrives in register 4, using a parameter record whose address
 * arrives in register 5, and hands the object address back in register 2. Most of the work is
 * repeated calls to sub_003AD6B8 and sub_00363998 with byte sizes computed from counts in the
 * record; each returned pointer is stored into the object. The object gets three counted arrays at
 * offsets 8, 24 and 32, a 20-byte sub-record at 152, and a table of 32-byte entries behind a
 * 16-byte header. The rest of its fields are set to zero or to a word read from a fixed address.
 * Registers 16 to 22 and 31 are saved in a 128-byte stack frame so their values survive the nested
 * calls, and they are restored before returning.
 */
using Castaway.Core;
using Castaway.Generated;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0037C7C0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this address, none of the body below runs.
            if (RuntimeDispatcher.CheckEntry(0x37C7C0, ctx, ram)) return;
            // Register 29 is the stack pointer. The frame is 128 bytes: seven 16-byte slots at
            // offsets 16 to 112 for registers 16 to 22, and the 8-byte return value of register 31
            // at offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29) + 112)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29) + 96)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29) + 80)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29) + 64)), ctx->GetVec(19));
            // The record pointer is copied from argument register 5 into register 18, which was
            // saved above, because register 5 is overwritten before every call. Adding register 0,
            // which reads as zero, makes this a plain copy.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29) + 48)), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29) + 32)), ctx->GetVec(21));
            // The base 5439488 stays in register 20. Reads at base minus 26344 give the first
            // argument for each sub_003AD6B8 call.
            ctx->SetS32(20, 5439488);
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetS32(29) + 16)), ctx->GetVec(22));
            // The object pointer is likewise kept in register 21 so it survives the calls.
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetS32(29) + 0)), ctx->GetU64(31));
            // Registers 16, 17 and 19 address the three array descriptors at object offsets 8, 24
            // and 32. Each descriptor holds a 16-bit count at +2 and a pointer at +4.
            ctx->SetS32(16, ctx->GetS32(21) + 8);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(20) + -26344))));
            ctx->SetS32(17, ctx->GetS32(21) + 24);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(18) + 0))));
            ctx->SetS32(19, ctx->GetS32(21) + 32);
            // A second copy of the base is needed because register 20 is overwritten later with
            // the table entry pointer, while the entry loop still needs the base.
            ctx->SetU64(22, ctx->GetU64(20) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetS32(16) + 2)), (ushort)ctx->GetU32(2));
            // The count is masked to 16 bits to match the halfword just stored, so the byte size
            // always agrees with the stored count. For example, a count of 70000 is stored as 4464
            // and gives a size of 17856.
            ctx->SetU64(5, ctx->GetU64(2) & 65535);
            // Register 31 is set to the value that each callee's return goes back to, before every
            // call.
            ctx->SetU64(31, 3655704);
            ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
            sub_003AD6B8(ctx, ram);
            // The pointer returned in register 2 becomes the array's data pointer.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(16) + 4)), ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // This zeroes the descriptor's first halfword, at +0.
            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetS32(21) + 8)), (ushort)ctx->GetU32(0));
            // The count is read back zero-extended and the pointer is reloaded, so sub_0047C480
            // receives the pointer, zero and count times 4 as its three arguments.
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetS32(16) + 2))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(16) + 4))));
            ctx->SetU64(31, 3655732);
            ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
            sub_0047C480(ctx, ram);
            // The second array takes its count from record offset 8, and the third array takes its
            // count from record offset 4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(18) + 8))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(20) + -26344))));
            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetS32(17) + 2)), (ushort)ctx->GetU32(3));
            ctx->SetU64(5, ctx->GetU64(3) & 65535);
            ctx->SetU64(31, 3655756);
            ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
            sub_003AD6B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(17) + 4)), ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetS32(21) + 24)), (ushort)ctx->GetU32(0));
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetS32(17) + 2))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(17) + 4))));
            ctx->SetU64(31, 3655784);
            ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
            sub_0047C480(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(18) + 4))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(20) + -26344))));
            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetS32(19) + 2)), (ushort)ctx->GetU32(3));
            ctx->SetU64(5, ctx->GetU64(3) & 65535);
            ctx->SetU64(31, 3655808);
            ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
            sub_003AD6B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(19) + 4)), ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetS32(21) + 32)), (ushort)ctx->GetU32(0));
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetS32(19) + 2))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(19) + 4))));
            ctx->SetU64(31, 3655836);
            ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
            sub_0047C480(ctx, ram);
            ctx->SetU64(31, 3655844);
            // sub_00394590 works on the part of the object that starts at offset 40.
            ctx->SetS32(4, ctx->GetS32(21) + 40);
            sub_00394590(ctx, ram);
            // Four record counts are copied into the object at 156, 160, 164 and 168. The count at
            // record offset 24 also sizes the block whose pointer goes to object offset 0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(18) + 24))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(20) + -26344))));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 156)), ctx->GetU32(5));
            ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(18) + 16))));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 160)), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(18) + 28))));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 164)), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(18) + 20))));
            ctx->SetU64(31, 3655888);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 168)), ctx->GetU32(2));
            sub_003AD6B8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(20) + -26344))));
            // The pointer returned from this 20-byte request is held in register 16 as the
            // sub-record.
            ctx->SetS32(5, 20);
            ctx->SetU64(31, 3655904);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 0)), ctx->GetU32(2));
            sub_003AD6B8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(18) + 12))));
            ctx->SetS32(4, 20);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            {
                // This 64-bit product mirrors a hardware multiply: the low 32 bits go to LO and
                // register 4, and the high 32 bits go to HI. For example, a count of 3 gives 60
                // bytes.
                long _cast = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)((int)_cast);
                ctx->HI = (ulong)((int)(_cast >> 32));
                ctx->SetS32(4, (int)_cast);
            }
            ctx->SetU64(31, 3655928);
            // The sub-record stores its item count at +16. The buffer returned from sub_00363998
            // is stored at +0, +4 and +8.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(16) + 16)), ctx->GetU32(3));
            sub_00363998(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(16) + 4)), ctx->GetU32(2));
            // sub_0037E600 receives the sub-record pointer in register 4. Register 16 still holds
            // that pointer afterwards for the store at object offset 152.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(16) + 0)), ctx->GetU32(2));
            ctx->SetU64(31, 3655948);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(16) + 8)), ctx->GetU32(2));
            sub_0037E600(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(21) + 168))));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 152)), ctx->GetU32(16));
            // A zero count at object offset 168 leaves the pointer at offset 20 null and makes no
            // call. Otherwise the size is count times 28.
            if (((ctx->GetU64(2) == ctx->GetU64(0))))
            {
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 20)), ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(4, 28);
                ctx->SetU64(31, 3655980);
                {
                    long _cast = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)((int)_cast);
                    ctx->HI = (ulong)((int)(_cast >> 32));
                    ctx->SetS32(4, (int)_cast);
                }
                sub_00363998(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 20)), ctx->GetU32(2));
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(21) + 160))));
            // The size is count times 32 plus 16. Because the shift clears the low five bits, OR
            // with 16 equals adding 16. For example, 3 entries give 112 bytes.
            ctx->SetS32(4, (int)ctx->GetU32(16) << 5);
            ctx->SetS32(17, ctx->GetS32(16) + -1);
            ctx->SetU64(31, 3656004);
            ctx->SetU64(4, ctx->GetU64(4) | 16);
            sub_00363998(ctx, ram);
            // The entries begin after the 16-byte header, whose first word holds the entry count.
            ctx->SetS32(20, ctx->GetS32(2) + 16);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(2) + 0)), ctx->GetU32(16));
            // With a zero count the header is still written, but no entry is filled.
            if (!((ctx->GetU64(16) == ctx->GetU64(0))))
            {
                // Register 16 points 20 bytes into the current entry, so the negative offsets
                // reach the entry's first four words.
                ctx->SetS32(16, ctx->GetS32(2) + 36);
                ctx->SetS32(19, 6);
                ctx->SetS32(18, -1);
                // Register 17 starts at count minus 1 and is decremented before the test against
                // -1, so the body runs exactly count times. For example, a count of 3 gives the
                // values 1, 0 and -1.
                do
                {
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(16) + -20)), ctx->GetU32(0));
                    ctx->SetS32(5, 24);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(16) + -16)), ctx->GetU32(0));
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(16) + -12)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(16) + -8)), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(16) + 0)), ctx->GetU32(0));
                    // Each entry gets zeros at +0 to +12 and +20, the value 6 at +24, and at +28
                    // the pointer returned from a 24-byte sub_003AD6B8 request.
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(16) + 4)), ctx->GetU32(19));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(16) + 8)), ctx->GetU32(0));
                    ctx->SetU64(31, 3656076);
                    // The saved base copy in register 22 is used here because register 20 now
                    // holds the entry pointer.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(22) + -26344))));
                    sub_003AD6B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(16) + 8)), ctx->GetU32(2));
                    ctx->SetS32(16, ctx->GetS32(16) + 32);
                } while (!((ctx->GetU64(17) == ctx->GetU64(18))));
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(21) + 164))));
            // Object offset 44 keeps the address of the first entry, not the address of the
            // header.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 44)), ctx->GetU32(20));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(22) + -26344))));
            ctx->SetU64(31, 3656108);
            // The count at object offset 164, times 4, sizes the block whose pointer goes to
            // offset 56.
            ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
            sub_003AD6B8(ctx, ram);
            ctx->SetS32(3, 5439488);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29) + 112))));
            // The word read here is stored at object offsets 96, 60, 88 and 92. The fields written
            // below with register 0 are zeroed.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(3) + -21524))));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 56)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 96)), ctx->GetU32(4));
            // Register 2 returns the object pointer to the caller.
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 4)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 52)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 100)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 104)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 16)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 108)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 112)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 48)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 148)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 60)), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 88)), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetS32(21) + 92)), ctx->GetU32(4));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29) + 96))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29) + 80))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29) + 64))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29) + 48))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29) + 32))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetS32(29) + 16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetS32(29) + 0))));
            // The stack pointer is restored only after all saved registers are reloaded. Control
            // then continues at the restored register 31 through OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
