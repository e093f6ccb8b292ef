/*
 * Manages small indexed tables reached through an object pointer, plus shared words at the fixed
 * base 4784128 (called base below), using a CpuContext register file and a RAM byte array. Every
 * function first asks RuntimeDispatcher.CheckEntry whether to run at all. Arguments come in
 * registers 4 to 6 and results leave in register 2, and all but sub_00178080 end with
 * RuntimeDispatcher.OnReturn on register 31. sub_00178038 is the shared index check: the four
 * per-slot functions call it first and fall back to a failure result when it reports failure. The
 * word at base+8156 is created on first use by both sub_00177FC8 and sub_00178088.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and a float in FPU register 12. When the word the
    /// object points to is nonzero, it calls sub_0014F9C8 once for each 32-byte element of the list
    /// held at base+8160, handing each call the same float, and then calls sub_00150B28 with the
    /// original object and float.
    /// </summary>
    public static void sub_00177DA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177DA8u, ctx, ram))
        {
            return;
        }

        // Opens an 80-byte frame. Registers 16 to 18, FPU register 20 and register 31 are saved
        // here because the body changes them, and they are reloaded from the same slots before
        // OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) - 80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20));
        // Register 18 keeps the object pointer across the calls, since register 4 is reused for
        // each element address.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
        // FPU 20 holds the incoming float, and each call below gets its own copy in FPU 12 from
        // it.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        if (!isNull)
        {
            ctx->SetS32(3, 4784128);
            // Register 17 is the list holder read from base+8160, the same word sub_00178010
            // returns. Its word at +4 is the element count and its word at +0 is the element
            // array.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8160u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // A count of zero or below skips the loop, but sub_00150B28 is still called.
            bool isEmpty = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isEmpty)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                while (true)
                {
                    // Element address = array + index*32, using the index from before the
                    // increment on the next line. For three elements the calls get array+0,
                    // array+32 and array+64.
                    ctx->SetS32(4, (int)ctx->GetU32(16) << 5);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // Register 31 gets the value that the callee passes to OnReturn.
                    ctx->SetU64(31, 1539580ul);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    sub_0014F9C8(ctx, ram);
                    // Count and array base are read again on every pass, so the loop follows any
                    // change made to the list holder during the call. The loop stops once the
                    // incremented index is no longer below the count.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0ul);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
            }

            // After the loop, or with an empty list, sub_00150B28 gets the original object pointer
            // from register 18 and the float again.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1539608ul);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_00150B28(ctx, ram);
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the bit for the slot index (register 5) in the flag byte at object+60, then writes an
    /// 8-byte entry into the table at object+44. Register 2 returns 1 when the bit was newly set.
    /// It gets the register-0 value when sub_00178038 rejects the index or when the bit was already
    /// set.
    /// </summary>
    public static void sub_00177E38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177E38u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) - 64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Index and object are copied into registers 16 and 17 so they survive the sub_00178038
        // call. Registers 4 and 5 still hold them when that check runs.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 1539668ul);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00178038(ctx, ram);
        bool isInvalid = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is set to 1 before the branch. The failure paths overwrite it, and otherwise
        // it becomes the shift source for the bit mask.
        ctx->SetS32(2, 1);
        if (isInvalid)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 60u));
            // Mask = 1 << (index & 31), trimmed to one byte. sub_00178038 has already limited the
            // index to 0 through 7, so index 3 gives mask 8 and every accepted index gives a bit
            // inside the byte.
            ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(16) & 31));
            ctx->SetU64(2, ctx->GetU64(2) & 255ul);
            ctx->SetU64(3, ctx->GetU64(5) & ctx->GetU64(2));
            // A slot whose bit is already set is left untouched.
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                // The flag byte is written back with the new bit before the entry is filled.
                ctx->SetU64(5, ctx->GetU64(2) | ctx->GetU64(5));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 60u, (byte)ctx->GetU32(5));
                ctx->SetS32(4, -1);
                // Entries are 8 bytes apart, so index 3 lands at table+24.
                ctx->SetS32(2, (int)ctx->GetU32(16) << 3);
                // Builds the entry value on the stack: word -1 at sp and word 0 at sp+4. The
                // left/right load pair brings those 8 bytes into register 4, and the store pair
                // writes them at table + index*8.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u);
                // The success result 1 is set before the final store, so register 2 leaves with
                // it.
                ctx->SetS32(2, 1);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
            }
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the first word of the 8-byte entry for the index in register 5, in the
    /// table at object+28. It returns -1 when sub_00178038 rejects the index. For index 2 it reads
    /// the word at table+16.
    /// </summary>
    public static void sub_00177EC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177EC8u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) - 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1539812ul);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00178038(ctx, ram);
        bool isInvalid = ctx->GetU64(2) == ctx->GetU64(0);
        // The byte offset index*8 is computed before the branch, and the failure path overwrites
        // register 2 with -1.
        ctx->SetS32(2, (int)ctx->GetU32(17) << 3);
        if (isInvalid)
        {
            ctx->SetS32(2, -1);
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the second word of the 8-byte entry for the index in register 5, in the table at
    /// object+28, guarded by the key in register 6. A key of -1 returns that word unconditionally,
    /// while any other key returns it only when it equals the entry's first word. A mismatch or a
    /// rejected index returns the register-0 value.
    /// </summary>
    public static void sub_00177F18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177F18u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) - 64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1539900ul);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        sub_00178038(ctx, ram);
        bool isInvalid = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)ctx->GetU32(17) << 3);
        if (isInvalid)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            ctx->SetS32(4, -1);
            // matchesAny marks the -1 wildcard, which skips the first-word comparison. found
            // starts true so the wildcard path reads entry+4 directly.
            bool matchesAny = ctx->GetU64(18) == ctx->GetU64(4);
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
            bool found = true;
            if (!matchesAny)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                found = ctx->GetU64(2) == ctx->GetU64(18);
                // On a mismatch, register 2 keeps this register-0 value as the result, because
                // found is false and entry+4 is not read.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }

            if (found)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            }
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the address of the 16-byte element for the index in register 5, in the array whose
    /// base is the word at object+64. For index 3 that is array base + 48.
    /// </summary>
    public static void sub_00177F88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177F88u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) - 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1540004ul);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00178038(ctx, ram);
        // A rejected index is replaced by register 0's value rather than reported, so this
        // function returns a computed address on every path.
        if (ctx->GetU64(2) == 0ul)
        {
            ctx->SetU64(17, ctx->GetU64(0));
        }

        // The register reloads are interleaved with the address arithmetic. Register 16 is used
        // for the object read before its saved value is reloaded a few lines below.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
        ctx->SetS32(17, (int)ctx->GetU32(17) << 4);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at base+8156, creating it first when it equals register 0. Creation calls
    /// sub_003C03B0 with 80, passes that result to sub_0014FD60, and stores what sub_0014FD60
    /// returns; sub_00178088 repeats the same sequence.
    /// </summary>
    public static void sub_00177FC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177FC8u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) - 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // Register 16 holds the base so it survives the two calls. It is saved on entry and
        // reloaded on both paths.
        ctx->SetS32(16, 4784128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156u));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            ctx->SetU64(31, 1540076ul);
            ctx->SetS32(4, 80);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 1540084ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0014FD60(ctx, ram);
            // The stored word is read back into register 2 so the result matches the shared word.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8156u, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the list-holder word at base+8160 that sub_00177DA8 walks.
    /// </summary>
    public static void sub_00178010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x178010u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8160u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00178020(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x178020u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8164u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word the object in register 4 points to, the same word sub_00178038 requires to
    /// be nonzero before it accepts any index.
    /// </summary>
    public static void sub_00178030(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x178030u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Checks the object in register 4 and the index in register 5. Register 2 becomes 1 only when
    /// the object's first word is nonzero, the index is at least 0, the index is below the count at
    /// object+4, and the index is below 8; otherwise it gets the register-0 value.
    /// </summary>
    public static void sub_00178038(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x178038u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool isValid = false;
        if (ctx->GetU64(2) != ctx->GetU64(0) && ctx->GetS64(5) >= 0L)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            // With count 5, index 3 passes and index 6 fails the count test. With count 10, index
            // 8 passes the count test but fails the limit of 8.
            ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1ul : 0ul);
            bool isOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            // The limit test is computed before the branch and is only used when the count test
            // passed.
            ctx->SetU64(2, ctx->GetS64(5) < 8L ? 1ul : 0ul);
            if (!isOutOfRange)
            {
                bool isTooLarge = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                isValid = !isTooLarge;
            }
        }

        if (!isValid)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets register 2 from register 0 and continues straight into sub_00178088 without its own
    /// OnReturn. The OnReturn in sub_00178088, on the unchanged register 31, ends this call too.
    /// </summary>
    public static void sub_00178080(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x178080u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00178088(ctx, ram);
    }

    /// <summary>
    /// Calls sub_00346710 and passes its result, with register 0 as the second argument, to
    /// sub_00346750, and does this twice in a row. It then makes sure the word at base+8156 exists,
    /// as sub_00177FC8 does, and hands that word to sub_001501F0.
    /// </summary>
    public static void sub_00178088(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x178088u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) - 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1540252ul);
        // Register 16 keeps the base across all the calls. It was saved on entry and is reloaded
        // before returning.
        ctx->SetS32(16, 4784128);
        sub_00346710(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1540264ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00346750(ctx, ram);
        ctx->SetU64(31, 1540272ul);
        sub_00346710(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1540284ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00346750(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156u));
        // Creation happens only when the word is unset. The word is read again afterwards, so both
        // paths pass the current value to sub_001501F0.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 1540304ul);
            ctx->SetS32(4, 80);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 1540312ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0014FD60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8156u, ctx->GetU32(2));
        }

        ctx->SetU64(31, 1540324ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156u));
        sub_001501F0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
