/*
 * Builds and maintains a pool of 56-byte records owned by an object whose fields sit at fixed
 * offsets from +4240 to +4324, plus a 511-slot key counter table at +144, all kept in guest
 * registers (ctx) and guest memory (ram). sub_003BE630 sets the object up: it writes a limit of 10
 * at +4264, fills an 11-word table at +4284 and takes one record from sub_003BE718. sub_003BE718
 * pops a record index from the chain headed at +4242 and resets that record's fields. sub_003BE830
 * hashes a 3-byte key into a slot and counts repeats, handing a displaced slot to sub_003BE8C8,
 * and sub_003BE938 walks records depth first through their eight halfword index slots. Arguments
 * arrive in registers 4 onward, and results, where there are any, leave in register 2. Every
 * method returns at once when CheckEntry reports true, and otherwise ends by passing register 31
 * to OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

// ReSharper disable once InconsistentNaming
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object address in register 4 and keeps it in register 16 for the whole body.
    /// Register 16 and the return address are saved in the 48-byte frame because both are
    /// overwritten here, register 31 just before the call to sub_003BE718.
    /// </summary>
    public static unsafe void sub_003BE630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BE630, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 10);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4264u, ctx->GetU32(2));
        ctx->SetS32(4, 40);
        ctx->SetS32(2, -65536);
        // -65536 sign-extends to a value whose low 16 bits are clear, and the OR fills them, so
        // register 2 becomes all ones.
        ctx->SetU64(2, ctx->GetU64(2) | 65535uL);
        bool notZero;
        // Shifts the low 32 bits right logically until they reach zero, decrementing register 4 on
        // each pass; all ones needs 32 passes, so register 4 ends at 40 - 32 = 8.
        do
        {
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 1);
            notZero = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + -1);
        } while (notZero);

        // Register 0 reads as zero, so adding it to itself clears register 6, which counts the
        // words written.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 4284);
        bool belowLimit;
        // Register 4 is decremented only while it is non-zero, so the sequence stops at zero. The
        // loop runs while the count is not above the limit at +4264, so with the limit of 10 it
        // writes 11 words, 8, 7, ..., 1, 0, 0, 0, at +4284 through +4324.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
            ctx->SetS32(3, ctx->GetS32(4) + -1);
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            if (ctx->GetU64(4) != 0)
            {
                ctx->SetU64(4, ctx->GetU64(3));
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4264u));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(6) ? 1uL : 0uL);
            belowLimit = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(5) + 4);
        } while (belowLimit);

        // The same 32-bit pattern from FPU register 0 is stored at frame offsets 0, 4 and 8,
        // forming the 12-byte block whose address goes to sub_003BE718 in register 8.
        ctx->SetS32(1, 1132462080);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Arguments for sub_003BE718: the object in 4, a zero byte in 5, zero in 6 and 7, and the
        // frame block in 8.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3925700);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        sub_003BE718(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero result from sub_003BE718 means no record was taken, and the stored 16-bit value
        // is then 0.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Subtracts the table base at +4244 from the record address, multiplies by the
            // constant in register 3 keeping the low 32 bits (LO and HI mirror the full product),
            // shifts right arithmetically by 3 and masks to 16 bits; sub_003BE718 uses the same
            // sequence.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4244u));
            ctx->SetS32(3, -1227161600);
            ctx->SetU64(3, ctx->GetU64(3) | 28087uL);
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)(product);
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetU64(3, ctx->GetU64(2) & 65535uL);
        }

        ctx->SetS32(2, -65536);
        // The 16-bit value goes both to +4240 of the object and to +32 of the record, replacing
        // what sub_003BE718 stored there; the record's +24 gets all ones and the object's +4272 is
        // cleared.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4240u, (ushort)ctx->GetU32(3));
        ctx->SetU64(2, ctx->GetU64(2) | 65535uL);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 32u, (ushort)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4272u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns a record for the object in register 4 in register 2, or zero when the chain at +4242
    /// is empty. Register 5 supplies a byte stored at +53, register 6 a byte stored at +51,
    /// register 7 an optional record address and register 8 the address of 12 bytes copied into the
    /// record.
    /// </summary>
    public static unsafe void sub_003BE718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BE718, ctx, ram)) return;

        ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // +4242 holds a 16-bit record index, with zero meaning none.
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 4242u));
        bool hasFree = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Only the low byte of register 5 is kept.
        ctx->SetU64(5, ctx->GetU64(5) & 255uL);
        if (!hasFree)
        {
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Pops the head: a record lives at the base read from +4244 plus index*56, and its
            // first halfword holds the next index, which becomes the new head. Example: head 3
            // with base B gives the record at B + 168.
            ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 4242u));
            ctx->SetS32(2, 56);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4244u));
            long freeOffset = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)(freeOffset);
            ctx->HI = (ulong)(int)(freeOffset >> 32);
            ctx->SetS32(2, (int)freeOffset);
            ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(9) + 4242u, (ushort)ctx->GetU32(4));
        }

        // Register 10 holds the popped index or zero; a non-zero index is turned back into a
        // record address, and zero gives address zero.
        ctx->SetU64(4, ctx->GetU64(10) & 65535uL);
        bool isNone = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 56);
        if (!isNone)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4244u));
            long entryOffset = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)(entryOffset);
            ctx->HI = (ulong)(int)(entryOffset >> 32);
            ctx->SetS32(2, (int)entryOffset);
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // The word at +4252 is incremented on every call, whether or not a record was found.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4252u));
        ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // When register 7 is non-zero, its distance from the table base is reduced to a 16-bit
        // value by the same multiply, shift and mask as in sub_003BE630; otherwise 0 is stored at
        // +32.
        bool noParent = ctx->GetU64(7) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4252u, ctx->GetU32(2));
        if (!noParent)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4244u));
            ctx->SetS32(3, -1227161600);
            ctx->SetU64(3, ctx->GetU64(3) | 28087uL);
            ctx->SetS32(2, ctx->GetS32(7) - ctx->GetS32(2));
            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)(product);
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetU64(2, ctx->GetU64(2) & 65535uL);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 32u, (ushort)ctx->GetU32(2));
        // Clears eight halfwords from +48 down to +34: the counter starts at 7 and the loop
        // continues while it stays non-negative, so it runs for the values 7 through 0.
        ctx->SetS32(3, 7);
        ctx->SetS32(2, ctx->GetS32(4) + 48);
        bool remaining;
        do
        {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            remaining = ctx->GetS64(3) >= 0L;
            ctx->SetS32(2, ctx->GetS32(2) + -2);
        } while (remaining);

        // +50 starts at zero; sub_003BE938 reads it as a bit mask over the eight halfword slots.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 53u, (byte)ctx->GetU32(5));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 51u, (byte)ctx->GetU32(6));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 50u, (byte)ctx->GetU32(0));
        // Unaligned left/right doubleword loads and stores move bytes 0 to 7 from register 8 into
        // the record, then a word moves bytes 8 to 11; this overwrites the index link at offset 0.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(8));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(10) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 8u, ctx->GetU32(5));
        // Zeroes +24 and +28, then zeroes a 12-byte frame block and copies it with the same
        // unaligned sequence into +12 through +23.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(10) + 19u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(10) + 12u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 20u, ctx->GetU32(4));
        // Register 2 still holds the record address set above, which is the return value.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Counts repeated occurrences of a 3-byte key read from register 5 in a 511-slot table of
    /// 8-byte entries inside the object in register 4. Each slot holds the key word at +0 and a
    /// count at +4. When a different key lands in a slot with a non-zero count, the old key and
    /// count are first passed to sub_003BE8C8.
    /// </summary>
    public static unsafe void sub_003BE830(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BE830, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(6, 511);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }

        // Builds the key from three bytes, least significant first: bytes 01, 02, 03 give
        // 0x030201.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1u));
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 2u));
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 8);
        ctx->SetS32(4, (int)ctx->GetU32(4) << 16);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        ctx->SetU64(17, ctx->GetU64(3) | ctx->GetU64(4));
        // The remainder of an unsigned division by 511, taken from HI, picks the slot. For key
        // 0x030201 = 197121 the remainder is 197121 - 385*511 = 386, so the slot sits at 386*8 +
        // 144 = 3232; remainders 0 to 510 keep every slot within +144 to +4231.
        uint dividend = ctx->GetU32(17);
        uint divisor = ctx->GetU32(6);
        if (divisor == 0)
        {
            ctx->LO = ulong.MaxValue;
            ctx->HI = (ulong)(int)(dividend);
        }
        else
        {
            ctx->LO = (ulong)(int)(dividend / divisor);
            ctx->HI = (ulong)(int)(dividend % divisor);
        }

        ctx->SetU64(2, ctx->HI);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
        ctx->SetS32(2, ctx->GetS32(2) + 144);
        ctx->SetS32(16, ctx->GetS32(7) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool sameKey = ctx->GetU64(3) == ctx->GetU64(17);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        if (sameKey)
        {
            ctx->SetS32(2, ctx->GetS32(2) + 1);
        }
        else
        {
            // A count of zero marks an unused slot, so nothing is handed on; otherwise
            // sub_003BE8C8 reads the slot while it still holds the previous key and count.
            bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            if (!isEmpty)
            {
                ctx->SetU64(31, 3926180);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BE8C8(ctx, ram);
            }

            // The new key starts with a count of 1.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
        }

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4 and a slot in register 5. It writes the slot's key as three
    /// bytes into the frame and passes them, with a buffer at frame offset 16, to sub_003BB518,
    /// then passes that buffer and the slot's count to sub_003BB890. Registers 16 to 18 carry the
    /// slot, the buffer and the object across both calls, so they are saved in the 96-byte frame
    /// and restored at the end.
    /// </summary>
    public static unsafe void sub_003BE8C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BE8C8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        // The byte at the slot's first address and the key shifted right by 8 and by 16 fill frame
        // bytes 0, 1 and 2.
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(7, (int)ctx->GetU32(2) >>> 16);
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 8);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)ctx->GetU32(2));
        ctx->SetU64(31, 3926288);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u, (byte)ctx->GetU32(7));
        // Register 4 still holds the object here, register 5 points at the three bytes and
        // register 6 at the buffer.
        sub_003BB518(ctx, ram);
        // The count is read after sub_003BB518 returns, and register 5 is set again from register
        // 17 rather than relied on after the call.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 3926304);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003BB890(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Visits the record in register 5 of the object in register 4 depth first. For each set bit i
    /// of the byte at +50, with i from 0 to 7, it follows the halfword index at +34 + 2*i to a
    /// record and recurses. It then calls sub_003BE9F8 on this record when its byte at +51 equals
    /// the word at +4264. Registers 16 to 20 hold the slot pointer, bit index, object, record and
    /// stride across the recursive calls, so they are saved in the frame.
    /// </summary>
    public static unsafe void sub_003BE938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BE938, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 50u));
        bool noChildren = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        if (!noChildren)
        {
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(20, 56);
            ctx->SetS32(16, ctx->GetS32(19) + 34);
            bool moreSlots;
            do
            {
                // The mask is re-read on every pass, so a change made at +50 during a recursive
                // call affects the later bits.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 50u));
                // Example: mask 0x05 has bits 0 and 2 set, so slots +34 and +38 are followed and
                // the other six are skipped.
                ctx->SetS32(2, ctx->GetS32(2) >> (int)ctx->GetU32(17));
                ctx->SetU64(2, ctx->GetU64(2) & 1uL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                }
                else
                {
                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                    // Index zero gives a zero record address; a non-zero index maps to the base at
                    // +4244 plus index*56, as in sub_003BE718.
                    bool isNone = ctx->GetU64(3) == ctx->GetU64(0);
                    long childOffset = (long)ctx->GetS32(3) * (long)ctx->GetS32(20);
                    ctx->LO = (ulong)(int)(childOffset);
                    ctx->HI = (ulong)(int)(childOffset >> 32);
                    ctx->SetS32(3, (int)childOffset);
                    if (!isNone)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4244u));
                        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    }

                    ctx->SetU64(31, 3926440);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003BE938(ctx, ram);
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                }

                // Both branches advance the bit index by one and the slot pointer by two, keeping
                // slot i at +34 + 2*i; the loop ends after bit 7.
                ctx->SetU64(2, ctx->GetU64(17) < 8 ? 1uL : 0uL);
                moreSlots = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(16) + 2);
            } while (moreSlots);
        }

        // +51 was set from register 6 when the record was created, and it is compared with the
        // word at +4264, which sub_003BE630 sets to 10.
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 51u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4264u));
        bool l2 = !(ctx->GetU64(3) == ctx->GetU64(2));
        // Register 16 is reloaded on both paths, and again after sub_003BE9F8 returns, before the
        // other saved registers are restored.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        if (!l2)
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3926484);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003BE9F8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
