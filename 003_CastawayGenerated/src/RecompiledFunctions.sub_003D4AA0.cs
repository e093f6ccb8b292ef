/*
 * Runs a guest routine over the register file in ctx and guest memory ram, with a structure
 * pointer passed in register 4. It writes three derived values into that structure: a halfword
 * minus one, another halfword minus two, and raw float bits loaded from a fixed address. It then
 * reads a bit field of up to 32 bits from a word array, at a bit offset computed from the
 * structure and with a width taken from a signed byte. That field is subtracted from the stored
 * count to set one more field, and sub_003DFB88 is called with the same pointer, with register 31
 * saved on the guest stack around the call.
 */
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Reflection.PortableExecutable;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_003D4AA0(CpuContext* ctx, byte* ram)
        {
            // A true result from the entry check ends the routine before any register or memory is
            // touched.
            if (RuntimeDispatcher.CheckEntry(0x003d4aa0, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Register 7 keeps the structure pointer, because register 4 is reused as scratch
            // below and is reset from register 7 before the call.
            ctx->SetU64(7, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(6, 5242880);
            // Adding 4294958816u wraps in 32 bits, so the load comes from 5242880 - 8480 =
            // 5234400; the bits go raw into FPU register 0 and are stored unconverted at offset
            // 24.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294958816u));
            ctx->SetS32(3, ((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 54u)));
            ctx->SetS32(5, ((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 56u)));
            ctx->SetS32(4, (ctx->GetS32(3) + -1));
            ctx->SetS32(2, ((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 52u)));
            {
                // Only the low 32 bits of the product (halfword at 54 minus one, times halfword at
                // 56) are kept.
                var m = (long)ctx->GetS32(4) * (long)ctx->GetS32(5);
                ctx->LO = unchecked((ulong)(int)(m));
                ctx->HI = unchecked((ulong)(int)(m >> 32));
            }
            ctx->SetS32(4, unchecked((int)(ctx->LO)));
            ctx->SetS32(3, (ctx->GetS32(3) + -2));
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u)));
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            ctx->SetS32(9, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 58u));
            ctx->SetS32(11, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 16u), ctx->GetU32(2));
            // Bit offset = word at offset 4 + product; e.g. 10 + 3 * 20 = 70.
            ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(4)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 8u), ctx->GetU32(3));
            // A zero width (signed byte at offset 58) skips the extraction and yields 0.
            var c = ctx->GetU64(9) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24u, ctx->GetFpuBits(0));
            if (!(c))
            {
                ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(9)));
                ctx->SetS32(8, (ctx->GetS32(5) >> 5));
                ctx->SetS32(2, (ctx->GetS32(3) + -1));
                ctx->SetS32(2, unchecked((int)(((uint)(ctx->GetU32(2))) >> 5)));
                // Compares the word index of the first bit (arithmetic shift) with that of the
                // last bit (offset + width - 1, logical shift) to see whether the field crosses a
                // 32-bit word boundary.
                var d = !(ctx->GetU64(8) == ctx->GetU64(2));
                ctx->SetU64(10, (ctx->GetU64(5) & 31));
                if (!(d))
                {
                    ctx->SetS32(2, 1);
                    // C# masks a uint shift count to 5 bits, so a width of 32 gives the mask (1 <<
                    // 0) - 1 = 0, which selects the whole-word path.
                    ctx->SetS32(2, unchecked((int)(((uint)(ctx->GetU32(2))) << ((int)(((uint)(ctx->GetU32(9))) & 0x3F)))));
                    ctx->SetS32(5, (ctx->GetS32(2) + -1));
                    var t = ctx->GetU64(5) == ctx->GetU64(0);
                    if (t)
                    {
                        // The word array base is read through the pointer stored at offset 0, then
                        // indexed by word number times 4.
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11))));
                        ctx->SetS32(2, unchecked((int)(((uint)(ctx->GetU32(8))) << 2)));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    }
                    else
                    {
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11))));
                        ctx->SetS32(3, unchecked((int)(((uint)(ctx->GetU32(8))) << 2)));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                        // Example: offset 70, width 5 gives word 2, shift 6, mask 31, so the value
                        // is (word[2] >> 6) & 31.
                        ctx->SetS32(4, unchecked((int)(((uint)(ctx->GetU32(4))) >> ((int)(((uint)(ctx->GetU32(10))) & 0x3F)))));
                        ctx->SetU64(2, (ctx->GetU64(4) & ctx->GetU64(5)));
                    }
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                }
                else
                {
                    // For a field that spans two words, the low part is the first word shifted
                    // right by the bit position, and the high part is the next word masked to
                    // (offset + width) & 31 bits and shifted left.
                    ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11))));
                    ctx->SetS32(4, unchecked((int)(((uint)(ctx->GetU32(2))) << 2)));
                    ctx->SetU64(3, (ctx->GetU64(3) & 31));
                    ctx->SetS32(2, 1);
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(6)));
                    ctx->SetS32(2, unchecked((int)(((uint)(ctx->GetU32(2))) << ((int)(((uint)(ctx->GetU32(3))) & 0x3F)))));
                    ctx->SetS32(5, unchecked((int)(((uint)(ctx->GetU32(8))) << 2)));
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                    ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(6)));
                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                    ctx->SetS32(6, (ctx->GetS32(0) - ctx->GetS32(10)));
                    ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                    // 0 - position, with the shift count cut to 5 bits, equals 32 - position; e.g.
                    // offset 60, width 8: position 28, mask 15, value (word[1] >> 28) | ((word[2]
                    // & 15) << 4).
                    ctx->SetS32(3, unchecked((int)(((uint)(ctx->GetU32(3))) << ((int)(((uint)(ctx->GetU32(6))) & 0x3F)))));
                    ctx->SetS32(4, unchecked((int)(((uint)(ctx->GetU32(4))) >> ((int)(((uint)(ctx->GetU32(10))) & 0x3F)))));
                    ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(4)));
                }
            }
            else
            {
                // Register 0 serves as zero throughout (x + r0 copies x), so the value is 0.
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16u)));
            ctx->SetU64(4, (ctx->GetU64(7) + ctx->GetU64(0)));
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            // Offset 12 gets (halfword at 52 minus one) - 1 - value, read back from offset 16 just
            // written.
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
            // Return address for the callee; the saved r31 is restored from the stack afterwards
            // and handed to the dispatcher.
            ctx->SetU64(31, 0x003d4bac);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 12u), ctx->GetU32(2));
            sub_003DFB88(ctx, ram);
            ctx->SetU64(31, ((ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
