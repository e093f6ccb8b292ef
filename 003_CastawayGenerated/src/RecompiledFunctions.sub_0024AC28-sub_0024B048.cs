/*
 * Implements a group of routines that query and update per-entry status bytes and call through
 * per-object function tables, all working on CPU register state in ctx and memory in ram.
 * Arguments arrive in registers 4–7 and results leave in register 2. Register 29 acts as the stack
 * pointer for saved registers, and register 31 carries the resume address handed to
 * RuntimeDispatcher.OnReturn. Several routines ask sub_001EFB40 for a byte offset from a kind in
 * register 4 and an index in register 5, treat -1 as no entry, and then read or write the byte 4
 * past base plus offset. Kind 4 is handled apart everywhere a kind is taken: either as a bit set
 * in that byte or by calling through the object's table, while other kinds hold small state values
 * compared against 0, 1, 2 or 3.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Tests an entry: base in register 4, kind in register 5, index in register 6 (cut to
        /// signed 16 bits). Returns 1 in register 2 when the entry exists and is set, 0 otherwise;
        /// for kind 4 set means bit (index mod 8) of the status byte, for any other kind it means
        /// the status byte equals 3.
        /// </summary>
        public static unsafe void sub_0024AC28(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped and the function returns at once,
            // changing nothing here.
            if (RuntimeDispatcher.CheckEntry(0x0024AC28u, ctx, ram)) return;
            // Opens a 64-byte frame: registers 16, 17 and 18 are saved as full 128-bit values at
            // offsets 48, 32 and 16, the return address at offset 0, and all are restored before
            // returning.
            ctx->SetS32(29, ctx->GetS32(29) + -1 * 64);
            // The shift left 16 here and the arithmetic shift right 16 below keep only the low 16
            // bits, sign-extended; e.g. 0x0001FFFF becomes -1.
            ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 48))), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 32))), ctx->GetVec(17));
            ctx->SetS32(16, ((int)ctx->GetS32(6) >> 16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 16))), ctx->GetVec(18));
            // Kind and base move into registers 17 and 18 so they survive the call; adding
            // register 0, which reads as zero, is a plain copy.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 0))), ctx->GetU64(31));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Register 31 gets the address to resume at after the call; the caller's value was
            // saved on the stack just above.
            ctx->SetU64(31, (ulong)(0x0024AC58uL));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // Called with kind in register 4 and index in register 5; its register-2 result is
            // used as a byte offset from the base, with -1 meaning no entry.
            sub_001EFB40(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)-1);
            bool notFound = ctx->GetU64(4) == ctx->GetU64(3);
            // The result defaults to 0, which is what a missing entry returns.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!notFound)
            {
                ctx->SetS32(2, (int)4);
                if (ctx->GetU64(17) == ctx->GetU64(2))
                {
                    // Register 3 holds -1 here, so this computes index >= 0. Negative indexes get
                    // 7 added before the arithmetic shift by 3 so the quotient rounds toward zero,
                    // as signed division by 8 does.
                    ctx->SetU64(2, (ulong)(((((long)ctx->GetS64(3)) < (long)((long)ctx->GetS64(16)))) ? (1) : (0)));
                    ctx->SetS32(5, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                    ctx->SetS32(3, (int)((ctx->GetS32(16) + 7)));
                    ctx->SetS32(4, (int)((0 + 1)));
                    if (ctx->GetU64(2) != 0uL)
                    {
                        ctx->SetU64(3, ctx->GetU64(16));
                    }
                    ctx->SetS32(3, ((int)ctx->GetS32(3) >> 3));
                    // The status byte read is the one 4 bytes past base plus offset; the quotient
                    // computed above serves only to derive the remainder.
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((int)(ctx->GetS32(5) + 4))))));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));
                    // Index minus 8 times the quotient gives the remainder with the index's sign.
                    // Example: index 13 gives quotient 1, remainder 5, and mask 1 << 5 = 0x20.
                    ctx->SetS32(3, (int)(ctx->GetS32(16) - ctx->GetS32(3)));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 16));
                    ctx->SetS32(3, ((int)ctx->GetS32(3) >> 16));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) << (int)(ctx->GetU32(3) & 31)));
                    // Masking to 8 bits drops masks outside the byte: index -3 gives remainder -3,
                    // shift count 29, and a mask that becomes 0, so the test returns 0.
                    ctx->SetU64(4, ctx->GetU64(4) & (ulong)(0xFFuL));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                    // Unsigned 0 < value turns any nonzero bit test into exactly 1.
                    ctx->SetU64(2, (ulong)(((((ulong)ctx->GetU64(0)) < (ulong)ctx->GetU64(2))) ? (1) : (0)));
                }
                else
                {
                    ctx->SetS32(2, (int)(2));
                    ctx->SetS32(3, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                    ctx->SetS32(2, (sbyte)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((int)(ctx->GetU32(3) + 4))))));
                    // XOR with 3 followed by an unsigned compare with 1 yields 1 exactly when the
                    // signed status byte equals 3.
                    ctx->SetU64(2, ctx->GetU64(2) ^ 3uL);
                    ctx->SetU64(2, (ulong)(((((ulong)ctx->GetU64(2)) < (ulong)((ulong)(((long)((long)(1))))))) ? (1) : (0)));
                }
            }
            // Restores the saved registers and return address, then releases the frame before
            // handing register 31 to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 48)))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 32)))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 16)))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 0)))));
            ctx->SetS32(29, ctx->GetS32(29) + 1 * 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Leaf routine that maps three small values to an entry number and tests whether the
        /// status byte 4 past base (register 4) plus that number equals 3. Register 5 must be 0..5,
        /// register 6 -1..2 and register 7 -1..3; anything else gives entry -1 and a result of 0.
        /// </summary>
        public static unsafe void sub_0024ACE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024ACE0u, ctx, ram)) return;
            // The unsigned compare also rejects negative values, since they appear as huge
            // unsigned numbers.
            ctx->SetU64(2, (ulong)(((((ulong)ctx->GetU64(5)) < (ulong)((ulong)(((long)((long)(6))))))) ? (1) : (0)));
            bool kindOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)((ctx->GetS32(6) + 1)));
            bool inRange = false;
            if (!kindOutOfRange)
            {
                // Adding 1 then comparing unsigned accepts -1..2: -1 becomes 0, while -2 wraps to
                // a huge value and fails.
                ctx->SetU64(2, (ulong)(((((ulong)ctx->GetU64(2)) < (ulong)((ulong)(((long)((long)(4))))))) ? (1) : (0)));
                bool rowOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)((ctx->GetS32(7) + 1)));
                if (!rowOutOfRange)
                {
                    ctx->SetU64(2, (ulong)(((((ulong)ctx->GetU64(2)) < (ulong)((ulong)(((long)((long)(5))))))) ? (1) : (0)));
                    inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Loaded with -1 so the branch below can test register 7 against the no-column
                    // value.
                    ctx->SetS32(2, (int)((-1)));
                }
            }
            if (!inRange)
            {
                // -1 marks no entry; it skips the byte test below and leaves the result at 0.
                ctx->SetS32(5, (int)((-1)));
            }
            else
            {
                // Register 2 holds -1 on this path, so this tests whether register 7 is not -1.
                bool columnGiven = !(ctx->GetU64(7) == ctx->GetU64(2));
                ctx->SetS32(3, 12);
                if (!columnGiven)
                {
                    // With registers 6 and 7 both -1 the entry number is register 5 itself (0..5).
                    // With register 7 at -1 and register 6 in 0..2 it is 3*r5 + r6 + 6; e.g. r5 =
                    // 2, r6 = 1 gives 13.
                    bool sameIndex = ctx->GetU64(6) == ctx->GetU64(7);
                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 1));
                    if (!sameIndex)
                    {
                        ctx->SetS32(3, (int)(ctx->GetS32(6) + 6));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
                        ctx->SetS32(5, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                    }
                }
                else
                {
                    ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
                    // With register 7 given the entry number is 12*r5 + 4*r6 + 24 + r7; e.g. r5 =
                    // 2, r6 = 1, r7 = 3 gives 24 + 4 + 24 + 3 = 55. The 64-bit product is also
                    // split into LO and HI.
                    long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(3, (int)product);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 24));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(5, (int)(ctx->GetS32(3) + ctx->GetS32(7)));
                }
            }
            ctx->SetS32(2, (int)((-1)));
            bool noEntry = ctx->GetU64(5) == ctx->GetU64(2);
            // Default result 0 for a missing entry.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noEntry)
            {
                ctx->SetS32(3, ((int)ctx->GetS32(4) + (int)ctx->GetS32(5)));
                // Reads the signed status byte 4 past base plus entry number; as in sub_0024AC28,
                // the XOR and compare return 1 only when it equals 3.
                ctx->SetS32(2, (sbyte)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((int)(ctx->GetS32(3) + 4))))));
                ctx->SetU64(2, ctx->GetU64(2) ^ 3uL);
                ctx->SetU64(2, (ulong)(((((ulong)ctx->GetU64(2)) < (ulong)((ulong)(((long)((long)(1))))))) ? (1) : (0)));
            }
            // No frame was opened, so register 31 still holds the caller's resume address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Reads an entry's state for object pointer in register 4, kind in register 5 and index in
        /// register 6 (signed 16 bits). For kind 4 the value comes from a call through the object's
        /// function table and is reduced to 1 for nonzero or 0 for zero; for other kinds it is the
        /// signed status byte, or -1 when sub_001EFB40 reports no entry.
        /// </summary>
        public static unsafe void sub_0024AD80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024AD80u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -1 * 32);
            ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 16))), ctx->GetVec(16));
            ctx->SetS32(6, ((int)ctx->GetS32(6) >> 16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(2, (int)4);
            // Register 4 now holds the kind, which is also the first argument sub_001EFB40 expects
            // on the other branch.
            bool isOtherKind = !(ctx->GetU64(4) == ctx->GetU64(2));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 0))), ctx->GetU64(31));
            if (!isOtherKind)
            {
                // The object's first word points to a table; the signed halfword at table+48 is
                // added to the object pointer to form the callee's register 4, and the word at
                // table+52 is the code address. Register 5 is set to 4 and register 6 still
                // carries the index.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16) + 0))))));
                ctx->SetS32(5, (int)4);
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(3) + 48))))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(3) + 52))))));
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)(0x0024ADBCuL));
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                // Register 31 was set first so the callee returns to this point.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetU64(2, (ulong)(((((ulong)ctx->GetU64(0)) < (ulong)ctx->GetU64(2))) ? (1) : (0)));
            }
            else
            {
                ctx->SetU64(31, (ulong)(0x0024ADCCuL));
                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                sub_001EFB40(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // -1 stays in register 2 as the returned value when no entry exists.
                ctx->SetS32(2, (int)(-1));
                bool notFound = ctx->GetU64(3) == ctx->GetU64(2);
                // The entry address is formed before the check but only dereferenced when an entry
                // was found.
                ctx->SetS32(3, (int)(ctx->GetS32(16) + ctx->GetS32(3)));
                if (!notFound)
                {
                    ctx->SetS32(2, (sbyte)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((int)(ctx->GetU32(3) + 4))))));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 16)))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 0)))));
            ctx->SetS32(29, ctx->GetS32(29) + 1 * 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Sets an entry's state for object in register 4, kind in register 5, index in register 6
        /// and value in register 7, both cut to signed 16 bits. For kind 4 it acts only when the
        /// value is 1, calling through the table slot at +80/+84; for other kinds it writes the
        /// value's low byte to the status byte, unless no entry exists.
        /// </summary>
        public static unsafe void sub_0024ADF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024ADF0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -1 * 48);
            ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 32))), ctx->GetVec(16));
            ctx->SetS32(7, (int)(ctx->GetU32(7) << 16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 16))), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 0))), ctx->GetU64(31));
            ctx->SetS32(6, ((int)ctx->GetS32(6) >> 16));
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(2, (int)4);
            bool isOtherKind = !(ctx->GetU64(4) == ctx->GetU64(2));
            // The value is kept in register 17 so it survives the calls below.
            ctx->SetS32(17, ((int)ctx->GetS32(7) >> 16));
            if (!isOtherKind)
            {
                ctx->SetS32(2, (int)1);
                if (!(ctx->GetU64(17) == ctx->GetU64(2)))
                {
                    // Kind 4 with any value but 1 changes nothing. Each branch restores register
                    // 16 itself, while register 17 and the return address are restored once below.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 32)))));
                }
                else
                {
                    // Same dispatch shape as sub_0024AD80 but through the halfword at table+80 and
                    // the code address at table+84, with register 5 set to 4 and register 6
                    // holding the index.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16) + 0))))));
                    ctx->SetS32(5, (int)4);
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(2) + 80))))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(2) + 84))))));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)(0x0024AE44uL));
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 32)))));
                }
            }
            else
            {
                ctx->SetU64(31, (ulong)(0x0024AE54uL));
                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                sub_001EFB40(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(-1));
                bool notFound = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                if (!notFound)
                {
                    // Only the low 8 bits of the value are stored; e.g. a value of 0x0103 stores
                    // 3.
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)((int)(ctx->GetU32(2) + 4))), ((byte)((byte)(ctx->GetU32(17)))));
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 32)))));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 16)))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 0)))));
            ctx->SetS32(29, ctx->GetS32(29) + 1 * 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Advances an entry's state for base in register 4, kind in register 5 and index in
        /// register 6 (signed 16 bits), doing nothing when sub_001EFB40 returns -1. Kind 4 sets bit
        /// (index mod 8) of the status byte, kind 2 turns a status of 1 into 2, and any other kind
        /// turns a status of 0 into 1.
        /// </summary>
        public static unsafe void sub_0024AE80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024AE80u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -1 * 64);
            ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 48))), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 32))), ctx->GetVec(17));
            ctx->SetS32(16, ((int)ctx->GetS32(6) >> 16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 16))), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 0))), ctx->GetU64(31));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(0x0024AEB0uL));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001EFB40(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)-1);
            bool notFound = ctx->GetU64(6) == ctx->GetU64(3);
            ctx->SetS32(2, (int)4);
            if (!notFound)
            {
                bool isNotBitKind = !(ctx->GetU64(17) == ctx->GetU64(2));
                ctx->SetS32(2, (int)2);
                if (!isNotBitKind)
                {
                    // Register 3 is -1, so this tests index >= 0; the +7 adjustment and the shifts
                    // below give the signed remainder mod 8 exactly as in sub_0024AC28.
                    ctx->SetU64(3, (ulong)(((((long)ctx->GetS64(3)) < (long)((long)ctx->GetS64(16)))) ? (1) : (0)));
                    ctx->SetS32(2, (int)((ctx->GetS32(16) + 7)));
                    if (ctx->GetU64(3) != 0uL)
                    {
                        ctx->SetU64(2, ctx->GetU64(16));
                    }
                    // The byte address is base + 4 + offset, the same status byte the other
                    // routines read.
                    ctx->SetS32(5, (int)((ctx->GetS32(18) + 4)));
                    ctx->SetS32(2, ((int)ctx->GetS32(2) >> 3));
                    ctx->SetS32(5, (int)((ctx->GetS32(5) + ctx->GetS32(6))));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                    ctx->SetS32(3, (int)((1 << 16)));
                    ctx->SetS32(2, (int)(ctx->GetS32(16) - ctx->GetS32(2)));
                    ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((int)(ctx->GetU32(5) + 0))))));
                    // Shifting 0x10000 left by the remainder and then arithmetically right by 16
                    // gives 1 << remainder for 0..7; e.g. 5 gives 0x20. A negative remainder
                    // becomes a shift of 25..31, which pushes the bit out of the 32-bit value, so
                    // the mask is 0 and the byte is written back unchanged.
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(2) & 31)));
                    ctx->SetS32(3, ((int)ctx->GetS32(3) >> 16));
                    // OR keeps the byte's other bits; only the low byte of the result is written
                    // back.
                    ctx->SetU64(4, unchecked(ctx->GetU64(4) | (ulong)(ctx->GetU64(3))));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)((int)(ctx->GetU32(5) + 0))), ((byte)((byte)(ctx->GetU32(4)))));
                }
                else
                {
                    bool isNotFlagKind = !(ctx->GetU64(17) == ctx->GetU64(2));
                    ctx->SetS32(2, (int)((ctx->GetS32(18) + 4)));
                    if (!isNotFlagKind)
                    {
                        ctx->SetS32(4, (int)1);
                        ctx->SetS32(2, (int)((ctx->GetS32(2) + ctx->GetS32(6))));
                        ctx->SetS32(3, (sbyte)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((int)(ctx->GetU32(2) + 0))))));
                        if (ctx->GetU64(3) == ctx->GetU64(4))
                        {
                            // Kind 2 advances a status of exactly 1 to 2: register 17 holds the
                            // kind, 2, and its low byte is what gets stored.
                            Ps2Memory.Write8(ctx, ram, (uint)((uint)((int)(ctx->GetU32(2) + 0))), ((byte)((byte)(ctx->GetU32(17)))));
                        }
                    }
                    else
                    {
                        ctx->SetS32(4, (int)((ctx->GetS32(2) + ctx->GetS32(6))));
                        ctx->SetS32(3, (sbyte)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((int)(ctx->GetU32(4) + 0))))));
                        // Any other kind advances a status of 0 to 1; other values, including
                        // negative bytes, are left unchanged.
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)1);
                            Ps2Memory.Write8(ctx, ram, (uint)((uint)((int)(ctx->GetU32(4) + 0))), ((byte)((byte)(ctx->GetU32(2)))));
                        }
                    }
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 48)))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 32)))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 16)))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 0)))));
            ctx->SetS32(29, ctx->GetS32(29) + 1 * 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Returns 0 in register 2 and changes nothing else here.
        /// </summary>
        public static unsafe void sub_0024AF58(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024AF58u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Returns at once without changing any register or memory here.
        /// </summary>
        public static unsafe void sub_0024AF60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024AF60u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Looks up the kind 4, index 8 entry for the base in register 4 and returns 1 in register
        /// 2 unless its status byte is 0xFF, i.e. unless all eight bits are set.
        /// </summary>
        public static unsafe void sub_0024AF68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024AF68u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -1 * 32);
            ctx->SetS32(5, (int)8);
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 16))), ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 0))), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)(0x0024AF84uL));
            ctx->SetS32(4, (int)4);
            sub_001EFB40(ctx, ram);
            ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 0)))));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16) + 4))))));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 16)))));
            // NOR with register 0 is bitwise NOT; masked to 8 bits it equals 0xFF minus the byte,
            // so 0xFF yields 0 and result 0, while e.g. 0x7F yields 0x80 and result 1.
            ctx->SetU64(2, ~(unchecked(ctx->GetU64(0) | (ulong)(ctx->GetU64(2)))));
            ctx->SetU64(2, ctx->GetU64(2) & (ulong)(0xFFuL));
            ctx->SetU64(2, (ulong)(((((ulong)ctx->GetU64(0)) < (ulong)ctx->GetU64(2))) ? (1) : (0)));
            ctx->SetS32(29, ctx->GetS32(29) + 1 * 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Maps a code in register 5 (0..15) through a 16-entry table of signed halfwords copied
        /// onto the stack, then calls through the object's table slot at +40/+44 with the mapped
        /// value in register 6. Returns the callee's register 2, or 0 when the code is out of range
        /// or maps to -1.
        /// </summary>
        public static unsafe void sub_0024AFA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024AFA8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -1 * 48);
            ctx->SetS32(3, (int)4980736);
            // The return address is saved at offset 32 because offsets 0..31 receive the copied
            // table.
            Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 32))), ctx->GetU64(31));
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            // The unsigned test accepts codes 0..15 and rejects negatives as huge unsigned values;
            // it is computed here but only tested after the copy.
            ctx->SetU64(2, (ulong)(((((ulong)ctx->GetU64(5)) < (ulong)((ulong)(((long)((long)(16))))))) ? (1) : (0)));
            // Register 9 points at a fixed 32-byte table, built from the upper constant plus a
            // negative offset.
            ctx->SetS32(9, (int)(ctx->GetS32(3) + -28256));
            // Each Left/Right pair moves one 8-byte doubleword without needing alignment; three
            // are loaded into registers 4, 6 and 8 before being stored, and the fourth reuses
            // register 4.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(9) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(9));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(9) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(9) + 8);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(9) + 23);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(9) + 16);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(9) + 31);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(9) + 24);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 31);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 24);
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            // Entries are 2 bytes, so the code is doubled to form the stack offset; e.g. code 5
            // reads the halfword at stack offset 10.
            ctx->SetS32(2, (int)(ctx->GetU32(5) << 1));
            bool called = false;
            if (!outOfRange)
            {
                ctx->SetS32(4, (int)-1);
                ctx->SetS32(3, (int)(ctx->GetS32(29) + ctx->GetS32(2)));
                ctx->SetS32(6, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(3) + 0))))));
                bool noEntry = ctx->GetU64(6) == ctx->GetU64(4);
                ctx->SetS32(5, (int)4);
                if (!noEntry)
                {
                    // Dispatch follows sub_0024AD80: table word at the object's start, signed
                    // halfword at +40 added to the object pointer, code address at +44, register 5
                    // set to 4, and the mapped halfword passed in register 6.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(7) + 0))))));
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)((int)(ctx->GetU32(3) + 40))))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(3) + 44))))));
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)(0x0024B030uL));
                    ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    called = true;
                }
            }
            if (!called)
            {
                // Out-of-range codes and entries of -1 return 0.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 32)))));
            ctx->SetS32(29, ctx->GetS32(29) + 1 * 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Calls sub_003C03B0 with 32 in register 4, passes its result to sub_0024B0B0, and stores
        /// that second result as a 32-bit word at the fixed address in register 16 plus 2296.
        /// </summary>
        public static unsafe void sub_0024B048(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024B048u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -1 * 32);
            ctx->SetS32(4, (int)32);
            Ps2Memory.Write128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 16))), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 0))), ctx->GetU64(31));
            ctx->SetU64(31, (ulong)(0x0024B060uL));
            // The store address is set in register 16 before the calls; like the other routines
            // here, this code relies on its callees preserving register 16.
            ctx->SetS32(16, (int)5308416);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(0x0024B068uL));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0024B0B0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)((int)(ctx->GetU32(16) + 2296))), ((uint)((uint)(ctx->GetU32(2)))));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 16)))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)((int)(ctx->GetS32(29) + 1 * 0)))));
            ctx->SetS32(29, ctx->GetS32(29) + 1 * 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
