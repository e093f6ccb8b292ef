/*
 * Both methods take a destination pointer in register 4, fill it with 32-bit float words and
 * return that same pointer in register 2. Each one first asks RuntimeDispatcher.CheckEntry about
 * its own address, then reserves a stack frame through register 29. It saves the registers it
 * reuses and restores them before handing register 31 to OnReturn. sub_0016FE98 writes whichever
 * of two candidate points lies nearer a query point. sub_00170010 writes a pair of values: two
 * constant words, or, depending on two calls it makes, values scaled by fields at offsets 292 and
 * 296.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 7 points to a query point whose first two floats are read, and register 6 points to
    /// an object that yields a record of two candidate points. The 12-byte result is the candidate
    /// with the smaller planar distance to the query, with its third word set to zero bits.
    /// </summary>
    public static void sub_0016FE98(CpuContext* ctx, byte* ram)
    {
        // 1506968 equals 0x16FE98, the address in the method name; when CheckEntry returns true
        // the method returns before building its frame.
        if (RuntimeDispatcher.CheckEntry(1506968U, ctx, ram)) return;
        // Reserves 176 bytes: the saved registers sit at 128, 144 and 160, above scratch slots
        // from 0 to 123.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(17));
        // The query pointer and destination move into registers 16 and 17, saved above, because
        // the argument registers are reused for the indirect call.
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // A table pointer is read from offset 24 of the object in register 6; its entry at 32
        // gives a signed 16-bit offset added to register 6 plus 4 to form the callee's first
        // argument, and its entry at 36 gives the address to call.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24U)));
        ctx->SetS32(6, ctx->GetS32(6) + 4);
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32U)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36U)));
        var tmpU003 = ctx->GetU32(2);
        // 1507016 equals 0x16FEC8 and is the return address handed to the callee.
        ctx->SetU64(31, 1507016UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmpU003, ctx, ram);
        // Register 2 now holds the callee's result, read as two 12-byte points; each is copied to
        // the frame as an unaligned 8-byte pair plus a 32-bit word, the first to 16..27 and the
        // second to 28..39.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetU32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 19U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 12U);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20U)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 35U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 28U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetU32(4));
        // Only x and y enter the math; F8 is later loaded from the zero word stored at offset 56,
        // so it holds +0.0.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20U));
        // F4 ends as sqrt(dx*dx+dy*dy) to the first candidate; for query (3,4) and candidate (0,0)
        // that is 5.
        ctx->F[5] = Ps2Float.Sub(ctx->F[2], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56U, ctx->GetU32(0));
        ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[7]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28U));
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56U));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        // Copies of each candidate with a zero third word are built at 48 (second) and 64 (first);
        // these are what the branch below copies from.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetFpuBits(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52U, ctx->GetFpuBits(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetFpuBits(6));
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68U, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84U, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100U, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104U, ctx->GetFpuBits(8));
        ctx->F[4] = Ps2Float.Sqrt(ctx->F[4]);
        // F0 ends as the distance to the second candidate, built the same way from x minus its x
        // and y minus its y.
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[9]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120U, ctx->GetFpuBits(8));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[10]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116U, ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
        // A strict less-than picks the first candidate only when it is nearer, so ties go to the
        // second: with query (3,4), first (0,0) and second (6,8) both distances are 5 and the
        // second is written.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            // Copies the padded first candidate from offset 64 into the result slot at offset 0,
            // with zero in its third word.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71U);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64U);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72U)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
        }
        else
        {
            // Copies the padded second candidate from offset 48; its third word at 56 was zeroed
            // earlier.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55U);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48U);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56U)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
        }
        // Register 2 returns the destination, and the chosen 12 bytes go there as three 32-bit
        // words.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetFpuBits(2));
        // Restores the saved registers and releases the 176-byte frame before returning through
        // register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 is the destination for two floats, register 5 a base whose floats at 292 and 296
    /// are read, and register 6 is passed to sub_003EC348.
    /// </summary>
    public static void sub_00170010(CpuContext* ctx, byte* ram)
    {
        // 1507344 equals 0x170010, the address in the method name.
        if (RuntimeDispatcher.CheckEntry(1507344U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        // F20 is saved at offset 80 because it carries the constant through both calls; its old
        // bits return just before exit.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetFpuBits(20));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // The integer bit pattern goes unchanged into F20 and is stored to frame slots 0 and 4 as
        // the default pair.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // Register 4 becomes 5308416 + 19760 = 5328176, the argument set for sub_0034A420;
        // registers 5 and 6 were copied to 16 and 18 first.
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        ctx->SetU64(31, 1507408UL);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        sub_0034A420(ctx, ram);
        // A zero result from sub_0034A420 skips the rest, and the destination receives the two
        // constant words.
        var tmpU001 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        if (!tmpU001)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetFpuBits(1));
        }
        else
        {
            // Otherwise that result, the saved register 6 value and the frame address go to
            // sub_003EC348 as its three arguments.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1507448UL);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003EC348(ctx, ram);
            // When sub_003EC348 returns zero, each field at 292 and 296 is multiplied by the
            // constant, and the products become the result, mirrored in the frame.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 292U));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(1));
            }
            else
            {
                // Otherwise each frame slot is multiplied by its field, and the field is chosen
                // only when it is less than the product. The compare selects an address, either
                // the field or the slot, and the value is read through it: with field 10 and slot
                // 2 the product 20 gives 10; with slot 0.3 the product 3 stands.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 292U));
                ctx->SetS32(2, ctx->GetS32(16) + 292);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                var tmpU005 = !ctx->Cop1Condition;
                // The product must be stored before the read through register 3, since register 3
                // may point at this slot.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                if (!tmpU005)
                {
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                }
                // Same step for the second value against the field at 296, using register 2 as the
                // chosen address; meanwhile the first result is written back to offset 0.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
                ctx->SetS32(4, ctx->GetS32(16) + 296);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
                ctx->SetS32(2, ctx->GetS32(29) + 4);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                var tmpU007 = !ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(0));
                if (!tmpU007)
                {
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                }
                // Both results go to the destination, and the second is also kept in frame slot 4.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(0));
            }
        }
        // Register 2 returns the destination while the vector registers, return address and F20
        // are restored and the 96-byte frame is released.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
