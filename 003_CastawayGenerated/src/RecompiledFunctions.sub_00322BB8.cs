/*
 * Reads a chain of objects reachable from the object in register 4, calls their functions through
 * address tables, and uses the results to build three-float points in a 176-byte stack frame.
 * Those points are passed to sub_00323850 and sub_00323B70. The work runs only when that object's
 * first word is zero, and each missing object or zero result along the way ends it early. A base
 * point at frame offset 0 is produced first, either through further table calls or from two
 * vectors returned by the register-16 object, and then shifted by scaled floats from a global
 * object. That point is then offset by float triples stored at 88, 136 and 184 of the register-17
 * object, depending on which of its words at 32, 40, 48, 52 and 60 are non-zero. Every exit passes
 * through one restore sequence that returns through the dispatcher.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Works on the register file in ctx and the byte array ram, with register 29 used as the
        /// stack pointer. Register 4 carries the object that almost everything is read from and
        /// written to, and register 5 carries a second value that is passed on to most calls. On
        /// return, registers 16 to 19 and 31 and float registers 20 and 21 again hold their entry
        /// values.
        /// </summary>
        public static unsafe void sub_00322BB8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher takes over this entry address, the method returns before
            // register 29 is touched, so no frame is built or torn down in that case.
            if (RuntimeDispatcher.CheckEntry(0x322BB8u, ctx, ram)) return;
            // Reserves a 176-byte frame. For example, with register 29 at 4096 on entry, the frame
            // starts at 3920. Bytes 0 to 79 serve as scratch space for three-float vectors, and
            // bytes 80 to 171 hold the saved registers.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -176)));
            // Registers 17 and 19 are each saved before the copies below overwrite them with the
            // arguments. Swapping that order would save the argument instead of the caller's
            // value.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            // Register 17 keeps the first argument for the whole body. Adding register 0, the
            // value that every null test below compares against, copies register 4 unchanged.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            // Float registers 20 and 21 are saved as raw bits because the body reloads them from
            // the register-18 result and uses them as two scale factors.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(20));
            // The body runs only when the first word of the register-17 object is zero. Any other
            // value goes straight to the restore sequence.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            bool _v0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 19 keeps the second argument. It serves as an object base, whose word at 96
            // is looked up below, and as the register-5 value of later calls.
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            if (!_v0)
            {
                // The do/while(false) block runs once. Each break leaves it early for the shared
                // restore code, and every exit first reloads register 16 from frame offset 144
                // because the body reuses register 16.
                do
                {
                    // Calls through the object stored at offset 24 of register 17. Its word at 80
                    // points to a table whose halfword at 200 is a signed offset and whose word at
                    // 204 is the code address. The offset is added to the object pointer to form
                    // register 4; for example, an object at 8192 with an offset of -8 passes 8184.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204u));
                    uint _v3 = (ctx->GetU32(2));
                    // Register 31 is set to a fixed link value before each call, and each call's
                    // result comes back in register 2.
                    ctx->SetU64(31, 3288064ul);
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(_v3, ctx, ram);
                    // Register 18 keeps this first result. Its words at 12, 80, 84 and 88 are read
                    // again later, and a zero word at 16 ends the body.
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                    bool _v2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                    if (_v2) { break; }
                    // A second call through the same object's table, this time using the entry at
                    // 176 and 180. Its result becomes register 16, and a zero result ends the
                    // body.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
                    uint _v1 = (ctx->GetU32(2));
                    ctx->SetU64(31, 3288104ul);
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(_v1, ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                        break;
                    }
                    // Calls through the object whose address sits at offset 96 of register 19,
                    // using its table entry at 248 and 252. Register 4 is formed from register 19
                    // plus the signed offset, and the call's register-2 result is overwritten
                    // right after.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 248u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 252u));
                    uint _v4 = (ctx->GetU32(3));
                    ctx->SetU64(31, 3288136ul);
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(19) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(_v4, ctx, ram);
                    // The word at 912 of the register-16 object chooses how the base point at
                    // frame offsets 0 to 11 is produced. It comes from register 16's own data when
                    // that word is zero or when sub_001DA268 returns zero; otherwise it is fetched
                    // through further calls.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 912u));
                    // _v8 records that the call route already produced the point and its third
                    // component, so the block below that derives it from register 16's data is
                    // skipped.
                    bool _v8 = false;
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // Register 3 receives the table pointer used by the fallback block below;
                        // both fallback routes load it from offset 24 of register 16.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                    }
                    else
                    {
                        ctx->SetU64(31, 3288156ul);
                        // sub_001DA268 receives the word at 236 of the object at 912 as register
                        // 4, and its register-2 result chooses the route.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
                        sub_001DA268(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                        }
                        else
                        {
                            // Calls the object at 912 through its table entry at 16 and 20. The
                            // result's word at 1520 names another object whose first word is its
                            // table. Entry 224 and 228 of that table is called with register 5 set
                            // to 2 and register 6 pointing at frame offset 0, whose word at 8 is
                            // read right after.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 912u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                            uint _v5 = (ctx->GetU32(2));
                            ctx->SetU64(31, 3288188ul);
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                            RuntimeDispatcher.CallIndirect(_v5, ctx, ram);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
                            ctx->SetS32(5, 2);
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228u));
                            uint _v6 = (ctx->GetU32(3));
                            ctx->SetU64(31, 3288220ul);
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(7) + ctx->GetS32(4))));
                            RuntimeDispatcher.CallIndirect(_v6, ctx, ram);
                            // The third component at frame offset 8 is raised by the float at
                            // offset 12 of the register-18 result; the shared write after the
                            // branch stores the sum.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                            _v8 = true;
                        }
                    }
                    // Fallback route: calls the object at register 16 plus 4 through the table in
                    // register 3, using entry 32 and 36. It then reads six floats from the
                    // returned address as two three-float vectors.
                    if (!_v8)
                    {
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(16) + 4)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                        uint _v10 = (ctx->GetU32(2));
                        ctx->SetU64(31, 3288256ul);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(4))));
                        RuntimeDispatcher.CallIndirect(_v10, ctx, ram);
                        // Adds the two vectors component by component, with register 3 pointing at
                        // the second vector 12 bytes on. Plain sums go to frame offsets 32, 36 and
                        // 40, and sums times the constant in float register 4 go to 16, 20 and 24.
                        // For example, (1,2,3) and (3,4,5) give (4,6,8), which is stored as is and
                        // as 4k, 6k and 8k for constant k.
                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(2) + 12)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                        // Register 1 carries the constant's bit pattern into float register 4, and
                        // that one value scales all three sums.
                        ctx->SetS32(1, unchecked((int)1056964608));
                        ctx->SetFpuBits(4, ctx->GetU32(1));
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
                        ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                        ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(4));
                        // The left/right doubleword pair at 16 and 23, plus the word at 24, copy
                        // the 12 scaled bytes from frame offset 16 to frame offset 0. Every later
                        // step reads the copy at offset 0 as the base point.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                        // On this path the third component ends up as the midpoint's third
                        // component plus the float at register 18 + 12, once the shared store at
                        // 145 runs.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    }
                    // Shared by both routes: the finished third component is written back to frame
                    // offset 8.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
                    // Register 16 is replaced by a pointer read from a fixed global address. The
                    // unsigned addition wraps, so the address read is 4849664 minus 452. The block
                    // below runs only when that pointer is non-zero.
                    ctx->SetS32(2, unchecked((int)4849664));
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966844u)));
                    bool _v7 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(16) + 256)));
                    if (!_v7)
                    {
                        // Multiplies the four floats at offset 256 of the global object by a
                        // constant and keeps the products at frame offsets 16 to 28. The first
                        // three products are added to the base point at 0, 4 and 8; the fourth is
                        // stored but not added.
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256u));
                        ctx->SetS32(1, unchecked((int)1040187392));
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(29) + 16)));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(5));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
                        // Register 3 is frame offset 16, so these reads pick up the scaled second
                        // and third values written just above.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
                    }
                    // Register 2 defaults to 1, so when offset 40 of register 17 is zero, the
                    // later register-2 test still lets the offset-32 branch run. When that object
                    // exists, register 2 instead holds the result of sub_00323850.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetS32(2, 1);
                    // Float registers 20 and 21 take the floats at 80 and 84 of the register-18
                    // result. They scale each float pair later passed to sub_00323850 and
                    // sub_00323B70 in float registers 12 and 13.
                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
                    bool _v9 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84u));
                    if (!_v9)
                    {
                        // Picks a record from the object at offset 40: its word at 20, or, if that
                        // is zero, the word at 20 of the object at its offset 24. It then reads
                        // the signed 16-bit value at offset 2 of the chosen record.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
                            bool _v11 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!_v11) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); }
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
                        }
                        // Converts that value to float and multiplies the four global floats at
                        // offset 256 by it, storing the products at frame offsets 64 to 76. Each
                        // product is then multiplied by a second constant and stored at 48 to 60.
                        // For example, a value of 3 and a global float of 2 give 6 at offset 64
                        // and 6 times the constant at 48.
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(16) + 256)));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256u));
                        ctx->SetFpuBits(0, ctx->GetU32(3));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                        // The constant is built in two steps: the upper bits go into register 1,
                        // and the lower 16 bits are ORed in before the bits move to float register
                        // 1.
                        ctx->SetS32(1, unchecked((int)1008926720));
                        ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(2));
                        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(3));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(4));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetFpuBits(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(4));
                        // Copies the three constant-scaled products from frame offset 48 to 16,
                        // replacing what offsets 16 to 27 held before.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(9));
                        // Copies the float at 88 of the register-18 result into offset 172 of the
                        // register-17 object.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172u, ctx->GetFpuBits(0));
                        // Resolves the target the same way as above: the word at 20 of the
                        // offset-40 object, else the word at 20 of its offset-24 object, else
                        // zero. Register 7 ends up holding it, and its word at 76 is the table.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                        bool _v12 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                        if (!_v12)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                            bool _v13 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!_v13) { ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)); }
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
                        // Register 5 passes the second argument and register 6 passes zero to the
                        // table entry at 16 and 20.
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        uint _v14 = (ctx->GetU32(2));
                        ctx->SetU64(31, 3288744ul);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(7) + ctx->GetS32(4))));
                        RuntimeDispatcher.CallIndirect(_v14, ctx, ram);
                        // Builds two points from the three floats at offset 136 of register 17.
                        // Their sum with the base point goes to frame offsets 64 to 72, and that
                        // sum plus the scaled vector at 16 to 24 goes to 48 to 56.
                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(17) + 136)));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 48)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetS32(7, unchecked((int)(ctx->GetS32(17) + 128)));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[2]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                        ctx->F[0] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 128u));
                        ctx->F[1] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
                        ctx->F[2] = Ps2Float.Add(ctx->F[5], ctx->F[2]);
                        // Float registers 12 and 13 receive the floats at 128 and 132 of register
                        // 17, multiplied by float registers 20 and 21.
                        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
                        ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[21]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(3));
                        // sub_00323850 gets register 4 as the register-17 object, 5 as the second
                        // argument, 6 as frame offset 48 and 7 as register 17 plus 128. It also
                        // gets float registers 12 and 13, and its register-2 result steers the
                        // offset-32 branch.
                        ctx->SetU64(31, 3288868ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(5));
                        sub_00323850(ctx, ram);
                    }
                    // When offset 32 of register 17 is zero, register 8 takes the word at 52 and
                    // the offset-52/60 route below runs. Otherwise this branch always ends the
                    // body, and it ends early when register 2 is zero.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
                    }
                    else
                    {
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                            break;
                        }
                        // Copies the float at 88 of the register-18 result into offset 124 of
                        // register 17. It then calls the resolved object of offset 32 through its
                        // table entry at 16 and 20, as was done for offset 40.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 124u, ctx->GetFpuBits(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        bool _v15 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                        if (!_v15)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
                            bool _v16 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!_v16) { ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)); }
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        uint _v17 = (ctx->GetU32(2));
                        ctx->SetU64(31, 3288952ul);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(7) + ctx->GetS32(4))));
                        RuntimeDispatcher.CallIndirect(_v17, ctx, ram);
                        // Adds the floats at 88, 92 and 96 of register 17 to the base point and
                        // stores the result at frame offsets 16 to 24, which becomes register 6.
                        // Register 7 is register 17 plus 80, and float registers 12 and 13 are the
                        // floats at 80 and 84 scaled by 20 and 21.
                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(17) + 88)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 16)));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetS32(7, unchecked((int)(ctx->GetS32(17) + 80)));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84u));
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
                        ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[21]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
                        ctx->SetU64(31, 3289040ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(2));
                        sub_00323850(ctx, ram);
                        // A zero word at 48 of register 17 ends the body after the first
                        // sub_00323850 call. Otherwise the object at 48 is resolved and called
                        // through its table entry at 16 and 20 in the same way.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                            break;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                        bool _v18 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                        if (!_v18)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                            bool _v19 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!_v19) { ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)); }
                        }
                        // Here register 2 holds the table and register 3 the code address, the
                        // reverse of the roles in the other calls.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                        uint _v20 = (ctx->GetU32(3));
                        ctx->SetU64(31, 3289108ul);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(7) + ctx->GetS32(4))));
                        RuntimeDispatcher.CallIndirect(_v20, ctx, ram);
                        // Reloads the offset-48 object, because the call left its result in
                        // register 2. It then reads the signed 16-bit value from its record at
                        // offset 20, or from the offset-24 fallback.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
                            bool _v22 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!_v22) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)); }
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
                        }
                        // Same scaling as for offset 40: the global floats at 256 times the
                        // converted value go to frame offsets 48 to 60, and those products times
                        // the constant go to 32 to 44.
                        ctx->SetS32(8, unchecked((int)(ctx->GetS32(17) + 184)));
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(16) + 256)));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256u));
                        ctx->SetFpuBits(0, ctx->GetU32(3));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                        ctx->SetS32(1, unchecked((int)1008926720));
                        ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(5));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(3));
                        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(4));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(5));
                        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(3));
                        ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 32)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(4));
                        ctx->SetS32(7, unchecked((int)(ctx->GetS32(4) + 176)));
                        // Copies the constant-scaled vector at 32 to 43 into 16 to 27. Register 6
                        // is frame offset 32, and register 7 is register 17 plus 176 for the next
                        // sub_00323850 call.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 39u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 32u);
                        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 16u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(10));
                        // Register 8 points at offset 184 of register 17. Its three floats plus
                        // the base point go to frame offsets 48 to 56, and that sum plus the
                        // vector at 16 to 24 goes to 32 to 40, which is passed through register 6.
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[0]);
                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                        ctx->F[2] = Ps2Float.Add(ctx->F[6], ctx->F[2]);
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
                        ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                        ctx->F[1] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(6));
                        ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[21]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(1));
                        ctx->SetU64(31, 3289400ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(4));
                        sub_00323850(ctx, ram);
                        // This branch has finished, so the body ends after restoring register 16.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                        break;
                    }
                    // Reached only when offset 32 of register 17 is zero. sub_00323B70 runs only
                    // when both the word at 52 (register 8) and the word at 60 (register 7) are
                    // non-zero.
                    bool _v23 = ctx->GetU64(8) == ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                    if (_v23) { break; }
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60u));
                    bool _v24 = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(17) + 88)));
                    if (_v24) { break; }
                    // Copies the float at 88 of the register-18 result to offset 124 of register
                    // 17. It adds the floats at 88, 92 and 96 of register 17 to the base point
                    // into frame offsets 16 to 24, and scales the floats at 80 and 84 by float
                    // registers 20 and 21.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 124u, ctx->GetFpuBits(0));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                    ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 16)));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(9, unchecked((int)(ctx->GetS32(4) + 80)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
                    ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[21]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
                    // sub_00323B70 receives register 4 as the register-17 object, 5 as the second
                    // argument, 6 as frame offset 16, 7 as the word at 60, 8 as the word at 52 and
                    // 9 as register 17 plus 80.
                    ctx->SetU64(31, 3289520ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
                    sub_00323B70(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                } while (false);
            }
            else
            {
                // A non-zero first word skips the body, and register 16 is reloaded just as on
                // every other exit.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            }
            // Restores the saved registers from the same offsets used on entry and frees the
            // 176-byte frame. Returning through register 31 depends on this restore, because the
            // calls above overwrote register 31.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 176)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
