/*
 * Routines that run on a CpuContext register file and a flat RAM image. They take arguments in
 * registers 4 to 7, return results in register 2, and reach fixed data at 4849664 or 5963776 plus
 * an offset. Each starts with RuntimeDispatcher.CheckEntry and leaves through
 * RuntimeDispatcher.OnReturn with the address in register 31. They share state only through those
 * addresses: sub_0046AF90 sets the word sub_0046AFA0 may call through, and sub_0046AE78 stores the
 * snapshot sub_0046AE98 compares against. sub_0046AD58 fills the two words just below the block
 * sub_0046B098 copies out, and sub_0046B008 guards that copy.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_0046AD58 from 0x0046AD58 to 0x0046AE28</summary>
    public static unsafe void sub_0046AD58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AD58, ctx, ram)) return;
        // Opens a 48-byte frame below register 29. Registers 16 and 17 and the return address in
        // register 31 are saved there because the else branch reuses them and makes two calls;
        // they are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Base of a word table at 4849664 + 18376. The entry is picked by register 4 times 4, so
        // index 3 reads the word at base + 12.
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32 /* +0x20 */, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 18376);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16 /* +0x10 */, ctx->GetVec(17));
        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(7, ctx->GetS32(5) >> 16);
        bool isSet = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        // A zero table entry stores the two sign-extended inputs unchanged. Any nonzero entry
        // sends them through sub_0046AE28 with factors taken from the entry.
        if (!isSet)
        {
            ctx->SetS32(2, 5963776);
            ctx->SetS32(3, 5963776);
            // These two words sit 8 and 4 bytes below the block at 5963776 - 18960 that
            // sub_0046B098 copies, and that copy does not include them.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 18968, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) - 18964, ctx->GetU32(6));
        }
        else
        {
            // The upper 16 bits of the entry, minus one and doubled, give a byte offset into
            // halfword tables. For entry 0x00030000 the offset is (3 - 1) * 2 = 4, so the factors
            // come from 18760 + 4 and 18768 + 4.
            ctx->SetS32(16, ctx->GetS32(3) >> 16);
            ctx->SetS32(5, 4849664);
            ctx->SetS32(16, ctx->GetS32(16) + -1);
            ctx->SetS32(17, 4849664);
            ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
            ctx->SetS32(16, (int)ctx->GetU32(16) << 1);
            ctx->SetS32(5, ctx->GetS32(5) + 18760);
            ctx->SetS32(17, ctx->GetS32(17) + 18280);
            ctx->SetS32(3, 4849664);
            ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(5));
            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(17));
            ctx->SetS32(3, ctx->GetS32(3) + 18184);
            // The first factor for the helper, read sign-extended from the table at 4849664 +
            // 18760.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            // Both raw inputs are also kept in halfword arrays at 4849664 + 18184 and 4849664 +
            // 18280, indexed by the original register 4 times 2, before any scaling.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(7));
            // The helper takes its value in register 5 and its factor in register 4. The first
            // call scales the value from the caller's register 5.
            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
            // The return address points back inside this routine. The helper hands it to OnReturn.
            ctx->SetU64(31, 4632044);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(6));
            sub_0046AE28(ctx, ram);
            ctx->SetS32(3, 4849664);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(3, ctx->GetS32(3) + 18768);
            ctx->SetS32(4, 5963776);
            // The second factor comes from the table at 18768, 8 bytes past the first one at
            // 18760, and uses the same entry-derived offset.
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
            // The first scaled result goes to the word that the zero-entry path fills with the raw
            // value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) - 18968, ctx->GetU32(2));
            ctx->SetU64(31, 4632076);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
            sub_0046AE28(ctx, ram);
            ctx->SetS32(3, 5963776);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) - 18964, ctx->GetU32(2));
        }
        // Restores the saved registers and removes the 48-byte frame in reverse of the setup.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32 /* +0x20 */));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16 /* +0x10 */));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0046AE28 from 0x0046AE28 to 0x0046AE78</summary>
    public static unsafe void sub_0046AE28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AE28, ctx, ram)) return;
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        // Values of 16384 or more are reflected as 32767 minus the value. Register 6 records that
        // the reflection happened so it can be undone after scaling.
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 16384 ? 1 : 0));
        bool isBelow = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isBelow)
        {
            ctx->SetS32(2, 32767);
            ctx->SetS32(6, 1);
            ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(3));
        }
        // Signed 32x32 multiply. The 64-bit product is split into LO and HI, but only its low 32
        // bits are used afterwards.
        var result_0046AE58 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
        ctx->LO = (ulong)(int)result_0046AE58;
        ctx->HI = (ulong)(int)(result_0046AE58 >> 32);
        ctx->SetS32(4, (int)result_0046AE58);
        ctx->SetS32(5, 1);
        ctx->SetS32(3, -1);
        ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0));
        // Negative products get 4095 added before the arithmetic shift by 12. This makes the
        // division by 4096 truncate toward zero: -4100 becomes -5, then -1, not -2.
        ctx->SetS32(2, ctx->GetS32(4) + 4095);
        if (ctx->GetU64(3) != 0)
        {
            ctx->SetU64(2, ctx->GetU64(4));
        }
        // isUnmirrored is false only when the input was reflected. In that case the scaled result
        // is reflected back from 32767.
        bool isUnmirrored = !(ctx->GetU64(6) == ctx->GetU64(5));
        ctx->SetS32(3, ctx->GetS32(2) >> 12);
        if (!isUnmirrored)
        {
            ctx->SetS32(2, 32767);
            ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(3));
        }
        // Worked example: value 20000 and factor 2048. The value reflects to 12767, and 12767 *
        // 2048 >> 12 = 6383. The final result is 32767 - 6383 = 26384.
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0046AE78 from 0x0046AE78 to 0x0046AE98</summary>
    public static unsafe void sub_0046AE78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AE78, ctx, ram)) return;
        ctx->SetS32(2, 5963776);
        ctx->SetS32(4, 536870912);
        // The address is 5963776 - 19136 with bit 29 (0x20000000) ORed in. sub_0046AE98 builds the
        // same address.
        ctx->SetS32(2, ctx->GetS32(2) + -19136);
        ctx->SetS32(5, 4849664);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // Stores the word as the reference value that sub_0046AE98 compares against.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16852, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0046AE98 from 0x0046AE98 to 0x0046AEF0</summary>
    public static unsafe void sub_0046AE98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AE98, ctx, ram)) return;
        ctx->SetS32(2, 5963776);
        ctx->SetS32(4, 536870912);
        ctx->SetS32(2, ctx->GetS32(2) + -19136);
        ctx->SetS32(5, 4849664);
        ctx->SetU64(4, ctx->GetU64(2) | ctx->GetU64(4));
        // Register 3 is the stored reference and register 2 the current word. Equal values return
        // 0 and leave the reference alone.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16852));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool isSame = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isSame)
        {
            // The word is read again rather than reusing register 2, so the new reference is
            // whatever the word holds at this moment.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            // A return value of 1 reports a change since the last reference was stored.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16852, ctx->GetU32(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0046AEF0 from 0x0046AEF0 to 0x0046AF90</summary>
    public static unsafe void sub_0046AEF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AEF0, ctx, ram)) return;
        // Register 16 is saved because it carries one address across all four calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16 /* +0x10 */, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4632324);
        ctx->SetS32(16, 5963776);
        // The result of sub_00482450 becomes the second argument of sub_00485E58. Its first
        // argument is the address in register 16.
        sub_00482450(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + -18912);
        ctx->SetU64(31, 4632340);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00485E58(ctx, ram);
        ctx->SetS32(4, 5963776);
        ctx->SetS32(6, 4653056);
        ctx->SetS32(7, 5963776);
        ctx->SetS32(5, 305397760);
        ctx->SetS32(4, ctx->GetS32(4) + -18888);
        ctx->SetS32(6, ctx->GetS32(6) + -27312);
        ctx->SetS32(7, ctx->GetS32(7) + -18624);
        // Both sub_00485EF0 calls get the register 16 address in register 10 and zero in registers
        // 8 and 9. Each call has its own addresses in registers 4, 6 and 7.
        ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) | 17185);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4632388);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00485EF0(ctx, ram);
        ctx->SetS32(4, 5963776);
        ctx->SetS32(6, 4653056);
        ctx->SetS32(7, 5963776);
        // Built the same way, ending as 0x23455432 once ORed with 21554.
        ctx->SetS32(5, 591724544);
        ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + -18816);
        ctx->SetS32(6, ctx->GetS32(6) + -20576);
        ctx->SetS32(7, ctx->GetS32(7) + -18368);
        ctx->SetU64(5, ctx->GetU64(5) | 21554);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4632436);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00485EF0(ctx, ram);
        ctx->SetU64(31, 4632444);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The final call again receives the register 16 address, after both sub_00485EF0 calls.
        sub_00486278(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16 /* +0x10 */));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0046AF90 from 0x0046AF90 to 0x0046AFA0</summary>
    public static unsafe void sub_0046AF90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AF90, ctx, ram)) return;
        ctx->SetS32(2, 4849664);
        // The word at 4849664 + 18792 is the call target that sub_0046AFA0 reads. Storing zero
        // there makes sub_0046AFA0 skip the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 18792, ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0046AFA0 from 0x0046AFA0 to 0x0046AFE8</summary>
    public static unsafe void sub_0046AFA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AFA0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 18792));
        // Register 5 points to a four-word record. Its words at offsets 0, 4, 8 and 12 become
        // arguments 4, 5, 6 and 7 of the indirect call.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        bool noHandler = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        if (!noHandler)
        {
            // Called only when the stored target is nonzero. Whatever the target returns in
            // register 2 is overwritten below.
            var _target = ctx->GetU32(3);
            ctx->SetU64(31, 4632524);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        }
        ctx->SetS32(3, 5963776);
        // The return address is restored from the frame because the indirect call changed register
        // 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(3) + -18112);
        // Clears the word at 5963776 - 18112 on both paths and returns its address in register 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) - 18112, ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0046AFE8 from 0x0046AFE8 to 0x0046B008</summary>
    public static unsafe void sub_0046AFE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AFE8, ctx, ram)) return;
        ctx->SetS32(2, 4849664);
        // Stores register 4 at 4849664 + 18788; no routine here reads this word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 18788, ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0046B008 from 0x0046B008 to 0x0046B098</summary>
    public static unsafe void sub_0046B008(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046B008, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(5, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48 /* +0x30 */, ctx->GetVec(17));
        ctx->SetS32(2, 4849664);
        // The byte at 4849664 + 18800 is read once at entry and sign-extended. Kept in register
        // 19, it is the return value on both paths.
        ctx->SetZ32(3, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 18800));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16 /* +0x10 */, ctx->GetVec(19));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
        // A nonzero word at 4849664 + 18796 selects a single unguarded copy. A zero word selects
        // the retry loop.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 18796));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64 /* +0x40 */, ctx->GetVec(16));
        ctx->SetS32(19, ctx->GetS32(3) >> 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32 /* +0x20 */, ctx->GetVec(18));
        bool hasValue = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!hasValue)
        {
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(18, 1);
            bool repeat;
            do
            {
                // The flag byte is cleared before each copy into the record at register 17.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 18800, (byte)ctx->GetU32(0));
                ctx->SetU64(31, 4632660);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0046B098(ctx, ram);
                ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 18800));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                ctx->SetS32(2, ctx->GetS32(2) >> 24);
                // The copy is repeated while the flag reads back as 1. A copy during which the
                // byte was set to 1 is therefore done again.
                repeat = ctx->GetU64(2) == ctx->GetU64(18);
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            } while (repeat);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64 /* +0x40 */));
        }
        else
        {
            ctx->SetU64(31, 4632696);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0046B098(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64 /* +0x40 */));
        }
        // Both paths restore register 16 inside their branch. The remaining registers and the
        // 80-byte frame are restored here.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48 /* +0x30 */));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32 /* +0x20 */));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16 /* +0x10 */));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0046B098 from 0x0046B098 to 0x0046B0F8</summary>
    public static unsafe void sub_0046B098(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046B098, ctx, ram)) return;
        ctx->SetS32(6, 5963776);
        // The source block is at 5963776 - 18960. Register 4 is the destination record, which must
        // have room for at least 44 bytes.
        ctx->SetS32(5, ctx->GetS32(6) + -18960);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
        // Ten words are copied. Most keep their offset, but source offset 16 lands at destination
        // offset 28. Destination offset 16 and source offset 28 are not touched.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 18960));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 40));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0046B0F8 from 0x0046B0F8 to 0x0046B160</summary>
    public static unsafe void sub_0046B0F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046B0F8, ctx, ram)) return;
        // The comparison is unsigned, so negative indexes also count as 48 or more and give -1.
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < 48 ? 1 : 0));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, 4849664);
        if (!outOfRange)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 18088);
            // The byte table starts at 4849664 + 18088, indexed directly by register 4.
            ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
            // Returns 1 when the byte is zero and 0 for any other value.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1 ? 1 : 0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, -1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0046B160 from 0x0046B160 to 0x0046B170</summary>
    public static unsafe void sub_0046B160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046B160, ctx, ram)) return;
        ctx->SetS32(3, 4849664);
        // Returns the word at 4849664 + 16864 unchanged.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16864));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0046B170 from 0x0046B170 to 0x0046B210</summary>
    public static unsafe void sub_0046B170(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046B170, ctx, ram)) return;
        ctx->SetS32(2, 4849664);
        // This word is a pointer to an array of 20-byte records. A zero pointer returns -2 without
        // reading the count.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 18860));
        bool hasTable = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, 5963776);
        if (!hasTable)
        {
            ctx->SetS32(2, -2);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // The record count is an unsigned halfword at 5963776 - 18016. A count of 0 goes straight
        // to the -1 result.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) - 18016));
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isEmpty)
        {
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            bool more;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Compares the record's first word with the key in register 5. Only the first
                // matching record is changed.
                bool found = ctx->GetU64(2) == ctx->GetU64(5);
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                if (found)
                {
                    ctx->SetS32(2, 1);
                    // On a match, register 4 is stored at record offset 12, the byte at offset 16
                    // is set to 1, and 0 is returned.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(4));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 16, (byte)ctx->GetU32(2));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // Loops while the signed count of records checked stays below the count. With
                // count 3, records 0, 1 and 2 are tested.
                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(7) ? 1 : 0));
                more = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 20);
            } while (more);
        }
        // No record matched the key.
        ctx->SetS32(2, -1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0046B210 at 0x0046B210</summary>
    public static unsafe void sub_0046B210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046B210, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, -65536);
        // The word at 5963776 - 30208 is a pointer. Its signed halfword at offset 16 and its word
        // at offset 20 set up the call.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) - 30208));
        ctx->SetU64(5, ctx->GetU64(5) | 65535);
        ctx->SetS32(4, ctx->GetS32(4) + -30208);
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20));
        var _target = ctx->GetU32(2);
        ctx->SetU64(31, 4633148);
        // The first argument is the base address 5963776 - 30208 plus the signed halfword offset.
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
        // Register 2 is left as the callee returned it and becomes this routine's result.
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
