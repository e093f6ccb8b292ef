/*
 * Runs two guest MIPS routines against a CpuContext register file and a guest RAM buffer, with
 * register 29 as stack pointer, 31 as return address and 2 as result. sub_001FFDD8 saves the
 * callee-saved registers in a 240-byte frame. It reads eight bytes through its second argument,
 * turns them into two offsets with the help of sub_00175800, and bounds-checks those offsets
 * against limits reached through a pointer at a fixed address. A nonzero fourth argument or
 * out-of-range offsets store a code straight into a shared status word; otherwise it walks a
 * linked list of nodes, testing each with sub_00175800, sub_00255978, sub_002104C8 and, on a hit,
 * further helpers, then publishes any status it collected. sub_002000A0 only opens a 176-byte
 * frame, saves two registers and transfers to sub_002000B0.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// 0x001FFDD8
    /// </summary>
    public static void sub_001FFDD8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the body is skipped before the stack
        // pointer moves, so no frame is opened and nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x001FFDD8u, ctx, ram)) return;
        // 001ffdd8: daddiu $sp, $sp, -0xf0
        ctx->SetS32(29, (ctx->GetS32(29) + -240));
        ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
        // 001ffde0: sq $s3, 0xb0($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(19));
        // 001ffde4: sq $s6, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(22));
        // s3 (19) keeps the first argument, and s6 (22), s7 (23) and s8 (30) keep registers 6, 7
        // and 8; each is copied only after its old value has been stored to the frame.
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 001ffdec: sq $s7, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(23));
        ctx->SetU64(22, (ctx->GetU64(6) + ctx->GetU64(0)));
        // 001ffdf4: sq $s8, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(30));
        ctx->SetU64(23, (ctx->GetU64(7) + ctx->GetU64(0)));
        // 001ffdfc: sq $s0, 0xe0($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224u), ctx->GetVec(16));
        ctx->SetU64(30, (ctx->GetU64(8) + ctx->GetU64(0)));
        // 001ffe04: sq $s1, 0xd0($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208u), ctx->GetVec(17));
        // 001ffe08: sq $s2, 0xc0($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(18));
        // 001ffe0c: sq $s4, 0xa0($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(20));
        // 001ffe10: sq $s5, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(21));
        // Despite its name, hasTarget is true when register 23 (the fourth argument) is zero, and
        // only that case goes on to the offset computation and list search.
        bool hasTarget = (ctx->GetU64(23) == ctx->GetU64(0));
        // 001ffe18: sd $ra, 0x50($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU64(31));

        bool storeDirect;
        if (!hasTarget)
        {
            // With a nonzero fourth argument, 16 is the code written to the status word and the
            // function returns 0.
            ctx->SetS32(2, 16);
            storeDirect = true;
        }
        else
        {
            // Words 336 and 340 of the object in register 19 become the second and third arguments
            // of sub_00175800, and its word at 320 seeds the list head in register 18.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 336u)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 340u)));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 320u)));
            // The left/right pairs copy eight bytes from the address taken from the second
            // argument to sp+16..23 with no alignment requirement.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
            // sub_00175800 gets sp+32 as an output buffer, and its words at 32 and 36 are read
            // next; register 31 is set to the guest address after the call.
            ctx->SetU64(31, 0x001FFE48u); ctx->SetS32(4, (ctx->GetS32(29) + 32)); sub_00175800(ctx, ram);
            // An empty list head falls back to the object in register 19, so the search visits at
            // least that node.
            if (ctx->GetU64(18) == 0ul)
            {
                ctx->SetU64(18, ctx->GetU64(19));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetS32(8, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36u)));
            // Each offset is a copied word minus the word sub_00175800 wrote, and the shift right
            // by 4 divides by 16, rounding toward negative infinity. Example: 100 minus 36 gives
            // 64, and 64 >> 4 is 4.
            ctx->SetS32(4, (ctx->GetS32(4) - ctx->GetS32(2)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 344u)));
            ctx->SetS32(7, (ctx->GetS32(4) >> 4));
            ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(5)));
            // Shifting left 24 and then arithmetically right 24 sign-extends the low byte, so the
            // bound checks see the same signed value as the stored byte; a byte of 0xFF is tested
            // as -1.
            ctx->SetS32(2, (int)(ctx->GetU32(7) << 24));
            ctx->SetS32(9, (ctx->GetS32(3) >> 4));
            ctx->SetS32(5, (ctx->GetS32(2) >> 24));
            // 5308416 + 4294944416 wraps in 32-bit unsigned arithmetic and acts as a negative
            // displacement; the pointer read there supplies the limits at fields 16 and 20.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 4294944416u)));
            // Register 22 becomes the third argument minus the object's word at 344; inside the
            // loop each node's word at 344 is added back.
            ctx->SetS32(22, (ctx->GetS32(22) - ctx->GetS32(6)));
            // The unshifted differences replace the copied bytes at sp+16 and sp+20, and the loop
            // restarts from them on every pass.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), (ctx->GetU32(4)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), (ctx->GetU32(3)));
            // sp+32..34 now holds a three-byte record: the two shifted offsets as bytes and a
            // zero.
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 32u), (byte)(ctx->GetU32(7)));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 33u), (byte)(ctx->GetU32(9)));
            bool columnNotPositive = (ctx->GetS64(5) <= 0L);
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 34u), (byte)(ctx->GetU32(0)));

            // Register 2 ends as 0 only when both signed bytes lie strictly between 0 and their
            // limit minus 1; any other case leaves 1 and leads to the direct store.
            bool outOfBounds = true;
            if (!columnNotPositive)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 16u)));
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                // The signed test is value < limit - 1. Example: with a limit of 10, values 1
                // through 8 pass, 9 fails here, and 0 or below failed just before.
                ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1ul : 0ul);
                bool columnTooLarge = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetU32(9) << 24));
                if (!columnTooLarge)
                {
                    ctx->SetS32(3, (ctx->GetS32(2) >> 24));
                    bool rowNotPositive = (ctx->GetS64(3) <= 0L);
                    ctx->SetS32(2, 1);
                    // A row of zero or less clears outOfBounds but still leaves register 2 at 1,
                    // so it takes the direct path.
                    if (rowNotPositive)
                    {
                        outOfBounds = false;
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 20u)));
                        ctx->SetS32(2, (ctx->GetS32(2) + -1));
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1ul : 0ul);
                        bool rowInRange = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (rowInRange)
                        {
                            outOfBounds = false;
                        }
                    }
                }
            }
            if (outOfBounds)
            {
                ctx->SetS32(2, 1);
            }
            bool searchList = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 is reset to 1 after the test, so the direct path from here always stores
            // status 1.
            ctx->SetS32(2, 1);
            storeDirect = !searchList;
        }

        if (storeDirect)
        {
            ctx->SetS32(3, 4784128);
            // This is the status word that the list search also reads and writes; after storing
            // the code, the direct path returns 0.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 10276u), (ctx->GetU32(2)));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            // Register 20 collects the status to publish and starts at 0; an empty list leaves it
            // at 0 and the function returns 1.
            bool noNode = (ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!noNode)
            {
                ctx->SetS32(21, (ctx->GetS32(29) + 48));
                // Register 18 follows next pointers at offset 316. Every continue still reaches
                // the loop condition, so the walk ends at a zero pointer unless the break fires.
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    ctx->SetS32(4, (ctx->GetS32(29) + 32));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 340u)));
                    ctx->SetU64(31, 0x001FFF18u); ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 336u))); sub_00175800(ctx, ram);
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                    ctx->SetU64(7, (ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36u)));
                    ctx->SetU64(8, (ctx->GetU64(30) + ctx->GetU64(0)));
                    // sp+0 and sp+4 become the saved differences plus this node's sub_00175800
                    // output; sp is then passed to sub_00255978, with register 7 taken from s7
                    // (zero on this path) and register 8 from s8.
                    ctx->SetS32(9, (ctx->GetS32(9) + ctx->GetS32(2)));
                    ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (ctx->GetU32(9)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), (ctx->GetU32(6)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 344u)));
                    // The third argument adds this node's word at 344 to the adjusted value in
                    // register 22.
                    ctx->SetU64(31, 0x001FFF54u); ctx->SetS32(6, (ctx->GetS32(22) + ctx->GetS32(6))); sub_00255978(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    // sub_002104C8 receives the node and the sp+48 buffer filled by sub_00255978;
                    // a nonzero result counts as a hit.
                    ctx->SetU64(31, 0x001FFF60u); ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0))); sub_002104C8(ctx, ram);
                    bool hit = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(8, 5308416);
                    if (!hit)
                    {
                        bool noStatus = ctx->GetU64(20) == ctx->GetU64(0);
                        ctx->SetS32(4, 4784128);
                        // On a miss, an empty register 20 takes the current status word. A set
                        // register 20 is refreshed from that word only when it holds 30 or 31.
                        if (!noStatus)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 10276u)));
                            ctx->SetS32(7, 30);
                            bool isStatus30 = ctx->GetU64(3) == ctx->GetU64(7);
                            ctx->SetS32(2, 31);
                            if (!isStatus30 && ctx->GetU64(3) != ctx->GetU64(2))
                            {
                                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 316u)));
                                continue;
                            }
                        }
                        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 10276u)));
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 316u)));
                        continue;
                    }
                    // A hit is ignored when the word at 5308416 + 19376 + 192 is nonzero, or when
                    // the pointer read through 5308416 + 4294944424 (again wrapping) has a nonzero
                    // word at 1044.
                    ctx->SetS32(8, ctx->GetS32(8) + 19376);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 192u)));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 316u)));
                        continue;
                    }
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944424u)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 1044u)));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 316u)));
                        continue;
                    }
                    // The words at sp+52 and sp+56 come from sub_00255978's buffer; shifted right
                    // by 4, they replace the record bytes, and the third byte becomes 1.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 56u)));
                    ctx->SetS32(9, 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52u)));
                    ctx->SetS32(4, (ctx->GetS32(29) + 32));
                    ctx->SetS32(3, (ctx->GetS32(3) >> 4));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 34u), (byte)(ctx->GetU32(9)));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 33u), (byte)(ctx->GetU32(3)));
                    ctx->SetS32(2, (ctx->GetS32(2) >> 4));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 32u), (byte)(ctx->GetU32(2)));
                    ctx->SetS32(3, 5308416);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294944416u)));
                    // Register 17 keeps field 32 of the same fixed pointer used for the limits.
                    // Both helpers receive the sp+32 record, and register 16 holds the first
                    // result across the second call.
                    ctx->SetU64(31, 0x001FFFE8u); ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 32u))); sub_00248DB8(ctx, ram);
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x001FFFF4u); ctx->SetS32(4, (ctx->GetS32(29) + 32)); sub_00248DC0(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                    // The index times 4, added to the table base at register 17 + 12, selects a
                    // word; that word plus sub_00248DC0's result addresses one byte. Example:
                    // index 3 with base 0x1000 reads the word at 0x100C.
                    ctx->SetS32(16, (int)(ctx->GetU32(16) << 2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 232u)));
                    ctx->SetS32(16, (ctx->GetS32(16) + ctx->GetS32(4)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 20u)));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                    // A zero signed halfword at offset 20 of the structure pointed to by s3's word
                    // at 232 skips every check, so the hit only advances the walk.
                    bool noFlags = (ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    if (!noFlags)
                    {
                        ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 316u)));
                            continue;
                        }
                        ctx->SetS32(4, ctx->GetS32(18) + 132);
                        // Bit 0 of the byte skips the node. So does bit 8192 of the signed
                        // halfword at the pointer sub_00215868 returns for the node address plus
                        // 132 and 42.
                        ctx->SetU64(31, 0x00200030u); ctx->SetS32(5, 42); sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(3, (ctx->GetU64(3) & 8192ul));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 316u)));
                            continue;
                        }
                        // Only a hit that passes every check while register 20 is still zero stops
                        // the walk, with status 20.
                        if (ctx->GetU64(20) == ctx->GetU64(0))
                        {
                            ctx->SetS32(20, 20);
                            break;
                        }
                    }
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 316u)));
                } while (ctx->GetU64(18) != ctx->GetU64(0));
            }
            // The result is 1 when register 20 stayed zero and the status word is untouched;
            // otherwise it is 0, and register 20 is written to the status word.
            bool hasStatus = ctx->GetU64(20) != ctx->GetU64(0);
            ctx->SetS32(3, 4784128);
            if (!hasStatus)
            {
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 10276u), (ctx->GetU32(20)));
            }
        }

        // The registers are restored from the same offsets the prologue used, so the two layouts
        // must stay in step.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80u)));
        // The 240-byte frame is popped before OnReturn receives the restored return address.
        ctx->SetS32(29, (ctx->GetS32(29) + 240));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x002000A0
    /// </summary>
    public static void sub_002000A0(CpuContext* ctx, byte* ram)
    {
        // Same early exit, taken before the 176-byte frame is opened.
        if (RuntimeDispatcher.CheckEntry(0x002000A0u, ctx, ram)) return;
        // 002000a0: daddiu $sp, $sp, -0xb0
        ctx->SetS32(29, (ctx->GetS32(29) + -176));
        // 002000a4: sq $s1, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(17));
        // 002000a8: sq $s3, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(19));
        // 002000ac: daddu $s1, $a0, $zero
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        // The transfer happens with the frame open, s1 holding the first argument and register 31
        // unchanged; this method restores nothing, pops nothing and does not call OnReturn.
        sub_002000B0(ctx, ram);
    }
}
