/*
 * Advances one object by a float amount that arrives in FPU register 12; the object's address
 * arrives in register 4, and every field is reached as an offset from it or from the record it
 * points to at +400. A running total at +352 grows by the amount on each call. Unless that total
 * reaches the limit at +188 of the record, the call restores its registers and returns, having
 * made only that update and an early flag update. Past that gate it may cap +352 and make an
 * indirect call, decays +396 into +392, keeps a copy of the three floats at +192, and steps each
 * live entry of a ring stored 16 per block toward a limit. It then calls helpers under flag and
 * sign tests, sets bits in the words at +320 and +336, and copies +192..+207 to +240. Every path
 * past the entry check saves callee registers in a 224-byte stack frame first and reloads them
 * last.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // === BEGIN AUTO-GENERATED BASE FUNCTIONS ===
    public static unsafe void sub_003E5C88(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns at once, before its
        // stack frame is built, so this method touches no register or memory on that path.
        if (RuntimeDispatcher.CheckEntry(0x003E5C88u, ctx, ram)) return;
        // Register 29 serves as the stack pointer. 224 bytes are reserved here and the same amount
        // is added back just before OnReturn, so the frame slots at +16 through +208 used below
        // are valid only between those two points.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-224))));
        // Registers 16–23 and 30 are saved as full 128-bit values, register 31 as 64 bits, and FPU
        // registers 20–22 as raw 32-bit patterns. The epilogue reloads each one from the same
        // slot, so any slot offset changed here must change there too.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 200), ctx->GetFpuBits(21));
        // Register 0 reads as zero, so this copies the object address from register 4 into
        // register 16. Register 16 stays the base for every object field below, because register 4
        // is reused for other values and call arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(17));
        // The float amount is kept in FPU 21 for the whole body because FPU 12 is overwritten as a
        // call argument later. It is added to +352, scales the rates read from +168, +60 and +64,
        // and is subtracted from +348.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetFpuBits(20));
        // Bit 0x10 of the word at +320 is tested. When it is set, bit 0x800 is set in the word at
        // +336 before anything else reads that word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 320)));
        ctx->SetU64(2, ctx->GetU64(2) & 16);
        bool bne_29 = ctx->GetU64(2) != ctx->GetU64(0);
        // The value arriving in register 5 is parked at stack +20. It is reloaded into register 7
        // for every sub_003E4D98 call further down.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(5));
        if (bne_29)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
            ctx->SetU64(2, ctx->GetU64(2) | 2048);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 336), ctx->GetU32(2));
        }
        // The total at +352 is stored back before the gate test, so it accumulates even on calls
        // that leave early. Register 4 now holds the record pointer from +400.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 352)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)));
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 352), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 188)));
        // If the new total is still below the float at +188 of the record, the rest of the body is
        // skipped. Example: a total of 0.9 plus an amount of 0.2 gives 1.1; with a limit of 1.5
        // the call exits here, and with a limit of 1.0 it continues.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            // Register 16 is restored from its slot on each exit path of the body, because the
            // shared epilogue starts at register 17.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        }
        else
        {
            // The float at +20 of the record acts as a cap on +352. The capping branch runs only
            // when that cap is positive and bits 4 and 0x800 of +336 are both clear. Every branch
            // here ends by reloading the record pointer into register 2, which the next section
            // relies on.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20)));
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
                ctx->SetU64(2, ctx->GetU64(3) & 4);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(3) & 2048);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)));
                    }
                    else
                    {
                        // The OR into register 2 happens either way, but the word is stored only
                        // when the cap is less than or equal to the total. Because bit 0x800 is
                        // stored with it and is tested above, later calls skip this branch while
                        // that bit stays set.
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
                        bool bne_30 = !ctx->Cop1Condition;
                        ctx->SetU64(2, ctx->GetU64(3) | 2048);
                        if (!bne_30)
                        {
                            // With the cap reached, +352 is overwritten with the cap, and an
                            // indirect call is made through the record pointed to by +324. The
                            // signed 16-bit value at its +32 is added to the object address to
                            // form the first argument, and the word at its +36 is the target.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 336), ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 324)));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 352), ctx->GetFpuBits(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36)));
                            uint jalr_target = ctx->GetU32(2);
                            // Register 31 gets the address where execution resumes after the call,
                            // 0x3E5D70, which lies after this method's entry at 0x003E5C88.
                            ctx->SetU64(31, 4087152u);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(jalr_target, ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)));
                    }
                }
            }
            // Stack +24 is a local flag, cleared here. It is set to 1 only when the float at +92
            // of the record is positive and less than or equal to the current +352. While it is
            // set, the ring loop below stores the limit into each entry and counts that entry.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(0));
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 92)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 396)));
            }
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 352)));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                bool bne_31 = !ctx->Cop1Condition;
                ctx->SetS32(2, 1);
                if (!bne_31)
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(2));
                }
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 396)));
            }
            // When +396 is nonzero, it is moved toward zero and then added into +392, scaled by
            // the amount. When it is exactly zero, both fields are left alone.
            ctx->SetFpuBits(2, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[3], ctx->F[2]);
            bool beq_17 = ctx->Cop1Condition;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)));
            if (!beq_17)
            {
                // The bit pattern 0x00800000 is compared as a float against the record's +172. The
                // decay runs only when +172 exceeds it, which also keeps the division by +172 away
                // from zero and negative values.
                ctx->SetS32(1, 8388608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 172)));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 396)));
                }
                else
                {
                    // The step is amount / +172 * +168, subtracted from +396. Example: with +396 =
                    // 1.0, amount 0.5, +172 = 2 and +168 = 4, the step is 1.0 and the result is
                    // 0.0, which the clamp below then stores as zero.
                    ctx->F[0] = Ps2Float.Div(ctx->F[21], ctx->F[1]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 168)));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 396), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 168)));
                    // The clamp depends on the sign of +168. For a positive rate, a result at or
                    // below zero is replaced by zero; for a rate that is zero or negative, a
                    // result at or above zero is replaced by zero.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
                    }
                    else
                    {
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
                    }
                    if (ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 396), ctx->GetFpuBits(2));
                    }
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 396)));
                }
                // +392 accumulates +396 times the amount; for example, 0.5 times 0.2 adds 0.1. In
                // the no-decay branch, the unchanged +396 is used.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 392)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 392), ctx->GetFpuBits(1));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)));
            }
            // Register 4 now holds 0x800000 as an integer mask for bit 23 of the record's +72
            // word. Register 23 is set to the object's +192 address on both paths and is read
            // again when +192..+207 is copied near the end.
            ctx->SetS32(4, 8388608);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 72)));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
            bool beq_18 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(23, ctx->GetS32(16) + 192);
            if (beq_18)
            {
                // The mask 65536 | 32 = 0x10020 checks bits 0x10000 and 0x20 of the +336 word
                // together. The length test runs only when both bits are set.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
                ctx->SetS32(2, 65536);
                ctx->SetU64(2, ctx->GetU64(2) | 32);
                ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(2));
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
                }
                else
                {
                    // The floats at +192, +196 and +200 are written to stack +0..+8 and then
                    // replaced there by their differences from the triple at +224. The comparison
                    // itself uses x²+y²+z² of the +192 triple.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 192)));
                    ctx->SetS32(2, ctx->GetS32(16) + 224);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 224)));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4)));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 8)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(6));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 236)));
                    ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                    // The constant is assembled from an upper halfword ORed with a low halfword
                    // and moved into FPU 3 as raw bits. +236 is multiplied by it and squared, so
                    // the test compares two squared lengths without taking a square root.
                    ctx->SetS32(1, 1036779520);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429);
                    ctx->SetFpuBits(3, ctx->GetU32(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 8)));
                    ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(4));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                    ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                    ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[1]);
                    // When the squared length exceeds the squared scaled limit, bit 0x10000 of
                    // +336 is cleared. -131072 ORed with 65535 gives the mask 0xFFFEFFFF, applied
                    // to the +336 word still held in register 4.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[5]);
                    bool beq_19 = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(6));
                    if (!beq_19)
                    {
                        ctx->SetS32(2, -131072);
                        ctx->SetU64(2, ctx->GetU64(2) | 65535);
                        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 336), ctx->GetU32(2));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
                }
                // With bit 0x10000 of +336 clear, whether it was clear on entry or was just
                // cleared, the +192 triple is snapshotted. The unaligned left/right load and store
                // pair moves bytes +192..+199 to +224..+231, and a plain word moves +200 to +232.
                ctx->SetS32(4, 65536);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // A constant built as raw bits is written to +208, +212, +216 and +220, and
                    // bit 0x10000 is set again. Later calls therefore skip this block until that
                    // bit is cleared.
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(3, ctx->GetS32(16) + 208);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 199));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 192));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 200)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 231));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 224));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 232), ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 208), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 12), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 336), ctx->GetU32(2));
                }
            }
            // Ring setup: +414 is the index of the first entry and +412 the number of entries.
            // Register 21 counts entries that end at their limit, and register 20 counts down the
            // iterations. With a count of zero, the loop is skipped.
            ctx->SetZ32(19, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 414)));
            ctx->SetS32(4, ctx->GetS32(16) + 144);
            ctx->SetZ32(22, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 412)));
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            // Stack +28 keeps the object's +144 address across the calls below; it is passed to
            // sub_003DB680 near the end.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28), ctx->GetU32(4));
            ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(30, ctx->GetS32(16) + 240);
            bool beq_20 = ctx->GetU64(22) == ctx->GetU64(0);
            ctx->SetU64(20, ctx->GetU64(22) + ctx->GetU64(0));
            if (!beq_20)
            {
                ctx->SetFpuBits(22, ctx->GetU32(0));
                bool bne_33;
                do
                {
                    // The index is divided by 16 as a signed value rounding toward zero: 15 is
                    // added only to negative indices before the arithmetic shift. Example: index
                    // 37 gives block 2 and slot 5, so the float lives at the block address held in
                    // word 2 of the table at +416, plus 12 + 5*4 bytes.
                    ctx->SetS32(5, -1);
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(17) + 15));
                    ctx->SetU64(3, (ulong)(((long)ctx->GetS64(5) < (long)ctx->GetS64(17)) ? 1 : 0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 416)));
                    if (ctx->GetU64(3) != 0)
                    {
                        ctx->SetU64(2, (ulong)ctx->GetS64(17));
                    }
                    // FPU 1 gets the float at offset 0 of the record. This is the entry limit
                    // unless bit 64 of the record's +72 word routes the choice through
                    // sub_003E7B78.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)));
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetS32(3, (int)((uint)((uint)ctx->GetU32(2) << 2)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                    ctx->SetS32(2, (int)((uint)((uint)ctx->GetU32(2) << 4)));
                    ctx->SetS32(3, (int)((uint)((uint)ctx->GetS32(3) + ctx->GetS32(4))));
                    ctx->SetS32(6, (int)((uint)ctx->GetS32(17) - ctx->GetS32(2)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                    ctx->SetS32(2, (int)((uint)((uint)ctx->GetU32(6) << 2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 72)));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + 12));
                    ctx->SetS32(18, (int)((uint)ctx->GetS32(4) + ctx->GetS32(2)));
                    ctx->SetU64(3, ctx->GetU64(3) & 64);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                    bool beq_21 = ctx->GetU64(3) == ctx->GetU64(0);
                    // FPU 20 holds the candidate value, which is the entry plus the amount.
                    ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
                    if (!beq_21)
                    {
                        // With bit 64 set, sub_003E7B78 is called with the object in register 4
                        // and the block address in register 5, and its FPU 0 result replaces the
                        // limit.
                        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetU64(31, 4087776u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003E7B78(ctx, ram);
                        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                    }
                    // If the limit is nonnegative and below the candidate, the limit is stored and
                    // the entry is counted. Otherwise, with the flag at stack +24 clear, the
                    // candidate is stored and not counted; with that flag set, the limit is stored
                    // and counted. Example: entry 0.7, amount 0.2 and limit 0.8 store 0.8 and
                    // count the entry.
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[22], ctx->F[1]);
                    bool bne_32 = !ctx->Cop1Condition;
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                    if (!bne_32)
                    {
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
                        if (ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetFpuBits(1));
                            goto L_003E629C;
                        }
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                    }
                    if (ctx->GetU64(6) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetFpuBits(20));
                        goto L_003E62A4;
                    }
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetFpuBits(1));
                    L_003E629C:
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                    L_003E62A4:
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 366)));
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetS32(20, ctx->GetS32(20) + -1);
                    ctx->SetU64(2, ctx->GetU64(17) ^ ctx->GetU64(2));
                    bne_33 = ctx->GetU64(20) != ctx->GetU64(0);
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetU64(17, ctx->GetU64(0));
                    }
                } while (bne_33);
            }
            // With nothing counted, +414 is written back unchanged. Otherwise the counted entries
            // are dropped from the front: +360 grows by the count, the start moves forward and the
            // live count shrinks. Example: start 14, capacity 16 and 3 counted give 17, which is
            // not below 16, so the start wraps to 1.
            if (ctx->GetU64(21) == ctx->GetU64(0))
            {
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + 414), (ushort)ctx->GetU32(19));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 360)));
                ctx->SetS32(19, (int)((uint)ctx->GetS32(19) + ctx->GetS32(21)));
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 366)));
                ctx->SetS32(22, (int)((uint)ctx->GetS32(22) - ctx->GetS32(21)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + ctx->GetS32(21)));
                ctx->SetS32(4, (int)((uint)ctx->GetS32(19) - ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 360), ctx->GetU32(2));
                ctx->SetU64(3, (ulong)(((long)ctx->GetS64(19) < (long)ctx->GetS64(3)) ? 1 : 0));
                if (ctx->GetU64(3) == 0)
                {
                    ctx->SetU64(19, (ulong)ctx->GetS64(4));
                }
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + 414), (ushort)ctx->GetU32(19));
            }
            // The live count at +412 is stored on both paths, so it ends as the original count
            // minus the entries counted this call.
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + 412), (ushort)ctx->GetU32(22));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76)));
            // A negative word at +76 of the record selects the sub_003E7CE0 call. +376 and +380
            // grow by the record's +60 and +64 times the amount, and the updated values go in FPU
            // 14 and 13. FPU 12 holds the negated +56, and register 4 holds the object's +80
            // address.
            bool bne_34 = (long)ctx->GetS64(2) < (long)ctx->GetU64(0);
            if (!bne_34)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 320)));
            }
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
                ctx->SetS32(4, ctx->GetS32(16) + 80);
                ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 376)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 380)));
                ctx->F[14] = Ps2Float.Add(ctx->F[14], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 376), ctx->GetFpuBits(14));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 64)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                ctx->F[13] = Ps2Float.Add(ctx->F[13], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 380), ctx->GetFpuBits(13));
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
                ctx->SetU64(31, 4087980u);
                ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                sub_003E7CE0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 320)));
            }
            // sub_003E5AC8 is called with the object unless all three of these hold: bit 4 of +320
            // is clear, bit 30 (mask 0x40000000) of the record's +72 word is clear, and +424 is
            // zero.
            ctx->SetU64(2, ctx->GetU64(2) & 4);
            bool bne_35 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 1073741824);
            if (!bne_35)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 72)));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 424)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 348)));
                        goto L_003E64A0;
                    }
                }
            }
            ctx->SetU64(31, 4088036u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E5AC8(ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 348)));
            L_003E64A0:
            ctx->SetFpuBits(1, ctx->GetU32(0));
            // The value at +348 drops by the amount. A zero amount skips the repeat loop and goes
            // straight to reading the live count.
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[21]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[21], ctx->F[1]);
            bool beq_22 = ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 348), ctx->GetFpuBits(0));
            if (!beq_22)
            {
                // With bit 512 of +320 set, the loop is skipped. Otherwise a constant assembled
                // from two halfwords sets the iteration budget: 2 when the amount exceeds it, else
                // 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 320)));
                ctx->SetU64(2, ctx->GetU64(2) & 512);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 412)));
                    goto L_003E64E8;
                }
                ctx->SetS32(1, 1032323072);
                ctx->SetU64(1, ctx->GetU64(1) | 34953);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]);
                bool bne_36 = !ctx->Cop1Condition;
                ctx->SetS32(17, 1);
                if (!bne_36)
                {
                    ctx->SetS32(17, 2);
                }
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                bool beq_23;
                do
                {
                    // Each pass needs budget left and +348 at or below zero. sub_003E4D98 then
                    // gets the object, the live count from +412, the address of stack +16 and the
                    // value saved at stack +20, with FPU 12 set to zero.
                    bool blez_20 = (long)ctx->GetS64(2) <= (long)ctx->GetU64(0);
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    if (blez_20)
                    {
                        break;
                    }
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 348)));
                    ctx->SetFpuBits(20, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
                    bool bne_37 = !ctx->Cop1Condition;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (bne_37)
                    {
                        break;
                    }
                    ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 412)));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetU64(31, 4088180u);
                    ctx->SetS32(6, ctx->GetS32(29) + 16);
                    sub_003E4D98(ctx, ram);
                    // The loop repeats only while FPU 0 after the call is above zero and budget
                    // remains. Example: with a budget of 2 and results 0.3 then 0.1, the third
                    // pass stops at the budget test.
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
                    beq_23 = !ctx->Cop1Condition;
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                } while (beq_23);
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 412)));
            L_003E64E8:
            bool bne_38 = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 17 becomes a flag, cleared here and set only on the empty-ring path below.
            // At the end it decides whether bit 0x8000 is set in +336.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bne_38)
            {
                // With an empty ring, the flag is computed from the signed 16-bit value at +68 of
                // the record only when bit 0x10 of +336 or bit 512 of +320 is set. With both bits
                // clear, the flag stays zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
                ctx->SetU64(2, ctx->GetU64(2) & 16);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 320)));
                    ctx->SetU64(2, ctx->GetU64(2) & 512);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
                        goto L_003E4CB8;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)));
                }
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 68)));
                // For a negative +68, the flag is 1 when bit 2 of +320 is clear. Otherwise it is 1
                // when +356 is not less than +68; for example, +356 = 5 and +68 = 5 give 1.
                if (ctx->GetS64(3) < 0)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 320)));
                    ctx->SetU64(2, ctx->GetU64(2) & 2);
                    ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1) ? 1 : 0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 356)));
                    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(2) < (long)ctx->GetS64(3)) ? 1 : 0));
                    ctx->SetU64(17, ctx->GetU64(2) ^ 1);
                }
            }
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
            L_003E4CB8:
            ctx->SetS32(3, 20);
            // The mask 20 tests bits 4 and 16 in the low word of the 64-bit read, which is the
            // +336 word. Only when both are set is bit 0x800 of +336 set.
            ctx->SetU64(2, ctx->GetU64(2) & 20);
            if (ctx->GetU64(2) != ctx->GetU64(3))
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 192)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
                ctx->SetU64(2, ctx->GetU64(2) | 2048);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 336), ctx->GetU32(2));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 192)));
            }
            ctx->SetS32(4, 1073741824);
            // The 16 bytes at +192..+207 are copied one float at a time to +240..+255 through
            // registers 23 and 30. +344 then records the amount used on this call.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 240), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(30) + 4), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 8)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(30) + 8), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 12)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(30) + 12), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 344), ctx->GetFpuBits(21));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 400)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 72)));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
            // When bit 30 of the record's +72 word is set, sub_003DB680 is called with the +144
            // address saved at stack +28.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 4088380u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28)));
                sub_003DB680(ctx, ram);
            }
            // When the flag in register 17 is set, bit 0x8000 is set in +336. If bit 0x1000 of
            // +320 is also set, bit 0x2000 is set in +320 as well.
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 320)));
                ctx->SetU64(2, ctx->GetU64(2) | 32768);
                ctx->SetU64(3, ctx->GetU64(4) & 4096);
                bool bne_39 = ctx->GetU64(3) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 336), ctx->GetU32(2));
                if (bne_39)
                {
                    ctx->SetU64(2, ctx->GetU64(4) | 8192);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 320), ctx->GetU32(2));
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
            }
        }
        // The shared epilogue reloads each register from the slot the prologue used, releases the
        // 224-byte frame and hands the value in register 31 to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 224u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // === END AUTO-GENERATED BASE FUNCTIONS ===
}
