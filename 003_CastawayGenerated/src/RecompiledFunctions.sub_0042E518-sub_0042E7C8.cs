using System.Runtime.Intrinsics;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Builds a table of count records, 0x104 bytes each, for the object in r4; r5 holds the count.
    /// The object pointer stays in r17 and the count in r20 for the whole body, because both must
    /// survive every call. The prologue saves r16–r22 as full 128-bit quadwords and r31 as 64 bits
    /// in an 0x80-byte frame, at offsets that are multiples of 0x10; the restores at the end must
    /// use the same offsets.
    /// </summary>
    public static unsafe void sub_0042E518(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so no register, frame slot or table
        // word is changed by this call.
        if (RuntimeDispatcher.CheckEntry(0x0042E518, ctx, ram))
            return;
        // addiu r29, r29, -0x80
        ctx->SetS32(29,
            unchecked((ctx->GetS32(29) + -0x80))
        );
        // sq r17, 0x60(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)0x60), ctx->GetVec(17));
        // sq r20, 0x30(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)0x30), ctx->GetVec(20));
        // addu r17, r4, r0
        ctx->SetU64(17,
            unchecked((ctx->GetU64(4) + ctx->GetU64(0)))
        );
        // sq r18, 0x50(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)0x50), ctx->GetVec(18));
        // addu r20, r5, r0
        ctx->SetU64(20,
            unchecked((ctx->GetU64(5) + ctx->GetU64(0)))
        );
        // sq r19, 0x40(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)0x40), ctx->GetVec(19));
        // sq r21, 0x20(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)0x20), ctx->GetVec(21));
        // sq r16, 0x70(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)0x70), ctx->GetVec(16));
        // sq r22, 0x10(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)0x10), ctx->GetVec(22));
        // sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)0x0), ctx->GetU64(31));
        // jal 0x3BD250
        ctx->SetU64(31,
            0x0042E54C
        );
        // addiu r19, r20, -0x1
        ctx->SetS32(19,
            unchecked((ctx->GetS32(20) + -0x1))
        );
        // An instruction written after a jal runs before the call, so r19 = count - 1 is already
        // set here. Every argument below that is set after its SetU64(31) follows the same order.
        sub_003BD250(ctx, ram);
        // daddu r7, r0, r0
        ctx->SetU64(7,
            unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
        );
        // daddu r8, r0, r0
        ctx->SetU64(8,
            unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
        );
        // daddu r4, r2, r0
        ctx->SetU64(4,
            unchecked((ctx->GetU64(2) + ctx->GetU64(0)))
        );
        // addiu r5, r0, 0x4000
        ctx->SetS32(5,
            unchecked((0x4000))
        );
        // jal 0x3BFC60
        ctx->SetU64(31,
            0x0042E564
        );
        // addiu r6, r0, 0x40
        ctx->SetS32(6,
            unchecked((0x40))
        );
        // r4 is the value sub_003BD250 returned in r2, with r5 = 0x4000, r6 = 0x40, and r7 and r8
        // zero.
        sub_003BFC60(ctx, ram);
        // daddu r5, r2, r0
        ctx->SetU64(5,
            unchecked((ctx->GetU64(2) + ctx->GetU64(0)))
        );
        // addiu r6, r0, 0x4000
        ctx->SetS32(6,
            unchecked((0x4000))
        );
        // jal 0x4693A0
        ctx->SetU64(31,
            0x0042E574
        );
        // addiu r4, r0, 0x5c
        ctx->SetS32(4,
            unchecked((0x5c))
        );
        // sub_003BFC60's result goes in as r5, with r4 = 0x5c and r6 = 0x4000; the 0x4000 matches
        // the r5 passed to the call above.
        sub_004693A0(ctx, ram);
        // jal 0x466EC8
        ctx->SetU64(31,
            0x0042E57C
        );
        // daddu r4, r0, r0
        ctx->SetU64(4,
            unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
        );
        // Each sub_004696C0 call below, with r4 = 1, 4 and 7, is preceded by a sub_00466EC8 call
        // with r4 = 0, and one more follows the last of them.
        sub_00466EC8(ctx, ram);
        // addiu r3, r0, 0x1
        ctx->SetS32(3,
            unchecked((0x1))
        );
        // addiu r4, r0, 0x1
        ctx->SetS32(4,
            unchecked((0x1))
        );
        // jal 0x4696C0
        ctx->SetU64(31,
            0x0042E58C
        );
        // sw r3, 0xf0(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)0xf0), ctx->GetU32(3));
        // The store of 1 to word 0xf0 of the object runs before this call, so it is already in
        // memory when sub_004696C0 runs with r4 = 1.
        sub_004696C0(ctx, ram);
        // lui r4, 0x43
        ctx->SetS32(4,
            unchecked((0x43 << 16))
        );
        // jal 0x46AFE8
        ctx->SetU64(31,
            0x0042E598
        );
        // addiu r4, r4, -0x1f78
        ctx->SetS32(4,
            unchecked((ctx->GetS32(4) + -0x1f78))
        );
        // lui plus a signed addiu builds r4: 0x430000 + (-0x1F78) = 0x0042E088.
        sub_0046AFE8(ctx, ram);
        // lui r4, 0x44
        ctx->SetS32(4,
            unchecked((0x44 << 16))
        );
        // jal 0x46AF90
        ctx->SetU64(31,
            0x0042E5A4
        );
        // addiu r4, r4, -0x73b0
        ctx->SetS32(4,
            unchecked((ctx->GetS32(4) + -0x73b0))
        );
        // Same pair: 0x440000 + (-0x73B0) = 0x00438C50.
        sub_0046AF90(ctx, ram);
        // jal 0x466EC8
        ctx->SetU64(31,
            0x0042E5AC
        );
        // daddu r4, r0, r0
        ctx->SetU64(4,
            unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
        );
        sub_00466EC8(ctx, ram);
        // jal 0x4696C0
        ctx->SetU64(31,
            0x0042E5B4
        );
        // addiu r4, r0, 0x4
        ctx->SetS32(4,
            unchecked((0x4))
        );
        sub_004696C0(ctx, ram);
        // jal 0x466EC8
        ctx->SetU64(31,
            0x0042E5BC
        );
        // daddu r4, r0, r0
        ctx->SetU64(4,
            unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
        );
        sub_00466EC8(ctx, ram);
        // jal 0x4696C0
        ctx->SetU64(31,
            0x0042E5C4
        );
        // addiu r4, r0, 0x7
        ctx->SetS32(4,
            unchecked((0x7))
        );
        sub_004696C0(ctx, ram);
        // jal 0x466EC8
        ctx->SetU64(31,
            0x0042E5CC
        );
        // daddu r4, r0, r0
        ctx->SetU64(4,
            unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
        );
        sub_00466EC8(ctx, ram);
        // addiu r4, r0, 0x104
        ctx->SetS32(4,
            unchecked((0x104))
        );
        // mult r4, r20, r4
        {
            // The signed 32x32 product is kept as 64 bits so HI can come from the top half. For
            // count 3: 3 * 0x104 = 0x30C.
            var _prod = (long)ctx->GetS32(20) * (long)ctx->GetS32(4);
            // LO and HI get the sign-extended low and high words, as a mult leaves them, so any
            // later read of LO or HI sees this product.
            ctx->LO = (ulong)(int)_prod;
            ctx->HI = (ulong)(int)(_prod >> 32);
            // This three-operand form also writes the low word to r4, so only the low 32 bits of
            // the product reach the size.
            ctx->SetS32(4, unchecked((int)_prod));
        }
        // jal 0x3C0418
        ctx->SetU64(31,
            0x0042E5DC
        );
        // addiu r4, r4, 0x10
        ctx->SetS32(4,
            unchecked((ctx->GetS32(4) + 0x10))
        );
        // The requested size is count * 0x104 + 0x10: a 16-byte header, then the records. For
        // count 3 that is 0x30C + 0x10 = 0x31C (796) bytes. The header's first word gets the
        // count, and the records start at r2 + 0x10, held in r21 and r18.
        sub_003C0418(ctx, ram);
        // addiu r21, r2, 0x10
        ctx->SetS32(21,
            unchecked((ctx->GetS32(2) + 0x10))
        );
        // sw r20, 0x0(r2)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0x0), ctx->GetU32(20));
        // beq r20, r0
        bool isEmpty = ctx->GetU64(20) == ctx->GetU64(0);
        // daddu r18, r21, r0
        ctx->SetU64(18,
            unchecked((ctx->GetU64(21) + ctx->GetU64(0)))
        );
        // Only a count of exactly zero skips this pass. r18 walks the records from header + 0x10,
        // and r22 holds the -1 end marker.
        if (!isEmpty)
        {
            // addiu r22, r0, -0x1
            ctx->SetS32(22,
                unchecked((-0x1))
            );
            bool more;
            // Runs count times. r19 starts at count - 1 and drops by one before the compare with
            // -1, so count 3 gives 2, 1, 0, -1 and three passes. r18 moves on by 0x104 after the
            // compare, ready for the next record.
            do
            {
                // addiu r16, r18, 0xa8
                ctx->SetS32(16,
                    unchecked((ctx->GetS32(18) + 0xa8))
                );
                // addiu r19, r19, -0x1
                ctx->SetS32(19,
                    unchecked((ctx->GetS32(19) + -0x1))
                );
                // jal 0x3E1D90
                ctx->SetU64(31,
                    0x0042E600
                );
                // daddu r4, r16, r0
                ctx->SetU64(4,
                    unchecked((ctx->GetU64(16) + ctx->GetU64(0)))
                );
                // r4 = record + 0xa8. The same address goes to sub_003E1E38 next, with r5 = 1 and
                // r6 = 0; r16 keeps it across the call.
                sub_003E1D90(ctx, ram);
                // daddu r4, r16, r0
                ctx->SetU64(4,
                    unchecked((ctx->GetU64(16) + ctx->GetU64(0)))
                );
                // addiu r5, r0, 0x1
                ctx->SetS32(5,
                    unchecked((0x1))
                );
                // jal 0x3E1E38
                ctx->SetU64(31,
                    0x0042E610
                );
                // daddu r6, r0, r0
                ctx->SetU64(6,
                    unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
                );
                sub_003E1E38(ctx, ram);
                // jal 0x3DC8B0
                ctx->SetU64(31,
                    0x0042E618
                );
                // addiu r4, r18, 0xbc
                ctx->SetS32(4,
                    unchecked((ctx->GetS32(18) + 0xbc))
                );
                // r4 = record + 0xbc.
                sub_003DC8B0(ctx, ram);
                // bne r19, r22
                more = ctx->GetU64(19) != ctx->GetU64(22);
                // addiu r18, r18, 0x104
                ctx->SetS32(18,
                    unchecked((ctx->GetS32(18) + 0x104))
                );
            } while (more);
        }
        // sw r21, 0x18(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)0x18), ctx->GetU32(21));
        // blez r20
        bool noEntries = ctx->GetS64(20) <= (long)0;
        // daddu r18, r0, r0
        ctx->SetU64(18,
            unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
        );
        // This pass tests count <= 0 as a signed 64-bit value, so a zero or negative count writes
        // no fields. r18 is the record index, r19 = -1, r21 = 1 and r16 = 0x104, the record size.
        if (!noEntries)
        {
            // addiu r19, r0, -0x1
            ctx->SetS32(19,
                unchecked((-0x1))
            );
            // addiu r21, r0, 0x1
            ctx->SetS32(21,
                unchecked((0x1))
            );
            // addiu r16, r0, 0x104
            ctx->SetS32(16,
                unchecked((0x104))
            );
            bool more;
            // Each field store reloads the table base from word 0x18 of the object and adds index
            // * 0x104; for index 2 the record sits at base + 0x208. r16 is overwritten first with
            // the offset and then with the record address, so it is reset to 0x104 at the end of
            // the pass. The continue flag goes into r4 only after the second sub_0047C480 call,
            // because r4 carries that call's argument. It compares the already incremented index
            // with the count.
            do
            {
                // lw r3, 0x18(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // mult r16, r18, r16
                {
                    // r16 becomes index * 0x104 before r18 is incremented, so the first pass uses
                    // offset 0.
                    var _prod = (long)ctx->GetS32(18) * (long)ctx->GetS32(16);
                    ctx->LO = (ulong)(int)_prod;
                    ctx->HI = (ulong)(int)(_prod >> 32);
                    ctx->SetS32(16, unchecked((int)_prod));
                }
                // daddu r5, r0, r0
                ctx->SetU64(5,
                    unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
                );
                // addiu r6, r0, 0x28
                ctx->SetS32(6,
                    unchecked((0x28))
                );
                // addiu r18, r18, 0x1
                ctx->SetS32(18,
                    unchecked((ctx->GetS32(18) + 0x1))
                );
                // addu r3, r16, r3
                ctx->SetS32(3,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(3)))
                );
                // sw r0, 0x0(r3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0x0), ctx->GetU32(0));
                // lw r2, 0x18(r17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r2, r16, r2
                ctx->SetS32(2,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(2)))
                );
                // sw r19, 0x4(r2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0x4), ctx->GetU32(19));
                // lw r3, 0x18(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r3, r16, r3
                ctx->SetS32(3,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(3)))
                );
                // sw r19, 0x8(r3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0x8), ctx->GetU32(19));
                // lw r2, 0x18(r17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r2, r16, r2
                ctx->SetS32(2,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(2)))
                );
                // sw r19, 0xc(r2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0xc), ctx->GetU32(19));
                // lw r3, 0x18(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r3, r16, r3
                ctx->SetS32(3,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(3)))
                );
                // sw r19, 0x10(r3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0x10), ctx->GetU32(19));
                // lw r4, 0x18(r17)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r4, r4, r16
                ctx->SetS32(4,
                    unchecked((ctx->GetS32(4) + ctx->GetS32(16)))
                );
                // jal 0x47C480
                ctx->SetU64(31,
                    0x0042E694
                );
                // addiu r4, r4, 0x14
                ctx->SetS32(4,
                    unchecked((ctx->GetS32(4) + 0x14))
                );
                // Before this call, word 0x0 got 0 and words 0x4 to 0x10 got -1. Here r4 = record
                // + 0x14, r5 = 0 and r6 = 0x28; 0x14 + 0x28 = 0x3C, the next word written after
                // the call.
                sub_0047C480(ctx, ram);
                // lw r3, 0x18(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // daddu r5, r0, r0
                ctx->SetU64(5,
                    unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
                );
                // addiu r6, r0, 0x40
                ctx->SetS32(6,
                    unchecked((0x40))
                );
                // addu r3, r16, r3
                ctx->SetS32(3,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(3)))
                );
                // sw r0, 0x3c(r3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0x3c), ctx->GetU32(0));
                // lw r2, 0x18(r17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r2, r16, r2
                ctx->SetS32(2,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(2)))
                );
                // sw r19, 0x40(r2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0x40), ctx->GetU32(19));
                // lw r3, 0x18(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r3, r16, r3
                ctx->SetS32(3,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(3)))
                );
                // sw r19, 0x44(r3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0x44), ctx->GetU32(19));
                // lw r2, 0x18(r17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r2, r16, r2
                ctx->SetS32(2,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(2)))
                );
                // sw r0, 0x48(r2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0x48), ctx->GetU32(0));
                // lw r3, 0x18(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r3, r16, r3
                ctx->SetS32(3,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(3)))
                );
                // sw r21, 0x4c(r3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0x4c), ctx->GetU32(21));
                // lw r2, 0x18(r17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r2, r16, r2
                ctx->SetS32(2,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(2)))
                );
                // sw r0, 0x50(r2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0x50), ctx->GetU32(0));
                // lw r3, 0x18(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r3, r16, r3
                ctx->SetS32(3,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(3)))
                );
                // sw r0, 0x54(r3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0x54), ctx->GetU32(0));
                // lw r2, 0x18(r17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r2, r16, r2
                ctx->SetS32(2,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(2)))
                );
                // sw r0, 0x58(r2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0x58), ctx->GetU32(0));
                // lw r4, 0x18(r17)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r4, r4, r16
                ctx->SetS32(4,
                    unchecked((ctx->GetS32(4) + ctx->GetS32(16)))
                );
                // jal 0x47C480
                ctx->SetU64(31,
                    0x0042E70C
                );
                // addiu r4, r4, 0x60
                ctx->SetS32(4,
                    unchecked((ctx->GetS32(4) + 0x60))
                );
                // Between the two calls, words 0x40 and 0x44 got -1, word 0x4c got 1, and words
                // 0x3c, 0x48 and 0x50 to 0x58 got 0. Here r4 = record + 0x60 with r5 = 0 and r6 =
                // 0x40; 0x60 + 0x40 = 0xA0, the next word stored. After the call, words 0xa0,
                // 0xd4, 0xd8 and 0xe8 to 0x100 get 0 and 0xe4 gets 1. No store in this pass
                // targets 0xa4 to 0xd3, the range holding the 0xa8 and 0xbc parts set up in the
                // first loop. The last word, 0x100, ends exactly at the 0x104 record size.
                sub_0047C480(ctx, ram);
                // lw r3, 0x18(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // slt r4, r18, r20
                ctx->SetU64(4,
                    ((ctx->GetS64(18) < ctx->GetS64(20)) ? 1UL : 0UL)
                );
                // addu r3, r16, r3
                ctx->SetS32(3,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(3)))
                );
                // sw r0, 0xa0(r3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0xa0), ctx->GetU32(0));
                // lw r2, 0x18(r17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r2, r16, r2
                ctx->SetS32(2,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(2)))
                );
                // sw r0, 0xd4(r2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0xd4), ctx->GetU32(0));
                // lw r3, 0x18(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r3, r16, r3
                ctx->SetS32(3,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(3)))
                );
                // sw r0, 0xd8(r3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0xd8), ctx->GetU32(0));
                // lw r2, 0x18(r17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r2, r16, r2
                ctx->SetS32(2,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(2)))
                );
                // sw r0, 0xfc(r2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0xfc), ctx->GetU32(0));
                // lw r3, 0x18(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r3, r16, r3
                ctx->SetS32(3,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(3)))
                );
                // sw r21, 0xe4(r3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0xe4), ctx->GetU32(21));
                // lw r2, 0x18(r17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r2, r16, r2
                ctx->SetS32(2,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(2)))
                );
                // sw r0, 0xe8(r2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0xe8), ctx->GetU32(0));
                // lw r3, 0x18(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r3, r16, r3
                ctx->SetS32(3,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(3)))
                );
                // sw r0, 0xec(r3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0xec), ctx->GetU32(0));
                // lw r2, 0x18(r17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r2, r16, r2
                ctx->SetS32(2,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(2)))
                );
                // sw r0, 0xf0(r2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0xf0), ctx->GetU32(0));
                // lw r3, 0x18(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r3, r16, r3
                ctx->SetS32(3,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(3)))
                );
                // sw r0, 0xf4(r3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0xf4), ctx->GetU32(0));
                // lw r2, 0x18(r17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r2, r16, r2
                ctx->SetS32(2,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(2)))
                );
                // sw r0, 0xf8(r2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0xf8), ctx->GetU32(0));
                // lw r3, 0x18(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x18))));
                // addu r16, r16, r3
                ctx->SetS32(16,
                    unchecked((ctx->GetS32(16) + ctx->GetS32(3)))
                );
                // sw r0, 0x100(r16)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)0x100), ctx->GetU32(0));
                // bne r4, r0
                more = ctx->GetU64(4) != ctx->GetU64(0);
                // addiu r16, r0, 0x104
                ctx->SetS32(16, unchecked((0x104)));
            } while (more);
        }
        // sw r20, 0x1c(r17)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)0x1c), ctx->GetU32(20));
        // lq r16, 0x70(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x70));
        // lq r17, 0x60(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x60));
        // lq r18, 0x50(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x50));
        // lq r19, 0x40(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x40));
        // lq r20, 0x30(r29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x30));
        // lq r21, 0x20(r29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x20));
        // lq r22, 0x10(r29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        // ld r31, 0x0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x0));
        // addiu r29, r29, 0x80
        ctx->SetS32(29,
            unchecked((ctx->GetS32(29) + 0x80))
        );
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // OnReturn takes the r31 just reloaded from the frame, the caller's return address, and
        // not the 0x0042E70C left by the last call.
        return;
    }

    /// <summary>
    /// Sets up five channel slots for the object in r4, which is kept in r21. A table with a
    /// 12-byte stride at 0x004A40F8 (0x4A0000 + 0x40F8) supplies words 0, 4 and 8 for each slot.
    /// Word 0x24 of the object receives a 5-word array and word 0x20 receives 5. A second
    /// 12-byte-stride table receives two pointers per slot.
    /// </summary>
    public static unsafe void sub_0042E7C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped and nothing here is changed.
        if (RuntimeDispatcher.CheckEntry(0x0042E7C8, ctx, ram))
            return;
        // addiu r29, r29, -0x70
        ctx->SetS32(29,
            unchecked((ctx->GetS32(29) + -0x70))
        );
        // lui r2, 0x4a
        ctx->SetS32(2,
            unchecked((0x4a << 16))
        );
        // sq r16, 0x60(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)0x60), ctx->GetVec(16));
        // sq r17, 0x50(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)0x50), ctx->GetVec(17));
        // addu r16, r0, r0
        ctx->SetU64(16,
            unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
        );
        // sq r20, 0x20(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)0x20), ctx->GetVec(20));
        // addiu r17, r2, 0x40f8
        ctx->SetS32(17,
            unchecked((ctx->GetS32(2) + 0x40f8))
        );
        // sq r21, 0x10(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)0x10), ctx->GetVec(21));
        // addiu r20, r0, 0x5010
        ctx->SetS32(20,
            unchecked((0x5010))
        );
        // sq r18, 0x40(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)0x40), ctx->GetVec(18));
        // addu r21, r4, r0
        ctx->SetU64(21,
            unchecked((ctx->GetU64(4) + ctx->GetU64(0)))
        );
        // sq r19, 0x30(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)0x30), ctx->GetVec(19));
        // sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)0x0), ctx->GetU64(31));
        // lw r2, 0x0(r17)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x0))));
        // Always makes five passes, one per slot, calling sub_00466100 with r4 = the slot index.
        // r17 moves to the next entry before the call, so the load at the bottom reads the
        // following slot's word 0.
        while (true)
        {
            // beq r2, r0
            bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // addu r5, r20, r0
            ctx->SetU64(5,
                unchecked((ctx->GetU64(20) + ctx->GetU64(0)))
            );
            // r5 already holds the running offset before this test. A nonzero word 0 passes the
            // offset reached so far and then advances it; a zero word passes 1 instead and leaves
            // the offset alone. Example: words 0x1000, 0, 0x800, 0, 0 give r5 = 0x5010, 1, 0x6010,
            // 1, 1, and the offset ends at 0x6810.
            if (!isEmpty)
            {
                // addu r20, r20, r2
                ctx->SetS32(20,
                    unchecked((ctx->GetS32(20) + ctx->GetS32(2)))
                );
            }
            else
            {
                // addiu r5, r0, 0x1
                ctx->SetS32(5,
                    unchecked((0x1))
                );
            }
            // lw r6, 0x4(r17)
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x4))));
            // addu r4, r16, r0
            ctx->SetU64(4,
                unchecked((ctx->GetU64(16) + ctx->GetU64(0)))
            );
            // addiu r16, r16, 0x1
            ctx->SetS32(16,
                unchecked((ctx->GetS32(16) + 0x1))
            );
            // jal 0x466100
            ctx->SetU64(31,
                0x0042E828
            );
            // addiu r17, r17, 0xc
            ctx->SetS32(17,
                unchecked((ctx->GetS32(17) + 0xc))
            );
            // r6 is word 4 of the current entry, read before r17 advanced.
            sub_00466100(ctx, ram);
            // slti r2, r16, 0x5
            ctx->SetU64(2,
                ((ctx->GetS64(16) < (long)0x5) ? 1UL : 0UL)
            );
            // bne r2, r0
            if (ctx->GetU64(2) == ctx->GetU64(0))
                break;
            // lw r2, 0x0(r17)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x0))));
        }
        // addiu r4, r0, 0x14
        ctx->SetS32(4,
            unchecked((0x14))
        );
        // jal 0x3C0418
        ctx->SetU64(31,
            0x0042E840
        );
        // daddu r18, r0, r0
        ctx->SetU64(18,
            unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
        );
        // r4 = 0x14 asks for 20 bytes, one 32-bit word per slot; the result is stored at word 0x24
        // of the object.
        sub_003C0418(ctx, ram);
        // lui r4, 0x4a
        ctx->SetS32(4,
            unchecked((0x4a << 16))
        );
        // lui r3, 0x5a
        ctx->SetS32(3,
            unchecked((0x5a << 16))
        );
        // addiu r3, r3, -0x7f80
        ctx->SetS32(3,
            unchecked((ctx->GetS32(3) + -0x7f80))
        );
        // addiu r4, r4, 0x40f8
        ctx->SetS32(4,
            unchecked((ctx->GetS32(4) + 0x40f8))
        );
        // sw r2, 0x24(r21)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + (uint)0x24), ctx->GetU32(2));
        // addiu r17, r4, 0x8
        ctx->SetS32(17,
            unchecked((ctx->GetS32(4) + 0x8))
        );
        // addiu r16, r3, 0x4
        ctx->SetS32(16,
            unchecked((ctx->GetS32(3) + 0x4))
        );
        // addiu r19, r3, 0x8
        ctx->SetS32(19,
            unchecked((ctx->GetS32(3) + 0x8))
        );
        bool more;
        // Five passes, with r18 as the slot index in both branches. Each pass first zeroes
        // array[slot], at array + slot * 4, then checks word 8 of the first table. A zero word
        // there leaves the slot with only that zero. r16 and r19 point at words 4 and 8 of the
        // second table's entry, whose base is 0x5A0000 - 0x7F80 = 0x00598080. Both move 0xC per
        // pass together with r17.
        do
        {
            // lw r2, 0x24(r21)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + (uint)0x24))));
            // sll r3, r18, 0x2
            ctx->SetS32(3,
                unchecked(((int)(ctx->GetU32(18) << 0x2)))
            );
            // addu r3, r3, r2
            ctx->SetS32(3,
                unchecked((ctx->GetS32(3) + ctx->GetS32(2)))
            );
            // sw r0, 0x0(r3)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0x0), ctx->GetU32(0));
            // lw r2, 0x0(r17)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x0))));
            // beq r2, r0
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // addiu r18, r18, 0x1
                ctx->SetS32(18,
                    unchecked((ctx->GetS32(18) + 0x1))
                );
            }
            else
            {
                // jal 0x3C03B0
                ctx->SetU64(31,
                    0x0042E884
                );
                // addiu r4, r0, 0xc
                ctx->SetS32(4,
                    unchecked((0xc))
                );
                // r4 = 0xc. The 12-byte block returned here is stored at word 4 of the second
                // table's entry before sub_003BD250 runs.
                sub_003C03B0(ctx, ram);
                // jal 0x3BD250
                ctx->SetU64(31,
                    0x0042E88C
                );
                // sw r2, 0x0(r16)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)0x0), ctx->GetU32(2));
                sub_003BD250(ctx, ram);
                // lw r5, 0x0(r17)
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)0x0))));
                // daddu r7, r0, r0
                ctx->SetU64(7,
                    unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
                );
                // daddu r8, r0, r0
                ctx->SetU64(8,
                    unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
                );
                // daddu r4, r2, r0
                ctx->SetU64(4,
                    unchecked((ctx->GetU64(2) + ctx->GetU64(0)))
                );
                // jal 0x3BFC60
                ctx->SetU64(31,
                    0x0042E8A4
                );
                // addiu r6, r0, 0x40
                ctx->SetS32(6,
                    unchecked((0x40))
                );
                // r4 is sub_003BD250's result and r5 the slot's word 8, with r6 = 0x40 and r7, r8
                // zero. This is the same shape as the 0x4000 call in sub_0042E518.
                sub_003BFC60(ctx, ram);
                // lw r3, 0x0(r16)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)0x0))));
                // daddu r5, r0, r0
                ctx->SetU64(5,
                    unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
                );
                // addiu r6, r0, 0x4
                ctx->SetS32(6,
                    unchecked((0x4))
                );
                // sw r2, 0x8(r3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)0x8), ctx->GetU32(2));
                // lw r2, 0x0(r16)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)0x0))));
                // lw r4, 0x8(r2)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + (uint)0x8))));
                // sw r4, 0x0(r2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0x0), ctx->GetU32(4));
                // sw r4, 0x4(r2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)0x4), ctx->GetU32(4));
                // lw r3, 0x0(r16)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)0x0))));
                // jal 0x47C480
                ctx->SetU64(31,
                    0x0042E8D0
                );
                // lw r4, 0x8(r3)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + (uint)0x8))));
                // Words 0, 4 and 8 of the 12-byte block are all set to the address sub_003BFC60
                // returned. That address goes in here as r4, with r5 = 0 and r6 = 4.
                sub_0047C480(ctx, ram);
                // jal 0x3C03B0
                ctx->SetU64(31,
                    0x0042E8D8
                );
                // addiu r4, r0, 0x18
                ctx->SetS32(4,
                    unchecked((0x18))
                );
                sub_003C03B0(ctx, ram);
                // jal 0x3DC8B0
                ctx->SetU64(31,
                    0x0042E8E0
                );
                // daddu r4, r2, r0
                ctx->SetU64(4,
                    unchecked((ctx->GetU64(2) + ctx->GetU64(0)))
                );
                // r4 is the address sub_003C03B0 returned for 0x18. sub_003DC8B0's result is
                // stored at word 8 of the second table's entry.
                sub_003DC8B0(ctx, ram);
                // sw r2, 0x0(r19)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + (uint)0x0), ctx->GetU32(2));
                // addiu r18, r18, 0x1
                ctx->SetS32(18,
                    unchecked((ctx->GetS32(18) + 0x1))
                );
            }
            // addiu r19, r19, 0xc
            ctx->SetS32(19,
                unchecked((ctx->GetS32(19) + 0xc))
            );
            // addiu r17, r17, 0xc
            ctx->SetS32(17,
                unchecked((ctx->GetS32(17) + 0xc))
            );
            // slti r2, r18, 0x5
            ctx->SetU64(2,
                ((ctx->GetS64(18) < (long)0x5) ? 1UL : 0UL)
            );
            // bne r2, r0
            more = ctx->GetU64(2) != ctx->GetU64(0);
            // addiu r16, r16, 0xc
            ctx->SetS32(16,
                unchecked((ctx->GetS32(16) + 0xc))
            );
        } while (more);
        // addiu r2, r0, 0x5
        ctx->SetS32(2,
            unchecked((0x5))
        );
        // daddu r4, r20, r0
        ctx->SetU64(4,
            unchecked((ctx->GetU64(20) + ctx->GetU64(0)))
        );
        // jal 0x466380
        ctx->SetU64(31,
            0x0042E90C
        );
        // sw r2, 0x20(r21)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + (uint)0x20), ctx->GetU32(2));
        // Word 0x20 of the object gets 5 before this call. The call receives the final running
        // offset in r4, 0x6810 in the example above.
        sub_00466380(ctx, ram);
        // jal 0x465FE0
        ctx->SetU64(31,
            0x0042E914
        );
        // addiu r4, r0, 0x5
        ctx->SetS32(4,
            unchecked((0x5))
        );
        // r4 = 5, the slot count.
        sub_00465FE0(ctx, ram);
        // jal 0x466EC8
        ctx->SetU64(31,
            0x0042E91C
        );
        // daddu r4, r0, r0
        ctx->SetU64(4,
            unchecked((ctx->GetU64(0) + ctx->GetU64(0)))
        );
        sub_00466EC8(ctx, ram);
        // lq r16, 0x60(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x60));
        // lq r17, 0x50(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x50));
        // lq r18, 0x40(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x40));
        // lq r19, 0x30(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x30));
        // lq r20, 0x20(r29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x20));
        // lq r21, 0x10(r29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        // ld r31, 0x0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x0));
        // addiu r29, r29, 0x70
        ctx->SetS32(29,
            unchecked((ctx->GetS32(29) + 0x70))
        );
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
