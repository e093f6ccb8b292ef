/*
 * Two routines that take an object address in register 4 and, for three fixed-size groups of slots
 * (5, 3 and 3), call sub_002E8688 on the fields at offsets 0x94, 0x9C and 0xA4 of that object,
 * passing the slot index. When the word at offset 0 of the object is nonzero, each result can also
 * go to sub_0027A1D0 along with the words at offsets 0x1C and 0x7C. sub_002F19D0 first calls
 * sub_002FA2B8: a nonzero result is a record whose words give a separate value per slot, while a
 * zero result hands the work to sub_002F1C68, which uses one sub_00279D80 value for every slot.
 * Registers act by role: 29 is the stack pointer, 31 the return address, 4 to 8 carry arguments, 2
 * carries results and 0 reads as zero.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Builds a 0xA0-byte frame and saves registers 16 to 23 and 30 there, since they hold values
    /// that must outlive the calls it makes. It then takes one of two paths based on sub_002FA2B8,
    /// restores the saved registers and returns through RuntimeDispatcher.OnReturn.
    /// </summary>
    public static unsafe void sub_002F19D0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the method returns
        // before touching the stack, so no frame is built or torn down.
        if (RuntimeDispatcher.CheckEntry(0x002F19D0u, ctx, ram)) { return; }
        // Adding 0xFFFFFF60 in 32 bits wraps to a subtraction of 0xA0; for example, a stack
        // pointer of 0x01F00000 becomes 0x01EFFF60.
        ctx->SetS32(29, (int)((ctx->GetU32(29) + 0xFFFFFF60)));
        // Nine 16-byte slots from +0x10 to +0x90 hold full 128-bit register contents, and the tail
        // of the method restores them from the same offsets.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x90), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x80), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x70), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x60), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x50), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x40), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x30), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x20), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x10), ctx->GetVec(30));
        // The return address takes the 8 bytes at the bottom of the frame, below the vector slots.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x0), ctx->GetU64(31));
        // Before each call, register 31 is loaded with the address that follows the call, which is
        // the value this method itself passes to OnReturn when it finishes.
        ctx->SetU64(31, 0x002F1A04u);
        // The argument is copied into register 16 because register 4 is reused as an argument for
        // every later call.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        sub_002FA2B8(ctx, ram);
        // The result of sub_002FA2B8 becomes the record pointer in register 17, and the choice of
        // path depends on whether it is zero.
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        if ((ctx->GetU64(17) != ctx->GetU64(0)))
        {
            // The word at +0x2C is checked first, and the word at +0x28 is read only when +0x2C is
            // zero, so needsRefresh is true only when both words are zero.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x2C)));
            var branch_0 = (ctx->GetU64(6) != ctx->GetU64(0));
            ctx->SetS32(2, 0x004D0000);
            var needsRefresh = false;
            if (!branch_0)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0x28)));
                needsRefresh = (ctx->GetU64(6) == ctx->GetU64(0));
            }
            if (!needsRefresh)
            {
                // This is the first of two checks repeated throughout: a zero word at offset 0 of
                // the object skips the sub_0027A1D0 call entirely.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                var branch_1 = (ctx->GetU64(3) == ctx->GetU64(0));
                // Register 5 gets 0x004D0000 + 0x5218 = 0x004D5218 as an argument for the possible
                // call below.
                ctx->SetS32(5, (int)((ctx->GetS32(2) + 0x5218)));
                if (branch_1)
                {
                    // Register 19 starts at the record so that the first loop can walk its first
                    // five words.
                    ctx->SetU64(19, (ctx->GetU64(17) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x1C)));
                    var branch_2 = (ctx->GetU64(4) != ctx->GetU64(0));
                    ctx->SetU64(19, (ctx->GetU64(17) + ctx->GetU64(0)));
                    if (branch_2)
                    {
                        // In this path the call happens only when the word at +0x1C is nonzero.
                        // Register 6 still holds the nonzero word read from +0x2C or +0x28, and
                        // register 8 is zero.
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x7C)));
                        ctx->SetU64(31, 0x002F1A4Cu);
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_0027A1D0(ctx, ram);
                        ctx->SetU64(19, (ctx->GetU64(17) + ctx->GetU64(0)));
                    }
                }
            }
            else
            {
                // When both words are zero, the result of sub_00279D80 replaces them as the value
                // passed in register 6.
                ctx->SetU64(31, 0x002F1A5Cu);
                sub_00279D80(ctx, ram);
                ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // Register 2 was overwritten by the call, so the 0x004D0000 base is loaded again
                // before register 5 is rebuilt.
                ctx->SetS32(2, 0x004D0000);
                var branch_3 = (ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(5, (int)((ctx->GetS32(2) + 0x5218)));
                if (!branch_3)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x1C)));
                    var branch_4 = (ctx->GetU64(4) != ctx->GetU64(0));
                    ctx->SetU64(19, (ctx->GetU64(17) + ctx->GetU64(0)));
                    if (branch_4)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x7C)));
                        ctx->SetU64(31, 0x002F1A88u);
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_0027A1D0(ctx, ram);
                        ctx->SetU64(19, (ctx->GetU64(17) + ctx->GetU64(0)));
                    }
                }
                else
                {
                    ctx->SetU64(19, (ctx->GetU64(17) + ctx->GetU64(0)));
                }
            }
            // Registers 20, 22 and 30 hold the three object fields given to sub_002E8688.
            // Registers 21 and 23 keep record+0x14 and record+0x38 because register 17 is reused
            // for per-slot values inside the loops.
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(20, (int)((ctx->GetS32(16) + 0x94)));
            ctx->SetS32(21, (int)((ctx->GetS32(17) + 0x14)));
            ctx->SetS32(22, (int)((ctx->GetS32(16) + 0x9C)));
            ctx->SetS32(23, (int)((ctx->GetS32(17) + 0x38)));
            ctx->SetS32(30, (int)((ctx->GetS32(16) + 0xA4)));
            bool branch_5;
            do
            {
                // A fresh sub_00279D80 result is the default value for each slot.
                ctx->SetU64(31, 0x002F1AB0u);
                sub_00279D80(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                var branch_6 = (ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (!branch_6)
                {
                    // A nonzero word in the record slot is treated as an address, and the word it
                    // points to overrides the default value.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002F1ACCu);
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                // Arguments are the field at object+0x94 in register 4 and the slot index in
                // register 5.
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                var branch_7 = (ctx->GetU64(2) == ctx->GetU64(0));
                // Both branches increment the index, so the loop always runs a fixed number of
                // times whatever the object holds.
                if (branch_7)
                {
                    ctx->SetS32(18, (int)((ctx->GetS32(18) + 0x1)));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x1C)));
                    var branch_8 = (ctx->GetU64(4) != ctx->GetU64(0));
                    ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                    // Inside the loops the call happens only when the word at +0x1C is zero.
                    // Register 5 carries the sub_002E8688 result and register 6 carries the slot
                    // value.
                    if (!branch_8)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x7C)));
                        ctx->SetU64(31, 0x002F1AF4u);
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_0027A1D0(ctx, ram);
                    }
                    ctx->SetS32(18, (int)((ctx->GetS32(18) + 0x1)));
                }
                // The check runs after the increment, so indices 0 to 4 are visited. After the
                // fifth pass the index is 5, 0x5 > 5 is false, and the loop exits.
                ctx->SetU64(2, System.Convert.ToUInt64((0x5 > ctx->GetS32(18))));
                branch_5 = (ctx->GetU64(2) != ctx->GetU64(0));
                // Each step moves 4 bytes to the next word of the record.
                ctx->SetS32(19, (int)((ctx->GetS32(19) + 0x4)));
            } while (branch_5);
            // The second loop covers three slots starting at record+0x14 and uses the field at
            // object+0x9C.
            ctx->SetU64(19, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            bool branch_9;
            do
            {
                ctx->SetU64(31, 0x002F1B18u);
                sub_00279D80(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                var branch_10 = (ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (!branch_10)
                {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002F1B34u);
                ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                var branch_11 = (ctx->GetU64(2) == ctx->GetU64(0));
                if (branch_11)
                {
                    ctx->SetS32(18, (int)((ctx->GetS32(18) + 0x1)));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x1C)));
                    var branch_12 = (ctx->GetU64(4) != ctx->GetU64(0));
                    ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                    if (!branch_12)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x7C)));
                        ctx->SetU64(31, 0x002F1B5Cu);
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_0027A1D0(ctx, ram);
                    }
                    ctx->SetS32(18, (int)((ctx->GetS32(18) + 0x1)));
                }
                ctx->SetU64(2, System.Convert.ToUInt64((0x3 > ctx->GetS32(18))));
                branch_9 = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(19, (int)((ctx->GetS32(19) + 0x4)));
            } while (branch_9);
            // The third loop uses record+0x38, a word table at 0x004D0000 + 0x2B48 = 0x004D2B48,
            // and 0x12 (18) as the divisor.
            ctx->SetS32(2, 0x004D0000);
            ctx->SetU64(19, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(21, (int)((ctx->GetS32(2) + 0x2B48)));
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(20, 0x12);
            bool branch_13;
            do
            {
                ctx->SetU64(31, 0x002F1B88u);
                sub_00279D80(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                // A negative slot word keeps the sub_00279D80 value. Otherwise its remainder
                // modulo 18 selects a table entry.
                var branch_14 = (ctx->GetS64(3) < 0);
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (!branch_14)
                {
                    var _q = ctx->GetS32(3);
                    var _den = ctx->GetS32(20);
                    // These guards stop C# from throwing on a zero divisor or on int.MinValue /
                    // -1, and put fixed results in LO and HI instead.
                    if (_den == 0)
                    {
                        ctx->LO = (_q < 0) ? 1u : 0xFFFFFFFFFFFFFFFFu;
                        ctx->HI = (ulong)_q;
                    }
                    else if (_q == int.MinValue && _den == -1)
                    {
                        ctx->LO = 0xFFFFFFFF80000000u;
                        ctx->HI = 0u;
                    }
                    else
                    {
                        ctx->LO = (ulong)(_q / _den);
                        ctx->HI = (ulong)(_q % _den);
                    }
                    var branch_15 = (ctx->GetU64(20) == ctx->GetU64(0));
                    if (branch_15)
                    {
                        // When the divisor register is zero, a break with code 7 is raised through
                        // the dispatcher.
                        RuntimeDispatcher.Break(ctx, ram, 0x7u);
                    }
                    // The remainder is scaled into a byte offset. For example, a word of 40 gives
                    // 40 % 18 = 4, then 4 << 2 = 16, so the value is read from 0x004D2B58.
                    ctx->SetU64(2, ctx->HI);
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 0x2));
                    ctx->SetS32(2, (int)((ctx->GetS32(2) + ctx->GetS32(21))));
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002F1BBCu);
                ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                var branch_16 = (ctx->GetU64(2) == ctx->GetU64(0));
                if (branch_16)
                {
                    ctx->SetS32(18, (int)((ctx->GetS32(18) + 0x1)));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x1C)));
                    var branch_17 = (ctx->GetU64(4) != ctx->GetU64(0));
                    ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                    if (!branch_17)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x7C)));
                        ctx->SetU64(31, 0x002F1BE4u);
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_0027A1D0(ctx, ram);
                    }
                    ctx->SetS32(18, (int)((ctx->GetS32(18) + 0x1)));
                }
                ctx->SetU64(2, System.Convert.ToUInt64((0x3 > ctx->GetS32(18))));
                branch_13 = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(19, (int)((ctx->GetS32(19) + 0x4)));
            } while (branch_13);
            // Register 16 is restored inside each branch, after its last use as the object
            // pointer. The remaining registers are restored once below.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x90)));
        }
        else
        {
            // When sub_002FA2B8 returns zero, the object is handed to sub_002F1C68, which performs
            // all three slot loops by itself.
            ctx->SetU64(31, 0x002F1C04u);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_002F1C68(ctx, ram);
            ctx->SetS32(2, 0x004D0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            var branch_18 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, (int)((ctx->GetS32(2) + 0x5218)));
            if (!branch_18)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x1C)));
                var branch_19 = (ctx->GetU64(4) != ctx->GetU64(0));
                if (branch_19)
                {
                    // Register 6 gets a fixed constant: the upper half is loaded here and the low
                    // bits 0xFF74 are ORed in two lines below. It is passed when both the word at
                    // offset 0 and the word at +0x1C are nonzero.
                    ctx->SetS32(6, -1617756160);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x7C)));
                    ctx->SetU64(6, (ctx->GetU64(6) | 0xFF74));
                    ctx->SetU64(31, 0x002F1C34u);
                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x90)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x70)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x60)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x50)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x40)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x30)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x20)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x10)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x0)));
        // This pops the 0xA0 bytes taken at entry, and must come after every restore that reads
        // through register 29.
        ctx->SetS32(29, (int)((ctx->GetU32(29) + 0xA0)));
        // Control goes back through the dispatcher to the return address just reloaded from the
        // frame.
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Uses one sub_00279D80 result, held in register 18, as the value for every slot. It runs 5, 3
    /// and 3 slot indices against the fields at object+0x94, +0x9C and +0xA4, and passes each
    /// sub_002E8688 result to sub_0027A1D0 when the words at offset 0 and +0x1C are both nonzero.
    /// </summary>
    public static unsafe void sub_002F1C68(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F1C68u, ctx, ram)) { return; }
        // Adding 0xFFFFFFA0 wraps to a subtraction of 0x60, which gives room for five 16-byte
        // register saves and the 8-byte return address.
        ctx->SetS32(29, (int)((ctx->GetU32(29) + 0xFFFFFFA0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x50), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x40), ctx->GetVec(17));
        // The argument is copied into register 16 before the call overwrites register 4. The store
        // of register 18 that comes after it does not depend on the copy.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x30), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x20), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x10), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x0), ctx->GetU64(31));
        ctx->SetU64(31, 0x002F1C90u);
        // Register 17 is the slot index and starts at 0 for the first loop.
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00279D80(ctx, ram);
        // This one result is reused as register 6 in every call below, unlike the per-slot values
        // in sub_002F19D0.
        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
        // The first index goes in register 5 before the loop. Each pass then sets register 5 at
        // its end so the next call receives the updated index.
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        bool branch_0;
        do
        {
            ctx->SetU64(31, 0x002F1CA0u);
            ctx->SetS32(4, (int)((ctx->GetS32(16) + 0x94)));
            sub_002E8688(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            var branch_1 = (ctx->GetU64(3) == ctx->GetU64(0));
            // The index is incremented right after the call, so the exit test below sees the
            // post-increment count.
            ctx->SetS32(17, (int)((ctx->GetS32(17) + 0x1)));
            if (!branch_1)
            {
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x1C)));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                var branch_2 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                // Register 4 already holds the word at +0x1C, and the call is skipped when that
                // word is zero.
                if (!branch_2)
                {
                    ctx->SetU64(31, 0x002F1CCCu);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x7C)));
                    sub_0027A1D0(ctx, ram);
                }
            }
            // Passes use indices 0 to 4 and stop when the index reaches 5. The two later loops
            // stop at 3.
            ctx->SetU64(2, System.Convert.ToUInt64((0x5 > ctx->GetS32(17))));
            branch_0 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        } while (branch_0);
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        // The pointers to the second and third fields are computed once here, because register 4
        // is overwritten by each call.
        ctx->SetS32(19, (int)((ctx->GetS32(16) + 0x9C)));
        ctx->SetS32(20, (int)((ctx->GetS32(16) + 0xA4)));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        bool branch_3;
        do
        {
            ctx->SetU64(31, 0x002F1CF0u);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_002E8688(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            var branch_4 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(17, (int)((ctx->GetS32(17) + 0x1)));
            if (!branch_4)
            {
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x1C)));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                var branch_5 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (!branch_5)
                {
                    ctx->SetU64(31, 0x002F1D1Cu);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x7C)));
                    sub_0027A1D0(ctx, ram);
                }
            }
            ctx->SetU64(2, System.Convert.ToUInt64((0x3 > ctx->GetS32(17))));
            branch_3 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        } while (branch_3);
        // The index resets to 0 for the third group, which uses the field at object+0x A4 held in
        // register 20.
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        bool branch_6;
        do
        {
            ctx->SetU64(31, 0x002F1D38u);
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            sub_002E8688(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            var branch_7 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(17, (int)((ctx->GetS32(17) + 0x1)));
            if (!branch_7)
            {
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x1C)));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                var branch_8 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (!branch_8)
                {
                    ctx->SetU64(31, 0x002F1D64u);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x7C)));
                    sub_0027A1D0(ctx, ram);
                }
            }
            ctx->SetU64(2, System.Convert.ToUInt64((0x3 > ctx->GetS32(17))));
            branch_6 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        } while (branch_6);
        // The saved registers are reloaded from the same offsets they were stored at, and the
        // return address comes from the bottom of the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x50)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x40)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x30)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x20)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x10)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x0)));
        // This releases the 0x60-byte frame.
        ctx->SetS32(29, (int)((ctx->GetU32(29) + 0x60)));
        // Control returns through the dispatcher to the address reloaded into register 31.
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }
}
