/*
 * Executes one two-operand instruction record for an object held in the emulated CPU registers. a0
 * is the object and a1 points to the record: byte 7 gives the kind of the second operand (B), byte
 * 6 the kind of the first operand (A), byte 5 the operation index, and halfwords 0 and 2 the
 * operand fields. Operands that are not of the inline kind 7 are resolved by sub_00235968 into a
 * 16-byte scratch area at the bottom of the frame. The index then picks a handler through a word
 * table in memory: comparisons, arithmetic, bitwise and single-bit operations, and assignments to
 * an integer destination (written through sub_00238860) or a float destination (written directly).
 * Failures store an error code at object offset 72, call a handler from the table at the object's
 * offset 80 and return -1 in v0; otherwise v0 holds s1, after a post-write stage that runs only
 * when a handler set s4.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

// Static class: RecompiledFunctions
public static partial class RecompiledFunctions
{
    // Function: sub_00234F90 (0x00234F90)
    // Stack: 128 bytes
    public static unsafe void sub_00234F90(CpuContext* ctx, byte* ram)
    {
        // Register numbers used as indices into the CpuContext register file; only the ones this
        // body touches are declared.
        const int zero = 0, at = 1, v0 = 2, v1 = 3, a0 = 4, a1 = 5, a2 = 6, a3 = 7, t0 = 8, t1 = 9, t2 = 10;
        const int s0 = 16, s1 = 17, s2 = 18, s3 = 19, s4 = 20, s5 = 21, sp = 29, ra = 31;

        // When RuntimeDispatcher.CheckEntry reports true, the body is skipped entirely and
        // registers and stack stay exactly as the caller left them.
        if (RuntimeDispatcher.CheckEntry(0x00234F90u, ctx, ram)) return;
        // Opens a 128-byte frame. Offsets 0 to 15 hold the decoded operands: halfword B at 0,
        // halfword A at 2, an integer-destination pointer at 4, a float-destination pointer at 8
        // and a word at 12. ra sits at 16, and s0 to s5 are saved as full 128-bit values from 32
        // to 112.
        ctx->SetS32(sp, ctx->GetS32(sp) + -128);
        // v0 holds 7, the operand kind meaning the value is stored inline in the record; it is
        // compared with byte 7 below.
        ctx->SetS32(v0, 7);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 112u, ctx->GetVec(s0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 96u, ctx->GetVec(s1));
        // s0 keeps the object pointer and s2 the record pointer across every call below, because
        // a0 and a1 are reused as arguments.
        ctx->SetU64(s0, ctx->GetU64(a0) + ctx->GetU64(zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 80u, ctx->GetVec(s2));
        // s1 starts at -1 so it can serve as the failure value that the first sub_00235968 result
        // is compared against; every successful path later overwrites it with the result.
        ctx->SetS32(s1, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 48u, ctx->GetVec(s4));
        ctx->SetU64(s2, ctx->GetU64(a1) + ctx->GetU64(zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 64u, ctx->GetVec(s3));
        // s4 is cleared here and set to 1 only by handlers that store into a destination; L32
        // tests it to decide whether the post-write stage runs.
        ctx->SetU64(s4, ctx->GetU64(zero) + ctx->GetU64(zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(sp) + 32u, ctx->GetVec(s5));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(sp) + 16u, ctx->GetU64(ra));
        // Byte 7 is read sign-extended, so a kind above 127 becomes negative and never equals 7.
        ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 7u));
        bool kindIsSeven = ctx->GetU64(a1) == ctx->GetU64(v0);
        // The word at frame offset 12 is zeroed before its address is passed as t2 to the second
        // sub_00235968 call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 12u, ctx->GetU32(zero));
        if (!kindIsSeven)
        {
            // For a non-inline second operand, sub_00235968 gets the object in a0, the kind in a1
            // and field halfword 2 in a2. t1, pointing at frame offset 0 where B is kept, is the
            // only non-zero slot address.
            ctx->SetS32(a2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2) + 2u));
            ctx->SetU64(a3, ctx->GetU64(zero) + ctx->GetU64(zero));
            ctx->SetU64(t0, ctx->GetU64(zero) + ctx->GetU64(zero));
            ctx->SetU64(t1, ctx->GetU64(sp) + ctx->GetU64(zero));
            // ra is loaded with the address that follows the call, the same value a jump-and-link
            // would leave for the callee.
            ctx->SetU64(ra, 0x00234FE8ul);
            ctx->SetU64(t2, ctx->GetU64(zero) + ctx->GetU64(zero));
            sub_00235968(ctx, ram);
            // A result of -1 (the value in s1) ends the whole instruction with -1 before any
            // handler runs; no error code is stored at offset 72 on this path.
            if (ctx->GetU64(v0) != ctx->GetU64(s1))
            {
                ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
                goto L0;
            }
            ctx->SetS32(v0, -1);
            goto L35;
        }
        // Inline second operand: field halfword 2 is copied straight into the B slot at frame
        // offset 0.
        ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2) + 2u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(sp), (ushort)ctx->GetU32(v0));
        ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
        // Both paths arrive here with the first operand's kind from byte 6 in a1, and a0 is reset
        // to the object.
        L0:
        ctx->SetS32(v0, 7);
        ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
        if (ctx->GetU64(a1) != ctx->GetU64(v0))
        {
            ctx->SetS32(a2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
            // The first operand is resolved with four slot addresses: a3 gets frame offset 4
            // (integer-destination pointer), t0 offset 8 (float-destination pointer), t1 offset 2
            // (value A) and t2 offset 12. OR acts as addition here only while the low four bits of
            // sp are zero.
            ctx->SetU64(a3, ctx->GetU64(sp) | 4ul);
            ctx->SetU64(t0, ctx->GetU64(sp) | 8ul);
            ctx->SetU64(t1, ctx->GetU64(sp) | 2ul);
            ctx->SetU64(ra, 0x00235028ul);
            ctx->SetU64(t2, ctx->GetU64(sp) | 12ul);
            sub_00235968(ctx, ram);
            // As with the second operand, a -1 result abandons the instruction and returns -1.
            ctx->SetS32(v1, -1);
            if (ctx->GetU64(v0) != ctx->GetU64(v1))
            {
                ctx->SetS32(v1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 5u));
                goto L1;
            }
            ctx->SetS32(v0, -1);
            goto L35;
        }
        // Inline first operand: A is taken from field halfword 0 and both destination pointers are
        // cleared. Every handler that needs a destination then takes its error-19 path.
        ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 4u, ctx->GetU32(zero));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(sp) + 2u, (ushort)ctx->GetU32(v0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(sp) + 8u, ctx->GetU32(zero));
        // Byte 5 is the operation index, also read sign-extended.
        ctx->SetS32(v1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 5u));
        L1:
        ctx->SetU64(v0, (ulong)(ctx->GetU64(v1) < 19ul ? 1 : 0));
        // The index is scaled by 4 to a byte offset into a table of 32-bit handler addresses; for
        // example, index 5 reads the word 20 bytes past the table base built in v0 below.
        ctx->SetS32(v1, (int)ctx->GetU32(v1) << 2);
        if (ctx->GetU64(v0) != ctx->GetU64(zero))
        {
            // v0 is built as an upper half plus a negative low offset, giving the table base
            // address.
            ctx->SetS32(v0, 0x004C0000);
            ctx->SetS32(v0, ctx->GetS32(v0) + -21408);
            ctx->SetS32(v1, ctx->GetS32(v1) + ctx->GetS32(v0));
            ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v1)));
            uint target = ctx->GetU32(a0);
            // Each table entry is matched to a local label. A target not in this list goes to
            // RuntimeDispatcher.JumpIndirect, and this method returns immediately after it,
            // skipping the register restore at L35.
            switch (target)
            {
                case 0x00235074u: goto L2;
                case 0x00235104u: goto L4;
                case 0x00235120u: goto L5;
                case 0x0023513Cu: goto L6;
                case 0x0023515Cu: goto L7;
                case 0x002351ACu: goto L8;
                case 0x002351FCu: goto L9;
                case 0x002352D0u: goto L11;
                case 0x00235364u: goto L13;
                case 0x0023537Cu: goto L15;
                case 0x00235394u: goto L17;
                case 0x002353B4u: goto L18;
                case 0x00235418u: goto L19;
                case 0x00235498u: goto L23;
                case 0x00235500u: goto L24;
                case 0x00235568u: goto L25;
                case 0x00235610u: goto L26;
                case 0x002356ECu: goto L29;
                case 0x002357C0u: goto L30;
            }
            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
            return;

            // Decrement. With an integer destination, the pointed-to value is read unsigned,
            // reduced by 1 and sign-extended to 16 bits before sub_00238860 stores it through the
            // slot at frame offset 4. For example, -32768 (0x8000) becomes 0x7FFF, that is 32767.
            L2:
            ctx->SetS32(t0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
            if (ctx->GetU64(t0) != ctx->GetU64(zero))
            {
                ctx->SetZ32(t0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(t0)));
                ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
                ctx->SetU64(a3, ctx->GetU64(sp) | 4ul);
                ctx->SetS32(t0, ctx->GetS32(t0) + -1);
                ctx->SetS32(a2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
                ctx->SetS32(t0, (int)ctx->GetU32(t0) << 16);
                ctx->SetU64(ra, 0x002350A0ul);
                ctx->SetS32(t0, ctx->GetS32(t0) >> 16);
                sub_00238860(ctx, ram);
                // The new value is read back through the destination pointer into the A slot, so
                // the comparison at L16 uses the value after the write.
                ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
                ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v1)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(sp) + 2u, (ushort)ctx->GetU32(v0));
                goto L3;
            }
            // Without an integer destination, the float destination at frame offset 8 is tried;
            // with neither, error 19 is raised.
            ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 8u));
            if (ctx->GetU64(a0) != ctx->GetU64(zero))
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(a0)));
            }
            else
            {
                // Error setup shared by many handlers: 1 is stored into a fixed global word, code
                // 19 goes to v1 (stored at object offset 72 by L31) and to a1 (the handler
                // argument), and v0 receives the object's table pointer from offset 80.
                ctx->SetS32(a0, 0x00510000);
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 19);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 19);
                goto L31;
            }
            // The float destination is reduced by the constant placed in at, computed with
            // Ps2Float.Sub and stored back through the pointer.
            ctx->SetS32(at, 0x3F800000);
            ctx->SetFpuBits(1, ctx->GetU32(at));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0), ctx->GetFpuBits(0));
            ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetZ32(v1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v0)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(sp) + 2u, (ushort)ctx->GetU32(v1));
            // L3 sets s4 to mark a written destination and continues into L16, so s1 is 1 exactly
            // when B is less than the updated A.
            L3:
            ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp) + 2u));
            ctx->SetS32(s4, 1);
            goto L16;

            // Greater-or-equal. A is sign-extended from its halfword slot with the shift pair and
            // compared with B, both signed. XOR with 1 inverts the less-than, so s1 = 1 when A >=
            // B; for example, A=5, B=5 gives 0, then 1. s4 stays 0, so comparison handlers skip
            // the post-write stage.
            L4:
            ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp) + 2u));
            ctx->SetS32(v1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetS32(v0, (int)ctx->GetU32(v0) << 16);
            ctx->SetS32(v0, ctx->GetS32(v0) >> 16);
            ctx->SetU64(v0, (ulong)(ctx->GetS64(v0) < ctx->GetS64(v1) ? 1 : 0));
            ctx->SetU64(s1, ctx->GetU64(v0) ^ 1ul);
            goto L32;

            // Same pattern with the compare reversed: s1 = 1 when B >= A, that is A <= B.
            L5:
            ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp) + 2u));
            ctx->SetS32(v1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetS32(v0, (int)ctx->GetU32(v0) << 16);
            ctx->SetS32(v0, ctx->GetS32(v0) >> 16);
            ctx->SetU64(v1, (ulong)(ctx->GetS64(v1) < ctx->GetS64(v0) ? 1 : 0));
            ctx->SetU64(s1, ctx->GetU64(v1) ^ 1ul);
            goto L32;

            // Not-equal. s1 starts at 1 and is cleared when the XOR of the sign-extended values is
            // zero, giving 1 exactly when A != B.
            L6:
            ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp) + 2u));
            ctx->SetS32(s1, 1);
            ctx->SetS32(v1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetS32(v0, (int)ctx->GetU32(v0) << 16);
            ctx->SetS32(v0, ctx->GetS32(v0) >> 16);
            ctx->SetU64(v0, ctx->GetU64(v0) ^ ctx->GetU64(v1));
            if (ctx->GetU64(v0) == 0ul)
            {
                ctx->SetU64(s1, ctx->GetU64(zero));
            }
            goto L32;

            // Bitwise AND into the integer destination. Its halfword is ANDed with B's unsigned
            // halfword, and L10 sign-extends the 16-bit result and hands it to sub_00238860. A
            // missing integer destination gives error 19; a float destination is never used here.
            L7:
            ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetS32(v0, 1);
            if (ctx->GetU64(a0) == ctx->GetU64(zero))
            {
                ctx->SetS32(a0, 0x00510000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 19);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 19);
                goto L31;
            }
            ctx->SetZ32(t0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(a0)));
            ctx->SetU64(a3, ctx->GetU64(sp) | 4ul);
            ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
            ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
            ctx->SetS32(s1, 1);
            ctx->SetU64(t0, ctx->GetU64(t0) & ctx->GetU64(v0));
            ctx->SetS32(a2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
            ctx->SetS32(t0, (int)ctx->GetU32(t0) << 16);
            ctx->SetS32(s4, 1);
            goto L10;

            // Same as L7 but with OR; for example, 0x00F0 with B = 0x000F stores 0x00FF.
            L8:
            ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetS32(v0, 1);
            if (ctx->GetU64(a0) == ctx->GetU64(zero))
            {
                ctx->SetS32(a0, 0x00510000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 19);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 19);
                goto L31;
            }
            ctx->SetZ32(t0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(a0)));
            ctx->SetU64(a3, ctx->GetU64(sp) | 4ul);
            ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
            ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
            ctx->SetS32(s1, 1);
            ctx->SetU64(t0, ctx->GetU64(t0) | ctx->GetU64(v0));
            ctx->SetS32(a2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
            ctx->SetS32(t0, (int)ctx->GetU32(t0) << 16);
            ctx->SetS32(s4, 1);
            goto L10;

            // Remainder. It needs an integer destination (else error 19) and a non-zero B (else
            // error 38).
            L9:
            ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetS32(a0, 0x00510000);
            if (ctx->GetU64(v0) == ctx->GetU64(zero))
            {
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 19);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 19);
                goto L31;
            }
            ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            bool hasOperand = ctx->GetU64(v0) != ctx->GetU64(zero);
            ctx->SetS32(v0, 1);
            if (!hasOperand)
            {
                // Zero divisor: the global word is set to 1 and error code 38 is passed to L31.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 38);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 38);
                goto L31;
            }
            ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            // s1 temporarily holds the address of frame offset 4 so it can be passed as a3 to both
            // sub_00238860 calls; it is set back to 1 before the division.
            ctx->SetS32(s1, ctx->GetS32(sp) + 4);
            ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v1)));
            ctx->SetZ32(t0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v1)));
            // A negative destination value is first replaced by its negation through sub_00238860,
            // and a negative B is negated in its slot, so the remainder is taken on magnitudes.
            // For example, A=-7, B=3 stores 7, then 7 % 3 = 1. -32768 stays -32768 because its
            // 16-bit negation is itself.
            if (ctx->GetS64(v0) < 0L)
            {
                ctx->SetS32(t0, ctx->GetS32(zero) - ctx->GetS32(t0));
                ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
                ctx->SetS32(t0, (int)ctx->GetU32(t0) << 16);
                ctx->SetS32(a2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
                ctx->SetS32(t0, ctx->GetS32(t0) >> 16);
                ctx->SetU64(a3, ctx->GetU64(s1) + ctx->GetU64(zero));
                ctx->SetU64(ra, 0x00235274ul);
                ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
                sub_00238860(ctx, ram);
            }
            ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetZ32(v1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            if (ctx->GetS64(v0) < 0L)
            {
                ctx->SetS32(v0, ctx->GetS32(zero) - ctx->GetS32(v1));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(sp), (ushort)ctx->GetU32(v0));
            }
            // The destination is read again after the possible rewrite, so the dividend is the
            // magnitude just stored.
            ctx->SetS32(a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetU64(a3, ctx->GetU64(s1) + ctx->GetU64(zero));
            ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
            ctx->SetS32(v1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(a1)));
            ctx->SetS32(s1, 1);
            // RuntimeDispatcher.Break with code 7 is raised when the divisor is zero, before the
            // division emulation below.
            if (ctx->GetU64(v0) == ctx->GetU64(zero))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            ctx->SetS32(s4, 1);
            // The division sets LO to the quotient and HI to the remainder. The zero-divisor and
            // int.MinValue / -1 cases get fixed LO/HI values instead, because the C# operators
            // would throw DivideByZeroException or OverflowException for them.
            int dividend = ctx->GetS32(v1);
            int divisor = ctx->GetS32(v0);
            if (divisor == 0)
            {
                ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                ctx->HI = (ulong)dividend;
            }
            else if (dividend == int.MinValue && divisor == -1)
            {
                ctx->LO = 0xFFFFFFFF80000000ul;
                ctx->HI = 0ul;
            }
            else
            {
                ctx->LO = (ulong)(dividend / divisor);
                ctx->HI = (ulong)(dividend % divisor);
            }
            ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
            ctx->SetS32(a2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
            // Only HI, the remainder, is kept; L10 sign-extends its low 16 bits and stores it.
            ctx->SetU64(t0, ctx->HI);
            ctx->SetS32(t0, (int)ctx->GetU32(t0) << 16);
            // Shared tail for AND, OR and remainder. a1 (kind), a2 (field) and a3 (frame offset 4)
            // are already set, so sub_00238860 receives only the new value in t0; s1 and s4 were
            // already set to 1.
            L10:
            ctx->SetU64(ra, 0x002352C8ul);
            ctx->SetS32(t0, ctx->GetS32(t0) >> 16);
            sub_00238860(ctx, ram);
            goto L32;

            // Increment, the mirror of L2. An integer destination gets its value plus 1 wrapped to
            // 16 bits (32767 becomes -32768), a float destination gets Ps2Float.Add with the
            // constant in at, and with neither, error 19 is raised.
            L11:
            ctx->SetS32(t0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
            if (ctx->GetU64(t0) != ctx->GetU64(zero))
            {
                ctx->SetZ32(t0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(t0)));
                ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
                ctx->SetU64(a3, ctx->GetU64(sp) | 4ul);
                ctx->SetS32(t0, ctx->GetS32(t0) + 1);
                ctx->SetS32(a2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
                ctx->SetS32(t0, (int)ctx->GetU32(t0) << 16);
                ctx->SetU64(ra, 0x002352FCul);
                ctx->SetS32(t0, ctx->GetS32(t0) >> 16);
                sub_00238860(ctx, ram);
                ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
                ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v1)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(sp) + 2u, (ushort)ctx->GetU32(v0));
                goto L12;
            }
            ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 8u));
            if (ctx->GetU64(a0) != ctx->GetU64(zero))
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(a0)));
            }
            else
            {
                ctx->SetS32(a0, 0x00510000);
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 19);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 19);
                goto L31;
            }
            ctx->SetS32(at, 0x3F800000);
            ctx->SetFpuBits(1, ctx->GetU32(at));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0), ctx->GetFpuBits(0));
            ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetZ32(v1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v0)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(sp) + 2u, (ushort)ctx->GetU32(v1));
            // L12 sets s4 and joins L14, so s1 = 1 exactly when the updated A is less than B.
            L12:
            ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp) + 2u));
            ctx->SetS32(s4, 1);
            goto L14;

            // Less-than: s1 = 1 when A < B as signed 16-bit values; for example, A=-1, B=0 gives
            // 1. s4 stays 0.
            L13:
            ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp) + 2u));
            // Shared by L12 and L13: B is loaded signed and A is sign-extended by the shift pair
            // before the compare.
            L14:
            ctx->SetS32(v1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetS32(v0, (int)ctx->GetU32(v0) << 16);
            ctx->SetS32(v0, ctx->GetS32(v0) >> 16);
            ctx->SetU64(s1, (ulong)(ctx->GetS64(v0) < ctx->GetS64(v1) ? 1 : 0));
            goto L32;

            // Greater-than through L16: s1 = 1 when B < A.
            L15:
            ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp) + 2u));
            // Shared by L3 and L15; the operand order here is the reverse of L14.
            L16:
            ctx->SetS32(v1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetS32(v0, (int)ctx->GetU32(v0) << 16);
            ctx->SetS32(v0, ctx->GetS32(v0) >> 16);
            ctx->SetU64(s1, (ulong)(ctx->GetS64(v1) < ctx->GetS64(v0) ? 1 : 0));
            goto L32;

            // Equality: s1 is cleared when the XOR is non-zero, giving 1 exactly when A == B.
            L17:
            ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp) + 2u));
            ctx->SetS32(s1, 1);
            ctx->SetS32(v1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetS32(v0, (int)ctx->GetU32(v0) << 16);
            ctx->SetS32(v0, ctx->GetS32(v0) >> 16);
            ctx->SetU64(v0, ctx->GetU64(v0) ^ ctx->GetU64(v1));
            if (ctx->GetU64(v0) != 0ul)
            {
                ctx->SetU64(s1, ctx->GetU64(zero));
            }
            goto L32;

            // Assignment of B. An integer destination receives B, sign-extended, through
            // sub_00238860; otherwise a float destination receives B converted with
            // Ps2Float.CvtSW; otherwise error 19 is raised.
            L18:
            ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
            if (ctx->GetU64(v0) != ctx->GetU64(zero))
            {
                ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
                ctx->SetS32(a2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
                ctx->SetU64(a3, ctx->GetU64(sp) | 4ul);
                ctx->SetU64(ra, 0x002353D4ul);
                ctx->SetS32(t0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
                sub_00238860(ctx, ram);
                ctx->SetS32(s1, 1);
                goto L28;
            }
            ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 8u));
            if (ctx->GetU64(a0) != ctx->GetU64(zero))
            {
                ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            }
            else
            {
                ctx->SetS32(a0, 0x00510000);
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 19);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 19);
                goto L31;
            }
            // v0 holds B as a sign-extended 32-bit integer. Its bits are moved into F0 and
            // converted there from a signed word to a float, so B = -3 is stored as the float -3.
            ctx->SetFpuBits(0, ctx->GetU32(v0));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0), ctx->GetFpuBits(0));
            goto L27;

            // Addition of B. The integer destination's unsigned halfword plus B's unsigned
            // halfword is wrapped to 16 bits at L21, so 32767 + 1 gives -32768.
            L19:
            ctx->SetS32(t0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
            if (ctx->GetU64(t0) == ctx->GetU64(zero))
            {
                goto L22;
            }
            ctx->SetZ32(t0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(t0)));
            ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetU64(a3, ctx->GetU64(sp) | 4ul);
            ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
            ctx->SetS32(t0, ctx->GetS32(t0) + ctx->GetS32(v0));
            // Shared by add, subtract and multiply: fills a2 with field halfword 0 and falls into
            // L21.
            L20:
            ctx->SetS32(a2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
            // Truncates t0 to a signed 16-bit value with the shift pair, stores it through
            // sub_00238860 and reports s1 = 1, with s4 = 1 at L28. The division handler enters
            // here with a2 already set.
            L21:
            ctx->SetS32(t0, (int)ctx->GetU32(t0) << 16);
            ctx->SetU64(ra, 0x00235448ul);
            ctx->SetS32(t0, ctx->GetS32(t0) >> 16);
            sub_00238860(ctx, ram);
            ctx->SetS32(s1, 1);
            goto L28;
            // Float form of addition: the float destination plus B converted to a float; with no
            // float destination, error 19 is raised.
            L22:
            ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 8u));
            if (ctx->GetU64(a0) != ctx->GetU64(zero))
            {
                ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            }
            else
            {
                ctx->SetS32(a0, 0x00510000);
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 19);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 19);
                goto L31;
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(a0)));
            ctx->SetFpuBits(1, ctx->GetU32(v0));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0), ctx->GetFpuBits(0));
            goto L27;

            // Subtraction: destination minus B, wrapped the same way (-32768 - 1 gives 32767); the
            // float path uses Ps2Float.Sub with B converted to a float.
            L23:
            ctx->SetS32(t0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
            if (ctx->GetU64(t0) != ctx->GetU64(zero))
            {
                ctx->SetZ32(t0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(t0)));
                ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
                ctx->SetU64(a3, ctx->GetU64(sp) | 4ul);
                ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
                ctx->SetS32(t0, ctx->GetS32(t0) - ctx->GetS32(v0));
                goto L20;
            }
            ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 8u));
            if (ctx->GetU64(a0) != ctx->GetU64(zero))
            {
                ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            }
            else
            {
                ctx->SetS32(a0, 0x00510000);
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 19);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 19);
                goto L31;
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(a0)));
            ctx->SetFpuBits(1, ctx->GetU32(v0));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0), ctx->GetFpuBits(0));
            goto L27;

            // Multiplication. The 64-bit product fills LO and HI as a multiply would, but only its
            // low 32 bits go on, and L21 cuts them to 16 bits. For example, 300 * 300 = 90000
            // (0x15F90) stores 0x5F90, that is 24464.
            L24:
            ctx->SetS32(t0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
            if (ctx->GetU64(t0) != ctx->GetU64(zero))
            {
                ctx->SetZ32(t0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(t0)));
                ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
                ctx->SetU64(a3, ctx->GetU64(sp) | 4ul);
                ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
                long product = (long)ctx->GetS32(t0) * (long)ctx->GetS32(v0);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(t0, (int)product);
                goto L20;
            }
            ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 8u));
            if (ctx->GetU64(a0) != ctx->GetU64(zero))
            {
                ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            }
            else
            {
                ctx->SetS32(a0, 0x00510000);
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 19);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 19);
                goto L31;
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(a0)));
            ctx->SetFpuBits(1, ctx->GetU32(v0));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0), ctx->GetFpuBits(0));
            goto L27;

            // Division. B = 0 gives error 38 before any destination check. The integer path keeps
            // the quotient from LO, which truncates toward zero, so -7 / 2 stores -3; the float
            // path divides by B converted to a float.
            L25:
            ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetZ32(v1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            if (ctx->GetU64(v0) == ctx->GetU64(zero))
            {
                ctx->SetS32(a0, 0x00510000);
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 38);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 38);
                goto L31;
            }
            ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
            if (ctx->GetU64(v0) != ctx->GetU64(zero))
            {
                ctx->SetS32(t0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v0)));
                ctx->SetS32(v0, (int)ctx->GetU32(v1) << 16);
                ctx->SetU64(a3, ctx->GetU64(sp) | 4ul);
                ctx->SetS32(v0, ctx->GetS32(v0) >> 16);
                int numerator = ctx->GetS32(t0);
                int denominator = ctx->GetS32(v0);
                if (denominator == 0)
                {
                    ctx->LO = (ulong)(numerator < 0 ? 1L : -1L);
                    ctx->HI = (ulong)numerator;
                }
                else if (numerator == int.MinValue && denominator == -1)
                {
                    ctx->LO = 0xFFFFFFFF80000000ul;
                    ctx->HI = 0ul;
                }
                else
                {
                    ctx->LO = (ulong)(numerator / denominator);
                    ctx->HI = (ulong)(numerator % denominator);
                }
                if (ctx->GetU64(v0) == ctx->GetU64(zero))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
                ctx->SetU64(t0, ctx->LO);
                ctx->SetS32(a2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
                goto L21;
            }
            ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 8u));
            // Without an integer destination, a float destination is required, else error 19. v0
            // is prepared as B shifted left and sign-extended back at the line after the load.
            if (ctx->GetU64(a0) != ctx->GetU64(zero))
            {
                ctx->SetS32(v0, (int)ctx->GetU32(v1) << 16);
            }
            else
            {
                ctx->SetS32(a0, 0x00510000);
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 19);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 19);
                goto L31;
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(a0)));
            ctx->SetS32(v0, ctx->GetS32(v0) >> 16);
            ctx->SetFpuBits(1, ctx->GetU32(v0));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0), ctx->GetFpuBits(0));
            goto L27;

            // Set bit. B is the 1-based bit number and must be below 17 as a signed value, else
            // error 13. The mask is 1 << (B - 1), so B=3 gives 4 and a destination of 0x0001
            // becomes 0x0005.
            L26:
            ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetU64(v0, (ulong)(ctx->GetS64(v0) < 17L ? 1 : 0));
            ctx->SetZ32(v1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            if (ctx->GetU64(v0) == ctx->GetU64(zero))
            {
                ctx->SetS32(a0, 0x00510000);
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 13);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 13);
                goto L31;
            }
            // Bit handlers need an integer destination; float destinations do not count, and
            // without an integer destination error 19 is raised.
            ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            if (ctx->GetU64(a0) != ctx->GetU64(zero))
            {
                ctx->SetS32(v0, (int)ctx->GetU32(v1) << 16);
            }
            else
            {
                ctx->SetS32(a0, 0x00510000);
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 19);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 19);
                goto L31;
            }
            ctx->SetZ32(t0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(a0)));
            ctx->SetS32(v0, ctx->GetS32(v0) >> 16);
            ctx->SetS32(s4, 1);
            ctx->SetS32(v0, ctx->GetS32(v0) + -1);
            // s3 keeps the destination's value from before the write, sign-extended, so the bit's
            // old state can be compared after sub_00238860 returns.
            ctx->SetS32(s3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(a0)));
            ctx->SetS32(s1, (int)ctx->GetU32(s4) << ((int)ctx->GetU32(v0) & 31));
            ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
            ctx->SetU64(t0, ctx->GetU64(t0) | ctx->GetU64(s1));
            ctx->SetS32(a2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
            ctx->SetS32(t0, (int)ctx->GetU32(t0) << 16);
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
            ctx->SetS32(t0, ctx->GetS32(t0) >> 16);
            ctx->SetU64(ra, 0x002356A0ul);
            ctx->SetU64(a3, ctx->GetU64(sp) | 4ul);
            sub_00238860(ctx, ram);
            // The extra check below runs only when field halfword 0 is 8; otherwise the handler
            // ends with s1 = 1 and s4 = 1.
            ctx->SetS32(v1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
            ctx->SetS32(v0, 8);
            if (ctx->GetU64(v1) != ctx->GetU64(v0))
            {
                ctx->SetS32(s1, 1);
                goto L28;
            }
            // The old and new states of the masked bit are each reduced to 0 or 1 by an unsigned
            // compare against zero. When the mask is 8192 (B = 14) and the bit actually changed, 1
            // is written to a fixed global word.
            ctx->SetU64(v0, ctx->GetU64(s3) & ctx->GetU64(s1));
            ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetU64(t0, (ulong)(ctx->GetU64(zero) < ctx->GetU64(v0) ? 1 : 0));
            ctx->SetS32(a0, 8192);
            ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v1)));
            ctx->SetU64(v0, ctx->GetU64(v0) & ctx->GetU64(s1));
            ctx->SetU64(v0, (ulong)(ctx->GetU64(zero) < ctx->GetU64(v0) ? 1 : 0));
            if (ctx->GetU64(s1) == ctx->GetU64(a0))
            {
                bool bitUnchangedOnSet = ctx->GetU64(t0) == ctx->GetU64(v0);
                ctx->SetS32(v0, 0x004A0000);
                if (!bitUnchangedOnSet)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(v0) + 0xFFFFADA4u, ctx->GetU32(s4));
                }
            }
            // Common success exit for assignment, arithmetic and set-bit handlers: s1 = 1 and,
            // through L28, s4 = 1.
            L27:
            ctx->SetS32(s1, 1);
            L28:
            ctx->SetS32(s4, 1);
            goto L32;

            // Clear bit: the same range, destination and field-8 checks as L26, but the
            // destination is ANDed with the NOR of zero and the mask, which is its complement. For
            // example, B=1 turns 0x0003 into 0x0002.
            L29:
            ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetU64(v0, (ulong)(ctx->GetS64(v0) < 17L ? 1 : 0));
            ctx->SetZ32(v1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            if (ctx->GetU64(v0) == ctx->GetU64(zero))
            {
                ctx->SetS32(a0, 0x00510000);
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 13);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 13);
                goto L31;
            }
            ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            if (ctx->GetU64(a0) != ctx->GetU64(zero))
            {
                ctx->SetS32(v0, (int)ctx->GetU32(v1) << 16);
            }
            else
            {
                ctx->SetS32(a0, 0x00510000);
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 19);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 19);
                goto L31;
            }
            // s5 and s4 both hold 1; s5 is the value written to the global word when bit 14
            // changes state, and s4 marks the write for L32.
            ctx->SetS32(s5, 1);
            ctx->SetS32(s4, 1);
            ctx->SetS32(v0, ctx->GetS32(v0) >> 16);
            ctx->SetZ32(t0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(a0)));
            ctx->SetS32(v0, ctx->GetS32(v0) + -1);
            ctx->SetS32(s3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(a0)));
            ctx->SetS32(s1, (int)ctx->GetU32(s5) << ((int)ctx->GetU32(v0) & 31));
            ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
            ctx->SetU64(v0, ~(ctx->GetU64(zero) | ctx->GetU64(s1)));
            ctx->SetS32(a2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
            ctx->SetU64(t0, ctx->GetU64(t0) & ctx->GetU64(v0));
            ctx->SetU64(a0, ctx->GetU64(s0) + ctx->GetU64(zero));
            ctx->SetS32(t0, (int)ctx->GetU32(t0) << 16);
            ctx->SetU64(a3, ctx->GetU64(sp) | 4ul);
            ctx->SetU64(ra, 0x0023577Cul);
            ctx->SetS32(t0, ctx->GetS32(t0) >> 16);
            sub_00238860(ctx, ram);
            ctx->SetS32(v1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(s2)));
            ctx->SetS32(v0, 8);
            if (ctx->GetU64(v1) != ctx->GetU64(v0))
            {
                ctx->SetS32(s1, 1);
                goto L32;
            }
            ctx->SetU64(v0, ctx->GetU64(s3) & ctx->GetU64(s1));
            ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 4u));
            ctx->SetU64(t0, (ulong)(ctx->GetU64(zero) < ctx->GetU64(v0) ? 1 : 0));
            ctx->SetS32(a0, 8192);
            ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v1)));
            ctx->SetU64(v0, ctx->GetU64(v0) & ctx->GetU64(s1));
            ctx->SetU64(v0, (ulong)(ctx->GetU64(zero) < ctx->GetU64(v0) ? 1 : 0));
            if (ctx->GetU64(s1) == ctx->GetU64(a0))
            {
                bool bitUnchangedOnClear = ctx->GetU64(t0) == ctx->GetU64(v0);
                ctx->SetS32(v0, 0x004A0000);
                if (!bitUnchangedOnClear)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(v0) + 0xFFFFADA4u, ctx->GetU32(s5));
                }
            }
            ctx->SetS32(s1, 1);
            goto L32;

            // Test bit. B must be below 17 (else error 13). A is sign-extended and shifted right
            // by B - 1, and the low bit becomes s1; for example, A=5, B=3 gives 5 >> 2 = 1. s4
            // stays 0.
            L30:
            ctx->SetS32(v0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            ctx->SetU64(v0, (ulong)(ctx->GetS64(v0) < 17L ? 1 : 0));
            ctx->SetZ32(v1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp)));
            if (ctx->GetU64(v0) == ctx->GetU64(zero))
            {
                ctx->SetS32(a0, 0x00510000);
                ctx->SetS32(v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(a0) + 0xFFFFA900u, ctx->GetU32(v0));
                ctx->SetS32(v1, 13);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                ctx->SetS32(a1, 13);
                goto L31;
            }
            ctx->SetZ32(v0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(sp) + 2u));
            ctx->SetS32(v1, (int)ctx->GetU32(v1) << 16);
            ctx->SetS32(v1, ctx->GetS32(v1) >> 16);
            ctx->SetS32(v0, (int)ctx->GetU32(v0) << 16);
            ctx->SetS32(v1, ctx->GetS32(v1) + -1);
            ctx->SetS32(v0, ctx->GetS32(v0) >> 16);
            ctx->SetS32(v0, ctx->GetS32(v0) >> ((int)ctx->GetU32(v1) & 31));
            ctx->SetU64(s1, ctx->GetU64(v0) & 1ul);
            goto L32;
        }
        // Reached for an index of 19 or more, or a negative one: error code 1, with the global
        // word set to 1 as on every error path.
        ctx->SetS32(v1, 1);
        ctx->SetS32(v0, 0x00510000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(v0) + 0xFFFFA900u, ctx->GetU32(v1));
        ctx->SetS32(a1, 1);
        ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
        // Error tail. The code in v1 is stored as a halfword at object offset 72, then an entry of
        // the table v0 points to is called indirectly. Its signed halfword at offset 56 is added
        // to the object pointer to form a0, its word at 60 is the target, and a1 still holds the
        // code. The method then returns -1.
        L31:
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(s0) + 72u, (ushort)ctx->GetU32(v1));
        ctx->SetS32(a0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v0) + 56u));
        ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v0) + 60u));
        uint callback = ctx->GetU32(v1);
        ctx->SetU64(ra, 0x0023583Cul);
        ctx->SetS32(a0, ctx->GetS32(s0) + ctx->GetS32(a0));
        RuntimeDispatcher.CallIndirect(callback, ctx, ram);
        ctx->SetS32(v0, -1);
        goto L35;
        // Success tail: v0 takes s1 as the return value, and the post-write stage below runs only
        // when a handler set s4.
        L32:
        ctx->SetU64(v0, ctx->GetU64(s1) + ctx->GetU64(zero));
        if (ctx->GetU64(s4) != ctx->GetU64(zero))
        {
            // The first operand's kind selects clamping. Kinds below 14, including negative ones,
            // skip it. Kinds 14, 15 and 17 clamp a present float destination. Kind 16 and kinds
            // above 17 skip it.
            ctx->SetS32(v1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
            ctx->SetU64(v0, (ulong)(ctx->GetS64(v1) < 14L ? 1 : 0));
            bool below14 = ctx->GetU64(v0) != ctx->GetU64(zero);
            ctx->SetS32(v0, 0x00490000);
            if (!below14)
            {
                ctx->SetU64(v0, (ulong)(ctx->GetS64(v1) < 16L ? 1 : 0));
                bool below16 = ctx->GetU64(v0) != ctx->GetU64(zero);
                ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 8u));
                if (!below16)
                {
                    ctx->SetS32(v0, 17);
                    bool notSeventeen = ctx->GetU64(v1) != ctx->GetU64(v0);
                    ctx->SetS32(v0, 0x00490000);
                    if (notSeventeen)
                    {
                        goto L33;
                    }
                    ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(sp) + 8u));
                }
                if (ctx->GetU64(v0) == ctx->GetU64(zero))
                {
                    ctx->SetS32(v0, 0x00490000);
                }
                else
                {
                    // Clamp: a float below the first constant loaded into at is replaced by that
                    // constant. Otherwise a float above the second constant is replaced by the
                    // second. Values between them, or equal to either, are left unchanged.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(v0)));
                    ctx->SetS32(at, -1027080192);
                    ctx->SetFpuBits(1, ctx->GetU32(at));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    if (ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(v0), ctx->GetFpuBits(1));
                    }
                    else
                    {
                        ctx->SetS32(at, 1120403456);
                        ctx->SetFpuBits(1, ctx->GetU32(at));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(v0, 0x00490000);
                            goto L33;
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(v0), ctx->GetFpuBits(1));
                    }
                    ctx->SetS32(v0, 0x00490000);
                }
            }
            // Every path reaching here has the upper half of a global area in v0. s3 keeps that
            // base so the flag word in it can be cleared after the calls below, which may
            // overwrite v0.
            L33:
            ctx->SetS32(a0, 1);
            ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v0) + 0x2840u));
            ctx->SetU64(s3, ctx->GetU64(v0) + ctx->GetU64(zero));
            // Only a flag value of exactly 1 triggers work. Inside this block the flag is cleared
            // to 0 on every path; otherwise it is left alone.
            if (ctx->GetU64(v1) == ctx->GetU64(a0))
            {
                ctx->SetS32(a1, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(s2) + 6u));
                ctx->SetS32(v0, 4);
                bool notFour = ctx->GetU64(a1) != ctx->GetU64(v0);
                ctx->SetS32(v0, 3);
                // Kind 4 calls the handler from the object's table entry at 112/116 (adjustment
                // and target, laid out like the error call). It then calls sub_00255750 with the
                // word at object offset 180, and finally calls the entry at 432/436 of a second
                // table.
                if (!notFour)
                {
                    ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                    ctx->SetS32(a0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v1) + 112u));
                    ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v1) + 116u));
                    uint firstHandler = ctx->GetU32(v0);
                    ctx->SetU64(ra, 0x002358F8ul);
                    ctx->SetS32(a0, ctx->GetS32(s0) + ctx->GetS32(a0));
                    RuntimeDispatcher.CallIndirect(firstHandler, ctx, ram);
                    ctx->SetS32(a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 180u));
                    ctx->SetU64(ra, 0x00235904ul);
                    // a1 is read 4 bytes past v0, which at this point is whatever the first
                    // indirect call left in v0.
                    ctx->SetS32(a1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v0) + 4u));
                    sub_00255750(ctx, ram);
                    // v0 is now the value sub_00255750 returned. Its word at offset 80 selects the
                    // table for the second call, and the same v0 is the pointer the halfword
                    // adjustment is added to.
                    ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v0) + 80u));
                    ctx->SetS32(a0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v1) + 432u));
                    ctx->SetS32(a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v1) + 436u));
                    uint secondHandler = ctx->GetU32(a1);
                    ctx->SetU64(ra, 0x00235918ul);
                    ctx->SetS32(a0, ctx->GetS32(v0) + ctx->GetS32(a0));
                    RuntimeDispatcher.CallIndirect(secondHandler, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(s3) + 0x2840u, ctx->GetU32(zero));
                    goto L34;
                }
                // Kind 3 calls only the handler at entry 432/436 of the object's own table; any
                // other kind just clears the flag.
                if (ctx->GetU64(a1) != ctx->GetU64(v0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(s3) + 0x2840u, ctx->GetU32(zero));
                }
                else
                {
                    ctx->SetS32(v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(s0) + 80u));
                    ctx->SetS32(a0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(v0) + 432u));
                    ctx->SetS32(v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(v0) + 436u));
                    uint handler = ctx->GetU32(v1);
                    ctx->SetU64(ra, 0x0023593Cul);
                    ctx->SetS32(a0, ctx->GetS32(s0) + ctx->GetS32(a0));
                    RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(s3) + 0x2840u, ctx->GetU32(zero));
                }
            }
            // Restores the handler's result into v0, which the post-write stage overwrote.
            L34:
            ctx->SetU64(v0, ctx->GetU64(s1) + ctx->GetU64(zero));
        }
        // Single exit for success and for -1 failures (not for the JumpIndirect path). The s
        // registers and ra are restored from the frame, the frame is released, and
        // RuntimeDispatcher.OnReturn receives the restored ra.
        L35:
        ctx->SetVec(s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 112u));
        ctx->SetVec(s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 96u));
        ctx->SetVec(s2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 80u));
        ctx->SetVec(s3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 64u));
        ctx->SetVec(s4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 48u));
        ctx->SetVec(s5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(sp) + 32u));
        ctx->SetU64(ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(sp) + 16u));
        ctx->SetS32(sp, ctx->GetS32(sp) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(ra));
    }
}
