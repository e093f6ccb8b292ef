/*
 * Initializes an object whose address arrives in register 4. It clears the object's fields and
 * sets up a sub-object at offset 136. It then fills five 16-byte records at offsets 40 to 119 and
 * attaches nine shared global instances, each created on first use. Finally it passes the records
 * to follow-up calls and returns the object's address in register 2. Register 29 serves as the
 * stack pointer, register 0 as the zero source and register 31 as the return address, which is
 * saved in the frame and handed to RuntimeDispatcher.OnReturn at the end.
 */
using Castaway.Core;

namespace Castaway.Generated;

// Generated from the ELF function at 0x002f7380.

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results travel in CpuContext registers, with 4 to 6 carrying call arguments
    /// and 2 carrying results, while guest memory is addressed through ram.
    /// </summary>
    public static unsafe void sub_002F7380(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no frame is opened and
        // nothing is written.
        if (RuntimeDispatcher.CheckEntry(0x002f7380, ctx, ram)) return;
        // Opens a 112-byte frame: 96..111 holds register 16, 80..95 holds register 17, 64..79
        // holds register 18 and 48..55 holds register 31, while 0..39 is scratch for the records
        // built below.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        // Register 3 is built in two steps as 5046272 + 25016 = 5071288, and this value is stored
        // at object offset 132 once the clearing run ends.
        ctx->SetS32(3, (int)(5046272));
        // Registers 16 to 18 are saved as full 128-bit values and register 31 as 64 bits, so their
        // upper halves come back unchanged on exit.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 25016));
        // Register 16 takes the object address from register 4, since adding register 0 is a plain
        // copy. Every object access below is relative to register 16.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // Register 4 = object + 136 is the argument for sub_0027CA40 once the clearing run ends.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 136));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // Zeroes the words at offsets 0 to 24 and every eighth byte from 40 to 128. The gaps at
        // 28..36 and between 40 and 127 are filled later by the global slots and the 16-byte
        // record copies.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, (uint)(ctx->GetU32(0)));
        // Register 31 receives the return address for the call that follows, and each later call
        // is prepared the same way.
        ctx->SetU64(31, (ulong)((uint)(0 | 3109880)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, (uint)(ctx->GetU32(3)));
        // Called with register 4 = object + 136.
        sub_0027CA40(ctx, ram);
        ctx->SetS32(2, (int)(5046272));
        ctx->SetS32(3, (int)(3145728));
        // 5046272 + 24496 = 5070768. The left/right pair reads the 8 bytes there whatever their
        // alignment, and the store pair writes them to stack+16.
        ctx->SetS32(7, (int)(ctx->GetS32(2) + 24496));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        // Register 17 keeps pointing at stack+16 and is passed as register 5 by most of the record
        // branches below.
        ctx->SetS32(17, (int)(ctx->GetS32(29) + 16));
        // The words at object offsets 160 to 176 are cleared as well.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160, (uint)(ctx->GetU32(0)));
        // Register 18 = 3145728 - 18168 = 3127560, which becomes the last word of the first
        // record.
        ctx->SetS32(18, (int)(ctx->GetS32(3) + -18168));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176, (uint)(ctx->GetU32(0)));
        // The test is on the object address itself, so a zero address skips the call. In both
        // cases stack+8 receives the object address and stack+12 receives register 18, forming a
        // 16-byte record at stack+0..15.
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)(ctx->GetU32(16)));
        if (!isNull)
        {
            // The call gets register 4 = stack+0, register 5 = stack+16 and register 6 = 8.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)((uint)(0 | 3109960)));
            ctx->SetS32(6, (int)(0 | 8));
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, (uint)(ctx->GetU32(18)));
        }
        else
        {
            // Without the call only stack+0 is written here, not stack+4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)(ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, (uint)(ctx->GetU32(18)));
        }
        ctx->SetS32(2, (int)(3145728));
        ctx->SetS32(3, (int)(5046272));
        // Register 18 = 3145728 - 18048 = 3127680 for the next record.
        ctx->SetS32(18, (int)(ctx->GetS32(2) + -18048));
        // The first record is copied from stack+0..15 into object offsets 40..55 before the next
        // branch rewrites the scratch words at stack+0, +8 and +12.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 48);
        // Register 5 = stack+32 stays set into the branch below, so this record's call reads from
        // stack+32, which is filled from 5046272 + 24504 = 5070776 rather than from stack+16.
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
        ctx->SetS32(6, (int)(ctx->GetS32(3) + 24504));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32);
        isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)(ctx->GetU32(16)));
        if (!isNull)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)((uint)(0 | 3110064)));
            ctx->SetS32(6, (int)(0 | 8));
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, (uint)(ctx->GetU32(18)));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)(ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, (uint)(ctx->GetU32(18)));
        }
        ctx->SetS32(2, (int)(3145728));
        ctx->SetS32(3, (int)(5046272));
        // Register 18 = 3145728 - 17928 = 3127800.
        ctx->SetS32(18, (int)(ctx->GetS32(2) + -17928));
        // The second record goes to object offsets 56..71.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 63);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 56);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 71);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 64);
        // 5046272 + 24512 = 5070784. These 8 bytes go to stack+16, which register 17 still
        // addresses.
        ctx->SetS32(2, (int)(ctx->GetS32(3) + 24512));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
        isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)(ctx->GetU32(16)));
        if (!isNull)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)((uint)(0 | 3110168)));
            ctx->SetS32(6, (int)(0 | 8));
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, (uint)(ctx->GetU32(18)));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)(ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, (uint)(ctx->GetU32(18)));
        }
        ctx->SetS32(2, (int)(3145728));
        ctx->SetS32(3, (int)(5046272));
        // Register 18 = 3145728 - 17808 = 3127920.
        ctx->SetS32(18, (int)(ctx->GetS32(2) + -17808));
        // The third record goes to object offsets 72..87.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 79);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 72);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 80);
        // 5046272 + 19576 = 5065848 supplies stack+16 for the fourth record.
        ctx->SetS32(5, (int)(ctx->GetS32(3) + 19576));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
        isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)(ctx->GetU32(16)));
        if (!isNull)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)((uint)(0 | 3110272)));
            ctx->SetS32(6, (int)(0 | 8));
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, (uint)(ctx->GetU32(18)));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)(ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, (uint)(ctx->GetU32(18)));
        }
        ctx->SetS32(3, (int)(5046272));
        ctx->SetS32(2, (int)(3145728));
        // The fourth record goes to object offsets 88..103.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 95);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 88);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 96);
        // Register 18 = 3145728 - 17688 = 3128040 and register 8 = 5046272 + 18344 = 5064616,
        // which supplies stack+16.
        ctx->SetS32(18, (int)(ctx->GetS32(2) + -17688));
        ctx->SetS32(8, (int)(ctx->GetS32(3) + 18344));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
        isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)(ctx->GetU32(16)));
        if (!isNull)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)((uint)(0 | 3110376)));
            ctx->SetS32(6, (int)(0 | 8));
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, (uint)(ctx->GetU32(18)));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)(ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, (uint)(ctx->GetU32(18)));
        }
        ctx->SetS32(2, (int)(5046272));
        // Register 17 now becomes 4784128, the base of the global slots read below, and no longer
        // addresses stack+16.
        ctx->SetS32(17, (int)(4784128));
        // 5046272 + 24520 = 5070792 is stored as a value at object offset 124, not copied from.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 24520));
        // The fifth record goes to object offsets 104..119.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 111);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 104);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 119);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 112);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124, (uint)(ctx->GetU32(2)));
        // This lazy-creation step repeats nine times. The slot at 4784128 + offset is read, and if
        // it is zero, sub_003C03B0 is called with a constant in register 4. Its register-2 result
        // goes to a setup routine, whose own register-2 result is stored in the slot and read
        // back. Slot offsets map to object offsets as 10544→4, 10548→8, 10552→12, 12096→16,
        // 10560→20, 12100→24, 10520→28, 10524→32 and 10540→36, so the first slot is 4794672.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544)));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            // Both paths reload 4784128 into register 17, so the following slot reads use the same
            // base after the calls.
            ctx->SetS32(17, (int)(4784128));
        }
        else
        {
            ctx->SetU64(31, (ulong)((uint)(0 | 3110460)));
            ctx->SetS32(4, (int)(0 | 16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(0 | 3110468)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            // The slot is written and then read back, so register 3 holds the stored value, not a
            // stale zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10544, (uint)(ctx->GetU32(2)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544)));
            ctx->SetS32(17, (int)(4784128));
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548)));
        // Each object field write uses the previous slot's value held in register 3. The test that
        // follows concerns only the next slot.
        bool exists = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, (uint)(ctx->GetU32(3)));
        if (!exists)
        {
            ctx->SetU64(31, (ulong)((uint)(0 | 3110500)));
            ctx->SetS32(4, (int)(0 | 16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(0 | 3110508)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10548, (uint)(ctx->GetU32(2)));
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548)));
        ctx->SetS32(17, (int)(4784128));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552)));
        exists = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, (uint)(ctx->GetU32(3)));
        if (!exists)
        {
            ctx->SetU64(31, (ulong)((uint)(0 | 3110540)));
            ctx->SetS32(4, (int)(0 | 16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(0 | 3110548)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10552, (uint)(ctx->GetU32(2)));
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552)));
        ctx->SetS32(17, (int)(4784128));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096)));
        exists = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)(ctx->GetU32(3)));
        if (!exists)
        {
            ctx->SetU64(31, (ulong)((uint)(0 | 3110580)));
            ctx->SetS32(4, (int)(0 | 16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(0 | 3110588)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12096, (uint)(ctx->GetU32(2)));
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096)));
        ctx->SetS32(17, (int)(4784128));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560)));
        exists = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, (uint)(ctx->GetU32(3)));
        if (!exists)
        {
            ctx->SetU64(31, (ulong)((uint)(0 | 3110620)));
            ctx->SetS32(4, (int)(0 | 16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(0 | 3110628)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10560, (uint)(ctx->GetU32(2)));
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560)));
        ctx->SetS32(17, (int)(4784128));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100)));
        exists = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, (uint)(ctx->GetU32(3)));
        if (!exists)
        {
            ctx->SetU64(31, (ulong)((uint)(0 | 3110660)));
            ctx->SetS32(4, (int)(0 | 16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(0 | 3110668)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12100, (uint)(ctx->GetU32(2)));
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100)));
        ctx->SetS32(17, (int)(4784128));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520)));
        exists = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, (uint)(ctx->GetU32(3)));
        if (!exists)
        {
            ctx->SetU64(31, (ulong)((uint)(0 | 3110700)));
            // This slot passes 20 to sub_003C03B0, where the earlier slots pass 16.
            ctx->SetS32(4, (int)(0 | 20));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(0 | 3110708)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10520, (uint)(ctx->GetU32(2)));
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520)));
        ctx->SetS32(17, (int)(4784128));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524)));
        exists = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, (uint)(ctx->GetU32(3)));
        if (!exists)
        {
            ctx->SetU64(31, (ulong)((uint)(0 | 3110740)));
            // This slot passes 32.
            ctx->SetS32(4, (int)(0 | 32));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(0 | 3110748)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10524, (uint)(ctx->GetU32(2)));
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524)));
        ctx->SetS32(17, (int)(4784128));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540)));
        exists = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, (uint)(ctx->GetU32(3)));
        if (!exists)
        {
            ctx->SetU64(31, (ulong)((uint)(0 | 3110780)));
            // This slot passes 140.
            ctx->SetS32(4, (int)(0 | 140));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(0 | 3110788)));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540, (uint)(ctx->GetU32(2)));
        }
        // The last slot's value is written to object offset 36 below.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540)));
        // Offset 0 was cleared at the start and is now set to 1. The four sub_0027B660 calls below
        // each reread it and are skipped while it reads zero.
        ctx->SetS32(3, (int)(0 | 1));
        ctx->SetS32(5, (int)(5046272));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 24536));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, (uint)(ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, (uint)(ctx->GetU32(2)));
        ctx->SetU64(31, (ulong)((uint)(0 | 3110828)));
        ctx->SetS32(6, (int)(ctx->GetS32(16) + 40));
        // Called with register 4 = the instance stored at offset 4, register 5 = 5046272 + 24536 =
        // 5070808 and register 6 = object + 40, the first record.
        sub_0027B380(ctx, ram);
        ctx->SetS32(3, (int)(5046272));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
        // Offset 0 is reread before every call, so a change to it made by a callee affects the
        // calls after it.
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(3) + 24552));
        if (!isZero)
        {
            // Each of the four calls gets register 4 = the instance at offset 8 and register 6 =
            // object + 56, the second record. Register 5 differs per call: 5070824, 5070840,
            // 5070864 and 5070880.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
            ctx->SetU64(31, (ulong)((uint)(0 | 3110856)));
            ctx->SetS32(6, (int)(ctx->GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, (int)(5046272));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + 24568));
        if (!isZero)
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
            ctx->SetU64(31, (ulong)((uint)(0 | 3110884)));
            ctx->SetS32(6, (int)(ctx->GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, (int)(5046272));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + 24592));
        if (!isZero)
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
            ctx->SetU64(31, (ulong)((uint)(0 | 3110912)));
            ctx->SetS32(6, (int)(ctx->GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, (int)(5046272));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + 24608));
        if (!isZero)
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
            ctx->SetU64(31, (ulong)((uint)(0 | 3110940)));
            ctx->SetS32(6, (int)(ctx->GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }
        // sub_00277070 gets register 4 = the word at 5308416 + 20256 = 5328672 and register 5 =
        // 80.
        ctx->SetS32(2, (int)(5308416));
        ctx->SetS32(5, (int)(0 | 80));
        ctx->SetU64(31, (ulong)((uint)(0 | 3110956)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256)));
        sub_00277070(ctx, ram);
        // The object address is returned in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Saved registers are restored from the frame slots they were saved to, and then the
        // 112-byte frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        // Control returns through the dispatcher to the restored address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
