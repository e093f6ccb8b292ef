/*
 * sub_001415E0 saves registers 16–23 and 30 as 128-bit values in a 144-byte stack frame. When
 * register 5 equals 65535 it then does one of two things, depending on whether register 4 is
 * nonzero: it fills a run of fixed guest-memory records with float bit patterns, or it stores a
 * single word. Afterwards it restores the saved registers and returns through OnReturn.
 * sub_00141A48 stores a word at offset 4 of the record addressed by register 4. It calls
 * sub_003C0480 only when bit 0 of register 5 is set. Both methods use register 29 as the stack
 * pointer and register 31 as the return address.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns nothing. All results are writes to guest memory through ram. Every register it
    /// overwrites, except 1–15, 24 and 25, is restored before OnReturn.
    /// </summary>
    public static unsafe void sub_001415E0(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, the method returns at once. No frame is reserved and
        // nothing is written.
        if (RuntimeDispatcher.CheckEntry(0x1415E0u, ctx, ram)) return;

        // 144 bytes is nine 16-byte slots, at offsets 0 to 128. The nine saves below use those
        // slots.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Register 0 is used as the zero operand throughout, following the MIPS convention.
        // Register 2 therefore becomes 65535, the value register 5 is tested against.
        ctx->SetU64(2, ctx->GetU64(0) | (ulong)65535);
        // These saves matter because the fill branch uses registers 16–23 and 30 as scratch
        // pointers. Without them the caller would see those registers changed.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(23));
        // The comparison is taken before register 30 is saved, but only register 5 and register 2
        // feed it, so the order does not change the result.
        bool b_L_001415F4 = !(ctx->GetU64(5) == ctx->GetU64(2));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetVec(30));
        // The body runs only when register 5 equals 65535. For any other value, control goes
        // straight to the restores and nothing outside the stack is written.
        if (!b_L_001415F4)
        {
            // A zero register 4 selects the short else branch. Any nonzero value selects the table
            // fill.
            bool c_L_001415FC = ctx->GetU64(4) == ctx->GetU64(0);
            // 5308416 is the common base. Every table below is addressed as this base minus an
            // offset.
            ctx->SetS32(3, 5308416);
            if (!c_L_001415FC)
            {
                // Each float is built in two steps. The signed constant gives the upper 16 bits,
                // the OR adds the lower 16 bits, and SetFpuBits copies the 32-bit pattern into an
                // FPU register without converting it.
                ctx->SetS32(1, -1064173568);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)63963);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(1, -1061421056);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // Register 2 becomes base − 22120, the first 12-byte entry of a table of x, y, z
                // float triples.
                ctx->SetS32(2, ctx->GetS32(3) + -22120);
                // The offset 4294945176 is 2^32 − 22120, so the 32-bit sum wraps to base − 22120.
                // This is the same address as register 2 plus 0, so this store writes entry 0's x
                // component.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294945176u), ctx->GetFpuBits(1));
                ctx->SetS32(11, 5308416);
                // FPU register 2 takes register 0's bits, which read as +0.0f. It is reused for
                // every zero component stored below.
                ctx->SetFpuBits(2, ctx->GetU32(0));
                ctx->SetS32(7, 5308416);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetFpuBits(0));
                ctx->SetS32(7, ctx->GetS32(7) + -22032);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetFpuBits(2));
                ctx->SetS32(12, ctx->GetS32(11) + -22136);
                ctx->SetS32(1, -1063452672);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)49807);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // Register 2 moves 12 bytes per entry. Five advances give six entries, starting at
                // base − 22120, and each entry's z component is zero.
                ctx->SetS32(2, ctx->GetS32(2) + 12);
                ctx->SetS32(1, -1062535168);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)57147);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(16, 5308416);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetFpuBits(0));
                ctx->SetS32(10, ctx->GetS32(16) + -22048);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetFpuBits(1));
                // Register 8 ends up as 4915200 − 19040. It is later stored as a whole word at
                // register 7 + 56, not as a float.
                ctx->SetS32(8, 4915200);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetFpuBits(2));
                ctx->SetS32(8, ctx->GetS32(8) + -19040);
                ctx->SetS32(1, -1064828928);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)16777);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, ctx->GetS32(2) + 12);
                ctx->SetS32(1, -1060372480);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)33554);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(13, 5308416);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetFpuBits(0));
                ctx->SetS32(15, 5308416);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetFpuBits(1));
                ctx->SetS32(14, 5308416);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetFpuBits(2));
                ctx->SetS32(4, ctx->GetS32(15) + -21936);
                ctx->SetS32(1, -1062666240);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)7864);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, ctx->GetS32(2) + 12);
                ctx->SetS32(1, -1063452672);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)9961);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(14) + -21888);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetFpuBits(0));
                ctx->SetS32(21, 5308416);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetFpuBits(1));
                ctx->SetS32(19, ctx->GetS32(21) + -21952);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetFpuBits(2));
                ctx->SetS32(18, 5308416);
                ctx->SetS32(1, -1067450368);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)8389);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, ctx->GetS32(2) + 12);
                ctx->SetS32(1, -1058603008);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)2621);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(17, ctx->GetS32(18) + -21840);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetFpuBits(0));
                ctx->SetS32(9, ctx->GetS32(13) + -21968);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetFpuBits(1));
                ctx->SetS32(22, 5308416);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetFpuBits(2));
                ctx->SetS32(23, 5308416);
                // 1073741824 is 0x40000000, the bit pattern of 2.0f. It has no low half, so no OR
                // follows.
                ctx->SetS32(1, 1073741824);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, ctx->GetS32(2) + 12);
                // 4294945160 wraps to −22136, which is the address held in register 12. Together
                // with the stores at register 12 + 8 and + 4, all three components of that record
                // become zero.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(11) + 4294945160u), ctx->GetFpuBits(2));
                ctx->SetS32(20, 5308416);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 52u), ctx->GetFpuBits(0));
                ctx->SetS32(5, ctx->GetS32(20) + -21744);
                ctx->SetS32(1, -1061879808);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)45613);
                ctx->SetFpuBits(4, ctx->GetU32(1));
                ctx->SetS32(6, ctx->GetS32(23) + -21792);
                ctx->SetS32(1, -1065353216);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)44040);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->SetS32(25, 5308416);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(12) + 8u), ctx->GetFpuBits(2));
                ctx->SetS32(24, ctx->GetS32(25) + -21808);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetFpuBits(4));
                // Register 30 is overwritten here as a table pointer (base − 21824). This is why
                // it was saved on entry.
                ctx->SetS32(30, ctx->GetS32(22) + -21824);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetFpuBits(2));
                // 4294945248 wraps to −22048, the address held in register 10. With the later
                // stores, that record reads (0.0, 1.0, 0.0).
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4294945248u), ctx->GetFpuBits(2));
                // 1084227584 is 0x40A00000 (5.0f). 1061158912 is 0x3F400000 (0.75f). 1065353216 is
                // 0x3F800000 (1.0f).
                ctx->SetS32(1, 1084227584);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(1, 1061158912);
                ctx->SetFpuBits(6, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(10) + 8u), ctx->GetFpuBits(2));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(5, ctx->GetU32(1));
                // Register 7 is base − 22032. Offsets 24 to 40 get 5.0f, 44 gets zero, 48 gets
                // 0.75f, and 52 gets 2.0f.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 40u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 48u), ctx->GetFpuBits(6));
                // Register 7 + 56 equals base − 21976, the same word the else branch writes with
                // the same value 4915200 − 19040. Either branch leaves that word equal.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 56u), ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(12) + 4u), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(10) + 4u), ctx->GetFpuBits(5));
                ctx->SetS32(1, -1082130432);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->SetS32(1, 1058603008);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)39322);
                ctx->SetFpuBits(4, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 24u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 28u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 32u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 36u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 44u), ctx->GetFpuBits(2));
                // These three wrap-around offsets equal the start addresses in registers 9, 4 and
                // 3. The stores fill their first entries' x components, which are written nowhere
                // else.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(13) + 4294945328u), ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(15) + 4294945360u), ctx->GetFpuBits(4));
                // 1.0f and −1.0f bit patterns (0x3F800000 and 0xBF800000) sit in FPU registers 5
                // and 3 at this point.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(14) + 4294945408u), ctx->GetFpuBits(3));
                ctx->SetS32(1, -1081344000);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)52429);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), ctx->GetFpuBits(4));
                ctx->SetS32(1, 1061945344);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)52429);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), ctx->GetFpuBits(1));
                ctx->SetS32(1, 1063649280);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)26214);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // Registers 4 (from base − 21936) and 3 (from base − 21888) now walk two triple
                // tables in step, 12 bytes at a time. Stores into one entry may be interleaved
                // with stores into the other.
                ctx->SetS32(4, ctx->GetS32(4) + 12);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), ctx->GetFpuBits(1));
                ctx->SetS32(3, ctx->GetS32(3) + 12);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0u), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1066991616);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)39322);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(4, ctx->GetS32(4) + 12);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetFpuBits(2));
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(3) + 12);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), ctx->GetFpuBits(0));
                ctx->SetS32(1, 1036779520);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)52429);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->SetS32(4, ctx->GetS32(4) + 12);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetFpuBits(5));
                ctx->SetS32(1, -1100283904);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)34079);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(3) + 12);
                // From here, several records are filled through a pointer register for offsets 4
                // and 8. Offset 0 is filled by a wrap-around store through the base register that
                // produced that pointer, such as register 18 − 21840 for register 17.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 8u), ctx->GetFpuBits(3));
                ctx->SetS32(1, 1070530560);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)23593);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294945456u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(9) + 12u), ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 4294945344u), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), ctx->GetFpuBits(2));
                ctx->SetS32(1, 1070333952);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)52429);
                ctx->SetFpuBits(4, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8u), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(9) + 4u), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(9) + 8u), ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 4u), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0u), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), ctx->GetFpuBits(2));
                ctx->SetS32(1, 1017315328);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)55050);
                ctx->SetFpuBits(6, ctx->GetU32(1));
                ctx->SetS32(1, -1082327040);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)12059);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetFpuBits(2));
                // 4294945472 wraps to −21824, register 30's record. 4294945552 and 4294945504
                // below wrap to −21744 and −21792, the starts of the register 5 and register 6
                // tables.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22) + 4294945472u), ctx->GetFpuBits(6));
                ctx->SetS32(1, 1039335424);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)46662);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 4294945552u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(23) + 4294945504u), ctx->GetFpuBits(1));
                ctx->SetS32(1, 1047527424);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)41943);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 4u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 8u), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8u), ctx->GetFpuBits(3));
                // Registers 6 (from base − 21792) and 5 (from base − 21744) step together through
                // two more triple tables, each advancing 12 bytes per entry.
                ctx->SetS32(6, ctx->GetS32(6) + 12);
                ctx->SetS32(1, -1089470464);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)8389);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(5, ctx->GetS32(5) + 12);
                ctx->SetS32(1, 1057488896);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)12583);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8u), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 0u), ctx->GetFpuBits(1));
                ctx->SetS32(5, ctx->GetS32(5) + 12);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 4u), ctx->GetFpuBits(0));
                ctx->SetS32(1, -1088094208);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)24642);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(1, 1058930688);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)13631);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 8u), ctx->GetFpuBits(3));
                ctx->SetS32(1, 1073283072);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)5767);
                ctx->SetFpuBits(4, ctx->GetU32(1));
                ctx->SetS32(6, ctx->GetS32(6) + 12);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 0u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 4u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 8u), ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8u), ctx->GetFpuBits(4));
                ctx->SetS32(6, ctx->GetS32(6) + 12);
                ctx->SetS32(1, 1070923776);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)49807);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(5, ctx->GetS32(5) + 12);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(24) + 8u), ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(30) + 8u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8u), ctx->GetFpuBits(4));
                // 4294945488 wraps to −21808, register 24's record, so this writes its x component
                // as zero.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(25) + 4294945488u), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(24) + 4u), ctx->GetFpuBits(2));
                ctx->SetS32(1, -1081540608);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)14156);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->SetS32(1, 1045495808);
                ctx->SetU64(1, ctx->GetU64(1) | (ulong)60293);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 8u), ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0u), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(30) + 4u), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 0u), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 4u), ctx->GetFpuBits(1));
            }
            else
            {
                // With register 4 zero, only one word is written: 4915200 − 19040, the value the
                // other branch stores at register 7 + 56.
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, 5308416);
                ctx->SetS32(2, ctx->GetS32(2) + -19040);
                // 4294945320 is 2^32 − 21976, so the address is base − 21976.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294945320u), ctx->GetU32(2));
            }
        }
        // Each register is reloaded from the same slot it was saved to. This must happen before
        // register 29 is raised, because the slots are addressed from it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0u)));
        // Releasing the 144 bytes returns register 29 to its value at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // Register 31 is never changed in this method, so the caller's return address is passed on
        // as it was.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Leaves register 4 unchanged. Register 5 is reduced to its bit 0, and register 2 holds
    /// 4915200 − 3168 unless the called method changes it.
    /// </summary>
    public static unsafe void sub_00141A48(CpuContext* ctx, byte* ram)
    {
        // If the entry check returns true, none of the frame setup or stores below take place.
        if (RuntimeDispatcher.CheckEntry(0x141A48u, ctx, ram)) return;

        // A 16-byte frame holds only the 64-bit return address.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        // Register 31 is saved because the call below overwrites it. Without the save, OnReturn
        // would receive the wrong address.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -3168);
        // Only bit 0 of register 5 is kept. For example, 6 becomes 0 and skips the call, while 7
        // becomes 1 and makes it.
        ctx->SetU64(5, ctx->GetU64(5) & (ulong)1);
        bool b_L_00141A4C = ctx->GetU64(5) == ctx->GetU64(0);
        // This store happens whether or not the call is made. Register 4 must address writable
        // memory.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), ctx->GetU32(2));
        if (!b_L_00141A4C)
        {
            // 1317484 is this method's entry 0x141A48 plus 36. It is passed to the callee as its
            // return address.
            ctx->SetU64(31, 1317484u);
            sub_003C0480(ctx, ram);
        }
        // Register 31 is restored from the frame. The value passed to OnReturn is the caller's
        // address, not 1317484.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
