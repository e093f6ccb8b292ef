/*
 * Two routines that work on an object whose guest address arrives in register 4. sub_001638B8
 * fills a table of ten 28-byte entries at offset 112 and presets the fields after it. sub_001639F8
 * binds the object to a 32-byte record, passes two fixed record lists from guest memory through
 * helper calls, calls through a function pointer and resets the same ten entries. Both keep a
 * guest CPU frame: register 29 is lowered to reserve stack, registers 16 and up and the return
 * address in register 31 are saved there, and all are restored before RuntimeDispatcher.OnReturn.
 * Before every call, register 31 is set to the guest address to resume at, arguments go in
 * registers 4 to 7, and adding register 0 copies a value because guest register 0 reads as zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Runs sub_0014F3F0 on the object, stores an address at +104 and fills ten 28-byte entries
    /// from +112. It then zeroes or presets the fields from +392 to +575 and calls sub_0034DC18 on
    /// the block at +428.
    /// </summary>
    public static void sub_001638B8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the function returns at once, before any
        // register or stack change.
        if (RuntimeDispatcher.CheckEntry(0x001638B8u, ctx, ram)) return;
        // The 112-byte frame holds vector saves at +32..111, the return address at +16..23 and
        // scratch at +0..11, which later serves as twelve zero bytes.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(16));
        // Register 16 keeps the object pointer for the whole function, since register 4 is
        // overwritten as an argument.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(19));
        // This is the loop counter: it starts at 9 and counts down to -1, giving ten passes.
        ctx->SetS32(18, 9);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(20));
        // Register 17 walks the entries +112, +140 … +364; the next step would be +392, where the
        // scalar fields start.
        ctx->SetS32(17, (ctx->GetS32(16) + 112));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(31, 0x001638E8ul);
        // This base stays in register 20; each pass derives the argument 5832704 - 16576 = 5816128
        // from it.
        ctx->SetS32(20, 5832704);
        sub_0014F3F0(ctx, ram);
        // Register 19 holds -1, the value that register 18 must reach to end the loop.
        ctx->SetS32(19, -1);
        ctx->SetS32(2, 4915200);
        // 4915200 + 4688 = 4919888 is stored at object +104, the offset whose word sub_001639F8
        // reads to find its indirect call target.
        ctx->SetS32(2, (ctx->GetS32(2) + 4688));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 104u), ctx->GetU32(2));
        bool __branch;
        do
        {
            // Register 5 gets its upper 16 bits here and its lower 16 bits from the OR two lines
            // down, and both argument registers go to sub_004128A0.
            ctx->SetS32(5, -1770651648);
            ctx->SetS32(4, (ctx->GetS32(20) + -16576));
            ctx->SetU64(5, (ctx->GetU64(5) | 24810ul));
            ctx->SetU64(31, 0x0016390Cul);
            // The counter drops before the calls and the test, so the test sees 8 on the first
            // pass and -1 on the tenth.
            ctx->SetS32(18, (ctx->GetS32(18) + -1));
            sub_004128A0(ctx, ram);
            // The return value of sub_004128A0 in register 2 goes into entry +12, and then
            // sub_0017A660 is called with the entry address.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12u), ctx->GetU32(2));
            ctx->SetU64(31, 0x00163918ul);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0017A660(ctx, ram);
            // The loop state is kept in registers 17 to 20, saved on entry, so this test depends
            // on those values surviving both calls.
            __branch = !((ctx->GetU64(18) == ctx->GetU64(19)));
            // Register 17 also advances after the last pass, but it is not read again before being
            // restored.
            ctx->SetS32(17, (ctx->GetS32(17) + 28));
        } while (__branch);
        // -65536 sign-extends, and the OR with 65535 fills the low half, so register 2 becomes all
        // ones and its low word 0xFFFFFFFF is stored at +412.
        ctx->SetS32(2, -65536);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 392u), ctx->GetU32(0));
        ctx->SetU64(2, (ctx->GetU64(2) | 65535ul));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 396u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 400u), ctx->GetU32(0));
        // The writes to +392 through +424 all happen before sub_0034DC18 is called on +428.
        ctx->SetS32(4, (ctx->GetS32(16) + 428));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 404u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 408u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 424u), ctx->GetU32(0));
        ctx->SetU64(31, 0x0016394Cul);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 412u), ctx->GetU32(2));
        sub_0034DC18(ctx, ram);
        ctx->SetS32(3, (ctx->GetS32(16) + 476));
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetU32(0));
        ctx->SetS32(4, (ctx->GetS32(16) + 516));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetU32(0));
        ctx->SetS32(5, (ctx->GetS32(16) + 528));
        // The bits at 4915200 + 1536 pass through FPU register 0 unchanged and are stored at +488.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1536u)));
        // Three zero words at stack +0..11 form a 12-byte zero source for the copies below.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(0));
        // Register 2 holds the object pointer when the function returns.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 488u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 476u), ctx->GetU32(0));
        // Each LoadDoubleLeft/LoadDoubleRight pair moves one 8-byte value without needing 8-byte
        // alignment, and together with the 4-byte read it copies 12 bytes, here from stack +0..11
        // to object +504..515.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3,  (ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3,  (ctx->GetU32(29) + 0u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(16) + 511u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(16) + 504u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 512u), ctx->GetU32(6));
        // The 12 bytes just written at +504..515 are copied on to +492..503, so both groups end up
        // zero.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3,  (ctx->GetU32(16) + 511u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3,  (ctx->GetU32(16) + 504u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 512u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(16) + 499u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(16) + 492u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 500u), ctx->GetU32(6));
        // Registers 4 and 5 still point at +516 and +528, so these lines zero two more 12-byte
        // groups.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 516u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 528u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 560u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 564u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 568u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 572u), ctx->GetU32(0));
        // Restores the saved registers and the return address, then pops the frame, and OnReturn
        // continues at the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,  (ctx->GetU32(29) + 96u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,  (ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram,  (ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram,  (ctx->GetU32(29) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram,  (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,  (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Binds the object to a 32-byte record chosen by the word at +4 of the structure in register
    /// 5. It passes two fixed record lists through helper calls on that record and calls a function
    /// found through the object's +104 word. It then resets object fields and the ten 28-byte
    /// entries at +112.
    /// </summary>
    public static void sub_001639F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001639F8u, ctx, ram)) return;
        // The 192-byte frame holds copied lists at +0..23 and +32..63, a zero source at +64..75,
        // the return address at +80 and six saved vector registers at +96..191.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(16));
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(17));
        ctx->SetS32(16, 4915200);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(18));
        // Register 17 holds the object pointer throughout.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(20));
        ctx->SetS32(16, (ctx->GetS32(16) + 1568));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(19));
        // Register 21 keeps the address of the second local list, stack +32, until the second loop
        // takes it over.
        ctx->SetS32(21, (ctx->GetS32(29) + 32));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU64(31));
        // Copies 24 bytes from 4915200 + 1544 to stack +0..23 in three 8-byte moves; the first
        // loop reads them as three 8-byte records.
        ctx->SetS32(9, (ctx->GetS32(2) + 1544));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6,  (ctx->GetU32(9) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6,  (ctx->GetU32(9) + 0u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7,  (ctx->GetU32(9) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7,  (ctx->GetU32(9) + 8u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8,  (ctx->GetU32(9) + 23u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8,  (ctx->GetU32(9) + 16u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 7u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 0u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 15u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 16u));
        // Copies 32 bytes from 4915200 - 1032 = 4914168 to stack +32..63, which the second loop
        // reads as four 8-byte records.
        ctx->SetS32(7, (ctx->GetS32(3) + -1032));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2,  (ctx->GetU32(7) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2,  (ctx->GetU32(7) + 0u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4,  (ctx->GetU32(7) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4,  (ctx->GetU32(7) + 8u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6,  (ctx->GetU32(7) + 23u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6,  (ctx->GetU32(7) + 16u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 39u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 32u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 47u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 55u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 48u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2,  (ctx->GetU32(7) + 31u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2,  (ctx->GetU32(7) + 24u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 63u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 56u));
        ctx->SetS32(6, 4849664);
        ctx->SetS32(2, 4784128);
        // The index is stored at object +0 and then shifted left 5 to select a 32-byte record;
        // index 3 gives offset 96 from the base pointer loaded through the word at 4784128 + 8160.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8160u)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 1664u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), ctx->GetU32(3));
        ctx->SetS32(3, ((int)ctx->GetU32(3) << 5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 0u)));
        // Register 18 is the selected record: its +28 is cleared and its +24 set to the object
        // pointer before sub_004111C0 runs.
        ctx->SetS32(18, (ctx->GetS32(3) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 28u), ctx->GetU32(0));
        ctx->SetU64(31, 0x00163AD8ul);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 24u), ctx->GetU32(17));
        sub_004111C0(ctx, ram);
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        var __cond0 = !((ctx->GetU64(6) == ctx->GetU64(0)));
        // Register 20 keeps the return value of sub_004111C0 and passes it as the first argument
        // to sub_00462CF0 and to every sub_00462EE8 call.
        ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
        if (!__cond0)
        {
            ctx->SetS32(2, 4915200);
            ctx->SetS32(6, (ctx->GetS32(2) + -96));
        }
        // sub_00462CF0 gets that value, then zero, the address in register 6 and 100; its result
        // is stored at record +20 and reread before each sub_00462EE8 call.
        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(7, 100);
        ctx->SetU64(31, 0x00163B00ul);
        // The counter starts at 2 and drops before each test, giving three passes, one for each
        // record at stack +0, +8 and +16.
        ctx->SetS32(19, 2);
        sub_00462CF0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 20u), ctx->GetU32(2));
        ctx->SetU64(16, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
        while(true)
        {
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
            ctx->SetU64(31, 0x00163B20ul);
            ctx->SetS32(19, (ctx->GetS32(19) + -1));
            // For each record, sub_0014F4C0 gets the selected record, the record's word +4 and its
            // word +0. sub_00462EE8 then gets the handle, record +20 and the same word +0.
            sub_0014F4C0(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 20u)));
            ctx->SetU64(31, 0x00163B34ul);
            ctx->SetS32(16, (ctx->GetS32(16) + 8));
            sub_00462EE8(ctx, ram);
            // The exit test comes after both calls, so the next record's +4 word is loaded only
            // when another pass follows.
            if ((ctx->GetS64(19) < ctx->GetS64(0)))
            {
                break;
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
        }
        // The list address moves into register 16 before register 21 is reused for the constant
        // 983040.
        ctx->SetU64(16, (ctx->GetU64(21) + ctx->GetU64(0)));
        // The counter starts at 3, giving four passes over the records at stack +32..63.
        ctx->SetS32(19, 3);
        ctx->SetS32(21, 983040);
        ctx->SetS32(6, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 0u))));
        while(true)
        {
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            ctx->SetS32(19, (ctx->GetS32(19) + -1));
            ctx->SetU64(31, 0x00163B64ul);
            // Each record is read as signed halfwords at +0 and +2 and a word at +4, and
            // sub_0014F740 gets the selected record, word +4, halfword +0 and halfword +2.
            ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 2u))));
            sub_0014F740(ctx, ram);
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 0u))));
            // The third argument to sub_00462EE8 is 15728640 unless halfword +0 is zero, in which
            // case it is 983040. The test on the sign-extended value is true only for a zero
            // halfword.
            ctx->SetS32(6, 15728640);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 20u)));
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            if ((ctx->GetU64(2) == 0ul))
            {
                ctx->SetU64(6, (ctx->GetU64(21)));
            }
            ctx->SetU64(31, 0x00163B80ul);
            ctx->SetS32(16, (ctx->GetS32(16) + 8));
            sub_00462EE8(ctx, ram);
            if ((ctx->GetS64(19) < ctx->GetS64(0)))
            {
                break;
            }
            ctx->SetS32(6, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 0u))));
        }
        ctx->SetU64(31, 0x00163B90ul);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        // sub_0017AC10 runs on the object before +8..19 is overwritten with 12 bytes from 5308416
        // - 21448 = 5286968.
        sub_0017AC10(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(4, (ctx->GetS32(2) + -21448));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8,  (ctx->GetU32(4) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8,  (ctx->GetU32(4) + 0u));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(17) + 15u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(17) + 8u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16u), ctx->GetU32(9));
        // The word at object +104 points to a block with a signed 16-bit offset at +128 and a
        // function address at +132. The function is called with register 4 set to the object plus
        // that offset, so an offset of 8 passes object + 8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 104u)));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 128u))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 132u)));
        var __ptr1 = (ctx->GetU32(2));
        ctx->SetU64(31, 0x00163BC4ul);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__ptr1, ctx, ram);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72u), ctx->GetU32(0));
        // 4294944432 is 2^32 - 22864, so the 32-bit sum wraps to 5308416 - 22864 = 5285552, and
        // the word read there is stored at object +424.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944432u)));
        ctx->SetS32(5, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68u), ctx->GetU32(0));
        ctx->SetS32(2, (ctx->GetS32(17) + 112));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU32(0));
        ctx->SetS32(4, 9);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 424u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(0));
        // Twelve zero bytes from stack +64..75 are copied to object +548..559.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6,  (ctx->GetU32(29) + 71u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6,  (ctx->GetU32(29) + 64u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 72u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(17) + 555u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(17) + 548u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 556u), ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 404u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 420u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 416u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 560u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 564u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 544u), ctx->GetU32(0));
        bool __branch0;
        // Writes 1 at +20 and 0 at +16 of each 28-byte entry from +112. The counter starts at 9
        // and is tested with >= 0 after the decrement, giving ten passes that end at +364.
        do
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 20u), ctx->GetU32(5));
            ctx->SetS32(4, (ctx->GetS32(4) + -1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 16u), ctx->GetU32(0));
            __branch0 = (ctx->GetS64(4) >= ctx->GetS64(0));
            ctx->SetS32(2, (ctx->GetS32(2) + 28));
        } while (__branch0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 396u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 392u), ctx->GetU32(0));
        // Restores six vector registers and the return address, pops the 192-byte frame and
        // returns through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,  (ctx->GetU32(29) + 176u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,  (ctx->GetU32(29) + 160u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram,  (ctx->GetU32(29) + 144u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram,  (ctx->GetU32(29) + 128u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram,  (ctx->GetU32(29) + 112u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram,  (ctx->GetU32(29) + 96u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,  (ctx->GetU32(29) + 80u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
