/*
 * Two routines that work on a CPU register context and a guest memory array, passing arguments in
 * registers 4 to 6 and results in register 2. Each reserves a frame below register 29 and saves
 * registers 16 upward plus 31 there. It then works through Ps2Memory reads and writes and calls to
 * other routines in this class. At the end it restores those registers and passes register 31 to
 * RuntimeDispatcher.OnReturn. sub_00291C18 fills fixed fields of an object and runs a chain of
 * setup calls on it. sub_00291F70 compares a byte string against table entries, dispatches to one
 * of several handlers that fill a large frame buffer, and returns a value built from that buffer.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object base in register 4 and a flag word in register 5. It writes words at +132
    /// and +140 and runs setup calls. When the word at +0 is nonzero, it also calls component
    /// routines, some only when their field is nonzero. It then initialises fifteen sub-objects
    /// through sub_00147668 and overwrites +132 and +140 with new values. Finally it calls
    /// sub_003C0480 on the object when bit 0 of the flag word is set.
    /// </summary>
    public static unsafe void sub_00291C18(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped entirely, so no frame is reserved and
        // no register or memory is changed.
        if (RuntimeDispatcher.CheckEntry(0x00291C18u, ctx, ram)) return;
        // Reserves 64 bytes: registers 16, 17 and 18 go at offsets 48, 32 and 16 as 128-bit values
        // and register 31 at offset 0, and all are restored from the same offsets before return.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(3, ctx->GetS32(3) + 32224);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Register 17 keeps the object base and register 18 the flag word for the rest of the
        // routine, because registers 4 and 5 are reused as call arguments; register 0 is read as
        // zero here, so the addition is a plain copy.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 32120);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // Register 3 holds 4980736 + 32224 = 5012960 here. The words stored at +132 and +140 are
        // replaced near the end of the routine, so only the calls made in between see these
        // values.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
        // sub_00142D38 receives both the word stored at +136 in register 4 and the address of that
        // field in register 5.
        ctx->SetS32(5, ctx->GetS32(17) + 136);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(2));
        ctx->SetU64(31, 2694236ul);
        // Register 16 keeps 4849664 across the next calls, and its word at +1664 is read again for
        // both sub_004111B8 and sub_00411190, so this relies on the calls leaving register 16
        // unchanged.
        ctx->SetS32(16, 4849664);
        sub_00142D38(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 20);
        ctx->SetU64(31, 2694252ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
        sub_00277398(ctx, ram);
        ctx->SetU64(31, 2694260ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
        sub_004111B8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
        ctx->SetU64(31, 2694272ul);
        // The result of sub_004111B8 in register 2 becomes the second argument of sub_00411190.
        // That call's result in turn becomes the first argument of sub_00462E08, with the word at
        // +156 as the second.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00411190(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156u));
        ctx->SetU64(31, 2694284ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00462E08(ctx, ram);
        // A zero word at +0 skips the whole block of component calls. The test is taken before
        // register 2 is reloaded with 4915200, which the code after the block uses as a base.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool branchTaken13 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 4915200);
        if (!branchTaken13)
        {
            // The three calls below each pass a word field (+4, +8, +12) as the first argument and
            // the address of an embedded area (+40, +56, +72, 16 bytes apart) as the second.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(31, 2694308ul);
            ctx->SetS32(5, ctx->GetS32(17) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetU64(31, 2694320ul);
            ctx->SetS32(5, ctx->GetS32(17) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetU64(31, 2694332ul);
            ctx->SetS32(5, ctx->GetS32(17) + 72);
            sub_0027BB08(ctx, ram);
            // Register 4 becomes 1 if either the word at +96 or the word at +88 is nonzero, and
            // the +88 word is read only when +96 is zero. For example, +96 = 0 and +88 = 5 still
            // sets register 4 to 1.
            ctx->SetS32(3, ctx->GetS32(17) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool branchTaken14 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!branchTaken14)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
                branchTaken14 = !(ctx->GetU64(2) == ctx->GetU64(0));
            }
            if (branchTaken14)
            {
                ctx->SetS32(4, 1);
            }
            bool branchTaken16 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(17) + 104);
            if (!branchTaken16)
            {
                // sub_002807D8 is called with the word at +16 and the address +88, which is still
                // in register 5 from the copy above. Register 3 is recomputed afterwards because
                // the call may change it.
                ctx->SetU64(31, 2694384ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(17) + 104);
            }
            // Applies the same two-word test to the area at +104, using the words at +112 and
            // +104, to decide whether sub_0027C518 is called with the word at +20.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool branchTaken17 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!branchTaken17)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
                branchTaken17 = !(ctx->GetU64(2) == ctx->GetU64(0));
            }
            if (branchTaken17)
            {
                ctx->SetS32(4, 1);
            }
            // Each following test first loads the next field (+24, +28, +32, +36) into register 4.
            // A nonzero field is therefore passed straight through as the first argument, with the
            // word at +124 as the second, while a zero field skips its call.
            bool branchTaken19 = (ctx->GetU64(4) == ctx->GetU64(0));
            if (branchTaken19)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
            }
            else
            {
                ctx->SetU64(31, 2694436ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
            }
            bool branchTaken20 = (ctx->GetU64(4) == ctx->GetU64(0));
            if (branchTaken20)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            }
            else
            {
                ctx->SetU64(31, 2694456ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            }
            bool branchTaken21 = (ctx->GetU64(4) == ctx->GetU64(0));
            if (branchTaken21)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            }
            else
            {
                ctx->SetU64(31, 2694476ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            }
            bool branchTaken22 = (ctx->GetU64(4) == ctx->GetU64(0));
            if (branchTaken22)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            }
            else
            {
                ctx->SetU64(31, 2694496ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            }
            bool branchTaken23 = (ctx->GetU64(4) == ctx->GetU64(0));
            // Register 2 is reset to 4915200 after the last optional call, because sub_0027B058
            // can overwrite it and the code after the block adds offsets to it.
            ctx->SetS32(2, 4915200);
            if (!branchTaken23)
            {
                ctx->SetU64(31, 2694516ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                sub_0027B058(ctx, ram);
                ctx->SetS32(2, 4915200);
            }
        }
        // Stores 4915200 - 13328 = 4901872 at +976 before the first of the fifteen sub-object
        // steps.
        ctx->SetS32(5, 4915200);
        ctx->SetS32(2, ctx->GetS32(2) + -13328);
        // Each of the fifteen steps takes a sub-object at a descending offset from 940 down to 416
        // and stores a word at its +32. It then calls sub_00147668 with the sub-object in register
        // 4 and 2 in register 5. The stored word rises by 592 per step: 4902456 for +940, 4903048
        // for +900, and so on up to 4910744 for +416. The offset gaps vary between 36, 40 and 44
        // bytes.
        ctx->SetS32(3, ctx->GetS32(17) + 940);
        ctx->SetS32(5, ctx->GetS32(5) + -12744);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 976u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(5));
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(31, 2694556ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 900);
        ctx->SetS32(2, ctx->GetS32(2) + -12152);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694584ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 864);
        ctx->SetS32(2, ctx->GetS32(2) + -11560);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694612ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 828);
        ctx->SetS32(2, ctx->GetS32(2) + -10968);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694640ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 792);
        ctx->SetS32(2, ctx->GetS32(2) + -10376);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694668ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 756);
        ctx->SetS32(2, ctx->GetS32(2) + -9784);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694696ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 720);
        ctx->SetS32(2, ctx->GetS32(2) + -9192);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694724ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 684);
        ctx->SetS32(2, ctx->GetS32(2) + -8600);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694752ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 648);
        ctx->SetS32(2, ctx->GetS32(2) + -8008);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694780ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 612);
        ctx->SetS32(2, ctx->GetS32(2) + -7416);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694808ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 576);
        ctx->SetS32(2, ctx->GetS32(2) + -6824);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694836ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 540);
        ctx->SetS32(2, ctx->GetS32(2) + -6232);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694864ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 496);
        ctx->SetS32(2, ctx->GetS32(2) + -5640);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694892ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 452);
        ctx->SetS32(2, ctx->GetS32(2) + -5048);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694920ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, ctx->GetS32(17) + 416);
        ctx->SetS32(2, ctx->GetS32(2) + -4456);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(2));
        ctx->SetU64(31, 2694948ul);
        ctx->SetS32(5, 2);
        sub_00147668(ctx, ram);
        // sub_002E86B8 gets the address +148 and 2, the same second argument the sub-object calls
        // received.
        ctx->SetS32(4, ctx->GetS32(17) + 148);
        ctx->SetU64(31, 2694960ul);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        // The words at +140 and +132 written at entry are now replaced: +140 becomes 4915200 -
        // 3272 = 4911928 and +132 becomes 4980736 - 2192 = 4978544.
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, ctx->GetS32(2) + -3272);
        ctx->SetS32(3, ctx->GetS32(3) + -2192);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(2));
        // Only bit 0 of the flag word kept from entry matters here. An odd value such as 3 calls
        // sub_003C0480 with the object, while an even value skips it.
        ctx->SetU64(4, ctx->GetU64(18) & 1ul);
        bool branchTaken24 = (ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, ctx->GetU32(3));
        if (!branchTaken24)
        {
            ctx->SetU64(31, 2695000ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Restores the saved registers and releases the 64-byte frame, so register 31 again holds
        // its value from entry rather than the one set before the last call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 and a byte string in register 5 and returns a value in
    /// register 2. The value is 0 when the third table comparison returns nonzero, and otherwise
    /// the result of sub_00344028 after one of the handlers has filled the frame buffer.
    /// </summary>
    public static unsafe void sub_00291F70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00291F70u, ctx, ram)) return;
        // Reserves 8240 bytes. The lowest 8192 form a buffer whose address is passed to the
        // handlers, with register 31 saved at 8192 and registers 17 and 16 at 8208 and 8224.
        ctx->SetS32(29, ctx->GetS32(29) + -8240);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8224u, ctx->GetVec(16));
        ctx->SetS32(6, 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8208u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 8192u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Zeroes the buffer's first halfword so it is zero before any handler receives the buffer.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(0) & 0xFFFFu));
        ctx->SetS32(4, 4980736);
        ctx->SetS32(4, ctx->GetS32(4) + 31128);
        // A leading byte of 48 or 49 is skipped, and any other byte restores register 16 to the
        // string start. The byte minus 48 is masked to 8 bits: 49 gives 1, and since 1 < 1 is
        // false the pointer stays advanced. By contrast, 32 gives 240 and 65 gives 17; both exceed
        // the preset 1 in register 2, so the pointer is reset.
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 0u));
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + -48);
        ctx->SetU64(3, ctx->GetU64(3) & 255ul);
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1u : 0u);
        if (ctx->GetU64(2) != 0ul)
        {
            ctx->SetU64(16, ctx->GetU64(5));
        }
        ctx->SetU64(31, 2695100ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // First comparison: sub_0047CBB0 with the table entry at 4980736 + 31128, the possibly
        // advanced string and 8 in register 6. A zero result selects sub_00292188.
        sub_0047CBB0(ctx, ram);
        bool branchTaken27 = false;
        bool branchTaken25 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 4980736);
        if (!branchTaken25)
        {
            // The handler gets the object in register 4, the word at object+144 in register 5
            // (read after register 4 is set) and the buffer in register 6.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2695124ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
            sub_00292188(ctx, ram);
        }
        else
        {
            // Second comparison against the entry at 4980736 + 31144, again with 8; a zero result
            // selects sub_002920A0 with the same arguments.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 31144);
            ctx->SetU64(31, 2695148ul);
            ctx->SetS32(6, 8);
            sub_0047CBB0(ctx, ram);
            bool branchTaken26 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 4980736);
            if (!branchTaken26)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2695172ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
                sub_002920A0(ctx, ram);
            }
            else
            {
                // Third comparison uses sub_0047C808 against the entry at 4980736 + 31112. A
                // nonzero result sets branchTaken27, which skips the trailing block, and register
                // 2 is cleared first so the routine then returns 0.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2695192ul);
                ctx->SetS32(4, ctx->GetS32(4) + 31112);
                sub_0047C808(ctx, ram);
                branchTaken27 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branchTaken27)
                {
                    // On a zero result, sub_0034A810 is called with two fixed addresses and 0. If
                    // it returns nonzero, the word it points at becomes the second argument of
                    // sub_003DFCA0; otherwise 0 is passed, with the buffer as the first argument
                    // in either case.
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 4980736);
                    ctx->SetS32(5, ctx->GetS32(5) + 31248);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetU64(31, 2695224ul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0034A810(ctx, ram);
                    bool branchTaken28 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branchTaken28)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                    }
                    ctx->SetU64(31, 2695244ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);
                }
            }
        }
        // branchTaken27 starts false, so the first two handler paths always reach this block, and
        // the third path reaches it only on a zero comparison result.
        if (!branchTaken27)
        {
            // sub_003DFC40 is called three times on the buffer, with sub_002753B8 between the
            // first two calls. Only the register 2 left by the final call feeds the computation
            // below.
            ctx->SetU64(31, 2695252ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 2695260ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_002753B8(ctx, ram);
            ctx->SetU64(31, 2695268ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 2695276ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            // Register 4 becomes register 2 plus one, doubled: a result of 10 gives (10 + 1) * 2 =
            // 22 for sub_00344028.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 2695288ul);
            ctx->SetS32(4, unchecked((int)((uint)(ctx->GetU32(2) << 1))));
            sub_00344028(ctx, ram);
            // The sub_00344028 result is kept in register 16 because sub_003DFCA0 may overwrite
            // register 2. It is passed as the first argument with the buffer as the second, then
            // copied into register 2 as the return value.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2695304ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // Restores registers 16, 17 and 31 and releases the frame, leaving register 2 holding the
        // return value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8208u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 8192u));
        ctx->SetS32(29, ctx->GetS32(29) + 8240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
