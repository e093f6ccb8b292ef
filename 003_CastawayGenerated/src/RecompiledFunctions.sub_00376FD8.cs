/*
 * Works on a list whose header, passed in register 4, holds an element count at +0 and a word
 * array at +8. It takes the last two elements, fills frame slots at sp+0, sp+16, sp+32 and sp+48
 * with objects carrying a 16-bit count at offset 0, and checks the last four bytes of the data in
 * the sp+16 object. One branch ends through sub_0036A950, one through sub_00364F30, and one
 * through sub_003B3E78, sub_00367848 and sub_00399198. Every path then pops the last two elements
 * through indirect calls, lowers the count by two, releases the slots it filled and restores the
 * saved registers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 and 5, and callee results come back in register 2; all state
    /// flows through ctx and ram. Register 31 is loaded with a fixed value before each call and
    /// handed to OnReturn at the end.
    /// </summary>
    public static unsafe void sub_00376FD8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns before building a frame, so nothing
        // later runs.
        if (RuntimeDispatcher.CheckEntry(0x00376FD8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        // Register 17 keeps the list header and register 20 keeps the second argument, whose words
        // at +4 and +8 feed sub_00367848 and sub_00364F30. Register 19 gets a fixed address
        // (register 18 minus 2520).
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        ctx->SetS32(18, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        ctx->SetS32(19, ctx->GetS32(18) + -2520);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4294964776u));
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(6, ctx->GetS32(6) + 2);
        // Example: count 3 with array base B gives r2 = B+8 and r3 = B+12. Reading 4 bytes below
        // each puts element 1 in register 4 and the last element, element 2, in register 16.
        ctx->SetS32(2, ctx->GetS32(3) + -1);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        ctx->SetS32(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 4294964776u, (ushort)ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(19));
        ctx->SetU64(31, 3633236ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(19));
        // sub_003A8AC8 gets element count-2 and the address of slot sp+16. The slot is reread
        // afterwards because the callee had its address.
        sub_003A8AC8(ctx, ram);
        ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3633252ul);
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        // sub_0036A908 gets the list and the sp+16 object plus 8. A nonzero result in register 2
        // takes the block below; zero takes the suffix check.
        sub_0036A908(ctx, ram);
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // Nonzero result: sub_003A8AC8 runs on the last element with slot sp+0. sub_0036A950 then
        // gets the list and both slot objects plus 8, and the path jumps to L3 with the count in
        // register 2.
        if (!b)
        {
        ctx->SetU64(31, 3633268ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003A8AC8(ctx, ram);
        ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        ctx->SetU64(31, 3633292ul);
        ctx->SetS32(6, ctx->GetS32(6) + 8);
        sub_0036A950(ctx, ram);
        // c is always 1, so the jump is always taken; the count read on the next line happens
        // first.
        int c = 1;
        ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        if (c != 0) goto L3;
        }
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4294964776u));
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 2u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 4294964776u, (ushort)ctx->GetU32(2));
        bool d = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(19));
        if (!d)
        {
        // r6 + r5 is the end of the bytes, and the four checks read end-1, end-2, end-3 and end-4
        // in that order. Example: object at P with length 10 reads P+17, then P+16, P+15 and P+14.
        // The first three checks accept either of two constants each.
        ctx->SetS32(6, ctx->GetS32(3) + 8);
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(6));
        ctx->SetS32(3, 102);
        ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294967295u));
        bool e = ctx->GetU64(4) == ctx->GetU64(3);
        ctx->SetS32(2, 70);
        if (!e && !(ctx->GetU64(4) == ctx->GetU64(2)))
        {
        // On a mismatch, the first word of the last element goes into register 2 and control goes
        // to L0.
        ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        goto L0;
        }
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(6));
        ctx->SetS32(3, 119);
        ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294967294u));
        bool f = ctx->GetU64(4) == ctx->GetU64(3);
        ctx->SetS32(2, 87);
        if (!f && !(ctx->GetU64(4) == ctx->GetU64(2)))
        {
        ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        goto L0;
        }
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(6));
        ctx->SetS32(3, 115);
        ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294967293u));
        bool g = ctx->GetU64(4) == ctx->GetU64(3);
        ctx->SetS32(2, 83);
        if (!g && !(ctx->GetU64(4) == ctx->GetU64(2)))
        {
        ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        goto L0;
        }
        // The fourth byte has to equal a single constant; any other value jumps to L0.
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(6));
        ctx->SetS32(4, 46);
        ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294967292u));
        if (!(ctx->GetU64(3) == ctx->GetU64(4)))
        {
        ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        goto L0;
        }
        }
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3633448ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003A8AC8(ctx, ram);
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
        // Release step used throughout: it lowers the 16-bit count at the slot's object. Only when
        // the low 16 bits reach zero does it call sub_003AD7F8 with the word at a fixed address,
        // the object, and its halfword at +4 plus 9. Example: count 1 becomes 0 and triggers the
        // call; count 0 wraps to 0xFFFF and does not.
        ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool h = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!h)
        {
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(2, 5439488);
        ctx->SetS32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        ctx->SetU64(31, 3633508ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        }
        // Copies the sp+16 object into slot sp+32, replacing the object just released.
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
        ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 2u));
        // A length under 4 skips the call. Otherwise sub_003B3E78 gets sp+32, length-4 and 4; for
        // example, length 10 passes 6 and 4.
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 4L ? 1 : 0));
        bool i = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(19, ctx->GetS32(29) + 32);
        if (!i)
        {
        ctx->SetS32(5, ctx->GetS32(5) + -4);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 3633548ul);
        ctx->SetS32(6, 4);
        sub_003B3E78(ctx, ram);
        }
        // sub_00367848 gets the list, the two words of the second argument, the address sp, 1, 1
        // and 0 in registers 4 to 10.
        ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(8, 1);
        ctx->SetS32(9, 1);
        ctx->SetU64(31, 3633580ul);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00367848(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // Takes bits 25–31 of the result's first word and subtracts 12. The unsigned test then
        // accepts only values 12 to 19. Example: 15 gives 3, which passes; 5 gives -7, which
        // becomes a huge unsigned value and fails.
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
        ctx->SetS32(2, ctx->GetS32(2) + -12);
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 8ul ? 1 : 0));
        bool j = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!j)
        {
        // For an accepted value, only bit 4 of that word decides whether sub_00367500 runs with
        // the result and the address sp.
        ctx->SetS32(2, ctx->GetS32(3) >> 4);
        ctx->SetU64(5, ctx->GetU64(2) & 1ul);
        }
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
        ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        else
        {
        ctx->SetU64(31, 3633632ul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00367500(ctx, ram);
        ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        ctx->SetS32(23, 2);
        ctx->SetS32(22, 5439488);
        // A count below 2 skips both pops and leaves the stored count unchanged.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2L ? 1 : 0));
        bool k = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(18, ctx->GetS32(29) + 48);
        if (!k)
        {
        // Each pass takes element count-s0, then reads the word at element+8. That word's halfword
        // at +16, sign-extended, is added to the element to form register 4. Its word at +20 is
        // the call target, and registers 5 to 7 hold two fixed addresses and 180.
        ctx->SetS32(16, 1);
        ctx->SetS32(21, 5111808);
        ctx->SetS32(20, 5111808);
        ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool m;
        do {
        ctx->SetS32(5, ctx->GetS32(21) + -6224);
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(6, ctx->GetS32(20) + -6424);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
        ctx->SetS32(7, 180);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint l = ctx->GetU32(8);
        ctx->SetU64(31, 3633728ul);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(l, ctx, ram);
        // The loop continues while s0 is at most 2, so there are exactly two passes: element
        // count-1, then count-2. Example: count 5 visits indexes 4 and 3.
        ctx->SetU64(2, (ulong)(ctx->GetS64(23) < ctx->GetS64(16) ? 1 : 0));
        m = ctx->GetU64(2) == ctx->GetU64(0);
        // The count is reread after every call, so the second index uses the value as the callee
        // left it.
        ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        } while (m);
        // Stores the count minus 2 back into the list header.
        ctx->SetS32(2, ctx->GetS32(2) + -2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        }
        // Copies the sp+0 object into slot sp+48 and raises its count. sub_00399198 then gets the
        // word at a fixed address, sp+32 and sp+48.
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(3));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294940996u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 3633784ul);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
        sub_00399198(ctx, ram);
        ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool n = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!n)
        {
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(2, 5439488);
        ctx->SetS32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        ctx->SetU64(31, 3633828ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool o = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!o)
        {
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(2, 5439488);
        ctx->SetS32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        ctx->SetU64(31, 3633872ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool p = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        // Either outcome restores register 16 and then the rest. The zero-count case first calls
        // sub_003AD7F8 and then reloads register 16 itself, skipping L4.
        if (p) goto L4;
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(2, 5439488);
        ctx->SetS32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        ctx->SetU64(31, 3633916ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        int q = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        if (q != 0) goto L5;
        // Reached only from a suffix mismatch, with register 2 holding the last element's first
        // word. r5 becomes 1 only when bits 25–31 equal 1 or 42 and bit 4 is set.
        L0: ;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(ctx->GetU32(2) >> 25));
        bool r = ctx->GetU64(4) == ctx->GetU64(6);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (!r)
        {
        ctx->SetS32(2, 42);
        if (!(ctx->GetU64(4) == ctx->GetU64(2))) goto L1;
        }
        ctx->SetS32(2, ctx->GetS32(3) >> 4);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        if (ctx->GetU64(2) != 0ul) ctx->SetU64(5, ctx->GetU64(6));
        L1: ;
        bool s = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(3, (int)(ctx->GetU32(3) >> 25));
        if (!s)
        {
        ctx->SetS32(2, 1);
        bool t = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        if (!t)
        {
        ctx->SetS32(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        }
        ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetS32(7, ctx->GetS32(7) + 12);
        ctx->SetS32(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(8, 1);
        ctx->SetS32(9, 1);
        ctx->SetU64(31, 3634028ul);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00367848(ctx, ram);
        int u = 1;
        ctx->SetS32(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        if (u != 0) goto L2;
        }
        // Without r5 set, the last element itself becomes the argument at L2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        L2: ;
        // sub_00364F30 gets the list, the chosen element, the second argument's word at +8, and
        // sp+16 (saved in register 21).
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 3634060ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00364F30(ctx, ram);
        ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool v = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!v)
        {
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(2, 5439488);
        ctx->SetS32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        ctx->SetU64(31, 3634104ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        }
        // L3 is reached from this path and from the nonzero branch, each with the count in
        // register 2.
        ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        L3: ;
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2L ? 1 : 0));
        bool w = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(18, 2);
        if (!w)
        {
        ctx->SetS32(16, 1);
        ctx->SetS32(21, 5111808);
        ctx->SetS32(20, 5111808);
        ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool y;
        do {
        ctx->SetS32(5, ctx->GetS32(21) + -6224);
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(6, ctx->GetS32(20) + -6424);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
        ctx->SetS32(7, 180);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint x = ctx->GetU32(8);
        ctx->SetU64(31, 3634192ul);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(x, ctx, ram);
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(16) ? 1 : 0));
        y = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        } while (y);
        ctx->SetS32(2, ctx->GetS32(2) + -2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        }
        // Releases slot sp+16 and then slot sp+0; these paths never filled sp+48.
        ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool z = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!z)
        {
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(2, 5439488);
        ctx->SetS32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        ctx->SetU64(31, 3634256ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool aa = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!aa)
        {
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(2, 5439488);
        ctx->SetS32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        ctx->SetU64(31, 3634300ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        }
        // L4 restores register 16. L5 restores registers 17 to 23 and 31, pops the frame, and
        // hands the value in register 31 to OnReturn.
        L4: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        L5: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
