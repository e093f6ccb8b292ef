/*
 * Saves its working registers in a 176-byte stack frame, then looks for a nonzero pointer at
 * offset 8 of the object passed in register 4, and for a nonzero field at offset 380 of that
 * pointer. If sub_001249A0 then returns zero, it sets flags, brackets its work between
 * sub_00454380 and sub_004544A0, and makes indirect calls through tables found in the objects. A
 * four-pass loop compares a float from each pass against a second float. For each pass where they
 * differ, it calls through another table. Every path ends at L1, which restores the frame and
 * returns through the dispatcher.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Entry: 13DFF0
        public static void sub_0013DFF0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the routine exits before any frame is built, so there
            // is nothing to undo.
            if (RuntimeDispatcher.CheckEntry(0x13DFF0, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -176);
            // Registers 16–23 and 30 are saved as 128-bit values, 31 as 64 bits and FPU register
            // 20 at offset 160. The restore block after L1 reads each from the same offset, so the
            // two sets of offsets must stay paired.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(19));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(30));
            (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(18));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(20));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(21));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(22));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(23));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 160, (*ctx).GetFpuBits(20));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8));
            // A zero word at offset 8 skips the whole block and goes straight to the restore.
            var b = (*ctx).GetU64(2) == (*ctx).GetU64(0); // ($v0 == $zero)
            (*ctx).SetU64(30, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            if (!b) // ($v0 != $zero)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 380));
                var c = (*ctx).GetU64(2) == (*ctx).GetU64(0); // ($v0 == $zero)
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144));
                // Register 16 is reloaded from offset 144 just before this jump because L1 sits
                // below the general reload of register 16. Every goto L1 has the same pairing.
                if (c) goto L1;
                (*ctx).SetS32(4, (*ctx).GetS32(19) + 4);
                (*ctx).SetU64(31, 1302600ul);
                (*ctx).SetS32(5, 2);
                // Arguments are the object plus 4 and the value 2, and register 31 carries the
                // return address. A nonzero result ends the routine.
                sub_001249A0(ctx, ram);
                var d = !((*ctx).GetU64(2) == (*ctx).GetU64(0)); // ($v0 != $zero)
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144));
                if (d) goto L1;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4));
                (*ctx).SetS32(4, 1);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 2ul);
                (*ctx).SetS32(22, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 380));
                // The word at offset 4 is written back with 2 ORed in.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 4, (*ctx).GetU32(2));
                // Register 22 holds the field at offset 380, which gets 1 at offset 324 and is the
                // argument to every later call in the sub_004543xx–004545xx range.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(22) + 324, (*ctx).GetU32(4));
                (*ctx).SetU64(31, 1302644ul);
                (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                // Every path after this call reaches sub_004544A0 with register 22 before
                // returning.
                sub_00454380(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 16));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 152));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 156));
                // The target is the word at offset 156 of the table at field 16. The argument is
                // the object plus the signed halfword at offset 152, so an adjustment of -8 passes
                // the object address minus 8.
                var e = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 1302664ul);
                (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(e, ctx, ram);
                // A nonzero result continues into the loop with register 16 set to the object's
                // first word.
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) // ($v0 != $zero)
                {
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
                }
                else
                {
                    (*ctx).SetU64(31, 1302680ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                    sub_004544A0(ctx, ram);
                    (*ctx).SetU64(31, 1302688ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                    sub_004543F0(ctx, ram);
                    (*ctx).SetU64(31, 1302696ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                    sub_00454558(ctx, ram);
                    // f is constant 1, so this branch always leaves through L1 after its three
                    // calls.
                    int f = 1;
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144));
                    if (f != 0) goto L1;
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
                // A zero field at offset 4 is filled by calling sub_003C03B0 with 820, passing its
                // result and 0 to sub_0012A6B8, and storing that return. Register 18 then holds
                // the field on both paths.
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) // ($v0 != $zero)
                {
                    (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
                }
                else
                {
                    (*ctx).SetU64(31, 1302724ul);
                    (*ctx).SetS32(4, 820);
                    sub_003C03B0(ctx, ram);
                    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 1302736ul);
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    sub_0012A6B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(2));
                    (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
                }
                (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 816));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20));
                // The result of this call through offset 20 of the table at field 816 is kept in
                // register 21. Register 23 records whether it is below 2, as a signed compare.
                var g = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 1302768ul);
                (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(g, ctx, ram);
                (*ctx).SetU64(21, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(23, (ulong)(((*ctx).GetS64(21) < 2L) ? 1 : 0));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 816));
                // Register 20 counts passes from 0, and the check at the bottom stops after index
                // 3, so the body runs four times.
                while (true)
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 200));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 204));
                    var h = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 1302804ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
                    // The index goes in register 5. The float the call leaves in F0 is copied to
                    // F20 before sub_001339D8 runs.
                    RuntimeDispatcher.CallIndirect(h, ctx, ram);
                    (*ctx).SetU64(31, 1302812ul);
                    (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(0));
                    sub_001339D8(ctx, ram);
                    // When register 21 is 0 or 1, F0 takes the float at offset 32 of the word at
                    // the address returned in register 2. Because i is constant 1, the zeroing of
                    // F0 is then skipped. Otherwise F0 becomes all-zero bits.
                    if (!((*ctx).GetU64(23) == (*ctx).GetU64(0)) && !((*ctx).GetS64(21) < 0L))
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                        int i = 1;
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 32));
                        if (i != 0) goto L0;
                    }
                    (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
                L0:;
                    (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[20], (*ctx).F[0]);
                    if ((*ctx).Cop1Condition)
                    {
                        (*ctx).SetS32(20, (*ctx).GetS32(20) + 1);
                    }
                    else
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 816));
                        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 16));
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 200));
                        (*ctx).SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 208));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 204));
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 208);
                        (*ctx).SetS32(17, (*ctx).GetS32(19) + (*ctx).GetS32(17));
                        // Register 16 points at offset 208 of the table at field 16, and register
                        // 17 is the object plus the signed halfword stored there. k comes from the
                        // next word, at table offset 212.
                        var j = (*ctx).GetU32(3);
                        (*ctx).SetU64(31, 1302904ul);
                        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect(j, ctx, ram);
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(0));
                        var k = (*ctx).GetU32(2);
                        (*ctx).SetU64(31, 1302928ul);
                        (*ctx).SetU64(6, (*ctx).GetU64(30) + (*ctx).GetU64(0));
                        // k receives the adjusted object, the index, the second argument, and in
                        // F12 the float just produced through offset 204.
                        RuntimeDispatcher.CallIndirect(k, ctx, ram);
                        (*ctx).SetS32(20, (*ctx).GetS32(20) + 1);
                    }
                    (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(20) < 4UL) ? 1 : 0));
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break; // ($v0 == $zero)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 816));
                }
                (*ctx).SetU64(31, 1302952ul);
                (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                // Closes the bracket opened by sub_00454380 on the path through the loop.
                sub_004544A0(ctx, ram);
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144));
            // Both the skipped and the completed paths converge here with register 16 already
            // restored.
            L1:;
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
            (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
            (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 160));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 176);
            // The dispatcher receives the restored register 31 as the return address, after the
            // 176-byte frame is released.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
