using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function at 0x1E8D28
        public unsafe static void sub_001E8D28(CpuContext* ctx, byte* ram)
        {
            // Prologue
            if (RuntimeDispatcher.CheckEntry(0x1E8D28, ctx, ram)) return;
            (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -160));
            // The 160-byte frame holds a temporary entry pointer at offset 0, the return address
            // at 16, and registers 23 down to 16 as full 128-bit values at 32 through 144.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(19));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // Each register is stored before it is reassigned. Moving an assignment above its
            // store would lose the caller's value.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(20));
            (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(21));
            (*ctx).SetS32(20, 4784128);
            // Registers 20 to 23 are fixed bases used only as address bases for the memory reads
            // and arguments further down.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(22));
            (*ctx).SetS32(21, 5832704);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(23));
            (*ctx).SetS32(22, 4784128);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetVec(16));
            (*ctx).SetS32(23, 5308416);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(18));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(31));
            // Record layout filled here: +8 takes the object from register 5, +4 the value from
            // register 6 (copied into register 19), +12 the indirect call result, and +16, +20 and
            // +24 the sub_004127D8 results.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8, (*ctx).GetU32(5));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4, (*ctx).GetU32(19));
            (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 56));
            (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 60));
            (*ctx).SetU64(31, 2002308);
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            // Table offset 56 gives the adjustment and offset 60 the target. Register 31 is set to
            // the address after this call site first, so the callee returns here.
            RuntimeDispatcher.CallIndirect((*ctx).GetU32(2), ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12, (*ctx).GetU32(2));
            (*ctx).SetS32(3, 5308416);
            (*ctx).SetS32(5, (*ctx).GetS32(3) + 1880);
            (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 1880));
            (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
            (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
            // The entry count is (end - begin) >> 2, using the words at base+1880 and base+1884.
            // For example, begin 0x1000 and end 0x100C give 12 >> 2 = 3 entries. Only an empty
            // array runs the fill loop.
            bool isEmpty = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 9308));
            // The counter at register 20 + 9308 is loaded before the branch, so both paths reach
            // the increment with it in register 2. The loop reloads it because its calls overwrite
            // register 2.
            if (isEmpty)
            {
                (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                (*ctx).SetS32(18, 2);
                bool again;
                // Register 18 runs 2, 1, 0, so the body runs three times and stops once the
                // decrement gives -1.
                do
                {
                    (*ctx).SetU64(31, 2002360);
                    (*ctx).SetS32(4, 104);
                    // This call receives 104 in register 4. Its register 2 result goes straight to
                    // sub_0025C018, whose register 2 result is the new entry.
                    sub_0025C168(ctx, ram);
                    (*ctx).SetU64(31, 2002368);
                    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    sub_0025C018(ctx, ram);
                    (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                    // The entry is parked at stack offset 0 because the next call may overwrite
                    // registers 2 and 3. The slow path below receives this slot's address.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                    (*ctx).SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16));
                    (*ctx).SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20));
                    (*ctx).SetU64(31, 2002392);
                    (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect((*ctx).GetU32(5), ctx, ram);
                    (*ctx).SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
                    (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
                    (*ctx).SetU64(2, (ulong)((*ctx).GetU64(5) < (*ctx).GetU64(2) ? 1 : 0));
                    // The room check is an unsigned comparison of end < limit, using the words at
                    // +4 and +8 of the array header in register 16. A result of zero means there
                    // is no spare slot.
                    bool isFull = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    if (!isFull)
                    {
                        (*ctx).SetS32(2, (*ctx).GetS32(5) + 4);
                        // For a fast append, end advances by one 4-byte slot, then the entry is
                        // written at the old end still held in register 5.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(3));
                    }
                    else
                    {
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 2002440);
                        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        // With no room, sub_0023E430 receives the header in register 4 and the
                        // address of the stacked entry in register 6.
                        sub_0023E430(ctx, ram);
                    }
                    (*ctx).SetS32(18, (*ctx).GetS32(18) + -1);
                    // The test is signed on 64 bits. The 32-bit decrement is sign-extended, so -1
                    // ends the loop.
                    again = (*ctx).GetS64(18) >= 0;
                    (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 9308));
                } while (again);
            }
            (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 132));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            (*ctx).SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12));
            // Register 3 is the object found at register 19 + 132. A zero word at its +12 selects
            // the branch that stores zero.
            bool noFirst = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            // The counter is written back incremented by one whether or not the fill loop ran.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 9308, (*ctx).GetU32(2));
            if (!noFirst)
            {
                (*ctx).SetS32(4, (*ctx).GetS32(21) + -26744);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2002488);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Each sub_004127D8 call gets register 21's base minus 26744 in register 4, a
                // looked-up word in register 5, and zero in registers 6 and 7.
                sub_004127D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 16, (*ctx).GetU32(2));
            }
            else
            {
                // Record +16 receives zero when the word at +12 is zero.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 16, (*ctx).GetU32(0));
            }
            (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 132));
            (*ctx).SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52));
            // The second source is the pointer at +52 of the same object, and its +12 word becomes
            // the argument. Record +20 is written only when that pointer is nonzero.
            bool noSecond = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, (*ctx).GetS32(21) + -26744);
            if (!noSecond)
            {
                (*ctx).SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 12));
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2002532);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_004127D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 20, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294944412u));
            (*ctx).SetU64(31, 2002548);
            (*ctx).SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 10392));
            // The register 4 address adds 4294944412 to register 23, which wraps in 32-bit
            // arithmetic to 22884 below the base. The result's +8 pointer then supplies the +12
            // word for the third sub_004127D8 call.
            sub_0021D8E8(ctx, ram);
            (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8));
            (*ctx).SetS32(4, (*ctx).GetS32(21) + -26744);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2002572);
            (*ctx).SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12));
            sub_004127D8(ctx, ram);
            // Record +24 is written on every path.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 24, (*ctx).GetU32(2));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
            (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
            (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 160));
            // Registers 16 to 23 and 31 are restored and the frame is released before control goes
            // to the restored return address.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }

        // Function at 0x1E8EC0
        public unsafe static void sub_001E8EC0(CpuContext* ctx, byte* ram)
        {
            // Prologue
            if (RuntimeDispatcher.CheckEntry(0x1E8EC0, ctx, ram)) return;
            (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -80));
            (*ctx).SetS32(6, (int)((int)(*ctx).GetU32(6) << 16));
            // The 80-byte frame holds a local buffer at offsets 0 to 15, the return address at 16,
            // and registers 18, 17 and 16 at 32, 48 and 64.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(16));
            (*ctx).SetS32(6, (int)((*ctx).GetS32(6) >> 16));
            // The shift pair has cut register 6 to a signed 16-bit value. For example, 0x00010002
            // becomes 2 and 0xFFFF becomes -1.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(18));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // Register 16 keeps the record and register 18 the slot pointer from register 7 across
            // the calls.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(17));
            (*ctx).SetU64(18, (*ctx).GetU64(7) + (*ctx).GetU64(0));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(31));
            (*ctx).SetS32(2, 2);
            // Selector 2 reads record +16, 1 reads +24 and 3 reads +20. Any other value leaves
            // register 4 at zero.
            bool isTwo = (*ctx).GetU64(6) == (*ctx).GetU64(2);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!isTwo)
            {
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(6) < 3 ? 1 : 0));
                // The comparison is signed, so negative selectors take the below-three side and,
                // not being 1, keep zero.
                bool notBelowThree = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 1);
                if (!notBelowThree)
                {
                    if ((*ctx).GetU64(6) == (*ctx).GetU64(2))
                    {
                        (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24));
                    }
                }
                else
                {
                    (*ctx).SetS32(2, 3);
                    if ((*ctx).GetU64(6) == (*ctx).GetU64(2))
                    {
                        (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20));
                    }
                }
            }
            else
            {
                (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16));
            }
            // Register 2 is cleared first, so a zero selection returns zero.
            bool noTarget = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!noTarget)
            {
                (*ctx).SetU64(31, 2002740);
                // The selected word arrives in register 4, while register 5 still holds the
                // caller's second argument.
                sub_00451090(ctx, ram);
                // A zero result returns zero. Otherwise only its low 16 bits are kept,
                // sign-extended into register 17; for example, 0x12348001 gives -32767.
                bool noResult = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, (int)((int)(*ctx).GetU32(2) << 16));
                bool proceed = false;
                if (!noResult)
                {
                    (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    (*ctx).SetS32(17, (*ctx).GetS32(2) >> 16);
                    (*ctx).SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 48));
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 52));
                    (*ctx).SetU64(31, 2002776);
                    (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                    // The call goes through the record's own table at offsets 48 and 52 and
                    // receives that 16-bit value in register 5.
                    RuntimeDispatcher.CallIndirect((*ctx).GetU32(2), ctx, ram);
                    (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetS32(2, -65536);
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535);
                    // -65536 | 65535 builds -1, and a -1 result leads to returning zero. Register
                    // 6 receives the zero-extended value, so -32767 becomes 0x8001.
                    proceed = !((*ctx).GetU64(5) == (*ctx).GetU64(2));
                    (*ctx).SetU64(6, (*ctx).GetU64(17) & 65535);
                }
                if (!proceed)
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
                else
                {
                    (*ctx).SetU64(31, 2002812);
                    (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    // The stack buffer is passed in register 4, the lookup result in register 5
                    // and the 16-bit value in register 6.
                    sub_0025C5B8(ctx, ram);
                    (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                    bool hasObject;
                    // A nonzero word in the slot that register 18 points to is used directly.
                    // Otherwise the code calls through the object from sub_0025CB68.
                    if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                        hasObject = true;
                    }
                    else
                    {
                        (*ctx).SetU64(31, 2002832);
                        sub_0025CB68(ctx, ram);
                        (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                        (*ctx).SetS32(5, 736821248);
                        (*ctx).SetU64(5, (*ctx).GetU64(5) | 9254);
                        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        (*ctx).SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32));
                        (*ctx).SetU64(7, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        (*ctx).SetS32(8, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36));
                        (*ctx).SetU64(31, 2002868);
                        (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                        // This call uses table offsets 32 and 36 and receives the constant in
                        // register 5, the stack buffer in register 6 and the slot address in
                        // register 7. The slot is read again afterwards.
                        RuntimeDispatcher.CallIndirect((*ctx).GetU32(8), ctx, ram);
                        (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                        // Register 2 is zeroed so that a still-empty slot returns zero.
                        hasObject = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        if (hasObject)
                        {
                            (*ctx).SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                        }
                    }
                    // The final call goes through the table of the object in the slot at offsets
                    // 40 and 44, with the stack buffer as its second argument. Its register 2
                    // result is returned.
                    if (hasObject)
                    {
                        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                        (*ctx).SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 40));
                        (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 44));
                        (*ctx).SetU64(31, 2002908);
                        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect((*ctx).GetU32(2), ctx, ram);
                    }
                }
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
            (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 80));
            // Registers 16 to 18 and 31 are restored and the 80-byte frame is released.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
    }
}
