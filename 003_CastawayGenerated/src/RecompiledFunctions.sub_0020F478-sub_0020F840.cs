/*
 * Each method runs one MIPS routine against the CPU register context `ctx` and guest memory `ram`,
 * following the usual MIPS register roles: r29 is the stack pointer, r31 the return address, r0
 * always zero, r4–r7 arguments and r2 the result. `sub_0020F478` sets up an object passed in r4.
 * It resets and refills fields of that object and sets a series of numbered entries in the
 * structure at object+132 through `sub_00215D90`. Along the way it calls helpers, table-dispatched
 * functions and branches on object and global flags. `sub_0020F840` sets five of those same
 * numbered entries from fields of a global record.
 */
using System.Numerics;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

/// <summary>
/// Contains all recompiled MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object pointer in r4 and a second value in r5, kept in s3 (r19) and s4 (r20), and
    /// returns through `RuntimeDispatcher.OnReturn`.
    /// </summary>
    public static void sub_0020F478(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped, so no frame is pushed and
        // no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x20F478, ctx, ram)) return;
        // Opens a 240-byte frame; r16–r22 are saved as 128-bit values at sp+128..224 and r31 at
        // sp+112, and the exit reverses both.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        // Adding r0, which is always zero, is a plain register copy: s3 = a0.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        // s1 points at the sub-structure at object+132 that every `sub_00215D90` call below
        // receives as its first argument.
        ctx->SetS32(17, ctx->GetS32(19) + 132);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        ctx->SetS32(21, 5308416);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 292u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 296u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 300u, ctx->GetU32(0));
        // Each call first puts the guest address just past its call site in r31, and the epilogue
        // hands the saved r31 to `OnReturn`.
        ctx->SetU64(31, 2159824ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 304u, ctx->GetU32(3));
        sub_00223D10(ctx, ram);
        ctx->SetU64(31, 2159832ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00210368(ctx, ram);
        ctx->SetU64(31, 2159840ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00253C68(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 32);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2159860ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Called with a0 = sp+32 and a1 = object+132; s6 keeps sp+32 for later use as a0.
        sub_00214EB0(ctx, ram);
        ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2159872ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002190E0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2159884ul);
        ctx->SetS32(5, 29);
        // Each pair asks `sub_00215868` for entry 29 of the local block at sp+32, reads a signed
        // halfword from the returned pointer, then stores it under the same number into object+132
        // via `sub_00215D90`; the same pattern follows for 1, 41, 45, 46, 47, 24, 21 and 67.
        sub_00215868(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2159900ul);
        ctx->SetS32(5, 29);
        sub_00215D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2159912ul);
        ctx->SetS32(5, 1);
        sub_00215868(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2159928ul);
        ctx->SetS32(5, 1);
        sub_00215D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2159940ul);
        ctx->SetS32(5, 41);
        sub_00215868(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2159956ul);
        ctx->SetS32(5, 41);
        sub_00215D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2159968ul);
        ctx->SetS32(5, 45);
        sub_00215868(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2159984ul);
        ctx->SetS32(5, 45);
        sub_00215D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2159996ul);
        ctx->SetS32(5, 46);
        sub_00215868(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2160012ul);
        ctx->SetS32(5, 46);
        sub_00215D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2160024ul);
        ctx->SetS32(5, 47);
        sub_00215868(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2160040ul);
        ctx->SetS32(5, 47);
        sub_00215D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2160052ul);
        ctx->SetS32(5, 24);
        sub_00215868(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2160068ul);
        ctx->SetS32(5, 24);
        sub_00215D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2160080ul);
        ctx->SetS32(5, 21);
        sub_00215868(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2160096ul);
        ctx->SetS32(5, 21);
        sub_00215D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2160108ul);
        ctx->SetS32(5, 67);
        sub_00215868(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2160124ul);
        ctx->SetS32(5, 67);
        sub_00215D90(ctx, ram);
        // Entry 11 takes the signed halfword at object+192 directly, without a lookup.
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 192u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2160140ul);
        ctx->SetS32(5, 11);
        sub_00215D90(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232u));
        ctx->SetS32(5, 58);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2160160ul);
        // Entry 58 comes from offset 98 of the record whose address is held at object+232.
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 98u));
        sub_00215D90(ctx, ram);
        ctx->SetU64(31, 2160168ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0021ADA0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2160180ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00253C98(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 88u));
        // s2 is reused from here as the address of the local block at sp+80.
        ctx->SetS32(18, ctx->GetS32(29) + 80);
        // The first clearing loop runs only when the count at object+88 is positive.
        bool bc1fl = ctx->GetS64(2) <= 0L;
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc1fl)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
            while (true)
            {
                // Index times 2 gives a halfword stride: with a count of 3, halfwords at base,
                // base+2 and base+4 are zeroed, base being the word at object+84.
                ctx->SetS32(3, (int)ctx->GetU32(4) << 1);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0, (ushort)ctx->GetU32(0));
                // The count and the base pointer are re-read from the object on every pass, not
                // cached.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 88u));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0u);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
                }
                else break;
            }
        }
        // Same clearing loop again, with the count at object+96 and the base pointer at object+92.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(17, ctx->GetS32(19) + 132);
        bool bc1fl_1 = ctx->GetS64(2) <= 0L;
        // a1 = object+114 is the lowest address of the fixed run cleared below.
        ctx->SetS32(5, ctx->GetS32(19) + 114);
        if (!bc1fl_1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 92u));
            while (true)
            {
                ctx->SetS32(3, (int)ctx->GetU32(4) << 1);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0, (ushort)ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0u);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 92u));
                }
                else break;
            }
        }
        // Starts at object+128 with counter 7 and steps down by 2 bytes; the counter goes 7..0, so
        // 8 halfwords are zeroed, the last at object+114, and the loop stops when it reaches −1.
        ctx->SetS32(2, ctx->GetS32(5) + 14);
        ctx->SetS32(4, 7);
        do
        {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0, (ushort)ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(4) + -1);
            ctx->SetS32(2, ctx->GetS32(2) + -2);
        } while (ctx->GetS64(4) >= 0L);
        ctx->SetU64(31, 2160328ul);
        // Passes the pointer held at object+236; the returned value is used both as a table holder
        // and as a base for the call below.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 236u));
        sub_0019ECD0(ctx, ram);
        // The result's first word points at a table whose entry at +112/+116 pairs a signed 16-bit
        // offset with a function address; the offset is added to the result to form a0 and a1 = 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetS32(5, 1);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
        uint target = ctx->GetU32(6);
        ctx->SetU64(31, 2160352ul);
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
        // Shift left then arithmetic right by 16 sign-extends the low halfword: a result of
        // 0x0001FFFF becomes −1.
        ctx->SetS32(16, (int)ctx->GetU32(2) << 16);
        ctx->SetS32(16, ctx->GetS32(16) >> 16);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
        // The 64-bit unsigned test "s0 < 1" is true only for s0 == 0, since a negative s0 reads as
        // a huge unsigned value, so a1 is 1 exactly when the halfword was zero.
        ctx->SetU64(5, ctx->GetU64(16) < 1ul ? 1u : 0u);
        // Second table call through the table at object+80: the offset from +192 is added to the
        // object for a0, and the call target comes from +196.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
        uint target_1 = ctx->GetU32(2);
        ctx->SetU64(31, 2160384ul);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 236u));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2160404ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        // Arguments: the object, the word at offset 12 of the record held at object+236, and the
        // sign-extended halfword in s0.
        sub_001E35D8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2160416ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // Called with the object and a1 = sp.
        sub_00210240(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2160428ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // Fills the block at sp+80 from the object; the words at sp+92 and sp+96 are read from it
        // just after.
        sub_00255938(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92u));
        // If the word at sp+92 is nonzero, entry 2 takes the halfword at offset 192 of the address
        // it holds; otherwise entry 2 is set to 0.
        bool bc1fl_2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!bc1fl_2)
        {
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
            ctx->SetU64(31, 2160452ul);
            ctx->SetS32(5, 2);
            sub_00215D90(ctx, ram);
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 96u));
        }
        else
        {
            ctx->SetS32(5, 2);
            ctx->SetU64(31, 2160472ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00215D90(ctx, ram);
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 96u));
        }
        ctx->SetS32(5, 3);
        ctx->SetU64(31, 2160488ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00215D90(ctx, ram);
        ctx->SetU64(31, 2160496ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0020FEB0(ctx, ram);
        // Arguments: the word at object+180, the signed halfword at object+192, and −1.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 180u));
        ctx->SetS32(6, -1);
        ctx->SetU64(31, 2160512ul);
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 192u));
        sub_00255710(ctx, ram);
        // 5308416 + 4294944384 wraps in 32 bits to 5285504; the word there is a pointer whose
        // field at +168 is passed with the object to `sub_001A0F08`.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944384u));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2160528ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 168u));
        sub_001A0F08(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944384u));
        ctx->SetU64(31, 2160540ul);
        ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 192u));
        sub_001BF890(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232u));
        // The extra block below runs only when the signed halfword at offset 20 of the record at
        // object+232 is zero.
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
        bool bc1fl_3 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        if (!bc1fl_3)
        {
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2160576ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // Called with the object and three zero arguments.
            sub_00253FD8(ctx, ram);
            // The table calls need both a nonzero second argument from the caller and a zero word
            // at 5308416 + 19568 = 5327984.
            bool bc1fl_4 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!bc1fl_4)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19568u));
                bool bc1tl_1 = ctx->GetU64(3) != ctx->GetU64(0);
                if (!bc1tl_1)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188));
                    uint target_2 = ctx->GetU32(2);
                    ctx->SetU64(31, 2160616ul);
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target_2, ctx, ram);
                    // The table call at +96/+100 runs only when the one at +184/+188 returned
                    // nonzero; a1 = 0 is set beforehand for it.
                    bool bc1fl_5 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!bc1fl_5)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
                        uint target_3 = ctx->GetU32(2);
                        ctx->SetU64(31, 2160644ul);
                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target_3, ctx, ram);
                    }
                }
            }
            ctx->SetU64(31, 2160652ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00253DC0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 2160664ul);
        ctx->SetS32(5, 2);
        // Both paths reach here with a0 = sp+32, passed with a1 = 2.
        sub_00254228(ctx, ram);
        // Restores the saved registers from the same slots used on entry, then releases the
        // 240-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        // Control leaves through the dispatcher using the restored r31, not through a C# return
        // value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object pointer in r4 and writes entries 45, 46, 47, 24 and 21 of its object+132
    /// structure from the global record; uses a 48-byte frame saving r16, r17 and r31.
    /// </summary>
    public static void sub_0020F840(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x20F840, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(5, 45);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // s1 = object+132 is the destination structure given to every `sub_00215D90` call here.
        ctx->SetS32(17, ctx->GetS32(4) + 132);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2160748ul);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 72u));
        // Each call stores one signed halfword of the global record: +72 as entry 45, +70 as 46,
        // +58 as 47, +56 as 24 and +66 as 21.
        sub_00215D90(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 70u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2160764ul);
        ctx->SetS32(5, 46);
        sub_00215D90(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 58u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2160780ul);
        ctx->SetS32(5, 47);
        sub_00215D90(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 56u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2160796ul);
        ctx->SetS32(5, 24);
        sub_00215D90(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 66u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2160812ul);
        ctx->SetS32(5, 21);
        sub_00215D90(ctx, ram);
        // Restores s0, s1 and r31 from the frame, then pops its 48 bytes before returning through
        // the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
