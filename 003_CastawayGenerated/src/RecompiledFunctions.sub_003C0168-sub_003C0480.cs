/*
 * Eight routines work on the register file in a CpuContext and on a flat RAM buffer, reading
 * arguments from registers 4 to 9, returning a value in register 2 and reaching other routines by
 * direct calls or through CallIndirect. Each routine first asks RuntimeDispatcher.CheckEntry
 * whether to run; all but the tail-calling sub_003C0168 end by passing register 31 to OnReturn, so
 * register 31 is loaded with a continuation address before each nested call. Register 29 acts as a
 * stack pointer: routines lower it, spill the registers they reuse into those slots, and restore
 * them from the same slots before raising it again. sub_003C0170 fills a structure with words at
 * offsets 1384 to 1392 and a byte at 1336, and sub_003C0230 reads offsets 1388 and 1392 from its
 * own first argument. Several routines share a gate that calls sub_003C08B8 with the word at
 * 0x0050A754 and go on only when it returns zero.
 */
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /* sub_003C0168 @ 0x003C0168 */
    public static void sub_003C0168(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, nothing here runs, not even the stack change. Otherwise
        // register 29 rises by 16 and sub_003C0170 lowers it by 112, so that frame sits 96 below
        // the entry value. sub_003C0170 undoes only its own 112, so on this path register 29 ends
        // 16 above where it started.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x3C0168u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // tail -> sub_003C0170
        sub_003C0170(ctx, ram);
    }

    /* sub_003C0170 @ 0x003C0170 */
    public static void sub_003C0170(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // Works on a structure passed in register 4. sub_003C0A60 runs first. Then the incoming
        // registers 5, 8 and 9 are stored into the structure, sub_003C00A0 runs, a sequence byte
        // is stamped, and sub_003BFB18 and sub_003D8A10 follow. The structure pointer is returned
        // in register 2.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x3C0170u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // The frame is 112 bytes. Registers 16 to 21 go to offsets 96 down to 16 in 16-byte steps,
        // and register 31 goes to offset 0. The arguments are copied into 16 to 21, which routines
        // here save before changing, so they outlast the nested calls.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)96, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)80, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)64, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(8) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)48, (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(9) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)32, (*ctx).GetVec(20));
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)16, (*ctx).GetVec(21));
        (*ctx).SetU64(20, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        (*ctx).SetU64(21, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        // Register 31 is saved before it takes each call's continuation address; the copy restored
        // at the end is what OnReturn receives.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)0, (*ctx).GetU64(31));
        (*ctx).SetS32(7, unchecked((int)0x00000000u + (int)unchecked((int)0x0001)));
        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(9, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x003C01C4ul);
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // sub_003C0A60 gets the incoming structure in register 4 and 1 in register 7. Registers 5,
        // 6, 8 and 9 get register 0 plus itself, which is the same source the null tests below
        // compare against.
        sub_003C0A60(ctx, ram);
        // The incoming register 5, 8 and 9 values, held across the call in 19, 17 and 18, are
        // stored at offsets 1384, 1388 and 1392 of the structure.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(int)1384, (*ctx).GetU32(19));
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(int)1388, (*ctx).GetU32(17));
        (*ctx).SetU64(31, 0x003C01D8ul);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(int)1392, (*ctx).GetU32(18));
        // Register 4 was reloaded from 16 just above, because the previous call may change it.
        sub_003C00A0(ctx, ram);
        (*ctx).SetS32(7, 0x004A0000);
        (*ctx).SetU64(6, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        (*ctx).SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7) + unchecked((uint)(int)-1844)));
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(3) + 1);
        // The byte at 0x0049F8CC (0x004A0000 minus 1844) is a shared counter. Its old value, kept
        // in register 3, goes to offset 1336 of the structure, and the old value plus one is
        // written back truncated to a byte. A count of 7 stamps 7 and stores 8; a count of 255
        // stamps 255 and stores 0.
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(7) + unchecked((uint)(int)-1844), (byte)(*ctx).GetU32(2));
        (*ctx).SetU64(31, 0x003C01FCul);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + (uint)(int)1336, (byte)(*ctx).GetU32(3));
        // sub_003BFB18 gets the structure and the incoming registers 6 and 7, which were parked in
        // 20 and 21 until now.
        sub_003BFB18(ctx, ram);
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(int)1384));
        (*ctx).SetU64(31, 0x003C0208ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Offset 1384 is read back from memory instead of being taken from register 19. Any change
        // that sub_003C00A0 or sub_003BFB18 made to that word is therefore what sub_003D8A10
        // receives.
        sub_003D8A10(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)80));
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)96));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)64));
        (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)48));
        (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)32));
        (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)16));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        // Register 2 holds the structure pointer, and registers 16 to 21 and 31 are restored
        // before the 112 bytes are released.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
    /* sub_003C0230 @ 0x003C0230 */
    public static void sub_003C0230(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // Runs a chain of steps on registers 4, 5 and 6. Register 2 returns 0 when register 5 is
        // zero or when every step returns zero; otherwise it returns the first nonzero result a
        // step produced.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x3C0230u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // The frame is 64 bytes: registers 16, 17 and 18 sit at 48, 32 and 16, and register 31 at
        // 0. The arguments move to 18 (from register 4), 16 (from register 5) and 17 (from
        // register 6).
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)48, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)32, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)16, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)0, (*ctx).GetU64(31));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Register 2 is set to zero before the branch, so a zero register 5 skips all work and
        // returns 0.
        bool isNull = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!isNull)
        {
            (*ctx).SetS32(2, 0x00510000);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(int)-22700)));
            (*ctx).SetU64(31, 0x003C026Cul);
            (*ctx).SetS32(6, unchecked((int)0x00000000u + (int)unchecked((int)0x0008)));
            // This is the gate. sub_003C08B8 gets the word at 0x0050A754 (0x00510000 minus 22700),
            // the register 5 argument and the constant 8. A nonzero result is returned unchanged
            // and stops the chain.
            sub_003C08B8(ctx, ram);
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x003C0284ul);
                (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // sub_003D8718 receives the three original arguments. Like each later step, a
                // nonzero result ends the chain with that value.
                sub_003D8718(ctx, ram);
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(int)1388));
                    // A zero word at offset 1388 skips its sub_003BFBD0 call. Register 2 then
                    // still holds the zero from sub_003D8718, so the next test passes and the
                    // chain goes on.
                    bool firstEmpty = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    if (!firstEmpty)
                    {
                        (*ctx).SetU64(31, 0x003C02A0ul);
                        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        // The word from offset 1388 goes in register 4, with the original
                        // registers 5 and 6.
                        sub_003BFBD0(ctx, ram);
                    }
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)(int)1392));
                        // The word at offset 1392 is treated the same way: a zero skips the call
                        // and leaves register 2 at zero.
                        bool secondEmpty = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        if (!secondEmpty)
                        {
                            (*ctx).SetU64(31, 0x003C02BCul);
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            sub_003BFBD0(ctx, ram);
                        }
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        {
                            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x003C02D0ul);
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            // This last step runs only after every earlier one returned zero. Its
                            // own result is discarded and register 2 is forced to 0.
                            sub_003BDF20(ctx, ram);
                            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        }
                    }
                }
            }
        }
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)48));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)32));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)16));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // Registers 16 to 18 and 31 come back from the slots used at entry before the 64 bytes are
        // released.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
    /* sub_003C02F0 @ 0x003C02F0 */
    public static void sub_003C02F0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // Passes the register 5 argument to sub_003C09A8. On a nonzero result, it makes two calls
        // through entries of a table, whose address is the word at offset 28 of the returned
        // object, with sub_003DDC70 between them. On a zero result, it calls sub_003C00E0 with
        // both arguments and passes any nonzero result to sub_003D8790. A zero register 5 skips
        // all of this.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x3C02F0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // The frame is 80 bytes: register 16 at 64, 17 at 48, 18 at 32 and register 31 at 16. The
        // word at offset 0 is scratch for an address kept across calls.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)48, (*ctx).GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)32, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)64, (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Register 2 is not written on the zero path, so the caller gets whatever register 2 held
        // on entry.
        bool isNull = (*ctx).GetU64(17) == (*ctx).GetU64(0);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)16, (*ctx).GetU64(31));
        if (!isNull)
        {
            (*ctx).SetS32(2, 0x00510000);
            (*ctx).SetU64(31, 0x003C031Cul);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(int)-22700)));
            // sub_003C09A8 gets the word at 0x0050A754 and the register 5 argument. Its result,
            // kept in 16, picks the branch, and register 6 becomes that result plus 28.
            sub_003C09A8(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            bool notFound = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            (*ctx).SetS32(6, (*ctx).GetS32(16) + 28);
            if (!notFound)
            {
                (*ctx).SetS32(5, -65536);
                // The address object plus 28 is spilled to the scratch word because the calls that
                // follow may change register 6. It is reloaded before the second indirect call.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)0, (*ctx).GetU32(6));
                (*ctx).SetU64(5, (*ctx).GetU64(5) | 65535ul);
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(int)28));
                (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(int)16));
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(int)20));
                // For the first call, the signed halfword at table plus 16 is added to object plus
                // 28 to form register 4, and the word at table plus 20 is the target. A halfword
                // of -28 makes register 4 the object itself. Register 5 is -65536 ORed with 65535,
                // so its low 32 bits are all ones.
                uint target = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 0x003C0348ul);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x003C0354ul);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // sub_003DDC70 receives the object and the register 5 argument.
                sub_003DDC70(ctx, ram);
                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)0));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(int)24));
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(int)28));
                // The table address is read again through the spilled pointer instead of reusing
                // register 3, so a change made by the earlier calls takes effect. The halfword at
                // plus 24 and the target at plus 28 are used, and register 5 now holds object plus
                // 28, not -1.
                uint secondTarget = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 0x003C036Cul);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                // Whatever this call leaves in register 2 is what the routine returns on this
                // path.
                Castaway.Core.RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            }
            else
            {
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x003C0380ul);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // On a zero result from sub_003C09A8, sub_003C00E0 gets the original register 4
                // and register 5 arguments.
                sub_003C00E0(ctx, ram);
                bool noResult = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // A nonzero result goes to sub_003D8790 in register 4, with the register 5
                // argument. A zero result stays in register 2 and is returned.
                if (!noResult)
                {
                    (*ctx).SetU64(31, 0x003C0390ul);
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    sub_003D8790(ctx, ram);
                }
            }
        }
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)64));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)48));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)32));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)16));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // The return address is reloaded from offset 16, not 0, because offset 0 holds the scratch
        // word.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
    /* sub_003C03A8 @ 0x003C03A8 */
    public static void sub_003C03A8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // Does nothing beyond the entry check: register 2 and register 29 stay untouched, and
        // control goes straight to OnReturn with the caller's register 31.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x3C03A8u, ctx, ram)) return;
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
    /* sub_003C03B0 @ 0x003C03B0 */
    public static void sub_003C03B0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // Calls sub_003BD250 with the register 4 argument and keeps its result in 17. For a
        // nonzero argument, it then runs the sub_003C08B8 gate with the word at 0x0050A754, the
        // argument and 8. When the gate returns zero, it calls sub_003BFBD0 with that kept result,
        // the argument and 0. It returns 0 for a zero argument, otherwise the gate's nonzero value
        // or sub_003BFBD0's result.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x3C03B0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)32, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)16, (*ctx).GetVec(17));
        // Register 16 takes the argument before sub_003BD250 can change register 4.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)0, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x003C03C8ul);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        sub_003BD250(ctx, ram);
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // The zero test checks the saved argument after the call, so sub_003BD250 runs even when
        // the argument is zero.
        bool isNull = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!isNull)
        {
            (*ctx).SetS32(2, 0x00510000);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(int)-22700)));
            (*ctx).SetU64(31, 0x003C03E8ul);
            (*ctx).SetS32(6, unchecked((int)0x00000000u + (int)unchecked((int)0x0008)));
            sub_003C08B8(ctx, ram);
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x003C0400ul);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Register 6 is zero here, whereas sub_003C0230 passes its third argument in that
                // place.
                sub_003BFBD0(ctx, ram);
            }
        }
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)32));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)16));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
    /* sub_003C0418 @ 0x003C0418 */
    public static void sub_003C0418(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // Runs the same steps as sub_003C03B0 and differs only in the continuation addresses
        // written to register 31 (0x003C0430, 0x003C0450, 0x003C0468). A change to one routine
        // does not carry over to the other.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x3C0418u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)32, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)16, (*ctx).GetVec(17));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)0, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x003C0430ul);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        sub_003BD250(ctx, ram);
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        bool isNull = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!isNull)
        {
            (*ctx).SetS32(2, 0x00510000);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(int)-22700)));
            (*ctx).SetU64(31, 0x003C0450ul);
            (*ctx).SetS32(6, unchecked((int)0x00000000u + (int)unchecked((int)0x0008)));
            sub_003C08B8(ctx, ram);
            // A nonzero gate result is returned as is, and sub_003BFBD0 is skipped.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x003C0468ul);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_003BFBD0(ctx, ram);
            }
        }
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)32));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)16));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
    /* sub_003C0480 @ 0x003C0480 */
    public static void sub_003C0480(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // Has the same shape as sub_003C02F0, with one difference: sub_003BD250 is called first
        // with the register 4 argument, and its result in register 18 replaces the original
        // register 4 for sub_003C00E0. Register 17 holds the argument itself, and that is what
        // sub_003C09A8, sub_003DDC70, sub_003C00E0 and sub_003D8790 receive as their second
        // argument.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x3C0480u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)48, (*ctx).GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)32, (*ctx).GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)64, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)16, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x003C049Cul);
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        sub_003BD250(ctx, ram);
        // The zero test checks the argument, so sub_003BD250 runs even for zero. On that path,
        // register 2 still holds sub_003BD250's result when the routine returns.
        bool isNull = (*ctx).GetU64(17) == (*ctx).GetU64(0);
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        if (!isNull)
        {
            (*ctx).SetS32(2, 0x00510000);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x003C04B4ul);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)(int)-22700)));
            sub_003C09A8(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            bool notFound = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            (*ctx).SetS32(6, (*ctx).GetS32(16) + 28);
            if (!notFound)
            {
                (*ctx).SetS32(5, -65536);
                // The scratch word at offset 0 keeps object plus 28 across the first indirect call
                // and sub_003DDC70.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)0, (*ctx).GetU32(6));
                (*ctx).SetU64(5, (*ctx).GetU64(5) | 65535ul);
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(int)28));
                (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(int)16));
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(int)20));
                uint target = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 0x003C04E0ul);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                // The target comes from table plus 20. Register 4 is object plus 28 plus the
                // signed halfword at table plus 16, and register 5 has its low 32 bits all ones.
                Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x003C04ECul);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_003DDC70(ctx, ram);
                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(int)0));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(int)24));
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(int)28));
                uint secondTarget = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 0x003C0504ul);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                // The table is read again through the saved address, using the halfword at plus 24
                // and the target at plus 28, with register 5 holding that address. This call's
                // register 2 is returned.
                Castaway.Core.RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            }
            else
            {
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x003C0518ul);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // sub_003C00E0 receives the sub_003BD250 result and the argument.
                sub_003C00E0(ctx, ram);
                bool noResult = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                if (!noResult)
                {
                    (*ctx).SetU64(31, 0x003C0528ul);
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    sub_003D8790(ctx, ram);
                }
            }
        }
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)64));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)48));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(int)32));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(int)16));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // The return address comes from offset 16, where it was saved at entry, since offset 0 was
        // used as scratch.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
