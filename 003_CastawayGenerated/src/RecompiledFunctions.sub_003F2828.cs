/*
 * Looks up a 208-byte record for the object addressed by register 4, choosing it by the flag value
 * in register 5, and then updates that record from float registers 12, 13 and 14. A flag sharing a
 * bit with 0x200FF uses the index word at offset 8, and the record's mask word at offset 56 must
 * also match the flag. Otherwise a single bit from 256 through 65536 adds 0 to 8 to the base index
 * at offset 64. An index of -1 or an unmatched flag yields no record and a plain return. Register
 * 31 is kept in a 16-byte stack frame around an optional call to sub_003F4828.
 */
#pragma warning disable CS0164, CS8600, CS8602

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_003F2828(Core.CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true, the method returns at once, before the stack frame
            // is made or any register changes.
            if (Core.RuntimeDispatcher.CheckEntry(0x003F2828u, ctx, ram)) return;
            bool branch;
            (*ctx).SetS32(2, 131072);
            (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -16));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 0xFFul);
            (*ctx).SetU64(2, (*ctx).GetU64(5) & (*ctx).GetU64(2));
            // The test uses register 5 masked with 0x200FF (131072 or'ed with 255); a nonzero
            // result takes the direct index path below.
            branch = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // Register 31 is saved in the new frame and reloaded before every exit, since the call
            // near the end overwrites it.
            Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            if (!branch)
            {
                (*ctx).SetS32(6, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
                (*ctx).SetS32(2, -1);
                // An index of -1 at offset 8 means no record: register 2 is then zeroed, so the
                // mask test at L0 fails and register 5 ends as zero.
                branch = (*ctx).GetU64(6) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, 208);
                if (!branch)
                {
                    (*ctx).SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u));
                    // The index times 208 locates the record in the array whose base is at offset
                    // 76; LO and HI also receive the low and high 32 bits of the product.
                    long prod_3 = (long)(*ctx).GetS32(6) * (long)(*ctx).GetS32(2);
                    (*ctx).LO = (ulong)(int)prod_3;
                    (*ctx).HI = (ulong)(int)(prod_3 >> 32);
                    (*ctx).SetS32(2, (int)prod_3);
                    (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + (*ctx).GetS32(3)));
                    (*ctx).SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 56u));
                    goto L0;
                }
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
// Register 5 must share a bit with the record's word at offset 56, or no record is chosen.
L0:
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(5));
                branch = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 208);
                if (branch) goto L12;
                (*ctx).SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u));
                // L11 reuses the index still in register 6 and the 208 in register 2 to form the
                // record address.
                goto L11;
            }
            (*ctx).SetS32(2, 4096);
            // The value 4096 goes straight to base plus 4; the signed less-than result steers the
            // rest of the compare tree.
            branch = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 4097L ? 1 : 0));
            if (!branch)
            {
                // Values below 4096 are split at 512 and values above it at 16384, so each branch
                // tests at most two exact powers of two.
                branch = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 512);
                if (!branch)
                {
                    branch = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 513L ? 1 : 0));
                    if (branch) goto L2;
                    branch = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, 256);
                    if (!branch)
                    {
                        branch = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                        (*ctx).SetS32(6, -1);
                        // Register 6 is set to -1 before the jump, so a value matching none of the
                        // listed bits reaches L10 as no record.
                        if (branch) goto L1;
                        (*ctx).SetS32(2, -1);
                        goto L10;
                    }
                    (*ctx).SetS32(2, 1024);
                    branch = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetS32(2, 2048);
                    if (branch) goto L3;
                    branch = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetS32(6, -1);
                    if (branch) goto L4;
                    (*ctx).SetS32(2, -1);
                    goto L10;
                }
                (*ctx).SetS32(2, 16384);
                branch = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < 16385L ? 1 : 0));
                if (branch) goto L6;
                branch = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 8192);
                if (!branch)
                {
                    branch = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetS32(6, -1);
                    if (branch) goto L5;
                    (*ctx).SetS32(2, -1);
                    goto L10;
                }
                (*ctx).SetU64(2, (*ctx).GetU64(0) | 0x8000ul);
                branch = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, 65536);
                if (branch) goto L7;
                branch = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                (*ctx).SetS32(6, -1);
                if (branch) goto L8;
                (*ctx).SetS32(2, -1);
                goto L10;
// Each label adds the bit's position minus 8 to the base index at offset 64: 256 adds 0, 1024 adds
// 2, 65536 adds 8.
L1:
                (*ctx).SetS32(6, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u));
                goto L9;
L2:
                (*ctx).SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u));
                (*ctx).SetS32(6, (int)((*ctx).GetS32(2) + 1));
                goto L9;
L3:
                (*ctx).SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u));
                (*ctx).SetS32(6, (int)((*ctx).GetS32(2) + 2));
                goto L9;
L4:
                (*ctx).SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u));
                (*ctx).SetS32(6, (int)((*ctx).GetS32(2) + 3));
                goto L9;
            }
            (*ctx).SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u));
            (*ctx).SetS32(6, (int)((*ctx).GetS32(2) + 4));
            goto L9;
L5:
            (*ctx).SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u));
            (*ctx).SetS32(6, (int)((*ctx).GetS32(2) + 5));
            goto L9;
L6:
            (*ctx).SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u));
            (*ctx).SetS32(6, (int)((*ctx).GetS32(2) + 6));
            goto L9;
L7:
            (*ctx).SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u));
            (*ctx).SetS32(6, (int)((*ctx).GetS32(2) + 7));
            goto L9;
L8:
            (*ctx).SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 64u));
            (*ctx).SetS32(6, (int)((*ctx).GetS32(2) + 8));
// Register 2 is set back to -1 so L10 can compare the computed index against it.
L9:
            (*ctx).SetS32(2, -1);
L10:
            branch = (*ctx).GetU64(6) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 208);
            // A computed index equal to -1 also yields no record.
            if (branch) goto L12;
            (*ctx).SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u));
// For index 3 and array base B, register 5 becomes B + 624.
L11:
            long prod_0 = (long)(*ctx).GetS32(6) * (long)(*ctx).GetS32(2);
            (*ctx).LO = (ulong)(int)prod_0;
            (*ctx).HI = (ulong)(int)(prod_0 >> 32);
            (*ctx).SetS32(2, (int)prod_0);
            (*ctx).SetS32(5, (int)((*ctx).GetS32(3) + (*ctx).GetS32(2)));
            goto L13;
L12:
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
// A zero register 5 skips all record updates and only restores register 31 before returning.
L13:
            branch = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 1);
            if (!branch)
            {
                (*ctx).SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 196u));
                // Updates happen only when the word at offset 196 equals 1; the return address is
                // reloaded first because this exit and the next one jump past the later reload.
                branch = (*ctx).GetU64(3) != (*ctx).GetU64(2);
                (*ctx).SetU64(31, Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
                if (branch) goto L14;
                (*ctx).SetFpuBits(0, Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 116u));
                (*ctx).Cop1Condition = Core.Ps2Float.CompareEq((*ctx).F[12], (*ctx).F[0]);
                branch = (*ctx).Cop1Condition;
                (*ctx).SetS32(2, 2);
                if (branch) goto L14;
                (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
                Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(5) + 188u, (byte)(*ctx).GetU32(2));
                (*ctx).Cop1Condition = Core.Ps2Float.CompareEq((*ctx).F[12], (*ctx).F[0]);
                Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 104u, (*ctx).GetFpuBits(14));
                Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 120u, (*ctx).GetFpuBits(13));
                // Storing register 12 at offset 116 makes a repeated call with the same value stop
                // at the equality test above.
                Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 116u, (*ctx).GetFpuBits(12));
                branch = (*ctx).Cop1Condition;
                Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 100u, (*ctx).GetFpuBits(13));
                // A new value of 0.0 is stored but does not lead to the call.
                if (branch) goto L14;
                (*ctx).SetU64(31, 0x003F29E0ul);
                (*ctx).SetS32(6, 1);
                // The call gets the same register 4, the record in register 5 and 1 in register 6;
                // afterwards register 31 is reloaded from the frame.
                sub_003F4828(ctx, ram);
            }
            (*ctx).SetU64(31, Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
L14:
            (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 16));
            // The frame is released before control passes to the dispatcher with the restored
            // return address.
            Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
