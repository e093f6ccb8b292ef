/*
 * Both methods run guest code against an emulated CPU context and guest memory, addressing integer
 * registers by number: 29 is the stack pointer, 31 the return address and 0 reads as zero.
 * sub_00468558 takes an index in register 4 and a record pointer in register 5. It copies some
 * global bytes and words into the record, checks the index against a global bound, then fills the
 * rest of the record from parallel tables read at that index, returning 0 in register 2 (or -1 if
 * the index is out of range). sub_00468860 stores its register-4 argument in a global word, then
 * either resets a pair of global words or calls sub_00484B68 three times. It then either appends
 * the argument to a global halfword array or makes two other calls. Each method saves the
 * registers it uses on the guest stack, restores them at the end and returns through
 * RuntimeDispatcher.OnReturn with the saved return address.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    // Function: sub_00468558 @ 0x468558
    public static unsafe void sub_00468558(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // stack frame setup, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x468558, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)4849664));
        // Opens a 32-byte frame: register 16 (128 bits) goes to sp+16 and the return address to
        // sp, and both are reloaded at L4 before sp is moved back.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-32))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 18020u))));
        // Register 15 keeps the caller's record pointer for the rest of the method; every record
        // store below is an offset from it.
        ctx->SetU64(15, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        ctx->SetS32(5, unchecked((int)4849664));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(6, unchecked((int)4849664));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(15), ctx->GetU32(3));
        ctx->SetS32(7, unchecked((int)4849664));
        ctx->SetS32(8, unchecked((int)4849664));
        ctx->SetS32(9, unchecked((int)4849664));
        // The next six byte copies fill record offsets 4 through 9 from fixed global bytes, before
        // any index check, so they are written even on the error path.
        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(5) + 16928u))));
        ctx->SetS32(11, unchecked((int)4849664));
        // Register 16 keeps the index from the caller; later code scales it by 1, 2 or 4 to read
        // byte, halfword and word tables.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(12, unchecked((int)4849664));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 9u), unchecked((byte)ctx->GetU32(2)));
        ctx->SetS32(13, unchecked((int)4849664));
        ctx->SetS32(14, unchecked((int)4849664));
        ctx->SetS32(10, unchecked((int)4849664));
        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(6) + 16924u))));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 7u), unchecked((byte)ctx->GetU32(2)));
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(7) + 16908u))));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 8u), unchecked((byte)ctx->GetU32(3)));
        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(8) + 18000u))));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 4u), unchecked((byte)ctx->GetU32(2)));
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(9) + 18002u))));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 5u), unchecked((byte)ctx->GetU32(3)));
        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(11) + 18001u))));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 6u), unchecked((byte)ctx->GetU32(2)));
        // Register 2 gets the bound the index is tested against; words from 18036, 18040 and 18064
        // go to record offsets 44, 48 and 60.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(10) + 18028u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(12) + 18036u))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(13) + 18040u))));
        // The comparison is unsigned on 64-bit values, so the result is 1 only when index < bound;
        // for example, index 5 with bound 5 gives 0 and takes the error path.
        ctx->SetU64(2, unchecked((ulong)((ctx->GetU64(16) < ctx->GetU64(2)) ? 1 : 0)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(14) + 18064u))));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(15) + 44u), unchecked((uint)ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(15) + 48u), unchecked((uint)ctx->GetU32(4)));
        var __br = !((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(15) + 60u), unchecked((uint)ctx->GetU32(5)));
        if (!__br)
        {
            // Out-of-range path: five calls to sub_00484B68, each with register 4 set to a
            // different constant-plus-offset address and register 31 set to the point the call
            // returns to.
            ctx->SetS32(4, unchecked((int)5242880));
            ctx->SetU64(31, 4621824);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 29592)));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, unchecked((int)5242880));
            // Only the second call receives the index in register 5; the first sees whatever
            // register 5 last held, the word read from 18064.
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 4621840);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 27296)));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, unchecked((int)5242880));
            ctx->SetU64(31, 4621852);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 27328)));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, unchecked((int)5242880));
            ctx->SetU64(31, 4621864);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 29632)));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, unchecked((int)5242880));
            ctx->SetU64(31, 4621876);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 29672)));
            sub_00484B68(ctx, ram);
            var l10006 = unchecked((int)1);
            // Register 2 = -1 is the error result; the jump to L4 skips every table read, so
            // record offsets 12 through 72 are left as they were.
            ctx->SetS32(2, unchecked((int)-1));
            if (l10006 != 0) goto L4;
        }
        ctx->SetS32(2, unchecked((int)5963776));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)-20664))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(2))));
        ctx->SetS32(3, unchecked((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)))));
        var l10007 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)3));
        if (!l10007)
        {
            { var l10008 = !((ctx->GetU64(3) == ctx->GetU64(2)));
            ctx->SetS32(2, unchecked((int)2));
            if (l10008) goto L0; }
        }
        // Kinds 0 and 3: record offset 17 is 0 and offsets 32 and 66 are cleared. Registers 12 and
        // 14 are set to index*2 and index*4 here because L3 reads tables through them.
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 17u), unchecked((byte)ctx->GetU32(0)));
        ctx->SetS32(12, unchecked((int)(unchecked((int)ctx->GetU32(16) << 1))));
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(15) + 32u), unchecked((ushort)ctx->GetU32(0)));
        ctx->SetS32(14, unchecked((int)(unchecked((int)ctx->GetU32(16) << 2))));
        var l10009 = unchecked((int)1);
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 66u), unchecked((byte)ctx->GetU32(0)));
        if (l10009 != 0) goto L1;
        // Reached with register 2 holding 2, so the first test is for kind 2 and the second, after
        // register 2 becomes 5, is for kind 5.
        L0: ;
        var l10010 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, unchecked((int)5));
        if (!l10010)
        {
            { var l10011 = !((ctx->GetU64(3) == ctx->GetU64(2)));
            // Register 3 becomes 1 before the branch, and L2 stores that 1 into record offset 17
            // for every kind that reaches it.
            ctx->SetS32(3, unchecked((int)1));
            if (l10011) goto L2; }
        }
        // Kinds 2 and 5 store 6 into record offset 17, clear offsets 32 and 66, and set registers
        // 12 and 14 the same way as the kind 0 path.
        ctx->SetS32(2, unchecked((int)6));
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(15) + 32u), unchecked((ushort)ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 17u), unchecked((byte)ctx->GetU32(2)));
        ctx->SetS32(12, unchecked((int)(unchecked((int)ctx->GetU32(16) << 1))));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 66u), unchecked((byte)ctx->GetU32(0)));
        ctx->SetS32(14, unchecked((int)(unchecked((int)ctx->GetU32(16) << 2))));
        // Shared by the kind 0, 2, 3 and 5 paths: clears the fields that L2 would otherwise fill
        // from the base-60 split.
        L1: ;
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 67u), unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 68u), unchecked((byte)ctx->GetU32(0)));
        var l10012 = unchecked((int)1);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(15) + 72u), unchecked((uint)ctx->GetU32(0)));
        if (l10012 != 0) goto L3;
        L2: ;
        // Any other kind: record offset 32 gets a halfword from a table at index*2, and a 32-bit
        // value from a table at index*4 is split into base-60 parts below.
        ctx->SetS32(2, unchecked((int)4849664));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 17u), unchecked((byte)ctx->GetU32(3)));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)16984))));
        ctx->SetS32(12, unchecked((int)(unchecked((int)ctx->GetU32(16) << 1))));
        ctx->SetS32(4, unchecked((int)5963776));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(12) + ctx->GetS32(2))));
        ctx->SetS32(8, unchecked((int)(unchecked((int)ctx->GetU32(16) << 2))));
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + unchecked((int)-20856))));
        ctx->SetS32(2, unchecked((int)60));
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(8) + ctx->GetS32(4))));
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(15) + 32u), unchecked((ushort)ctx->GetU32(3)));
        ctx->SetS32(6, unchecked((int)3600));
        // Register 2 is the constant 60 here, so this divide-by-zero break is not reached on this
        // path.
        if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 0x7u);
        ctx->SetS32(5, unchecked((int)196608));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetU64(14, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        ctx->SetU64(5, unchecked(ctx->GetU64(5) | unchecked((ulong)19392)));
        ctx->SetS32(9, unchecked((int)60));
        // Emulated division of unsigned 32-bit values: LO gets the quotient and HI the remainder,
        // and a zero divisor sets LO to all ones and HI to the dividend.
        var s_3 = ctx->GetU32(3); var s_2 = ctx->GetU32(2); if (s_2 == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)unchecked((int)s_3); } else { ctx->LO = (ulong)unchecked((int)(s_3 / s_2)); ctx->HI = (ulong)unchecked((int)(s_3 % s_2)); };
        ctx->SetS32(10, unchecked((int)60));
        ctx->SetS32(11, unchecked((int)60));
        ctx->SetU64(4, unchecked((ulong)ctx->LO));
        ctx->SetU64(7, unchecked((ulong)ctx->HI));
        // Record offset 66 = value % 60; register 4 keeps value / 60 for the next split.
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 66u), unchecked((byte)ctx->GetU32(7)));
        // Register 13 = value / 3600.
        var s_5 = ctx->GetU32(3); var s_4 = ctx->GetU32(6); if (s_4 == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)unchecked((int)s_5); } else { ctx->LO = (ulong)unchecked((int)(s_5 / s_4)); ctx->HI = (ulong)unchecked((int)(s_5 % s_4)); };
        ctx->SetU64(13, unchecked((ulong)ctx->LO));
        // (value / 60) % 60 goes to record offset 67.
        var s_7 = ctx->GetU32(4); var s_6 = ctx->GetU32(2); if (s_6 == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)unchecked((int)s_7); } else { ctx->LO = (ulong)unchecked((int)(s_7 / s_6)); ctx->HI = (ulong)unchecked((int)(s_7 % s_6)); };
        ctx->SetU64(4, unchecked((ulong)ctx->HI));
        // (value / 3600) % 60 goes to record offset 68. For value 7384: 7384 % 60 = 4, 123 % 60 =
        // 3, 2 % 60 = 2, giving 4, 3 and 2.
        var s_9 = ctx->GetU32(13); var s_8 = ctx->GetU32(2); if (s_8 == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)unchecked((int)s_9); } else { ctx->LO = (ulong)unchecked((int)(s_9 / s_8)); ctx->HI = (ulong)unchecked((int)(s_9 % s_8)); };
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 67u), unchecked((byte)ctx->GetU32(4)));
        ctx->SetU64(8, unchecked((ulong)ctx->HI));
        // value / 216000, masked to its low 8 bits, is written as a word at record offset 72; for
        // 7384 that is 0.
        var s_11 = ctx->GetU32(3); var s_10 = ctx->GetU32(5); if (s_10 == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)unchecked((int)s_11); } else { ctx->LO = (ulong)unchecked((int)(s_11 / s_10)); ctx->HI = (ulong)unchecked((int)(s_11 % s_10)); };
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 68u), unchecked((byte)ctx->GetU32(8)));
        ctx->SetU64(3, unchecked((ulong)ctx->LO));
        ctx->SetU64(3, unchecked((ctx->GetU64(3) & unchecked((ulong)255))));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(15) + 72u), unchecked((uint)ctx->GetU32(3)));
        // All in-range paths meet here with register 12 = index*2 and register 14 = index*4. This
        // block copies one entry from each parallel table into the record.
        L3: ;
        ctx->SetS32(2, unchecked((int)4849664));
        ctx->SetS32(4, unchecked((int)5963776));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)17080))));
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + unchecked((int)-19968))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(12) + ctx->GetS32(2))));
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(14) + ctx->GetS32(4))));
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
        ctx->SetS32(5, unchecked((int)5963776));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + unchecked((int)-19760))));
        ctx->SetS32(2, unchecked((int)5963776));
        // Only the low 15 bits of this halfword are kept; for example, 0x8005 is stored as 5 at
        // record offset 64.
        ctx->SetU64(3, unchecked((ctx->GetU64(3) & unchecked((ulong)32767))));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(14) + ctx->GetS32(5))));
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(15) + 64u), unchecked((ushort)ctx->GetU32(3)));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)-20616))));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(2))));
        ctx->SetS32(9, unchecked((int)5963776));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(9, unchecked((int)(ctx->GetS32(9) + unchecked((int)-20520))));
        ctx->SetS32(9, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(9))));
        ctx->SetS32(4, unchecked((int)5963776));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(15) + 56u), unchecked((uint)ctx->GetU32(3)));
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + unchecked((int)-20568))));
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(4))));
        ctx->SetS32(11, unchecked((int)5963776));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(11, unchecked((int)(ctx->GetS32(11) + unchecked((int)-21048))));
        ctx->SetS32(11, unchecked((int)(ctx->GetS32(14) + ctx->GetS32(11))));
        ctx->SetS32(8, unchecked((int)5963776));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(15) + 12u), unchecked((uint)ctx->GetU32(3)));
        ctx->SetS32(8, unchecked((int)(ctx->GetS32(8) + unchecked((int)-20328))));
        ctx->SetS32(8, unchecked((int)(ctx->GetS32(14) + ctx->GetS32(8))));
        ctx->SetS32(10, unchecked((int)5963776));
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));
        ctx->SetS32(10, unchecked((int)(ctx->GetS32(10) + unchecked((int)-20472))));
        ctx->SetS32(10, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(10))));
        ctx->SetS32(7, unchecked((int)5963776));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 16u), unchecked((byte)ctx->GetU32(3)));
        ctx->SetS32(7, unchecked((int)(ctx->GetS32(7) + unchecked((int)-20424))));
        ctx->SetS32(7, unchecked((int)(ctx->GetS32(12) + ctx->GetS32(7))));
        ctx->SetS32(6, unchecked((int)5963776));
        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(9))));
        ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + unchecked((int)-19568))));
        ctx->SetS32(6, unchecked((int)(ctx->GetS32(14) + ctx->GetS32(6))));
        ctx->SetS32(5, unchecked((int)5963776));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 18u), unchecked((byte)ctx->GetU32(2)));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + unchecked((int)-19376))));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(14) + ctx->GetS32(5))));
        // Register 2 = 0 is the success result returned to the caller.
        ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 19u), unchecked((byte)ctx->GetU32(3)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11))));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(15) + 24u), unchecked((uint)ctx->GetU32(4)));
        // Record offsets 28 and 36 both receive the same word, read twice from the same table
        // entry.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(15) + 28u), unchecked((uint)ctx->GetU32(3)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(15) + 36u), unchecked((uint)ctx->GetU32(4)));
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(10))));
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(15) + 20u), unchecked((byte)ctx->GetU32(3)));
        ctx->SetZ32(4, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7))));
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(15) + 22u), unchecked((ushort)ctx->GetU32(4)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(15) + 52u), unchecked((uint)ctx->GetU32(3)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(15) + 40u), unchecked((uint)ctx->GetU32(4)));
        // Common exit: reloads register 16 and the return address from the frame, then releases
        // its 32 bytes.
        L4: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)32))));
        // Control returns through the dispatcher using the restored register 31, not through the
        // C# return alone.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00468860 @ 0x468860
    public static unsafe void sub_00468860(CpuContext* ctx, byte* ram)
    {
        // As in the first method, a true entry check skips the body and its frame.
        if (RuntimeDispatcher.CheckEntry(0x468860, ctx, ram)) return;
        // Opens a 48-byte frame holding registers 17 and 16 (128 bits each) at sp+16 and sp+32 and
        // the return address at sp.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)-48))));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // Register 17 keeps the caller's argument across the calls below; it is later stored whole
        // and split into two halfwords.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4622460);
        // Register 16 is set to the base constant before the call, and the code after the call
        // uses it as the base for the word at 18780.
        ctx->SetS32(16, unchecked((int)4849664));
        sub_0046B210(ctx, ram);
        ctx->SetS32(6, unchecked((int)4849664));
        ctx->SetS32(3, unchecked((int)1));
        ctx->SetS32(4, unchecked((int)4849664));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 18780u))));
        ctx->SetS32(2, unchecked((int)-1));
        // Stores 1 in a global byte and the argument in a global word at base+16920, whichever
        // branch follows.
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(6) + 18081u), unchecked((byte)ctx->GetU32(3)));
        // The word at base+18780 is compared with -1: the value -1 selects the reset branch, and
        // any other value selects the three calls.
        var l10006 = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 16920u), unchecked((uint)ctx->GetU32(17)));
        if (!l10006)
        {
            ctx->SetS32(4, unchecked((int)5242880));
            ctx->SetU64(31, 4622504);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 26664)));
            sub_00484B68(ctx, ram);
            // The word is read again before the second call, so that call sees its current value
            // in register 5.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 18780u))));
            ctx->SetS32(4, unchecked((int)5242880));
            ctx->SetU64(31, 4622520);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 26704)));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, unchecked((int)5242880));
            ctx->SetU64(31, 4622532);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 26744)));
            sub_00484B68(ctx, ram);
            var l10009 = unchecked((int)1);
            ctx->SetS32(2, unchecked((int)4849664));
            if (l10009 != 0) goto L0;
        }
        // Reset branch: stores 49 at base+18780 and zeroes the counter at base+18776, so the next
        // append starts at slot 0.
        ctx->SetS32(3, unchecked((int)4849664));
        ctx->SetS32(2, unchecked((int)49));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 18780u), unchecked((uint)ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 18776u), unchecked((uint)ctx->GetU32(0)));
        ctx->SetS32(2, unchecked((int)4849664));
        L0: ;
        ctx->SetS32(4, unchecked((int)1));
        // A sign-extended halfword at base+18072 selects the next step: 1 makes two calls to
        // sub_00484B68, and any other value takes the append path.
        ctx->SetS32(3, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 18072u)))));
        { var l10010 = !((ctx->GetU64(3) == ctx->GetU64(4)));
        ctx->SetS32(7, unchecked((int)4849664));
        if (!l10010)
        {
            ctx->SetS32(4, unchecked((int)5242880));
            ctx->SetU64(31, 4622588);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 27152)));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, unchecked((int)5242880));
            ctx->SetU64(31, 4622600);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 27104)));
            sub_00484B68(ctx, ram);
        }
        else
        {
            // Append path: the counter at base+18776 indexes a halfword array, and two slots are
            // written before the counter is stored back increased by 2.
            ctx->SetS32(5, unchecked((int)5963776));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 18776u))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + unchecked((int)-26048))));
            // High 16 bits go to slot count and low 16 bits to slot count+1. For argument 65538
            // and count 4, slots 4 and 5 (byte offsets 8 and 10) get 1 and 2, and the count
            // becomes 6.
            ctx->SetS32(6, unchecked((int)unchecked((uint)ctx->GetU32(17) >> unchecked((int)16))));
            ctx->SetS32(3, unchecked((int)(unchecked((int)ctx->GetU32(2) << 1))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)1))));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(5))));
            ctx->SetS32(4, unchecked((int)(unchecked((int)ctx->GetU32(2) << 1))));
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(3)), unchecked((ushort)ctx->GetU32(6)));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + ctx->GetS32(5))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)1))));
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(4)), unchecked((ushort)ctx->GetU32(17)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 18776u), unchecked((uint)ctx->GetU32(2)));
        }}
        ctx->SetU64(31, 4622668);
        // Both paths end with these two calls, made in this order with register 31 set to the
        // return point of each.
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, 4622676);
        sub_0046B248(ctx, ram);
        // Restores registers 16, 17 and 31 from the frame in the same slots they were saved to,
        // then releases 48 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)48))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
