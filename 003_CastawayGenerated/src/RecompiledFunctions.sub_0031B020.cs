/*
 * Takes three floats from the address in register 5, offsets the third by a constant, and scales
 * the vector by a constant over its length unless that length is zero. It then derives two
 * per-axis factors whose signs choose which entries of each item's float array are used. Next it
 * walks a linked list whose head pointer sits at the address in register 4. An item may be skipped
 * by a dot-product sign test. Otherwise a table call on the item yields a float array, from which
 * two points are built on the stack and passed to sub_003EC050. When that call returns zero, the
 * item goes through more table calls and sub_00453D48, while fields +168 to +180 of the object in
 * register 6 are updated along the way.
 */
#nullable disable
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
	/// <summary>
	/// Arguments arrive in ctx registers: 4 holds the list-head address, 5 the vector address and 6
	/// the owning object.
	/// </summary>
	public static void sub_0031B020(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x0031B020, ctx, ram)) return;
        // Reserves a 240-byte frame with register 29 as stack pointer; every sp-relative access
        // below falls within offsets 0 to 239.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        // Builds a float constant's bit pattern in two halves, the upper part by SetS32 and the
        // low 16 bits ORed in, and moves it into F3 so it can be subtracted from the third
        // component.
        ctx->SetS32(1, 1053556736);
        ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
        ctx->SetFpuBits(3, (uint)(ctx->GetU64(1)));
        // Saves registers 16 to 22 as 128-bit values, register 31 as 64 bits, and F20 and F21 as
        // 32 bits; the epilogue reads them back from the same offsets, so both sets of offsets
        // must match.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, (ctx->GetVec(16)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, (ctx->GetVec(17)));
        // Adding register 0, which serves as zero throughout, copies the list-head address into
        // register 16; register 16 is later reused for each item.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, (ctx->GetVec(18)));
        // Register 17 keeps the register-6 object across every call below.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, (ctx->GetVec(19)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, (ctx->GetVec(20)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, (ctx->GetVec(21)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, (ctx->GetVec(22)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, (ctx->GetU64(31)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232, (uint)(ctx->GetFpuBits(21)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224, (uint)(ctx->GetFpuBits(20)));
        // Loads F5 from word 0, F4 from word 1 and F1 from word 2 of the block at register 5.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        // F3 becomes the offset third component; the three components are also stored at sp+0, 4
        // and 8, and the code rereads them from there.
        ctx->F[3] = Sub(ctx->F[1], ctx->F[3]);
        ctx->F[0] = Mul(ctx->F[5], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetFpuBits(5)));
        ctx->F[2] = Mul(ctx->F[4], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, (uint)(ctx->GetFpuBits(4)));
        ctx->F[1] = Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)(ctx->GetFpuBits(3)));
        ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Add(ctx->F[0], ctx->F[1]);
        // F1 becomes the length sqrt(x*x + y*y + z*z) of the offset vector; for example,
        // components 3, 4 and 0 give 5.
        ctx->F[1] = Sqrt(ctx->F[1]);
        // F12 takes the bits of register 0, which is 0.0, and is the zero used by every float
        // comparison below.
        ctx->SetFpuBits(12, (uint)(ctx->GetU64(0)));
        // A zero length skips the scaling, so no division by the length occurs; both paths leave
        // the stored third component in F1.
        ctx->Cop1Condition = CompareEq(ctx->F[1], ctx->F[12]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        }
        else
        {
            // Multiplies each component by a constant divided by the length and writes the results
            // back to sp+0 to sp+8; with length 5, each component is scaled by that constant over
            // 5.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, (uint)(ctx->GetU64(1)));
            ctx->F[0] = Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Mul(ctx->F[5], ctx->F[0]);
            ctx->F[0] = Mul(ctx->F[4], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)(ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetFpuBits(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, (uint)(ctx->GetFpuBits(0)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        }
        // Registers 19 to 22 become word indices into each item's float array; the defaults are 2
        // in registers 22 and 20 and 5 in registers 21 and 19.
        ctx->SetS32(20, 2);
        // F0 becomes a second constant divided by the third component; F21 (x times F0) and F20 (y
        // times F0) are the per-axis factors, and the quotient overwrites sp+8.
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(0, (uint)(ctx->GetU64(1)));
        ctx->SetS32(19, 5);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->F[0] = Div(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        // Writes three zero words at sp+48 to sp+56; the unaligned double loads and stores that
        // follow copy those 12 bytes to sp+28 and then to sp+16, so both areas end up zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, (uint)(ctx->GetFpuBits(12)));
        ctx->SetU64(22, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, (uint)(ctx->GetFpuBits(12)));
        ctx->SetU64(21, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, (uint)(ctx->GetFpuBits(12)));
        ctx->F[21] = Mul(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)(ctx->GetFpuBits(0)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 35);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 28);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, (uint)(ctx->GetS32(4)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 35);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 28);
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)(ctx->GetS32(8)));
        // If F21 is negative, register 22 becomes 5 and register 21 becomes 2; this reads register
        // 19 before the y test below changes it.
        ctx->Cop1Condition = CompareLt(ctx->F[21], ctx->F[12]);
        var _C_prev = !ctx->Cop1Condition;
        ctx->F[20] = Mul(ctx->F[2], ctx->F[0]);
        if (!_C_prev)
        {
            ctx->SetU64(22, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(21, ctx->GetU64(20) + ctx->GetU64(0));
        }
        // If F20 is negative, the y indices swap as well, giving register 20 = 5 and register 19 =
        // 2, with the 2 taken from register 2.
        ctx->Cop1Condition = CompareLt(ctx->F[20], ctx->F[12]);
        if (ctx->Cop1Condition)
        {
            ctx->SetU64(20, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // Only when the word at +176 of the register-17 object differs from that object's address
        // plus 64 is the word rewritten and the call made; register 6 is zeroed before the branch,
        // so it is passed as an argument.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176)));
        ctx->SetS32(5, ctx->GetS32(17) + 64);
        var _C = ctx->GetU64(2) == ctx->GetU64(5);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_C)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, (uint)(ctx->GetS32(5)));
            // Table call: the word at +96 of the object at +152 points to a table, whose signed
            // halfword at +256 is added to that object pointer to form register 4 and whose word
            // at +260 is the target; register 31 holds the resume address.
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96)));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 256)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 260)));
            var t1 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0031B1B0);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        }
        // Register 18 walks the list: each node's first word is the item and its word at +8 is the
        // next node, and zero ends the walk. For an empty list, only the word at +180 is zeroed.
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180, (uint)(ctx->GetU64(0)));
        }
        else
        {
            do
            {
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                // When the signed halfwords at +954 and +952 differ, the item is skipped if the
                // dot product of its floats at +988 and +992 with the stored x and y is negative;
                // when they are equal, the item always proceeds.
                ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 954)));
                ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 952)));
                var _C_for = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (_C_for)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 988));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 992));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    ctx->F[1] = Mul(ctx->F[1], ctx->F[2]);
                    ctx->SetFpuBits(4, (uint)(ctx->GetU64(0)));
                    ctx->F[0] = Mul(ctx->F[0], ctx->F[3]);
                    ctx->F[1] = Add(ctx->F[1], ctx->F[0]);
                    ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[4]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8)));
                        // continue jumps to the while test, so a zero next pointer still ends the
                        // loop.
                        continue;
                    }
                }
                // Calls through the table at the item's +24, with register 4 = item+4 plus the
                // halfword at +32; register 2 returns a pointer to the float array used below.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24)));
                ctx->SetS32(5, ctx->GetS32(16) + 4);
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)));
                var t1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0031B214);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                // Rebuilds the 12 zero bytes at sp+48 and copies them to sp+76 and then sp+64;
                // sp+72 and sp+84 stay zero, while the four computed words fill the other slots.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, (uint)(ctx->GetU64(0)));
                // Register 3 = array + 4 × index in register 22; for example, index 5 gives byte
                // offset 20.
                ctx->SetS32(3, (int)(ctx->GetU32(22) << 2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, (uint)(ctx->GetU64(0)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, (uint)(ctx->GetU64(0)));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 55);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 48);
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 83);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 76);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, (uint)(ctx->GetS32(6)));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 83);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 76);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, (uint)(ctx->GetS32(5)));
                ctx->SetS32(6, (int)(ctx->GetU32(20) << 2));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156)));
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(2));
                // Fills sp+64 = a[0] + F21·a[r22], sp+68 = a[1] + F20·a[r20], sp+76 = a[3] +
                // F21·a[r21] and sp+80 = a[4] + F20·a[r19], where a is the returned array and rN
                // is the index held in register N.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(7, (int)(ctx->GetU32(21) << 2));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->F[0] = Mul(ctx->F[21], ctx->F[0]);
                ctx->SetS32(8, (int)(ctx->GetU32(19) << 2));
                ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(5, ctx->GetS32(29) + 64);
                ctx->F[1] = Add(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, (uint)(ctx->GetFpuBits(1)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                ctx->F[0] = Mul(ctx->F[20], ctx->F[0]);
                ctx->F[1] = Add(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, (uint)(ctx->GetFpuBits(1)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                ctx->F[0] = Mul(ctx->F[21], ctx->F[0]);
                ctx->F[1] = Add(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, (uint)(ctx->GetFpuBits(1)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
                ctx->F[0] = Mul(ctx->F[20], ctx->F[0]);
                ctx->F[1] = Add(ctx->F[1], ctx->F[0]);
                ctx->SetU64(31, 0x0031B2CC);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, (uint)(ctx->GetFpuBits(1)));
                // Called with register 4 = the word at +156 of the register-17 object and register
                // 5 = sp+64; a nonzero result moves on to the next node, while zero handles the
                // item.
                sub_003EC050(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8)));
                }
                else
                {
                    // Table call on the object at +152 through its table's entries at +240 and
                    // +244, with register 5 = item+144 and register 6 = 1.
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152)));
                    ctx->SetS32(5, ctx->GetS32(16) + 144);
                    ctx->SetS32(6, 1);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244)));
                    var t9 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0031B2F4);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                    // Selects a 16-byte entry in the array at item+372: index 1 if the count at
                    // +376 is at least 2, otherwise index 0, and reads that entry's word at +4.
                    // For example, a count of 3 reads array+20 and a count of 1 reads array+4.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372)));
                    ctx->SetU64(2, (ctx->GetS64(2) < 2L) ? 1UL : 0);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152)));
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)));
                    // The selected pointer, with its low bit set, is stored at +168 of the
                    // register-17 object.
                    ctx->SetU64(3, ctx->GetU64(2) | 1ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168, (uint)(ctx->GetU64(3)));
                    // Register 6 takes the entry's word at +20; if that is zero, it takes the word
                    // at +20 of the object at +24 instead, or zero when that object pointer is
                    // zero.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)));
                    var _C_if = ctx->GetU64(4) != ctx->GetU64(0);
                    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!_C_if)
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24)));
                        var _C2 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_C2)
                        {
                            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                        }
                    }
                    // Table call on register 6 through its table at +76, using the halfword at +24
                    // and the target at +28; register 5 still holds the word at +152 of the
                    // register-17 object.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 76)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28)));
                    var ta = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0031B34C);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ta, ctx, ram);
                    // Passes the item's word at +1036 and the +152 object to sub_00453D48, then
                    // advances to the next node.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1036)));
                    ctx->SetU64(31, 0x0031B358);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152)));
                    sub_00453D48(ctx, ram);
                    ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8)));
                }
            }
            while (ctx->GetU64(18) != ctx->GetU64(0));
            // Once the walk ends, the word at +180 is zeroed, as it is on the empty-list path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180, (uint)(ctx->GetU64(0)));
        }
        // Every path zeroes the word at +172 before returning.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172, (uint)(ctx->GetU64(0)));
        // Restores the saved registers from the offsets the prologue used.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224));
        // Pops the 240-byte frame.
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        // Hands control back through the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
