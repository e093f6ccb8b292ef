/*
 * Reads floats from 28-byte records in emulated RAM, and issues fixed batches of helper calls
 * chosen by a selector. All of it goes through a shared CpuContext whose numbered registers carry
 * arguments, results and return addresses. LoadTableFloat fetches one field of the record picked
 * by register 6, from a table reached through the pointer in register 8; when its gates fail it
 * writes register 0's bits instead. sub_00133F38 uses it to turn the float in F[12] into a ratio
 * against two fields of a record, bounds that ratio, and leaves the answer in F[0]. sub_001341D8
 * saves registers in a 48-byte stack frame, calls sub_00134700 or sub_00134400 several times with
 * arguments chosen by register 5, then restores the frame before returning.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Loads the 32-bit word at offset within record r6 into FPR fpr. The record sits at base +
        /// r6 * 28, where base is the word 24 bytes into the object whose address is the word at
        /// r8. Example: r6 = 2 with offset 20 reads base + 56 + 20 = base + 76. When enabled is
        /// true, register 2 is overwritten, and the read path also overwrites registers 3 and 4, LO
        /// and HI. Callers must not keep values there across a call.
        /// </summary>
        private static unsafe void LoadTableFloat(CpuContext* ctx, byte* ram, bool enabled, int fpr, uint offset)
        {
            if (enabled)
            {
                // Register 5 only gates the read: a negative value falls to the fallback, and the
                // address never uses it.
                bool rowNegative = (*ctx).GetS64(5) < 0;
                (*ctx).SetU64(2, (*ctx).GetS64(6) < 4 ? 1UL : 0UL);
                // Register 6 must be below 4 as a signed value; with the sign check below, this
                // limits the record index to 0..3.
                if (!rowNegative && (*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    bool columnNegative = (*ctx).GetS64(6) < 0;
                    (*ctx).SetS32(3, 28);
                    if (!columnNegative)
                    {
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8)));
                        {
                            // Signed 32x32 multiply of the index by the record size. LO and HI get
                            // the low and high halves, each sign-extended from 32 bits, and
                            // register 3 keeps the low half as the record's byte offset.
                            long p0 = (long)(*ctx).GetS32(6); long p1 = (long)(*ctx).GetS32(3); long m0 = p0 * p1; (*ctx).LO = (ulong)(int)m0; (*ctx).HI = (ulong)(int)(m0 >> 32); (*ctx).SetS32(3, (int)m0);
                        }
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 24u));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                        (*ctx).SetFpuBits(fpr, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + offset));
                        // Returning here skips the fallback write, which would otherwise replace
                        // the loaded value.
                        return;
                    }
                }
            }
            (*ctx).SetFpuBits(fpr, (*ctx).GetU32(0));
        }

        /// <summary>
        /// Computes (F[12] - a) / (b - a), where a is the field at 16 and b the field at 20 of the
        /// record chosen by register 6, with the table object's address taken from register 4. The
        /// ratio goes to F[0] when it is at least the value made from register 0's bits and at most
        /// a fixed bit pattern; otherwise F[0] gets the bound it failed. Example: input 5 with a =
        /// 2 and b = 10 gives 3 / 8 = 0.375. Registers 1 to 4, 7 and 8, LO, HI, F[1] to F[3] and
        /// F[12] may be overwritten.
        /// </summary>
        public static unsafe void sub_00133F38(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped.
            if (RuntimeDispatcher.CheckEntry(0x00133F38u, ctx, ram)) return;
            (*ctx).SetU64(8, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(2, (*ctx).GetS64(5) < 2 ? 1UL : 0UL);
            // Captured before LoadTableFloat overwrites register 2. Later calls test register 7
            // instead, which holds the same register 5 < 2 result and survives the loads.
            bool firstEnabled = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetFpuBits(3, (*ctx).GetFpuBits(12));
            LoadTableFloat(ctx, ram, firstEnabled, 2, 16u);
            (*ctx).SetU64(7, (*ctx).GetS64(5) < 2 ? 1UL : 0UL);
            LoadTableFloat(ctx, ram, (*ctx).GetU64(7) != (*ctx).GetU64(0), 0, 20u);
            // Same record and offset as the first load, so F[1] equals F[2], and the subtraction
            // below yields b - a.
            LoadTableFloat(ctx, ram, (*ctx).GetU64(7) != (*ctx).GetU64(0), 1, 16u);
            ((*ctx).F[1]) = Ps2Float.Sub(((*ctx).F[0]), ((*ctx).F[1]));
            ((*ctx).F[0]) = Ps2Float.Sub(((*ctx).F[3]), ((*ctx).F[2]));
            (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
            ((*ctx).F[0]) = Ps2Float.Div(((*ctx).F[0]), ((*ctx).F[1]));
            (*ctx).Cop1Condition = Ps2Float.CompareLe(((*ctx).F[12]), ((*ctx).F[0]));
            // Lower-bound test, inclusive: if the ratio is below the value from register 0's bits,
            // the shared tail returns that value.
            if ((*ctx).Cop1Condition)
            {
                // The loads are repeated because F[0] and F[1] now hold results rather than
                // fields; the ratio is rebuilt the same way.
                LoadTableFloat(ctx, ram, (*ctx).GetU64(7) != (*ctx).GetU64(0), 2, 16u);
                LoadTableFloat(ctx, ram, (*ctx).GetU64(7) != (*ctx).GetU64(0), 0, 20u);
                LoadTableFloat(ctx, ram, (*ctx).GetU64(7) != (*ctx).GetU64(0), 1, 16u);
                ((*ctx).F[1]) = Ps2Float.Sub(((*ctx).F[0]), ((*ctx).F[1]));
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
                ((*ctx).F[0]) = Ps2Float.Sub(((*ctx).F[3]), ((*ctx).F[2]));
                ((*ctx).F[0]) = Ps2Float.Div(((*ctx).F[0]), ((*ctx).F[1]));
                (*ctx).Cop1Condition = Ps2Float.CompareLe(((*ctx).F[0]), ((*ctx).F[12]));
                // Upper-bound test, inclusive, against the constant now in F[12]; failing it sends
                // that constant to F[0] through the shared tail.
                if ((*ctx).Cop1Condition)
                {
                    // Register roles are swapped here (a lands in F[0] and F[1], b in F[2]), but
                    // the quotient is the same ratio.
                    LoadTableFloat(ctx, ram, (*ctx).GetU64(7) != (*ctx).GetU64(0), 0, 16u);
                    LoadTableFloat(ctx, ram, (*ctx).GetU64(7) != (*ctx).GetU64(0), 2, 20u);
                    LoadTableFloat(ctx, ram, (*ctx).GetU64(7) != (*ctx).GetU64(0), 1, 16u);
                    ((*ctx).F[1]) = Ps2Float.Sub(((*ctx).F[2]), ((*ctx).F[1]));
                    ((*ctx).F[0]) = Ps2Float.Sub(((*ctx).F[3]), ((*ctx).F[0]));
                    ((*ctx).F[0]) = Ps2Float.Div(((*ctx).F[0]), ((*ctx).F[1]));
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                    return;
                }
            }
            (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(12));
            // Reached only when a bound test failed, with F[12] holding the bound that was
            // crossed.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Chooses a batch of helper calls by register 5, passing each one the object from register
        /// 4 and the float from F[12]. The values 1, 0, 2 and 3 make four, seven, seven and one
        /// calls; any other value, negatives included, makes none. Register 16 and F[20] carry the
        /// object and the float across the calls, and are restored, along with register 31, before
        /// returning.
        /// </summary>
        public static unsafe void sub_001341D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001341D8u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            (*ctx).SetS32(2, 1);
            // Register 16 and F[20] are saved before this method takes them over, so the caller
            // gets them back unchanged.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetFpuBits(20));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // Register 31 is saved because every call below overwrites it with a return address.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            // Compared against the 1 just placed in register 2.
            bool isOne = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(12));
            if (!isOne)
            {
                (*ctx).SetU64(2, (*ctx).GetS64(5) < 2 ? 1UL : 0UL);
                // Register 5 is below 2 and not 1 here: only 0 makes calls, and negative values go
                // straight to the restore.
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    bool isZero = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    // Before every call, register 4 is reloaded from register 16 and F[12] from
                    // F[20], so each callee gets the same object and float whatever the previous
                    // call left there.
                    if (isZero)
                    {
                        (*ctx).SetS32(5, 26);
                        (*ctx).SetS32(6, 1);
                        (*ctx).SetS32(7, 3);
                        (*ctx).SetU64(31, 1262292u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        // This batch keeps register 6 = 1 and register 7 = 3, and varies only
                        // register 5: 26, 30, 34, 36, 31, 28, 27. Register 31 gets a distinct
                        // return address before each call.
                        RecompiledFunctions.sub_00134700(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 30);
                        (*ctx).SetS32(6, 1);
                        (*ctx).SetS32(7, 3);
                        (*ctx).SetU64(31, 1262316u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        RecompiledFunctions.sub_00134700(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 34);
                        (*ctx).SetS32(6, 1);
                        (*ctx).SetS32(7, 3);
                        (*ctx).SetU64(31, 1262340u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        RecompiledFunctions.sub_00134700(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 36);
                        (*ctx).SetS32(6, 1);
                        (*ctx).SetS32(7, 3);
                        (*ctx).SetU64(31, 1262364u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        RecompiledFunctions.sub_00134700(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 31);
                        (*ctx).SetS32(6, 1);
                        (*ctx).SetS32(7, 3);
                        (*ctx).SetU64(31, 1262388u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        RecompiledFunctions.sub_00134700(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 28);
                        (*ctx).SetS32(6, 1);
                        (*ctx).SetS32(7, 3);
                        (*ctx).SetU64(31, 1262412u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        RecompiledFunctions.sub_00134700(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        (*ctx).SetS32(5, 27);
                        (*ctx).SetS32(6, 1);
                        (*ctx).SetU64(31, 1262436u);
                        (*ctx).SetS32(7, 3);
                        RecompiledFunctions.sub_00134700(ctx, ram);
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
                    }
                    else
                    {
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
                    }
                }
                else
                {
                    (*ctx).SetS32(2, 2);
                    // Tested before register 2 is reloaded with 3, which the next comparison
                    // needs.
                    bool isTwo = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                    (*ctx).SetS32(2, 3);
                    if (isTwo)
                    {
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 29);
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 1262144u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        // The sub_00134400 calls copy register 0 into register 6 and leave
                        // register 7 as it is. Only register 5 varies: 29, 28, 27, 33, 26, 30, 34.
                        RecompiledFunctions.sub_00134400(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 28);
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 1262164u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        RecompiledFunctions.sub_00134400(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 27);
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 1262184u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        RecompiledFunctions.sub_00134400(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 33);
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 1262204u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        RecompiledFunctions.sub_00134400(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 26);
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 1262224u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        RecompiledFunctions.sub_00134400(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 30);
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 1262244u);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        RecompiledFunctions.sub_00134400(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        (*ctx).SetS32(5, 34);
                        (*ctx).SetU64(31, 1262264u);
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        RecompiledFunctions.sub_00134400(ctx, ram);
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
                    }
                    else
                    {
                        // Register 5 values above 3 reach here false and make no call.
                        bool isThree = (*ctx).GetU64(5) == (*ctx).GetU64(2);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        if (isThree)
                        {
                            (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                            (*ctx).SetS32(5, 31);
                            (*ctx).SetS32(6, 3);
                            (*ctx).SetU64(31, 1262568u);
                            (*ctx).SetS32(7, 4);
                            // The one call for register 5 = 3 passes register 5 = 31, register 6 =
                            // 3 and register 7 = 4.
                            RecompiledFunctions.sub_00134700(ctx, ram);
                        }
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
                    }
                }
            }
            else
            {
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, 39);
                (*ctx).SetS32(6, 2);
                (*ctx).SetS32(7, 2);
                (*ctx).SetU64(31, 1262468u);
                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                // For register 5 = 1, register 6 stays 2, and four calls pair register 5 values 39
                // and 35 with register 7 = 2, then 39 and 35 again with register 7 = 1.
                RecompiledFunctions.sub_00134700(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, 35);
                (*ctx).SetS32(6, 2);
                (*ctx).SetS32(7, 2);
                (*ctx).SetU64(31, 1262492u);
                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                RecompiledFunctions.sub_00134700(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, 39);
                (*ctx).SetS32(6, 2);
                (*ctx).SetS32(7, 1);
                (*ctx).SetU64(31, 1262516u);
                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                RecompiledFunctions.sub_00134700(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                (*ctx).SetS32(5, 35);
                (*ctx).SetS32(6, 2);
                (*ctx).SetU64(31, 1262540u);
                (*ctx).SetS32(7, 1);
                RecompiledFunctions.sub_00134700(ctx, ram);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            }
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            // Every branch has already restored register 16. The tail restores register 31 and
            // F[20] and pops the 48-byte frame, so control leaves through the saved register 31.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
