/*
 * Two routines work on the emulated CPU state in ctx and the memory in ram, with register 29 as
 * stack pointer, 31 as return address, 4–7 as arguments, 2 as result and 0 as a constant zero.
 * sub_00268600 takes a pointer in register 4 and queries the block at 0x00514D30. It then four
 * times gets a record from sub_003C03B0, fills it and passes it with that pointer to sub_0026EEB8.
 * When that call returns zero, it appends the record to a list kept at pointer+44 and links the
 * record back to the pointer. sub_00268898 clears several words and runs a fixed chain of calls on
 * pointers read from globals near 0x0050A680. Both keep registers 16, 17 and 31 in a 64-byte frame
 * and leave through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
    // Function: sub_00268600 at 0x00268600
    public static unsafe void sub_00268600(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this address, the whole body, frame
        // setup included, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x00268600, ctx, ram)) return;

        // Reserves a 64-byte frame: registers 16 and 17 go to offsets 48 and 32 as full 128-bit
        // values, the return address to 16, and offsets 0–12 hold the four record pointers built
        // below.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -64);
        ctx->SetS32(2, (int)(0x00510000u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 16 keeps the incoming argument for the whole routine, because register 4 is
        // reused for every call.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // Register 17 becomes 0x00510000 + 19760 = 0x00514D30 and is passed to both sub_0034ABB0
        // calls.
        ctx->SetS32(17, (int)ctx->GetS32(2) + 19760);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // JAL sub_0034ABB0
        ctx->SetU64(31, 0x00268624UL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0034ABB0(ctx, ram);

        // Only a nonzero first result triggers the second call; that call's result is the base
        // whose halfword at +1376 is copied to 0x00514D30 + 1224.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // JAL sub_0034ABB0
            ctx->SetU64(31, 0x00268634UL);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0034ABB0(ctx, ram);
            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1376u)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 1224u, (ushort)(ctx->GetU32(3)));
        }

        // JAL sub_00270278
        ctx->SetU64(31, 0x00268644UL);
        sub_00270278(ctx, ram);

        // Each of the four blocks asks sub_003C03B0 for a record, passing a size in register 4,
        // and fills it through the pointer returned in register 2; 28 bytes covers the seven words
        // written at offsets 0–24.
        ctx->SetS32(4, (int)(28u));
        // JAL sub_003C03B0
        ctx->SetU64(31, 0x0026864CUL);
        sub_003C03B0(ctx, ram);
        // Register 3 becomes 4980736 - 4136 = 0x004BEFD8 and is stored at +24; the later records
        // get 0x004BEF90, 0x004BEF48 and 0x004BEF00, each 72 lower.
        ctx->SetS32(3, 4980736);
        ctx->SetS32(6, (int)(-1));
        ctx->SetS32(4, (int)(1u));
        ctx->SetS32(3, (int)ctx->GetS32(3) + -4136);
        // In the first record +0 is 0, rising to 1, 2 and 3 in the following records; +4 and +12
        // are -1, +8 and +16 are 0, and +20 is 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(4));
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(6));
        // sub_0026EEB8 receives the saved argument in register 4 and the new record in register 5.
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0));
        // JAL sub_0026EEB8
        ctx->SetU64(31, 0x00268688UL);
        // The record pointer is kept in stack slot 0 because the call overwrites register 2; slots
        // 4, 8 and 12 serve the later records.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));
        sub_0026EEB8(ctx, ram);

        // Register 4 is set to arg+44 on both paths but is used only when sub_0026EEB8 returned
        // zero.
        bool isZero1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)ctx->GetS32(16) + 44);
        if (isZero1)
        {
            // Compares the word at arg+48 with the word at arg+52; with 0x1000 and 0x1010 the
            // first is lower, so the record is stored at 0x1000 and arg+48 becomes 0x1004.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);

            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
                ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)ctx->GetS32(2) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(4));
            }
            else
            {
                // JAL sub_0026E538
                ctx->SetU64(31, 0x002686C8UL);
                // If there is no room, sub_0026E538 gets arg+44 in register 4, the word from
                // arg+48 in register 5 and the address of the stack slot holding the record in
                // register 6.
                ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_0026E538(ctx, ram);
            }

            // On both append paths the record is reloaded from its slot and its +8 word, zeroed
            // above, is set to the argument. A nonzero result from sub_0026EEB8 leaves +8 at zero
            // and skips the append.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(16));
        }

        ctx->SetS32(4, (int)(28u));
        // JAL sub_003C03B0
        ctx->SetU64(31, 0x002686D8UL);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(6, (int)(1u));
        ctx->SetS32(7, (int)(-1));
        ctx->SetS32(3, (int)ctx->GetS32(3) + -4208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(6));
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(7));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0));
        // JAL sub_0026EEB8
        ctx->SetU64(31, 0x00268714UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
        sub_0026EEB8(ctx, ram);

        bool isZero2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)ctx->GetS32(16) + 44);
        if (isZero2)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
            // Register 6 is set before the branch so that sub_0026E538 receives the slot address;
            // the direct-store path does not read it.
            ctx->SetS32(6, (int)ctx->GetS32(29) + 4);

            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
                ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)ctx->GetS32(2) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(4));
            }
            else
            {
                // JAL sub_0026E538
                ctx->SetU64(31, 0x00268754UL);
                sub_0026E538(ctx, ram);
            }

            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(16));
        }

        ctx->SetS32(4, (int)(28u));
        // JAL sub_003C03B0
        ctx->SetU64(31, 0x00268764UL);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);
        ctx->SetS32(8, (int)(-1));
        ctx->SetS32(6, (int)ctx->GetS32(6) + -4280);
        // The third record gets +0 = 2 and +24 = 0x004BEF48, with the other words as before.
        ctx->SetS32(3, (int)(2u));
        ctx->SetS32(7, (int)(1u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(8));
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(7));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0));
        // JAL sub_0026EEB8
        ctx->SetU64(31, 0x002687A4UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
        sub_0026EEB8(ctx, ram);

        bool isZero3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)ctx->GetS32(16) + 44);
        if (isZero3)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
            ctx->SetS32(6, (int)ctx->GetS32(29) + 8);

            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
                ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)ctx->GetS32(2) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(4));
            }
            else
            {
                // JAL sub_0026E538
                ctx->SetU64(31, 0x002687E4UL);
                sub_0026E538(ctx, ram);
            }

            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(16));
        }

        // The fourth record is 32 bytes and also zeroes +28.
        ctx->SetS32(4, (int)(32u));
        // JAL sub_003C03B0
        ctx->SetU64(31, 0x002687F4UL);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, 4980736);
        ctx->SetS32(8, (int)(-1));
        ctx->SetS32(6, (int)ctx->GetS32(6) + -4352);
        ctx->SetS32(3, (int)(3u));
        ctx->SetS32(7, (int)(1u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(8));
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(7));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
        // JAL sub_0026EEB8
        ctx->SetU64(31, 0x00268838UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
        sub_0026EEB8(ctx, ram);

        // When sub_0026EEB8 returns nonzero, register 16 is restored at once; the other path
        // restores it only after using it as the append target and back-link value.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        else
        {
            ctx->SetS32(4, (int)ctx->GetS32(16) + 44);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
            ctx->SetS32(6, (int)ctx->GetS32(29) + 12);

            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u)));
                ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)ctx->GetS32(2) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(4));
            }
            else
            {
                // JAL sub_0026E538
                ctx->SetU64(31, 0x0026887CUL);
                sub_0026E538(ctx, ram);
            }

            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(16));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }

        // Restores register 17 and the return address, releases the frame and hands the return
        // address to RuntimeDispatcher.OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00268898 at 0x00268898
    public static unsafe void sub_00268898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00268898, ctx, ram)) return;

        // Uses the same 64-byte frame layout; only slot 0 holds a value that is passed by address.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -64);
        ctx->SetS32(2, (int)(0x00510000u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(16, (int)(0x00510000u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 16 becomes 0x00514D30, the block sub_00268600 also uses, and register 17
        // becomes 0x00510000 + 19376 = 0x00514BB0.
        ctx->SetS32(16, (int)ctx->GetS32(16) + 19760);
        ctx->SetS32(17, (int)ctx->GetS32(2) + 19376);
        // Clears the word at 0x00514BB0 + 128 and the word at +932 of the object whose pointer is
        // stored at 0x00514D30 + 364.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 128u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 932u, ctx->GetU32(0));
        // JAL sub_0034E330
        ctx->SetU64(31, 0x002688CCUL);
        // This store runs before sub_0034E330 and zeroes +28 of the object whose address arrived
        // in register 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(0));
        sub_0034E330(ctx, ram);

        ctx->SetS32(2, (int)(0x00510000u));
        // JAL sub_002224E0
        ctx->SetU64(31, 0x002688D8UL);
        // The large unsigned offsets wrap modulo 2^32 and act as negative offsets: 0x00510000 +
        // 4294944388 = 0x0050A684, and the word there is passed to sub_002224E0.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u)));
        sub_002224E0(ctx, ram);
        // JAL sub_00178088
        ctx->SetU64(31, 0x002688E0UL);
        sub_00178088(ctx, ram);
        ctx->SetS32(2, (int)(0x00510000u));
        // Loads the pointer at 0x0050A6B4 and clears its word at +16.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1208u)));
        // The word at 0x00514D30 + 1208 gates the two calls below; they run only when it is zero.
        bool flagIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is reloaded before the branch and again after the calls, which return values
        // in it, because it is the base for the global read before sub_0024A078.
        ctx->SetS32(2, (int)(0x00510000u));

        if (flagIsZero)
        {
            ctx->SetS32(2, (int)(0x00510000u));
            // JAL sub_00251AE8
            ctx->SetU64(31, 0x00268904UL);
            // Passes the word at 0x0050A6AC to sub_00251AE8 and forwards that call's result to
            // sub_0033F260.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u)));
            sub_00251AE8(ctx, ram);
            // JAL sub_0033F260
            ctx->SetU64(31, 0x0026890CUL);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0033F260(ctx, ram);
            ctx->SetS32(2, (int)(0x00510000u));
        }

        // JAL sub_0024A078
        ctx->SetU64(31, 0x00268918UL);
        // sub_0024A078 runs on every path, with the word at 0x0050A694.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u)));
        sub_0024A078(ctx, ram);

        ctx->SetS32(2, (int)(0x00510000u));
        ctx->SetS32(3, (int)(1u));
        // Loads the pointer stored at 0x00510000 + 6708 = 0x00511A34 and sets the word at
        // 0x00514BB0 + 132 to 1 before the first word of that object is tested.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 6708u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, ctx->GetU32(3));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u)));
        bool entryIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(2u));

        if (!entryIsZero)
        {
            // When that word is nonzero, sub_00264FE0 gets the same pointer in register 4 and, in
            // register 5, the stack address of a word holding 2.
            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            // JAL sub_00264FE0
            ctx->SetU64(31, 0x00268940UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));
            sub_00264FE0(ctx, ram);
        }

        ctx->SetS32(2, (int)(0x00510000u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // Loads the pointer at 0x0050A680; the halfword at its +90 is read, stored back with bit 0
        // set, so 0x0004 becomes 0x0005 and 0x0005 stays 0x0005, and the word at +152 and the
        // halfword at +94 are cleared.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetZ32(4, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 90u)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetU64(4, ctx->GetU64(4) | 1UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 152u, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 94u, (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 90u, (ushort)(ctx->GetU32(4)));
        // Releases the frame after registers 16, 17 and 31 were reloaded above and returns through
        // RuntimeDispatcher.OnReturn.
        ctx->SetS32(29, (int)ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
}
