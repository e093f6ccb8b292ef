/*
 * Sets up a large structure whose address arrives in register 4, working on an emulated MIPS
 * register file (ctx) and guest RAM (ram). It clears and fills the structure's fields and builds
 * five 16-byte records at offsets 40 to 119. It then links nine global pointer slots into the
 * structure, calling two routines to fill any slot that is still zero. Next it runs long chains of
 * calls that each need the word at structure offset 0 to be nonzero, and it returns the structure
 * pointer in register 2. Registers 4 to 8 carry arguments, register 2 carries results, register 29
 * is the stack and register 31 the return address. Registers 16, 17 and 18 are saved on entry and
 * restored at exit, and the code relies on them keeping their values across the calls.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    // original address: 0x002CA190
    public static unsafe void sub_002CA190(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the function returns before it touches
        // the stack or any register, so that check's handling replaces the whole body.
        if (RuntimeDispatcher.CheckEntry(0x002CA190u, ctx, ram)) return;
        // Opens a 112-byte frame by lowering register 29. Every stack offset used below (0 to 111)
        // falls inside it, and the same 112 is added back just before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Register 3 is given a base value here, and 14400 is added to it further down, giving
        // 5046272 + 14400 = 5060672, which is stored at structure offset 136.
        ctx->SetS32(3, 5046272);
        // Saves all 128 bits of register 16 because the function reuses it as the structure
        // pointer; it is reloaded from the same slot at sp+96 before returning.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // Register 8 gets the same base; adding 14424 gives 5060696, which is stored at structure
        // offset 132 just before the first call.
        ctx->SetS32(8, 5046272);
        // Register 16 takes the first argument (register 4 plus the zero register). Every field
        // access uses it, so it must be set before the clearing stores that follow, and it becomes
        // the return value.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Registers 17 and 18 are saved the same way at sp+80 and sp+64 because both are reused
        // below as long-lived bases.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetS32(3, ctx->GetS32(3) + 14400);
        // Saves the caller's return address. Each nested call overwrites register 31, so the value
        // reloaded from sp+48 at the end is the one handed to OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetS32(8, ctx->GetS32(8) + 14424);
        // Zeroes the words at offsets 0 to 24 and every multiple of 8 from 40 to 128. Offsets 28
        // to 36 and the odd words inside the records are not cleared here; offsets 4 to 36 are
        // filled later from the global slots.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(0));
        // Register 5 becomes 5046272 + 2552 = 5048824, the second argument of the first
        // sub_002E8568 call. The argument setup is interleaved with the field stores, which do not
        // depend on it.
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(5) + 2552);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        // First argument of that call: structure + 140.
        ctx->SetS32(4, ctx->GetS32(16) + 140);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        // Registers 6 and 7 get the constants 25 and 2 as the third and fourth arguments, passed
        // as they stand.
        ctx->SetS32(6, 25);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        ctx->SetS32(7, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(3));
        // Before each call, register 31 is set to the address the callee returns to. The function
        // only passes these values along and never reads them itself.
        ctx->SetU64(31, 2925092ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(8));
        sub_002E8568(ctx, ram);
        // The second sub_002E8568 call uses the field 8 bytes further on: register 4 = structure +
        // 148, register 5 = 5046272 + 2568 = 5048840, register 6 = 4 and register 7 = 1.
        ctx->SetS32(5, 5046272);
        ctx->SetS32(6, 4);
        ctx->SetS32(5, ctx->GetS32(5) + 2568);
        ctx->SetS32(7, 1);
        ctx->SetU64(31, 2925116ul);
        ctx->SetS32(4, ctx->GetS32(16) + 148);
        sub_002E8568(ctx, ram);
        // Offset 156 is zeroed here and later overwritten with the result of sub_00279B18.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(0));
        ctx->SetU64(31, 2925128ul);
        // sub_00272230 receives only register 4, pointing at structure + 160.
        ctx->SetS32(4, ctx->GetS32(16) + 160);
        sub_00272230(ctx, ram);
        // Register 3 = 1 is stored at offsets 352 and 344. The other words from 320 to 360, and
        // those at 396 and 400, are zeroed.
        ctx->SetS32(3, 1);
        // Register 2 gets a base for the value that fills each record's last word. Adding 11440
        // gives register 18 = 3026096 for the first record.
        ctx->SetS32(2, 3014656);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352u, ctx->GetU32(3));
        ctx->SetS32(7, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320u, ctx->GetU32(0));
        ctx->SetS32(18, ctx->GetS32(2) + 11440);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324u, ctx->GetU32(0));
        // Registers 6, 5 and 4 all get 4849664, so that three globals can be cleared relative to
        // it a few lines down.
        ctx->SetS32(6, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 328u, ctx->GetU32(0));
        ctx->SetS32(5, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 332u, ctx->GetU32(0));
        ctx->SetS32(4, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 336u, ctx->GetU32(0));
        // Register 17 = sp + 16, an 8-byte scratch area. Most of the record blocks below pass it
        // as the source pointer in register 5.
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 340u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 344u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 356u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 360u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 396u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 400u, ctx->GetU32(0));
        // Register 9 = 5046272 + 2592 = 5048864, the address of the first of five 8-byte values
        // copied to the scratch area.
        ctx->SetS32(9, ctx->GetS32(7) + 2592);
        // An LDL/LDR pair at +7 and +0 loads 8 bytes into register 2 with no 8-byte alignment
        // needed. The store pair at sp+23 and sp+16 then writes those bytes to the scratch area.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(9) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(9) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
        // The uint offset wraps around: 4294941348 is -25948, so the address is 4849664 - 25948 =
        // 4823716. The next two stores write a 16-bit zero at 4823724 and a 32-bit zero at
        // 4823720.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4294941348u, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 4294941356u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294941352u, ctx->GetU32(0));
        // Builds record 1 in sp+0..15. The test of the structure pointer against zero decides how
        // the first 8 bytes are filled, while sp+8 receives the structure pointer on both paths.
        var flag = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!flag)
        {
            // Nonzero path: register 4 = sp as destination, register 5 = the scratch area at
            // sp+16, register 6 = 8. After sub_00463750 returns, sp+12 gets register 18 (3026096).
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2925268ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            // Zero path: only sp+0 is zeroed, so sp+4 keeps whatever the stack held there. sp+12
            // still receives register 18.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // Register 18 for record 2 becomes 3014656 + 11560 = 3026216. Each record's value rises by
        // 120: 11440, 11560, 11680, 11800, 11920.
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, ctx->GetS32(2) + 11560);
        // Copies the finished record from sp+0..15 into structure offsets 40..55 with two 8-byte
        // unaligned load/store pairs. This must come after the branch so that the call's writes to
        // sp+0..7 are included.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 48);
        // Record 2 stages its 8-byte value at sp+32 instead of sp+16, copied from 5046272 + 2600 =
        // 5048872. Register 5 still holds sp+32 when the call below runs, because that branch does
        // not reload it.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + 2600);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(6) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 32);
        var flag2 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!flag2)
        {
            // This branch sets no register 5, so the call's second argument is sp+32 from the
            // staging step above.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2925372ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // Record 3 repeats the steps. It first copies record 2 from the stack into offsets 56..71,
        // then stages 5046272 + 2608 = 5048880 at sp+16, and its register 18 is 3026336.
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 3014656);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 63);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 56);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 71);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 64);
        ctx->SetS32(18, ctx->GetS32(2) + 11680);
        ctx->SetS32(8, ctx->GetS32(3) + 2608);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
        // The same zero test and layout as record 1, with register 5 = sp+16 reloaded from
        // register 17.
        var flag3 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!flag3)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2925476ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // Record 4 copies record 3 into offsets 72..87, stages 5046272 + 2616 = 5048888, and uses
        // register 18 = 3026456.
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, ctx->GetS32(2) + 11800);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(16) + 79);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(16) + 72);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 80);
        ctx->SetS32(2, ctx->GetS32(3) + 2616);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        var flag4 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!flag4)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2925580ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // Record 5 copies record 4 into offsets 88..103. Its source, at 5046272 - 1416 = 5044856,
        // lies below the base, and its register 18 is 3026576.
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, ctx->GetS32(2) + 11920);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 95);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 88);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 96);
        ctx->SetS32(4, ctx->GetS32(3) + -1416);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
        var flag5 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!flag5)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2925684ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // Register 18 becomes 5046272 and keeps that value until the unconditional call near the
        // end, which adds 2624 to it. Register 17 switches to the global slot base 4784128.
        ctx->SetS32(2, 5046272);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 4784128);
        // Copies record 5 into offsets 104..119, which completes the five records spanning offsets
        // 40 to 119.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 111);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 104);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 119);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 112);
        // 5046272 + 2624 = 5048896 is stored at offset 124. The gated calls near the end read it
        // back from there as register 7.
        ctx->SetS32(2, ctx->GetS32(2) + 2624);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(2));
        // Nine global slots follow, each at 4784128 plus an offset. When a slot reads zero,
        // sub_003C03B0 is called with a number in register 4, its register-2 result becomes
        // register 4 of a second routine, and that routine's register-2 result is stored in the
        // slot. A nonzero slot is reused with no calls.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
        // The first slot (offset 10544) is tested on register 3 and re-read inside the branch
        // after filling. Each later slot is tested through register 2 and re-read after its
        // branch.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2925772ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2925780ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10544u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
        }
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        var flag6 = ctx->GetU64(2) != ctx->GetU64(0);
        // Each slot's final value goes into the structure one step later, interleaved with the
        // next slot's test: 10544 to offset 4, 10548 to 8, 10552 to 12, 12096 to 16, 10560 to 20,
        // 12100 to 24, 10520 to 28, 10524 to 32 and 10540 to 36.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        if (!flag6)
        {
            ctx->SetU64(31, 2925812ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2925820ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10548u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        var flag7 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        if (!flag7)
        {
            ctx->SetU64(31, 2925852ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2925860ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10552u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        var flag8 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
        if (!flag8)
        {
            ctx->SetU64(31, 2925892ul);
            // The first six slots pass 16 to sub_003C03B0; the last three pass 20, 32 and 140.
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2925900ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12096u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        var flag9 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
        if (!flag9)
        {
            ctx->SetU64(31, 2925932ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2925940ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10560u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        var flag10 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
        if (!flag10)
        {
            ctx->SetU64(31, 2925972ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2925980ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12100u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        var flag11 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
        if (!flag11)
        {
            ctx->SetU64(31, 2926012ul);
            // The slot at 10520 passes 20, and its value ends up at offset 28, which later gates
            // the sub_0027A1D0 call.
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2926020ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10520u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        var flag12 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
        if (!flag12)
        {
            ctx->SetU64(31, 2926052ul);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2926060ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10524u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        var flag13 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
        if (!flag13)
        {
            ctx->SetU64(31, 2926092ul);
            // The slot at 10540 passes 140, and its value ends up at offset 36, which later gates
            // the five sub_0027ADE8 calls.
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2926100ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        // Register 6 and register 17 both become structure + 40, the first record. Register 17
        // keeps that pointer so it can be copied into register 6 before each later sub_0027B380
        // call.
        ctx->SetS32(6, ctx->GetS32(16) + 40);
        // Offset 0 is set to 1 just before the first chained call. Every later call is skipped
        // unless offset 0 still reads nonzero. The word is re-read from memory each time, so a
        // zero stored there by any callee skips everything after it in these chains.
        ctx->SetS32(2, 1);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(5, ctx->GetS32(5) + 2640);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(3));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(31, 2926144ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
        // Unconditional first call: register 4 = the value stored at offset 4 (slot 10544),
        // register 5 = 5046272 + 2640 = 5048912, register 6 = structure + 40.
        sub_0027B380(ctx, ram);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag13a = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 5 is loaded before the test, so it changes even when the call is skipped.
        // Across this chain its offset from the base steps through 2656, 2672, 2688 and on up to
        // 3096.
        ctx->SetS32(5, ctx->GetS32(3) + 2656);
        if (flag13a)
        {
            // Register 4 is re-read from offset 4 before each call instead of kept, so the callee
            // may change the argument registers.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926172ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag14 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2672);
        if (flag14)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926200ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag15 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2688);
        if (flag15)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926228ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag16 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2712);
        if (flag16)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926256ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag17 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2736);
        if (flag17)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926284ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag18 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2752);
        if (flag18)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926312ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag19 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2776);
        if (flag19)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926340ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag20 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2800);
        if (flag20)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926368ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag21 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2824);
        if (flag21)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926396ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag22 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2848);
        if (flag22)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926424ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag23 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2872);
        if (flag23)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926452ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag24 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2888);
        if (flag24)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926480ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        // The same gate and call, with register 5 = 5046272 + 2912; only register 5 changes from
        // one link of this chain to the next.
        var flag25 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2912);
        if (flag25)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926508ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag26 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2936);
        if (flag26)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926536ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag27 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2960);
        if (flag27)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926564ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag28 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2984);
        if (flag28)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926592ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag29 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3008);
        if (flag29)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926620ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag30 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3032);
        if (flag30)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926648ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag31 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3048);
        if (flag31)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926676ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag32 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3064);
        if (flag32)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926704ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag33 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3080);
        if (flag33)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926732ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag34 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3096);
        if (flag34)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2926760ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        // Second chain: sub_0027B660 gets register 4 = the value at offset 8 (slot 10548) and
        // register 6 = structure + 56 (record 2). Register 5 runs from 5046272 + 3112 up to +
        // 3296.
        var flag35 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3112);
        if (flag35)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2926788ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag36 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3128);
        if (flag36)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2926816ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag37 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3144);
        if (flag37)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2926844ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag38 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3160);
        if (flag38)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2926872ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag39 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3176);
        if (flag39)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2926900ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag40 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3200);
        if (flag40)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2926928ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag41 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3224);
        if (flag41)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2926956ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        // Register 6 is rebuilt as structure + 56 before each call in this chain; register 17
        // still points at record 1 and is not used here.
        var flag42 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3240);
        if (flag42)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2926984ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag43 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3256);
        if (flag43)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2927012ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag44 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3264);
        if (flag44)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2927040ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag45 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3280);
        if (flag45)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2927068ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag46 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3296);
        if (flag46)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2927096ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        // Third chain: sub_0027BA38 gets register 4 = the value at offset 12 (slot 10552) and
        // register 6 = structure + 72 (record 3). Register 5 runs from 5046272 + 3312 up to +
        // 3544.
        var flag47 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3312);
        if (flag47)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2927124ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag48 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3328);
        if (flag48)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2927152ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag49 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3344);
        if (flag49)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2927180ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag50 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3360);
        if (flag50)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2927208ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag51 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3376);
        if (flag51)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2927236ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag52 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3400);
        if (flag52)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2927264ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag53 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3416);
        if (flag53)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2927292ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag54 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3432);
        if (flag54)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2927320ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag55 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3456);
        if (flag55)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2927348ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag56 = ctx->GetU64(3) != ctx->GetU64(0);
        // Same gate and call with register 5 = 5046272 + 3480.
        ctx->SetS32(5, ctx->GetS32(2) + 3480);
        if (flag56)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2927376ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag57 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3504);
        if (flag57)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2927404ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag58 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3528);
        if (flag58)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2927432ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag59 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3544);
        if (flag59)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2927460ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        // The next six calls need offset 0 to be nonzero and a nonzero field as well: offset 28
        // for sub_0027A1D0, and offset 36 for each sub_0027ADE8 call. A zero field skips that call
        // without touching offset 0.
        var flag60 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3560);
        if (flag60)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            var flag61 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!flag61)
            {
                // Register 6 is formed by ORing a 16-bit low half into the high value. Register 7
                // = the value at offset 124 (5048896), register 8 = 0 as a fifth argument, and
                // register 5 = 5046272 + 3560. All are passed as they stand.
                ctx->SetS32(6, -769654784);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 20885ul);
                ctx->SetU64(31, 2927508ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag62 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3576);
        // Every sub_0027ADE8 call gets register 4 = the value at offset 36 and register 7 = the
        // value at offset 124. Register 6 is built the same OR way with different halves, and
        // register 5 is 5046272 plus 3576, 3600, 3616, 3632 or 3648.
        if (flag62)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            var flag63 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!flag63)
            {
                ctx->SetS32(6, -1819213824);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2927552ul);
                ctx->SetU64(6, ctx->GetU64(6) | 18569ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag64 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3600);
        if (flag64)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            var flag65 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!flag65)
            {
                ctx->SetS32(6, 6553600);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2927596ul);
                ctx->SetU64(6, ctx->GetU64(6) | 44053ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        // Same double gate as the blocks before it, with register 5 = 5046272 + 3616.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag66 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3616);
        if (flag66)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            var flag67 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!flag67)
            {
                ctx->SetS32(6, 1848049664);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2927640ul);
                ctx->SetU64(6, ctx->GetU64(6) | 30903ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag68 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3632);
        if (flag68)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            var flag69 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!flag69)
            {
                ctx->SetS32(6, 927662080);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2927684ul);
                ctx->SetU64(6, ctx->GetU64(6) | 56554ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag70 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 3648);
        if (flag70)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            var flag71 = ctx->GetU64(4) == ctx->GetU64(0);
            // Here the high half of register 6 is loaded before the inner test instead of inside
            // it. When the call is skipped, only register 6 is affected and no memory changes.
            ctx->SetS32(6, 716111872);
            if (!flag71)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2927724ul);
                ctx->SetU64(6, ctx->GetU64(6) | 62296ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        // Runs unconditionally, whatever offset 0 holds: register 4 = 5046272 + 2624 = 5048896,
        // the same value stored at offset 124. The register-2 result is stored at offset 156.
        ctx->SetU64(31, 2927732ul);
        ctx->SetS32(4, ctx->GetS32(18) + 2624);
        sub_00279B18(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        var flag72 = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(2));
        if (flag72)
        {
            // Register 3 = structure + 88 (record 4). Register 4 starts at 0 and becomes 1 if the
            // word at offset 96 is nonzero, or, when that word is zero, if the word at offset 88
            // is. Example: offset 96 = 0 and offset 88 = 5 give register 2 = 5, so register 4 = 1
            // and the call runs.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            var flag73 = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 6 keeps structure + 88 as the third argument of the call below.
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            if (!flag73)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            var flag74 = ctx->GetU64(4) != ctx->GetU64(0);
            // Register 5 = 75 is set before the test, so it changes even when the call is skipped.
            ctx->SetS32(5, 75);
            if (flag74)
            {
                // sub_002806D8 gets register 4 = the value at offset 16 (slot 12096), register 5 =
                // 75, register 6 = structure + 88 and register 7 = the value at offset 124.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetU64(31, 2927800ul);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_002806D8(ctx, ram);
            }
        }
        // The final calls run unconditionally. Register 4 = the word at 5308416 + 20256 = 5328672
        // and register 5 = 71 are passed to sub_00277070.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 71);
        ctx->SetU64(31, 2927816ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
        sub_00277070(ctx, ram);
        ctx->SetU64(31, 2927824ul);
        // sub_002800F0 sets none of its argument registers here, so it sees whatever the previous
        // call left in them.
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        // The register-2 result of sub_002800F0 becomes register 4 for sub_00280418, with register
        // 5 = structure + 128 and register 6 = 5046272 + 3664 = 5049936.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 128);
        ctx->SetU64(31, 2927844ul);
        ctx->SetS32(6, ctx->GetS32(6) + 3664);
        sub_00280418(ctx, ram);
        // Places the structure pointer in register 2 as the return value. It then reloads
        // registers 17, 16 and 18 and the return address from the slots written at entry, which
        // must happen before the frame is released.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // Releases the 112-byte frame opened at entry, leaving register 29 as the caller had it.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Hands the restored return address to the dispatcher to continue execution there.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
