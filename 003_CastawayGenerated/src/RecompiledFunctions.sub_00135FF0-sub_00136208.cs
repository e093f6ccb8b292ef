/*
 * Two routines run against a CpuContext register file and a flat RAM buffer, with register 29 as
 * stack pointer, 31 as return address, 4 to 7 as arguments and 0 as a constant zero. sub_00135FF0
 * takes an object in register 4, calls through two address tables, resets header fields, copies
 * constant 12-byte records into the object, and builds three pairs of records at offsets 220 to
 * 291, rescaling the second of each pair by its length. It also stores a table word at offset 492.
 * sub_00136208 reads offset 492 of its own object and passes it through a chain of helper calls.
 * Both choose between two adjacent table words by testing offset 196 for zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00135FF0(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the routine before any register or memory change.
        if (RuntimeDispatcher.CheckEntry(0x00135FF0u, ctx, ram))
            return;
        // Reserves 32 bytes: the 128-bit register 16 goes to sp+16 and the return address to sp.
        // Both are restored at the end, so register 16 can hold the object across the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the incoming object; adding register 0 makes this a plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The pointer at object+504 leads to a table. Its signed halfword at +40 is added to the
        // object to form the first argument, its word at +44 is the call target, and register 5
        // carries 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 504u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
        {
            var target = ctx->GetU32(3);
            // Register 31 gets the address just after this call site before control passes to the
            // target.
            ctx->SetU64(31, 0x00136018ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }

        ctx->SetS32(3, 32);
        ctx->SetS32(2, 8);
        // Object+500 is read before the header writes below. A non-zero value is treated as a
        // second object: its table at +508 supplies a halfword offset at +8 and a target at +12,
        // called with argument 3.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 500u));
        // Writes 32 to +0 and +4, 8 to +8, and zero to +12 and +200.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        // The zero test is taken before the +12 store, but that store happens on both paths.
        var eqRes = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        if (!eqRes)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            var target = ctx->GetU32(3);
            ctx->SetU64(31, 0x00136054ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }

        // Object+500 is cleared whether or not the second call was made.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 500u, ctx->GetU32(0));
        // sub_0047C480 receives object+508, zero and 60.
        ctx->SetS32(4, ctx->GetS32(16) + 508);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00136068ul);
        ctx->SetS32(6, 60);
        sub_0047C480(ctx, ram);
        // Chooses an index from object+196: zero gives index 1 and anything else gives index 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
        var neRes = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (!neRes)
            ctx->SetS32(3, 1);
        else
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));

        // The two constants form a table address, and the index shifted left by 2 picks a 4-byte
        // entry. A zero at +196 reads the word 4 bytes past the base; a non-zero value reads the
        // base itself. The word read is stored at object+492.
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + - 22896);
        ctx->SetS32(4, 5308416);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(5, 5308416);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(6, 5308416);
        // This bit pattern goes into F0 and is later stored unchanged at object+488.
        ctx->SetS32(1, 1096810496);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 492u, ctx->GetU32(2));
        ctx->SetS32(7, 3);
        ctx->SetS32(10, ctx->GetS32(4) + - 21840);
        // Each left/right doubleword pair plus a 32-bit access copies one 12-byte record without
        // needing alignment. Constant records land at object+452, +464, +476 and +204.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(10) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(10) + 0u);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 459u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 452u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 460u, ctx->GetU32(8));
        ctx->SetS32(10, ctx->GetS32(5) + - 21824);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(10) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(10) + 0u);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 471u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 464u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 472u, ctx->GetU32(8));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(4, ctx->GetS32(2) + - 21888);
        // F7 takes register 0's bits and is the value each computed length is compared against.
        ctx->SetFpuBits(7, ctx->GetU32(0));
        ctx->SetS32(9, ctx->GetS32(6) + - 21808);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(9) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(9) + 0u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 483u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 476u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 484u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 488u, ctx->GetFpuBits(0));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(9, ctx->GetS32(3) + - 21952);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(9) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(9) + 0u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(16) + 211u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(16) + 204u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 212u, ctx->GetU32(5));
        ctx->SetS32(6, ctx->GetS32(4) + 36);
        // Object+444 gets 3 and +448 gets zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 444u, ctx->GetU32(7));
        // Register 3 walks the destination from object+232 in 24-byte steps. Registers 4 and 5
        // walk two source tables in 12-byte steps, and register 6 marks register 4's end 36 bytes
        // on, so the body runs three times.
        ctx->SetS32(3, ctx->GetS32(16) + 232);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448u, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(2) + - 21936);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(6, ctx->GetU32(1));
        bool neRes2;
        do
        {
            // Copies the register-5 record into the 12 bytes just before register 3; the wrapped
            // offsets subtract 12, 5 and 4.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(5) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(5) + 0u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + uint.MaxValue - 4u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(3) + uint.MaxValue - 11u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + uint.MaxValue - 3u, ctx->GetU32(2));
            // Copies the register-4 record to register 3, then reads it back as three floats.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 0u);
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(10));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            // Length is sqrt(x*x + y*y + z*z); for example, components 3, 4 and 0 give sqrt(25) =
            // 5.
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
            // A length equal to F7 skips the division, so a zero-length record stays as copied
            // instead of being divided by zero.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[7]);
            var condTrue = ctx->Cop1Condition;
            // Register 4 advances before the compare, so the last pass leaves it equal to register
            // 6.
            ctx->SetS32(4, ctx->GetS32(4) + 12);
            if (!condTrue)
            {
                // Each component is multiplied by F6 divided by the length and written back in
                // place. If F6 held 2 and the length were 5, (3, 4, 0) would become (1.2, 1.6, 0).
                ctx->F[0] = Ps2Float.Div(ctx->F[6], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
            }

            // After three passes, object+220 through +291 hold a copied record followed by a
            // rescaled one, three times.
            ctx->SetS32(3, ctx->GetS32(3) + 24);
            // A signed compare of register 4 against the end keeps the loop running while it is
            // below.
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(6) ? 1uL : 0uL);
            neRes2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + 12);
        } while (neRes2);

        // Restores register 16 and the return address, releases the 32 bytes and hands the return
        // address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00136208(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00136208u, ctx, ram))
            return;
        // Reserves 192 bytes. Registers 16 to 19 are saved at sp+176, +160, +144 and +128 and the
        // return address at sp+112; sp+0 through sp+107 serve as scratch for the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        // Register 18 keeps the object and register 19 keeps the second argument from register 5.
        // Both survive the calls because they are saved here.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        // Same index choice on object+196 as in sub_00135FF0, but the table base is 8 bytes
        // further on. A non-zero field reads base+0 and a zero field reads base+4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196u));
        var eqRes = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        if (!eqRes)
        {
            ctx->SetS32(2, 1);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(3, 1);
        }

        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + - 22888);
        // Register 16 holds object+20, the first argument to every helper below.
        ctx->SetS32(16, ctx->GetS32(18) + 20);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_003ED388 receives object+20, the table word, 5 and 0.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
        ctx->SetS32(6, 5);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00136270ul);
        // Register 17 is saved and restored, so the -1 it holds stays valid across all the calls.
        ctx->SetS32(17, -1);
        sub_003ED388(ctx, ram);

        // sub_003F19B0 receives object+20, 1, the word at object+492, -1 in register 7, zero in
        // register 8 and this bit pattern in F12.
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 492u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x00136290ul);
        ctx->SetS32(7, -1);
        sub_003F19B0(ctx, ram);

        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Builds three 12-byte stack blocks: zeros at sp+64 and sp+80, and three copies of F0 at
        // sp+96. These are passed with sp itself to sub_00403470, and F1's bits go to object+116
        // (register 16 plus 96).
        ctx->SetS32(2, ctx->GetS32(29) + 96);
        ctx->SetS32(1, 964689920);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(29) + 80);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x001362E0ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
        sub_00403470(ctx, ram);

        // Sets object+76 and +80 to -1, then calls sub_003EED48 with object+20, sp, and the word
        // 584 bytes below the address in register 2.
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(17));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + uint.MaxValue - 583u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(17));
        ctx->SetU64(31, 0x001362FCul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003EED48(ctx, ram);

        // Both -1 fields are written again after the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(17));
        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(17));
        // Register 6 becomes the word at +24 of the pointer at object+64, or zero when that
        // pointer is null.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
        var eqRes2 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!eqRes2)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
        // Register 19's table at +96 supplies a halfword offset at +224 and a target at +228. The
        // call gets register 19 plus that offset, object+44 in register 5, and the register-6
        // value.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228u));
        {
            var target = ctx->GetU32(3);
            ctx->SetU64(31, 0x00136330ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }

        // Restores registers 16 to 19 and the return address, frees the 192 bytes and returns
        // through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
