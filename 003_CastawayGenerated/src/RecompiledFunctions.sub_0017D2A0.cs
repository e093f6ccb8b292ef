/*
 * Fills an output block at $6 (kept in $16): a 12-byte triple at +0, a run of 24-byte slots from
 * +16 whose count is kept at +240, and then up to four slots in total built from 32-byte records
 * at +112. It first copies a triple, or zeros, from a source object reached through the pointer at
 * $4+28 plus 0x6034, and then copies that object's 32-byte records into slots. Next it calls
 * sub_0018BB20 with that pointer, the point at $5, zero and the block. For each record counted at
 * $16+244 it then writes a scaled triple and a unit direction toward the point. The slot count is
 * written back to +240, +244 is cleared, and $16, $17 and $31 are restored from an 80-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0017D2A0(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher's entry check returns true, the method returns before moving the
            // stack pointer or writing any memory.
            if (RuntimeDispatcher.CheckEntry(0x0017D2A0, ctx, ram)) return;
            // The 80-byte frame holds $16 at sp+64 and $17 at sp+48 (16 bytes each), $31 at sp+32,
            // and scratch space at sp+0..27 for 12-byte triples moved through unaligned ldl/ldr
            // and sdl/sdr pairs.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            // $16 keeps the third argument, the output block base, for the whole method, including
            // after the call to sub_0018BB20.
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            // $8 = (word at $4+28) + 0x6034 (24628) is the source object for both copy steps. For
            // example, a word of 0x100000 gives $8 = 0x106034.
            ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28)))); // lw $3, 28($4)
            ctx->SetS32(8, ctx->GetS32(3) + 24628); // addiu $8, $3, 0x6034
            // The word at $8+28 picks the branch: nonzero copies the source triple, and zero
            // writes zeros.
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 28)))); // lw $2, 28($8)
            ulong v2 = ctx->GetU64(2);
            ulong v0 = ctx->GetU64(0);
            bool predicate = (v2 == v0);
            // $17 keeps the second argument, the address of three floats read as a point in the
            // distance loop.
            ulong nextValue = ctx->GetU64(5) + ctx->GetU64(0);
            ctx->SetU64(17, nextValue);
            if (!predicate)
            {
                // Offsets 24644 and 24652 from $3 equal $8+16 and $8+24, so this copies the 12
                // bytes at $8+16..27 to $16+0..11. The ldl/ldr pair tolerates an address not
                // aligned to 8.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 24651);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 24644);
                ctx->SetS32(5, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24652)))); // lw $5, 24652($3)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7); // sdl $2, 7($16)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16)); // sdr $2, 0($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(5)); // sw $5, 8($16)
                // The slot count at $16+240 starts at zero, because the copy loop below increments
                // it in memory.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240, ctx->GetU32(0)); // sw $0, 240($16)
            }
            else
            {
                // A zero triple is built on the stack and sent through the same 8+4 byte copy, so
                // $16+0..11 ends up all zero.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0)); // sw $0, 8($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0)); // sw $0, 4($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $0, 0($29)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29));
                ctx->SetS32(10, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8)))); // lw $10, 8($29)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(16) + 7); // sdl $9, 7($16)
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(16)); // sdr $9, 0($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(10)); // sw $10, 8($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240, ctx->GetU32(0)); // sw $0, 240($16)
            }
            // The word at $8+160 is the source record count. Zero or a negative value skips the
            // copy loop and leaves $16+240 at zero.
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 160)))); // lw $2, 160($8)
            predicate = ctx->GetS64(2) <= 0;
            ulong zero = ctx->GetU64(0) + ctx->GetU64(0);
            ctx->SetU64(7, zero);
            if (!predicate)
            {
                // $6 walks 24-byte slots from $16+16, $5 walks 32-byte source records from $8+32,
                // and $7 counts the records copied.
                ctx->SetS32(6, ctx->GetS32(16) + 16);
                ctx->SetS32(5, ctx->GetS32(8) + 32);
                do
                {
                    // Each slot receives the record's triple at +16 first (slot +0..11) and then
                    // its triple at +0 (slot +12..23), so the two halves are swapped relative to
                    // the source.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 23); // ldl $9, 23($5)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(5) + 16); // ldr $9, 16($5)
                    ctx->SetS32(10, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24)))); // lw $10, 24($5)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7); // sdl $9, 7($6)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6)); // sdr $9, 0($6)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(10)); // sw $10, 8($6)
                    ctx->SetS32(7, ctx->GetS32(7) + 1); // addiu $7, $7, 1
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 7); // ldl $9, 7($5)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(5)); // ldr $9, 0($5)
                    ctx->SetS32(10, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)))); // lw $10, 8($5)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 19); // sdl $9, 19($6)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6) + 12); // sdr $9, 12($6)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20, ctx->GetU32(10)); // sw $10, 20($6)
                    ctx->SetS32(6, ctx->GetS32(6) + 24); // addiu $6, $6, 24
                    ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 240)))); // lw $2, 240($16)
                    ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu $2, $2, 1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240, ctx->GetU32(2)); // sw $2, 240($16)
                    // The limit is reloaded from $8+160 on every pass, and the loop ends once $7
                    // reaches it. For example, a limit of 2 fills the slots at $16+16 and $16+40
                    // and leaves 2 at $16+240.
                    ctx->SetS32(3, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 160)))); // lw $3, 160($8)
                    ctx->SetU64(3, ctx->GetS64(7) < ctx->GetS64(3) ? 1UL : 0UL); // slt $3, $7, $3
                    predicate = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(5) + 32); // addiu $5, $5, 32
                } while (predicate);
            }

            // Arguments for sub_0018BB20: $4 = word at $4+28 (the first argument is still
            // unchanged in $4), $5 = the point $17, $6 = 0 and $7 = the output block.
            ctx->SetS32(4, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28)))); // lw $4, 28($4)
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // $31 holds the return address for this call. The caller's value was saved at sp+32
            // and is restored at the end.
            ctx->SetU64(31, 0x0017D390);
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0018BB20(ctx, ram);
            // After the call, the word at $16+244 counts 32-byte records read from $16+112, and $5
            // holds the slot count from $16+240. The loop runs only if at least one record exists
            // and fewer than four slots are filled.
            ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 244)))); // lw $2, 244($16)
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            predicate = ctx->GetS64(2) <= 0;
            ctx->SetS32(5, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 240)))); // lw $5, 240($16)
            if (!predicate)
            {
                ctx->SetU64(2, ctx->GetS64(5) < 4 ? 1UL : 0UL); // slti $2, $5, 4
                predicate = ctx->GetU64(2) == ctx->GetU64(0);
                // $4 = $16 + 24*$5, so the next free slot lies at $4+16. For example, $5 = 1 gives
                // $4 = $16+24 and a slot at $16+40. Four slots end exactly at $16+112.
                ctx->SetS32(2, 24);
                if (!predicate)
                {
                    // $f8 receives a constant used as the length threshold. $f7 receives
                    // 0x3F800000, which is 1.0 in IEEE 754 single precision.
                    ctx->SetS32(1, 0x35860000); // lui $1, 0x3586
                    ctx->SetU64(1, ctx->GetU64(1) | 0x37BDUL); // ori $1, $1, 0x37BD
                    ctx->SetFpuBits(8, ctx->GetU32(1)); // mtc1 $1, $f8
                    // $5 is below 4 here, so the product is at most 72 and HI is zero.
                    long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(3, (int)product);
                    ctx->SetS32(1, 0x3F800000); // lui $1, 0x3F80
                    ctx->SetFpuBits(7, ctx->GetU32(1)); // mtc1 $1, $f7
                    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(16));
                    // $3 points 16 bytes into the current record. $3-16..-8 is a position, $3-4 is
                    // a scalar, $3+0..8 is a triple to scale, and $3 advances by 32 for each
                    // record.
                    ctx->SetS32(3, ctx->GetS32(16) + 128);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lwc1 $f2, 0($17)

                    while (true)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 16)); // lwc1 $f0, -16($3)
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)); // lwc1 $f3, 4($17)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 12)); // lwc1 $f1, -12($3)
                        // This computes point minus position, keeps the difference at sp+0..8, and
                        // takes its length with sqrt. For example, point (3,4,0) and position
                        // (0,0,0) give (3,4,0) and length 5.
                        ctx->F[6] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lwc1 $f4, 8($17)
                        ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 8)); // lwc1 $f2, -8($3)
                        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(6)); // swc1 $f6, 0($29)
                        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
                        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(5)); // swc1 $f5, 4($29)
                        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(4)); // swc1 $f4, 8($29)
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                        // If the length exceeds $f8, the factor $f3 becomes 1.0/length. Otherwise
                        // it keeps the constant loaded just before, so a length at or below the
                        // threshold is never divided by.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[8], ctx->F[0]);
                        ctx->SetS32(1, 0x49740000); // lui $1, 0x4974
                        ctx->SetU64(1, ctx->GetU64(1) | 0x2400UL); // ori $1, $1, 0x2400
                        ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 4)); // lwc1 $f0, -4($3)
                        }
                        else
                        {
                            ctx->F[3] = Ps2Float.Div(ctx->F[7], ctx->F[0]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 4)); // lwc1 $f0, -4($3)
                        }
                        // The difference times the factor gives the direction, (0.6,0.8,0) in the
                        // example, and $f5 = scalar × factor. For example, scalar 2 and length 5
                        // give 0.4.
                        ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[3]);
                        ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2)); // swc1 $f2, 4($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1)); // swc1 $f1, 0($29)
                        // $f5 is clamped to at most 1.0 and then squared, so 0.4 becomes 0.16
                        // while 3.0 becomes 1.0.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[7], ctx->F[5]);
                        bool keepScale = !ctx->Cop1Condition;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(3)); // swc1 $f3, 8($29)

                        if (!keepScale)
                        {
                            ctx->SetS32(1, 0x3F800000); // lui $1, 0x3F80
                            ctx->SetFpuBits(5, ctx->GetU32(1)); // mtc1 $1, $f5
                        }
                        // The direction triple goes to $4+28..39, the second half of the new slot.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7); // ldl $7, 7($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29)); // ldr $7, 0($29)
                        ctx->SetS32(8, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8)))); // lw $8, 8($29)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 35); // sdl $7, 35($4)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 28); // sdr $7, 28($4)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(8)); // sw $8, 36($4)
                        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                        // $4 moves to the next free slot, $6 counts processed records, and $5
                        // counts filled slots.
                        ctx->SetS32(4, ctx->GetS32(4) + 24); // addiu $4, $4, 24
                        ctx->SetS32(6, ctx->GetS32(6) + 1); // addiu $6, $6, 1
                        // The record's triple at $3+0..8 is multiplied by the squared value and
                        // stored at the old $4+16..27. The offsets -8 and 0 are relative to the
                        // already advanced $4.
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lwc1 $f2, 0($3)
                        ctx->SetS32(5, ctx->GetS32(5) + 1); // addiu $5, $5, 1
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)); // lwc1 $f0, 4($3)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8)); // lwc1 $f1, 8($3)
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(2)); // swc1 $f2, 16($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0)); // swc1 $f0, 20($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(1)); // swc1 $f1, 24($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23); // ldl $2, 23($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16); // ldr $2, 16($29)
                        ctx->SetS32(7, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)))); // lw $7, 24($29)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) - 1); // sdl $2, -1($4)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) - 8); // sdr $2, -8($4)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(7)); // sw $7, 0($4)
                        // The loop stops when $6 reaches the count at $16+244 or $5 reaches four
                        // slots, whichever comes first. Otherwise the point's x is reloaded,
                        // because $f2 was overwritten.
                        ctx->SetS32(2, (int)((Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 244)))); // lw $2, 244($16)
                        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0UL); // slt $2, $6, $2
                        predicate = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 32); // addiu $3, $3, 32
                        if (predicate) break;
                        ctx->SetU64(2, ctx->GetS64(5) < 4 ? 1UL : 0UL); // slti $2, $5, 4
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lwc1 $f2, 0($17)
                    }
                }
            }
            // The slot count in $5 is written back, unchanged if no record was processed, and the
            // record count at $16+244 is cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240, ctx->GetU32(5)); // sw $5, 240($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 244, ctx->GetU32(0)); // sw $0, 244($16)
            // $16, $17 and $31 are restored and the 80 bytes are released before the return
            // address is passed to the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $16, 64($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $17, 48($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32)); // ld $31, 32($29)
            ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu $29, $29, 80
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
