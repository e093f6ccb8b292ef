/*
 * Runs one large update over an object whose address arrives in register 4 and stays in register
 * 23, with a second argument kept at sp+256. All guest registers live in the CpuContext, and every
 * load and store goes through Ps2Memory into ram, so the offsets below are byte offsets in that
 * buffer. The stages run in a fixed order: setup calls, then building a direction into the block
 * at r23+0x2B570, then scoring and filtering pointer arrays and collecting objects into a list at
 * r23+0x2D690, then passes that call per-object function tables and ramp per-object floats toward
 * 0 or 1. A final normalisation and calls follow, ending in a shared epilogue that restores the
 * saved registers.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// ctx holds the guest integer, 128-bit and FPU registers, and ram is the flat memory buffer.
    /// The inputs are register 4 (the object, copied to register 23) and register 5 (saved at
    /// sp+256). The method finishes by passing the restored register 31 to
    /// RuntimeDispatcher.OnReturn, so every path inside must fall through to the end rather than
    /// return early.
    /// </summary>
    public static unsafe void sub_001872E8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true, the whole body is skipped before the
        // stack pointer changes, so no frame is pushed and nothing needs restoring on that path.
        if (RuntimeDispatcher.CheckEntry(0x0018_72E8, ctx, ram)) return;
        // Reserves a 464-byte frame on the guest stack (register 29). The matching +464 in the
        // epilogue must change together with this value, or every saved register would be reloaded
        // from the wrong offset.
        ctx->SetS32(29, ctx->GetS32(29) + -464);
        // Registers 2, 6 and 16 get 0x20000 and are later OR-ed with 16-bit parts to form object
        // offsets: 0x20000|0xB540 = 0x2B540 (177472), 0x20000|0xB67C = 0x2B67C (177788) and
        // 0x20000|0x8000 = 0x28000 (163840). The 0x28000 block holds most of the counters and
        // arrays this method walks.
        ctx->SetS32(2, 131072);
        // The 128-bit registers 16–23 and 30 are spilled to sp+288..416 in between the address
        // setup. Each store comes before the first write to its register, which is what lets the
        // epilogue hand back the caller's values.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(16));
        ctx->SetS32(6, 131072);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(23));
        ctx->SetS32(16, 131072);
        // Register 23 receives the incoming object pointer (register 4 plus register 0, which the
        // code uses throughout as a zero source). Nothing later overwrites it, so every
        // object-relative address below is formed from it.
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(16) | 32768UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(19));
        // Register 16 becomes r23 + 0x28000. The words at +13944 and +22140 of this block are read
        // into registers 8 and 7 as extra arguments for the first call.
        ctx->SetS32(16, ctx->GetS32(23) + ctx->GetS32(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(20));
        ctx->SetU64(2, ctx->GetU64(2) | 46400UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(21));
        ctx->SetU64(6, ctx->GetU64(6) | 46716UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(22));
        // Register 17 = r23+24 is the first argument of the first and third setup calls, and it is
        // reused after them.
        ctx->SetS32(17, ctx->GetS32(23) + 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(30));
        ctx->SetS32(6, ctx->GetS32(23) + ctx->GetS32(6));
        // Register 31 is saved because every call below overwrites it. It is reloaded at sp+272 at
        // the end and handed to OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // FPU registers 20–23 carry step sizes, floors and clamp limits in the later loops. Their
        // bit patterns are therefore saved at sp+432..456 and restored in the epilogue.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 456u, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 440u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetFpuBits(20));
        // This count at +13944 is read again at the scoring loop and as an index near the end.
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 13944u)));
        // The second argument is parked at sp+256 for the whole method. It is reloaded as an
        // argument for many callees and as an object whose function table is called.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU32(5));
        ctx->SetS32(5, ctx->GetS32(23) + ctx->GetS32(2));
        // Before every direct call, register 31, the guest return-address register, is set to a
        // constant. The same pattern precedes each call and each indirect call in the method.
        ctx->SetU64(31, 0x18_7364UL);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 22140u)));
        // First setup call. Register 4 = r23+24, 5 = r23+0x2B540, 6 = r23+0x2B67C, and 7 and 8
        // hold the two words read from the 0x28000 block.
        sub_001810D0(ctx, ram);
        ctx->SetU64(31, 0x18_736CUL);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        // Second setup call, taking only the object pointer r23.
        sub_00189DB0(ctx, ram);
        // 0x510000 (5308416) is a global base. Adding 4294944408 wraps in 32-bit unsigned
        // arithmetic to 0x510000 − 22888, so the word comes from 5285528. Every large unsigned
        // offset in the method is a negative offset written this way.
        ctx->SetS32(2, 5308416);
        // Clears the word at +13844 of the 0x28000 block before the call below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 13844u, ctx->GetU32(0));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944408u)));
        ctx->SetU64(31, 0x18_7380UL);
        // Register 5 = 0 as the second argument. Adding register 0 to itself is the code's way of
        // loading zero.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DFEA0(ctx, ram);
        // A null result (register 2 equal to zero) skips the copy. Otherwise the float at
        // result+80 goes to 0x510000 − 16212, because 4294951084 wraps to −16212. Register 6 is
        // set on both paths.
        bool branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, 5308416);
        if (!branch)
        {
            // The float travels through FPU register 0 as raw bits, so no conversion happens on
            // the way.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u));
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294951084u, ctx->GetFpuBits(0));
        }
        // Third setup call. Register 4 = r23+24, 5 = 0, and registers 6 and 7 point at two globals
        // 16 bytes apart: 0x510000 − 17912 and 0x510000 − 17896.
        ctx->SetS32(7, 5308416);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -17912);
        ctx->SetS32(7, ctx->GetS32(7) + -17896);
        ctx->SetU64(31, 0x18_73ACUL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034B8A8(ctx, ram);
        // Prepares a search over 32-byte records. Register 7 keeps r23+24628 as the base for
        // locating the chosen record later. Register 5 gets the entry count from r23+24788
        // (r23+24628 plus 160).
        ctx->SetS32(20, 4784128);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(2, ctx->GetS32(23) + 24628);
        // Register 19 becomes a pointer read from 0x4A0000 − 452 (4294966844 wraps to −452). Its
        // +272, +640 and +656 fields feed the direction block and the reference point.
        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966844u)));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 160u)));
        ctx->SetS32(6, ctx->GetS32(23) + 24644);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)));
        ctx->SetS32(2, 4784128);
        // F1 starts at the bit pattern 0xC1200000 (−10.0), and register 3 starts at −1. The loop
        // keeps F1 as the best value and register 3 as its index. If no entry beats −10.0, the
        // index stays −1 and the fallback below runs.
        ctx->SetS32(1, -1054867456);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // Publishes the second argument to the global word at 0x490000 + 8508.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8508u, ctx->GetU32(3));
        ctx->SetS32(3, -1);
        // A count of zero or less skips the scan entirely, leaving register 3 at −1.
        bool branch2 = ctx->GetS64(5) <= 0L;
        // sp+268 keeps r23+24644. It is reread near the end as the source of a three-float vector
        // that gets scaled by its largest component.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 268u, ctx->GetU32(6));
        if (!branch2)
        {
            // Register 6 takes the count. Register 5 walks pointer words 32 bytes apart from
            // r23+24688, so entry i's pointer sits at r23+24688 + 32·i.
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(23) + 24688);
            do
            {
                // A null pointer is passed over, and only index register 4 advances.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144u));
                    // Uses a strict less-than, so an equal later value does not replace an earlier
                    // one and ties keep the lowest index. Example: values 2.0, 5.0, 5.0 end with
                    // F1 = 5.0 and register 3 = 1.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                    }
                    else
                    {
                        // The new best float replaces F1, and the current index is copied into
                        // register 3 before the index is incremented.
                        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                    }
                }
                // The loop continues while index register 4 is below the count in register 6.
                // Register 5 steps to the next 32-byte entry.
                ctx->SetU64(2, unchecked((ctx->GetS64(4) < ctx->GetS64(6)) ? 1UL : 0UL));
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(5) + 32);
            } while (!branch);
        }
        // A non-negative index means a record was chosen, and its first 12 bytes become the
        // direction. Otherwise the fallback path uses (0, 0, 1.0) built on the stack.
        bool branch3 = ctx->GetS64(3) < 0L;
        ctx->SetS32(2, 131072);
        if (!branch3)
        {
            // Fills the block at r23+0x2B570 (177520, register 17). The second argument goes to
            // +152 and the register-19 pointer to +156.
            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)));
            ctx->SetU64(2, ctx->GetU64(2) | 46448UL);
            ctx->SetS32(4, ctx->GetS32(19) + 272);
            ctx->SetS32(17, ctx->GetS32(23) + ctx->GetS32(2));
            // Register 3 becomes r7 + 32·index + 32, the start of the chosen record, whose pointer
            // word lies 28 bytes in. Example: index 2 gives r23+24628+96 = r23+24724, with its
            // pointer at r23+24752 = r23+24688+64.
            ctx->SetS32(3, (int)((ctx->GetU32(3) << 5)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(8));
            ctx->SetS32(2, ctx->GetS32(17) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, ctx->GetU32(19));
            ctx->SetS32(3, ctx->GetS32(3) + 32);
            // An unaligned left/right double-word pair plus one 32-bit word copies 12 bytes:
            // source +640..651 goes to +128..139. Every 12-byte vector copy in this method uses
            // this same pattern.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(19) + 647u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(19) + 640u);
            ctx->SetS32(10, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 648u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(17) + 135u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(17) + 128u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, ctx->GetU32(10));
            ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
            // F3 is the pattern 0x3ECCCCCD (about 0.4). It is subtracted from the third component
            // before the length is taken.
            ctx->SetS32(1, 1053556736);
            ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetS32(5, ctx->GetS32(17) + 140);
            // Copies 16 bytes, one float at a time, from register 19 + 272 to +48..63 of the
            // block. Register 4 points 272 bytes in, and register 2 points at block+48.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 272u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(1));
            // Copies the chosen record's first 12 bytes into +140..151 as the vector to normalise.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3));
            ctx->SetS32(10, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(17) + 147u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(17) + 140u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(10));
            // Computes the length of (x, y, z − 0.4) from +140, +144 and +148. The reduced z is
            // stored before y and z are reread through register 5, so the square uses the reduced
            // value.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            // F21 is set to 0 from register 0. It serves both as the comparison value here and as
            // the word later stored at +104.
            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
            ctx->SetFpuBits(21, ctx->GetU32(0));
            // A zero length leaves the vector untouched. Otherwise each component is multiplied by
            // 1.0/length. Example: (0, 3, 4.4) becomes (0, 3, 4) after the shift, has length 5,
            // and is stored as (0, 0.6, 0.8).
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[21]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            }
            else
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                // F2 is loaded with 1.0 (0x3F800000) before the division, so the reciprocal is
                // computed once and then multiplied into all three components.
                ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            }
            // Register 16 = block+64, the argument of sub_003DB680 and of the two calls after it.
            ctx->SetS32(16, ctx->GetS32(17) + 64);
            ctx->SetS32(1, -1082130432);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // F20 = −1.0 (0xBF800000) divided by the normalised z. In the example, z = 0.8 gives
            // −1.25.
            ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
            ctx->SetU64(31, 0x18_7564UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DB680(ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
            ctx->SetS32(4, ctx->GetS32(29) + 64);
            // x and y are divided by F20, giving −component·z. For (0, 0.6, 0.8) this stores 0 at
            // +96 and −0.48 at +100, while +104 receives the zero held in F21.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
            ctx->SetS32(6, ctx->GetS32(19) + 160);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 104u, ctx->GetFpuBits(21));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[20]);
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[20]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 100u, ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x18_75A0UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetFpuBits(1));
            // sub_003DB2C8 gets sp+64 in register 4, block+64 in 5 and register 19 + 160 in 6.
            // sub_0011D0B8 then gets block+64 and sp+64.
            sub_003DB2C8(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(29) + 64);
            ctx->SetU64(31, 0x18_75ACUL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011D0B8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            int branch4 = 1;
            // On this path register 4 = sp and register 5 = block+64 before the jump to the shared
            // call. The fallback path sets register 4 to sp+128 instead, so the two paths differ
            // only in which stack buffer that call sees.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (branch4 != 0)
            {
                goto label_2d9c;
            }
        }
        // Fallback path. F5 = 1.0, and the words sp+0, sp+4 and sp+8 receive 0, 0 and 1.0 to form
        // the default direction.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(5, ctx->GetU32(1));
        // Register 2 still holds 0x20000 from before the branch, so OR-ing 0xB570 yields the same
        // block offset 177520 as the other path.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)));
        ctx->SetU64(2, ctx->GetU64(2) | 46448UL);
        // sp+0..8 are reused later as a vector copied from register 19 + 656, so this default only
        // lives until the scoring setup.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(17, ctx->GetS32(23) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(19) + 272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(5));
        ctx->SetS32(2, ctx->GetS32(17) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(5));
        ctx->SetS32(4, ctx->GetS32(17) + 140);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, ctx->GetU32(19));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 647u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 640u);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 648u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 135u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 128u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, ctx->GetU32(7));
        ctx->SetS32(1, 1053556736);
        ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 272u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(1));
        // Copies the default vector (0, 0, 1.0) from the stack into +140..151, in place of a
        // chosen record.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(17) + 147u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(17) + 140u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(2));
        // Same normalisation, with the length held in F2. (0, 0, 1.0) becomes (0, 0, 0.6) with
        // length 0.6, and scaling by 1/0.6 restores (0, 0, 1.0).
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        // The length lands in F2 rather than F0 here, and that is why the scale below divides F5
        // (1.0) by F2.
        ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
        ctx->SetFpuBits(21, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[21]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        }
        else
        {
            // The reciprocal reuses F2, so F2 ends as the scale factor applied to all three
            // components.
            ctx->F[2] = Ps2Float.Div(ctx->F[5], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        }
        // Same calls as the chosen path, but sp+192 is the work buffer for sub_003DB2C8 and
        // sub_0011D0B8.
        ctx->SetS32(16, ctx->GetS32(17) + 64);
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // With the default direction, z is 1.0, so F20 = −1.0 and the divisions leave x and y with
        // their signs flipped.
        ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
        ctx->SetU64(31, 0x18_76E8UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DB680(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
        ctx->SetS32(4, ctx->GetS32(29) + 192);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
        ctx->SetS32(6, ctx->GetS32(19) + 160);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 104u, ctx->GetFpuBits(21));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[20]);
        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 100u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x18_7724UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetFpuBits(1));
        sub_003DB2C8(ctx, ram);
        ctx->SetS32(5, ctx->GetS32(29) + 192);
        ctx->SetU64(31, 0x18_7730UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Register 5 = block+64 and register 4 = sp+128 before the shared call below.
        sub_0011D0B8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(29) + 128);
    // Both paths meet here with registers 4 and 5 already loaded, so the call below runs with a
    // different first argument depending on the path taken.
    label_2d9c:
        ctx->SetU64(31, 0x18_7740UL);
        sub_0011D0B8(ctx, ram);
        // Clears the five words at +168..+184 of the r23+0x2B570 block.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180u, ctx->GetU32(0));
        // Register 16 is rebuilt as r23 + 0x28000. Two floats from it, at +13664 and +13660, give
        // the difference that sets the scale at +13656.
        ctx->SetS32(2, 131072);
        ctx->SetFpuBits(2, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        ctx->SetS32(16, ctx->GetS32(23) + ctx->GetS32(2));
        // Reads +13664 into F0 and +13660 into F1. The difference F0 − F1 replaces F1.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 13664u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 13660u));
        ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        // A difference of zero or less is replaced by 0x3C23D70A (about 0.01), so the divisor
        // below is always positive. F2 holds 0 for this test.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
        bool branch5 = !ctx->Cop1Condition;
        // The old +13664 value is copied to +13652 before +13664 is overwritten below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 13652u, ctx->GetFpuBits(0));
        if (!branch5)
        {
            ctx->SetS32(1, 1008926720);
            ctx->SetU64(1, ctx->GetU64(1) | 55050UL);
            ctx->SetFpuBits(1, ctx->GetU32(1));
        }
        // The scale is 46.0 (0x42380000) divided by the difference. Example: +13664 = 12 and
        // +13660 = 2 give 46/10 = 4.6, while equal values give 46/0.01, about 4600.
        ctx->SetS32(1, 1110966272);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(7, 5308416);
        // F2 and F1 get 0x4B18967F and 0xCB18967F, which are 9999999 and −9999999. After the
        // stores below, +13660 holds 9999999 and +13664 holds −9999999, the opposite extremes.
        ctx->SetS32(1, 1259864064);
        ctx->SetU64(1, ctx->GetU64(1) | 38527UL);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(2, 4784128);
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
        // The global word at 0x490000+8468 is moved to +8472 and then cleared. The word at +8480
        // is set to 1 and +8460 is cleared. The +8480 flag is set again later and cleared near the
        // end.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8468u)));
        ctx->SetS32(1, -887619584);
        ctx->SetU64(1, ctx->GetU64(1) | 38527UL);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(6, 1);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)));
        ctx->SetS32(8, 4784128);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294944420u)));
        // Register 30 keeps register 19 + 640 for the rest of the method. Its three floats are the
        // reference point subtracted in the scoring loop and clamped into boxes later.
        ctx->SetS32(30, ctx->GetS32(19) + 640);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 13664u, ctx->GetFpuBits(1));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 13660u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 13656u, ctx->GetFpuBits(0));
        // The copy to +8472 happens before the original +8468 word is zeroed; reversing the order
        // would lose the value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8472u, ctx->GetU32(3));
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8480u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8460u, ctx->GetU32(0));
        // sub_00354248 gets the word at 0x510000 − 22876 in register 4, the second argument in
        // register 5 and 1 in register 6.
        ctx->SetU64(31, 0x18_7800UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8468u, ctx->GetU32(0));
        sub_00354248(ctx, ram);
        // Copies three floats from register 19 + 656 to sp+0..8. Only sp+0 and sp+4 are used
        // later, to pick the axis in the scoring loop.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 656u));
        ctx->SetS32(2, ctx->GetS32(19) + 656);
        // The word at +13944 is the element count for the pointer array at +13900. A count of zero
        // or less skips the scoring loop.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 13944u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        bool branch6 = ctx->GetS64(3) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
        if (!branch6)
        {
            // Loop state: F22 = −100.0 (0xC2C80000) as the reject score, register 19 now the
            // 0x28000 block, register 20 = 1 for comparisons, and register 18 the index starting
            // at 0.
            ctx->SetS32(1, -1027080192);
            ctx->SetFpuBits(22, ctx->GetU32(1));
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(20, 1);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 13900u)));
            do
            {
                // The element address is array + 4·index. A null element only reloads the count.
                ctx->SetS32(2, (int)((ctx->GetU32(18) << 2)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 13944u)));
                }
                else
                {
                    // Element 0 is handled separately. Its +304 flag becomes 1 when the word at
                    // 0x510000+19760+1016 is non-zero and 0 otherwise, and it always gets the
                    // −100.0 score with no table calls.
                    if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
                    }
                    else
                    {
                        // 0x510000 + 19760 = 5328176 is a global block. Its words at +376, +528,
                        // +1016 and +1028 act as switches throughout the method.
                        ctx->SetS32(9, 5308416);
                        ctx->SetS32(2, ctx->GetS32(9) + 19760);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1016u)));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 304u, ctx->GetU32(0));
                            goto label_33dc;
                        }
                        int branch7 = 1;
                        // Both outcomes jump to the same reject point, so element 0 never reaches
                        // the scoring formula.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 304u, ctx->GetU32(20));
                        if (branch7 != 0)
                        {
                            goto label_33dc;
                        }
                    }
                    // First indirect call through the table pointer at element+24. The signed
                    // halfword at table+24 is added to element+4 to form register 4, the word at
                    // table+28 is the target, and register 5 carries the word at +13836 of the
                    // 0x28000 block.
                    ctx->SetS32(16, ctx->GetS32(17) + 4);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 13836u)));
                    // The halfword is sign-extended, so the offset can be negative. Example:
                    // 0xFFFC adds −4, making register 4 equal to the element itself.
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
                    uint target1 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x18_7888UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                    // A result of exactly 1 stores 1 at +304 and skips scoring. Any other value
                    // stores 0 at +304 and continues.
                    if (!(ctx->GetU64(2) == ctx->GetU64(20)))
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u)));
                    }
                    else
                    {
                        int branch8 = 1;
                        // Register 2 equals 1 here, so the stored flag is 1.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 304u, ctx->GetU32(2));
                        if (branch8 != 0)
                        {
                            goto label_3664;
                        }
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 304u, ctx->GetU32(0));
                    // A second table call (offset at table+32, target at table+36) returns a
                    // pointer to 24 bytes. These are copied as two 12-byte vectors to sp+16..27
                    // and sp+28..39.
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                    uint target2 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x18_78ACUL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                    // The returned pointer is read immediately. Any later call may reuse register
                    // 2, so the data is copied out first.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(2));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 16u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 19u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 12u);
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 35u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 28u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(7));
                    // Each vector minus the reference point at register 30 is built in sp+80..88
                    // and copied out: the first difference to sp+48..56 and the second to
                    // sp+64..72.
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0u));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    // The subtraction is component by component, vector minus reference. Example:
                    // (5, 2, 1) − (1, 1, 1) gives (4, 1, 0).
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 87u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 80u);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 55u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 48u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0u));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 87u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 80u);
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 71u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 64u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(6));
                    ctx->SetU64(31, 0x18_7974UL);
                    // sub_0035D6E8 maps the float in F12 to a result in F0. For the two x
                    // components at sp+48 and sp+64, F21 keeps sp+48 when its result is smaller
                    // and takes sp+64 otherwise, including ties.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                    sub_0035D6E8(ctx, ram);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    ctx->SetU64(31, 0x18_7980UL);
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    sub_0035D6E8(ctx, ram);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                    bool branch9 = ctx->Cop1Condition;
                    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                    if (!branch9)
                    {
                        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    }
                    ctx->SetU64(31, 0x18_799CUL);
                    // Makes the same choice for the y components at sp+52 and sp+68, placing the
                    // pick in F1.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    sub_0035D6E8(ctx, ram);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    ctx->SetU64(31, 0x18_79A8UL);
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    sub_0035D6E8(ctx, ram);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                    bool branch10 = ctx->Cop1Condition;
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    if (!branch10)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    }
                    // The squared x and y picks are summed and compared with the float at 0x510000
                    // − 17948. A sum below it gives the −100.0 score. Example: picks 3 and 4 give
                    // 25, which a limit of 30 rejects and a limit of 20 keeps.
                    ctx->F[0] = Ps2Float.Mul(ctx->F[21], ctx->F[21]);
                    ctx->SetS32(2, 5308416);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294949348u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    // The test is a strict less-than, so a sum exactly equal to the limit goes on
                    // to be scored.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                    if (!ctx->Cop1Condition)
                    {
                        goto label_303c;
                    }
                // Shared reject point, reached from element 0 and from the distance test. It
                // stores −100.0 at +300, then moves on to the count reload.
                label_33dc:
                    int branch11 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 300u, ctx->GetFpuBits(22));
                    if (branch11 != 0)
                    {
                        goto label_3664;
                    }
                // The axis is chosen from sub_0035D6E8 of sp+0 and sp+4 (copied from +656). The x
                // pair sp+48/sp+64 is used when the sp+4 result is smaller, and the y pair
                // sp+52/sp+68 otherwise, including ties.
                label_303c:
                    ctx->SetU64(31, 0x18_79F0UL);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                    sub_0035D6E8(ctx, ram);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetU64(31, 0x18_79FCUL);
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    sub_0035D6E8(ctx, ram);
                    // Here F20 holds the sp+0 result and F0 the sp+4 result, so the condition is
                    // true when the sp+4 result is smaller.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetU64(31, 0x18_7A14UL);
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        sub_0035D6E8(ctx, ram);
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                        ctx->SetU64(31, 0x18_7A20UL);
                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                        sub_0035D6E8(ctx, ram);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                        bool branch12 = !ctx->Cop1Condition;
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        if (!branch12)
                        {
                            int branch13 = 1;
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                            if (branch13 != 0)
                            {
                                goto label_3130;
                            }
                        }
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                        int branch14 = 1;
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        if (branch14 != 0)
                        {
                            goto label_3130;
                        }
                    }
                    // The y pair follows the same ordering rule as the x pair above: smaller
                    // result into F1, the other into F0.
                    ctx->SetU64(31, 0x18_7A4CUL);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    sub_0035D6E8(ctx, ram);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    ctx->SetU64(31, 0x18_7A58UL);
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    sub_0035D6E8(ctx, ram);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                    bool branch15 = !ctx->Cop1Condition;
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    if (!branch15)
                    {
                        int branch16 = 1;
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        if (branch16 != 0)
                        {
                            goto label_3130;
                        }
                    }
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                // Computes score = (F0/F1)·(3.0 − r) + r, where r is the float at register 30 + 8.
                // Example: F0 = 4, F1 = 2 and r = 1 give 2·2 + 1 = 5, which is stored at +300.
                label_3130:
                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u));
                    ctx->SetS32(1, 1077936128);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    // F1 is reused to hold 3.0 − r, because the ratio has already been folded into
                    // F0.
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 300u, ctx->GetFpuBits(0));
                // Every element path ends here. The count is reread from +13944 for each element
                // instead of being kept in a register.
                label_3664:
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 13944u)));
                }
                // The index advances, and the loop stops once it reaches the count. The array
                // pointer at +13900 is also reread before the next element.
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(2, unchecked((ctx->GetS64(18) < ctx->GetS64(2)) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 13900u)));
            } while (true);
        }
        // Second pass, over indices from the word at +22152 up to the word at +22140, using the
        // pointer array at +13948 (r23+0x2B67C). The counter at +30352 is zeroed first because
        // this pass appends objects to a list at +22160 (r23+0x2D690).
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        ctx->SetS32(3, ctx->GetS32(23) + ctx->GetS32(2));
        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22152u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 22140u)));
        ctx->SetU64(2, unchecked((ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL));
        bool branch17 = ctx->GetU64(2) == ctx->GetU64(0);
        // The counter is cleared even when the range is empty, so the later list passes then see
        // zero entries.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 30352u, ctx->GetU32(0));
        if (!branch17)
        {
            ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
            // F23 = 1.0 and F22 = 0 are the clamp limits. Register 22 keeps the 0x28000 block for
            // the whole pass.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(23, ctx->GetU32(1));
            ctx->SetS32(9, ctx->GetS32(22) + 13948);
            ctx->SetFpuBits(22, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 260u, ctx->GetU32(9));
            // The array base is stored at sp+260 and reloaded into register 10 at the end of each
            // iteration, so the base survives the calls in the body.
            ctx->SetS32(10, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u)));
            bool branch22;
            do
            {
                ctx->SetS32(2, (int)((ctx->GetU32(19) << 2)));
                ctx->SetS32(4, 4194304);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(10) + ctx->GetS32(2));
                // The object at index r19 is read from the +13948 array. The shift by 2 turns the
                // index into a byte offset.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u)));
                // Register 20 holds the object only when bit 0x400000 of its +116 word is set, and
                // 0 otherwise. A zero register 20 or a null +912 pointer goes straight to
                // label_3964 with register 2 set to the +20 word.
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                if (ctx->GetU64(3) != 0UL)
                {
                    ctx->SetU64(20, ctx->GetU64(16));
                }
                if (ctx->GetU64(20) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                }
                else
                {
                    // Register 17 receives the +912 pointer, which is the argument of each
                    // sub_00245708 call below.
                    ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 912u)));
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x18_7B34UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // Classifies the +912 pointer with repeated calls of sub_00245708. Result
                        // 14 skips the object when the word at global+528 is non-zero. Results 5
                        // and 17, and 8 when the follow-up test passes, go to label_3950. Anything
                        // else continues.
                        sub_00245708(ctx, ram);
                        // XOR with 14 yields zero exactly when the result is 14, and the test
                        // below relies on that. Result 5 and result 17 are tested the same way
                        // further down.
                        ctx->SetU64(2, ctx->GetU64(2) ^ 14UL);
                        bool branch18 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, 5308416);
                        if (!branch18)
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 19760);
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 528u)));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 22140u)));
                                goto label_41e0;
                            }
                            int branch19 = 1;
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                            if (branch19 != 0)
                            {
                                goto label_3964;
                            }
                        }
                        ctx->SetU64(31, 0x18_7B60UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00245708(ctx, ram);
                        // The function is called again rather than reusing the first result. Each
                        // comparison therefore sees a fresh return value.
                        ctx->SetU64(2, ctx->GetU64(2) ^ 5UL);
                        bool branch20 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!branch20)
                        {
                            ctx->SetU64(31, 0x18_7B74UL);
                            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00245708(ctx, ram);
                            ctx->SetS32(3, 8);
                            if (ctx->GetU64(2) == ctx->GetU64(3))
                            {
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u)));
                                ctx->SetU64(31, 0x18_7B8CUL);
                                ctx->SetS32(18, 1);
                                sub_0019ECD0(ctx, ram);
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                ctx->SetS32(5, 15);
                                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u)));
                                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u)));
                                uint target3 = ctx->GetU32(6);
                                ctx->SetU64(31, 0x18_7BA4UL);
                                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                                // Shifting left by 16 keeps only the low halfword. Any non-zero
                                // low 16 bits clear register 18, and the path then falls through
                                // to the result-17 test.
                                ctx->SetS32(2, (int)((ctx->GetU32(2) << 16)));
                                if (ctx->GetU64(2) != 0UL)
                                {
                                    ctx->SetU64(18, ctx->GetU64(0));
                                }
                            }
                            // Register 4 is loaded with 0x510000 before the jump, because
                            // label_3950 adds 19760 to it.
                            bool branch21 = !(ctx->GetU64(18) == ctx->GetU64(0));
                            ctx->SetS32(4, 5308416);
                            if (branch21)
                            {
                                goto label_3950;
                            }
                            ctx->SetU64(31, 0x18_7BBCUL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00245708(ctx, ram);
                            // XOR with 17: only an exact 17 reaches label_3950. Other values
                            // reload the +20 word and go to label_3964.
                            ctx->SetU64(2, ctx->GetU64(2) ^ 17UL);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                                goto label_3964;
                            }
                        }
                        ctx->SetS32(4, 5308416);
                    // Objects sent here are skipped when the word at global+528 equals 2. Example:
                    // 2 skips them, while 0 or 1 lets them continue to label_3964.
                    label_3950:
                        ctx->SetS32(2, 2);
                        ctx->SetS32(4, ctx->GetS32(4) + 19760);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 528u)));
                        // Every skip loads register 2 with the end index from +22140 before
                        // jumping, because the loop-end test compares against register 2.
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 22140u)));
                            goto label_41e0;
                        }
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                    }
                }
            // When the +20 word is non-zero, the table at +24 is called through its +24/+28 slot
            // with this = object+4 + offset and register 5 = the +13836 word. The result becomes
            // the object's +8 word, and 0 is stored there when +20 is zero.
            label_3964:
                branch22 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, ctx->GetS32(16) + 4);
                if (!branch22)
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 13836u)));
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
                    uint target4 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x18_7C04UL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target4, ctx, ram);
                    int branch23 = 1;
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    if (branch23 != 0)
                    {
                        goto label_3a58;
                    }
                }
                // With no call made, register 3 is set to 0, so the store below writes 0 to +8.
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            label_3a58:
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                bool branch24 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                // With a non-zero +20 word, a result whose bit 0 is set skips the rest. (x ^ 1) &
                // 1 is 0 exactly when bit 0 is 1. Example: 3 skips, 2 continues.
                if (!branch24)
                {
                    ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 22140u)));
                        goto label_41e0;
                    }
                }
                // sub_00188BC0 gets r23 and the object. A non-zero result leaves the object out,
                // while zero appends it at +22160 + 4·count and increments the count at +30352.
                // Example: with a count of 3 the object goes to +22172 and the count becomes 4.
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 0x18_7C38UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00188BC0(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 22140u)));
                }
                else
                {
                    // The count is read, used as the slot index and then reread before
                    // incrementing, so the slot and the new count come from the same value.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 30352u)));
                    ctx->SetS32(2, (int)((ctx->GetU32(2) << 2)));
                    ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 22160u, ctx->GetU32(16));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 30352u)));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 30352u, ctx->GetU32(3));
                    // Only objects with a non-zero +12 word get the float update. Register 21
                    // keeps object+4, the address of the float that is ramped.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                    bool branch25 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(16) + 4);
                    if (!branch25)
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
                        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
                        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                        uint target5 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x18_7C80UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target5, ctx, ram);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(6));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 19u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(2) + 12u);
                        ctx->SetS32(10, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 35u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 28u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(10));
                        // When register 20 holds the object and sub_0034D4C0 on it returns 0, the
                        // float at object+264 is added to the third float of both stack vectors
                        // (sp+24 and sp+36).
                        bool branch26 = ctx->GetU64(20) == ctx->GetU64(0);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        if (!branch26)
                        {
                            ctx->SetU64(31, 0x18_7CC0UL);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            // F0 is reloaded from sp+36 after the call on both outcomes, so the
                            // comparison below always uses the current stack value.
                            sub_0034D4C0(ctx, ram);
                            bool branch27 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            if (!branch27)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 264u));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(2));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            }
                        }
                        // If that third float is below 1.0, bits 1 and 2 of the +8 word are
                        // cleared. −65536 | 0xFFF9 sign-extends to the mask …FFF9. Example: flags
                        // 0x7 become 0x1.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[23]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                        }
                        else
                        {
                            // The cleared flags are written back to +8, where the ramp below reads
                            // them.
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                            ctx->SetS32(2, -65536);
                            ctx->SetU64(2, ctx->GetU64(2) | 65529UL);
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                        }
                        // F20 is the ramp step. It takes the global float at 0x4A0000 − 572
                        // (4294966724 wraps to −572) when the +12 word is 1, and 10.0 (0x41200000)
                        // otherwise.
                        ctx->SetS32(5, 1);
                        bool branch28 = !(ctx->GetU64(2) == ctx->GetU64(5));
                        ctx->SetS32(2, 4849664);
                        if (!branch28)
                        {
                            int branch29 = 1;
                            // Register 2 equals 0x4A0000 here, so the offset resolves to the same
                            // global float used by the later passes.
                            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
                            if (branch29 != 0)
                            {
                                goto label_48c0;
                            }
                        }
                        ctx->SetS32(1, 1092616192);
                        ctx->SetFpuBits(20, ctx->GetU32(1));
                    label_48c0:
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                        ctx->SetFpuBits(21, ctx->GetU32(0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                        }
                        else
                        {
                            ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
                            ctx->SetS32(6, 1);
                            if (!(ctx->GetU64(18) == ctx->GetU64(6)))
                            {
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                            }
                            else
                            {
                                // 0x5B0000 − 30624 = 5933152 is the global passed as register 4 to
                                // sub_0045C020. Its +236, +240 and +244 fields feed the test, the
                                // floor and the 1e8 switch.
                                ctx->SetS32(2, 5963776);
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                                ctx->SetS32(17, ctx->GetS32(2) + -30624);
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                bool branch30 = !ctx->Cop1Condition;
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                if (!branch30)
                                {
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x18_7D78UL);
                                    ctx->SetS32(6, ctx->GetS32(29) + 16);
                                    sub_0045C020(ctx, ram);
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                                        goto label_49cc;
                                    }
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                                    // OR-ing 2 into the +8 word sets bit 1, which selects the
                                    // subtract-2-steps branch of the ramp below.
                                    ctx->SetU64(2, ctx->GetU64(2) | 2UL);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244u)));
                                    bool branch31 = !(ctx->GetU64(3) == ctx->GetU64(18));
                                    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240u));
                                    if (!branch31)
                                    {
                                        // When the global +244 word is 1, F20 becomes 0x4CBEBC20
                                        // (1e8). Any positive value then falls to 0 or to the
                                        // floor F21 in one step.
                                        ctx->SetS32(1, 1287520256);
                                        ctx->SetU64(1, ctx->GetU64(1) | 48160UL);
                                        ctx->SetFpuBits(20, ctx->GetU32(1));
                                    }
                                }
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                            }
                        }
                    // Ramps the float at object+4 by the flags in register 3. Bit 2 (value 4)
                    // subtracts 4·F20, bit 1 (value 2) subtracts 2·F20 without going below F21,
                    // and with neither flag it adds 3·F20 while the value is below 1.0. Results
                    // are clamped to [0, 1]. Example with F20 = 0.05 from 0.5: 0.3, 0.4 and 0.65.
                    label_49cc:
                        ctx->SetU64(2, ctx->GetU64(3) & 4UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetU64(3) & 2UL);
                        }
                        else
                        {
                            ctx->SetS32(1, 1082130432);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            // F0 is loaded with 4.0 (0x40800000) and multiplied by the step before
                            // the subtraction.
                            ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[22]);
                            if (ctx->Cop1Condition)
                            {
                                goto label_4d74;
                            }
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[23], ctx->F[0]);
                            goto label_4eac;
                        }
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        }
                        else
                        {
                            // Doubling F20 by self-addition gives 2·F20. The floor F21 is applied
                            // before the range clamp.
                            ctx->F[1] = Ps2Float.Add(ctx->F[20], ctx->F[20]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(0, ctx->GetFpuBits(21));
                            }
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[22]);
                            if (ctx->Cop1Condition)
                            {
                                goto label_4d74;
                            }
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[23], ctx->F[0]);
                            goto label_4eac;
                        }
                        // With no fade bits set, a value already at 1.0 or above is left unchanged
                        // and the object is finished.
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 22140u)));
                            goto label_41e0;
                        }
                        ctx->SetS32(1, 1077936128);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        // Adds 3.0 (0x40400000) times the step. A negative result is still
                        // possible when F20 is negative, and that is why the lower bound is
                        // checked next.
                        ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[22]);
                        if (!ctx->Cop1Condition)
                        {
                            goto label_4e14;
                        }
                    // Results below 0 are stored as 0 through register 21. The zero comes from
                    // register 0.
                    label_4d74:
                        ctx->SetFpuBits(0, ctx->GetU32(0));
                        int branch32 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetFpuBits(0));
                        if (branch32 != 0)
                        {
                            goto label_4eb8;
                        }
                    // Upper clamp: a result above 1.0 stores exactly 1.0, and anything else is
                    // stored as computed.
                    label_4e14:
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                    label_4eac:
                        if (!ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetFpuBits(0));
                        }
                        else
                        {
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetFpuBits(0));
                        }
                    }
                label_4eb8:
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 22140u)));
                }
            // Loop end for every object. Register 2 must hold the end index from +22140 here,
            // which is why each skip path reloads it before jumping.
            label_41e0:
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetU64(2, unchecked((ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL));
                branch22 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(10, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u)));
            } while (!branch22);
        }
        // Calls the +104/+108 table slot of the first N objects of the r23+0x2B67C array, where N
        // is the word at +11540, reread after each call. The object's first word is its table, and
        // the halfword offset is added to the object pointer itself.
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 11540u)));
        bool branch33 = ctx->GetS64(3) <= 0L;
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch33)
        {
            ctx->SetS32(2, 131072);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 46716UL);
            ctx->SetS32(16, ctx->GetS32(23) + ctx->GetS32(2));
            // The first element is loaded before the loop. Each later element is loaded only after
            // the count check, so no read happens past the last one.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            do
            {
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104u)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u)));
                uint target6 = ctx->GetU32(3);
                ctx->SetU64(31, 0x18_7EECUL);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target6, ctx, ram);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 11540u)));
                ctx->SetU64(2, unchecked((ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            } while (true);
        }
        // The same +104/+108 call runs over the list just collected at r23+0x2D690
        // (0x20000|0xD690), for the count stored at +30352.
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 30352u)));
        bool branch34 = ctx->GetS64(3) <= 0L;
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch34)
        {
            ctx->SetS32(2, 131072);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 54928UL);
            ctx->SetS32(16, ctx->GetS32(23) + ctx->GetS32(2));
            // Register 16 walks the collected list 4 bytes at a time in step with index register
            // 19.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            do
            {
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104u)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u)));
                uint target7 = ctx->GetU32(3);
                ctx->SetU64(31, 0x18_7F44UL);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target7, ctx, ram);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 30352u)));
                ctx->SetU64(2, unchecked((ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            } while (true);
        }
        // Calls the second argument's table (pointer at +96) through slot +488/+492 with registers
        // 5, 6 and 7 all zero.
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // The offset at +488 is added to the second argument itself to form register 4.
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 488u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 492u)));
        uint target8 = ctx->GetU32(3);
        ctx->SetU64(31, 0x18_7F7CUL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target8, ctx, ram);
        // When +11540 is positive, the first N array objects get a +112/+116 call with register 5
        // = r23+0x2B570, followed by sub_0018A280(r23). The inner count test repeats the outer
        // one.
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        ctx->SetS32(3, ctx->GetS32(23) + ctx->GetS32(2));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 11540u)));
        if (!(ctx->GetS64(2) > 0L))
        {
            ctx->SetS32(2, 131072);
        }
        else
        {
            bool branch35 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branch35)
            {
                ctx->SetS32(2, 131072);
                ctx->SetS32(17, 131072);
                ctx->SetU64(2, ctx->GetU64(2) | 46716UL);
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(23) + ctx->GetS32(2));
                ctx->SetU64(17, ctx->GetU64(17) | 46448UL);
                // Register 5 is rebuilt as r23 + 0x2B570 on every iteration, because each indirect
                // call may overwrite it.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                do
                {
                    ctx->SetS32(5, ctx->GetS32(23) + ctx->GetS32(17));
                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u)));
                    uint target9 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x18_7FD8UL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target9, ctx, ram);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 11540u)));
                    ctx->SetU64(2, unchecked((ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                } while (true);
            }
            ctx->SetU64(31, 0x18_7FF0UL);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            sub_0018A280(ctx, ram);
            ctx->SetS32(2, 131072);
        }
        // The start index, the +11540 word plus the +11544 word, is saved at sp+264. Objects from
        // that index up to the +22152 word get a +24/+28 table call whose result becomes their +8
        // word. Example: 3 and 2 give start 5, so the first object comes from r23+0x2B67C+20.
        ctx->SetS32(5, 1);
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        ctx->SetS32(9, 4784128);
        ctx->SetS32(7, ctx->GetS32(23) + ctx->GetS32(2));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 11540u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 11544u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 22152u)));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        // Sets the global flag at 0x490000+8480 to 1 again. It is cleared near the end of the
        // method.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8480u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetU32(4));
        ctx->SetU64(2, unchecked((ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL));
        bool branch36 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        if (!branch36)
        {
            ctx->SetS32(2, 131072);
            // Register 17 = r23 + 0x2B67C + 4·start, and it advances by 4 each iteration in step
            // with index register 19.
            ctx->SetS32(3, (int)((ctx->GetU32(4) << 2)));
            ctx->SetU64(2, ctx->GetU64(2) | 46716UL);
            ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(23));
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            do
            {
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 13836u)));
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
                ctx->SetS32(6, ctx->GetS32(16) + 4);
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
                uint target10 = ctx->GetU32(2);
                ctx->SetU64(31, 0x18_806CUL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target10, ctx, ram);
                // The returned value becomes the +8 word that the next pass tests for bit 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 22152u)));
                ctx->SetU64(2, unchecked((ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            } while (true);
        }
        // A second walk over the same range. Objects whose +8 word has bit 0 clear get a +112/+116
        // call with register 5 = r23+0x2B570, and the halfword at 0x4A0000+16294 is zeroed after
        // each such call.
        ctx->SetS32(3, 131072);
        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u)));
        ctx->SetU64(3, ctx->GetU64(3) | 32768UL);
        ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(3));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 22152u)));
        ctx->SetU64(2, unchecked((ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL));
        bool branch37 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 131072);
        if (!branch37)
        {
            ctx->SetS32(3, (int)((ctx->GetU32(19) << 2)));
            ctx->SetU64(2, ctx->GetU64(2) | 46716UL);
            ctx->SetS32(17, 131072);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(23));
            ctx->SetU64(17, ctx->GetU64(17) | 46448UL);
            ctx->SetS32(20, 4849664);
            do
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                // Only bit 0 of the +8 word is tested. A set bit skips the call and the halfword
                // store.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 22152u)));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u)));
                    ctx->SetS32(5, ctx->GetS32(23) + ctx->GetS32(17));
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u)));
                    uint target11 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x18_80ECUL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target11, ctx, ram);
                    // The halfword store writes the low 16 bits of register 0, so the value is
                    // always 0.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 16294u, unchecked((ushort)ctx->GetU32(0)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 22152u)));
                }
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetU64(2, unchecked((ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL));
                branch37 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            } while (!branch37);
        }
        // A pass over the count at +11552 with objects from the array at +11556. Each object's
        // float at +4 is ramped by flags from sub_003EBC80, which gets the +13836 word and the
        // pointer returned by the object's +32/+36 table call.
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 11552u)));
        bool branch38 = ctx->GetS64(3) <= 0L;
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch38)
        {
            ctx->SetS32(22, 131072);
            ctx->SetFpuBits(21, ctx->GetU32(0));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(22, ctx->GetU32(1));
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(22, ctx->GetU64(22) | 46448UL);
            ctx->SetS32(2, (int)((ctx->GetU32(19) << 2)));
            do
            {
                // Register 20 keeps index+1, because index register 19 is only advanced at the
                // loop end. Register 2 carries 4·index into the address.
                ctx->SetS32(20, ctx->GetS32(19) + 1);
                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                // Object = word at base + 4·index + 11556. Example: index 2 reads base+11564.
                ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 11556u)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u)));
                ctx->SetS32(16, ctx->GetS32(18) + 4);
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                uint target12 = ctx->GetU32(2);
                ctx->SetU64(31, 0x18_815CUL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target12, ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 13836u)));
                ctx->SetU64(31, 0x18_816CUL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // Register 17 keeps the box pointer returned by the +32/+36 call. It is both the
                // second argument here and the box used in the clamp loop below.
                sub_003EBC80(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // A flag result with bit 0 set leaves the object untouched. Only results with bit
                // 0 clear enter the body.
                ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                bool branch39 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(3) & 4UL);
                if (!branch39)
                {
                    bool branch40 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    // Flag 4 subtracts 4 times the global float at 0x4A0000 − 572 and clamps to
                    // [0, 1]. The result is stored at object+4 through register 16.
                    if (!branch40)
                    {
                        ctx->SetS32(10, 4849664);
                        ctx->SetS32(1, 1082130432);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        // The step here is always the global float, because this pass has no 10.0
                        // alternative.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4294966724u));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(0, ctx->GetU32(0));
                            int branch41 = 1;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                            if (branch41 != 0)
                            {
                                goto label_531c;
                            }
                        }
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[0]);
                        if (!ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                            goto label_531c;
                        }
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        int branch42 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                        if (branch42 != 0)
                        {
                            goto label_531c;
                        }
                    }
                    // When neither bit 2 (value 4) nor bit 1 (value 2) is set, sub_0045C5E0 is
                    // called with the global at 0x5B0000 − 30368 and the box. A non-zero result,
                    // or the point at global+48/+52 lying strictly inside the box, leads to the
                    // fade. Example: box 0..10 on both axes with point (5, 5) fades, while (5, 10)
                    // does not.
                    ctx->SetU64(2, ctx->GetU64(3) & 2UL);
                    bool branch43 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 4849664);
                    if (!branch43)
                    {
                        ctx->SetS32(2, 5963776);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(2) + -30368);
                        ctx->SetU64(31, 0x18_81FCUL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0045C5E0(ctx, ram);
                        bool branch44 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, 4849664);
                        if (!branch44)
                        {
                            // The box minimum sits at +0/+4 and the maximum at +12/+16, and each
                            // comparison is strict. A point on an edge counts as outside.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                            bool branch45 = !ctx->Cop1Condition;
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!branch45)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                    if (ctx->Cop1Condition)
                                    {
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                        if (ctx->Cop1Condition)
                                        {
                                            ctx->SetS32(2, 1);
                                        }
                                    }
                                }
                            }
                            bool branch46 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 4849664);
                            if (branch46)
                            {
                                goto label_5114;
                            }
                        }
                    }
                    // Fades by two steps: value − 2·(global float), clamped to [0, 1] and stored
                    // at object+4 through register 2.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]);
                    bool branch47 = ctx->Cop1Condition;
                    ctx->SetS32(2, ctx->GetS32(18) + 4);
                    if (branch47)
                    {
                        goto label_512c;
                    }
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[0]);
                    goto label_5314;
                // Rise branch. A value at 1.0 or more is left as is. Otherwise it grows by 3 times
                // the global float and is clamped.
                label_5114:
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[2]);
                    bool branch48 = !ctx->Cop1Condition;
                    ctx->SetS32(3, 4849664);
                    if (branch48)
                    {
                        goto label_531c;
                    }
                    ctx->SetS32(1, 1077936128);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // Register 3 was set to 0x4A0000 before the branch test, so this read hits the
                    // same global step float.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966724u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]);
                    bool branch49 = !ctx->Cop1Condition;
                    ctx->SetS32(2, ctx->GetS32(18) + 4);
                    if (branch49)
                    {
                        goto label_52e0;
                    }
                label_512c:
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    int branch50 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                    if (branch50 != 0)
                    {
                        goto label_531c;
                    }
                label_52e0:
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                label_5314:
                    if (!ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                    }
                    else
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                    }
                // Clamps x and y of the reference point at register 30 into the box. Below the
                // minimum stores the minimum, above the maximum stores the maximum, and otherwise
                // the point's own value is stored, into object+132 and +136. Register 5 counts 1
                // then 0, so the loop runs twice. Example: x = 12 with box 0..10 stores 10.
                label_531c:
                    ctx->SetS32(20, ctx->GetS32(19) + 1);
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(18) + 132);
                    ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetS32(5, 1);
                    bool branch51;
                    do
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        // The minimum is tested first. When it exceeds the point, the maximum is
                        // never read.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
                        }
                        else
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                            if (!ctx->Cop1Condition)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(1));
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
                            }
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        ctx->SetS32(5, ctx->GetS32(5) + -1);
                        branch51 = ctx->GetS64(5) >= 0L;
                        ctx->SetS32(4, ctx->GetS32(4) + 4);
                    } while (branch51);
                    // The object's own table (its first word) is then called through +112/+116
                    // with register 5 = r23+0x2B570.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                    ctx->SetS32(5, ctx->GetS32(23) + ctx->GetS32(22));
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u)));
                    uint target13 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x18_836CUL);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target13, ctx, ram);
                }
                // The count is reread each iteration. Register 2 is left holding 4·index for the
                // next address.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 11552u)));
                ctx->SetU64(19, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(2, unchecked((ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL));
                branch38 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)((ctx->GetU32(19) << 2))));
            } while (!branch38);
        }
        // Over the collected list at r23+0x2D690, objects whose float at +4 is not exactly 0 get a
        // +112/+116 call with register 5 = r23+0x2B570.
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 30352u)));
        bool branch52 = ctx->GetS64(3) <= 0L;
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch52)
        {
            ctx->SetS32(2, 131072);
            ctx->SetS32(17, 131072);
            ctx->SetU64(2, ctx->GetU64(2) | 54928UL);
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(23) + ctx->GetS32(2));
            ctx->SetU64(17, ctx->GetU64(17) | 46448UL);
            do
            {
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                // The test is exact equality with 0 from F20. After the clamps above, a faded-out
                // value stores exactly 0, which makes this test meaningful.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 30352u)));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u)));
                    ctx->SetS32(5, ctx->GetS32(23) + ctx->GetS32(17));
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u)));
                    uint target14 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x18_83E8UL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target14, ctx, ram);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 30352u)));
                }
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetU64(2, unchecked((ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL));
                branch52 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            } while (!branch52);
        }
        // Last ramp pass, over a block at r23+0x30000. The count is at +6376 and objects come from
        // r23+0x28000+30952+4·index (r23+0x2F8E8). The counter at +6380 is zeroed and then counts
        // objects whose float at +0 ends non-zero.
        ctx->SetS32(2, 196608);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 6376u)));
        bool branch53 = ctx->GetS64(3) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 6380u, ctx->GetU32(0));
        if (!branch53)
        {
            ctx->SetS32(2, 131072);
            ctx->SetFpuBits(22, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(23, ctx->GetU32(1));
            ctx->SetS32(21, ctx->GetS32(23) + ctx->GetS32(2));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(22, 1);
            ctx->SetS32(2, (int)((ctx->GetU32(19) << 2)));
            do
            {
                // These objects keep their table pointer at +20 and the offset is added to the
                // object itself. The ramped float is at +0 and the flags at +4.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 13836u)));
                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                // Element address = r23+0x28000 + 4·index + 30952. The shift is applied before
                // register 21 is added.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30952u)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
                uint target15 = ctx->GetU32(2);
                ctx->SetU64(31, 0x18_8458UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target15, ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                bool branch54 = !(ctx->GetU64(3) == ctx->GetU64(22));
                // The +24/+28 slot result is stored as the flags at +4. F20 is the global float at
                // 0x4A0000 − 572 when the +8 word is 1, and 10.0 otherwise.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                if (!branch54)
                {
                    ctx->SetS32(2, 4849664);
                    int branch55 = 1;
                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
                    if (branch55 != 0)
                    {
                        goto label_56dc;
                    }
                }
                ctx->SetS32(1, 1092616192);
                ctx->SetFpuBits(20, ctx->GetU32(1));
            // The +32/+36 slot returns a box in register 6, with minimum at +0..8 and maximum at
            // +12..20.
            label_56dc:
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                ctx->SetFpuBits(21, ctx->GetU32(0));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                uint target16 = ctx->GetU32(2);
                ctx->SetU64(31, 0x18_8490UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target16, ctx, ram);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, 5308416);
                ctx->SetS32(2, ctx->GetS32(4) + 19760);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1028u)));
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                }
                else
                {
                    // Unless the word at global+1028 is set, a box wider than 10.0 on any axis
                    // clears the flags at +4 when the +884 word is not 12. Example: minimum (0, 0,
                    // 0) and maximum (12, 2, 2) is wider on x, so the flags clear unless +884 is
                    // 12.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                    ctx->SetS32(1, 1092616192);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 884u)));
                    }
                    else
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 884u)));
                        }
                        else
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                            if (!ctx->Cop1Condition)
                            {
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                                goto label_59a0;
                            }
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 884u)));
                        }
                    }
                    // Only an exact 12 at +884 keeps the flags. Register 3 is then reread from +4
                    // so that label_59a0 sees the stored value.
                    ctx->SetS32(2, 12);
                    if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                    }
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                }
            // Flags with bit 0 set skip the ramp. Otherwise, with a non-zero +12 word and a box
            // top (+20) above the float at global+236, sub_0045C020 is called with register 5 =
            // −1. A zero result sets register 18, ORs 2 into the flags, loads the floor F21 and
            // may set F20 to 1e8.
            label_59a0:
                ctx->SetU64(2, ctx->GetU64(3) & 1UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 6376u)));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                    bool branch56 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branch56)
                    {
                        bool branch57 = ctx->GetU64(3) == ctx->GetU64(22);
                        ctx->SetS32(2, 5963776);
                        if (!branch57)
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
                            ctx->SetS32(17, ctx->GetS32(2) + -30624);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                            bool branch58 = !ctx->Cop1Condition;
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            if (!branch58)
                            {
                                ctx->SetS32(5, -65536);
                                ctx->SetU64(31, 0x18_8560UL);
                                ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
                                // −65536 | 0xFFFF forms −1 in register 5. This call passes no
                                // object, unlike the earlier pass.
                                sub_0045C020(ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                                    goto label_5b60;
                                }
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                                ctx->SetS32(18, 1);
                                ctx->SetU64(2, ctx->GetU64(2) | 2UL);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244u)));
                                bool branch59 = !(ctx->GetU64(3) == ctx->GetU64(18));
                                ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240u));
                                if (!branch59)
                                {
                                    ctx->SetS32(1, 1287520256);
                                    ctx->SetU64(1, ctx->GetU64(1) | 48160UL);
                                    ctx->SetFpuBits(20, ctx->GetU32(1));
                                }
                            }
                        }
                    }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                // With a non-zero +8 word, the float at +0 is ramped by flags 4, 2 or none, as in
                // the earlier passes. With a zero +8 word it is set to 1.0, unless register 18 was
                // set, in which case it fades by 2·F20 down to the floor F21.
                label_5b60:
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                        ctx->SetU64(2, ctx->GetU64(3) & 4UL);
                        bool branch60 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                        if (branch60)
                        {
                            goto label_5e10;
                        }
                        ctx->SetS32(1, 1082130432);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                    label_5be8:
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[22]);
                        if (ctx->Cop1Condition)
                        {
                            goto label_5f10;
                        }
                        goto label_5f00;
                    label_5e10:
                        ctx->SetU64(2, ctx->GetU64(3) & 2UL);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[20]);
                            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(0, ctx->GetFpuBits(21));
                                goto label_5be8;
                            }
                            goto label_5be8;
                        }
                        // With no fade bits and a value already at 1.0 or more, the float is
                        // reread unchanged and goes straight to the zero test.
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                            goto label_5b68;
                        }
                        ctx->SetS32(1, 1077936128);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[22]);
                        if (ctx->Cop1Condition)
                        {
                            goto label_5f10;
                        }
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                        goto label_5f4c;
                    }
                    // Register 18 is set only by the sub_0045C020 path above. Without it, the
                    // float jumps straight to 1.0 (F23).
                    if (ctx->GetU64(18) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetFpuBits(23));
                        goto label_5f80;
                    }
                    // Subtracts two steps and raises the result to the floor F21 before the [0, 1]
                    // clamp.
                    ctx->F[1] = Ps2Float.Add(ctx->F[20], ctx->F[20]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(0, ctx->GetFpuBits(21));
                    }
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[22]);
                    if (!ctx->Cop1Condition)
                    {
                        goto label_5f00;
                    }
                label_5f10:
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    int branch61 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetFpuBits(0));
                    if (branch61 != 0)
                    {
                        goto label_5f80;
                    }
                label_5f00:
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[23], ctx->F[0]);
                label_5f4c:
                    if (!ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetFpuBits(0));
                    }
                    else
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetFpuBits(0));
                    }
                label_5f80:
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                // A float of exactly 0 ends the object. Otherwise the +6380 counter goes up and
                // the +104/+108 slot is called with register 5 = the second argument.
                label_5b68:
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[22]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 6376u)));
                    }
                    else
                    {
                        // The counter update is a read, add one and write, so it equals the number
                        // of objects whose final float is non-zero.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 6380u)));
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 6380u, ctx->GetU32(2));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u)));
                        uint target17 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x18_86E8UL);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target17, ctx, ram);
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 6376u)));
                    }
                }
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetU64(2, unchecked((ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL));
                branch53 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)((ctx->GetU32(19) << 2))));
            } while (!branch53);
            ctx->SetS32(2, 196608);
        }
        // When the +6376 count is non-zero, sub_001241A8 is called, and its result goes with the
        // second argument to sub_0011A110.
        ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 6376u)));
        bool branch62 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 131072);
        if (!branch62)
        {
            ctx->SetU64(31, 0x18_8718UL);
            sub_001241A8(ctx, ram);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)));
            ctx->SetU64(31, 0x18_8724UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0011A110(ctx, ram);
            ctx->SetS32(2, 131072);
        }
        // A pass over the array at +12628, using a 16-bit count at +12624. SetZ32 zero-extends the
        // count, so 0xFFFF counts as 65535, not −1.
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(2));
        // The count is reread as a halfword at each skip and at the loop end, in the same
        // zero-extended form.
        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 12624u)));
        bool branch63 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch63)
        {
            ctx->SetFpuBits(22, ctx->GetU32(0));
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(23, ctx->GetU32(1));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12628u)));
            do
            {
                ctx->SetS32(2, (int)((ctx->GetU32(19) << 2)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 12624u)));
                }
                else
                {
                    // When the +1020 word points to an object, that object's table (at +80) slot
                    // +176/+180 is called. A non-zero result calls the slot again and copies the
                    // float at result+264 to object+632 (register 16 + 8).
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1020u)));
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u)));
                    }
                    else
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u)));
                        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u)));
                        uint target18 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x18_8784UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target18, ctx, ram);
                        bool branch75 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(17) + 624);
                        if (!branch75)
                        {
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1020u)));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u)));
                            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u)));
                            uint target19 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x18_87A4UL);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target19, ctx, ram);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 264u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
                        }
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u)));
                    }
                    // Here the table sits at +20 and the offset is added to the object itself. The
                    // +24/+28 result in register 16 holds the flags, and the +32/+36 result in
                    // register 6 is the box.
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 13836u)));
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
                    ctx->SetFpuBits(21, ctx->GetU32(0));
                    uint target20 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x18_87C8UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target20, ctx, ram);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u)));
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 32u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36u)));
                    // In this pass F20 is always the global float at 0x4A0000 − 572. No 10.0
                    // alternative exists here.
                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966724u));
                    uint target21 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x18_87E8UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target21, ctx, ram);
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    // Bit 0 skips the object. With flags 0 and a box top above the float at
                    // global+236, a zero result from sub_0045C020 turns the local flags into 2 and
                    // may set F21 and F20. The flags are kept only in register 16 and are not
                    // stored.
                    ctx->SetU64(2, ctx->GetU64(16) & 1UL);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 12624u)));
                    }
                    else
                    {
                        bool branch64 = !(ctx->GetU64(16) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(16) & 4UL);
                        if (!branch64)
                        {
                            ctx->SetS32(2, 5963776);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
                            ctx->SetS32(18, ctx->GetS32(2) + -30624);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236u));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                            bool branch65 = !ctx->Cop1Condition;
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            if (!branch65)
                            {
                                ctx->SetS32(5, -65536);
                                ctx->SetU64(31, 0x18_882CUL);
                                ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
                                sub_0045C020(ctx, ram);
                                bool branch66 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(16) & 4UL);
                                if (branch66)
                                {
                                    goto label_62b4;
                                }
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 244u)));
                                ctx->SetS32(16, 2);
                                ctx->SetS32(2, 1);
                                bool branch67 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 240u));
                                if (!branch67)
                                {
                                    ctx->SetS32(1, 1287520256);
                                    ctx->SetU64(1, ctx->GetU64(1) | 48160UL);
                                    ctx->SetFpuBits(20, ctx->GetU32(1));
                                }
                            }
                            ctx->SetU64(2, ctx->GetU64(16) & 4UL);
                        }
                    // Ramps the float at object+0. Flag 4 subtracts 4·F20, flag 2 subtracts 2·F20
                    // with floor F21, and no flag adds 3·F20 while the value is below 1.0. Results
                    // are clamped to [0, 1].
                    label_62b4:
                        bool branch68 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                        if (!branch68)
                        {
                            ctx->SetS32(1, 1082130432);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[22]);
                            if (ctx->Cop1Condition)
                            {
                                goto label_652c;
                            }
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[23], ctx->F[0]);
                            goto label_6564;
                        }
                        ctx->SetU64(2, ctx->GetU64(16) & 2UL);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[20]);
                            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(0, ctx->GetFpuBits(21));
                            }
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[22]);
                            if (ctx->Cop1Condition)
                            {
                                goto label_652c;
                            }
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[23], ctx->F[0]);
                            goto label_6564;
                        }
                        // With no fade bits, a value at 1.0 or above skips the store and goes
                        // straight to the zero test.
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                            goto label_65a0;
                        }
                        ctx->SetS32(1, 1077936128);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[22]);
                        if (!ctx->Cop1Condition)
                        {
                            goto label_6510;
                        }
                    label_652c:
                        ctx->SetFpuBits(0, ctx->GetU32(0));
                        int branch69 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetFpuBits(0));
                        if (branch69 != 0)
                        {
                            goto label_6590;
                        }
                    label_6510:
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                    label_6564:
                        if (!ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetFpuBits(0));
                        }
                        else
                        {
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetFpuBits(0));
                        }
                    label_6590:
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                    // A result of exactly 0 ends the object. A non-zero result calls the +104/+108
                    // slot with register 5 = the second argument.
                    label_65a0:
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[22]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 12624u)));
                        }
                        else
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u)));
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)));
                            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104u)));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u)));
                            uint target22 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x18_8968UL);
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target22, ctx, ram);
                            ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 12624u)));
                        }
                    }
                }
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetU64(2, unchecked((ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12628u)));
            } while (true);
        }
        // sub_00189680 gets r23, r23+0x2B660 (0x20000|0xB660), the start index saved at sp+264 and
        // 0 in register 7.
        ctx->SetS32(5, 131072);
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u)));
        ctx->SetU64(5, ctx->GetU64(5) | 46688UL);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(23) + ctx->GetS32(5));
        ctx->SetU64(31, 0x18_8998UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00189680(ctx, ram);
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(2));
        // Drains a singly linked list whose head is at +30356. Each node's first word is the next
        // link. It is read before sub_00196AA8(r23, node) runs, and the head moves to it after the
        // call, so the loop ends with the head at 0.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30356u)));
        bool branch70 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, 5308416);
        if (!branch70)
        {
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            bool branch71;
            do
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 30356u)));
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
                ctx->SetU64(31, 0x18_89CCUL);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                // The callee gets the node address in register 5, and register 16 already holds
                // the next link at that point.
                sub_00196AA8(ctx, ram);
                branch71 = !(ctx->GetU64(16) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 30356u, ctx->GetU32(16));
            } while (branch71);
            ctx->SetS32(5, 5308416);
        }
        // When the word at global+376 is set and sub_00356908 (given the word at 0x510000 − 22876)
        // returns non-zero, element 0 of the array at +13900 is handled again and the second
        // argument's +488/+492 slot is called again.
        ctx->SetS32(2, ctx->GetS32(5) + 19760);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 376u)));
        bool branch72 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, 5308416);
        if (!branch72)
        {
            ctx->SetU64(31, 0x18_89F0UL);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294944420u)));
            sub_00356908(ctx, ram);
            bool branch73 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 131072);
            if (!branch73)
            {
                ctx->SetS32(17, 131072);
                ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(23) + ctx->GetS32(2));
                ctx->SetU64(17, ctx->GetU64(17) | 46448UL);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 13900u)));
                do
                {
                    ctx->SetS32(2, (int)((ctx->GetU32(16) << 2)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 304u)));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 312u, ctx->GetU32(0));
                            ctx->SetS32(5, ctx->GetS32(23) + ctx->GetS32(17));
                            ctx->SetU64(31, 0x18_8A44UL);
                            ctx->SetS32(6, 1);
                            sub_0034BAB8(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                        }
                    }
                    // The exit test ends the loop once the index passes 0, so only element 0 is
                    // examined. It is skipped when null or when its +304 flag is set. Otherwise
                    // +312 is cleared and sub_0034BAB8 gets it with r23+0x2B570 and 1.
                    if (ctx->GetS64(16) > 0L)
                    {
                        break;
                    }
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 13900u)));
                } while (true);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // Repeats the +488/+492 call on the second argument, again with registers 5, 6 and
                // 7 zero.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u)));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 488u)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 492u)));
                uint target23 = ctx->GetU32(3);
                ctx->SetU64(31, 0x18_8A78UL);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target23, ctx, ram);
            }
        }
        // Scales the three floats at r23+24644 (address from sp+268) by 1.0 divided by the largest
        // of them, building the result at sp+16..24. Example: (2, 4, 1) has largest 4 and becomes
        // (0.5, 1.0, 0.25).
        ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 268u)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 24644u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4u));
        ctx->SetFpuBits(2, ctx->GetFpuBits(4));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
        // Finds the maximum with two strict comparisons. F2 starts at the first component and is
        // replaced only by a strictly larger one.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(3));
        bool branch74 = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
        if (!branch74)
        {
            ctx->SetFpuBits(2, ctx->GetFpuBits(3));
        }
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(2, ctx->GetFpuBits(1));
        }
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // The reciprocal is taken once and multiplied into each component. The stores go out of
        // order, but each lands at its own offset.
        ctx->F[2] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x18_8AE0UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
        // sub_003E6F58 returns a pointer that receives the scaled 12 bytes. A second call's result
        // goes to sub_003E48B0 with the float at 0x4A0000 − 568 in F12.
        sub_003E6F58(ctx, ram);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 16u);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(2) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(2) + 0u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(3));
        ctx->SetU64(31, 0x18_8B00UL);
        sub_003E6F58(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x18_8B10UL);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966728u));
        sub_003E48B0(ctx, ram);
        ctx->SetU64(31, 0x18_8B18UL);
        // sub_0034A188's result is passed to sub_0034A1C8, and sub_001975E8's result goes with the
        // second argument to sub_0018EDC8.
        sub_0034A188(ctx, ram);
        ctx->SetU64(31, 0x18_8B20UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0034A1C8(ctx, ram);
        ctx->SetU64(31, 0x18_8B28UL);
        sub_001975E8(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)));
        ctx->SetU64(31, 0x18_8B34UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0018EDC8(ctx, ram);
        ctx->SetS32(3, 131072);
        ctx->SetS32(6, 4784128);
        ctx->SetU64(3, ctx->GetU64(3) | 32768UL);
        // Clears the global flag at 0x490000+8480, which was set to 1 earlier in the method.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8480u, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(23) + ctx->GetS32(3));
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        // The element at index +13944 of the array at +13904 goes to sub_00196D80 along with r23.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 13944u)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 13904u)));
        ctx->SetS32(2, (int)((ctx->GetU32(2) << 2)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        ctx->SetU64(31, 0x18_8B64UL);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        sub_00196D80(ctx, ram);
        ctx->SetU64(31, 0x18_8B6CUL);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        sub_0018A280(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u)));
        // The final call gets 0x590000 + 20432 in register 4 and the second argument in register
        // 5.
        ctx->SetS32(4, 5832704);
        ctx->SetU64(31, 0x18_8B7CUL);
        ctx->SetS32(4, ctx->GetS32(4) + 20432);
        sub_004340E0(ctx, ram);
        // The epilogue reloads every saved register from the same offsets used at entry. It must
        // run after the last call, because those calls may overwrite the registers.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 456u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 448u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 440u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 432u));
        // Releases the 464-byte frame and passes the restored return address to
        // RuntimeDispatcher.OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + 464);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
