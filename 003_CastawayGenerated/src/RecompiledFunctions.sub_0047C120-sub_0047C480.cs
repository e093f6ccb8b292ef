/*
 * Routines that work on an emulated PS2 CPU state: arguments, where there are any, come from
 * registers 4, 5 and 6 of ctx, results go to register 2, and all guest memory access goes through
 * Ps2Memory against ram. Every path past the CheckEntry test ends by passing the low 32 bits of
 * register 31 to RuntimeDispatcher.OnReturn. Among them are a byte-range compare, copy and fill,
 * which use 16-byte and 8-byte accesses when length and alignment allow and single bytes
 * otherwise. Others link 64 sixteen-byte nodes into a chain, read or combine values at fixed
 * addresses, or split a value through two calls to sub_0048BAD0. They share nothing but the
 * registers in ctx and guest memory, so callers must load the argument registers before each call.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an input in register 4 and two optional output addresses in registers 5 and 6. It
    /// calls sub_0048BAD0 with the input and 147456000 and stores that result at the first address.
    /// It then subtracts result × 147456000 from the input and multiplies the remainder by
    /// 1,000,000. It calls sub_0048BAD0 again with 147456000 and stores that result at the second
    /// address. Registers 16–18 and 31 are kept in a 64-byte stack frame for the duration.
    /// </summary>
    public static void sub_0047C120(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body, including the frame setup, is skipped; the
        // same test opens every routine here.
        if (RuntimeDispatcher.CheckEntry(0x0047C120, ctx, ram))
            return;

        // .text  addr=0x0047C120
        // 0x0047C120: addiu $29, $29, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 0x0047C124: sd $17, 0x10($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(17));
        // 0x0047C128: sd $16, 0x0($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(16));
        // 0x0047C12C: daddu $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + (ulong)(0L));
        // 0x0047C130: sd $18, 0x20($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU64(18));
        // 0x0047C134: daddu $16, $5, $0
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)(0L));
        // 0x0047C138: sd $31, 0x30($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU64(31));
        // 0x0047C13C: daddu $18, $6, $0
        ctx->SetU64(18, ctx->GetU64(6) + (ulong)(0L));
        // 0x0047C140: jal 0x0048BAD0
        ctx->SetU64(31, 0x0047C148UL);
        // Register 4 still holds the caller's input, so the first call receives (input,
        // 147456000).
        ctx->SetS32(5, 147456000);
        sub_0048BAD0(ctx, ram);
        // Shifting left and then arithmetically right by 32 sign-extends the low 32 bits of the
        // result; for example 0xFFFFFFFE becomes −2.
        ctx->SetU64(2, ctx->GetU64(2) << 32);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        // A zero first address means no first result is wanted, and no store is made.
        if (ctx->GetU64(16) != 0UL)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        }

        // When the second address is zero, the remainder step and the second call are skipped, and
        // register 2 keeps the first result.
        bool skipSecond = ctx->GetU64(18) == 0UL;
        ctx->SetS32(3, 147456000);
        if (!skipSecond)
        {
            // Register 5 is loaded again because the first call may have changed it.
            ctx->SetS32(5, 147456000);
            // Unsigned 32×32-bit multiply; LO and HI each get one sign-extended 32-bit half of the
            // 64-bit product and stay set in ctx afterwards.
            ulong product = (ulong)ctx->GetU32(2) * (ulong)ctx->GetU32(3);
            ctx->LO = (ulong)(int)(uint)product;
            ctx->HI = (ulong)(int)(uint)(product >> 32);
            ctx->SetU64(6, ctx->LO);
            ctx->SetU64(3, ctx->HI);
            // These steps rebuild the full 64-bit product in register 3: the low half is
            // zero-extended by a left and then logical right shift of 32, and is then OR-ed under
            // the high half.
            ctx->SetU64(6, ctx->GetU64(6) << 32);
            ctx->SetU64(3, ctx->GetU64(3) << 32);
            ctx->SetU64(6, ctx->GetU64(6) >> 32);
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(6));
            // Remainder = input − result × 147456000; for example an input of 300000000 with a
            // first result of 2 leaves 5088000.
            ctx->SetU64(3, ctx->GetU64(17) - ctx->GetU64(3));
            // The shifts and subtractions multiply by 1,000,000 without a multiply: r·31, then ·63
            // (1953r), then ·8 + r (15625r), then ·64. With r = 5088000 the second call receives
            // 5088000000000.
            ctx->SetU64(2, ctx->GetU64(3) << 5);
            ctx->SetU64(2, ctx->GetU64(2) - ctx->GetU64(3));
            ctx->SetU64(4, ctx->GetU64(2) << 6);
            ctx->SetU64(4, ctx->GetU64(4) - ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(4) << 3);
            ctx->SetU64(4, ctx->GetU64(4) + ctx->GetU64(3));
            ctx->SetU64(31, 0x0047C1A4UL);
            ctx->SetU64(4, ctx->GetU64(4) << 6);
            sub_0048BAD0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) << 32);
            ctx->SetS64(2, ctx->GetS64(2) >> 32);
            // No zero check is needed here, because this branch runs only when register 18 is
            // nonzero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
    }

    /// <summary>
    /// Calls sub_004894F0, then reads a word at 0x10000800, a second word 16 bytes above it, and a
    /// 64-bit value at 0x4A0000 + 19720. It returns (value &lt;&lt; 16 | first word), shifted left
    /// by an amount taken from the second word.
    /// </summary>
    public static void sub_0047C1E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0047C1E0, ctx, ram))
            return;

        // .text  addr=0x0047C1E0
        // 0x0047C1E0: addiu $29, $29, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0x0047C1E4: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 0x0047C1E8: jal 0x004894F0
        ctx->SetU64(31, 0x0047C1F0UL);
        // The result in register 2 is left untouched until the final test, which uses it only as a
        // zero/nonzero flag.
        sub_004894F0(ctx, ram);
        ctx->SetS32(3, 268435456);
        ctx->SetS32(4, 4849664);
        ctx->SetU64(3, ctx->GetU64(3) | ((ulong)((uint)2048)));
        ctx->SetZ32(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0)));
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 16))));
        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(4) + 19720)));
        ctx->SetU64(9, ctx->GetU64(8) & ((ulong)((uint)2048)));
        bool noCarry = ctx->GetU64(9) == 0UL;
        ctx->SetS32(9, 2);
        // When bit 0x800 of the second word is set, the first word is read again and the 64-bit
        // value is raised by one before combining. Memory itself is not updated.
        if (!noCarry)
        {
            ctx->SetZ32(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0)));
            ctx->SetS64(10, ctx->GetS64(10) + 1L);
        }

        // Bits 0–1 of the second word choose the shift: a value of 0 clears register 9, so there
        // is no shift, while 1, 2 or 3 turn the preset 2 into a shift of 4, 8 or 16.
        ctx->SetU64(8, ctx->GetU64(8) & ((ulong)((uint)3)));
        ctx->SetU64(10, ctx->GetU64(10) << 16);
        if (ctx->GetU64(8) == 0UL)
        {
            ctx->SetU64(9, 0UL);
        }

        // Example: a first word of 0x1234, a stored value of 5, bits 0–1 equal to 1 and bit 0x800
        // clear give 0x51234, which the shift by 4 turns into 0x512340.
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(10));
        ctx->SetU64(9, ctx->GetU64(9) << ((int)ctx->GetU32(8) & 63));
        ctx->SetU64(5, ctx->GetU64(5) << ((int)ctx->GetU32(9) & 63));
        ctx->SetU64(3, ctx->GetU64(5) + (ulong)(0L));
        // A nonzero result from sub_004894F0 sets bit 16 of Cop0 register 12.
        if (ctx->GetU64(2) != 0UL)
        {
            ctx->Cop0[12] |= 65536u;
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        // Register 2 is overwritten only after the flag test, so the callee's result is never
        // returned.
        ctx->SetU64(2, ctx->GetU64(3) + (ulong)(0L));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
    }

    /// <summary>
    /// Links 64 sixteen-byte nodes in a block whose base is 0x5B0000 − 2816: each node's first word
    /// holds the next node's address, and the last node holds 0. A head word at base + 1024 holds
    /// the base address. Returns 0.
    /// </summary>
    public static void sub_0047C288(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0047C288, ctx, ram))
            return;

        // .text  addr=0x0047C288
        ctx->SetS32(5, 5963776);
        ctx->SetS32(3, 5963776);
        // 0x0047C294: addiu $2, $5, -0xB00
        ctx->SetS32(2, ctx->GetS32(5) + -2816);
        // 0x0047C28C: ori $4, $0, 0x3F
        ctx->SetU64(4, 0UL | (ulong)((uint)63));
        // 4294965504u is −1792 as a 32-bit offset, so the base address is stored at 0x5B0000 −
        // 1792, which is base + 1024.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294965504u), ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(2) + 1024);
        ctx->SetS32(2, ctx->GetS32(2) + 1008);
        // Register 4 counts down from 63 and is tested after the decrement, so the loop runs 64
        // times over offsets 1008 down to 0. Each node gets the address 16 bytes above it; the
        // node at offset 0 holds base + 16.
        do
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0), ctx->GetU32(3));
            // 0x0047C2A0: daddiu $4, $4, -1
            ctx->SetS32(4, ctx->GetS32(4) + -1);
            // 0x0047C2A4: addiu $2, $2, -0x10
            ctx->SetS32(2, ctx->GetS32(2) + -16);
            // 0x0047C2AC: daddiu $3, $3, -0x10
            ctx->SetS32(3, ctx->GetS32(3) + -16);
        } while (ctx->GetS64(4) >= 0L);

        // The loop gave the last node the head word's address; this store of 0 ends the chain, so
        // it must come after the loop.
        ctx->SetS32(3, ctx->GetS32(5) + -2816);
        // 0x0047C2B4: daddu $2, $0, $0
        ctx->SetU64(2, 0UL + (ulong)(0UL));
        // 0x0047C2BC: sw $0, 0x3F0($3)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 1008), 0);
        // 0x0047C2B8: jr $31
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
    }

    /// <summary>
    /// Returns the word at 0x4A0000 + 20500, sign-extended to 64 bits.
    /// </summary>
    public static void sub_0047C2E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0047C2E0, ctx, ram))
            return;

        // .text  addr=0x0047C2E0
        ctx->SetS32(3, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20500))));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
    }

    /// <summary>
    /// Compares register 6 bytes at the addresses in registers 4 and 5. Returns first byte minus
    /// second byte at the first mismatch, with both read as unsigned, so the result lies between
    /// −255 and 255. Returns 0 when all bytes match or the length is 0; for example 0x41 against
    /// 0x43 gives −2.
    /// </summary>
    public static void sub_0047C2F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0047C2F0, ctx, ram))
            return;

        // .text  addr=0x0047C2F0
        // 0x0047C2F0: sltiu $2, $6, 16
        ctx->SetU64(2, ctx->GetU64(6) < ((ulong)(int)16) ? 1UL : 0UL);
        // The 16-byte path needs a length of at least 16 and both addresses 16-byte aligned, which
        // is tested through the low four bits of their OR.
        bool shortLength = ctx->GetU64(2) != 0UL;
        // 0x0047C2F8: or $2, $4, $5
        ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(5));
        if (!shortLength)
        {
            // 0x0047C2FC: andi $2, $2, 0xF
            ctx->SetU64(2, ctx->GetU64(2) & ((ulong)((uint)15)));
            if (ctx->GetU64(2) == 0UL)
            {
                do
                {
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(4) + 0)));
                    // Register 7 records whether fewer than 32 bytes remain before this block is
                    // used, so the loop stops with under 16 bytes left. For example, 40 bytes
                    // compare at 40 and at 24 remaining and leave 8.
                    ctx->SetU64(7, ctx->GetU64(6) < ((ulong)(int)32) ? 1UL : 0UL);
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(5) + 0)));
                    ctx->SetS32(4, ctx->GetS32(4) + 16);
                    ctx->SetVec(8, ctx->GetVec(2) ^ ctx->GetVec(3));
                    ctx->SetS32(2, ctx->GetS32(5) + 16);
                    // Pcpyud moves the upper 64 bits of the XOR into the low half, so the OR with
                    // the lower half is nonzero exactly when any of the 128 bits differ.
                    ctx->SetVec(10, Ps2Mmi.Pcpyud(ctx->GetVec(8), ctx->GetVec(7)));
                    ctx->SetU64(9, ctx->GetU64(10) | ctx->GetU64(8));
                    if (ctx->GetU64(9) != 0UL)
                    {
                        // On a mismatch, both pointers and the length are back at the start of
                        // this block, so the byte loop rescans it to find the differing byte.
                        ctx->SetS32(4, ctx->GetS32(4) + -16);
                        break;
                    }

                    ctx->SetU64(5, ctx->GetU64(2));
                    ctx->SetS32(6, ctx->GetS32(6) + -16);
                } while (ctx->GetU64(7) == 0UL);
            }
        }

        // Registers 2 and 7 become all ones (−1). The length is decremented first and the loop
        // runs until it reaches −1, so a length of 0 compares nothing.
        ctx->SetS32(2, -65536);
        // 0x0047C30C: daddiu $6, $6, -1
        ctx->SetS32(6, ctx->GetS32(6) + -1);
        ctx->SetU64(2, ctx->GetU64(2) | ((ulong)((uint)65535)));
        if (ctx->GetU64(6) != ctx->GetU64(2))
        {
            // 0x0047C318: lui $7, 0xFFFF
            ctx->SetS32(7, -65536);
            // 0x0047C31C: ori $7, $7, 0xFFFF
            ctx->SetU64(7, ctx->GetU64(7) | ((ulong)((uint)65535)));
            do
            {
                // 0x0047C320: lbu $3, 0x0($4)
                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 0))));
                // 0x0047C324: lbu $2, 0x0($5)
                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 0))));
                // 0x0047C32C: daddiu $4, $4, 1
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
                    RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
                    return;
                }

                // 0x0047C330: daddiu $6, $6, -1
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                // 0x0047C33C: daddiu $5, $5, 1
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            } while (ctx->GetU64(6) != ctx->GetU64(7));
        }

        // 0x0047C348: daddu $2, $0, $0
        ctx->SetU64(2, 0UL + (ulong)(0UL));
        // 0x0047C34C: jr $31
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
    }

    /// <summary>
    /// Copies register 6 bytes from the address in register 5 to the address in register 4 and
    /// returns the destination. When the source lies below the destination and the ranges overlap,
    /// it copies backward from the end, so no byte is overwritten before it is read. Otherwise,
    /// including when the addresses are equal, it copies forward.
    /// </summary>
    public static void sub_0047C384(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0047C384, ctx, ram))
            return;

        // .text  addr=0x0047C384
        ctx->SetU64(8, ctx->GetU64(4) + (ulong)(0L));
        // 0x0047C388: sltu $2, $5, $8
        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(8) ? 1UL : 0UL);
        bool sourceBelow = ctx->GetU64(2) != 0UL;
        ctx->SetU64(3, ctx->GetU64(8) + (ulong)(0L));
        if (sourceBelow)
        {
            // 0x0047C394: daddu $7, $5, $6
            ctx->SetS32(7, ctx->GetS32(5) + ctx->GetS32(6));
            // 0x0047C398: sltu $2, $8, $7
            ctx->SetU64(2, ctx->GetU64(8) < ctx->GetU64(7) ? 1UL : 0UL);
            // The ranges overlap when the destination starts before source + length; for example
            // source 100, destination 104 and length 10 take the backward path.
            bool overlaps = ctx->GetU64(2) != 0UL;
            ctx->SetS32(2, -1);
            if (overlaps)
            {
                // Both cursors start one past the end and are decremented before each access.
                ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(6));
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                ctx->SetU64(5, ctx->GetU64(7) + (ulong)(0L));
                if (ctx->GetU64(6) != ctx->GetU64(2))
                {
                    ctx->SetU64(4, ctx->GetU64(2) + (ulong)(0L));
                    do
                    {
                        // 0x0047C3BC: daddiu $5, $5, -1
                        ctx->SetS32(5, ctx->GetS32(5) + -1);
                        // 0x0047C3C0: daddiu $3, $3, -1
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        // 0x0047C3C4: lbu $2, 0x0($5)
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 0))));
                        // 0x0047C3C8: daddiu $6, $6, -1
                        ctx->SetS32(6, ctx->GetS32(6) + -1);
                        // 0x0047C3D0: sb $2, 0x0($3)
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)((uint)ctx->GetU64(2)));
                    } while (ctx->GetU64(6) != ctx->GetU64(4));
                }

                ctx->SetU64(2, ctx->GetU64(8) + (ulong)(0L));
                RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
                return;
            }
        }

        // Forward copies shorter than 32 bytes, or with either address not 16-byte aligned, go
        // straight to the byte loop.
        ctx->SetU64(2, ctx->GetU64(6) < ((ulong)(int)32) ? 1UL : 0UL);
        if (ctx->GetU64(2) != 0UL)
        {
            ctx->SetS32(6, ctx->GetS32(6) + -1);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetU64(2) & ((ulong)((uint)15)));
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetS32(6, ctx->GetS32(6) + -1);
            }
            else
            {
                ctx->SetU64(7, ctx->GetU64(3) + (ulong)(0L));
                // Each pass copies two 16-byte blocks and repeats while 32 or more bytes remain.
                do
                {
                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(5) + 0)));
                    ctx->SetS32(6, ctx->GetS32(6) + -32);
                    ctx->SetS32(5, ctx->GetS32(5) + 16);
                    ctx->SetU64(4, ctx->GetU64(6) < ((ulong)(int)32) ? 1UL : 0UL);
                    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(7) + 0), ctx->GetVec(3));
                    ctx->SetS32(7, ctx->GetS32(7) + 16);
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(5) + 0)));
                    ctx->SetS32(5, ctx->GetS32(5) + 16);
                    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(7) + 0), ctx->GetVec(2));
                    ctx->SetS32(7, ctx->GetS32(7) + 16);
                } while (ctx->GetU64(4) == 0UL);

                // Any 8-byte chunks that remain are copied next, and register 3 follows the
                // destination cursor into the byte tail. For example, 45 aligned bytes take one
                // 32-byte pass, one 8-byte pass and 5 single bytes.
                ctx->SetU64(2, ctx->GetU64(6) < ((ulong)(int)8) ? 1UL : 0UL);
                ctx->SetU64(3, ctx->GetU64(7) + (ulong)(0L));
                if (ctx->GetU64(2) == 0UL)
                {
                    do
                    {
                        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(5) + 0)));
                        ctx->SetS32(6, ctx->GetS32(6) + -8);
                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                        ctx->SetU64(2, ctx->GetU64(6) < ((ulong)(int)8) ? 1UL : 0UL);
                        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(7) + 0), ctx->GetU64(3));
                        ctx->SetS32(7, ctx->GetS32(7) + 8);
                    } while (ctx->GetU64(2) == 0UL);

                    ctx->SetU64(3, ctx->GetU64(7) + (ulong)(0L));
                }

                ctx->SetS32(6, ctx->GetS32(6) + -1);
            }
        }

        // This byte tail is shared by every forward path; the length was already reduced by one,
        // so the loop stops at −1.
        ctx->SetS32(2, -1);
        ctx->SetU64(4, ctx->GetU64(2) + (ulong)(0L));
        if (ctx->GetU64(6) != ctx->GetU64(2))
        {
            do
            {
                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(5) + 0))));
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)((uint)ctx->GetU64(2)));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
            } while (ctx->GetU64(6) != ctx->GetU64(4));
        }

        // Register 8 kept the original destination while registers 3 and 7 served as cursors.
        ctx->SetU64(2, ctx->GetU64(8) + (ulong)(0L));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
    }

    /// <summary>
    /// Fills register 6 bytes at the address in register 4 with the low byte of register 5 and
    /// returns the start address. For a length of 8 or more at a 16-byte-aligned address, it stores
    /// 32 bytes per pass, then 8 bytes per pass, then single bytes; otherwise every byte is stored
    /// singly.
    /// </summary>
    public static void sub_0047C480(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0047C480, ctx, ram))
            return;

        // .text  addr=0x0047C480
        // 0x0047C480: sltiu $2, $6, 8
        ctx->SetU64(2, ctx->GetU64(6) < ((ulong)(int)8) ? 1UL : 0UL);
        // 0x0047C488: daddu $3, $4, $0
        ctx->SetU64(3, ctx->GetU64(4) + (ulong)(0L));
        if (ctx->GetU64(2) == 0UL)
        {
            // Only the destination's alignment is checked, since there is no source.
            ctx->SetU64(2, ctx->GetU64(4) & ((ulong)((uint)15)));
            // 0x0047C490: daddu $7, $4, $0
            ctx->SetU64(7, ctx->GetU64(4) + (ulong)(0L));
            // The byte is doubled into a halfword, and Pcpyh spreads that halfword across the low
            // 64 bits, so 0xAB becomes 0xABABABABABABABAB.
            if (ctx->GetU64(2) == 0UL)
            {
                // 0x0047C498: andi $9, $5, 0xFF
                ctx->SetU64(9, ctx->GetU64(5) & ((ulong)((uint)255)));
                // 0x0047C49C: sltiu $10, $6, 32
                ctx->SetU64(10, ctx->GetU64(6) < ((ulong)(int)32) ? 1UL : 0UL);
                // 0x0047C4A0: daddu $8, $9, $0
                ctx->SetU64(8, ctx->GetU64(9) + (ulong)(0L));
                // 0x0047C4A4: dsll $3, $8, 8
                ctx->SetU64(3, ctx->GetU64(8) << ((int)8 & 63));
                // 0x0047C4A8: or $8, $3, $9
                ctx->SetU64(8, ctx->GetU64(3) | ctx->GetU64(9));
                // 0x0047C4B0: pcpyh $3, $8
                ctx->SetVec(3, Ps2Mmi.Pcpyh(ctx->GetVec(8)));
                // 0x0047C4B8: sltiu $2, $6, 8
                ctx->SetU64(2, ctx->GetU64(6) < ((ulong)(int)8) ? 1UL : 0UL);
                // Pcpyld copies the 64-bit pattern into both halves, which gives the 16-byte value
                // for the quadword stores.
                if (ctx->GetU64(10) == 0UL)
                {
                    // 0x0047C4BC: pcpyld $8, $3, $3
                    ctx->SetVec(8, Ps2Mmi.Pcpyld(ctx->GetVec(3), ctx->GetVec(3)));
                    do
                    {
                        // 0x0047C4C0: sq $8, 0x0($7)
                        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(7) + 0), ctx->GetVec(8));
                        // 0x0047C4C4: daddiu $6, $6, -32
                        ctx->SetS32(6, ctx->GetS32(6) + -32);
                        // 0x0047C4C8: daddiu $7, $7, 16
                        ctx->SetS32(7, ctx->GetS32(7) + 16);
                        // 0x0047C4CC: sltiu $2, $6, 32
                        ctx->SetU64(2, ctx->GetU64(6) < ((ulong)(int)32) ? 1UL : 0UL);
                        // 0x0047C4D0: sq $8, 0x0($7)
                        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(7) + 0), ctx->GetVec(8));
                        // 0x0047C4D4: daddiu $7, $7, 16
                        ctx->SetS32(7, ctx->GetS32(7) + 16);
                    } while (ctx->GetU64(2) == 0UL);

                    // 0x0047C4E0: sltiu $2, $6, 8
                    ctx->SetU64(2, ctx->GetU64(6) < ((ulong)(int)8) ? 1UL : 0UL);
                }

                // Example: the value 0x1AB with length 13 stores 8 bytes of 0xAB here and 5 single
                // bytes afterwards.
                while (ctx->GetU64(2) == 0UL)
                {
                    Ps2Memory.Write64(ctx, ram, (ctx->GetU32(7) + 0), ctx->GetU64(3));
                    // 0x0047C4E8: daddiu $6, $6, -8
                    ctx->SetS32(6, ctx->GetS32(6) + -8);
                    // 0x0047C4EC: daddiu $7, $7, 8
                    ctx->SetS32(7, ctx->GetS32(7) + 8);
                    // 0x0047C4F0: sltiu $2, $6, 8
                    ctx->SetU64(2, ctx->GetU64(6) < ((ulong)(int)8) ? 1UL : 0UL);
                }

                // Register 3 becomes the byte cursor only after wide stores; on the short or
                // unaligned path it still holds the start address.
                ctx->SetU64(3, ctx->GetU64(7) + (ulong)(0L));
            }
        }

        // The length is reduced by one and counted down to −1, so a length of 0 writes nothing.
        ctx->SetS32(2, -65536);
        ctx->SetS32(6, ctx->GetS32(6) + -1);
        ctx->SetU64(2, ctx->GetU64(2) | ((ulong)((uint)65535)));
        if (ctx->GetU64(6) != ctx->GetU64(2))
        {
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | ((ulong)((uint)65535)));
            do
            {
                // Only the low 8 bits of register 5 are stored, the same byte the wide pattern was
                // built from.
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)((uint)ctx->GetU64(5)));
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 1);
            } while (ctx->GetU64(6) != ctx->GetU64(2));
        }

        ctx->SetU64(2, ctx->GetU64(4) + (ulong)(0L));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
    }
}
