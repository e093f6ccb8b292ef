/*
 * Takes an object pointer in register 4 and, when the word at offset 380 of that object is
 * non-zero, builds two triples of 32-bit values on the stack (a at sp+0, b at sp+12, where sp is
 * register 29) through calls to sub_00453C50 and sub_003C5930. It may then reshape them, or call
 * sub_003D93C8 with widened copies. Finally it either passes them to sub_00186D88 or stores them
 * back into the object at offsets 84 and 96. The object pointer stays in register 17 throughout,
 * while most other registers are reused freely between calls. Triples move between slots as an
 * 8-byte left/right load and store plus one 32-bit word. A 192-byte frame holds the saved
 * registers 16 to 18 and 31 and is unwound before the return is reported to RuntimeDispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Auto-generated MIPS recompiled functions.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0017ED48(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the function exits at once, before any frame is
            // reserved or register saved, so nothing has to be undone.
            if (RuntimeDispatcher.CheckEntry(1568072, ctx, ram)) return;
            // Reserves 192 bytes of stack; the matching +192 at the end and every frame offset
            // below, up to the 16-byte slot at 176, depend on this size.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
            // Adding register 0, which reads as zero, makes this a plain move: register 17 keeps
            // the incoming object pointer for the rest of the function, which is why the caller's
            // value was saved first.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 380));
            // Everything below is skipped when the word at offset 380 is zero; the register
            // restore and return still run.
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(17) + 144);
            if (!b)
            {
                // Arguments for sub_00453C50: register 4 still holds the word from offset 380,
                // register 5 gets the object plus 144 and register 6 the object plus 336. Register
                // 31 is set to the resume address before each call.
                ctx->SetS32(6, ctx->GetS32(17) + 336);
                ctx->SetU64(31, 1568120);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00453C50(ctx, ram);
                // Zeroes a 12-byte triple at sp+32..43, then copies it to sp+12 and from there to
                // sp+0, so both stack triples hold zeros when sub_003C5930 runs.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
                ctx->SetS32(18, ctx->GetS32(29) + 12);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 380));
                // The left/right pair loads the 8 bytes at sp+32 into register 2 whatever their
                // alignment, and the following 32-bit read takes the third word; together they
                // move one 12-byte triple.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 19);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 12);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 19);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 12);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
                ctx->SetU64(31, 1568204);
                // sub_003C5930 gets register 4 = sp, register 5 = word at offset 380 plus 104, and
                // register 6 = object plus 144; the code after it reads the triples at sp+0 and
                // sp+12.
                ctx->SetS32(5, ctx->GetS32(5) + 104);
                sub_003C5930(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));
                bool c = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                // With a non-zero word at offset 48, triples a and b are replaced by a pair whose
                // x and y spans are equal, sized from the largest per-component span of b minus a.
                if (!c)
                {
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    // F7 = a0+b0 and, below, F0 = a1+b1; both are scaled by the constant placed in
                    // F2 and kept in F7 and F8 as the x and y bases.
                    ctx->F[7] = Ps2Float.Add(ctx->F[6], ctx->F[5]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[6]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                    ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
                    // Register 1 is a scratch path: the integer bit pattern goes to register 1,
                    // then unchanged into an FPU register, so the constant is a raw float
                    // encoding, not a converted integer.
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    ctx->SetFpuBits(1, ctx->GetFpuBits(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(7));
                    ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(0));
                    ctx->F[3] = Ps2Float.Add(ctx->F[6], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
                    // This and the next comparison keep the larger span in F1. Example: a=(1,2,3),
                    // b=(4,7,5) give spans 3, 5, 2; 3<=5 picks 5, then 5<=2 fails and 5 stays.
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[5], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(7));
                    bool d = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(3));
                    if (!d)
                    {
                        ctx->SetFpuBits(1, ctx->GetFpuBits(4));
                    }
                    // Reloads b2 from sp+20 to form the third span b2-a2, with F6 still holding
                    // a2.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                    ctx->SetFpuBits(5, ctx->GetFpuBits(1));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[6]);
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[5], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                    }
                    ctx->SetS32(1, 1084227584);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    // F0 becomes the half-size: the largest span times the constant just loaded.
                    // F1 and F2 receive other constants that become the third components of the
                    // new a and b.
                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    ctx->SetS32(1, -1082130432);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(1));
                    // New a = (F7-F0, F8-F0, constant from F1), assembled at sp+64..72 and copied
                    // into sp+0.
                    ctx->F[2] = Ps2Float.Sub(ctx->F[8], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[7], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(1));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 71);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 64);
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(9));
                    // New b is rebuilt from the stack slots as F7+F0, F8+F0, and 0 plus the
                    // constant from sp+56 (sp+40 was zeroed), then copied through sp+64 into
                    // sp+12.
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(1));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 19);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 12);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(5));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
                // A non-zero word at offset 40 goes straight to loading the word at offset 28;
                // otherwise sub_003D93C8 is called first with widened copies of both triples.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                }
                else
                {
                    ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
                    // The loop tests before decrementing: register 2 starts at 0 against -1, so it
                    // runs twice and leaves register 2 at -2, a value overwritten before it is
                    // read again.
                    ctx->SetS32(2, 1);
                    ctx->SetS32(4, -1);
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    bool e;
                    do
                    {
                        e = ctx->GetU64(2) != ctx->GetU64(4);
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                    } while (e);
                    // a0 and a1 are lowered, and below b0 and b1 raised, by the constant in F3,
                    // the same bit pattern as the scale factor in the branch above; third
                    // components pass through unchanged. Results reach sp+80 and sp+92 by way of
                    // the scratch triple at sp+112.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    ctx->SetS32(5, ctx->GetS32(29) + 80);
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(3, ctx->GetU32(1));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 119);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 112);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 87);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 80);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(2));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(1));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 119);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 112);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 99);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 92);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(2));
                    ctx->SetU64(31, 1568688);
                    // Arguments for sub_003D93C8: register 4 = sp (the unwidened triples),
                    // register 5 = sp+80 (the widened pair), register 6 = 2.
                    ctx->SetS32(6, 2);
                    sub_003D93C8(ctx, ram);
                    // Both branches end with register 4 holding the word at offset 28, which
                    // selects the path below.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                }
                bool f = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // Non-zero: sub_00186D88 receives that word in register 4, the object in register
                // 5 and sp in register 6. Zero: the triples at sp+0 and sp+12 are copied into the
                // object at offsets 84..95 and 96..107.
                if (!f)
                {
                    ctx->SetU64(31, 1568708);
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00186D88(ctx, ram);
                }
                else
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0);
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 91);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 84);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92, ctx->GetU32(9));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 19);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 12);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 103);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 96);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 104, ctx->GetU32(5));
                }
            }
            // Restores each saved register from the slot it was written to, then releases the
            // frame, so registers 16 to 18, 29 and 31 are back to their caller values.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            // Control returns through the dispatcher with the restored return address rather than
            // by a direct jump.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
