/*
 * Reads a bit field from a word array described by the record whose address arrives in register 4,
 * writes derived counts into that record, then passes the same record to sub_003DF618. The field's
 * width is the signed byte at +30. Its start bit is field +4 plus (field +24 minus 1) times the
 * signed halfword at +28. The array base is loaded through the pointer at +0. Fields +8, +12, +16
 * and +40 are all written before the call.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_003D33D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003D33D0, ctx, ram)) return;
            // Reserves 16 bytes of stack, used only to save the return address across the call to
            // sub_003DF618.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Register 7 holds the record pointer because register 4 is reused as scratch and is
            // only restored just before the call.
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(6, 5242880);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 8488));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 28));
            ctx->SetS32(4, ctx->GetS32(3) + -1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
            // The 64-bit product is mirrored into LO and HI as the multiply instruction does; only
            // its low 32 bits feed the bit position.
            long _mult = (long)ctx->GetS32(4) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)_mult;
            ctx->HI = (ulong)(int)(_mult >> 32);
            ctx->SetS32(4, (int)_mult);
            ctx->SetS32(3, ctx->GetS32(3) + -2);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(9, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 30));
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 16, ctx->GetU32(2));
            // Start bit = field +4 + (field +24 − 1) × field +28; e.g. 100 + 2 × 16 = 132.
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(3));
            // A zero width skips extraction and yields 0.
            bool _br = ctx->GetU64(9) == ctx->GetU64(0);
            // The word loaded into floating-point register 0 is stored unchanged to field +40.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 40, ctx->GetFpuBits(0));
            if (!_br)
            {
                // Register 8 is the word index of the first bit and register 2 that of the last
                // bit (start + width − 1), so equal indices mean the field fits in one 32-bit
                // word.
                ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(9));
                ctx->SetS32(8, ctx->GetS32(5) >> 5);
                ctx->SetS32(2, ctx->GetS32(3) + -1);
                ctx->SetS32(2, (int)(uint)ctx->GetS32(2) >>> 5);
                bool _br_2 = ctx->GetU64(8) == ctx->GetU64(2);
                ctx->SetU64(10, ctx->GetU64(5) & 31);
                if (_br_2)
                {
                    ctx->SetS32(2, 1);
                    // Mask of the low width bits; e.g. width 5 gives 31. Width 32 wraps the shift
                    // to 1 << 0, giving mask 0, which the next test treats as taking the whole
                    // word.
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << (int)((uint)ctx->GetS32(9) & 0x1F)));
                    ctx->SetS32(5, ctx->GetS32(2) + -1);
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(8) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(8) << 2));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // Shifts right by the bit offset within the word, then masks; e.g. start
                        // 35, width 5 reads word 1 as (w >>> 3) & 31.
                        ctx->SetS32(4, (int)(uint)ctx->GetS32(4) >>> (int)((uint)ctx->GetS32(10) & 0x1F));
                        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
                    }
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    // The field crosses a word boundary: its low part is the top bits of the first
                    // word and its high part the low bits of the next word.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(2) << 2));
                    ctx->SetU64(3, ctx->GetU64(3) & 31);
                    ctx->SetS32(2, 1);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << (int)((uint)ctx->GetS32(3) & 0x1F)));
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(8) << 2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    // 0 − offset masked to five bits equals 32 − offset; e.g. start 30, width 5:
                    // the first word gives 2 bits (>>> 30) and the next word's low 3 bits shift
                    // left by 2.
                    ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(10));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << (int)((uint)ctx->GetS32(6) & 0x1F)));
                    ctx->SetS32(4, (int)(uint)ctx->GetS32(4) >>> (int)((uint)ctx->GetS32(10) & 0x1F));
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                }
            }
            else
            {
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16));
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // Field +12 becomes field +20 − 2 minus the extracted value, reusing field +16 stored
            // earlier.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetU64(31, unchecked((ulong)4011228));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12, ctx->GetU32(2));
            sub_003DF618(ctx, ram);
            // Restores the return address and stack pointer before reporting the return to the
            // dispatcher.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
