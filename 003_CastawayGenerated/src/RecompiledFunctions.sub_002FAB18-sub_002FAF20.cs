/*
 * Implements routines that work on register state held in CpuContext and on emulated memory in
 * ram, using MIPS register roles: arguments arrive in registers 4 to 7, results leave in register
 * 2, register 29 is the stack pointer, and register 31 is the return address that
 * RuntimeDispatcher.OnReturn receives when a body finishes. Several methods work on 27 slots. Each
 * slot has a pointer in a list at offset 140 of the object passed in register 4 and a 16-byte
 * record of integer bounds in a fixed table. sub_002FACE8 finds the first slot whose bounds
 * contain a point, sub_002FADF8 reports whether any slot in a group is occupied, sub_002FAEA0 maps
 * a slot to its group, and sub_002FAEC8 gives the centre of a slot's bounds. The other methods
 * convert two integers to floats and store them into an object, compute two floats and zero each
 * one that does not exceed a threshold, and fetch a word through two lookups.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002FAB18(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry answers true, the method returns at once and leaves registers, stack and
        // memory untouched. Every method here begins with this check.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3123992, ctx, ram)) return;
        // Reserves 96 bytes of stack and saves registers 16 to 19 as full 128-bit values, with the
        // return address at +16, because the body overwrites them and makes calls.
        ctx->SetS32(29, ctx->GetS32(29) + -96);        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(16));
        // Register 19 keeps the first argument, an object pointer, across both calls. Register 16
        // points 360 bytes into that object and is the argument given to both callees.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(19) + 360);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(18));
        // The second and third arguments are moved to registers 17 and 18 so they survive the two
        // calls.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
        // Each call is preceded by loading register 31 with the address to resume at, which is the
        // value the methods shown here pass to OnReturn when they finish.
        ctx->SetU64(31, (ulong)3124040L);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00176F50(ctx, ram);
        ctx->SetU64(31, (ulong)3124048L);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00176F98(ctx, ram);
        // Register 17 becomes a float in F[1]. If it is non-negative as a signed 64-bit value, its
        // low 32 bits go straight through a signed int-to-float conversion; otherwise the unsigned
        // path below is taken.
        bool fpcond = ctx->GetS64(17) < 0;
        ctx->SetS32(3, (int)(ctx->GetU32(17) >> 1));
        if (!fpcond)
        {
            ctx->SetFpuBits(1, ctx->GetU32(17));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        }
        else
        {
            // Unsigned path: halve with a logical shift, OR the dropped low bit back in so it can
            // still affect rounding, convert, then double by adding the value to itself. A low
            // word of 4294967294 gives 2147483647, which converts to about 2147483648.0 and
            // doubles to about 4294967296.0.
            ctx->SetU64(2, ctx->GetU64(17) & 1);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
        }
        // The same conversion is applied to register 18, with the result in F[0].
        bool fpcond_1 = ctx->GetS64(18) < 0;
        ctx->SetS32(3, (int)(ctx->GetU32(18) >> 1));
        if (!fpcond_1)
        {
            ctx->SetFpuBits(0, ctx->GetU32(18));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(18) & 1);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
        }
        // The two float bit patterns are placed side by side at stack offsets 0 and 4 so they can
        // be moved as one 8-byte unit.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetFpuBits(0));
        // Restoring register 16 this early does no harm, because the copy below uses only
        // registers 2 and 19.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        // The left and right doubleword load and store pairs move 8 bytes whatever the alignment.
        // They copy the stack pair to offsets 412 to 419 of the first-argument object, so the
        // converted second argument lands at 412 and the third at 416.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + (uint)419);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + (uint)412);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        // Reloads the return address and releases the 96-byte frame before handing control back.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetS32(29, ctx->GetS32(29) + (int)96);        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002FABF0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3124208, ctx, ram)) return;
        // Saves registers 16 and 17, the return address and FPU registers 20 and 21. Registers 20
        // and 21 carry the two floats this method keeps across its calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(17));
        // Register 16 first serves as a fixed base address. The word at base+1664 is the first
        // argument to both sub_004111B8 and sub_00411190, and the second call also receives the
        // first call's result.
        ctx->SetS32(16, 4849664);
        // Register 17 keeps the first argument, the object whose fields at 424, 428 and 432 are
        // used below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)1664));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)56, ctx->GetFpuBits(21));
        ctx->SetU64(31, (ulong)3124248L);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetFpuBits(20));
        sub_004111B8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)1664));
        ctx->SetU64(31, (ulong)3124260L);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00411190(ctx, ram);
        // The result of sub_00411190 replaces the base in register 16. When that result is zero,
        // the method returns 0 and writes nothing to the object.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool gen_0014msb = !(ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!gen_0014msb)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Calls sub_00462EE8 with the lookup result, 0 and 983040 before the two sub_004629A8
            // queries.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)3124292L);
            ctx->SetS32(6, 983040);
            sub_00462EE8(ctx, ram);
            // Register 7 becomes -1. SetS32 sign-extends -65536 so every bit above the low 16 is
            // set, and the OR with 65535 fills the low 16 bits.
            ctx->SetS32(7, -65536);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)3124316L);
            ctx->SetU64(7, ctx->GetU64(7) | (ulong)65535L);
            // sub_004629A8 is called with third argument 0 and then with 1. Its F[0] results are
            // kept in FPU registers 21 and 20 respectively.
            sub_004629A8(ctx, ram);
            ctx->SetS32(7, -65536);
            ctx->SetFpuBits(21, ctx->GetFpuBits(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, (ulong)3124344L);
            ctx->SetU64(7, ctx->GetU64(7) | (ulong)65535L);
            sub_004629A8(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetU64(31, (ulong)3124356L);
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            // Each kept value goes to sub_0035D6E8 in FPU register 12, and the result is compared
            // with the float at object+432. If the result is less than or equal to that threshold,
            // the kept value becomes 0.0, the bits of register 0. For example, a threshold of 0.5
            // and a result of 0.3 zero the value.
            sub_0035D6E8(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)432));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(21, ctx->GetU32(0));
            }
            ctx->SetU64(31, (ulong)3124388L);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_0035D6E8(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)432));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            // Both branches store register 20 at +428; only the else branch zeroes it first.
            if (!ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)428, ctx->GetFpuBits(20));
            }
            else
            {
                ctx->SetFpuBits(20, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)428, ctx->GetFpuBits(20));
            }
            // The success path returns 1 and stores the possibly zeroed first value at +424.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)424, ctx->GetFpuBits(21));
        }
        // The saved registers, including FPU registers 20 and 21, are restored on both the zero
        // and success paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)56));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetS32(29, ctx->GetS32(29) + (int)64);        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002FACE8(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3124456, ctx, ram)) return;
        // Register 14 anchors a fixed table of 16-byte records. Registers 13, 16, 14 and 25 reach
        // the record's four ints at offsets -8, -4, 0 and +4 from the anchor. Register 13 advances
        // by 16 per slot, while the others are indexed by slot*16 held in register 7.
        ctx->SetS32(29, ctx->GetS32(29) + -16);        ctx->SetS32(2, 4849664);
        ctx->SetS32(14, ctx->GetS32(2) + -23256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(16));
        // The first argument, an object, and the second, a pointer to two floats x then y, are
        // copied to registers 11 and 12 because registers 4 and 5 are reused as scratch.
        ctx->SetU64(11, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(12, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(14) + -4);
        ctx->SetS32(25, ctx->GetS32(14) + 4);
        // Register 10 holds the result and stays -1 until a slot matches. Register 15 holds -1 for
        // the loop test, and register 24 holds the excluded type value 6.
        ctx->SetS32(10, -1);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(24, 6);
        ctx->SetS32(15, -1);
        // Register 9 walks the pointer list at offset 140 of the object, one 4-byte entry per
        // slot.
        ctx->SetS32(9, ctx->GetS32(11) + 140);
        ctx->SetS32(13, ctx->GetS32(14) + -8);
        while (true)
        {
            // A slot whose pointee starts with a zero word is skipped, but the slot index still
            // advances.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(8, ctx->GetS32(8) + 1);
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)20));
                // Slots whose pointee holds 6 in the word at +20 are also skipped.
                bool gen_0011_eq = ctx->GetU64(2) == ctx->GetU64(24);
                ctx->SetS32(7, (int)((int)ctx->GetU32(8) << 4));
                if (!gen_0011_eq)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + (uint)4));
                    // Both floats are converted to integers, and then the object's ints at +300
                    // and +304 are subtracted from x and y respectively.
                    ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(6, (int)ctx->GetFpuBits(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + (uint)300));
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(5, (int)ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + (uint)304));
                    ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(4));
                    ctx->SetS32(2, ctx->GetS32(2) + 10);
                    // The point must lie inside the record's bounds pulled in by 10 on every side,
                    // using signed compares: x at least first+10 and at most third-10, y at least
                    // second+10 and at most fourth-10. Bounds of 100, 50, 200 and 150 accept x
                    // from 110 to 190 and y from 60 to 140.
                    ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? (ulong)1 : 0);
                    bool gen_0012_eq = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(3));
                    if (gen_0012_eq)
                    {
                        ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(14));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(2, ctx->GetS32(2) + -10);
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(6) ? (ulong)1 : 0);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(16));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(2, ctx->GetS32(2) + 10);
                            ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? (ulong)1 : 0);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(25));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(2, ctx->GetS32(2) + -10);
                                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(5) ? (ulong)1 : 0);
                                if (ctx->GetU64(2) == (ulong)0)
                                {
                                    // A full match records the slot index, and that also ends the
                                    // loop.
                                    ctx->SetU64(10, ctx->GetU64(8));
                                }
                            }
                        }
                    }
                }
                ctx->SetS32(8, ctx->GetS32(8) + 1);
            }
            ctx->SetS32(9, ctx->GetS32(9) + 4);
            // The loop runs while the index is below 27 and no slot has matched, so register 2
            // returns the first matching index, or -1 if none matches.
            ctx->SetU64(2, ctx->GetS64(8) < (long)27 ? (ulong)1 : 0);
            bool gen_0016_eq = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 13 moves to the next record in step with the index, whether the slot was
            // skipped or tested.
            ctx->SetS32(13, ctx->GetS32(13) + 16);
            if (!gen_0016_eq || !(ctx->GetU64(10) == ctx->GetU64(15)))
            {
                break;
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(10) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + (int)16);        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002FADF0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3124720, ctx, ram)) return;
        // Returns 1 when the second argument is a slot index below 27 and 0 otherwise. The
        // unsigned compare also makes negative values fail.
        ctx->SetU64(2, ctx->GetU64(5) < (ulong)27 ? (ulong)1 : 0);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002FADF8(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3124728, ctx, ram)) return;
        // Picks an inclusive slot range from the group number in the second argument: 0 gives 0 to
        // 5, 1 gives 6 to 15, and 2 gives 16 to 26. Any other value returns 0 at once. Register 3
        // holds the first slot and register 8 the last.
        ctx->SetS32(2, 1);
        bool gen_0011_eq = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (gen_0011_eq)
        {
            ctx->SetS32(3, 6);
            ctx->SetS32(8, 15);
        }
        else
        {
            ctx->SetU64(2, ctx->GetS64(5) < (long)2 ? (ulong)1 : 0);
            bool gen_0012_eq = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!gen_0012_eq)
            {
                bool gen_0013_eq = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!gen_0013_eq)
                {
                    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(8, 5);
            }
            else
            {
                bool gen_0017_eq = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!gen_0017_eq)
                {
                    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(3, 16);
                ctx->SetS32(8, 26);
            }
        }
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        // Each chosen range has first <= last, so this skip never fires for those groups and the
        // loop checks at least one slot.
        ctx->SetU64(2, ctx->GetS64(8) < ctx->GetS64(5) ? (ulong)1 : 0);
        bool gen_0018_eq = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!gen_0018_eq)
        {
            // Register 6 walks the pointer list at offset 140 of the first-argument object,
            // starting at the range's first slot. Register 4 holds the current entry.
            ctx->SetS32(2, (int)((int)ctx->GetU32(5) << 2));
            ctx->SetS32(9, 1);
            ctx->SetS32(2, ctx->GetS32(2) + 140);
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            while (true)
            {
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetS32(6, ctx->GetS32(6) + 4);
                ctx->SetU64(3, ctx->GetS64(8) < ctx->GetS64(5) ? (ulong)1 : 0);
                // A slot counts as occupied when the word its pointer refers to is non-zero, the
                // same test sub_002FACE8 uses to skip slots.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                bool gen_0020_eq = !(ctx->GetU64(3) == ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(7, ctx->GetU64(9));
                }
                // Stops after the range's last slot or at the first occupied one. For group 0,
                // entries 0 to 5 are checked and the loop exits when the counter reaches 6.
                if (gen_0020_eq || !(ctx->GetU64(7) == ctx->GetU64(0)))
                {
                    break;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            }
        }
        // Returns 1 if any slot in the range is occupied, otherwise 0.
        ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002FAEA0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3124896, ctx, ram)) return;
        // Maps a slot index to its group, the inverse of the ranges in sub_002FADF8: below 6 gives
        // 0, 6 to 15 gives 1, and 16 and above gives 2. Signed compares send negative values to
        // group 0.
        ctx->SetU64(2, ctx->GetS64(5) < (long)6 ? (ulong)1 : 0);
        bool gen_0011_eq = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetS64(5) < (long)16 ? (ulong)1 : 0);
        if (!gen_0011_eq)
        {
            ctx->SetS32(3, 1);
            ctx->SetS32(2, 2);
            if (ctx->GetU64(4) != (ulong)0)
            {
                ctx->SetU64(2, ctx->GetU64(3));
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002FAEC8(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3124936, ctx, ram)) return;
        // This table base sits 8 bytes below the anchor sub_002FACE8 uses, so that method's
        // offsets -8, -4, 0 and +4 become 0, 4, 8 and 12 here.
        ctx->SetS32(4, 4849664);
        // The second argument is a slot index, scaled by the 16-byte record size.
        ctx->SetS32(5, (int)((int)ctx->GetU32(5) << 4));
        ctx->SetS32(4, ctx->GetS32(4) + -23264);
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
        ctx->SetS32(9, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + (uint)8));
        ctx->SetU64(10, ctx->GetU64(9) + ctx->GetU64(0));
        // Averages the words at +0 and +8 and stores the result through the third argument. Adding
        // the sign bit before the arithmetic shift rounds toward zero, so 100 and 201 give 150,
        // while -3 and 0 give -1 rather than -2.
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(8));
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 31));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(3, ctx->GetS32(3) >> 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
        // The words at +4 and +12 are averaged the same way and stored through the fourth
        // argument.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + (uint)12));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(4, (int)(ctx->GetU32(2) >> 31));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002FAF20(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3125024, ctx, ram)) return;
        // Only the return address needs saving, since it is the one register this method must keep
        // across its two calls.
        ctx->SetS32(29, ctx->GetS32(29) + -16);        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)3125040L);
        // sub_00347640 receives the second argument plus one. Its result becomes the second
        // argument to sub_0034A4B8, whose first argument is the fixed address 5308416+19760.
        ctx->SetS32(4, ctx->GetS32(5) + 1);
        sub_00347640(ctx, ram);
        ctx->SetS32(4, 5308416);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)3125056L);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        sub_0034A4B8(ctx, ram);
        // A zero result from sub_0034A4B8 makes the method return 0; otherwise it returns the word
        // that result points to.
        bool gen_0011_eq = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!gen_0011_eq)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + (int)16);        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
