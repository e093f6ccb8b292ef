/*
 * Moves records between a 256-bucket chained table and the object in register 5, choosing the
 * direction by the word at offset 12 of that object. When the word is nonzero, it walks every
 * bucket of the table reached through the first word of register 4's object, following each chain
 * through offset 212. For each entry whose 16-bit value at offset 156 is nonzero, it fills locals
 * at sp+64..80 from helper calls, passes them to transfer helpers, and ends with a zero word. When
 * the word is zero, it transfers into the same locals until a zero key arrives, passes each key to
 * sub_00254590, and either updates the entry it returns or may append a value to an array in the
 * owner. The third argument sets how many optional fields that branch transfers, and saved
 * registers sit in a 224-byte frame restored before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled MIPS → C# functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4, 5 and 6 under the MIPS convention, and helper results come
    /// back in register 2. Register 31 is loaded with the address after each call site before the
    /// direct call is made.
    /// </summary>
    public static void sub_0021AF28(CpuContext* ctx, byte* ram)
    {
        // 2207528 is 0x21AF28, the address in the method name; when the dispatcher reports the
        // entry as handled, no frame is built and nothing below runs.
        if (RuntimeDispatcher.CheckEntry(2207528u, ctx, ram)) return;
        // Opens a 224-byte frame: offsets 96..223 hold saved registers, and the low part holds
        // iterator copies and the locals passed by address to helpers.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
        // Registers 18, 19 and 20 keep the second, first and third arguments across helper calls;
        // the nonzero branch later replaces registers 19 and 20.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        // The word at offset 12 of the second argument picks the branch: nonzero runs the table
        // walk, zero skips to the key loop near the end.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        // sp+76 and sp+80 start at zero; in the zero branch with the third argument at 0 or below
        // they are never overwritten.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(0));
        bool _branchCond = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(0));
        if (!_branchCond) {
            // The owner is the first word of the first argument, and its 256 bucket words begin at
            // owner+84.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            // Builds a three-word iterator {bucket base, index, current entry} at sp+32 with index
            // 256 and entry 0, which marks the end, then copies it to sp+16 for comparisons.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            ctx->SetS32(2, 256);
            ctx->SetS32(3, ctx->GetS32(5) + 84);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
            // The left/right doubleword pair at +39/+32 moves the base and index as one unaligned
            // 8-byte value, and the following word copy completes a 12-byte iterator copy; every
            // iterator copy below uses the same pattern.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(4));
            // A second iterator at sp+48 starts at index 0 with no entry and is moved to the first
            // occupied bucket.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 84u));
            // If bucket 0 is occupied, it becomes the current entry at once and the scan is
            // skipped.
            bool _branchCond2 = ctx->GetU64(4) != ctx->GetU64(0);
            // Register 21 holds sp+72, the first local passed to the transfer calls.
            ctx->SetS32(21, ctx->GetS32(29) + 72);
            if (_branchCond2) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(4));
                goto L0;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            // Tries buckets 1..255 and stores each tried index at sp+52 before the bound check.
            // For an empty table the index ends at 256 with entry 0, which equals the end
            // iterator, so the walk below never runs its body.
            while (true) {
                ctx->SetS32(3, ctx->GetS32(2) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 256 ? 1 : 0));
                bool _branchCond3 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(3));
                if (_branchCond3) {
                    goto L0;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // The first nonzero bucket word stops the scan and becomes the current entry at
                // sp+56.
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
L0:
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
            // Register 20 is forced to 1; the iterator comparison copies it as its "equal" result,
            // so the walk stops only while it is 1.
            ctx->SetS32(20, 1);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32u);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(7));
            // Register 19 now points at sp+32 instead of the first argument.
            ctx->SetU64(19, ctx->GetU64(22) + ctx->GetU64(0));
            goto L5;
L1:
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 156u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            } else {
                // The nonzero half goes to sp+64, and the results of the three helpers called on
                // the entry in register 17 go to sp+72, sp+76 and sp+80.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 64u, (ushort)ctx->GetU32(2));
                ctx->SetU64(31, 2207832u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001D9E90(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(17) + 28);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(2));
                ctx->SetU64(31, 2207848u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001DA288(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(2));
                ctx->SetU64(31, 2207860u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001DA2F0(ctx, ram);
                // Register 16 is entry+28, so this reads the pointer stored at entry+56; its
                // 16-bit field at +18 is kept at sp+66.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(2));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18u));
                ctx->SetU64(31, 2207884u);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 66u, (ushort)ctx->GetU32(2));
                sub_00261040(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20u));
                // The indirect-call block runs when the pointed record's field at +20 is zero or
                // its field at +22 is -1; otherwise control jumps to L2. Example: +20 = 5 and +22
                // = 0xFFFF sign-extends to -1, ~(-1) is 0, register 3 keeps 1, and the block runs.
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 22u));
                    ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                    if (ctx->GetU64(2) != 0UL) {
                        ctx->SetU64(3, ctx->GetU64(0));
                    }
                    if (ctx->GetU64(3) == ctx->GetU64(0)) {
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        goto L2;
                    }
                }
                ctx->SetU64(31, 2207932u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_0019EDB0 returns an object whose first word points to a table. The signed
                // 16-bit value at +24 of that table is added to the object pointer, and the word
                // at +28 is called through the dispatcher.
                sub_0019EDB0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint slot_5 = ctx->GetU32(5);
                ctx->SetU64(31, 2207952u);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(slot_5, ctx, ram);
                // A null result passes 0 to sub_00261310 as its second argument; otherwise the
                // first word of the result is passed.
                bool _branchCond4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, 0UL + ctx->GetU64(0));
                if (!_branchCond4) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 2207972u);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                sub_00261310(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
L2:
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 2207988u);
                ctx->SetS32(6, 1);
                sub_001B7348(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(29) + 76);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2208004u);
                ctx->SetS32(6, 1);
                sub_001B7348(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(29) + 80);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2208020u);
                ctx->SetS32(6, 1);
                sub_001B7348(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(29) + 64);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2208036u);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(29) + 66);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2208052u);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2208064u);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                // sub_001B77C8 gets the second argument and the area at sp+32; sub_00261160 is
                // then called on that area with 2.
                sub_001B77C8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 2208076u);
                ctx->SetS32(5, 2);
                sub_00261160(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            }
            // Advance step: for a current entry, its word at +212 is the next entry in the same
            // chain. A null link bumps the bucket index at sp+4, and the bucket scan takes over.
            bool _branchCond5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!_branchCond5) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
                bool _branchCond6 = ctx->GetU64(2) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                if (!_branchCond6) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                bool _branchCond7 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                if (_branchCond7) {
                    goto L6;
                }
            }
            // With no current entry, scanning resumes from the index already stored in the live
            // iterator at sp+0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            goto L4;
// L3 and L4 step the index until a bucket word is nonzero or the index reaches 256; a found bucket
// becomes the current entry at sp+8.
L3:
            ctx->SetS32(3, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(3));
L4:
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 256 ? 1 : 0));
            bool _branchCond8 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            if (_branchCond8) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    goto L3;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
            }
L5:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
L6:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            bool _branchCond9 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(4, 0UL + ctx->GetU64(0));
            if (!_branchCond9) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                bool _branchCond10 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);
                if (_branchCond10) {
                    goto L7;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(2));
                if (ctx->GetU64(3) != 0UL) {
                    ctx->SetU64(4, ctx->GetU64(0));
                }
            }
            ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);
L7:
            bool _branchCond11 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            if (_branchCond11) {
                goto L1;
            }
            // After the last entry, a zero word is transferred through sp+72; that zero is the key
            // the other branch stops on.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
            ctx->SetU64(31, 2208264u);
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);
            // The condition is constant, so this always jumps past the zero branch. Register 16 is
            // restored here because the jump skips the reload just before L13.
            bool _branchCond12 = 1 != 0;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            if (_branchCond12) {
                goto L13;
            }
        }
        // Zero branch: the first word transferred into sp+72 is the loop key, and a zero key skips
        // the loop entirely.
        ctx->SetS32(16, ctx->GetS32(29) + 72);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2208292u);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        bool _branchCond13 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
        if (_branchCond13) {
            // Register 22 holds -3, the mask that clears bit value 2 in the word at entry+172.
            ctx->SetS32(22, -3);
            do {
                // The third argument gates optional fields: above 0 the words at sp+76 and sp+80
                // are transferred, at 2 or more the half at sp+66 is transferred, and below 2
                // sp+66 is set to -1 instead. Example: with 1, both words are transferred and
                // sp+66 becomes 0xFFFF.
                bool _branchCond14 = ctx->GetS64(20) <= 0;
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!_branchCond14) {
                    ctx->SetS32(5, ctx->GetS32(29) + 76);
                    ctx->SetU64(31, 2208332u);
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(29) + 80);
                    ctx->SetU64(31, 2208348u);
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);
                }
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(29) + 64);
                ctx->SetU64(31, 2208364u);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetS64(20) < 2 ? 1 : 0));
                bool _branchCond15 = !(ctx->GetU64(2) != 0);
                ctx->SetS32(2, -1);
                if (_branchCond15) {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(29) + 66);
                    ctx->SetU64(31, 2208392u);
                    ctx->SetS32(6, 1);
                    sub_001B71B8(ctx, ram);
                } else {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 66u, (ushort)ctx->GetU32(2));
                }
                ctx->SetU64(31, 2208412u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // In this branch the area passed to sub_00261040, sub_001B77C8 and sub_00261160 is
                // at sp+0, not sp+32.
                sub_00261040(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2208424u);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001B77C8(ctx, ram);
                // sub_00254590 gets the owner word from the first argument and the key at sp+72. A
                // nonzero result in register 16 takes the found-entry path.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetU64(31, 2208436u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                sub_00254590(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                bool _branchCond16 = !(ctx->GetU64(16) != ctx->GetU64(0));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 64u));
                // With a null result, only a value of 2 at sp+66 leads to an append; any other
                // value goes straight to the next key.
                if (_branchCond16) {
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 66u));
                    ctx->SetS32(2, 2);
                    bool _branchCond17 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (_branchCond17) {
                        goto L12;
                    }
                    // Appends the signed half from sp+64 to an array in the owner at +1684. If the
                    // word at +1688 is below the word at +1692 (unsigned), the value is stored at
                    // the address held in +1688 and that word grows by 4. Otherwise sub_0011CBC0
                    // gets the block, the +1688 word and sp+68, where the value was stored as a
                    // word.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 64u));
                    ctx->SetS32(4, ctx->GetS32(6) + 1684);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                    bool _branchCond18 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(7));
                    if (!_branchCond18) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1688u));
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 1688u, ctx->GetU32(2));
                        bool _branchCond19 = 1 != 0;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(7));
                        if (_branchCond19) {
                            goto L11;
                        }
                    }
                    ctx->SetU64(31, 2208528u);
                    ctx->SetS32(6, ctx->GetS32(29) + 68);
                    sub_0011CBC0(ctx, ram);
                    bool _branchCond20 = 1 != 0;
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (_branchCond20) {
                        goto L12;
                    }
                }
                bool _branchCond21 = ctx->GetS64(20) <= 0;
                // For a found entry, the zero-extended half from sp+64 is written to entry+156.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 156u, (ushort)ctx->GetU32(2));
                // With the third argument above 0, register 17 becomes 1 if sub_001DA288 or
                // sub_001DA2F0 returns a value different from the word transferred into sp+76 or
                // sp+80. The second helper is called only when the first one matches.
                if (!_branchCond21) {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2208556u);
                    ctx->SetU64(17, 0UL + ctx->GetU64(0));
                    sub_001DA288(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(3))) {
                        ctx->SetS32(17, 1);
                    } else {
                        ctx->SetU64(31, 2208576u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001DA2F0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                        if (ctx->GetU64(2) == ctx->GetU64(3)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
                            goto L8;
                        }
                        ctx->SetS32(17, 1);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
L8:
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(22));
                    bool _branchCond22 = ctx->GetU64(17) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, (uint)(ctx->GetU64(2)));
                    if (_branchCond22) {
                        goto L10;
                    }
                    bool _branchCond23 = 1 != 0;
                    ctx->SetU64(2, ctx->GetU64(2) | 2UL);
                    if (_branchCond23) {
                        goto L9;
                    }
                }
                // With the third argument at 0 or below, sub_001DA268's result alone decides
                // whether bit value 2 is set.
                ctx->SetU64(31, 2208624u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001DA268(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(22));
                bool _branchCond24 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, (uint)(ctx->GetU64(3)));
                if (_branchCond24) {
                    goto L10;
                }
                ctx->SetU64(2, ctx->GetU64(3) | 2UL);
L9:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, (uint)(ctx->GetU64(2)));
L10:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2208664u);
                ctx->SetS32(6, 1);
                sub_002549C0(ctx, ram);
L11:
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
L12:
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 2208680u);
                ctx->SetS32(6, 1);
                sub_001B7348(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2208692u);
                ctx->SetS32(5, 2);
                sub_00261160(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        // A normal exit from the zero branch reloads register 16 here; the other branch has
        // already done so before jumping to L13.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
L13:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // Restores the saved registers and return address, releases the 224-byte frame, and
        // reports the return to the address in register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
