/*
 * Tears down or resets the structure whose pointer arrives in r4 (kept in r17 for the whole
 * routine). It clears the 40-byte-element array at +0x90 and the handle at +0x8C, and, when the
 * word at +0 is nonzero, hands each nonzero field from +4 to +0x24 to its own helper. It then runs
 * sub_00279E18 on +400, calls sub_00261698 on six fields between +236 and +312, and stores
 * constants at +0x88, +0x84 and +0x18C. If bit 0 of the second argument (r5, kept in r20) is set,
 * it finally calls sub_003C0480 on the structure.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 function implementations.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    public static void sub_002B6A40(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the body is skipped entirely,
        // including the stack frame setup.
        if (RuntimeDispatcher.CheckEntry(0x2B6A40, ctx, ram)) return;

        // Opens a 96-byte frame on r29; the matching +96 before returning must stay paired with
        // this.
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + -96)));

        ctx->SetS32(2, unchecked((int)((0x004D0000))));
        // Saves r16–r20 as 128-bit values and r31 at the frame base, so they can serve as locals
        // across the helper calls; the epilogue reloads them from the same offsets.
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000040u, ctx->GetVec(17));
        ctx->SetS32(3, unchecked((int)((0x004D0000))));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000030u, ctx->GetVec(18));
        // Adding r0, which always reads zero, is a plain copy: r17 keeps the structure pointer
        // across every call below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000020u, ctx->GetVec(19));
        ctx->SetS32(2, (int)((uint)(ctx->GetS32(2) + -7976)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000010u, ctx->GetVec(20));
        ctx->SetS32(3, (int)((uint)(ctx->GetS32(3) + -7952)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000050u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)(ctx->GetU64(31)));
        ctx->SetS32(18, unchecked((int)((0x004D0000))));
        // The register pair is the constant 0x004D0000 plus -7976, written into +0x88; +0x84 gets
        // 0x004D0000 plus -7952 just below but is overwritten near the end.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000088u, ctx->GetU32(2));
        ctx->SetS32(19, unchecked((int)((0x004C0000))));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000090u)));
        // Comparing with r0 tests for zero; a null array pointer at +0x90 skips the whole array
        // block.
        bool c = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000084u, ctx->GetU32(3));
        if (!c)
        {
            // The element count sits in the word 16 bytes before the array base.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 0xFFFFFFF0u)));
            ctx->SetS32(2, 0x00000028);
            // Emulates a signed 32x32 multiply: LO and HI get the sign-extended low and high
            // halves, and r4 takes the low half, count times 40 bytes.
            long b = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)(b);
            ctx->HI = (ulong)(int)((ulong)(b) >> 32);
            ctx->SetS32(4, (int)(b));
            // r16 points one past the last element; with a count of 0 it equals the base, and the
            // loop is skipped.
            ctx->SetS32(16, (int)((uint)(ctx->GetS32(4))) + ctx->GetS32(6));
            if (ctx->GetU64(6) == ctx->GetU64(16))
            {
                // Zero count: r4 simply takes the base pointer again for the call after the
                // branch.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000090u)));
            }
            else
            {
                // Walks backward from the last element. With 3 elements at base P, r16 starts at
                // P+120 and visits P+80, then P+40, then P.
                ctx->SetS32(16, (int)((uint)(ctx->GetS32(16) + -40)));
                while (true)
                {
                    ctx->SetS32(5, 0x00000002);
                    // r31 carries the return address for each call; the value saved at entry is
                    // restored before returning.
                    ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6AB4))));
                    ctx->SetS32(4, (int)((uint)(ctx->GetS32(16) + 16)));
                    // Each element gets two calls with r5 = 2, first on its field at +16, then at
                    // +12.
                    sub_00261698(ctx, ram);
                    ctx->SetS32(4, (int)((uint)(ctx->GetS32(16) + 12)));
                    ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6AC0))));
                    ctx->SetS32(5, 0x00000002);
                    sub_00261698(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000090u)));
                    // The end test follows the processing and rereads +0x90, so the element at the
                    // base is handled before the loop stops.
                    if (ctx->GetU64(2) == ctx->GetU64(16))
                    {
                        break;
                    }
                    ctx->SetS32(16, (int)((uint)(ctx->GetS32(16) + -40)));
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000090u)));
            }
            ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6AD8))));
            ctx->SetS32(4, (int)((uint)(ctx->GetS32(4) + -16)));
            // Receives the array base minus 16, the position of the count word, after which +0x90
            // is zeroed.
            sub_003C0540(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000090u, ctx->GetU32(0));
        }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x0000008Cu)));
        bool d = ctx->GetU64(4) == ctx->GetU64(0);
        // +0x94 is cleared whether or not the handle at +0x8C is present.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000094u, ctx->GetU32(0));
        if (!d)
        {
            ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6AF0))));
            // r4 still holds the nonzero +0x8C value; the field is zeroed after the call.
            sub_00279AB8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 0x0000008Cu, ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17))));
        bool e = ctx->GetU64(2) == ctx->GetU64(0);
        // Preloads r4 with the structure plus 400 for sub_00279E18 in case the +0 branch is
        // skipped.
        ctx->SetS32(4, (int)((uint)(ctx->GetS32(17) + 400)));
        if (!e)
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000004u)));
            ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6B0C))));
            ctx->SetS32(5, (int)((uint)(ctx->GetS32(17) + 40)));
            // Each of these three calls gets a field word in r4 and the address of a 16-byte slot
            // (+40, +56, +72) in r5.
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000008u)));
            ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6B18))));
            ctx->SetS32(5, (int)((uint)(ctx->GetS32(17) + 56)));
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x0000000Cu)));
            ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6B24))));
            ctx->SetS32(5, (int)((uint)(ctx->GetS32(17) + 72)));
            sub_0027BB08(ctx, ram);
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(17) + 88)));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0x00000008u)));
            // The flag in r4 becomes 1 when either the word at +0x60 or the one at +0x58 is
            // nonzero; both zero leave it 0.
            bool f = !(ctx->GetU64(2) == ctx->GetU64(0));
            // r5 keeps the address +88 as the second argument for sub_002807D8.
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!f)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000058u)));
            }
            if (f || ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 0x00000001);
            }
            bool g = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(17) + 104)));
            if (!g)
            {
                ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6B58))));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000010u)));
                sub_002807D8(ctx, ram);
                // r3 is rebuilt after the call, as the callee may change it, and the next test
                // reads through r3.
                ctx->SetS32(3, (int)((uint)(ctx->GetS32(17) + 104)));
            }
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0x00000008u)));
            // Same test for the slot at +104: words at +0x70 and +0x68.
            bool h = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!h)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000068u)));
            }
            if (h || ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 0x00000001);
            }
            // Each branch both does its call and loads the next field into r4, so every following
            // test checks that field for zero.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000018u)));
            }
            else
            {
                ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6B8C))));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000014u)));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000018u)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x0000001Cu)));
            }
            else
            {
                ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6BA0))));
                // Fields +0x1C through +0x24 each pass the word at +0x7C as r5; a zero field skips
                // only its own call.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x0000007Cu)));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x0000001Cu)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000020u)));
            }
            else
            {
                ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6BB4))));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x0000007Cu)));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000020u)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000024u)));
            }
            else
            {
                ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6BC8))));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x0000007Cu)));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000024u)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)((uint)(ctx->GetS32(17) + 400)));
            }
            else
            {
                ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6BDC))));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0x0000007Cu)));
                sub_0027B058(ctx, ram);
                ctx->SetS32(4, (int)((uint)(ctx->GetS32(17) + 400)));
            }
        }
        ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6BE8))));
        ctx->SetS32(5, 0x00000002);
        // Runs on both paths with r4 = structure + 400 and r5 = 2.
        sub_00279E18(ctx, ram);
        // 0x004D0000 plus -6512 goes into +0x18C.
        ctx->SetS32(2, (int)((uint)(ctx->GetS32(18) + -6512)));
        ctx->SetS32(4, (int)((uint)(ctx->GetS32(17) + 312)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 0x0000018Cu, ctx->GetU32(2));
        ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6BFC))));
        ctx->SetS32(5, 0x00000002);
        // Six calls with r5 = 2, on the fields at +312, +308, +304, +300, +296 and +236 in that
        // order.
        sub_00261698(ctx, ram);
        ctx->SetS32(4, (int)((uint)(ctx->GetS32(17) + 308)));
        ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6C08))));
        ctx->SetS32(5, 0x00000002);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, (int)((uint)(ctx->GetS32(17) + 304)));
        ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6C14))));
        ctx->SetS32(5, 0x00000002);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, (int)((uint)(ctx->GetS32(17) + 300)));
        ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6C20))));
        ctx->SetS32(5, 0x00000002);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, (int)((uint)(ctx->GetS32(17) + 296)));
        ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6C2C))));
        ctx->SetS32(5, 0x00000002);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, (int)((uint)(ctx->GetS32(17) + 236)));
        ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6C38))));
        ctx->SetS32(5, 0x00000002);
        sub_00261698(ctx, ram);
        ctx->SetS32(2, (int)((uint)(ctx->GetS32(19) + -2192)));
        // r20 holds the second argument; only its bit 0 decides the final call.
        ctx->SetU64(3, ctx->GetU64(20) & 1UL);
        bool i = ctx->GetU64(3) == ctx->GetU64(0);
        // Replaces the earlier +0x84 value with 0x004C0000 plus -2192, before the bit test.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 0x00000084u, ctx->GetU32(2));
        if (!i)
        {
            ctx->SetU64(31, (ulong)(unchecked((int)(0x002B6C50))));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // r4 is set to the structure pointer itself for this call.
            sub_003C0480(ctx, ram);
        }
        // Reloads the saved registers from the offsets used at entry, then releases the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000050u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000040u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000030u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000020u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 0x00000010u));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29))));
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 96)));
        // Hands control back through the restored r31 return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
