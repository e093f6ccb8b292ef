/*
 * Guest routine that, when the signed halfword at offset 32 of the register-5 argument or the word
 * at offset 1648 of the register-4 argument is zero, builds a new object and links it into a
 * 256-bucket chained table at offset 84 of the register-4 argument. The object comes from
 * sub_003C03B0 (called with 216) and sub_0019E438. Its fields are then filled from the arguments
 * and from helper lookups. All shared state lives in the ctx registers and guest ram, and each
 * callee returns its result in register 2. This routine leaves 1 in register 2 after an insertion
 * and 0 when the body is skipped.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in guest registers 4 through 10. Register 29 is the stack pointer and
    /// register 31 the return address. Register 0 is read throughout as zero, so x + reg0 is a
    /// plain move.
    /// </summary>
    public static void sub_0021CA30(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the routine returns at once,
        // before any frame is built or register changed.
        if (RuntimeDispatcher.CheckEntry(0x0021CA30, ctx, ram))
            return;
        // Opens a 224-byte frame. Offsets 80 to 223 hold the nine saved 128-bit registers and
        // offset 64 holds register 31. The lower slots serve as scratch and out-parameters for the
        // calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // With the arithmetic right shift into register 17 below, this sign-extends the low
        // halfword of register 9; for 0x0001FFFE, register 17 becomes -2.
        ctx->SetS32(9, ((int)ctx->GetU32(9) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
        // Register 3 starts at 0 so that a zero halfword below enters the body without reading
        // offset 1648.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
        // Arguments are copied into saved registers so they survive the calls: register 10 to 16,
        // 4 to 19, 8 to 20, 5 to 21 and 6 to 30.
        ctx->SetU64(16, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
        ctx->SetS32(17, (ctx->GetS32(9) >> 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(30));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 32u));
        var b = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 7 is parked at sp+44 and later copied into offset 24 of the new object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(7));
        // Only when the halfword is nonzero is the word at offset 1648 tested; register 3 becomes
        // 1 if that word is nonzero, which skips the whole body.
        if (!b)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1648u));
            ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
        }
        var c = !(ctx->GetU64(3) == ctx->GetU64(0));
        // The default result is 0; the body replaces it with 1 at its end.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!c)
        {
            // The result of sub_003C03B0 is handed to sub_0019E438, and that second result, kept
            // in register 18, is the object filled in below.
            ctx->SetS32(4, 216);
            ctx->SetU64(31, 0x0021CAA4);
            // Register 23 holds the low halfword of the original register 9 moved back to the
            // upper 16 bits, later merged into the word at offset 172.
            ctx->SetS32(23, ((int)ctx->GetU32(17) << 16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0021CAAC);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0019E438(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(18) + 12);
            ctx->SetS32(4, ctx->GetS32(18) + 28);
            ctx->SetU64(31, 0x0021CAC4);
            // sp+48 holds the address of offset 12 in the object; it is reloaded as register 7 for
            // the indirect call further down.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
            sub_0025C850(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(19) + 84);
            ctx->SetS32(17, ctx->GetS32(29) + 32);
            // sp+52 keeps the table base, offset 84 of the register-4 argument, reused when the
            // object is linked in at the end.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(5));
            ctx->SetS32(22, ctx->GetS32(29) + 16);
            // Register 6 accumulates the node count across all buckets; register 3 is the bucket
            // index.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            bool f;
            do 
            {
                // Each bucket is a 4-byte head pointer at base + index*4; a zero head adds
                // nothing.
                ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                var d = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                if (!d)
                {
                    // Walks the chain through the next pointer at offset 212, adding one per node;
                    // the do-while counts the head too, so a chain of 3 nodes adds 3.
                    bool e;
                    do 
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
                        e = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                    }
                    while (e);
                }
                // The index was already incremented, so the loop ends after index 255, having
                // visited 256 buckets; two nodes in one bucket and one in another store a total of
                // 3.
                ctx->SetU64(2, (ctx->GetS64(3) < 256L ? 1UL : 0UL));
                f = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4));
            }
            while (f);
            // The count goes to offset 160 before the new object is itself added to the table.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 160u, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 128u, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 132u, ctx->GetU32(20));
            var g = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 192u, ctx->GetU32(16));
            // With a nonzero register-10 argument, register 5 gets the word pointed to by that
            // argument's offset-16 field, or 0 if the field is zero. The frame base is the buffer
            // passed to the three calls that follow.
            if (!g)
            {
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                var h = ctx->GetU64(10) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!h)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                }
                ctx->SetU64(31, 0x0021CB48);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0025EA20(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0021CB54);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001D9FD8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0021CB60);
                ctx->SetS32(5, 2);
                sub_00261698(ctx, ram);
            }
            // sub_00455258 gets the word at offset 1736 of the register-4 argument, the register-8
            // argument and sp+32 as an out slot.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1736u));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0021CB70);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00455258(ctx, ram);
            var i = ctx->GetU64(2) == ctx->GetU64(0);
            // Offset 4 gets the word at sp+32 when the call returned nonzero, otherwise -1. The
            // value -65536 sign-extends to all ones above bit 15, and OR with 65535 fills the
            // rest, giving 0xFFFFFFFF.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            if (!i)
            {
                ctx->SetS32(3, 1);
            }
            else
            {
                ctx->SetS32(2, -65536);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
            }
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
            }
            else
            {
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
            }
            // When offset 52 of the register-8 argument is nonzero, the same lookup runs with that
            // value and out slot sp+36, filling offset 8 the same way. Otherwise offset 8 is left
            // untouched. Offset 20 gets the register-6 argument in both cases.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 52u));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(30));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1736u));
                ctx->SetU64(31, 0x0021CBB8);
                ctx->SetS32(6, ctx->GetS32(29) + 36);
                sub_00455258(ctx, ram);
                var k = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                if (!k)
                {
                    ctx->SetS32(3, 1);
                }
                else
                {
                    ctx->SetS32(2, -65536);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                }
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, -65536);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(30));
            }
            ctx->SetS32(4, 8);
            // Mask 65523 is 0xFFF3, clearing bits 2 and 3 of the halfword at offset 172. The OR
            // puts register 23 in the upper half, and the 32-bit store writes both halfwords:
            // 0x000F with 0x0002 gives 0x00020003.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 172u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
            ctx->SetU64(2, ctx->GetU64(2) & 65523UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetU32(3));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(23));
            ctx->SetU64(31, 0x0021CC0C);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 172u, ctx->GetU32(2));
            // sub_003C03B0, now called with 8, feeds sub_001E4D78 together with the object, and
            // that result is stored at offset 16.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0021CC18);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001E4D78(ctx, ram);
            ctx->SetU64(31, 0x0021CC20);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(2));
            sub_0025CB68(ctx, ram);
            // The result of sub_0025CB68 is an object whose first word points to a table. The
            // signed halfword at table+32 adjusts the object address, and the word at table+36 is
            // the routine called indirectly.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(16, ctx->GetS32(16) + 32);
            ctx->SetU64(31, 0x0021CC44);
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
            // sub_0025C5B8 is given the buffer at sp+16, the value at offset 4 and 0; the same
            // buffer is then passed as register 6 to the indirect call.
            sub_0025C5B8(ctx, ram);
            // Register 5 is built from -1624571904 with 49436 ORed into its low bits; register 7
            // is the offset-12 address saved at sp+48.
            ctx->SetS32(5, -1624571904);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            var m = ctx->GetU32(2);
            ctx->SetU64(31, 0x0021CC60);
            ctx->SetU64(5, ctx->GetU64(5) | 49436UL);
            RuntimeDispatcher.CallIndirect(m, ctx, ram);
            var n = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            // On a nonzero result, the same table pattern repeats through the object at offset 12,
            // using the halfword at +40 and the routine at +44. The arguments are offset 16's
            // value and the new object.
            if (!n)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                var o = ctx->GetU32(3);
                ctx->SetU64(31, 0x0021CC84);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(o, ctx, ram);
            }
            // When the halfword at offset 180 of the register-5 argument is nonzero, a value is
            // made through sub_003C03B0 (called with 12) and sub_001D8900, then appended to the
            // list at offset 1652 of the register-4 argument.
            ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 180u));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 188u));
            }
            else
            {
                ctx->SetU64(31, 0x0021CC98);
                ctx->SetS32(4, 12);
                sub_003C03B0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0021CCA8);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001D8900(ctx, ram);
                // Offsets 1656 and 1660 act as cursor and limit. Below the limit, the value is
                // stored at the cursor and the cursor advances by 4. Otherwise sub_00242960 gets
                // the list, the cursor and sp+40, where the value was just saved.
                ctx->SetS32(4, ctx->GetS32(19) + 1652);
                ctx->SetS32(6, ctx->GetS32(29) + 40);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->SetU64(3, (ctx->GetU64(5) < ctx->GetU64(3) ? 1UL : 0UL));
                var p = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
                if (!p)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1656u));
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 1656u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetU64(31, 0x0021CCE4);
                    sub_00242960(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 188u));
            }
            // Both paths leave register 2 holding the word at offset 188; when it is zero,
            // sub_0025C768 is called with offset 28 of the object.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x0021CCF8);
                ctx->SetS32(4, ctx->GetS32(18) + 28);
                sub_0025C768(ctx, ram);
            }
            ctx->SetU64(31, 0x0021CD00);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001D9E90(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            // The low byte of sub_001D9E90's result picks the bucket: a result of 0x105 selects
            // bucket 5, at byte offset 20 from the base.
            ctx->SetU64(3, ctx->GetU64(2) & 255UL);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            // A result of 1 marks a completed insertion.
            ctx->SetS32(2, 1);
            ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // Pushes the object at the head of that chain by storing the old head into its offset
            // 212, the same link the counting loop follows.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 212u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(18));
        }
        // Restores the saved registers and stack pointer, then returns through the dispatcher with
        // the restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
