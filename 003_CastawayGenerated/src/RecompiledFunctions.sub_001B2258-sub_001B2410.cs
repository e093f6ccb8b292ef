/*
 * Two routines check an entry in an object's per-index byte arrays and report a result. The object
 * pointer arrives in register 4 and the index in register 5, and the arrays are found at object
 * offsets 44, 48 and 52. sub_001B2258 checks that the index is in range, optionally consults a
 * lazily created singleton, and then branches on the byte at offset 44's array: it returns 0 or 1,
 * or hands the decision to one of two helper calls. sub_001B2410 walks the same arrays through
 * jump tables in RAM and returns a constant word picked by the matched table target. Both end
 * through RuntimeDispatcher.OnReturn with register 31.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Saves registers 16 to 19 as 128-bit values and register 31 in a 96-byte stack frame, then
    /// copies the index (register 5) into register 17 and the object (register 4) into register 18
    /// so they survive the calls in the body. The epilogue restores all five registers before frame
    /// release and OnReturn, so the body must never change register 29. A true result from
    /// CheckEntry skips the whole routine, frame setup included.
    /// </summary>
    public static unsafe void sub_001B2258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B2258, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));

        sub_001B2258_Body(ctx, ram);

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaves its result in register 2: 0 or 1, or whatever the helper it tails into returns.
    /// </summary>
    private static unsafe void sub_001B2258_Body(CpuContext* ctx, byte* ram)
    {
        // The word at object offset 44 points to a byte array whose element count sits in the word
        // just before it; an index at or past that count returns 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
        ctx->SetU64(19, ctx->GetU64(6));
        // Register 19 keeps the third argument (register 6) for the sub_001B3048 call further
        // down.
        ctx->SetS32(2, LoadCountBefore(ctx, ram, 2));
        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1ul : 0ul);
        ctx->SetS32(16, 0x00490000);
        if (ctx->GetU64(2) == 0)
        {
            ctx->SetU64(2, 0);
            return;
        }

        // The pointer at 0x00490000 + 9128 is created on first use: sub_003C03B0 is called with
        // 24156, its result goes to sub_001B3138, and register 2 as it stands afterwards is cached
        // there, so later calls skip this setup.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9128u));
        if (ctx->GetU64(2) == 0)
        {
            // Register 31 is loaded with the address each callee passes to
            // RuntimeDispatcher.OnReturn, the same way this routine returns through its own saved
            // register 31.
            ctx->SetU64(31, 0x001B22B0);
            ctx->SetS32(4, 24156);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x001B22B8);
            ctx->SetU64(4, ctx->GetU64(2));
            sub_001B3138(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9128u, ctx->GetU32(2));
        }
        ctx->SetU64(31, 0x001B22C4);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9128u));
        sub_001DE2F8(ctx, ram);
        // A nonzero result from sub_001DE2F8 on the cached pointer ends the routine with 1.
        bool busy = ctx->GetU64(2) != 0;
        ctx->SetS32(2, 1);
        if (busy) return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
        ctx->SetS32(3, 2);
        // Register 6 keeps the offset-44 array pointer for the byte-2 branch below.
        ctx->SetU64(6, ctx->GetU64(2));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));

        // Only bytes 1, 2 and 3 go further. For other values, `below` selects 1 or 3 as the only
        // accepted byte, so 0 or 4 and above fail `match` and return 0.
        if (ctx->GetU64(4) != ctx->GetU64(3))
        {
            bool below = ctx->GetS64(4) < 3L;
            ctx->SetS32(2, below ? 1 : 3);
            bool match = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetU64(2, 0);
            if (!match) return;

            // Byte 3 passes the object and the saved third argument to sub_001B3048, and its
            // register 2 becomes the result.
            if (!below)
            {
                ctx->SetU64(4, ctx->GetU64(18));
                ctx->SetU64(31, 0x001B23E4);
                ctx->SetU64(5, ctx->GetU64(19));
                sub_001B3048(ctx, ram);
                return;
            }

            // Byte 1 calls sub_0024DE38 and returns 0 if it yields null. Otherwise it calls
            // sub_0024E6C8 with that result, the bytes at index in the offset-48 and offset-52
            // arrays, and the stack pointer as register 7, after a zero halfword is stored at the
            // stack top (register 0 always reads zero).
            ctx->SetU64(31, 0x001B2320);
            sub_0024DE38(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2));
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(2, 0);
                return;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48u));
            ctx->SetU64(7, ctx->GetU64(29));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(31, 0x001B234C);
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
            sub_0024E6C8(ctx, ram);
            return;
        }

        // Byte 2 path. A base pointer is read through the word at 0x00510000 + 20132 and then
        // offset 1424, and a slot number is taken from the offset-48 array when the index is
        // within that array's own count, or else set to 0.
        ctx->SetS32(3, 0x00510000);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20132u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424u));
        ctx->SetS32(2, LoadCountBefore(ctx, ram, 5));
        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1ul : 0ul);
        bool inRange = ctx->GetU64(2) != 0;
        ctx->SetS32(4, 2);
        if (inRange)
        {
            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(17));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            // When the offset-44 byte at index is 2, the slot is the offset-48 byte minus 1;
            // otherwise it is that byte as is. A zero byte therefore yields -1.
            bool paired = ctx->GetU64(3) == ctx->GetU64(4);
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(17));
            if (paired)
            {
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, ctx->GetS32(3) - 1);
            }
            else
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            }
        }
        else
        {
            ctx->SetU64(2, 0);
        }

        // The slot selects a signed halfword at base + 108 + slot*2. For example, slot 2 reads
        // base + 112.
        ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
        ctx->SetS32(5, 100);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 108u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52u));
        // C# integer division truncates toward zero, as the LO and HI results it fills do; a
        // halfword of 350 gives LO 3 and HI 50.
        int value = ctx->GetS32(2);
        int divisor = ctx->GetS32(5);
        ctx->LO = (ulong)(value / divisor);
        ctx->HI = (ulong)(value % divisor);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(2, ctx->LO);
        // The result is 1 when the quotient is at least the offset-52 byte at index, else 0. With
        // a quotient of 3, a byte of 3 gives 1 and a byte of 4 gives 0. That array's count is not
        // checked here.
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1ul : 0ul);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
    }

    /// <summary>
    /// Runs without its own stack frame. It uses the object in register 6 and the index in register
    /// 5, and finishes by ReturnWithConstant or by RuntimeDispatcher.JumpIndirect to a table target
    /// that no case matches. The pair (-711196672, 31669) is returned for every rejected path.
    /// </summary>
    public static unsafe void sub_001B2410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B2410, ctx, ram)) return;
        ctx->SetU64(6, ctx->GetU64(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 44u));
        ctx->SetS32(2, LoadCountBefore(ctx, ram, 2));
        ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1ul : 0ul);
        if (ctx->GetU64(2) == 0)
        {
            ReturnWithConstant(ctx, -711196672, 31669ul);
            return;
        }

        // Register 7 keeps the offset-44 array pointer. The byte at index chooses a branch: 2 goes
        // to the nine-entry table, 1 to the six-entry table and 3 to the eight-entry table. Any
        // other value returns the default pair.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 44u));
        ctx->SetS32(3, 2);
        ctx->SetU64(7, ctx->GetU64(2));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        bool isTwo = ctx->GetU64(4) == ctx->GetU64(3);
        ctx->SetU64(2, ctx->GetS64(4) < 3L ? 1ul : 0ul);

        if (isTwo)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 48u));
            // The value is the offset-48 byte minus 1 when the index is within that array's count
            // and the offset-44 byte is 2, the raw byte when that byte differs, and 0 when the
            // index is out of range.
            ctx->SetS32(2, LoadCountBefore(ctx, ram, 6));
            ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1ul : 0ul);
            bool inRange = ctx->GetU64(2) != 0;
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(5));
            if (inRange)
            {
                ctx->SetS32(4, 2);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                bool paired = ctx->GetU64(3) == ctx->GetU64(4);
                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(5));
                if (paired)
                {
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(2, ctx->GetS32(3) - 1);
                }
                else
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                }
            }
            else
            {
                ctx->SetU64(2, 0);
            }

            // The unsigned compare after subtracting 9 accepts only values 9 through 17; 0 wraps
            // to a huge number and is rejected. The value 11 reads table entry 2 at base + 8.
            ctx->SetS32(3, ctx->GetS32(2) - 9);
            ctx->SetU64(2, ctx->GetU64(3) < 9ul ? 1ul : 0ul);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            if (ctx->GetU64(2) == 0)
            {
                ReturnWithConstant(ctx, -711196672, 31669ul);
                return;
            }
            ctx->SetS32(2, 0x004B0000);
            ctx->SetS32(2, ctx->GetS32(2) + 24544);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // Each table word is a code address. Known addresses map directly to their return
            // pair, and any other address is passed to RuntimeDispatcher.JumpIndirect.
            switch (ctx->GetU32(4))
            {
                case 0x001B2430:
                    ReturnWithConstant(ctx, -711196672, 31669ul);
                    return;
                case 0x001B2564:
                    ReturnWithConstant(ctx, -1096876032, 2286ul);
                    return;
                case 0x001B2570:
                    ReturnWithConstant(ctx, -1652883456, 17834ul);
                    return;
                case 0x001B257C:
                    ReturnWithConstant(ctx, -392626176, 48216ul);
                    return;
                case 0x001B2588:
                    ReturnWithConstant(ctx, -310509568, 26143ul);
                    return;
                case 0x001B2594:
                    ReturnWithConstant(ctx, 1199964160, 40541ul);
                    return;
                case 0x001B25A0:
                    ReturnWithConstant(ctx, -896729088, 64667ul);
                    return;
                default:
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
            }
        }

        bool below = ctx->GetU64(2) != 0;
        ctx->SetS32(2, below ? 1 : 3);
        if (ctx->GetU64(4) != ctx->GetU64(2))
        {
            ReturnWithConstant(ctx, -711196672, 31669ul);
            return;
        }
        // On the byte-1 and byte-3 paths, the offset-48 array is read at index without checking
        // its count.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 48u));

        if (below)
        {
            // Byte 1 accepts offset-48 bytes 1 through 6, since the byte minus 1 must be below 6
            // unsigned. The result indexes the table at 0x004B0000 + 24512.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) - 1);
            ctx->SetU64(2, ctx->GetU64(3) < 6ul ? 1ul : 0ul);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            if (ctx->GetU64(2) == 0)
            {
                ReturnWithConstant(ctx, -711196672, 31669ul);
                return;
            }
            ctx->SetS32(2, 0x004B0000);
            ctx->SetS32(2, ctx->GetS32(2) + 24512);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            switch (ctx->GetU32(4))
            {
                case 0x001B24B0:
                    ReturnWithConstant(ctx, -1259012096, 61092ul);
                    return;
                case 0x001B24BC:
                    ReturnWithConstant(ctx, 440795136, 51123ul);
                    return;
                case 0x001B24C8:
                    ReturnWithConstant(ctx, -2121793536, 22167ul);
                    return;
                case 0x001B24D4:
                    ReturnWithConstant(ctx, 897515520, 51756ul);
                    return;
                case 0x001B24E0:
                    ReturnWithConstant(ctx, 1388183552, 8540ul);
                    return;
                case 0x001B24EC:
                    ReturnWithConstant(ctx, -1420623872, 57673ul);
                    return;
                default:
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
            }
        }

        // Byte 3 accepts offset-48 bytes 1 through 8 and indexes the table at 0x004B0000 + 24592.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) - 1);
        ctx->SetU64(2, ctx->GetU64(3) < 8ul ? 1ul : 0ul);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        if (ctx->GetU64(2) == 0)
        {
            ReturnWithConstant(ctx, -711196672, 31669ul);
            return;
        }
        ctx->SetS32(2, 0x004B0000);
        ctx->SetS32(2, ctx->GetS32(2) + 24592);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        switch (ctx->GetU32(4))
        {
            // This target also checks the offset-52 byte at index: 1, 0 and 2 each return their
            // own pair, and any other value returns the default pair.
            case 0x001B25DC:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 52u));
                ctx->SetS32(3, 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(4) == ctx->GetU64(3))
                {
                    ReturnWithConstant(ctx, 1263206400, 40968ul);
                    return;
                }
                ctx->SetU64(2, ctx->GetS64(4) < 2L ? 1ul : 0ul);
                if (ctx->GetU64(2) != 0)
                {
                    if (ctx->GetU64(4) == 0)
                    {
                        ReturnWithConstant(ctx, -455999488, 60789ul);
                        return;
                    }
                }
                else
                {
                    ctx->SetS32(2, 2);
                    if (ctx->GetU64(4) == ctx->GetU64(2))
                    {
                        ReturnWithConstant(ctx, 246087680, 21746ul);
                        return;
                    }
                }
                ReturnWithConstant(ctx, -711196672, 31669ul);
                return;
            case 0x001B263C:
                ReturnWithConstant(ctx, -1809645568, 50702ul);
                return;
            case 0x001B2648:
                ReturnWithConstant(ctx, 1704656896, 8645ul);
                return;
            case 0x001B2654:
                ReturnWithConstant(ctx, -295763968, 27508ul);
                return;
            case 0x001B2660:
                ReturnWithConstant(ctx, 744095744, 17466ul);
                return;
            case 0x001B266C:
                ReturnWithConstant(ctx, -540082176, 61592ul);
                return;
            case 0x001B2678:
                ReturnWithConstant(ctx, -1189937152, 53474ul);
                return;
            case 0x001B2684:
                ReturnWithConstant(ctx, -1169096704, 28140ul);
                return;
            default:
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
        }
    }

    /// <summary>
    /// Reads the count stored in the word 4 bytes before the array pointer held in register `reg`.
    /// A null pointer gives 0, so every index is out of range for it.
    /// </summary>
    private static unsafe int LoadCountBefore(CpuContext* ctx, byte* ram, int reg)
    {
        return ctx->GetU64(reg) == 0 ? 0 : (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(reg) - 4u);
    }

    /// <summary>
    /// Writes `upper` to register 2, ORs `lower` into it, and returns through register 31, so
    /// callers must set register 31 beforehand as the dispatcher expects.
    /// </summary>
    private static unsafe void ReturnWithConstant(CpuContext* ctx, int upper, ulong lower)
    {
        ctx->SetS32(2, upper);
        ctx->SetU64(2, ctx->GetU64(2) | lower);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
